/*
 * Holds the inputs of one design project: design life and schedule, a limit, reliability value and
 * on/off flag for each criterion, and road descriptors. It also owns the Hma, CRCPObject,
 * JPCPObject and CalibrationMain objects and the lists of DesignLayer, FWD and OptimizationRules.
 * The copy constructor copies every field declared here and hands the child objects and lists over
 * by reference, so a copy and its source share them. DarwinCompare builds a difference list in a
 * fixed order: lists paired by index, then the child objects, then a reflection pass that compares
 * every public property as a string. Validate runs ErrorCheckValue.CheckValue on most scalars by
 * name, then appends what each child object and list item reports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

using DarwinObjects;
using MEDesign;

namespace DarwinDataObjects
{
    /// <summary>
    /// Meets IDarwinComparison through DarwinCompare and IErrorCheck through Validate.
    /// propertyLocked, stochastic, displayName and revisionNumber are not declared here and come
    /// through DarwinObject. Any public property added to this class is picked up by the reflection
    /// pass in CompareProperties automatically, so it becomes part of every comparison.
    /// </summary>
    public class DesignProject : DarwinObject, IDarwinComparison, IErrorCheck
    {
        /// <summary>
        /// Starts at -1 until a caller sets it. Validate passes it to CheckValue under the key
        /// "projectDbId", and the copy constructor carries it to the copy unchanged.
        /// </summary>
        private long m_nprojectDBID = -1;

        /// <summary>
        /// Left at the int default of 0 unless set. CheckValue receives it under "analysisLevel".
        /// </summary>
        private int m_nAnalysisLevel;
        /// <summary>
        /// The project starts with a 20-year design life.
        /// </summary>
        private int m_nDesignLifeYear = 20;
        /// <summary>
        /// Read from the clock when the object is built. A project constructed during year Y starts
        /// with base year Y+1, and construction and open-traffic years Y+2, with months 5, 6 and 9.
        /// The copy constructor replaces all six with the source's values.
        /// </summary>
        private int m_nBaseYear = System.DateTime.Now.Year + 1;
        private int m_nBaseMonth = 5;
        private int m_nConstructionYear = System.DateTime.Now.Year + 2;
        private int m_nConstructionMonth = 6;
        private int m_nOpenTrafficYear = System.DateTime.Now.Year + 2;
        private int m_nOpenTrafficMonth = 9;
        /// <summary>
        /// Starts at -1 rather than 0, so an unset analysis type can be told apart from a real
        /// value of 0. It is checked under "analysisType".
        /// </summary>
        private int m_nAnalysisType = -1;

        /// <summary>
        /// Defaults to 0.85. The copy constructor and Validate both handle this field like the
        /// criterion values below.
        /// </summary>
        private double m_dAbsorptivity = 0.85;
        /// <summary>
        /// Each criterion below has a limit, a matching reliability value and a use flag further
        /// down. All start at 0 or false. Validate checks every limit and reliability in this
        /// block, with m_dIRI checked under the key "terminalIRI".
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
        /// Paired with m_bIsEnduranceLimit. Both are copied and both are passed to CheckValue.
        /// </summary>
        private double m_dEnduranceLimit;

        /// <summary>
        /// Unlike the criteria above, these start non-zero: 25 and 90 for the general reflective
        /// pair, and 1000 and 90 for the transverse and fractured pairs. Validate checks only the
        /// general pair and its use flag. The transverse and fractured values go through the copy
        /// constructor and the property comparison but never reach CheckValue.
        /// </summary>
        private double m_dReflectiveCrack = 25;
        private double m_dReliabilityReflective = 90;
        private double _transverseReflectiveCrack = 1000;
        private double _reliabilityTransverseReflectiveCrack = 90;
        private double _fracturedReflectiveCrack = 1000;
        private double _reliabilityFracturedReflectiveCrack = 90;

        /// <summary>
        /// Use flags that switch criteria on or off. They start false, so a new project has none
        /// selected.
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
        /// Copied and compared through its property, but not passed to CheckValue in Validate.
        /// </summary>
        private bool m_bUseMultiLayerRutting = false;

        /// <summary>
        /// Strings start empty rather than null, so CompareProperties reports a null mismatch for
        /// them only after a caller assigns null. Validate checks none of these strings.
        /// </summary>
        private string m_strFunctionalClass = "";
        private string m_strRoadwayType = "";
        private string m_strStationFormat = "";
        private string m_strStationBegin = "";
        private string m_strStationEnd = "";
        private string m_strRoadDirection = "";
        private string m_strProjectName = "";
        /// <summary>
        /// Despite the prefix this is a DateTime, stamped when the object is constructed. The copy
        /// constructor overwrites it, so a copy keeps its source's creation time.
        /// </summary>
        private DateTime m_strCreateDate = DateTime.Now;

        /// <summary>
        /// Child objects and lists are created eagerly because DarwinCompare and Validate call into
        /// them without null checks. A project built with the default constructor is therefore safe
        /// to compare and validate. Assigning null through one of these properties makes both
        /// methods throw NullReferenceException.
        /// </summary>
        private Hma m_oHma = new Hma();
        private CRCPObject m_oCRCP = new CRCPObject();
        private JPCPObject m_oJPCP = new JPCPObject();
        private List<DesignLayer> m_listStructure = new List<DesignLayer>();
        private List<FWD> m_listFWD = new List<FWD>();
        private CalibrationMain m_oCalibrationMain = new CalibrationMain();
        private List<OptimizationRules> m_listOptimizationRules = new List<OptimizationRules>();

        /// <summary>
        /// Keeps every field initialiser above, including the clock-based years and the fresh child
        /// objects.
        /// </summary>
        public DesignProject() { }

        /// <summary>
        /// The base constructor runs first, then each field is taken from the source. Value types
        /// and strings come out independent. The lists and the Hma, CRCP, JPCP and calibration
        /// objects are the same instances as the source's. Adding a layer to one project's
        /// designLayer therefore shows up in the other. The fresh children from the field
        /// initialisers are discarded here.
        /// </summary>
        public DesignProject(DesignProject project) : base(project)
        {
            m_bUseCementTreatedBase = project.useCementTreatedBase;
            // A few lines read the source's private fields instead of its properties. The getters
            // are plain pass-throughs, so the values are identical.
            m_bUseCrackingPCC = project.m_bUseCrackingPCC;
            m_bUseFatigueBottom = project.useFatigueBottom;
            m_bUseFatigueTop = project.useFatigueTop;
            m_bUseFaulting = project.useFaulting;
            m_bUseIRI = project.useIRI;
            m_bUsePunchout = project.usePunchout;
            m_bUseRuttingAC = project.useRuttingAC;
            m_bUseRuttingTotal = project.useRuttingTotal;
            m_bUseThermalFracture = project.useThermalFracture;
            m_dAbsorptivity = project.absorptivity;
            m_dCementTreatedBase = project.cementTreatedBase;
            m_dCrackingPCC = project.crackingPCC;
            m_dFatigueBottom = project.fatigueBottom;
            m_dFatigueTop = project.fatigueTop;
            m_dFaulting = project.faulting;
            m_dInitialIRI = project.initialIRI;
            m_dIRI = project.iRI;
            m_dPunchout = project.punchout;
            m_dReliabilityCementTreatedBase = project.reliabilityCementTreatedBase;
            m_dReliabilityCrackingPCC = project.reliabilityCrackingPCC;
            m_dReliabilityFatigueBottom = project.m_dReliabilityFatigueBottom;
            m_dReliabilityFatigueTop = project.reliabilityFatigueTop;
            m_dReliabilityFaulting = project.reliabilityFaulting;
            m_dReliabilityIRI = project.reliabilityIRI;
            m_dReliabilityPunchout = project.reliabilityPunchout;
            m_dReliabilityRuttingAC = project.reliabilityRuttingAC;
            m_dReliabilityRuttingTotal = project.reliabilityRuttingTotal;
            m_dReliabilityThermalFracture = project.reliabilityThermalFracture;
            m_dRuttingAC = project.ruttingAC;
            m_dRuttingTotal = project.ruttingTotal;
            m_dThermalFracture = project.thermalFracture;
            // Shared reference: the three list fields here point at the source's own lists.
            m_listFWD = project.fwd;
            m_listStructure = project.designLayer;
            m_listOptimizationRules = project.optimizationRules;
            m_nAnalysisLevel = project.analysisLevel;
            m_nAnalysisType = project.analysisType;
            m_nBaseMonth = project.baseMonth;
            m_nBaseYear = project.baseYear;
            m_nConstructionMonth = project.constructionMonth;
            m_nConstructionYear = project.constructionYear;
            m_nDesignLifeYear = project.designLifeYear;
            m_nOpenTrafficMonth = project.openTrafficMonth;
            m_nOpenTrafficYear = project.openTrafficYear;
            // Shared reference as well, together with hma, jpcp and calibrationMain below.
            m_oCRCP = project.crcp;
            m_oHma = project.hma;
            m_oJPCP = project.jpcp;
            m_strCreateDate = project.createDate;
            m_strFunctionalClass = project.functionalClass;
            // projectId is the public name of m_strProjectName.
            m_strProjectName = project.projectId;
            m_strRoadDirection = project.roadDirection;
            m_strRoadwayType = project.roadwayType;
            m_strStationBegin = project.stationBegin;
            m_strStationEnd = project.stationEnd;
            m_strStationFormat = project.stationFormat;
            m_oCalibrationMain = project.calibrationMain;
            m_nprojectDBID = project.projectDbId;
            m_bIsEnduranceLimit = project.isEnduranceLimit;
            m_dEnduranceLimit = project.enduranceLimit;
            m_dReflectiveCrack = project.reflectiveCrack;
            m_dReliabilityReflective = project.reliabilityReflectiveCrack;
            m_bUseReflective = project.useReflectiveCrack;
            m_bUseMultiLayerRutting = project.useMultiLayerRutting;
            _transverseReflectiveCrack = project.transverseReflectiveCrack;
            // The property name is spelled "reliablity", and reflection sees it under that name in
            // CompareProperties.
            _reliabilityTransverseReflectiveCrack = project.reliablityTransverseReflectiveCrack;
            _fracturedReflectiveCrack = project.fracturedReflectiveCrack;
            _reliabilityFracturedReflectiveCrack = project._reliabilityFracturedReflectiveCrack;
        }

        /// <summary>
        /// ReadOnly(false) from System.ComponentModel marks each property as editable in designers
        /// such as a property grid. It has no effect on the comparison or validation here.
        /// </summary>
        [ReadOnly(false)]
        public bool useMultiLayerRutting
        {
            get { return m_bUseMultiLayerRutting; }
            set { m_bUseMultiLayerRutting = value; }
        }

        [ReadOnly(false)]
        public bool isEnduranceLimit
        {
            get { return m_bIsEnduranceLimit; }
            set { m_bIsEnduranceLimit = value; }
        }

        [ReadOnly(false)]
        public double enduranceLimit
        {
            get { return m_dEnduranceLimit; }
            set { m_dEnduranceLimit = value; }
        }

        [ReadOnly(false)]
        public int analysisLevel
        {
            get { return m_nAnalysisLevel; }
            set { m_nAnalysisLevel = value; }
        }

        /// <summary>
        /// Backed by m_dIRI. Validate reports this value under the key "terminalIRI", not "iRI", so
        /// CheckValue rules for it must use that key.
        /// </summary>
        [ReadOnly(false)]
        public double iRI
        {
            get { return m_dIRI; }
            set { m_dIRI = value; }
        }

        [ReadOnly(false)]
        public double reliabilityIRI
        {
            get { return m_dReliabilityIRI; }
            set { m_dReliabilityIRI = value; }
        }

        [ReadOnly(false)]
        public bool useIRI
        {
            get { return m_bUseIRI; }
            set { m_bUseIRI = value; }
        }

        [ReadOnly(false)]
        public double initialIRI
        {
            get { return m_dInitialIRI; }
            set { m_dInitialIRI = value; }
        }

        [ReadOnly(false)]
        public double crackingPCC
        {
            get { return m_dCrackingPCC; }
            set { m_dCrackingPCC = value; }
        }

        [ReadOnly(false)]
        public double reliabilityCrackingPCC
        {
            get { return m_dReliabilityCrackingPCC; }
            set { m_dReliabilityCrackingPCC = value; }
        }

        [ReadOnly(false)]
        public bool useCrackingPCC
        {
            get { return m_bUseCrackingPCC; }
            set { m_bUseCrackingPCC = value; }
        }

        [ReadOnly(false)]
        public double faulting
        {
            get { return m_dFaulting; }
            set { m_dFaulting = value; }
        }

        [ReadOnly(false)]
        public double reliabilityFaulting
        {
            get { return m_dReliabilityFaulting; }
            set { m_dReliabilityFaulting = value; }
        }

        [ReadOnly(false)]
        public bool useFaulting
        {
            get { return m_bUseFaulting; }
            set { m_bUseFaulting = value; }
        }

        [ReadOnly(false)]
        public double punchout
        {
            get { return m_dPunchout; }
            set { m_dPunchout = value; }
        }

        [ReadOnly(false)]
        public double reliabilityPunchout
        {
            get { return m_dReliabilityPunchout; }
            set { m_dReliabilityPunchout = value; }
        }

        [ReadOnly(false)]
        public bool usePunchout
        {
            get { return m_bUsePunchout; }
            set { m_bUsePunchout = value; }
        }

        [ReadOnly(false)]
        public double fatigueTop
        {
            get { return m_dFatigueTop; }
            set { m_dFatigueTop = value; }
        }

        [ReadOnly(false)]
        public double reliabilityFatigueTop
        {
            get { return m_dReliabilityFatigueTop; }
            set { m_dReliabilityFatigueTop = value; }
        }

        [ReadOnly(false)]
        public bool useFatigueTop
        {
            get { return m_bUseFatigueTop; }
            set { m_bUseFatigueTop = value; }
        }

        [ReadOnly(false)]
        public double fatigueBottom
        {
            get { return m_dFatigueBottom; }
            set { m_dFatigueBottom = value; }
        }

        [ReadOnly(false)]
        public double reliabilityFatigueBottom
        {
            get { return m_dReliabilityFatigueBottom; }
            set { m_dReliabilityFatigueBottom = value; }
        }

        [ReadOnly(false)]
        public bool useFatigueBottom
        {
            get { return m_bUseFatigueBottom; }
            set { m_bUseFatigueBottom = value; }
        }

        [ReadOnly(false)]
        public double thermalFracture
        {
            get { return m_dThermalFracture; }
            set { m_dThermalFracture = value; }
        }

        [ReadOnly(false)]
        public double reliabilityThermalFracture
        {
            get { return m_dReliabilityThermalFracture; }
            set { m_dReliabilityThermalFracture = value; }
        }

        [ReadOnly(false)]
        public bool useThermalFracture
        {
            get { return m_bUseThermalFracture; }
            set { m_bUseThermalFracture = value; }
        }

        [ReadOnly(false)]
        public double cementTreatedBase
        {
            get { return m_dCementTreatedBase; }
            set { m_dCementTreatedBase = value; }
        }

        [ReadOnly(false)]
        public double reliabilityCementTreatedBase
        {
            get { return m_dReliabilityCementTreatedBase; }
            set { m_dReliabilityCementTreatedBase = value; }
        }

        [ReadOnly(false)]
        public bool useCementTreatedBase
        {
            get { return m_bUseCementTreatedBase; }
            set { m_bUseCementTreatedBase = value; }
        }

        [ReadOnly(false)]
        public double ruttingAC
        {
            get { return m_dRuttingAC; }
            set { m_dRuttingAC = value; }
        }

        [ReadOnly(false)]
        public double reliabilityRuttingAC
        {
            get { return m_dReliabilityRuttingAC; }
            set { m_dReliabilityRuttingAC = value; }
        }

        [ReadOnly(false)]
        public bool useRuttingAC
        {
            get { return m_bUseRuttingAC; }
            set { m_bUseRuttingAC = value; }
        }

        [ReadOnly(false)]
        public double ruttingTotal
        {
            get { return m_dRuttingTotal; }
            set { m_dRuttingTotal = value; }
        }

        [ReadOnly(false)]
        public double reliabilityRuttingTotal
        {
            get { return m_dReliabilityRuttingTotal; }
            set { m_dReliabilityRuttingTotal = value; }
        }

        [ReadOnly(false)]
        public bool useRuttingTotal
        {
            get { return m_bUseRuttingTotal; }
            set { m_bUseRuttingTotal = value; }
        }

        [ReadOnly(false)]
        public double absorptivity
        {
            get { return m_dAbsorptivity; }
            set { m_dAbsorptivity = value; }
        }

        [ReadOnly(false)]
        public int designLifeYear
        {
            get { return m_nDesignLifeYear; }
            set { m_nDesignLifeYear = value; }
        }

        [ReadOnly(false)]
        public int baseYear
        {
            get { return m_nBaseYear; }
            set { m_nBaseYear = value; }
        }

        [ReadOnly(false)]
        public int constructionYear
        {
            get { return m_nConstructionYear; }
            set { m_nConstructionYear = value; }
        }

        [ReadOnly(false)]
        public int openTrafficYear
        {
            get { return m_nOpenTrafficYear; }
            set { m_nOpenTrafficYear = value; }
        }

        [ReadOnly(false)]
        public int constructionMonth
        {
            get { return m_nConstructionMonth; }
            set { m_nConstructionMonth = value; }
        }

        [ReadOnly(false)]
        public int openTrafficMonth
        {
            get { return m_nOpenTrafficMonth; }
            set { m_nOpenTrafficMonth = value; }
        }

        /// <summary>
        /// A long, unlike the int schedule fields. Its -1 default is visible to callers until they
        /// assign an id.
        /// </summary>
        [ReadOnly(false)]
        public long projectDbId
        {
            get { return m_nprojectDBID; }
            set { m_nprojectDBID = value; }
        }

        [ReadOnly(false)]
        public int baseMonth
        {
            get { return m_nBaseMonth; }
            set { m_nBaseMonth = value; }
        }

        [ReadOnly(false)]
        public int analysisType
        {
            get { return m_nAnalysisType; }
            set { m_nAnalysisType = value; }
        }

        [ReadOnly(false)]
        public string functionalClass
        {
            get { return m_strFunctionalClass; }
            set { m_strFunctionalClass = value; }
        }

        [ReadOnly(false)]
        public string roadwayType
        {
            get { return m_strRoadwayType; }
            set { m_strRoadwayType = value; }
        }

        [ReadOnly(false)]
        public string stationFormat
        {
            get { return m_strStationFormat; }
            set { m_strStationFormat = value; }
        }

        [ReadOnly(false)]
        public string stationBegin
        {
            get { return m_strStationBegin; }
            set { m_strStationBegin = value; }
        }

        [ReadOnly(false)]
        public string stationEnd
        {
            get { return m_strStationEnd; }
            set { m_strStationEnd = value; }
        }

        [ReadOnly(false)]
        public string roadDirection
        {
            get { return m_strRoadDirection; }
            set { m_strRoadDirection = value; }
        }

        [ReadOnly(false)]
        public string projectId
        {
            get { return m_strProjectName; }
            // Returns and sets m_strProjectName. CompareProperties reports differences under the
            // property name "projectId".
            set { m_strProjectName = value; }
        }

        [ReadOnly(false)]
        public DateTime createDate
        {
            get { return m_strCreateDate; }
            set { m_strCreateDate = value; }
        }

        [ReadOnly(false)]
        public Hma hma
        {
            get { return m_oHma; }
            set { m_oHma = value; }
        }

        /// <summary>
        /// The six object and list properties from here on have no ReadOnly attribute.
        /// CompareProperties still enumerates them, because it takes every public property.
        /// </summary>
        public JPCPObject jpcp
        {
            get { return m_oJPCP; }
            set { m_oJPCP = value; }
        }

        public CRCPObject crcp
        {
            get { return m_oCRCP; }
            set { m_oCRCP = value; }
        }

        /// <summary>
        /// In the reflection pass this list is compared by ToString(). List&lt;T&gt;.ToString()
        /// returns the type name, so two non-null lists of this type always match there. Their
        /// contents are compared element by element only in DarwinCompare.
        /// </summary>
        public List<DesignLayer> designLayer
        {
            get { return m_listStructure; }
            set { m_listStructure = value; }
        }

        public List<FWD> fwd
        {
            get { return m_listFWD; }
            set { m_listFWD = value; }
        }

        public CalibrationMain calibrationMain
        {
            get { return m_oCalibrationMain; }
            set { m_oCalibrationMain = value; }
        }

        public List<OptimizationRules> optimizationRules
        {
            get { return m_listOptimizationRules; }
            set { m_listOptimizationRules = value; }
        }

        [ReadOnly(false)]
        public double reflectiveCrack
        {
            get { return m_dReflectiveCrack; }
            set { m_dReflectiveCrack = value; }
        }

        [ReadOnly(false)]
        public double reliabilityReflectiveCrack
        {
            get { return m_dReliabilityReflective; }
            set { m_dReliabilityReflective = value; }
        }

        [ReadOnly(false)]
        public double transverseReflectiveCrack
        {
            get { return _transverseReflectiveCrack; }
            set { _transverseReflectiveCrack = value; }
        }

        [ReadOnly(false)]
        public double reliablityTransverseReflectiveCrack
        {
            get { return _reliabilityTransverseReflectiveCrack; }
            set { _reliabilityTransverseReflectiveCrack = value; }
        }

        [ReadOnly(false)]
        public double fracturedReflectiveCrack
        {
            get { return _fracturedReflectiveCrack; }
            set { _fracturedReflectiveCrack = value; }
        }

        [ReadOnly(false)]
        public double reliabilityFracturedReflectiveCrack
        {
            get { return _reliabilityFracturedReflectiveCrack; }
            set { _reliabilityFracturedReflectiveCrack = value; }
        }

        [ReadOnly(false)]
        public bool useReflectiveCrack
        {
            get { return m_bUseReflective; }
            set { m_bUseReflective = value; }
        }

        /// <summary>
        /// obj is cast straight to DesignProject. Another type throws InvalidCastException, and a
        /// null obj fails on the first member access. Results appear in this order: layers, FWD,
        /// propertyLocked, stochastic, Hma, JPCP, calibration, CRCP, then all public properties.
        /// </summary>
        public List<DarwinComparisonResult> DarwinCompare(object obj)
        {
            List<DarwinComparisonResult> dcrList = new List<DarwinComparisonResult>();

            DesignProject comparisonObject = (DesignProject)obj;

            // Comparison on the layer lists.
            if (comparisonObject.designLayer.Count == designLayer.Count)
            {
                // Layers are paired by position, so the same layers in a different order produce
                // differences.
                for (int lyri = 0; lyri < comparisonObject.designLayer.Count; lyri++)
                {
                    dcrList.AddRange(designLayer[lyri].DarwinCompare(comparisonObject.designLayer[lyri]));
                }
            }
            else
            {
                // When the counts differ, a single ListLengthMismatch entry stands in for the
                // whole list. For example, 3 layers against 4 yields one result and no per-layer
                // results.
                dcrList.Add(new DarwinComparisonResult(ApplicationSetup.ListLengthMismatch, designLayer, comparisonObject.designLayer, new DataObjectDisplayRelator(GetType(), null, "designLayer", "designLayer")));
            }

            // Comparison on the fwd lists.
            if (comparisonObject.fwd.Count == fwd.Count)
            {
                // FWD records follow the same index pairing and one-entry-on-length-mismatch rule
                // as the layers.
                for (int fwdi = 0; fwdi < comparisonObject.fwd.Count; fwdi++)
                {
                    dcrList.AddRange(fwd[fwdi].DarwinCompare(comparisonObject.fwd[fwdi]));
                }
            }
            else
            {
                dcrList.Add(new DarwinComparisonResult(ApplicationSetup.ListLengthMismatch, fwd, comparisonObject.fwd, new DataObjectDisplayRelator(GetType(), null, "fwd", "fwd")));
            }

            // Comparison on the propertyLocked lists.
            if (propertyLocked != null)
            {
                // A null list on the other side is reported as a length mismatch.
                if ((comparisonObject.propertyLocked != null) && (comparisonObject.propertyLocked.Count == propertyLocked.Count))
                {
                    // Reached only when this side's list is non-null. If this project's
                    // propertyLocked is null, nothing is reported for it, whatever the other side
                    // holds.
                    for (int pli = 0; pli < comparisonObject.propertyLocked.Count; pli++)
                    {
                        dcrList.AddRange(propertyLocked[pli].DarwinCompare(comparisonObject.propertyLocked[pli]));
                    }
                }
                else
                {
                    // Also used when the other side's list is null, with a null passed as the
                    // second value.
                    dcrList.Add(new DarwinComparisonResult(ApplicationSetup.ListLengthMismatch, propertyLocked, comparisonObject.propertyLocked, new DataObjectDisplayRelator(GetType(), null, "propertyLocked", "propertyLocked")));
                }
            }

            // Comparison on the stochastic lists.
            if (stochastic != null && comparisonObject.stochastic != null)
            {
                // Both stochastic lists are non-null here. Equal lengths lead to pairwise
                // comparison by index, and unequal lengths give one mismatch entry.
                if (comparisonObject.stochastic.Count == stochastic.Count)
                {
                    for (int sti = 0; sti < comparisonObject.stochastic.Count; sti++)
                    {
                        dcrList.AddRange(stochastic[sti].DarwinCompare(comparisonObject.stochastic[sti]));
                    }
                }
                else
                {
                    dcrList.Add(new DarwinComparisonResult(ApplicationSetup.ListLengthMismatch, stochastic, comparisonObject.stochastic, new DataObjectDisplayRelator(GetType(), null, "stochastic", "stochastic")));
                }
            }
            else if (stochastic == null && comparisonObject.stochastic != null || stochastic != null && comparisonObject.stochastic == null)
            {
                // Exactly one side is null. This case is reported with ObjectIsNullMessage instead
                // of a length mismatch. When both are null, nothing is added.
                dcrList.Add(new DarwinComparisonResult(ApplicationSetup.ObjectIsNullMessage, stochastic, comparisonObject.stochastic, new DataObjectDisplayRelator(GetType(), null, "stochastic", "stochastic")));
            }

            // Comparison on the Hma, jpcp, and calibrationMain objects on the current object against the comparison object.
            dcrList.AddRange(hma.DarwinCompare(comparisonObject.hma));
            // These calls dereference each child directly. A null hma, jpcp, calibrationMain or
            // crcp on this project throws before the property pass runs.
            dcrList.AddRange(jpcp.DarwinCompare(comparisonObject.jpcp));
            dcrList.AddRange(calibrationMain.DarwinCompare(comparisonObject.calibrationMain));
            dcrList.AddRange(crcp.DarwinCompare(comparisonObject.crcp));

            // The property pass runs last, so its entries always follow the structural ones in the
            // returned list.
            dcrList.AddRange(this.CompareProperties(comparisonObject));

            return dcrList;
        }


        /// <summary>
        /// Reflection walks every public property and reads it from both objects. Properties whose
        /// values are both null are skipped. A value null on one side only is reported as
        /// ObjectIsNullMessage. Otherwise the two ToString() results are compared. At most one
        /// entry is produced per property, and each carries both raw values and a display relator
        /// built from the property name.
        /// </summary>
        private List<DarwinComparisonResult> CompareProperties(DesignProject comparisonObject)
        {
            // Store a list of the differences and return.
            List<DarwinComparisonResult> dcrList = new List<DarwinComparisonResult>();

            // Get the types of both objects.
            Type inputObType = this.GetType();
            // DarwinCompare has already cast to DesignProject. These runtime types can still
            // differ if one object is a subclass, and that case goes to the throw below.
            Type comparisonObType = comparisonObject.GetType();

            // If both objects are of same type.
            if (inputObType == comparisonObType)
            {
                // Get the public properties of the first object.
                PropertyInfo[] availableProperties = inputObType.GetProperties();

                // Iterate through each available property.
                foreach (PropertyInfo property in availableProperties)
                {
                    // If both are null, then move on.
                    if (inputObType.GetProperty(property.Name).GetValue(this, null) == null && comparisonObType.GetProperty(property.Name).GetValue(comparisonObject, null) == null)
                    {
                        // Two null values count as equal and leave no entry.
                        continue;
                    }

                    // If only one is null, then add to the delta results.
                    if (inputObType.GetProperty(property.Name).GetValue(this, null) == null || comparisonObType.GetProperty(property.Name).GetValue(comparisonObject, null) == null)
                    {
                        // Both raw values go into the result, one of them null, so a caller can
                        // show which side is missing.
                        dcrList.Add(new DarwinComparisonResult
                            (ApplicationSetup.ObjectIsNullMessage,
                            inputObType.GetProperty(property.Name).GetValue(this, null),
                            comparisonObType.GetProperty(property.Name).GetValue(comparisonObject, null),
                            ApplicationSetup.GetObjectDisplayRelator(this.GetType(), property.Name)));

                        continue;
                    }

                    // If both object property values do not convert to strings to the same, then add as a difference.
                    if (!((inputObType.GetProperty(property.Name).GetValue(this, null)).ToString() == (comparisonObType.GetProperty(property.Name).GetValue(comparisonObject, null)).ToString()))
                    {
                        // Add the difference to the list.
                        dcrList.Add(new DarwinComparisonResult
                            (ApplicationSetup.NotEqualMessage,
                            inputObType.GetProperty(property.Name).GetValue(this, null),
                            comparisonObType.GetProperty(property.Name).GetValue(comparisonObject, null),
                            ApplicationSetup.GetObjectDisplayRelator(this.GetType(), property.Name)));

                        // Comparing as strings means values that print alike count as equal.
                        // DateTime.ToString() shows whole seconds, so two createDate values
                        // differing only in milliseconds produce no entry. A double compares
                        // through its default string form.
                        continue;
                    }
                }
            }
            // If the types are not equal, then throw an exception.
            else
            {
                // The exception's parameter name is "comparisonObject", matching this method's
                // argument.
                throw new ArgumentException("Comparison object must be of the same type.", "comparisonObject");
            }

            return dcrList;
        }


        /// <summary>
        /// Own fields are checked first, in the order below, then results from the Hma, CRCP, JPCP
        /// and calibration objects, each layer, each FWD record and each optimization rule.
        /// Everything found is appended in that order, and an empty list means no check reported
        /// anything. ob is passed unchanged into every check and every child Validate call.
        /// </summary>
        public List<ErrorObject> Validate(object ob)
        {
            List<ErrorObject> returnList = new List<ErrorObject>();
            // Still null during every scalar CheckValue call. It is first given a value when the
            // child results are collected.
            List<ErrorObject> errorList = null;
            ErrorObject errorOb = null;

            // Each call names the class and a property key and passes the field's current value. A
            // non-null ErrorObject is a finding and is appended. A null return means the value
            // passed.
            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "useCementTreatedBase", m_bUseCementTreatedBase, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "useCrackingPCC", m_bUseCrackingPCC, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "useFatigueBottom", m_bUseFatigueBottom, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "useFatigueTop", m_bUseFatigueTop, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "useFaulting", m_bUseFaulting, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "useIRI", m_bUseIRI, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "usePunchout", m_bUsePunchout, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "useRuttingAC", m_bUseRuttingAC, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "useRuttingTotal", m_bUseRuttingTotal, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "useThermalFracture", m_bUseThermalFracture, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "absorptivity", m_dAbsorptivity, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "cementTreatedBase", m_dCementTreatedBase, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "crackingPCC", m_dCrackingPCC, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "fatigueBottom", m_dFatigueBottom, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "fatigueTop", m_dFatigueTop, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "faulting", m_dFaulting, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "initialIRI", m_dInitialIRI, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            // The key here is "terminalIRI", not the property name "iRI".
            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "terminalIRI", m_dIRI, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "punchout", m_dPunchout, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "reliabilityCementTreatedBase", m_dReliabilityCementTreatedBase, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "reliabilityCrackingPCC", m_dReliabilityCrackingPCC, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "reliabilityFatigueBottom", m_dReliabilityFatigueBottom, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "reliabilityFatigueTop", m_dReliabilityFatigueTop, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "reliabilityFaulting", m_dReliabilityFaulting, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "reliabilityIRI", m_dReliabilityIRI, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "reliabilityPunchout", m_dReliabilityPunchout, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "reliabilityRuttingAC", m_dReliabilityRuttingAC, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "reliabilityRuttingTotal", m_dReliabilityRuttingTotal, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "reliabilityThermalFracture", m_dReliabilityThermalFracture, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "ruttingAC", m_dRuttingAC, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "ruttingTotal", m_dRuttingTotal, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "thermalFracture", m_dThermalFracture, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "analysisLevel", m_nAnalysisLevel, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "analysisType", m_nAnalysisType, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "baseMonth", m_nBaseMonth, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "baseYear", m_nBaseYear, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "constructionMonth", m_nConstructionMonth, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "constructionYear", m_nConstructionYear, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "designLifeYear", m_nDesignLifeYear, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "openTrafficMonth", m_nOpenTrafficMonth, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "openTrafficYear", m_nOpenTrafficYear, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            // Checked like the other scalars, including its -1 starting value.
            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "projectDbId", m_nprojectDBID, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "isEnduranceLimit", m_bIsEnduranceLimit, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "enduranceLimit", m_dEnduranceLimit, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "reflectiveCrack", m_dReflectiveCrack, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "reliabilityReflectiveCrack", m_dReliabilityReflective, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            // The last scalar check. The transverse and fractured reflective pairs,
            // useMultiLayerRutting and all the string fields are not checked by name.
            errorOb = ErrorCheckValue.CheckValue(ob, "DesignProject", "useReflectiveCrack", m_bUseReflective, errorList);
            if (errorOb != null) returnList.Add(errorOb);

            // Each child's Validate must return a list, because foreach over a null result throws.
            // Items are copied one by one into returnList.
            errorList = m_oHma.Validate(ob);
            foreach (ErrorObject item in errorList)
            {
                returnList.Add(item);
            }

            errorList = m_oCRCP.Validate(ob);
            foreach (ErrorObject item in errorList)
            {
                returnList.Add(item);
            }

            errorList = m_oJPCP.Validate(ob);
            foreach (ErrorObject item in errorList)
            {
                returnList.Add(item);
            }

            errorList = m_oCalibrationMain.Validate(ob);
            foreach (ErrorObject item in errorList)
            {
                returnList.Add(item);
            }

            // Layers are validated in list order, so their findings appear in the same order as
            // the layers.
            foreach (DesignLayer layer in m_listStructure)
            {
                errorList = layer.Validate(ob);
                foreach (ErrorObject item in errorList)
                {
                    returnList.Add(item);
                }
            }

            foreach (FWD fwdRecord in m_listFWD)
            {
                errorList = fwdRecord.Validate(ob);
                foreach (ErrorObject item in errorList)
                {
                    returnList.Add(item);
                }
            }

            // Rules come last, after the FWD records.
            foreach (OptimizationRules rule in m_listOptimizationRules)
            {
                errorList = rule.Validate(ob);
                foreach (ErrorObject item in errorList)
                {
                    returnList.Add(item);
                }
            }

            return returnList;
        }

        /// <summary>
        /// Joins displayName and revisionNumber. For example, displayName "A" with revision 3 gives
        /// "A Revision:3".
        /// </summary>
        public override string ToString()
        {
            return displayName + " Revision:" + revisionNumber;
        }
    }
}
