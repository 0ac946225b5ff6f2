using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace DarwinDataObjects
{
    /// <summary>
    /// Darwin database item for traffic: Special axle configuration.
    /// </summary>
    public class TrafficSpecialAxle : DarwinObject, IDarwinComparison, IErrorCheck 
    {
        #region Attribute Fields
        private int m_nTireSize = 0;
        private int m_nTransverseLocationSize = 0;
        private double m_dTirePressure = 0.0;
        private double m_dTireLoad = 0.0;
        private double m_dStdDeviationWander = 0.0;
        private double m_dMonthlyRepetitions = 0.0;
        private double m_dAnnualGrowth = 0.0;
        /// <summary>
        /// Both dates default to the day of construction, so a new instance starts with a
        /// zero-length analysis period.
        /// </summary>
        private DateTime m_strStartDate = DateTime.Today;
        private DateTime m_strEndDate = DateTime.Today;
        private List<TrafficSpecialAxleTireLocations> m_listTrafficSpecialAxleTireLocations = new List<TrafficSpecialAxleTireLocations>();
        private List<TrafficSpecialAnalysisLocations> m_listTrafficSpecialAnalysisLocations = new List<TrafficSpecialAnalysisLocations>();
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor: default.
        /// </summary>
        public TrafficSpecialAxle() 
        {
        }

        /// <summary>
        /// Constructor: copy setup values from provided TrafficSpecialAxle.
        /// </summary>
        /// <param name="traffic"> TrafficSpecialAxle to copy setup values from. </param>
        public TrafficSpecialAxle(TrafficSpecialAxle traffic) : base(traffic)
        {
            // The scalar fields are copied by value.
            m_dAnnualGrowth = traffic.annualGrowth;
            m_dMonthlyRepetitions = traffic.monthlyRepetitions;
            m_dStdDeviationWander = traffic.stdDeviationWander;
            m_dTireLoad = traffic.tireLoad;
            m_dTirePressure = traffic.tirePressure;
            // The lists are cloned entry by entry, so adding, removing or re-sorting entries
            // through either instance, as DarwinCompare's in-place sort does, leaves the other.
            m_listTrafficSpecialAnalysisLocations = traffic.trafficSpecialAnalysisLocations?.ConvertAll(t => new TrafficSpecialAnalysisLocations(t));
            m_listTrafficSpecialAxleTireLocations = traffic.trafficSpecialAxleTireLocations?.ConvertAll(t => new TrafficSpecialAxleTireLocations(t));
            m_nTireSize = traffic.tireSize;
            m_nTransverseLocationSize = traffic.transverseLocationSize;
            m_strEndDate = traffic.endDate;
            m_strStartDate = traffic.startDate;
        }
        #endregion

        #region Attributes
        /// <summary>
        /// TrafficSpecialAxle attribute: Size of the special traffic tire.
        /// </summary>
        [ReadOnly(false)]
        public int tireSize
        {
            get { return m_nTireSize; }
            set { m_nTireSize = value; }
        }

        /// <summary>
        /// TrafficSpecialAxle attribute: Size of transverse location for special traffic.
        /// </summary>
        [ReadOnly(false)]
        public int transverseLocationSize
        {
            get { return m_nTransverseLocationSize; }
            set { m_nTransverseLocationSize = value; }
        }

        /// <summary>
        /// TrafficSpecialAxle attribute: Special traffic tire pressure.
        /// </summary>
        [ReadOnly(false)]
        public double tirePressure
        {
            get { return m_dTirePressure; }
            set { m_dTirePressure = value; }
        }

        /// <summary>
        /// TrafficSpecialAxle attribute: Special traffic tire load.
        /// </summary>
        [ReadOnly(false)]
        public double tireLoad
        {
            get { return m_dTireLoad; }
            set { m_dTireLoad = value; }
        }

        /// <summary>
        /// TrafficSpecialAxle attribute: Special traffic standard deviation as a result of wandering.
        /// </summary>
        [ReadOnly(false)]
        public double stdDeviationWander
        {
            get { return m_dStdDeviationWander; }
            set { m_dStdDeviationWander = value; }
        }

        /// <summary>
        /// TrafficSpecialAxle attribute: Traffic special monthly repetitions.
        /// </summary>
        [ReadOnly(false)]
        public double monthlyRepetitions
        {
            get { return m_dMonthlyRepetitions;}
            set { m_dMonthlyRepetitions = value; }
        }

        /// <summary>
        /// TrafficSpecialAxle attribute: Special traffic annual growth of traffic.
        /// </summary>
        [ReadOnly(false)]
        public double annualGrowth
        {
            get { return m_dAnnualGrowth; }
            set { m_dAnnualGrowth = value; }
        }

        /// <summary>
        /// TrafficSpecialAxle attribute: Special traffic analysis start year.
        /// </summary>
        [ReadOnly(false)]
        public DateTime startDate
        {
            get { return m_strStartDate; }
            set { m_strStartDate = value; }
        }

        /// <summary>
        /// TrafficSpecialAxle attribute: Special traffic analysis end year.
        /// </summary>
        [ReadOnly(false)]
        public DateTime endDate
        {
            get { return m_strEndDate; }
            set { m_strEndDate = value; }
        }

        /// <summary>
        /// TrafficSpecialAxle: collection on TrafficSpecialAxleTireLocations - containing x and y coordinates for contact patches.
        /// </summary>
        public List<TrafficSpecialAxleTireLocations> trafficSpecialAxleTireLocations 
        {
            get{ return m_listTrafficSpecialAxleTireLocations; }
            set{ m_listTrafficSpecialAxleTireLocations = value; }
        }

        /// <summary>
        /// TrafficSpecialAxle: collection on TrafficSpecialAnalysisLocations - containing x and y coordinates for critical stresses.
        /// </summary>
        public List<TrafficSpecialAnalysisLocations> trafficSpecialAnalysisLocations
        {
            get { return m_listTrafficSpecialAnalysisLocations; }
            set { m_listTrafficSpecialAnalysisLocations = value; }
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
            // The cast throws InvalidCastException when obj is another type. A null obj passes the
            // cast and then fails at the first Count access.
            TrafficSpecialAxle compObject = (TrafficSpecialAxle)obj;

            // Element-by-element comparison is only meaningful when both lists have the same
            // length. Otherwise a single ListLengthMismatch result stands in for the whole list
            // and no element is compared.
            if (this.trafficSpecialAnalysisLocations.Count == compObject.trafficSpecialAnalysisLocations.Count)
            {
                // Both lists are sorted in place so that matching points line up by index
                // regardless of entry order. This reorders the caller's lists on both objects as a
                // side effect. Ordering is by direction first, then by distance from origin within
                // a direction.
                this.trafficSpecialAnalysisLocations.Sort((a, b) =>
                {
                    int v = 0;
                    if (a.directionXorY == b.directionXorY)
                    {
                        v = a.distanceFromOrigin.CompareTo(b.distanceFromOrigin);
                    }
                    else
                    {
                        v = a.directionXorY.CompareTo(b.directionXorY);
                    }
                    return v;
                });

                // This must use the same ordering as the sort above. If the two comparers
                // differed, equal sets of points would pair up wrongly and report false
                // differences.
                compObject.trafficSpecialAnalysisLocations.Sort((a, b) =>
                {
                    int v = 0;
                    if (a.directionXorY == b.directionXorY)
                    {
                        v = a.distanceFromOrigin.CompareTo(b.distanceFromOrigin);
                    }
                    else
                    {
                        v = a.directionXorY.CompareTo(b.directionXorY);
                    }
                    return v;
                });

                // Both counts are equal here, so indexing either list by i stays in range.
                for (int i = 0; i < compObject.trafficSpecialAnalysisLocations.Count; i++)
                    resultList.AddRange(this.trafficSpecialAnalysisLocations[i].DarwinCompare(compObject.trafficSpecialAnalysisLocations[i]));
            }
            else
            {
                resultList.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.ListLengthMismatch, this.trafficSpecialAnalysisLocations, compObject.trafficSpecialAnalysisLocations, new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "trafficSpecialAnalysisLocations", "trafficSpecialAnalysisLocations")));
            }

            // Tire contact positions follow the same rule as analysis locations: compare element
            // by element only when the lengths match, else report one mismatch.
            if (this.trafficSpecialAxleTireLocations.Count == compObject.trafficSpecialAxleTireLocations.Count)
            {
                // Ordering is by X, then by Y when X ties. For example, (0,5), (-3,2) and (0,1)
                // sort to (-3,2), (0,1), (0,5).
                this.trafficSpecialAxleTireLocations.Sort((a, b) =>
                {
                    int v = 0;
                    if (a.positionX == b.positionX)
                    {
                        v = a.positionY.CompareTo(b.positionY);
                    }
                    else
                    {
                        v = a.positionX.CompareTo(b.positionX);
                    }
                    return v;
                });

                // This must mirror the ordering of this object's list so that patches with the
                // same coordinates meet at the same index.
                compObject.trafficSpecialAxleTireLocations.Sort((a, b) =>
                {
                    int v = 0;
                    if (a.positionX == b.positionX)
                    {
                        v = a.positionY.CompareTo(b.positionY);
                    }
                    else
                    {
                        v = a.positionX.CompareTo(b.positionX);
                    }
                    return v;
                });

                for (int i = 0; i < this.trafficSpecialAxleTireLocations.Count; i++)
                    resultList.AddRange(this.trafficSpecialAxleTireLocations[i].DarwinCompare(compObject.trafficSpecialAxleTireLocations[i]));
            }
            else
            {
                resultList.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.ListLengthMismatch, this.trafficSpecialAxleTireLocations, compObject.trafficSpecialAxleTireLocations, new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "trafficSpecialAxleTireLocations", "trafficSpecialAxleTireLocations")));
            }

            // Scalar properties are compared after both lists, so list results always come first
            // in the returned list.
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
        private List<DarwinComparisonResult> CompareProperties(TrafficSpecialAxle comparisonObject)
        {
            List<DarwinComparisonResult> resultList = new List<DarwinComparisonResult>();

            // This is a runtime type check rather than a compile-time one, so a derived class
            // instance passed in is rejected with ArgumentException.
            Type thisType = this.GetType();
            Type compType = comparisonObject.GetType();
            if (thisType == compType)
            {
                // All public instance properties are included, those inherited from DarwinObject
                // as well as the two list properties. List<T>.ToString returns the type name, so
                // the list properties never produce a NotEqual result here. Their contents are
                // covered by the element comparisons in DarwinCompare.
                PropertyInfo[] pInfo = thisType.GetProperties();

                foreach (PropertyInfo pi in pInfo)
                {
                    // When both values are null, nothing is reported.
                    if ((thisType.GetProperty(pi.Name).GetValue(this, null) == null) && (compType.GetProperty(pi.Name).GetValue(comparisonObject, null) == null))
                    {

                    }
                    else if ((thisType.GetProperty(pi.Name).GetValue(this, null) == null) || (compType.GetProperty(pi.Name).GetValue(comparisonObject, null) == null))
                    {
                        // When exactly one side is null, an ObjectIsNull result is reported
                        // instead of calling ToString on the null value.
                        resultList.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.ObjectIsNullMessage, thisType.GetProperty(pi.Name).GetValue(this, null), compType.GetProperty(pi.Name).GetValue(comparisonObject, null), MEDesign.ApplicationSetup.GetObjectDisplayRelator(this.GetType(), pi.Name)));
                    }
                    else
                    {
                        // Equality is decided on the text form of each value. A double or DateTime
                        // counts as equal whenever both values format to the same string under the
                        // current culture.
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
                // Throwing here means a caller never receives a partial result for mismatched
                // types.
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
            List<ErrorObject> TrafficSpecialAxleErrors = new List<ErrorObject>();
            List<ErrorObject> tempErrorObjects = null;
            ErrorObject temp = null;
            // tempErrorObjects is passed as null to every check. Only the single ErrorObject
            // returned by each call is collected. A null return means the value passed its rule.
            temp = ErrorCheckValue.CheckValue(ob, "SpecialTrafficPropertyGridObject", "annualGrowth", m_dAnnualGrowth, tempErrorObjects);
            if (temp != null) TrafficSpecialAxleErrors.Add(temp);

            temp = ErrorCheckValue.CheckValue(ob, "SpecialTrafficPropertyGridObject", "monthlyRepetitions", m_dMonthlyRepetitions, tempErrorObjects);
            if (temp != null) TrafficSpecialAxleErrors.Add(temp);

            temp = ErrorCheckValue.CheckValue(ob, "SpecialTrafficPropertyGridObject", "stdDeviationWander", m_dStdDeviationWander, tempErrorObjects);
            if (temp != null) TrafficSpecialAxleErrors.Add(temp);

            temp = ErrorCheckValue.CheckValue(ob, "SpecialTrafficPropertyGridObject", "tireLoad", m_dTireLoad, tempErrorObjects);
            if (temp != null) TrafficSpecialAxleErrors.Add(temp);

            temp = ErrorCheckValue.CheckValue(ob, "SpecialTrafficPropertyGridObject", "tirePressure", m_dTirePressure, tempErrorObjects);
            if (temp != null) TrafficSpecialAxleErrors.Add(temp);

            // The int fields go through the same CheckValue call as the doubles.
            temp = ErrorCheckValue.CheckValue(ob, "SpecialTrafficPropertyGridObject", "tireSize", m_nTireSize, tempErrorObjects);
            if (temp != null) TrafficSpecialAxleErrors.Add(temp);


            temp = ErrorCheckValue.CheckValue(ob, "SpecialTrafficPropertyGridObject", "transverseLocationSize", m_nTransverseLocationSize, tempErrorObjects);
            if (temp != null) TrafficSpecialAxleErrors.Add(temp);

            return TrafficSpecialAxleErrors;
        }

        /// <summary>
        /// TrafficSpecialAxle string override--to allow user-readable string to represent the traffic item.
        /// </summary>
        /// <returns> Object-assigned display name followed by revision number. </returns>
        public override string ToString()
        {
            // This gives, for example, "Axle A Revision:3" for displayName "Axle A" and
            // revisionNumber 3.
            return this.displayName + " Revision:" + this.revisionNumber.ToString();
        }
        #endregion
    }
}
