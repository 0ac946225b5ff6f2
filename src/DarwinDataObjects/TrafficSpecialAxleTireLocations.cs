using System;
using System.Linq;
using System.Xml.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace DarwinDataObjects
{
    /// <summary>
    /// The (x, y) coordinates for tire configuration definition (contact patch).
    /// </summary>
    public class TrafficSpecialAxleTireLocations : IDarwinComparison, IErrorCheck 
    {
        #region Attribute Fields
        private double m_dPositionX = 0.0;
        private double m_dPositionY = 0.0;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor: default.
        /// </summary>
        public TrafficSpecialAxleTireLocations() 
        {
        }

        /// <summary>
        /// Constructor: copy setup values from provided TrafficSpecialAxleTireLocations.
        /// </summary>
        /// <param name="traffic"> TrafficSpecialAxleTireLocations to copy setup values from. </param>
        public TrafficSpecialAxleTireLocations(TrafficSpecialAxleTireLocations traffic)
        {
            // Only the two coordinates are copied. The new instance shares no state with the
            // source.
            m_dPositionX = traffic.positionX;
            m_dPositionY = traffic.positionY;
        }
        #endregion

        #region Attributes
        /// <summary>
        /// TrafficSpecialAxleTireLocations attribute: X-coordinate position of loPad relative to ME center-of-configuration.
        /// </summary>
        [ReadOnly(false)]
        public double positionX
        {
            get { return m_dPositionX; }
            set { m_dPositionX = value; }
        }

        /// <summary>
        /// TrafficSpecialAxleTireLocations attribute: Y-coordinate position of loPad relative to ME center-of-configuration.
        /// </summary>
        [ReadOnly(false)]
        public double positionY
        {
            get { return m_dPositionY; }
            set { m_dPositionY = value; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Darwin Compare function to compare each DarwinObject for equality. 
        /// </summary>
        /// <param name="obj">The object to compare to the current instance.</param>
        /// <returns>Returns a list of DarwinComparisonResults contain the results from the comparison.</returns>
        public List<DarwinComparisonResult> DarwinCompare(object obj)
        {
            List<DarwinComparisonResult> resultList = new List<DarwinComparisonResult>();
            // The cast throws InvalidCastException for any other type. A null obj fails inside
            // CompareProperties when GetType is called on it.
            TrafficSpecialAxleTireLocations compObject = (TrafficSpecialAxleTireLocations)obj;

            // There are no nested collections, so comparison reduces to the property-by-property
            // check.
            resultList.AddRange(this.CompareProperties(compObject));
            return resultList;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Compares each properties of the current and comparison object for equality, and returns the associated result.
        /// </summary>
        /// <param name="comparisonObject">The object to compare to the current instance.</param>
        /// <returns>Returns a list of DarwinComparisonResults from the comparison.</returns>
        private List<DarwinComparisonResult> CompareProperties(TrafficSpecialAxleTireLocations comparisonObject)
        {
            List<DarwinComparisonResult> resultList = new List<DarwinComparisonResult>();

            // Only the exact same runtime type is accepted. A subclass instance raises
            // ArgumentException.
            Type thisType = this.GetType();
            Type compType = comparisonObject.GetType();
            if (thisType == compType)
            {
                // Both positionX and positionY are doubles and are never null. The null branches
                // therefore do not fire for this class's own properties.
                PropertyInfo[] pInfo = thisType.GetProperties();

                foreach (PropertyInfo pi in pInfo)
                {
                    if ((thisType.GetProperty(pi.Name).GetValue(this, null) == null) && (compType.GetProperty(pi.Name).GetValue(comparisonObject, null) == null))
                    {

                    }
                    else if ((thisType.GetProperty(pi.Name).GetValue(this, null) == null) || (compType.GetProperty(pi.Name).GetValue(comparisonObject, null) == null))
                    {
                        resultList.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.ObjectIsNullMessage, thisType.GetProperty(pi.Name).GetValue(this, null), compType.GetProperty(pi.Name).GetValue(comparisonObject, null), MEDesign.ApplicationSetup.GetObjectDisplayRelator(this.GetType(), pi.Name)));
                    }
                    else
                    {
                        // Coordinates are compared by their formatted strings. Two doubles that
                        // print identically under the current culture count as equal even if their
                        // binary values differ.
                        if (thisType.GetProperty(pi.Name).GetValue(this, null).ToString() != compType.GetProperty(pi.Name).GetValue(comparisonObject, null).ToString())
                        {
                            resultList.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage, thisType.GetProperty(pi.Name).GetValue(this, null), compType.GetProperty(pi.Name).GetValue(comparisonObject, null), MEDesign.ApplicationSetup.GetObjectDisplayRelator(this.GetType(), pi.Name)));
                        }
                        else
                        {

                        }
                    }
                }
            }
            else 
            {
                // The parameter name is passed so the exception identifies which argument was
                // rejected.
                throw new ArgumentException("Comparison object must be of the same type.", "comparisonObject");
            }

            return resultList;
        }

        /// <summary>
        /// Perform error checking of values based upon a ErrorCheck.xml file match for ob that is passed.
        /// </summary>
        /// <param name="ob">The object containing the value.</param>
        /// <returns>Returns a list of ErrorObject from the validation.</returns>
        public List<ErrorObject> Validate(object ob)
        {
            List<ErrorObject> TrafficSpecialAxleTireLocationErrors = new List<ErrorObject>();
            List<ErrorObject> tempErrorObjects = null;
            ErrorObject temp = null;
            // The coordinates are checked against rules registered under the
            // "SpecialTrafficPropertyGridObject" key, the same key the parent axle uses. Property
            // names must stay in step with those rules.
            temp = ErrorCheckValue.CheckValue(ob, "SpecialTrafficPropertyGridObject", "positionX", m_dPositionX, tempErrorObjects);
            if (temp != null) TrafficSpecialAxleTireLocationErrors.Add(temp);

            temp = ErrorCheckValue.CheckValue(ob, "SpecialTrafficPropertyGridObject", "positionY", m_dPositionY, tempErrorObjects);
            if (temp != null) TrafficSpecialAxleTireLocationErrors.Add(temp);
            return TrafficSpecialAxleTireLocationErrors;
        }
        #endregion
    }
}
