/*
 * Holds a set of analysis limits as plain read-write properties: for most distress kinds there is
 * a limit value, a reliability value and a use flag, plus a few standalone values such as initial
 * IRI, absorptivity and an endurance limit with its own flag. Every property simply reads or
 * writes its backing field, with no checks, conversion or change notification, so any value,
 * including negative numbers or NaN, is stored as given. The fields are non-nullable doubles and
 * bools, so a value that was never set reads as 0 or false and cannot be told apart from an
 * explicit zero.
 */
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using MEDesign;

namespace DarwinDataObjects
{
    /// <summary>
    /// Carries no behaviour beyond storage; callers decide how limits, reliabilities and flags
    /// relate, since nothing here ties a use flag to its limit or clears a limit when its flag is
    /// false.
    /// </summary>
    public class AnalysisLimitsImport
    {
        /// <summary>
        /// Starting roughness value; unlike m_dIRI it has no reliability field or use flag of its
        /// own.
        /// </summary>
        private double m_dInitialIRI;
        private double m_dIRI;
        private double m_dReliabilityIRI;
        private double m_dCrackingPCC;
        private double m_dReliabilityCrackingPCC;
        private double m_dFaulting;
        private double m_dReliabilityFaulting;
        private double m_dPunchout;
        private double m_dReliabilityPunchout;
        private double m_dFatigueTop;
        private double m_dReliabilityFatigueTop;
        private double m_dFatigueBottom;
        private double m_dReliabilityFatigueBottom;
        private double m_dThermalFracture;
        private double m_dReliabilityThermalFracture;
        private double m_dCementTreatedBase;
        private double m_dReliabilityCementTreatedBase;
        private double m_dRuttingAC;
        private double m_dReliabilityRuttingAC;
        private double m_dRuttingTotal;
        private double m_dReliabilityRuttingTotal;
        /// <summary>
        /// Paired with m_bIsEnduranceLimit below rather than with a reliability field.
        /// </summary>
        private double m_dEnduranceLimit;
        /// <summary>
        /// Standalone value with no reliability field or use flag.
        /// </summary>
        private double m_dAbsorptivity;
        private double m_dReflective;
        private double m_dReliabilityReflective;
        /// <summary>
        /// The transverse and fractured reflective-crack pairs use underscore-prefixed fields and
        /// have no use flag of their own; m_bUseReflective is the only flag in the reflective
        /// group.
        /// </summary>
        private double _transverseReflectiveCrack;
        private double _reliabilityTransverseReflectiveCrack;
        private double _fracturedReflectiveCrack;
        private double _reliabilityFracturedReflectiveCrack;

        /// <summary>
        /// Each flag stays false until its setter is called.
        /// </summary>
        private bool m_bIsEnduranceLimit;
        private bool m_bUseIRI;
        private bool m_bUseCrackingPCC;
        private bool m_bUseFaulting;
        private bool m_bUsePunchout;
        private bool m_bUseFatigueTop;
        private bool m_bUseFatigueBottom;
        private bool m_bUseThermalFracture;
        private bool m_bUseCementTreatedBase;
        private bool m_bUseRuttingAC;
        private bool m_bUseRuttingTotal;
        private bool m_bUseReflective;

        /// <summary>
        /// Leaves every field at its default; a public parameterless constructor is also what
        /// serializers such as XmlSerializer need to create an instance before setting properties.
        /// </summary>
        public AnalysisLimitsImport()
        {
        }


        /// <summary>
        /// Flag for the enduranceLimit value; setting one does not change the other.
        /// </summary>
        public bool isEnduranceLimit
        {
            get { return m_bIsEnduranceLimit; }
            set { m_bIsEnduranceLimit = value; }
        }

        public double enduranceLimit
        {
            get { return m_dEnduranceLimit; }
            set { m_dEnduranceLimit = value; }
        }

        /// <summary>
        /// Limit for IRI; reliabilityIRI and useIRI below complete the group, and the same limit,
        /// reliability and use triple repeats for each distress down to ruttingTotal.
        /// </summary>
        public double iRI
        {
            get { return m_dIRI; }
            set { m_dIRI = value; }
        }
        public double reliabilityIRI
        {
            get { return m_dReliabilityIRI; }
            set { m_dReliabilityIRI = value; }
        }
        public bool useIRI
        {
            get { return m_bUseIRI; }
            set { m_bUseIRI = value; }
        }

        /// <summary>
        /// Reads and writes m_dInitialIRI, which is independent of the iRI group.
        /// </summary>
        public double initialIRI
        {
            get { return m_dInitialIRI; }
            set { m_dInitialIRI = value; }
        }

        public double crackingPCC
        {
            get { return m_dCrackingPCC; }
            set { m_dCrackingPCC = value; }
        }
        public double reliabilityCrackingPCC
        {
            get { return m_dReliabilityCrackingPCC; }
            set { m_dReliabilityCrackingPCC = value; }
        }
        public bool useCrackingPCC
        {
            get { return m_bUseCrackingPCC; }
            set { m_bUseCrackingPCC = value; }
        }

        public double faulting
        {
            get { return m_dFaulting; }
            set { m_dFaulting = value; }
        }
        public double reliabilityFaulting
        {
            get { return m_dReliabilityFaulting; }
            set { m_dReliabilityFaulting = value; }
        }
        public bool useFaulting
        {
            get { return m_bUseFaulting; }
            set { m_bUseFaulting = value; }
        }

        public double punchout
        {
            get { return m_dPunchout; }
            set { m_dPunchout = value; }
        }
        public double reliabilityPunchout
        {
            get { return m_dReliabilityPunchout; }
            set { m_dReliabilityPunchout = value; }
        }
        public bool usePunchout
        {
            get { return m_bUsePunchout; }
            set { m_bUsePunchout = value; }
        }

        public double fatigueTop
        {
            get { return m_dFatigueTop; }
            set { m_dFatigueTop = value; }
        }
        public double reliabilityFatigueTop
        {
            get { return m_dReliabilityFatigueTop; }
            set { m_dReliabilityFatigueTop = value; }
        }
        public bool useFatigueTop
        {
            get { return m_bUseFatigueTop; }
            set { m_bUseFatigueTop = value; }
        }

        public double fatigueBottom
        {
            get { return m_dFatigueBottom; }
            set { m_dFatigueBottom = value; }
        }
        public double reliabilityFatigueBottom
        {
            get { return m_dReliabilityFatigueBottom; }
            set { m_dReliabilityFatigueBottom = value; }
        }
        public bool useFatigueBottom
        {
            get { return m_bUseFatigueBottom; }
            set { m_bUseFatigueBottom = value; }
        }

        public double thermalFracture
        {
            get { return m_dThermalFracture; }
            set { m_dThermalFracture = value; }
        }
        public double reliabilityThermalFracture
        {
            get { return m_dReliabilityThermalFracture; }
            set { m_dReliabilityThermalFracture = value; }
        }
        public bool useThermalFracture
        {
            get { return m_bUseThermalFracture; }
            set { m_bUseThermalFracture = value; }
        }

        public double cementTreatedBase
        {
            get { return m_dCementTreatedBase; }
            set { m_dCementTreatedBase = value; }
        }
        public double reliabilityCementTreatedBase
        {
            get { return m_dReliabilityCementTreatedBase; }
            set { m_dReliabilityCementTreatedBase = value; }
        }
        public bool useCementTreatedBase
        {
            get { return m_bUseCementTreatedBase; }
            set { m_bUseCementTreatedBase = value; }
        }

        public double ruttingAC
        {
            get { return m_dRuttingAC; }
            set { m_dRuttingAC = value; }
        }
        public double reliabilityRuttingAC
        {
            get { return m_dReliabilityRuttingAC; }
            set { m_dReliabilityRuttingAC = value; }
        }
        public bool useRuttingAC
        {
            get { return m_bUseRuttingAC; }
            set { m_bUseRuttingAC = value; }
        }

        public double ruttingTotal
        {
            get { return m_dRuttingTotal; }
            set { m_dRuttingTotal = value; }
        }
        public double reliabilityRuttingTotal
        {
            get { return m_dReliabilityRuttingTotal; }
            set { m_dReliabilityRuttingTotal = value; }
        }
        public bool useRuttingTotal
        {
            get { return m_bUseRuttingTotal; }
            set { m_bUseRuttingTotal = value; }
        }

        /// <summary>
        /// Besides initialIRI and the endurance-limit pair, this is the only value outside a
        /// distress group.
        /// </summary>
        public double absorptivity
        {
            get { return m_dAbsorptivity; }
            set { m_dAbsorptivity= value; }
        }

        /// <summary>
        /// Backed by m_dReflective; with reliabilityReflectiveCrack it forms the general reflective
        /// pair, while the transverse and fractured pairs below have separate fields.
        /// </summary>
        public double reflectiveCrack
        {
            get { return m_dReflective; }
            set { m_dReflective = value; }
        }
        public double reliabilityReflectiveCrack
        {
            get { return m_dReliabilityReflective; }
            set { m_dReliabilityReflective = value; }
        }

        public double transverseReflectiveCrack
        {
            get { return _transverseReflectiveCrack; }
            set { _transverseReflectiveCrack = value; }
        }

        /// <summary>
        /// Reads and writes _reliabilityTransverseReflectiveCrack; any code that looks this
        /// property up by name must use reliablityTransverseReflectiveCrack exactly as written.
        /// </summary>
        public double reliablityTransverseReflectiveCrack
        {
            get { return _reliabilityTransverseReflectiveCrack; }
            set { _reliabilityTransverseReflectiveCrack = value; }
        }

        public double fracturedReflectiveCrack
        {
            get { return _fracturedReflectiveCrack; }
            set { _fracturedReflectiveCrack = value; }
        }

        public double reliabilityFracturedReflectiveCrack
        {
            get { return _reliabilityFracturedReflectiveCrack; }
            set { _reliabilityFracturedReflectiveCrack = value; }
        }

        /// <summary>
        /// Single flag for the reflective group, backed by m_bUseReflective; there are no separate
        /// flags for the transverse or fractured values.
        /// </summary>
        public bool useReflectiveCrack
        {
            get { return m_bUseReflective; }
            set { m_bUseReflective = value; }
        }
    }

}
