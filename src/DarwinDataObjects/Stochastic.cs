/*
 * Describes a numeric range (min, max, increment, sigma) tied to a named property, a class and an
 * optional layer, with a use flag. It also provides a validity test, a layer display string and a
 * reflective comparison. isValid and layerAsString are computed from the stored fields on each
 * read. Because both are public properties, the reflective comparison checks them alongside the
 * stored values.
 */
using System.Collections.Generic;

namespace DarwinDataObjects
{
    public class Stochastic : IDarwinComparison
    {

        private bool m_bUse;
        private double m_dSigma;
        private double m_dMin;
        private double m_dMax;
        private double m_dIncrement;
        /// <summary>
        /// Both strings start empty rather than null, so two fresh instances add no ObjectIsNull
        /// entries for them.
        /// </summary>
        private string m_strClass = "";
        private string m_strProperty = "";
        /// <summary>
        /// -1 means no layer is set, and layerAsString shows it as N/A.
        /// </summary>
        private int m_nLayer = -1;


        public Stochastic()
        {
        }

        /// <summary>
        /// True only when max, min and increment are all nonzero; sign and order are not checked.
        /// So min 0, max 10, increment 1 is invalid, while min 10, max -5, increment 2 is valid.
        /// sigma and use play no part.
        /// </summary>
        public bool isValid
        {
            get {
                if (m_dMax != 0.0 && m_dMin != 0.0 && m_dIncrement != 0.0)
                    return true;
                else
                    return false;
            }
        } // ASSURE MIN, MAX, and INCREMENT are set

        /// <summary>
        /// Copies increment, max, min, sigma, property, use, layer and objectClass.
        /// </summary>
        public Stochastic(Stochastic stochastic)
        {
            // A null source throws NullReferenceException at this first read.
            m_dIncrement = stochastic.increment;
            m_dMax = stochastic.max;
            m_dMin = stochastic.min;
            m_dSigma = stochastic.sigma;
            m_strProperty = stochastic.property;
            m_bUse = stochastic.use;
            m_nLayer = stochastic.layer;
            m_strClass = stochastic.objectClass;
        }

        public string property
        {
            get { return m_strProperty; }
            set { m_strProperty = value; }
        }

        public double sigma
        {
            get { return m_dSigma; }
            set { m_dSigma = value; }
        }

        public double min
        {
            get { return m_dMin; }
            set { m_dMin = value; }
        }

        public double max
        {
            get { return m_dMax; }
            set { m_dMax = value; }
        }

        public double increment
        {
            get { return m_dIncrement; }
            set { m_dIncrement = value; }
        }

        public int layer
        {
            get
            {
                return m_nLayer;
            }
            set
            {
                m_nLayer = value;
            }
        }

        public string layerAsString
        {
            get
            {
                // For example, layer 2 gives "2", and any negative value other than -1 is printed
                // as its number.
                return -1 == m_nLayer ? "N/A" : m_nLayer.ToString();
            }
        }

        public string objectClass
        {
            get
            {
                return m_strClass;
            }
            set
            {
                m_strClass = value;
            }
        }

        public bool use
        {
            get { return m_bUse; }
            set { m_bUse = value; }
        }

        /// <summary>
        /// An argument of another type throws InvalidCastException, and a null one ends in
        /// NullReferenceException inside CompareProperties.
        /// </summary>
        public List<DarwinComparisonResult> DarwinCompare(object obj)
        {
            List<DarwinComparisonResult> list = new List<DarwinComparisonResult>();
            Stochastic comparisonObject = (Stochastic)obj;

            list.AddRange(CompareProperties(comparisonObject));
            return list;

        }

        /// <summary>
        /// Because isValid and layerAsString are reflected too, one stored change can yield two
        /// entries. Layer 1 against 2 reports both layer and layerAsString. Min 0 against 1, with
        /// max and increment nonzero, reports both min and isValid.
        /// </summary>
        private List<DarwinComparisonResult> CompareProperties(Stochastic comparisonObject)
        {
            List<DarwinComparisonResult> list = new List<DarwinComparisonResult>();

            System.Type thisType = this.GetType();
            System.Type thatType = comparisonObject.GetType();
            if (thisType == thatType)
            {
                System.Reflection.PropertyInfo[] propinfos = thisType.GetProperties();

                foreach (System.Reflection.PropertyInfo prop in propinfos)
                {
                    if ((thisType.GetProperty(prop.Name).GetValue(this, null) == null) && (thatType.GetProperty(prop.Name).GetValue(comparisonObject, null) == null))
                    {
                        continue;
                    }

                    if (thisType.GetProperty(prop.Name).GetValue(this, null) == null ||
                        thatType.GetProperty(prop.Name).GetValue(comparisonObject, null) == null)
                    {
                        list.Add(new DarwinComparisonResult(
                            MEDesign.ApplicationSetup.ObjectIsNullMessage,
                            thisType.GetProperty(prop.Name).GetValue(this, null),
                            thatType.GetProperty(prop.Name).GetValue(comparisonObject, null),
                            MEDesign.ApplicationSetup.GetObjectDisplayRelator(this.GetType(), prop.Name)));
                        continue;
                    }

                    // Doubles compare by their ToString text rather than by ==, and booleans as
                    // "True" or "False".
                    if (thisType.GetProperty(prop.Name).GetValue(this, null).ToString() != thatType.GetProperty(prop.Name).GetValue(comparisonObject, null).ToString())
                    {
                        list.Add(new DarwinComparisonResult(
                            MEDesign.ApplicationSetup.NotEqualMessage,
                            thisType.GetProperty(prop.Name).GetValue(this, null),
                            thatType.GetProperty(prop.Name).GetValue(comparisonObject, null),
                            MEDesign.ApplicationSetup.GetObjectDisplayRelator(this.GetType(), prop.Name)));
                        continue;
                    }
                }
            }
            else
            {
                throw new System.ArgumentException("Comparison object must be of the same type.", "comparisonObject");
            }
            return list;
        }
    }
}
