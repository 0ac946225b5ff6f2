/*
 * Holds one unbound input record of a value type code, a month and a numeric value, and supports
 * comparing two records and validating one. DarwinCompare casts its argument and delegates to
 * CompareProperties. CompareProperties reflects over the public properties and reports each one
 * whose string forms differ. Validate sends month, unbValue and valueType, in that order, to
 * ErrorCheckValue.CheckValue and gathers the errors that come back.
 */
using System;
using System.Collections.Generic;
using ME = MEDesign.ApplicationSetup;

namespace DarwinDataObjects
{
#pragma warning disable 1591 

    public class UnboundVariable : IDarwinComparison, IErrorCheck
    {
        private int m_nValueType = new int();
        private int m_nMonth = new int();
        /// <summary>
        /// Backs unbValue and is a double, so fractional values are kept.
        /// </summary>
        private double m_nUnbValue = new double();

        public UnboundVariable()
        { }

        /// <summary>
        /// Copies the three value fields, so later edits to either record do not affect the other.
        /// </summary>
        public UnboundVariable(UnboundVariable unbound)
        {
            m_nMonth = unbound.month;
            m_nUnbValue = unbound.unbValue;
            m_nValueType = unbound.valueType;
        }

        [System.ComponentModel.ReadOnly(false)]
        public int valueType
        {
            get { return m_nValueType; }
            set { m_nValueType = value; }
        }

        [System.ComponentModel.ReadOnly(false)]
        public int month
        {
            get { return m_nMonth; }
            set { m_nMonth = value; }
        }

        [System.ComponentModel.ReadOnly(false)]
        public double unbValue
        {
            get { return m_nUnbValue; }
            set { m_nUnbValue = value; }
        }

        public List<DarwinComparisonResult> DarwinCompare(Object obj)
        {
            // Comparison object should always be the older of the two objects;
            List<DarwinComparisonResult> listComparisonResults = new List<DarwinComparisonResult>();

            // Null reaches CompareProperties and throws NullReferenceException at GetType; any
            // other type throws InvalidCastException on this cast.
            UnboundVariable unboundVariableObjectComparison = (UnboundVariable)obj;

            listComparisonResults.AddRange(CompareProperties(unboundVariableObjectComparison));

            return listComparisonResults;

        }

        private List<DarwinComparisonResult> CompareProperties(UnboundVariable comparisonObject)
        {
            List<DarwinComparisonResult> lStrResult = new List<DarwinComparisonResult>();

            // Exact type equality is required, so a derived instance compared with a base one
            // throws ArgumentException.
            Type oldType = this.GetType();
            Type newType = comparisonObject.GetType();


            // Comparison Object should always be the older object;
            if (oldType == newType)
            {
                // Use reflection to get the properties.
                System.Reflection.PropertyInfo[] p = oldType.GetProperties();
                // Every public property is visited, including any that a subclass declares,
                // because GetProperties runs on the runtime type.
                foreach (System.Reflection.PropertyInfo pInfo in p)
                {

                    // Handle all null instances
                    if (oldType.GetProperty(pInfo.Name).GetValue(this, null) == null &&
                        newType.GetProperty(pInfo.Name).GetValue(comparisonObject, null) == null) continue;

                    // For the three declared int and double properties the boxed values are never
                    // null, so neither null branch fires for them.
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
                        // Example: month 3 against month 4 gives one NotEqualMessage result
                        // holding 3 and 4; identical records give an empty list.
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
        /// Only non-null results from CheckValue are collected, so a valid record returns an empty
        /// list rather than null; the list order follows the three calls.
        /// </summary>
        public List<ErrorObject> Validate(object ob)
        {
            List<ErrorObject> Errors = new List<ErrorObject>();
            List<ErrorObject> StoreErrors = null;
            ErrorObject StoreErrorObject = null;

            StoreErrorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "month", m_nMonth, StoreErrors);
            if (StoreErrorObject != null) Errors.Add(StoreErrorObject);

            StoreErrorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "unbValue", m_nUnbValue, StoreErrors);
            if (StoreErrorObject != null) Errors.Add(StoreErrorObject);

            StoreErrorObject = ErrorCheckValue.CheckValue(ob, "UnboundPropertyGridObject", "valueType", m_nValueType, StoreErrors);
            if (StoreErrorObject != null) Errors.Add(StoreErrorObject);

            return Errors;
        }
    }
#pragma warning restore 1591
}
