/*
 * Holds one asphalt penetration reading, made of a temperature and a penetration value, and
 * implements the two interfaces shared by these data objects. DarwinCompare lists the
 * field-by-field differences against another instance. Validate runs each field through
 * ErrorCheckValue.CheckValue. Neither method changes state, and the copy constructor gives an
 * independent instance because both fields are doubles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DarwinDataObjects
{
    public class AsphaltPenetration : IDarwinComparison, IErrorCheck
    {
        #region Member Variables
        private double m_dTemperature;
        
        private double m_dPenetration;
        #endregion

        #region public variables

        #endregion

        #region Constructors

        public AsphaltPenetration()
        {
        }

        /// <summary>
        /// Copies through the other instance's properties, so a null argument throws
        /// NullReferenceException.
        /// </summary>
        public AsphaltPenetration(AsphaltPenetration asphaltpen)
        {
            m_dPenetration = asphaltpen.penetration;
            m_dTemperature = asphaltpen.temperature;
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
        public double penetration
        {
            get
            {
                return m_dPenetration;
            }
            set
            {
                m_dPenetration = value;
            }
        }

        #endregion

        #region DarwinCompare
        /// <summary>
        /// The argument is cast directly, so an object of another type throws InvalidCastException
        /// and null throws NullReferenceException on first access. Doubles are compared with exact
        /// inequality, so a NaN in either field is always reported. An empty list means both fields
        /// match.
        /// </summary>
        public List<DarwinComparisonResult> DarwinCompare(Object obj)
        {
            List<DarwinComparisonResult> dcrReturnList = new List<DarwinComparisonResult>();
            AsphaltPenetration asphaltpen = (AsphaltPenetration)obj;

            if (temperature != asphaltpen.temperature)
            {
                dcrReturnList.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage, temperature, asphaltpen.temperature, new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "temperature", "temperature")));
            }
            if (penetration != asphaltpen.penetration)
            {
                dcrReturnList.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage, penetration, asphaltpen.penetration, new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "penetration", "penetration")));
            }

            return dcrReturnList;
        }
        #endregion

        #region ErrorCheck
        /// <summary>
        /// Penetration is checked before temperature, which fixes the order of errors in the
        /// returned list. The inner list passed on is always null here.
        /// </summary>
        public List<ErrorObject> Validate(object ob)
        {
            List<ErrorObject> errorList = new List<ErrorObject>();
            List<ErrorObject> innerErrorList = null;
            ErrorObject error = null;

            error = ErrorCheckValue.CheckValue(ob, "AsphaltPenetration", "penetration", m_dPenetration, innerErrorList);
            if (error != null) errorList.Add(error);
            error = ErrorCheckValue.CheckValue(ob, "AsphaltPenetration", "temperature", m_dTemperature, innerErrorList);
            if (error != null) errorList.Add(error);
            return errorList;
        }
        #endregion
    }
}
