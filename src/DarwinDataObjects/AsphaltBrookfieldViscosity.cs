/*
 * Stores one temperature and viscosity pair, copies it, lists which of the two values differ from
 * another pair, and passes both values to ErrorCheckValue for validation. DarwinCompare and
 * Validate each check temperature first and viscosity second, so results come back in that order.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

using DarwinObjects;

using MEDesign;

namespace DarwinDataObjects
{
    /// <summary>
    /// This contains the viscosity data for the raw mix asphalt content
    /// </summary>
    public class AsphaltBrookfieldViscosity : IDarwinComparison, IErrorCheck
    {
        private double m_dTemperature;
        private double m_dViscosity;

        public AsphaltBrookfieldViscosity()
        {
        }

        /// <summary>
        /// Copies both values from the given instance; a null argument throws
        /// NullReferenceException on the first property read.
        /// </summary>
        public AsphaltBrookfieldViscosity(AsphaltBrookfieldViscosity AsphaltBV)
        {
            m_dTemperature = AsphaltBV.temperature;
            m_dViscosity = AsphaltBV.viscosity;
        }

        public double temperature
        {
            get { return m_dTemperature; }
            set { m_dTemperature = value; }
        }
        public double viscosity
        {
            get { return m_dViscosity; }
            set { m_dViscosity = value; }
        }

        #region IDarwinComparison members

        /// <summary>
        /// Darwin Compare the values of the object with a different object to see the differences between them
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public List<DarwinComparisonResult> DarwinCompare(object obj)
        {
            List<DarwinComparisonResult> drReturn = new List<DarwinComparisonResult>();
            // The cast throws InvalidCastException when obj is another type; a null obj passes the
            // cast and then throws NullReferenceException at the first field read.
            AsphaltBrookfieldViscosity ABV = (AsphaltBrookfieldViscosity)obj;

            // Exact double comparison, so 1.0 and 1.0000001 count as different, and a NaN on
            // either side is always reported.
            if (this.m_dTemperature != ABV.m_dTemperature)
            {
                drReturn.Add(new DarwinComparisonResult(ApplicationSetup.NotEqualMessage,
                this.m_dTemperature, ABV.m_dTemperature,
                new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null,
                "temperature", "temperature")
                ));
            }
            if (this.m_dViscosity != ABV.m_dViscosity)
            {
                drReturn.Add(new DarwinComparisonResult(ApplicationSetup.NotEqualMessage,
                this.m_dViscosity, ABV.m_dViscosity,
                new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null,
                "viscosity", "viscosity")
                ));
            }

            return drReturn;
        }

        #endregion

        #region IErrorCheck Members

        /// <summary>
        /// Passes ob and this class's name, together with each field's name and value, to
        /// ErrorCheckValue.CheckValue, keeping only non-null results; lo stays null for both calls.
        /// </summary>
        public List<ErrorObject> Validate(object ob)
        {
            List<ErrorObject> loReturn = new List<ErrorObject>();
            List<ErrorObject> lo = null;
            ErrorObject ER = null;

            ER = ErrorCheckValue.CheckValue(ob, "AsphaltBrookfieldViscosity", "temperature", this.m_dTemperature, lo);
            if (ER != null)
                loReturn.Add(ER);

            ER = ErrorCheckValue.CheckValue(ob, "AsphaltBrookfieldViscosity", "viscosity", this.m_dViscosity, lo);
            if (ER != null)
                loReturn.Add(ER);

            return loReturn;
        }

        #endregion
    }
}
