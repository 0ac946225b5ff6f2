/*
 * Holds one nondestructive asphalt test record: a test number with a modulus, frequency and
 * temperature reading. The four values live in private fields exposed through plain read/write
 * properties, and a copy constructor duplicates them. DarwinCompare reports which of the four
 * values differ from another record. Validate passes each value through ErrorCheckValue.CheckValue
 * and gathers whatever errors come back.
 */
using System.Collections.Generic;
using DarwinObjects;
using MEDesign;
using System.Xml.Serialization;
using System.ComponentModel;

namespace DarwinDataObjects
{
    public class AsphaltNDT: IDarwinComparison, IErrorCheck
    {
        int m_nTestNumber;
        double m_dModulus;
        double m_dFrequency;
        double m_dTemperature;

        public AsphaltNDT()
        {
            
        }

        /// <summary>
        /// Copies all four values through the source's properties, so a null argument throws
        /// NullReferenceException.
        /// </summary>
        public AsphaltNDT(AsphaltNDT Asphaltndt)
        {
            m_dFrequency = Asphaltndt.frequency;
            m_dModulus = Asphaltndt.modulus;
            m_dTemperature = Asphaltndt.temperature;
            m_nTestNumber = Asphaltndt.testNumber;
        }

        /// <summary>
        /// ReadOnly(false) from System.ComponentModel marks each property as editable in designers
        /// and property grids that honour the attribute.
        /// </summary>
        [ReadOnly(false)]
        public int testNumber
        {
            get
            {
                return this.m_nTestNumber;
            }
            set
            {
                this.m_nTestNumber = value;
            }
        }
        [ReadOnly(false)]
        public double modulus
        {
            get
            {
                return this.m_dModulus;
            }
            set
            {
                this.m_dModulus = value;
            }
        }
        [ReadOnly(false)]
        public double frequency
        {
            get
            {
                return this.m_dFrequency;
            }
            set
            {
                this.m_dFrequency = value;
            }
        }
        [ReadOnly(false)]
        public double temperature
        {
            get
            {
                return this.m_dTemperature;
            }
            set
            {
                this.m_dTemperature = value;
            }
        }
        #region IDarwinComparison Members

        public List<DarwinComparisonResult> DarwinCompare(object obj)
        {
            var result = new List<DarwinComparisonResult>();
            // An object of another type throws InvalidCastException here; null passes the cast but
            // throws on the first property read below.
            AsphaltNDT Asphaltndt = (AsphaltNDT)obj;

            // Uses exact equality, so doubles such as 1.0 and 1.0000001 count as different. Each
            // mismatch adds one result holding this record's value first and the other's second,
            // plus a relator naming the property. Checks run as temperature, frequency, modulus,
            // test number, and identical records yield an empty list.
            if (this.temperature != Asphaltndt.temperature)
            {
                result.Add(new DarwinComparisonResult(ApplicationSetup.NotEqualMessage, this.temperature, Asphaltndt.temperature,
                    new DataObjectDisplayRelator(this.GetType(), null, "temperature", "temperature")));
            }
            if (this.frequency != Asphaltndt.frequency)
            {
                result.Add(new DarwinComparisonResult(ApplicationSetup.NotEqualMessage, this.frequency, Asphaltndt.frequency,
                    new DataObjectDisplayRelator(this.GetType(), null, "frequency", "frequency")));
            }
            if (this.modulus != Asphaltndt.modulus)
            {
                result.Add(new DarwinComparisonResult(ApplicationSetup.NotEqualMessage, this.modulus, Asphaltndt.modulus,
                    new DataObjectDisplayRelator(this.GetType(), null, "modulus", "modulus")));
            }
            if (this.testNumber != Asphaltndt.testNumber)
            {
                result.Add(new DarwinComparisonResult(ApplicationSetup.NotEqualMessage, this.testNumber, Asphaltndt.testNumber,
                    new DataObjectDisplayRelator(this.GetType(), null, "testNumber", "testNumber")));
            }

            return result;
        }

        #endregion

        #region ErrorChecking
        /// <summary>
        /// Returns between zero and four errors, one for each value that CheckValue flags, in the
        /// order frequency, modulus, temperature, test number.
        /// </summary>
        public List<ErrorObject> Validate(object ob)
        {
            List<ErrorObject> errors = new List<ErrorObject>();
            // This stays null and is passed unchanged to every check.
            List<ErrorObject> tempError = null;
            ErrorObject error = null;

            error = ErrorCheckValue.CheckValue(ob, "AsphaltNDT", "Frequency", m_dFrequency, tempError);
            if (error != null) errors.Add(error);

            error = ErrorCheckValue.CheckValue(ob, "AsphaltNDT", "Modulus", m_dModulus, tempError);
            if (error != null) errors.Add(error);

            error = ErrorCheckValue.CheckValue(ob, "AsphaltNDT", "Temperature", m_dTemperature, tempError);
            if (error != null) errors.Add(error);

            error = ErrorCheckValue.CheckValue(ob, "AsphaltNDT", "testNumber", m_nTestNumber, tempError);
            if (error != null) errors.Add(error);

            return errors;
        }
        #endregion

    }
}
