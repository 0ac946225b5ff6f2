/*
 * Holds the hour-by-hour truck percentages of one model and compares or validates them as a set.
 * DarwinCompare requires equal list lengths and sorts both lists by hour so entries pair up by
 * position. It lets each entry report its own differences, then compares this object's public
 * properties by reflection. Validate gathers every entry's errors into one list, and the copy
 * constructor deep-copies the entries.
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
    /// Class that holds object varience between build plans for a hourly vehicle distribution
    /// </summary>
    public class VehicleHourlyMain : DarwinObject, IDarwinComparison, IErrorCheck
    {
        /// <summary>
        /// Initialised empty so a new object can be compared and validated at once; it becomes null
        /// only through the setter or by copying a source whose list is null.
        /// </summary>
        private List<VehicleHourlyDistribution> m_listVehicleHourlyDistribution = new List<VehicleHourlyDistribution>();

        public VehicleHourlyMain()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="vehiclehour">Copy constructor</param>
        public VehicleHourlyMain(VehicleHourlyMain vehiclehour)
            : base(vehiclehour)
        {
            // Each entry is copied through its copy constructor, so the two objects never share an
            // entry; the ?. operator keeps a null list null instead of throwing.
            m_listVehicleHourlyDistribution = vehiclehour.vehicleHourlyDistribution?.ConvertAll(v => new VehicleHourlyDistribution(v));
        }

        /// <summary>
        /// 
        ///     Value object that represent hourly 
        /// vehicle distribution information for the main object
        /// </summary>
        public List<VehicleHourlyDistribution> vehicleHourlyDistribution
        { 
            get { return m_listVehicleHourlyDistribution; }
            set { m_listVehicleHourlyDistribution = value; }
        }

        /// <summary>
        /// Compares two Vehicle Hourly Distribution objects.   If they are different, reports differences in
        /// comparison list.
        /// </summary>
        /// <param name="obj">Object to be compared to </param>
        /// <returns>List of comparison results.</returns>
        public List<DarwinComparisonResult> DarwinCompare(Object obj)
        {
            // Comparison object is the older one.
            List<DarwinComparisonResult> listComparisonResults = new List<DarwinComparisonResult>();

            // Another type throws InvalidCastException; a null argument, or a null list on either
            // side, throws NullReferenceException at the Count comparison.
            VehicleHourlyMain vehicleHourlyMainObjectCompare = (VehicleHourlyMain)obj;

            if (vehicleHourlyMainObjectCompare.vehicleHourlyDistribution.Count == vehicleHourlyDistribution.Count)
            {

                if (vehicleHourlyDistribution.Count == vehicleHourlyMainObjectCompare.vehicleHourlyDistribution.Count)
                {
                    // Both lists are sorted in place, so the caller's objects keep the new hour
                    // order afterwards. Example: hours [3, 1, 2] and [1, 2, 3] both become [1, 2,
                    // 3] and pair 1-1, 2-2, 3-3; with equal counts, [1, 2, 4] against [1, 2, 3]
                    // makes the last pair report hour and hourString differences.
                    vehicleHourlyDistribution.Sort(delegate(VehicleHourlyDistribution a, VehicleHourlyDistribution b) 
                    { return a.hour.CompareTo(b.hour); });
                    vehicleHourlyMainObjectCompare.vehicleHourlyDistribution.Sort(delegate(VehicleHourlyDistribution a, VehicleHourlyDistribution b) 
                    { return a.hour.CompareTo(b.hour); });

                    for (int i = 0; i < vehicleHourlyMainObjectCompare.vehicleHourlyDistribution.Count; i++)
                    {
                        listComparisonResults.AddRange(vehicleHourlyDistribution[i].DarwinCompare(
                            vehicleHourlyMainObjectCompare.vehicleHourlyDistribution[i]));
                    }
                }
                else
                {
                    listComparisonResults.Add(new DarwinComparisonResult(ME.ListLengthMismatch, this.vehicleHourlyDistribution,
                        vehicleHourlyMainObjectCompare.vehicleHourlyDistribution,
                        new DataObjectDisplayRelator(this.GetType(), null, "vehicleHourlyDistribution","vehicleHourlyDistribution")));
                }

            }
            else
            {
                // Unequal lengths give a single ListLengthMismatch result carrying both lists,
                // with no per-hour comparison; for example, 24 entries against 23.
                listComparisonResults.Add(new DarwinComparisonResult(ME.ListLengthMismatch, this.vehicleHourlyDistribution,
                    vehicleHourlyMainObjectCompare.vehicleHourlyDistribution,
                    new DataObjectDisplayRelator(this.GetType(), null, "vehicleHourlyDistribution","vehicleHourlyDistribution")));
            }

            // Always runs, even after a mismatch. The list property compares by List ToString,
            // which is the type name, so it adds nothing; only the loop above inspects the
            // entries.
            listComparisonResults.AddRange(CompareProperties(vehicleHourlyMainObjectCompare));

            return listComparisonResults;

        }

        private List<DarwinComparisonResult> CompareProperties(VehicleHourlyMain comparisonObject)
        {
            List<DarwinComparisonResult> lStrResult = new List<DarwinComparisonResult>();

            // The two runtime types must be identical, else ArgumentException is thrown.
            Type oldType = this.GetType();
            Type newType = comparisonObject.GetType();


            // Comparison Object should always be the older object;
            if (oldType == newType)
            {
                // Use reflection to get the properties.
                System.Reflection.PropertyInfo[] p = oldType.GetProperties();
                // Covers vehicleHourlyDistribution and any public properties inherited from
                // DarwinObject, each compared by its string form.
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

        public List<ErrorObject> Validate(object ob)
        {
            // Errors are appended entry by entry in current list order, which is sorted by hour
            // only if DarwinCompare ran earlier; an empty list yields an empty result.
            List<ErrorObject> StoreErrors = new List<ErrorObject>();
            List<ErrorObject> Errors = null;

            foreach (VehicleHourlyDistribution m_Vehicle in m_listVehicleHourlyDistribution)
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
        /// Overrides the DarwinObject ToString() method
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Example: displayName "Plan" and revisionNumber 2 give "Plan Revision:2".
            return displayName + " Revision:" + revisionNumber.ToString();
        }

    }

#pragma warning restore 1591
}
