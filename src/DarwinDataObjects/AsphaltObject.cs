/*
 * Holds one asphalt material's input data: binder, viscosity, constant and thermal values, six
 * lists of test records, and one ThermalCracking object. The copy constructor gives the new object
 * its own lists and entries. DarwinCompare checks another AsphaltObject against this one. For each
 * test list with matching lengths, it sorts both sides in place by a fixed key, pairs entries by
 * index and collects each pair's own comparison results. It then compares the locked-property and
 * stochastic lists, runs a reflection pass over the public properties, and compares thermal
 * cracking. Validate passes each scalar field to ErrorCheckValue.CheckValue, then collects errors
 * from every list entry and from the thermal cracking object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DarwinObjects;
using DarwinTrace;

namespace DarwinDataObjects
{
    //**********************************************************************
    /// <summary>
    /// Class for Asphalt data objects.
    /// </summary>
    //**********************************************************************
    public class AsphaltObject : DarwinObject, IDarwinComparison, IErrorCheck
    {

        #region Member Variables
        //---------------------------
        // private members
        //---------------------------
        // models
        short m_nBinder;   // model number for asphalt binder
        /// <summary>
        /// Copied by the copy constructor, exposed through binderType, and checked by Validate
        /// under the name "binderType". Like every numeric field without an initializer, it starts
        /// at 0.
        /// </summary>
        short m_nBinderType;
        /// <summary>
        /// Exposed as analysisLevel and checked by Validate under that same name, not under the
        /// field's own wording.
        /// </summary>
        short m_nLevelAnalysis;

        // array sizes
        int m_nFrequencySize = 0;
        /// <summary>
        /// These counts are plain stored values. Nothing in this class updates them when a list is
        /// replaced or changes length, so they can differ from the Count of the matching list.
        /// CompareProperties compares them through their properties, and Validate checks each one
        /// by name.
        /// </summary>
        int m_nTemperatureSize = 0;
        int m_nPenetrationSize = 0;
        int m_nBrookfieldSize = 0;
        int m_nSuperPaveTempSize = 0;
        int m_nNTDSize = 0;

        // booleans
        bool m_bIsOptionCalcPoisson = false;

        // doubles
        double m_dSofteningTemp;
        /// <summary>
        /// Exposed as absoluteVisco and kinematicVisco, and validated under those names. Like the
        /// other doubles here, they start at 0.0 until a setter or the copy constructor assigns
        /// them.
        /// </summary>
        double m_dAbsoluteVisco;
        double m_dKinematicVisco;
        double m_dSpecificGravity;
        /// <summary>
        /// Exposed as p200, p3_4, p3_8 and p4, with the same names used as keys in Validate.
        /// </summary>
        double m_dP200;
        double m_dP3_4;
        double m_dP3_8;
        double m_dP4;
        /// <summary>
        /// Exposed as designFrequency and validated under that name. It is a single value, unlike
        /// the frequency stored on each entry of the dynamic modulus list.
        /// </summary>
        double m_dDesignFrequency;
        /// <summary>
        /// Exposed as poisson but validated under the name "poissonRatio". Nothing in this class
        /// derives it from m_bIsOptionCalcPoisson; the two are stored and compared independently.
        /// </summary>
        double m_dPoisson;

        // option1 and option2
        double m_dOption1A;
        /// <summary>
        /// The option values are exposed as option1A, option1B and option2T and validated under
        /// those names. They are copied and compared like any other double.
        /// </summary>
        double m_dOption1B;
        double m_dOption2T;

        // predictive constant for dynamic modulus
        double m_dDelta;
        /// <summary>
        /// Exposed as delta, alpha, beta and gamma. This class's delta is unrelated to the delta on
        /// each AsphaltSuperPaveBinder entry that serves as a secondary sort key in DarwinCompare.
        /// </summary>
        double m_dAlpha;
        double m_dBeta;
        double m_dGamma;

        // master curve constants
        double m_dC;
        /// <summary>
        /// Exposed as r2, se, A, vts and r2a, together with C above. Each is validated under its
        /// property name.
        /// </summary>
        double m_dR2;
        double m_dSe;
        double m_dA;
        double m_dVts;
        double m_dR2a;
        /// <summary>
        /// Exposed as refTemp but validated under the name "referenceTemperature". Keep the two
        /// names apart when renaming.
        /// </summary>
        double m_dRefTemp;

        // air voids
        double m_dAirVoids;

        // ACOL
        double m_dTotalWeight;
        double m_dThermalConductivity;
        double m_dHeatCapacity;
        /// <summary>
        /// Exposed as binderContent but validated under the name "effectiveBinderContent". The
        /// by-weight and optimum values below keep their property names in Validate.
        /// </summary>
        double m_dBinderContent;
        double m_dBinderByWeight;
        double m_dOptimumBinderContent;
        double m_dDesignAirVoids;

        // strings
        string m_strMaterialType = "";

        /// <summary>
        /// Starts as an empty list, so a new object can be compared or validated without setting it
        /// first. DarwinCompare reorders it in place by temperature, then frequency.
        /// </summary>
        List<DynamicModulusObject> m_listDynamicModulus = new List<DynamicModulusObject>();// asphalt dynamic modulus (|E*|) object list
        /// <summary>
        /// The other record lists also start empty. The copy constructor copies each one entry by
        /// entry, DarwinCompare sorts and pairs it, and Validate walks every entry.
        /// </summary>
        List<AsphaltBrookfieldViscosity> m_listAsphaltBrookfieldViscosity = new List<AsphaltBrookfieldViscosity>();
        List<AsphaltNDT> m_listAsphaltNDT = new List<AsphaltNDT>();
        List<AsphaltPenetration> m_listAsphaltPenetration = new List<AsphaltPenetration>();
        List<AsphaltSuperPaveBinder> m_listAsphaltSuperPaveBinder = new List<AsphaltSuperPaveBinder>();
        List<CreepComplianceMatrix> m_listCreepComplianceMatrix = new List<CreepComplianceMatrix>();
        /// <summary>
        /// Created up front because DarwinCompare and Validate both call methods on it directly,
        /// with no null check.
        /// </summary>
        ThermalCracking m_oThermalCracking = new ThermalCracking();

        #endregion



        #region Constructors
        /// <summary>
        /// class constructor
        /// </summary>
        public AsphaltObject()
        {
        }

        /// <summary>
        /// class constructor
        /// </summary>
        /// <param name="asphalt">AsphaltObject to create a copy of</param>
        public AsphaltObject(AsphaltObject asphalt)
            : base(asphalt)
        {
            // The copy duplicates value fields, and the lists and the thermal cracking object
            // below are copied too, so a change made through either object, including the
            // in-place sorting done by DarwinCompare, stays in that object.
            m_bIsOptionCalcPoisson = asphalt.isOptionCalcPoisson;

            // Value-type fields are copied one by one, through the source's properties rather than
            // its fields. Any field added to the class must also be added here, or the copy keeps
            // its default value.
            m_dA = asphalt.A;
            m_dAbsoluteVisco = asphalt.absoluteVisco;
            m_dAirVoids = asphalt.airVoids;
            m_dAlpha = asphalt.alpha;
            m_dBeta = asphalt.beta;
            m_dBinderByWeight = asphalt.binderByWeight;
            m_dBinderContent = asphalt.binderContent;
            m_dC = asphalt.C;
            m_dDelta = asphalt.delta;
            m_dDesignAirVoids = asphalt.designAirVoids;
            m_dDesignFrequency = asphalt.designFrequency;
            m_dGamma = asphalt.gamma;
            m_dHeatCapacity = asphalt.heatCapacity;
            m_dKinematicVisco = asphalt.kinematicVisco;
            m_dOptimumBinderContent = asphalt.optimumBinderContent;
            m_dOption1A = asphalt.option1A;
            m_dOption1B = asphalt.option1B;
            m_dOption2T = asphalt.option2T;
            m_dP200 = asphalt.p200;
            m_dP3_4 = asphalt.p3_4;
            m_dP4 = asphalt.p4;
            m_dP3_8 = asphalt.p3_8;
            m_dPoisson = asphalt.poisson;
            m_dR2 = asphalt.r2;
            m_dR2a = asphalt.r2a;
            m_dRefTemp = asphalt.refTemp;
            m_dSe = asphalt.se;
            m_dSofteningTemp = asphalt.softeningTemp;
            m_dSpecificGravity = asphalt.specificGravity;
            m_dThermalConductivity = asphalt.thermalConductivity;
            m_dTotalWeight = asphalt.totalWeight;
            m_dVts = asphalt.vts;

            // The new object holds copies of the source's lists and of their entries.
            m_listAsphaltBrookfieldViscosity = asphalt.asphaltBrookfieldViscosity?.ConvertAll(o => new AsphaltBrookfieldViscosity(o));
            m_listAsphaltNDT = asphalt.asphaltNDT?.ConvertAll(o => new AsphaltNDT(o));
            m_listAsphaltPenetration = asphalt.asphaltPenetration?.ConvertAll(o => new AsphaltPenetration(o));
            m_listAsphaltSuperPaveBinder = asphalt.asphaltSuperPaveBinder?.ConvertAll(o => new AsphaltSuperPaveBinder(o));
            m_listCreepComplianceMatrix = asphalt.creepComplianceMatrix?.ConvertAll(o => new CreepComplianceMatrix(o));
            m_listDynamicModulus = asphalt.asphaltDynamicModulus?.ConvertAll(o => new DynamicModulusObject(o));

            // The short and int fields need no special handling, because assigning a value type
            // copies it.
            m_nBinder = asphalt.binder;
            m_nBinderType = asphalt.binderType;
            m_nBrookfieldSize = asphalt.brookfieldSize;
            m_nFrequencySize = asphalt.frequencySize;
            m_nLevelAnalysis = asphalt.analysisLevel;
            m_nNTDSize = asphalt.NTDSize;
            m_nPenetrationSize = asphalt.penetrationSize;
            m_nSuperPaveTempSize = asphalt.superPaveTempSize;
            m_nTemperatureSize = asphalt.temperatureSize;

            // Copied, as the lists are.
            m_oThermalCracking = asphalt.thermalCracking == null ? null : new ThermalCracking(asphalt.thermalCracking);

            // Strings are immutable, so sharing the reference with the source gives the same
            // result as a copy.
            m_strMaterialType = asphalt.materialType;
        }

        #endregion



        #region Properties

        //---------------------------------
        // Public members (properties)
        //---------------------------------
        /// <summary>
        /// Gets or sets material type string of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public string materialType
        {
            // Defaults to an empty string. It is compared by CompareProperties, but no CheckValue
            // call in Validate covers it.
            get
            {
                return m_strMaterialType;
            }
            set
            {
                m_strMaterialType = value;
            }
        }
        /// <summary>
        /// Gets or sets binder value of the asphalt. 
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public short binder
        {
            // The attribute marks the property as editable for designers such as a PropertyGrid.
            // CompareProperties picks it up by reflection, like every other public property, and
            // Validate checks the field under the name "asphaltBinder".
            get
            {
                return m_nBinder;
            }
            set
            {
                m_nBinder = value;
            }
        }
        /// <summary>
        /// Gets or sets binder type of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public short binderType
        {
            get
            {
                return m_nBinderType;
            }
            set
            {
                m_nBinderType = value;
            }
        }
        /// <summary>
        /// Gets or sets level of analysis of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public short analysisLevel
        {
            // CompareProperties sees the boxed short. Its value can never be null, so only the
            // ToString text comparison applies: 2 against 3 gives "2" and "3", which yields a
            // NotEqualMessage result.
            get
            {
                return m_nLevelAnalysis;
            }
            set
            {
                m_nLevelAnalysis = value;
            }
        }
        /// <summary>
        /// Gets or sets frequency size of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public int frequencySize
        {
            // The getter returns the stored count as is, whatever the actual length of the
            // matching list.
            get
            {
                return m_nFrequencySize;
            }
            set
            {
                m_nFrequencySize = value;
            }
        }
        /// <summary>
        /// Gets or sets temperature size of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public int temperatureSize
        {
            get
            {
                return m_nTemperatureSize;
            }
            set
            {
                m_nTemperatureSize = value;
            }
        }
        /// <summary>
        /// Gets or sets penetration size of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public int penetrationSize
        {
            get
            {
                return m_nPenetrationSize;
            }
            set
            {
                m_nPenetrationSize = value;
            }
        }
        /// <summary>
        /// Gets or sets brookfield size of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public int brookfieldSize
        {
            get
            {
                return m_nBrookfieldSize;
            }
            set
            {
                m_nBrookfieldSize = value;
            }
        }
        /// <summary>
        /// Gets or sets temperature size of the asphalt (SuperPave).
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public int superPaveTempSize
        {
            get
            {
                return m_nSuperPaveTempSize;
            }
            set
            {
                m_nSuperPaveTempSize = value;
            }
        }
        /// <summary>
        /// Gets or sets NTD size of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public int NTDSize
        {
            get
            {
                return m_nNTDSize;
            }
            set
            {
                m_nNTDSize = value;
            }
        }
        /// <summary>
        /// Gets or sets softening temperature or (Ring and Ball temperature) of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public double softeningTemp
        {
            // A plain stored double. Validate checks it under "softeningTemp" and
            // CompareProperties compares its ToString text.
            get
            {
                return m_dSofteningTemp;
            }
            set
            {
                m_dSofteningTemp = value;
            }
        }
        /// <summary>
        /// Gets or sets absolute viscosity of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public double absoluteVisco
        {
            get
            {
                return m_dAbsoluteVisco;
            }
            set
            {
                m_dAbsoluteVisco = value;
            }
        }
        /// <summary>
        /// Gets or sets kinematic viscosity of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public double kinematicVisco
        {
            get
            {
                return m_dKinematicVisco;
            }
            set
            {
                m_dKinematicVisco = value;
            }
        }
        /// <summary>
        /// Gets or sets specific gravity of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public double specificGravity
        {
            get
            {
                return m_dSpecificGravity;
            }
            set
            {
                m_dSpecificGravity = value;
            }
        }
        /// <summary>
        /// Gets or sets p200 value of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public double p200
        {
            get
            {
                return m_dP200;
            }
            set
            {
                m_dP200 = value;
            }
        }
        /// <summary>
        /// Gets or sets p3_4 value of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public double p3_4
        {
            get
            {
                return m_dP3_4;
            }
            set
            {
                m_dP3_4 = value;
            }
        }
        /// <summary>
        /// Gets or sets p3_8 value of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public double p3_8
        {
            get
            {
                return m_dP3_8;
            }
            set
            {
                m_dP3_8 = value;
            }
        }
        /// <summary>
        /// Gets or sets p4 value of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public double p4
        {
            get
            {
                return m_dP4;
            }
            set
            {
                m_dP4 = value;
            }
        }
        /// <summary>
        /// Gets or sets design frequency of the asphalt (SuperPave).
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public double designFrequency
        {
            get
            {
                return m_dDesignFrequency;
            }
            set
            {
                m_dDesignFrequency = value;
            }
        }
        /// <summary>
        /// Gets or sets poisson ratio of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public double poisson
        {
            // Setting this does not change isOptionCalcPoisson, and setting that flag does not
            // change this value.
            get
            {
                return m_dPoisson;
            }
            set
            {
                m_dPoisson = value;
            }
        }
        /// <summary>
        /// Gets or sets calculate poisson option.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public bool isOptionCalcPoisson
        {
            // A bool is validated like the numeric fields, under the name "isOptionCalcPoisson".
            // It is the first value Validate checks.
            get
            {
                return m_bIsOptionCalcPoisson;
            }
            set
            {
                m_bIsOptionCalcPoisson = value;
            }
        }
        /// <summary>
        /// Gets or sets option 1A of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public double option1A
        {
            get
            {
                return m_dOption1A;
            }
            set
            {
                m_dOption1A = value;
            }
        }
        /// <summary>
        /// Gets or sets option 1B of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public double option1B
        {
            get
            {
                return m_dOption1B;
            }
            set
            {
                m_dOption1B = value;
            }
        }
        /// <summary>
        /// Gets or sets option 2 of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public double option2T
        {
            get
            {
                return m_dOption2T;
            }
            set
            {
                m_dOption2T = value;
            }
        }
        /// <summary>
        /// Gets or sets predictive constant alpha of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public double alpha
        {
            get
            {
                return m_dAlpha;
            }
            set
            {
                m_dAlpha = value;
            }
        }
        /// <summary>
        /// Gets or sets predictive constant delta of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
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
        /// <summary>
        /// Gets or sets predictive constant beta of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public double beta
        {
            get
            {
                return m_dBeta;
            }
            set
            {
                m_dBeta = value;
            }
        }
        /// <summary>
        /// Gets or sets predictive constant gamma of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public double gamma
        {
            get
            {
                return m_dGamma;
            }
            set
            {
                m_dGamma = value;
            }
        }
        /// <summary>
        /// Gets or sets master curve constant C of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public double C
        {
            // Returns the stored double; nothing in this class reads it apart from the copy,
            // comparison and validation passes.
            get
            {
                return m_dC;
            }
            set
            {
                m_dC = value;
            }
        }
        /// <summary>
        /// Gets or sets master curve constant r2 of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public double r2
        {
            get
            {
                return m_dR2;
            }
            set
            {
                m_dR2 = value;
            }
        }
        /// <summary>
        /// Gets or sets master curve constant se of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public double se
        {
            get
            {
                return m_dSe;
            }
            set
            {
                m_dSe = value;
            }
        }
        /// <summary>
        /// Gets or sets master curve constant A of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public double A
        {
            // Returns the stored double. CompareProperties compares its ToString text, so 1.5 and
            // 1.50 both become "1.5" and count as equal.
            get
            {
                return m_dA;
            }
            set
            {
                m_dA = value;
            }
        }
        /// <summary>
        /// Gets or sets master curve constant VTS of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public double vts
        {
            get
            {
                return m_dVts;
            }
            set
            {
                m_dVts = value;
            }
        }
        /// <summary>
        /// Gets or sets master curve constant r2a of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public double r2a
        {
            get
            {
                return m_dR2a;
            }
            set
            {
                m_dR2a = value;
            }
        }
        /// <summary>
        /// Gets or sets reference temperature of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public double refTemp
        {
            // Validate reports this under "referenceTemperature", so an error tied to that name
            // points to this property.
            get
            {
                return m_dRefTemp;
            }
            set
            {
                m_dRefTemp = value;
            }
        }
        /// <summary>
        /// Gets or sets air void percentage of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public double airVoids
        {
            get
            {
                return m_dAirVoids;
            }
            set
            {
                m_dAirVoids = value;
            }
        }
        /// <summary>
        /// Gets or sets total weight of surface layer mix of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public double totalWeight
        {
            get
            {
                return m_dTotalWeight;
            }
            set
            {
                m_dTotalWeight = value;
            }
        }
        /// <summary>
        /// Gets or sets thermal conductivity of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public double thermalConductivity
        {
            get
            {
                return m_dThermalConductivity;
            }
            set
            {
                m_dThermalConductivity = value;
            }
        }
        /// <summary>
        /// Gets or sets heat capacity of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public double heatCapacity
        {
            get
            {
                return m_dHeatCapacity;
            }
            set
            {
                m_dHeatCapacity = value;
            }
        }
        /// <summary>
        /// Gets or sets effective binder content of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public double binderContent
        {
            // Validate reports this under "effectiveBinderContent", not under the property name.
            get
            {
                return m_dBinderContent;
            }
            set
            {
                m_dBinderContent = value;
            }
        }
        /// <summary>
        /// Gets or sets binder content by weight of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public double binderByWeight
        {
            get
            {
                return m_dBinderByWeight;
            }
            set
            {
                m_dBinderByWeight = value;
            }
        }
        /// <summary>
        /// Gets or sets optimum binder content of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public double optimumBinderContent
        {
            get
            {
                return m_dOptimumBinderContent;
            }
            set
            {
                m_dOptimumBinderContent = value;
            }
        }
        /// <summary>
        /// Gets or sets design air voids of the asphalt.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public double designAirVoids
        {
            get
            {
                return m_dDesignAirVoids;
            }
            set
            {
                m_dDesignAirVoids = value;
            }
        }
        /// <summary>
        /// Gets or sets asphalt dynamic modulus list of the asphalt.
        /// </summary>
        public List<DynamicModulusObject> asphaltDynamicModulus
        {
            // The getter hands out the live list, so callers that change it change this object.
            // DarwinCompare reorders it. In CompareProperties, List ToString returns only the type
            // name, so two non-null lists always match there. Only null against non-null is
            // reported; entry differences come from DarwinCompare's list blocks.
            get
            {
                return m_listDynamicModulus;
            }
            // The setter stores the given reference without copying. A null assigned here makes
            // the later Count checks and foreach loops in DarwinCompare and Validate fail, so
            // those methods need a non-null list.
            set
            {
                m_listDynamicModulus = value;
            }
        }
        /// <summary>
        /// Gets or sets asphalt brookfield viscosity list of the asphalt.
        /// </summary>
        public List<AsphaltBrookfieldViscosity> asphaltBrookfieldViscosity
        {
            get
            {
                // Sorted by temperature alone when DarwinCompare runs against a list of the same
                // length.
                return m_listAsphaltBrookfieldViscosity;
            }
            set
            {
                m_listAsphaltBrookfieldViscosity = value;
            }
        }
        /// <summary>
        /// Gets or sets asphalt NDT list of the asphalt.
        /// </summary>
        public List<AsphaltNDT> asphaltNDT
        {
            get
            {
                // Sorted by testNumber during comparison; the other lists are sorted by
                // temperature, loading time or a second key.
                return m_listAsphaltNDT;
            }
            set
            {
                m_listAsphaltNDT = value;
            }
        }
        /// <summary>
        /// Gets or sets asphalt penetration list of the asphalt.
        /// </summary>
        public List<AsphaltPenetration> asphaltPenetration
        {
            get
            {
                // Ordered by temperature during comparison.
                return m_listAsphaltPenetration;
            }
            set
            {
                m_listAsphaltPenetration = value;
            }
        }
        /// <summary>
        /// Gets or sets asphalt SuperPave binder list of the asphalt.
        /// </summary>
        public List<AsphaltSuperPaveBinder> asphaltSuperPaveBinder
        {
            get
            {
                // Ordered by temperature, then by the entry's delta, during comparison.
                return m_listAsphaltSuperPaveBinder;
            }
            set
            {
                m_listAsphaltSuperPaveBinder = value;
            }
        }
        /// <summary>
        /// Gets or sets thermal cracking object of the asphalt.
        /// </summary>
        public ThermalCracking thermalCracking
        {
            get
            {
                // Returned as is. DarwinCompare and Validate call methods on it directly, so it
                // must be set before either runs.
                return m_oThermalCracking;
            }
            set
            {
                // Stores the reference without copying; the copy constructor is the only place
                // that gives an object its own ThermalCracking.
                m_oThermalCracking = value;
            }
        }
        /// <summary>
        /// Gets or sets creep compliance matrix list of the asphalt.
        /// </summary>
        public List<CreepComplianceMatrix> creepComplianceMatrix
        {
            get
            {
                // Ordered by loading time first and temperature second during comparison. That is
                // the reverse of the temperature-first keys used by the other two-key sorts.
                return m_listCreepComplianceMatrix;
            }
            set
            {
                m_listCreepComplianceMatrix = value;
            }
        }

        #endregion
        #region Object Comparison
        //*****************************************************************************************
        /// <summary>
        /// Compares this asphalt object to another asphalt object of the same type.
        /// </summary>
        /// <param name="obj">object to be compared</param>
        /// <returns>Returns a list of comparison results.</returns>
        //*****************************************************************************************
        public List<DarwinComparisonResult> DarwinCompare(object obj)
        {
            // Null lists are replaced with empty ones here, and on the comparison object right after
            // the cast, so the count checks further down can run without a null check.
            if (this.propertyLocked == null)
            {
                // Replacing null here and on the other object changes both objects permanently,
                // not just for the duration of the call.
                this.propertyLocked = new List<PropertyLocked>();
            }
            if (this.stochastic == null)
            {
                this.stochastic = new List<Stochastic>();
            }
            // Every block below appends to this one list, so results come out grouped in the order
            // the blocks run.
            List<DarwinComparisonResult> comparisons = new List<DarwinComparisonResult>();

            // The cast requires obj to be an AsphaltObject. Any other type throws
            // InvalidCastException before anything is compared.
            AsphaltObject comparisonObject = (AsphaltObject)obj;
            if (comparisonObject.propertyLocked == null)
            {
                comparisonObject.propertyLocked = new List<PropertyLocked>();
            }
            if (comparisonObject.stochastic == null)
            {
                comparisonObject.stochastic = new List<Stochastic>();
            }

            // Only lists of equal length are compared entry by entry. Lengths 3 and 4 give a
            // single ListLengthMismatch result that carries both whole lists, and none of their
            // entries are compared.
            if(comparisonObject.asphaltBrookfieldViscosity.Count == this.asphaltBrookfieldViscosity.Count)
            {
                // Both lists are sorted with the same key so that index i on each side holds the
                // matching temperature. For example, 60, 20, 40 and 40, 60, 20 both become 20, 40,
                // 60 before pairing. The sort stays in place on both objects after the call
                // returns.
                this.asphaltBrookfieldViscosity.Sort(
                        delegate(AsphaltBrookfieldViscosity a, AsphaltBrookfieldViscosity b)
                        {
                            return (a.temperature.CompareTo(b.temperature));
                        }
                );
                comparisonObject.asphaltBrookfieldViscosity.Sort(
                        delegate(AsphaltBrookfieldViscosity a, AsphaltBrookfieldViscosity b)
                        {
                            return (a.temperature.CompareTo(b.temperature));
                        }
                    );
                // Each pair adds whatever its own DarwinCompare reports. Two empty lists pass the
                // length check and add nothing.
                for (int i = 0; i < comparisonObject.asphaltBrookfieldViscosity.Count; i++)
                {
                    comparisons.AddRange( this.asphaltBrookfieldViscosity[i].DarwinCompare(comparisonObject.asphaltBrookfieldViscosity[i]));
                }
            }
            else
            {
                // The relator names the property so the mismatch can be shown against
                // asphaltBrookfieldViscosity. The same pattern repeats for each list below.
                comparisons.Add(new DarwinComparisonResult(
                                        MEDesign.ApplicationSetup.ListLengthMismatch,
                                        this.asphaltBrookfieldViscosity,
                                        comparisonObject.asphaltBrookfieldViscosity,
                                        new DataObjectDisplayRelator(
                                            this.GetType(),
                                            null,
                                            "asphaltBrookfieldViscosity",
                                            "asphaltBrookfieldViscosity")));
            }

            // Here the comparison object's list is sorted first. The order does not matter, since
            // each list is sorted on its own before pairing.
            if (comparisonObject.asphaltDynamicModulus.Count == this.asphaltDynamicModulus.Count)
            {
                comparisonObject.asphaltDynamicModulus.Sort(
                        delegate(DynamicModulusObject a, DynamicModulusObject b)
                        {
                            // Entries are ordered by temperature; only when temperatures are equal
                            // does frequency decide. For example, (10, 25), (10, 5), (-10, 25) as
                            // (temperature, frequency) become (-10, 25), (10, 5), (10, 25).
                            int comparison = 0;
                            if (a.temperature == b.temperature)
                            {
                                comparison = a.frequency.CompareTo(b.frequency);
                            }
                            else
                            {
                                comparison = a.temperature.CompareTo(b.temperature);
                            }
                            return comparison;
                        }
                );
                this.asphaltDynamicModulus.Sort(
                        delegate(DynamicModulusObject a, DynamicModulusObject b)
                        {
                            int comparison = 0;
                            if (a.temperature == b.temperature)
                            {
                                comparison = a.frequency.CompareTo(b.frequency);
                            }
                            else
                            {
                                comparison = a.temperature.CompareTo(b.temperature);
                            }
                            return comparison;
                        }
                    );
                // The loop reads the backing fields directly; they are the same lists the
                // properties sorted above. List.Sort is not stable, so entries equal on both keys
                // may pair up in either order.
                for (int i = 0; i < comparisonObject.m_listDynamicModulus.Count; i++)
                {
                    comparisons.AddRange(this.m_listDynamicModulus[i].DarwinCompare(comparisonObject.m_listDynamicModulus[i]));
                }
            }
            else
            {
                comparisons.Add(new DarwinComparisonResult(
                                        MEDesign.ApplicationSetup.ListLengthMismatch,
                                        this.asphaltDynamicModulus,
                                        comparisonObject.asphaltDynamicModulus,
                                        new DataObjectDisplayRelator(
                                            this.GetType(),
                                            null,
                                            "asphaltDynamicModulus",
                                            "asphaltDynamicModulus")));
            }

            // The NDT lists are paired by testNumber order. For example, test numbers 3, 1, 2 on
            // one side and 2, 3, 1 on the other both become 1, 2, 3.
            if (comparisonObject.asphaltNDT.Count == this.asphaltNDT.Count)
            {
                // The comparison is a single key, so entries with the same testNumber can end up
                // in either relative order.
                this.asphaltNDT.Sort(
                        delegate(AsphaltNDT a, AsphaltNDT b)
                        {
                            return (a.testNumber.CompareTo(b.testNumber));
                        }
                );
                comparisonObject.asphaltNDT.Sort(
                        delegate(AsphaltNDT a, AsphaltNDT b)
                        {
                            return (a.testNumber.CompareTo(b.testNumber));
                        }
                    );
                for (int i = 0; i < comparisonObject.m_listAsphaltNDT.Count; i++)
                {
                    comparisons.AddRange(this.m_listAsphaltNDT[i].DarwinCompare(comparisonObject.m_listAsphaltNDT[i]));
                }
            }
            else
            {
                comparisons.Add(new DarwinComparisonResult(
                                        MEDesign.ApplicationSetup.ListLengthMismatch,
                                        this.asphaltNDT,
                                        comparisonObject.asphaltNDT,
                                        new DataObjectDisplayRelator(
                                            this.GetType(),
                                            null,
                                            "asphaltNDT",
                                            "asphaltNDT")));
            }

            // Penetration entries are paired by ascending temperature, the same way as the
            // Brookfield list.
            if (comparisonObject.asphaltPenetration.Count == this.asphaltPenetration.Count)
            {
                this.asphaltPenetration.Sort(
                        delegate(AsphaltPenetration a, AsphaltPenetration b)
                        {
                            return (a.temperature.CompareTo(b.temperature));
                        }
                );
                comparisonObject.asphaltPenetration.Sort(
                        delegate(AsphaltPenetration a, AsphaltPenetration b)
                        {
                            return (a.temperature.CompareTo(b.temperature));
                        }
                    );
                for (int i = 0; i < comparisonObject.asphaltPenetration.Count; i++)
                {
                    comparisons.AddRange(this.asphaltPenetration[i].DarwinCompare(comparisonObject.asphaltPenetration[i]));
                }
            }
            else
            {
                comparisons.Add(new DarwinComparisonResult(
                                        MEDesign.ApplicationSetup.ListLengthMismatch,
                                        this.asphaltPenetration,
                                        comparisonObject.asphaltPenetration,
                                        new DataObjectDisplayRelator(
                                            this.GetType(),
                                            null,
                                            "asphaltPenetration",
                                            "asphaltPenetration")));
            }
            // SuperPave entries use two keys, so several entries at one temperature still pair up
            // by their delta.
            if (comparisonObject.asphaltSuperPaveBinder.Count == this.asphaltSuperPaveBinder.Count)
            {
                // For example, (58, 2), (52, 9), (58, 1) as (temperature, delta) sort to (52, 9),
                // (58, 1), (58, 2).
                comparisonObject.asphaltSuperPaveBinder.Sort(
                        delegate(AsphaltSuperPaveBinder a, AsphaltSuperPaveBinder b)
                        {
                            int comparison = 0;
                            if (a.temperature == b.temperature)
                            {
                                comparison = a.delta.CompareTo(b.delta);
                            }
                            else
                            {
                                comparison = a.temperature.CompareTo(b.temperature);
                            }
                            return comparison;
                        }
                );
                this.asphaltSuperPaveBinder.Sort(
                        delegate(AsphaltSuperPaveBinder a, AsphaltSuperPaveBinder b)
                        {
                            int comparison = 0;
                            if (a.temperature == b.temperature)
                            {
                                comparison = a.delta.CompareTo(b.delta);
                            }
                            else
                            {
                                comparison = a.temperature.CompareTo(b.temperature);
                            }
                            return comparison;
                        }
                    );
                for (int i = 0; i < comparisonObject.asphaltSuperPaveBinder.Count; i++)
                {
                    comparisons.AddRange(this.asphaltSuperPaveBinder[i].DarwinCompare(comparisonObject.asphaltSuperPaveBinder[i]));
                }
            }
            else
            {
                comparisons.Add(new DarwinComparisonResult(
                                        MEDesign.ApplicationSetup.ListLengthMismatch,
                                        this.asphaltSuperPaveBinder,
                                        comparisonObject.asphaltSuperPaveBinder,
                                        new DataObjectDisplayRelator(
                                            this.GetType(),
                                            null,
                                            "asphaltSuperPaveBinder",
                                            "asphaltSuperPaveBinder")));
            }

            // Creep compliance entries are keyed the other way round from the other two-key lists.
            if (comparisonObject.creepComplianceMatrix.Count == this.creepComplianceMatrix.Count)
            {
                comparisonObject.creepComplianceMatrix.Sort(
                        delegate(CreepComplianceMatrix a, CreepComplianceMatrix b)
                        {
                            int comparison = 0;
                            // Loading time decides first, and temperature only breaks ties. For
                            // example, (1, -20), (0.5, 0), (1, -30) as (loadingTime, temperature)
                            // become (0.5, 0), (1, -30), (1, -20).
                            if (a.loadingTime == b.loadingTime)
                            {
                                comparison = a.temperature.CompareTo(b.temperature);
                            }
                            else
                            {
                                comparison = a.loadingTime.CompareTo(b.loadingTime);
                            }
                            return comparison;
                        }
                );
                this.creepComplianceMatrix.Sort(
                        delegate(CreepComplianceMatrix a, CreepComplianceMatrix b)
                        {
                            int comparison = 0;
                            if (a.loadingTime == b.loadingTime)
                            {
                                comparison = a.temperature.CompareTo(b.temperature);
                            }
                            else
                            {
                                comparison = a.loadingTime.CompareTo(b.loadingTime);
                            }
                            return comparison;
                        }
                    );
                for (int i = 0; i < comparisonObject.creepComplianceMatrix.Count; i++)
                {
                    comparisons.AddRange(this.creepComplianceMatrix[i].DarwinCompare(comparisonObject.creepComplianceMatrix[i]));
                }
            }
            else
            {
                comparisons.Add(new DarwinComparisonResult(
                                        MEDesign.ApplicationSetup.ListLengthMismatch,
                                        this.creepComplianceMatrix,
                                        comparisonObject.creepComplianceMatrix,
                                        new DataObjectDisplayRelator(
                                            this.GetType(),
                                            null,
                                            "creepComplianceMatrix",
                                            "creepComplianceMatrix")));
            }

            // The locked-property lists are paired in their stored order, with no sorting, so the
            // same entries in a different order show up as differences.
            if (this.propertyLocked != null)
            {
                // An exception here is logged and swallowed. Results already added for earlier
                // pairs stay in the list, later pairs are skipped, and the method goes on to the
                // stochastic comparison.
                try
                {
                    if (comparisonObject.propertyLocked.Count == this.propertyLocked.Count)
                    {
                        for (int i = 0; i < comparisonObject.propertyLocked.Count; i++)
                        {
                            comparisons.AddRange(this.propertyLocked[i].DarwinCompare(comparisonObject.propertyLocked[i]));
                        }
                    }
                    else
                    {
                        comparisons.Add(new DarwinComparisonResult(
                                                MEDesign.ApplicationSetup.ListLengthMismatch,
                                                this.propertyLocked,
                                                comparisonObject.propertyLocked,
                                                new DataObjectDisplayRelator(
                                                    this.GetType(),
                                                    null,
                                                    "propertyLocked",
                                                    "propertyLocked")));
                    }
                }
                catch (Exception e)
                {
                    // The exception is handed to the trace log with the number 2010, and nothing
                    // is rethrown to the caller.
                    DarwinTrace.ExceptionLog.OutputException(2010, e);
                }
            }

            // Stochastic entries are also compared in stored order, with the same length rule as
            // the other lists.
            if (this.stochastic != null && comparisonObject.stochastic != null)
            {
                if (comparisonObject.stochastic.Count == this.stochastic.Count)
                {
                    for (int i = 0; i < comparisonObject.stochastic.Count; i++)
                    {
                        comparisons.AddRange(this.stochastic[i].DarwinCompare(comparisonObject.stochastic[i]));
                    }
                }
                else
                {
                    comparisons.Add(new DarwinComparisonResult(
                                            MEDesign.ApplicationSetup.ListLengthMismatch,
                                            this.stochastic,
                                            comparisonObject.stochastic,
                                            new DataObjectDisplayRelator(
                                                this.GetType(),
                                                null,
                                                "stochastic",
                                                "stochastic")));
                }
            }
            else if (this.stochastic != null || comparisonObject.stochastic != null)
            {
                // When exactly one side is null, the result uses ObjectIsNullMessage, not the
                // length mismatch message.
                comparisons.Add(new DarwinComparisonResult(
                                            MEDesign.ApplicationSetup.ObjectIsNullMessage,
                                            this.stochastic,
                                            comparisonObject.stochastic,
                                            new DataObjectDisplayRelator(
                                                this.GetType(),
                                                null,
                                                "stochastic",
                                                "stochastic")));
            }

            // The reflection pass runs after all list blocks, so its results, and then the thermal
            // cracking results, come at the end of the returned list.
            List<DarwinComparisonResult> myComps = CompareProperties(comparisonObject);
            comparisons.AddRange(myComps);

            // thermal cracking
            comparisons.AddRange(this.thermalCracking.DarwinCompare(comparisonObject.thermalCracking));
            // The list holds, in order: the list-block results, locked-property results,
            // stochastic results, property results, then the thermal cracking results. An empty
            // list means no differences were found.
            return comparisons;
        }
        //****************************************************************************************
        /// <summary>
        /// Compares all properties of an object
        /// </summary>
        /// <param name="comparisonObject">the object that you are comparing to</param>
        /// <returns>list of comparison results</returns>
        //****************************************************************************************
        private List<DarwinComparisonResult> CompareProperties(AsphaltObject comparisonObject)
        {
            // Each differing property adds one result; properties that match add nothing.
            List<DarwinComparisonResult> comparisons = new List<DarwinComparisonResult>();
            // GetType gives the runtime type, so a derived class on either side is compared by its
            // own type.
            Type thisType = this.GetType();
            Type otherType = comparisonObject.GetType();

            // Only exact runtime type equality is accepted. An instance of a subclass compared
            // with a plain AsphaltObject reaches the ArgumentException below.
            if (thisType == otherType)
            {
                // GetProperties returns every public property, including the list and thermal
                // cracking properties and any public ones from the base class.
                System.Reflection.PropertyInfo[] properties = thisType.GetProperties();
                foreach (System.Reflection.PropertyInfo property in properties)
                {
                    // Each branch calls the getter again by name, so a getter runs up to several
                    // times per property. When both values are null the property is skipped, since
                    // two nulls count as equal.
                    if ((thisType.GetProperty(property.Name).GetValue(this, null) == null) && (otherType.GetProperty(property.Name).GetValue(comparisonObject, null) == null))
                    {
                        continue;
                    }
                    else if ((thisType.GetProperty(property.Name).GetValue(this, null) == null) || (otherType.GetProperty(property.Name).GetValue(comparisonObject, null) == null))
                    {
                        // Reached only when exactly one side is null, for example a null
                        // materialType against an empty one. Value-type properties are boxed and
                        // never null, so they never land here.
                        comparisons.Add(
                            new DarwinComparisonResult(MEDesign.ApplicationSetup.ObjectIsNullMessage,
                                                        thisType.GetProperty(property.Name).GetValue(this, null),
                                                        otherType.GetProperty(property.Name).GetValue(comparisonObject, null),
                                                        MEDesign.ApplicationSetup.GetObjectDisplayRelator(
                                                            this.GetType(), property.Name)));
                    }
                    else if (thisType.GetProperty(property.Name).GetValue(this, null).ToString() != otherType.GetProperty(property.Name).GetValue(comparisonObject, null).ToString())
                    {
                        // Both values are non-null here, and only their ToString text is compared.
                        // For doubles, 2.0 and 2 both give "2" and match, while 2.0 and 2.1 give a
                        // NotEqualMessage result carrying both boxed values.
                        comparisons.Add(
                            new DarwinComparisonResult( MEDesign.ApplicationSetup.NotEqualMessage,
                                                        thisType.GetProperty(property.Name).GetValue(this, null),
                                                        otherType.GetProperty(property.Name).GetValue(comparisonObject, null),
                                                        MEDesign.ApplicationSetup.GetObjectDisplayRelator(
                                                            this.GetType(), property.Name)));
                    }
                }
            }
            else
            {
                // Thrown rather than returning partial results, so a caller receives either a
                // complete list or the exception.
                throw new ArgumentException("Comparison object must be of the same type.", "comparisonObject");
            }
            // The list is empty when every property matches or is null on both sides.
            return comparisons;
        }

        #endregion
        #region Error Check
        //*****************************************************************
        /// <summary>
        /// This method checks that all field object values of this data object are set.  
        /// Fields that are not set will be placed in a generic list of field objects.
        /// A list of ErrorObjects will be returned, which 
        /// can be examined to determine whether any necessary data are missing.
        /// </summary>
        /// <param name="ob"></param>
        /// <returns>Returns a list of errors found. If no errors are found the list size is 0</returns>
        //*****************************************************************
        public List<ErrorObject> Validate(object ob)
        {
            // Collects every error in the order the checks run: scalar fields first, then list
            // entries, then thermal cracking.
            List<ErrorObject> ErrorObjects = new List<ErrorObject>();   // List of errors we will return
            // Still null for every CheckValue call below; it is assigned only once the list
            // section starts, and is then reused to hold each entry's result.
            List<ErrorObject> TempErrors = null;    // Temporary error list for passing around to other defined ErrorObjects
            ErrorObject TempError = null;

            // check all fields
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "isOptionCalcPoisson", m_bIsOptionCalcPoisson, TempErrors);
            // Only non-null results are kept, so a field that passes adds nothing to the list.
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "A", m_dA, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "absoluteVisco", m_dAbsoluteVisco, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "airVoids", m_dAirVoids, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "alpha", m_dAlpha, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "beta", m_dBeta, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "binderByWeight", m_dBinderByWeight, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            // The name passed is "effectiveBinderContent", not the property name binderContent.
            // CheckValue receives the string exactly as written here.
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "effectiveBinderContent", m_dBinderContent, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "C", m_dC, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "delta", m_dDelta, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "designAirVoids", m_dDesignAirVoids, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "designFrequency", m_dDesignFrequency, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "gamma", m_dGamma, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "heatCapacity", m_dHeatCapacity, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "kinematicVisco", m_dKinematicVisco, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "optimumBinderContent", m_dOptimumBinderContent, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "option1A", m_dOption1A, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "option1B", m_dOption1B, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "option2T", m_dOption2T, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "p200", m_dP200, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "p3_4", m_dP3_4, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "p3_8", m_dP3_8, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "p4", m_dP4, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            // Passed as "poissonRatio", while the property is named poisson.
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "poissonRatio", m_dPoisson, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "r2", m_dR2, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "r2a", m_dR2a, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            // Passed as "referenceTemperature", while the property is named refTemp.
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "referenceTemperature", m_dRefTemp, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "se", m_dSe, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "softeningTemp", m_dSofteningTemp, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "specificGravity", m_dSpecificGravity, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "thermalConductivity", m_dThermalConductivity, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "totalWeight", m_dTotalWeight, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "vts", m_dVts, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            // Passed as "asphaltBinder", while the property is named binder. The short fields from
            // here on are checked the same way as the doubles.
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "asphaltBinder", m_nBinder, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "binderType", m_nBinderType, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            // The size counts are checked as plain values; nothing here compares them with the
            // Count of the matching list.
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "brookfieldSize", m_nBrookfieldSize, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "frequencySize", m_nFrequencySize, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "analysisLevel", m_nLevelAnalysis, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "NTDSize", m_nNTDSize, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "penetrationSize", m_nPenetrationSize, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "superPaveTempSize", m_nSuperPaveTempSize, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);
            TempError = ErrorCheckValue.CheckValue(ob, "AsphaltGridObject", "temperatureSize", m_nTemperatureSize, TempErrors);
            if (TempError != null) ErrorObjects.Add(TempError);

            #region lists
            // do sublist validation
            foreach (DynamicModulusObject oDynamicModulus in this.m_listDynamicModulus)
            {
                // Each entry validates itself against the same ob, and all of its errors are
                // appended. An empty list adds nothing.
                TempErrors = oDynamicModulus.Validate(ob);
                foreach (ErrorObject oTemp in TempErrors)
                {
                    ErrorObjects.Add(oTemp);
                }
            }

            // do sublist validation
            foreach (AsphaltBrookfieldViscosity oAsphaltBrookfieldViscosity in this.m_listAsphaltBrookfieldViscosity)
            {
                // Brookfield entries are walked in their current order, which may be the sorted
                // order left by an earlier DarwinCompare.
                TempErrors = oAsphaltBrookfieldViscosity.Validate(ob);
                foreach (ErrorObject oTemp in TempErrors)
                {
                    ErrorObjects.Add(oTemp);
                }
            }
            // do sublist validation
            foreach (AsphaltNDT oAsphaltNDT in this.m_listAsphaltNDT)
            {
                // Each NDT entry's errors are appended one by one, in the order that entry returns
                // them.
                TempErrors = oAsphaltNDT.Validate(ob);
                foreach (ErrorObject oTemp in TempErrors)
                {
                    ErrorObjects.Add(oTemp);
                }
            }
            // do sublist validation
            foreach (AsphaltPenetration oAsphaltPenetration in this.m_listAsphaltPenetration)
            {
                // Penetration entries are validated the same way as the other lists.
                TempErrors = oAsphaltPenetration.Validate(ob);
                foreach (ErrorObject oTemp in TempErrors)
                {
                    ErrorObjects.Add(oTemp);
                }
            }
            // do sublist validation
            foreach (AsphaltSuperPaveBinder oAsphaltSuperPaveBinder in this.m_listAsphaltSuperPaveBinder)
            {
                // SuperPave binder entries are validated entry by entry, with the same ob passed
                // on.
                TempErrors = oAsphaltSuperPaveBinder.Validate(ob);
                foreach (ErrorObject oTemp in TempErrors)
                {
                    ErrorObjects.Add(oTemp);
                }
            }
            // do sublist validation
            foreach (CreepComplianceMatrix oCreepComlpianceMatrix in this.m_listCreepComplianceMatrix)
            {
                // Creep compliance entries are validated last among the lists, just before the
                // thermal cracking object.
                TempErrors = oCreepComlpianceMatrix.Validate(ob);
                foreach (ErrorObject oTemp in TempErrors)
                {
                    ErrorObjects.Add(oTemp);
                }
            }
            #endregion
            // do sublist validation
            TempErrors = this.m_oThermalCracking.Validate(ob);
            // The thermal cracking errors come last; that object must be non-null, because its
            // Validate is called with no check.
            foreach (ErrorObject oTemp in TempErrors)
            {
                ErrorObjects.Add(oTemp);
            }
            // Returns an empty list when no check produced an error.
            return ErrorObjects;
        }

        #endregion
        #region Tostring Methods
        //*****************************************************************
        /// <summary>
        /// Create a human readable string to identify this object.
        /// </summary>
        /// <returns>The human readable string to identify this object</returns>
        //*****************************************************************
        public override string ToString()
        {
            // Built from the base class's displayName and revisionNumber. For example, a display
            // name of "Mix A" with revision 3 gives "Mix A Revision:3", with no space after the
            // colon.
            return this.displayName + " Revision:" + this.revisionNumber.ToString();
        }


        #endregion

        // End of Class AsphaltObject
    }
}
