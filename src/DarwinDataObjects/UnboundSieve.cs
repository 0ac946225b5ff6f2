/*
 * Holds one sieve row's minimum, maximum and passing percentages with its sieve label, and offers
 * two services over them. DarwinCompare casts the other object and hands it to CompareProperties.
 * CompareProperties walks every public property by reflection and emits one result for each
 * property whose values differ or where only one side is null. Validate runs the three percentages
 * through ErrorCheckValue.CheckValue and collects any errors returned.
 */
using System;
using System.Collections.Generic;
using ME = MEDesign.ApplicationSetup;

namespace DarwinDataObjects
{
#pragma warning disable 1591 // ENGLISH undocumented XML

    public class UnboundSieve : IDarwinComparison, IErrorCheck
    {
        private double m_dPercentMin = new double();
        private double m_dPercentMax = new double();
        private double m_dPercentPassing = new double();
        private string m_strSieve = "";

        public UnboundSieve()
        { }

        /// <summary>
        /// Copies all four values field by field; they are doubles and a string, so the copy shares
        /// nothing that can be changed through the original.
        /// </summary>
        public UnboundSieve(UnboundSieve unbound)
        {
            m_dPercentMax = unbound.percentMax;
            m_dPercentMin = unbound.percentMin;
            m_dPercentPassing = unbound.percentPassing;
            m_strSieve = unbound.sieve;

        }

        /// <summary>
        /// Sets only the label and passing percentage; percentMin and percentMax stay at 0.
        /// </summary>
        public UnboundSieve(string strSieve, double dPercentPassing)
        {
            this.m_dPercentPassing = dPercentPassing;
            this.m_strSieve = strSieve;
        }

        [System.ComponentModel.ReadOnly(false)]
        public double percentMin
        {
            get { return m_dPercentMin; }
            set { m_dPercentMin = value; }
        }

        [System.ComponentModel.ReadOnly(false)]
        public double percentMax
        {
            get { return m_dPercentMax; }
            set { m_dPercentMax = value; }
        }

        [System.ComponentModel.ReadOnly(false)]
        public double percentPassing
        {
            get { return m_dPercentPassing; }
            set { m_dPercentPassing = value; }
        }

        [System.ComponentModel.ReadOnly(false)]
        public string sieve
        {
            get { return m_strSieve; }
            set { m_strSieve = value; }
        }

        public List<DarwinComparisonResult> DarwinCompare(Object obj)
        {
            // Comparison object should always be the older of the two objects;
            List<DarwinComparisonResult> listComparisonResults = new List<DarwinComparisonResult>();

            // A null argument passes this cast and then fails with NullReferenceException at
            // GetType in CompareProperties; an object of another type throws InvalidCastException
            // here.
            UnboundSieve unboundSieveObjectComparison = (UnboundSieve)obj;

            listComparisonResults.AddRange(CompareProperties(unboundSieveObjectComparison));

            return listComparisonResults;

        }

        private List<DarwinComparisonResult> CompareProperties(UnboundSieve comparisonObject)
        {
            List<DarwinComparisonResult> lStrResult = new List<DarwinComparisonResult>();

            // The types must match exactly, so an instance of a subclass compared with a base
            // instance lands in the ArgumentException branch below.
            Type oldType = this.GetType();
            Type newType = comparisonObject.GetType();


            // Comparison Object should always be the older object;
            if (oldType == newType)
            {
                // Use reflection to get the properties.
                System.Reflection.PropertyInfo[] p = oldType.GetProperties();
                // GetProperties runs on the runtime type and returns every public instance
                // property, so percentMin, percentMax, percentPassing and sieve are each checked,
                // plus anything a subclass adds.
                foreach (System.Reflection.PropertyInfo pInfo in p)
                {

                    // Handle all null instances
                    if (oldType.GetProperty(pInfo.Name).GetValue(this, null) == null &&
                        newType.GetProperty(pInfo.Name).GetValue(comparisonObject, null) == null) continue;

                    // Of the declared properties only the string sieve can be null, since the
                    // doubles box to non-null values; a null label against a non-null one yields
                    // one ObjectIsNullMessage result.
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
                        // Values compare by their string form, so 25 and 25.0 match because both
                        // print as 25, while 25 against 26 adds one NotEqualMessage result
                        // carrying both values.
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
        /// Each CheckValue call returns an error object or null, and only non-null ones are kept,
        /// so a fully valid row yields an empty list; the sieve label is not passed to CheckValue.
        /// </summary>
        public List<ErrorObject> Validate(object ob)
        {
            List<ErrorObject> Errors = new List<ErrorObject>();
            List<ErrorObject> StoreErrors = null;
            ErrorObject StoreErrorObject = null;

            StoreErrorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "percentMax", m_dPercentMax, StoreErrors);
            if (StoreErrorObject != null) Errors.Add(StoreErrorObject);

            StoreErrorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "percentMin", m_dPercentMin, StoreErrors);
            if (StoreErrorObject != null) Errors.Add(StoreErrorObject);

            StoreErrorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "percentPassing", m_dPercentPassing, StoreErrors);
            if (StoreErrorObject != null) Errors.Add(StoreErrorObject);

            return Errors;
        }
    }
#pragma warning restore 1591
}
