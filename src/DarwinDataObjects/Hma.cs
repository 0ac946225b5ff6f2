/*
 * Holds four settings, three flags and the fatigueLimit value, and provides the copy, comparison
 * and validation members the data objects share. A new Hma starts with is137ARutt true, the other
 * two flags false and fatigueLimit at zero. DarwinCompare hands off to a reflection pass over the
 * public properties. Validate runs each setting through ErrorCheckValue.CheckValue under the
 * object name "Hma".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DarwinObjects;
using MD = MEDesign;


namespace DarwinDataObjects
{
    /// <summary>
    /// Summary description for Hma.
    /// </summary>
    public class Hma : IDarwinComparison, IErrorCheck
    {
        /// <summary>
        /// Nothing in this class ties this value to isFatigueLimit; it is kept, copied, compared
        /// and checked whatever the flag says.
        /// </summary>
        double m_dFatigueLimit;
        bool m_bIs140DPred = false;
        bool m_bIs137ARutt = true;
        bool m_bIsFatigueLimit = false;

        public Hma()
        {
        }

        /// <summary>
        /// Copies all four values from hma; hma must be non-null.
        /// </summary>
        public Hma(Hma hma)
        {
            m_bIs137ARutt = hma.is137ARutt;
            m_bIs140DPred = hma.is140DPred;
            m_bIsFatigueLimit = hma.isFatigueLimit;
            m_dFatigueLimit = hma.fatigueLimit;
        }

        [ReadOnly(false)]
        public bool is140DPred
        {
            get
            {
                return m_bIs140DPred;
            }
            set
            {
                m_bIs140DPred = value;
            }
        }

        [ReadOnly(false)]
        public bool is137ARutt
        {
            get
            {
                return m_bIs137ARutt;
            }
            set
            {
                m_bIs137ARutt = value;
            }
        }

        [ReadOnly(false)]
        public bool isFatigueLimit
        {
            get
            {
                return m_bIsFatigueLimit;
            }
            set
            {
                m_bIsFatigueLimit = value;
            }
        }

        [ReadOnly(false)]
        public double fatigueLimit
        {
            get
            {
                return m_dFatigueLimit;
            }
            set
            {
                m_dFatigueLimit = value;
            }

        }

        #region IDarwinComparison Members

        /// <summary>
        /// obj must be an Hma, since the cast throws for any other type. A subclass of Hma passes
        /// the cast but makes CompareProperties throw ArgumentException.
        /// </summary>
        public List<DarwinComparisonResult> DarwinCompare(Object obj)
        {
            List<DarwinComparisonResult> ObjectErrorList = new List<DarwinComparisonResult>();

            Hma comparisonObject = (Hma)obj;

            ObjectErrorList.AddRange(this.CompareProperties(comparisonObject));

            return ObjectErrorList;
        }

        /// <summary>
        /// All four properties are bool or double, so the values are never null and each is decided
        /// by its ToString text. Example: is137ARutt true against false compares "True" with
        /// "False" and adds one NotEqualMessage result, while fatigueLimit 0 against 0 adds
        /// nothing. Results follow the order GetProperties returns, and reflection does not promise
        /// declaration order.
        /// </summary>
        private List<DarwinComparisonResult> CompareProperties(Hma comparisonObject)
        {
            List<DarwinComparisonResult> ObjectErrorList = new List<DarwinComparisonResult>();

            System.Type x = this.GetType();
            System.Type y = comparisonObject.GetType();
            if (x == y)
            {
                System.Reflection.PropertyInfo[] itemInfo = x.GetProperties();
                foreach (System.Reflection.PropertyInfo itemPropInfo in itemInfo)
                {
                    if (x.GetProperty(itemPropInfo.Name).GetValue(this, null) == null && y.GetProperty(itemPropInfo.Name).GetValue(comparisonObject, null) == null)
                    {
                        // it's means the property is not used, so move on
                    }
                    else if (x.GetProperty(itemPropInfo.Name).GetValue(this, null) == null || y.GetProperty(itemPropInfo.Name).GetValue(comparisonObject, null) == null)
                    {
                        ObjectErrorList.Add(new DarwinComparisonResult(MD.ApplicationSetup.ObjectIsNullMessage, x.GetProperty(itemPropInfo.Name).GetValue(this, null), y.GetProperty(itemPropInfo.Name).GetValue(comparisonObject, null), MD.ApplicationSetup.GetObjectDisplayRelator(this.GetType(), itemPropInfo.Name)));
                    }
                    // If both objects are strings simply compare them because they are the same type
                    else if (x.GetProperty(itemPropInfo.Name).GetValue(this, null).ToString() != y.GetProperty(itemPropInfo.Name).GetValue(comparisonObject, null).ToString())
                    {
                        ObjectErrorList.Add(new DarwinComparisonResult(MD.ApplicationSetup.NotEqualMessage, x.GetProperty(itemPropInfo.Name).GetValue(this, null), y.GetProperty(itemPropInfo.Name).GetValue(comparisonObject, null), MD.ApplicationSetup.GetObjectDisplayRelator(this.GetType(), itemPropInfo.Name)));
                    }
                    else
                    {
                        continue;
                    }
                }
            }
            else
            {
                throw new ArgumentException("Comparison object must be of the same type.", "comparisonObject");
            }
            return ObjectErrorList;
        }
        #endregion

        #region IErrorCheck Members

        /// <summary>
        /// Checks is137ARutt, is140DPred, isFatigueLimit, then fatigueLimit, and appends each
        /// non-null result. fatigueLimit is checked even when isFatigueLimit is false.
        /// relatedObjects is never filled, so each check gets null.
        /// </summary>
        public List<ErrorObject> Validate(Object ob)
        {
            List<ErrorObject> errorObject = new List<ErrorObject>();

            List<ErrorObject> relatedObjects = null;
            ErrorObject error = null;

            /// Is 137 A Rutt
            error = ErrorCheckValue.CheckValue(ob, "Hma", "is137ARutt", this.m_bIs137ARutt, relatedObjects);
            if (error != null)
                errorObject.Add(error);

            /// Is 140 D Pred
            error = ErrorCheckValue.CheckValue(ob, "Hma", "is140DPred", this.m_bIs140DPred, relatedObjects);
            if (error != null)
                errorObject.Add(error);

            /// Is Fatigue Limit
            error = ErrorCheckValue.CheckValue(ob, "Hma", "isFatigueLimit", this.m_bIsFatigueLimit, relatedObjects);
            if (error != null)
                errorObject.Add(error);

            /// Get Fatigue Limit
            error = ErrorCheckValue.CheckValue(ob, "Hma", "fatigueLimit", this.m_dFatigueLimit, relatedObjects);
            if (error != null)
                errorObject.Add(error);


            return errorObject;
        }

        #endregion
    }
}
