/*
 * Pairs an hour of the day with the truck percentage for that hour, and adds a 12-hour clock label
 * derived from the hour. CompareTo orders entries by hour, the same key VehicleHourlyMain sorts on
 * before comparing two lists element by element. DarwinCompare reports differing public properties
 * found by reflection. Validate passes the hour and the percentage to ErrorCheckValue.CheckValue.
 */
using System;
using System.Collections.Generic;
using ME = MEDesign.ApplicationSetup;

namespace DarwinDataObjects
{
#pragma warning disable 1591 // ENGLISH undocumented XML

    public class VehicleHourlyDistribution : IComparable<VehicleHourlyDistribution>, IDarwinComparison, IErrorCheck
    {
        private int m_nHour = new int();
        private double m_dPercentTrucksPerHour = new double();

        public VehicleHourlyDistribution()
        {
        }

        /// <summary>
        /// Reads the percentage through the virtual property, so an override in the source's
        /// runtime type decides the value copied.
        /// </summary>
        public VehicleHourlyDistribution(VehicleHourlyDistribution vehicle)
        {
            m_dPercentTrucksPerHour = vehicle.percentTrucksPerHour;
            m_nHour = vehicle.hour;
        }

        [System.ComponentModel.ReadOnly(false)]
        public int hour
        {
            get { return m_nHour; }
            // Any integer is stored, including values outside 0 to 23; hourString falls back to
            // "12 AM" for those.
            set
            {
                // validation in command line.  Don't check here.
                m_nHour = value;
            }
        }

        /// <summary>
        /// Because this is virtual, an override changes what CompareProperties, the copy
        /// constructor and callers read, but Validate reads the backing field directly.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public virtual double percentTrucksPerHour
        {
            get { return m_dPercentTrucksPerHour; }
            set
            {
                // validation in command line.  Don't check here.
                m_dPercentTrucksPerHour = value;
            }
        }

        /// <summary>
        /// Converts hout to more readible string.
        /// </summary>
        public virtual string hourString
        {
            get
            {
                // The default covers hour 0 and any value outside 0 to 23. Examples: 0 gives "12
                // AM", 7 gives "7 AM", 12 gives "12 PM", 15 gives "3 PM", and 24 or -1 give "12
                // AM".
                string strHour = "12 AM";

                if (m_nHour >= 1 && m_nHour < 12) strHour = string.Format("{0:d} AM", m_nHour);
                else if (m_nHour == 12) strHour = "12 PM";
                else if (m_nHour >= 13 && m_nHour <= 23)
                    strHour = string.Format("{0:d} PM", m_nHour - 12);

                return (strHour);
            }
        }

        /// <summary>
        /// Returns a negative number when this hour is earlier and 0 for the same hour; a null rhs
        /// throws NullReferenceException.
        /// </summary>
        public int CompareTo(VehicleHourlyDistribution rhs)
        {
            return m_nHour.CompareTo(rhs.hour);
        }

        public VehicleHourlyDistribution(int nHour, double dPercent)
        {
            // Validation is done in the front-end command line.

            this.m_nHour = nHour;
            this.m_dPercentTrucksPerHour = dPercent;
        }

        public List<DarwinComparisonResult> DarwinCompare(Object obj)
        {
            // Comparison object should always be the older of the two objects;
            List<DarwinComparisonResult> listComparisonResults = new List<DarwinComparisonResult>();

            // Null passes this cast and then throws at GetType; another type throws
            // InvalidCastException.
            VehicleHourlyDistribution vehicleHourlyObjectComparison = (VehicleHourlyDistribution)obj;

            listComparisonResults.AddRange(CompareProperties(vehicleHourlyObjectComparison));

            return listComparisonResults;

        }

        private List<DarwinComparisonResult> CompareProperties(VehicleHourlyDistribution comparisonObject)
        {
            List<DarwinComparisonResult> lStrResult = new List<DarwinComparisonResult>();

            Type oldType = this.GetType();
            Type newType = comparisonObject.GetType();


            // Comparison Object should always be the older object;
            if (oldType == newType)
            {
                // Use reflection to get the properties.
                System.Reflection.PropertyInfo[] p = oldType.GetProperties();
                // hourString is a public property too, so entries with hours 7 and 8 report both
                // an hour mismatch and an hourString mismatch ("7 AM" against "8 AM").
                foreach (System.Reflection.PropertyInfo pInfo in p)
                {

                    // Handle all null instances
                    if (oldType.GetProperty(pInfo.Name).GetValue(this, null) == null &&
                        newType.GetProperty(pInfo.Name).GetValue(comparisonObject, null) == null) continue;

                    // hour and percentTrucksPerHour box to non-null values and the base hourString
                    // always returns a string, so for these properties only the string comparison
                    // below adds results.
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
            List<ErrorObject> Errors = new List<ErrorObject>();
            List<ErrorObject> StoreErrors = null;
            ErrorObject StoreErrorObject = null;

            // hourString is derived and is not validated; only non-null errors are kept, with hour
            // before percentage.
            StoreErrorObject = ErrorCheckValue.CheckValue(ob, "VehicleHourlyDistribution", "hour", m_nHour, StoreErrors);
            if (StoreErrorObject != null) Errors.Add(StoreErrorObject);

            StoreErrorObject = ErrorCheckValue.CheckValue(ob, "VehicleHourlyDistribution", "percentTrucksPerHour", m_dPercentTrucksPerHour, StoreErrors);
            if (StoreErrorObject != null) Errors.Add(StoreErrorObject);

            return Errors;
        }
    }
#pragma warning restore 1591
}
