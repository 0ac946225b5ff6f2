/*
 * Holds one creep-compliance entry as a temperature, a loading time and a compliance value.
 * DarwinCompare reports each of the three that differs from another entry, and Validate checks
 * each of them through ErrorCheckValue under the "ThermalCrackingGridObject" range key, collecting
 * any errors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DarwinObjects;
using MEDesign;

namespace DarwinDataObjects
{
    public class CreepComplianceMatrix : IDarwinComparison, IErrorCheck
    {
        public CreepComplianceMatrix()
        {
        }
        /// <summary>
        /// Copies all three values, so the copy compares as equal to the source.
        /// </summary>
        public CreepComplianceMatrix(CreepComplianceMatrix ccm)
        {

            m_dCreepCompliance = ccm.creepCompliance;
            m_dLoadingTime = ccm.loadingTime;
            m_dTemperature = ccm.temperature;
        }
        private double m_dTemperature;
        private double m_dLoadingTime;
        private double m_dCreepCompliance;

        [ReadOnly(false)]
        public double temperature
        {
            get { return m_dTemperature; }
            set { m_dTemperature = value; }
        }
        [ReadOnly(false)]
        public double loadingTime
        {
            get { return m_dLoadingTime; }
            set { m_dLoadingTime = value; }
        }
        [ReadOnly(false)]
        public double creepCompliance
        {
            get { return m_dCreepCompliance; }
            set { m_dCreepCompliance = value; }
        }
        public override string ToString()
        {
            return "Creep compliance:" + creepCompliance.ToString() + " Time:" + loadingTime.ToString() + " Temperature:" + temperature;
        }
        #region Comparison
        #region IDarwinComparison Members

        /// <summary>
        /// A null obj gives an empty list, while an object of another type throws at the cast. The
        /// values are compared with exact double inequality and no tolerance, so 0.1 + 0.2 and 0.3
        /// are reported as different.
        /// </summary>
        public List<DarwinComparisonResult> DarwinCompare(object obj)
        {
            List<DarwinComparisonResult> comparisonResults = new List<DarwinComparisonResult>();

            CreepComplianceMatrix compareObject = (CreepComplianceMatrix)obj;

            if (compareObject != null)
            {
                if (temperature != compareObject.temperature)
                {
                    comparisonResults.Add(new DarwinComparisonResult(ApplicationSetup.NotEqualMessage, temperature, compareObject.temperature, new DarwinObjects.DataObjectDisplayRelator(GetType(), null, nameof(temperature), nameof(temperature))));
                }
                if (loadingTime != compareObject.loadingTime)
                {
                    comparisonResults.Add(new DarwinComparisonResult(ApplicationSetup.NotEqualMessage, loadingTime, compareObject.loadingTime, new DarwinObjects.DataObjectDisplayRelator(GetType(), null, nameof(loadingTime), nameof(loadingTime))));
                }
                if (creepCompliance != compareObject.creepCompliance)
                {
                    comparisonResults.Add(new DarwinComparisonResult(ApplicationSetup.NotEqualMessage, creepCompliance, compareObject.creepCompliance, new DarwinObjects.DataObjectDisplayRelator(GetType(), null, nameof(creepCompliance), nameof(creepCompliance))));
                }
            }

            return comparisonResults;


        }

        #endregion
        #endregion
        /// <summary>
        /// Passes null for upVars, and each value is checked under its property name and the shared
        /// grid key; the list is empty when all three values pass.
        /// </summary>
        public List<ErrorObject> Validate(object ob)
        {
            List<ErrorObject> errors = new List<ErrorObject>();
            List<ErrorObject> upVars = null;
            ErrorObject temp = null;

            temp = (ErrorCheckValue.CheckValue(ob, "ThermalCrackingGridObject", nameof(creepCompliance), m_dCreepCompliance, upVars));
            if (temp != null)
                errors.Add(temp);
            temp = (ErrorCheckValue.CheckValue(ob, "ThermalCrackingGridObject", nameof(loadingTime), m_dLoadingTime, upVars));
            if (temp != null)
                errors.Add(temp);
            temp = (ErrorCheckValue.CheckValue(ob, "ThermalCrackingGridObject", nameof(temperature), m_dTemperature, upVars));
            if (temp != null)
                errors.Add(temp);

            return errors;
        }
    }
}
