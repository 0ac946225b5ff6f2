/*
 * Static helpers for validating object properties: a shared InterfaceRange list, set by callers,
 * holds the range entries that GetInterfaceObject searches by object and property name, optionally
 * narrowed by row and column. CheckValue looks up that entry and tests the value with IsNumeric,
 * which accepts numeric types directly and otherwise tries a Double parse. OptimizationRules holds
 * one rule row with its text and two compiled evaluators, and validates itself by passing its used
 * flag to ErrorCheckValue.CheckValue, collecting any non-null result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using DarwinObjects;

namespace DarwinDataObjects
{
    public static class ObjectValidation

    {
        /// <summary>
        /// Shared by all callers; both lookups dereference it, so it must be assigned before
        /// GetInterfaceObject or CheckValue runs.
        /// </summary>
        static List<InterfaceRangeObject> m_listInterfaceRange;
        public static List<InterfaceRangeObject> InterfaceRange
        {
            get { return m_listInterfaceRange; }
            set { m_listInterfaceRange = value; }
        }
        #region InterfaceObject
        public static InterfaceRangeObject GetInterfaceObject(string strObject, string strProperty)
        {
            InterfaceRangeObject iro = null;
            iro = m_listInterfaceRange.Find(
                delegate(InterfaceRangeObject iroTest)
                {
                    return iroTest.Object == strObject && iroTest.Property == strProperty;
                });
            // A miss builds a new entry from the two names with the remaining arguments null; it
            // is not added to the list, so each miss yields a fresh object and this overload never
            // returns null.
            if (iro == null)
            {
                iro = new InterfaceRangeObject(strObject, strProperty, strProperty
                    , strProperty, null, null, null, null, null, null, null);
            }
            return iro;
        }

        public static InterfaceRangeObject GetInterfaceObject(string strObject, string strProperty, int nColumn, int nRow)
        {
            InterfaceRangeObject iro = m_listInterfaceRange.Find(
                delegate(InterfaceRangeObject iroTest)
                {
                    return (iroTest.Object == strObject
                        && iroTest.Property == strProperty
                        && iroTest.Row == nRow
                        && iroTest.Column == nColumn);
                });
            // Falls back to the first entry for the object and property whatever its row and
            // column; unlike the two-argument overload it returns null when that also misses.
            if (iro == null)
            {
                iro = m_listInterfaceRange.Find(
                    delegate(InterfaceRangeObject iroTest)
                    {
                        return iroTest.Object == strObject && iroTest.Property == strProperty;
                    });
            }
            return iro;
        }
        #endregion

        #region ErrorCheckValue
        public static ErrorObject CheckValue(string strObject, string strProperty, object value, List<ErrorObject> listErrors)
        {
            InterfaceRangeObject iro = GetInterfaceObject(strObject, strProperty);
            bool bIsNumeric = IsNumeric(value);
            String strMessage = "";
            bool bIsProblem = false;
            bool bIsError = false;

            if (bIsProblem && listErrors != null)
            {
                listErrors.Add(new ErrorObject(null, null, strMessage, strObject, strProperty, bIsError));
            }
            return null;
        }

        public static bool IsNumeric(object Expression)
        {
            // Null and DateTime are rejected first, so neither reaches ToString or the parse.
            if (Expression == null || Expression is DateTime)
                return false;

            if (Expression is Int16 || Expression is Int32 || Expression is Int64 || Expression is Decimal || Expression is Single || Expression is Double || Expression is Boolean)
                return true;

            // Other values go through Double.Parse on their text with the current culture: a byte
            // 5 becomes "5" and passes, while "abc" throws and ends as false.
            try
            {
                if (Expression is string)
                    Double.Parse(Expression as string);
                else
                    Double.Parse(Expression.ToString());
                return true;
            }
            catch (Exception ex) { 
                // Failed parses are logged through the trace log before falling through to false,
                // so callers see only the bool.
                DarwinTrace.ExceptionLog.OutputException(2025, ex);
            } // just dismiss errors but return false
            return false;
        }
        #endregion
    }

    public class OptimizationRules : IErrorCheck
    {
        bool m_bUse;
        string m_strProperty;
        string m_strRule;
        string m_strCriteria;

        #region compiled versions of the rule and criteria statements. Not serialized...
        /// <summary>
        /// calculate and evaluate are XmlIgnore, so a rule read from XML has both null until a
        /// caller assigns them.
        /// </summary>
        private CalculateEvaluate.CalculateEvaluate m_calculate;
        private CalculateEvaluate.CalculateEvaluate m_evaluate;
        #endregion
        public bool used
        {
            get { return m_bUse; }
            set { m_bUse = value; }
        }
        public string property
        {
            get { return m_strProperty; }
            set { m_strProperty = value; }

        }
        public string ruleinfo
        {
            get { return m_strRule; }
            set { m_strRule = value; }

        }
        public string criteria
        {
            get { return m_strCriteria; }
            set { m_strCriteria = value; }

        }
        [System.Xml.Serialization.XmlIgnore]
        public CalculateEvaluate.CalculateEvaluate calculate
        {
            get { return m_calculate; }
            set { m_calculate = value; }

        }
        [System.Xml.Serialization.XmlIgnore]
        public CalculateEvaluate.CalculateEvaluate evaluate
        {
            get { return m_evaluate; }
            set { m_evaluate = value; }

        }
        /// <summary>
        /// Builds a fresh list per call and checks only the used flag, under the names
        /// OptimizationRules and used; property, ruleinfo and criteria are not examined here, and
        /// an empty list means no result came back.
        /// </summary>
        public List<ErrorObject> Validate(object ob)
        {
            List<ErrorObject> listErrors = new List<ErrorObject>();
            List<ErrorObject> listPropertyErrors = null;
            ErrorObject eo = null;

            eo = ErrorCheckValue.CheckValue(ob, "OptimizationRules", "used", m_bUse, listPropertyErrors);
            if (eo != null) listErrors.Add(eo);

            return listErrors;

        }
    }
}
