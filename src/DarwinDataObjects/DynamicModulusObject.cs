/*
 * Holds one frequency, temperature and modulus triple as plain doubles and gives it the two checks
 * the data objects share. DarwinCompare lists each field that differs from another instance.
 * Validate runs each field through ErrorCheckValue.CheckValue under the object name
 * "DynamicModulusObject". The copy constructor copies all three values, so a fresh copy compares
 * with no results until one side is changed.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using DarwinObjects;
using MD = MEDesign;

namespace DarwinDataObjects
{
    public class DynamicModulusObject : IDarwinComparison, IErrorCheck
    {

        private Double m_dFrequency;
        private Double m_dTemperature;
        private Double m_dModulus;

        public DynamicModulusObject()
        {

        }

        /// <summary>
        /// Copies the three values from dmo; dmo must be non-null, since its properties are read
        /// without a check.
        /// </summary>
        public DynamicModulusObject(DynamicModulusObject dmo)
        {
            m_dFrequency = dmo.frequency;
            m_dModulus = dmo.modulus;
            m_dTemperature = dmo.temperature;

        }

        [ReadOnly(false)]
        public Double frequency
        {
            get
            {
                return m_dFrequency;
            }
            set
            {
                m_dFrequency = value;
            }
        }

        [ReadOnly(false)]
        public Double temperature
        {
            get
            {
                return m_dTemperature;
            }
            set
            {
                m_dTemperature = value;
            }
        }

        [ReadOnly(false)]
        public Double modulus
        {
            get
            {
                return m_dModulus;
            }
            set
            {
                m_dModulus = value;
            }
        }

        #region IDarwinComparison Members

        /// <summary>
        /// Compares the fields with an exact != in the order temperature, modulus, frequency,
        /// adding one NotEqualMessage result per mismatch that holds both values and the property
        /// name. obj must be a DynamicModulusObject, or the cast throws. Because the test is exact,
        /// 1.0 and 1.0000001 differ, and a NaN field is always reported, since NaN != NaN is true.
        /// </summary>
        public List<DarwinComparisonResult> DarwinCompare(Object obj)
        {
            List<DarwinComparisonResult> ObjectErrorList = new List<DarwinComparisonResult>();

            DynamicModulusObject comparisonObject = (DynamicModulusObject)obj;

            if (m_dTemperature != comparisonObject.m_dTemperature)
            {
                ObjectErrorList.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage, m_dTemperature, comparisonObject.m_dTemperature, new DataObjectDisplayRelator(this.GetType(), null, "temperature", "temperature")));
            }

            if (m_dModulus != comparisonObject.m_dModulus)
            {
                ObjectErrorList.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage, m_dModulus, comparisonObject.m_dModulus, new DataObjectDisplayRelator(this.GetType(), null, "modulus", "modulus")));
            }

            if (m_dFrequency != comparisonObject.m_dFrequency)
            {
                ObjectErrorList.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage, m_dFrequency, comparisonObject.m_dFrequency, new DataObjectDisplayRelator(this.GetType(), null, "frequency", "frequency")));
            }

            return ObjectErrorList;

        }

        #endregion

        public override string ToString()
        {
            // Example: frequency 25, temperature 70 and modulus 500 give "Frequency: 25;
            // Temperature: 70; Modulus: 500.".
            return "Frequency: " + this.frequency + "; Temperature: " + this.temperature + "; Modulus: " + this.modulus + ".";
        }

        #region IErrorCheck Members

        /// <summary>
        /// Checks frequency, then modulus, then temperature, and appends each error that CheckValue
        /// returns, so the list is empty when all three pass. relatedObjects stays null, so no
        /// related objects are passed to any check.
        /// </summary>
        public List<ErrorObject> Validate(Object ob)
        {
            List<ErrorObject> errorObject = new List<ErrorObject>();

            List<ErrorObject> relatedObjects = null;


            // Frequency
            ErrorObject errorFrequency = null;
            errorFrequency = ErrorCheckValue.CheckValue(ob, "DynamicModulusObject", "frequency", this.m_dFrequency, relatedObjects);
            if (errorFrequency != null)
                errorObject.Add(errorFrequency);

            //modulus
            ErrorObject errorModulus = null;
            errorModulus = ErrorCheckValue.CheckValue(ob, "DynamicModulusObject", "modulus", this.m_dModulus, relatedObjects);
            if (errorModulus != null)
                errorObject.Add(errorModulus);

            ErrorObject errorTemperature = null;
            errorTemperature = ErrorCheckValue.CheckValue(ob, "DynamicModulusObject", "temperature", this.m_dTemperature, relatedObjects);
            if (errorTemperature != null)
                errorObject.Add(errorTemperature);

            return errorObject;
        }

        #endregion
    }
}
