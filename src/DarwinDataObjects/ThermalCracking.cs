/*
 * Holds eight scalar inputs (four doubles, two integer sizes, a flag and a short analysis level),
 * with a field copy, a hand-written diff and a validation pass. DarwinCompare checks each value
 * with plain inequality in a fixed order and adds one NotEqualMessage result per difference.
 * Validate passes seven of the fields to ErrorCheckValue.CheckValue under two different class
 * labels and keeps the non-null results.
 */
using System.Collections.Generic;

namespace DarwinDataObjects
{
    /// <summary>
    /// Implements both interfaces directly with no DarwinObject base, so there are no
    /// locked-property or stochastic lists to compare.
    /// </summary>
    public class ThermalCracking : IDarwinComparison, IErrorCheck
    {
        // Variables
        private double m_dTensileStrength;
        /// <summary>
        /// Fields other than m_nAnalysisLevel start at their type defaults of 0 or false.
        /// </summary>
        private double m_dVMA;
        private double m_dAggregateContraction;
        private double m_dMixContraction;
        private bool m_bIsComputeredCoef;
        private int m_nTimeLoadingSize;
        private int m_nTemperatureSize;
        /// <summary>
        /// Typed as short, so the property accepts only values from -32768 to 32767 without a cast;
        /// the default is 3.
        /// </summary>
        private short m_nAnalysisLevel = 3;

        public ThermalCracking()
        {
        }

        /// <summary>
        /// Copies all eight fields through the source's properties; a null argument throws
        /// NullReferenceException.
        /// </summary>
        public ThermalCracking(ThermalCracking thermal)
        {
            m_bIsComputeredCoef = thermal.isComputeredCoef;
            m_dAggregateContraction = thermal.aggregateContraction;
            m_dMixContraction = thermal.mixContraction;
            m_dTensileStrength = thermal.tensileStrength;
            m_dVMA = thermal.VMA;
            m_nTemperatureSize = thermal.temperatureSize;
            m_nTimeLoadingSize = thermal.timeLoadingSize;
            m_nAnalysisLevel = thermal.analysisLevel;
        }

        [System.ComponentModel.ReadOnly(false)]
        public short analysisLevel
        {
            get { return m_nAnalysisLevel; }
            set { m_nAnalysisLevel = value; }
        }

        [System.ComponentModel.ReadOnly(false)]
        public double tensileStrength
        {
            get { return m_dTensileStrength; }
            set { m_dTensileStrength = value; }
        }

        [System.ComponentModel.ReadOnly(false)]
        public double VMA
        {
            get { return m_dVMA; }
            set { m_dVMA = value; }
        }

        [System.ComponentModel.ReadOnly(false)]
        public double aggregateContraction
        {
            get { return m_dAggregateContraction; }
            set { m_dAggregateContraction = value; }
        }

        [System.ComponentModel.ReadOnly(false)]
        public double mixContraction
        {
            get { return m_dMixContraction; }
            set { m_dMixContraction = value; }
        }

        [System.ComponentModel.ReadOnly(false)]
        public bool isComputeredCoef
        {
            get { return m_bIsComputeredCoef; }
            set { m_bIsComputeredCoef = value; }
        }

        [System.ComponentModel.ReadOnly(false)]
        public int timeLoadingSize
        {
            get { return m_nTimeLoadingSize; }
            set { m_nTimeLoadingSize = value; }
        }

        [System.ComponentModel.ReadOnly(false)]
        public int temperatureSize
        {
            get { return m_nTemperatureSize; }
            set { m_nTemperatureSize = value; }
        }

        /// <summary>
        /// Compares fields one by one rather than by reflection, so a newly added property is not
        /// diffed until a block for it is added here. The cast accepts subclasses, and no
        /// type-equality check follows. Results appear in the order temperatureSize,
        /// timeLoadingSize, isComputeredCoef, mixContraction, aggregateContraction, VMA,
        /// tensileStrength, analysisLevel.
        /// </summary>
        public List<DarwinComparisonResult> DarwinCompare(object obj)
        {
            List<DarwinComparisonResult> list = new List<DarwinComparisonResult>();
            ThermalCracking comparisonObject = (ThermalCracking)obj;

            if (this.temperatureSize != comparisonObject.temperatureSize)
            {
                list.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage,
                    this.temperatureSize, comparisonObject.temperatureSize, new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "temperatureSize", "")));
            }

            if (this.timeLoadingSize != comparisonObject.timeLoadingSize)
            {
                list.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage,
                   this.timeLoadingSize, comparisonObject.timeLoadingSize, new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "timeLoadingSize", "")));
            }

            if (this.isComputeredCoef != comparisonObject.isComputeredCoef)
            {
                list.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage,
                   this.isComputeredCoef, comparisonObject.isComputeredCoef, new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "isComputeredCoef", "")));
            }

            // Doubles use exact inequality, so values differing only in the last bit are reported,
            // and NaN on both sides is reported as unequal.
            if (this.mixContraction != comparisonObject.mixContraction)
            {
                list.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage,
                    this.mixContraction, comparisonObject.mixContraction, new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "mixContraction", "")));
            }

            if (this.aggregateContraction != comparisonObject.aggregateContraction)
            {
                list.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage,
                    this.aggregateContraction, comparisonObject.aggregateContraction, new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "aggregateContraction", "")));
            }
            if (this.VMA != comparisonObject.VMA)
            {
                list.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage,
                    this.VMA, comparisonObject.VMA, new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "VMA", "")));
            }
            if (this.tensileStrength != comparisonObject.tensileStrength)
            {
                list.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage,
                    this.tensileStrength, comparisonObject.tensileStrength, new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "tensileStrength", "")));
            }

            // analysisLevel is diffed here but is not passed to Validate.
            if (this.analysisLevel != comparisonObject.analysisLevel)
            {
                list.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage,
                    this.analysisLevel, comparisonObject.analysisLevel, new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "analysisLevel", "")));
            }

            return list;

        }
        /// <summary>
        /// Makes seven CheckValue calls, each given ob, a class label, the property name and the
        /// field value, and appends every non-null ErrorObject in call order.
        /// </summary>
        public System.Collections.Generic.List<ErrorObject> Validate(object ob)
        {
            System.Collections.Generic.List<ErrorObject> list = new System.Collections.Generic.List<ErrorObject>();
            // Never assigned, so each call receives null for its stochastic list.
            System.Collections.Generic.List<ErrorObject> stochasticObjects = null;
            ErrorObject errorObj = null;

            {
                // isComputeredCoef, tensileStrength, temperatureSize and timeLoadingSize go to
                // CheckValue under ThermalCrackingGridObject. aggregateContraction, mixContraction
                // and VMA go under ThermalContraction.
                errorObj = ErrorCheckValue.CheckValue(ob, "ThermalCrackingGridObject", "isComputeredCoef", m_bIsComputeredCoef, stochasticObjects);
                if (errorObj != null) list.Add(errorObj);
            }
            {
                errorObj = ErrorCheckValue.CheckValue(ob, "ThermalContraction", "aggregateContraction", m_dAggregateContraction, stochasticObjects);
                if (errorObj != null) list.Add(errorObj);
            }
            {
                errorObj = ErrorCheckValue.CheckValue(ob, "ThermalContraction", "mixContraction", m_dMixContraction, stochasticObjects);
                if (errorObj != null) list.Add(errorObj);
            }
            {
                errorObj = ErrorCheckValue.CheckValue(ob, "ThermalCrackingGridObject", "tensileStrength", m_dTensileStrength, stochasticObjects);
                if (errorObj != null) list.Add(errorObj);
            }
            {
                errorObj = ErrorCheckValue.CheckValue(ob, "ThermalContraction", "VMA", m_dVMA, stochasticObjects);
                if (errorObj != null) list.Add(errorObj);
            }
            {
                errorObj = ErrorCheckValue.CheckValue(ob, "ThermalCrackingGridObject", "temperatureSize", m_nTemperatureSize, stochasticObjects);
                if (errorObj != null) list.Add(errorObj);
            }
            {
                errorObj = ErrorCheckValue.CheckValue(ob, "ThermalCrackingGridObject", "timeLoadingSize", m_nTimeLoadingSize, stochasticObjects);
                if (errorObj != null) list.Add(errorObj);
            }
            // An empty list means none of the seven calls returned an error.
            return list;
        }
    }
}
