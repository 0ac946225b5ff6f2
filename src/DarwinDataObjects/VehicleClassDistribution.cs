/*
 * Pairs a vehicle class number with the truck percentage assigned to it and provides the
 * operations its container relies on. CompareTo orders entries by class number, the same key
 * VehicleClassMain sorts on before pairing entries from two lists. DarwinCompare and
 * CompareProperties report differing properties found by reflection. Validate runs both values
 * through ErrorCheckValue.CheckValue. The setters store any value, and checking is left to
 * Validate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ME = MEDesign.ApplicationSetup;

namespace DarwinDataObjects
{
#pragma warning disable 1591 // ENGLISH undocumented XML

    /// <summary>
    /// Class that holds the percentage of trucks in a vehicle class
    /// </summary>
    public class VehicleClassDistribution : IComparable<VehicleClassDistribution>, IDarwinComparison, IErrorCheck
    {
        private int m_nClassNumber = new int();
        private double m_dPercentTrucksPerClass = new double();

        public VehicleClassDistribution()
        {}

        /// <summary>
        /// Defines class distribution object with class number and percent truck per class 
        /// </summary>
        /// <param name="nClass">Class number from 1 to 13</param>
        /// <param name="dPercentTruck">Percent of these vehichles that are this class</param>
        public VehicleClassDistribution(int nClass, double dPercentTruck)
        {
            this.m_nClassNumber = nClass;
            this.m_dPercentTrucksPerClass = dPercentTruck;
        }

        /// <summary>
        /// Copies class distribution object
        /// </summary>
        /// <param name="vehicle"></param>
        public VehicleClassDistribution(VehicleClassDistribution vehicle)
        {
            // Copies both values, so the new entry is independent of the source; a null source
            // throws NullReferenceException.
            m_dPercentTrucksPerClass = vehicle.percentTrucksPerClass;
            m_nClassNumber = vehicle.classNumber;
        }

        [System.ComponentModel.ReadOnly(false)]
        public int classNumber
        {
            get { return m_nClassNumber; }
            // Stores any integer, including values outside 1 to 13 or a class already used by
            // another entry; within this class only Validate passes the value on for checking.
            set
            {
                // validation in command line.  Don't check here.
                m_nClassNumber = value;
            }
        }

        [System.ComponentModel.ReadOnly(false)]
        public double percentTrucksPerClass
        {
            get { return m_dPercentTrucksPerClass; }
            set
            {
                // validation in command line.  Don't check here.
                m_dPercentTrucksPerClass = value;
            }
        }

        /// <summary>
        /// Example: class 5 compared with class 9 returns a negative number and equal classes
        /// return 0, so sorting places 5 before 9 and leaves ties in no guaranteed order.
        /// </summary>
        public int CompareTo(VehicleClassDistribution rhs)
        {
            return m_nClassNumber.CompareTo(rhs.classNumber);
        }

        public List<DarwinComparisonResult> DarwinCompare(Object obj)
        {
            // Comparison object should always be the older of the two objects;
            List<DarwinComparisonResult> listComparisonResults = new List<DarwinComparisonResult>();

            // Null passes the cast and fails later at GetType; a different type throws
            // InvalidCastException.
            VehicleClassDistribution vehicleClassDistributionObjectCompare = (VehicleClassDistribution)obj;

            listComparisonResults.AddRange(CompareProperties(vehicleClassDistributionObjectCompare));

            return listComparisonResults;

        }

        private List<DarwinComparisonResult> CompareProperties(VehicleClassDistribution comparisonObject)
        {
            List<DarwinComparisonResult> lStrResult = new List<DarwinComparisonResult>();

            // Both runtime types must be identical, else ArgumentException; a subclass instance
            // does not count as the same type.
            Type oldType = this.GetType();
            Type newType = comparisonObject.GetType();


            // Comparison Object should always be the older object;
            if (oldType == newType)
            {
                // Use reflection to get the properties.
                System.Reflection.PropertyInfo[] p = oldType.GetProperties();
                // classNumber and percentTrucksPerClass are value types whose boxed values are
                // never null, so for them only the string comparison below can add results.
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
                        // Example: percentTrucksPerClass 12.5 against 10 yields one
                        // NotEqualMessage result carrying both values; when paired entries have
                        // different class numbers, a classNumber result is added as well.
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
        /// Returns a new list holding only the non-null errors from CheckValue, at most two, with
        /// classNumber first.
        /// </summary>
        public List<ErrorObject> Validate(object ob)
        {
            List<ErrorObject> Errors = new List<ErrorObject>();
            List<ErrorObject> StoreErrors = null;
            ErrorObject StoreErrorObject = null;

            StoreErrorObject = ErrorCheckValue.CheckValue(ob, "VehicleClassDistribution", "classNumber", m_nClassNumber, StoreErrors);
            if (StoreErrorObject != null) Errors.Add(StoreErrorObject);

            StoreErrorObject = ErrorCheckValue.CheckValue(ob, "VehicleClassDistribution", "percentTrucksPerClass", m_dPercentTrucksPerClass, StoreErrors);
            if (StoreErrorObject != null) Errors.Add(StoreErrorObject);

            return Errors;
        }
    }
#pragma warning restore 1591
}
