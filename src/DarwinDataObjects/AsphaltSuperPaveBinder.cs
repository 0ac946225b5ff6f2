/*
 * Holds one SuperPave binder measurement, made of a temperature, a gStar value and a delta value,
 * under the same compare-and-validate contract as the other leaf data objects. DarwinCompare
 * builds one result for each differing field. Validate collects one error for each field that
 * ErrorCheckValue.CheckValue flags. Both leave the instance unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DarwinDataObjects
{
    public class AsphaltSuperPaveBinder : IDarwinComparison, IErrorCheck
    {
        #region Member Variables
        private double m_dTemperature;

        private double m_dGStar;

        private double m_dDelta;
        #endregion

        #region public variables

        #endregion

        #region Constructors

        public AsphaltSuperPaveBinder()
        {
        }

        /// <summary>
        /// Copies three doubles field by field, so the new instance shares nothing with the source.
        /// A null source throws NullReferenceException.
        /// </summary>
        public AsphaltSuperPaveBinder(AsphaltSuperPaveBinder asphaltspb)
        {
            m_dDelta = asphaltspb.delta;
            m_dGStar = asphaltspb.gStar;
            m_dTemperature = asphaltspb.temperature;
        }

        [ReadOnly(false)]
        public double temperature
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
        public double gStar
        {
            get
            {
                return m_dGStar;
            }
            set
            {
                m_dGStar = value;
            }
        }

        [ReadOnly(false)]
        public double delta
        {
            get
            {
                return m_dDelta;
            }
            set
            {
                m_dDelta = value;
            }
        }

        #endregion

        #region DarwinCompare
        /// <summary>
        /// Casting fails with InvalidCastException for any other type. Each field is tested on its
        /// own with exact double inequality, so the list holds zero to three results, in
        /// temperature, gStar, delta order; a NaN field always counts as different.
        /// </summary>
        public List<DarwinComparisonResult> DarwinCompare(Object obj)
        {
            List<DarwinComparisonResult> dcrReturnList = new List<DarwinComparisonResult>();
            AsphaltSuperPaveBinder asphaltspb = (AsphaltSuperPaveBinder)obj;

            if (temperature != asphaltspb.temperature)
            {
                // Passes the private fields rather than the properties. The temperature property
                // returns this same field, so the recorded values are identical.
                dcrReturnList.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage, m_dTemperature, asphaltspb.m_dTemperature, new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "temperature", "temperature")));
            }
            if (gStar != asphaltspb.gStar)
            {
                dcrReturnList.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage, gStar, asphaltspb.gStar, new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "gStar", "gStar")));
            }
            if (delta != asphaltspb.delta)
            {
                dcrReturnList.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage, delta, asphaltspb.delta, new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "delta", "delta")));
            }

            return dcrReturnList;
        }
        #endregion

        #region ErrorCheck
        /// <summary>
        /// Errors come back in gStar, delta, temperature order, which differs from the comparison
        /// order. The inner list passed on is always null.
        /// </summary>
        public List<ErrorObject> Validate(object ob)
        {
            List<ErrorObject> errorList = new List<ErrorObject>();
            List<ErrorObject> innerErrorList = null;
            ErrorObject error = null;

            error = ErrorCheckValue.CheckValue(ob, "AsphaltSuperPaveBinder", "gStar", m_dGStar, innerErrorList);
            if (error != null) errorList.Add(error);
            error = ErrorCheckValue.CheckValue(ob, "AsphaltSuperPaveBinder", "delta", m_dDelta, innerErrorList);
            if (error != null) errorList.Add(error);
            error = ErrorCheckValue.CheckValue(ob, "AsphaltSuperPaveBinder", "temperature", m_dTemperature, innerErrorList);
            if (error != null) errorList.Add(error);
            return errorList;
        }
        #endregion
    }
}
