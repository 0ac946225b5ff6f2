/*
 * Wraps the list of per-class truck percentages for one model and compares or validates that list
 * as a whole. DarwinCompare first checks that both lists have the same length. It then sorts each
 * list by class number, delegates to the entries pair by pair, and finally runs a reflective
 * comparison of this object's own public properties. Validate concatenates each entry's errors.
 * The copy constructor deep-copies the entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DarwinObjects;
using ME = MEDesign.ApplicationSetup;

namespace DarwinDataObjects
{
#pragma warning disable 1591 // ENGLISH undocumented XML


    /// <summary>
    /// Class that holds object variors for Vehicle Class Distributions
    /// </summary>
    public class VehicleClassMain : DarwinObject, IDarwinComparison, IErrorCheck
    {
        /// <summary>
        /// Starts as an empty list, so a new instance compares and validates without null checks;
        /// only the setter or copying a source with a null list can make it null.
        /// </summary>
        private List<VehicleClassDistribution> m_listVehicleClassDistribution = new List<VehicleClassDistribution>();

        /// <summary>
        /// Constructor
        /// </summary>
        public VehicleClassMain()
        {
            // Empty constructor used so that inheritance can take effect.
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="vehicleClassMain"></param>
        public VehicleClassMain(VehicleClassMain vehicleClassMain)
            : base(vehicleClassMain)
        {
            // ConvertAll builds new entry objects through the entry copy constructor, so the copy
            // shares no VehicleClassDistribution with the source; the ?. operator keeps a null
            // source list null.
            m_listVehicleClassDistribution = vehicleClassMain.vehicleClassDistribution?.ConvertAll(v => new VehicleClassDistribution(v));
        }

        /// <summary>
        /// Class Distribution object for a build model
        /// </summary>
        public List<VehicleClassDistribution> vehicleClassDistribution
        {
            get { return m_listVehicleClassDistribution; }
            set { m_listVehicleClassDistribution = value; }
        }

        /// <summary>
        /// Compares two Vehicle Class Distribution objects.   If they are different, reports differences in
        /// comparison list.
        /// </summary>
        /// <param name="obj">Object to be compared to </param>
        /// <returns>List of comparison results.</returns>
        public List<DarwinComparisonResult> DarwinCompare(Object obj)
        {
            // Comparison object is the older one.
            List<DarwinComparisonResult> listComparisonResults = new List<DarwinComparisonResult>();

            // A non-matching type throws InvalidCastException here; a null argument or a null list
            // on either side throws NullReferenceException at the Count checks below.
            VehicleClassMain vehicleClassMainObjectCompare = (VehicleClassMain)obj;

            if (vehicleClassMainObjectCompare.vehicleClassDistribution.Count == vehicleClassDistribution.Count)
            {

                if (vehicleClassDistribution.Count == vehicleClassMainObjectCompare.vehicleClassDistribution.Count)
                {
                    // Sort runs in place on both lists, so each object's entries stay reordered by
                    // class number after the call. Example: [5, 3] and [3, 5] both become [3, 5],
                    // pairing class 3 with 3 and 5 with 5; [3, 5] against [3, 6] pairs 5 with 6
                    // and reports a classNumber difference for that pair.
                    vehicleClassDistribution.Sort(delegate(VehicleClassDistribution a, VehicleClassDistribution b)
                    { return a.classNumber.CompareTo(b.classNumber); });
                    vehicleClassMainObjectCompare.vehicleClassDistribution.Sort(delegate(VehicleClassDistribution a, VehicleClassDistribution b)
                    { return a.classNumber.CompareTo(b.classNumber); });

                    for (int i = 0; i < vehicleClassMainObjectCompare.vehicleClassDistribution.Count; i++)
                    {
                        listComparisonResults.AddRange(vehicleClassDistribution[i].DarwinCompare(
                            vehicleClassMainObjectCompare.vehicleClassDistribution[i]));
                    }
                }
                else
                {
                    listComparisonResults.Add(new DarwinComparisonResult(ME.ListLengthMismatch, this.vehicleClassDistribution,
                        vehicleClassMainObjectCompare.vehicleClassDistribution, 
                        new DataObjectDisplayRelator(this.GetType(),null, "vehicleClassDistribution", "vehicleClassDistribution")));
                }

            }
            else
            {
                // Lengths differ, so one ListLengthMismatch result carrying both lists replaces
                // any per-entry comparison; for example, 13 entries against 12 produce this single
                // result.
                listComparisonResults.Add(new DarwinComparisonResult(ME.ListLengthMismatch, this.vehicleClassDistribution,
                    vehicleClassMainObjectCompare.vehicleClassDistribution, 
                    new DataObjectDisplayRelator(this.GetType(), null,"vehicleClassDistribution","vehicleClassDistribution")));
            }

            // Runs even after a length mismatch. The list property is compared here through List
            // ToString, which gives the type name, so it never differs; the entries' contents are
            // covered only by the loop above.
            listComparisonResults.AddRange(CompareProperties(vehicleClassMainObjectCompare));

            return listComparisonResults;

        }

        private List<DarwinComparisonResult> CompareProperties(VehicleClassMain comparisonObject)
        {
            List<DarwinComparisonResult> lStrResult = new List<DarwinComparisonResult>();

            // Exact runtime types must match; otherwise ArgumentException is thrown.
            Type oldType = this.GetType();
            Type newType = comparisonObject.GetType();


            // Comparison Object should always be the older object;
            if (oldType == newType)
            {
                // Use reflection to get the properties.
                System.Reflection.PropertyInfo[] p = oldType.GetProperties();
                // The property set includes any public properties inherited from DarwinObject as
                // well as vehicleClassDistribution, and each is compared by its string form.
                foreach (System.Reflection.PropertyInfo pInfo in p)
                {

                    // Handle all null instances
                    if (oldType.GetProperty(pInfo.Name).GetValue(this, null) == null &&
                        newType.GetProperty(pInfo.Name).GetValue(comparisonObject, null) == null) continue;

                    if (oldType.GetProperty(pInfo.Name).GetValue(this, null) == null ||
                        newType.GetProperty(pInfo.Name).GetValue(comparisonObject, null) == null)
                    {
                        lStrResult.Add(new DarwinComparisonResult(ME.ObjectIsNullMessage,
                            oldType.GetProperty(pInfo.Name).GetValue(this, null),
                            newType.GetProperty(pInfo.Name).GetValue(comparisonObject, null),
                            ME.GetObjectDisplayRelator(this.GetType(), pInfo.Name)));
                        continue;
                    }

                    // Now compare to see if they are both the same value.
                    if (oldType.GetProperty(pInfo.Name).GetValue(this, null).ToString() != newType.GetProperty(pInfo.Name).GetValue(comparisonObject, null).ToString())
                    {
                        lStrResult.Add(new DarwinComparisonResult(ME.NotEqualMessage,
                            oldType.GetProperty(pInfo.Name).GetValue(this, null),
                            newType.GetProperty(pInfo.Name).GetValue(comparisonObject, null),
                            ME.GetObjectDisplayRelator(this.GetType(), pInfo.Name)));

                        continue;
                    }
                }
            }
            else { throw new ArgumentException
                ("Comparison object must be of the same type.", "comparisonObject"); }

            return lStrResult;
        }

        /// <summary>
        /// Validates class distributions in the main object
        /// </summary>
        /// <param name="ob">Calling object</param>
        /// <returns></returns>
        public List<ErrorObject> Validate(object ob)
        {
            // Entries are validated in current list order and their errors appended in that order;
            // an empty list returns an empty list, and a null list throws NullReferenceException.
            List<ErrorObject> StoreErrors = new List<ErrorObject>();
            List<ErrorObject> Errors = null;

            foreach (VehicleClassDistribution m_Vehicle in m_listVehicleClassDistribution)
            {
                Errors = m_Vehicle.Validate(ob);

                foreach (ErrorObject Err in Errors)
                {
                    StoreErrors.Add(Err);
                }
            }

            return StoreErrors;
        }

        /// <summary>
        /// Overrides DarwinObject ToString()
        /// </summary>
        /// <returns></returns>
        public override string ToString()
{
 	// Example: a displayName of "Plan" with revisionNumber 2 gives "Plan Revision:2".
 	return displayName + " Revision:" + revisionNumber.ToString();
}
    }
#pragma warning restore 1591
}
