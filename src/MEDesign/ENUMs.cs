/*
 * Defines the named value sets used across MEDesign. Many members carry explicit numbers, and
 * several sets skip values or start at 1, so a stored integer maps to a member only if that number
 * is listed.
 */
namespace MEDesign
{
    /**
     * ENUMERATIONS
     */
    #region Enumerations

    public enum eAnalysisType {
        /// <summary>
        /// Values run 0 to 6, then jump to 31; 7 to 30 and 39 have no member, so casting such an
        /// int gives an unnamed value that Enum.IsDefined rejects.
        /// </summary>
        FLEXIBLE = 0,
        JPCP = 1,
        CRCP = 2,
        FLEXIBLE_RESTORE = 3,
        JPCP_RESTORE = 4,
        CRCP_RESTORE = 5,
        SEMI_RIGID = 6,
        JPCP_JPCP = 31,
        JPCP_CRCP = 32,
        CRCP_CRCP = 33,
        CRCP_JPCP = 34,
        PCC_CRCP = 35,
        PCC_JPCP = 36,
        JPCP_ACC = 37,
        CRCP_ACC = 38,
        ACC_ACC = 40,
        ACC_JPCP = 41,
        ACC_CRCP = 42,
        ACC_FRAC_JPCP = 43,
        ACC_FRAC_CRCP = 44,
        ACC_ACC_SEAL = 45,
        ACC_ACC_INTERLAYER = 46,
        ACC_ACC_SEMIRIGID = 47
    }

    public enum eAnalysisGroup
    {
        Flexible = 0,
        Rigid_JPCP = 1,
        Rigid_CRCP = 2
    }

    public enum eMonth
    {
        /// <summary>
        /// Starts at 1, so each value equals the calendar month number that DateTime.Month returns,
        /// e.g. December is 12.
        /// </summary>
        January = 1,
        February = 2,
        March = 3,
        April = 4,
        May = 5,
        June = 6,
        July = 7,
        August = 8,
        September = 9,
        October = 10,
        November = 11,
        December = 12
    }

    /// <summary>
    /// Shares names with eCRCPErosionSubBase but not numbers: STABILIZED is 1 here and 0 there, so
    /// convert between the two by name, not by casting the int.
    /// </summary>
    public enum eCRCPErosion { AC = 0, STABILIZED = 1, AGGREGATE = 2, NONE = 3 };

    public enum eCRCPErosionSubBase { STABILIZED = 0, AGGREGATE = 1, NONE = 2 }

    public enum eCRCPErosionEquation { AC_STAB = 0, AC_AGG = 1, AC_NONE = 2, STAB_STAB = 3, STAB_AGG = 4, STAB_NONE = 5, AGG_NONE = 6, NONE_NONE = 7 };

    public enum eCuringMethod
    {
        MOIST = 0,
        AIR = 1,
        OUTSIDE_EXPOSURE = 2,
        STEAM = 3,
        COMPOUND = 4
    }

    public enum eCementType
    {
        /// <summary>
        /// Starts at 1, so a default 0 matches no cement type.
        /// </summary>
        TYPE1 = 1,
        TYPE2 = 2,
        TYPE3 = 3
    }

    public enum eCSBType
    {
        UNBONDED_PCC = 0,
        FLEXIBLE = 1,
        RIGID = 2
    }

    public enum eModulusType
    {
        MODULUS = 0,
        CBR = 1,
        RVALUE = 2,
        LAYER_AI = 3,
        DCP = 4,
        PI_GRAD = 5
    }

    public enum eSlabUsage
    {
        URBAN = 0,
        RURAL = 1
    }

    public enum eModulusMethod
    {
        LORBEFEN = 0,
        SEASONAL = 1,
        REPRESENTATIVE = 2
    }

    public enum eLevel
    {
        /// <summary>
        /// Each value equals its level number.
        /// </summary>
        Level1 = 1,
        Level2 = 2,
        Level3 = 3
    }

    public enum ePCCDayType
    {
        Day7 = 0,
        Day14 = 1,
        Day28 = 2,
        Day90 = 3,
        Year20 = 4,
        /// <summary>
        /// DayMax follows the last real entry, and its value of 5 equals the number of entries
        /// before it.
        /// </summary>
        DayMax = 5
    }

    public enum ePCCParmType
    {
        Modulus = 0,
        Rupture = 1,
        Compress = 2,
        /// <summary>
        /// ParmMax follows the same pattern: 3 equals the number of parameter types before it.
        /// </summary>
        ParmMax = 3
    }

    public enum eLayerType
    {
        PCC = 0,
        Flexible = 1,
        Cement_Base = 2,
        Stabilized = 3,
        NonStabilized = 4,
        Subgrade = 5,
        Bedrock = 6
    }

    public enum eErodability
    {
        /// <summary>
        /// Values rise from 1 to 5 as resistance to erosion falls.
        /// </summary>
        EXTREME_RESIST = 1,
        VERY_RESIST = 2,
        RESIST = 3,
        FAIR_ERODE = 4,
        VERY_ERODE = 5
    }

    public enum eAxleType
    {
        /// <summary>
        /// Each value equals the number of axles in the group, from single (1) to quad (4).
        /// </summary>
        SINGLE = 1,
        TANDEM = 2,
        TRIDEM = 3,
        QUAD = 4
    }

    public enum eFacilityType
    {
        FREEWAY = 0,
        MULTILANE = 1,
        TWOLANE = 2
    }

    public enum ePCCBaseType
    {
        ASPHALT = 0,
        GRANULAR = 1,
        LTB = 2,
        CTB = 3,
        /// <summary>
        /// Jumps from 3 to 7; values 4 to 6 have no member.
        /// </summary>
        JPCP_OVERLAY = 7
    }

    public enum eInfiltration
    {
        NEG = 0,
        MINOR = 1,
        MODERATE = 2,
        EXTREME = 3
    }

    public enum ePopulationDensity
    {
        /// <summary>
        /// Same names and numbers as eSlabUsage.
        /// </summary>
        URBAN = 0,
        RURAL = 1
    }

    public enum eBinderType
    {
        AC2_5 = 0,
        AC5 = 1,
        AC10 = 2,
        AC20 = 3,
        AC30 = 4,
        AC40 = 5,
        PEN40 = 6,
        PEN60 = 7,
        PEN85 = 8,
        PEN120 = 9,
        PEN200 = 10
    }

    public enum eBinderGrade
    {
        SUPERPAVE = 0,
        PENETRATION = 1,
        VISCOSITY = 2,
        SUPERPAVE_TEST = 3,
        CONVENTIONAL_TEST = 4
    }

    public enum HelpOptions
    {
        Server_HTML = 0,
        Local_HTML = 1,
        Local_PDF = 2
    }

    public enum eCalibrationType { NEW = 0, RESTORE = 1, BOUNDED = 2, UNBOUNDED = 3, FLEXIBLE_NEW = 4, FLEXIBLE_REHAB = 5, UNKNOWN = 6 };

    public enum eMaterial
    {
        /// <summary>
        /// Values 20 to 24 and 35 to 39 have no member.
        /// </summary>
        PCC_JPCP = 0,
        PCC_CRCP = 1,
        ASPHALT = 2,
        ASPHALT_BASE = 3,
        HOT_MIX_AC_OPEN = 4,
        HOT_HOT_MIX_SAND = 5,
        COLD_MIX_PLANT = 6,
        COLD_MIX_RECYCLED = 7,
        SOIL_GRAVEL = 8,
        SOIL_LOOSE_SANDS = 9,
        SOIL_DENSE_SANDS = 10,
        SOIL_SAND_SILT = 11,
        SOIL_SAND_CLAY = 12,
        SOIL_SILT = 13,
        CLAY_HPI_DRY = 14,
        CLAY_HPI_MOIST = 15,
        CLAY_HPI_WET = 16,
        CLAY_LPI_DRY = 17,
        CLAY_LPI_MOIST = 18,
        CLAY_LPI_WET = 19,
        STABILIZED_BASE = 25,
        CTB_CEMENT = 26,
        CTB_SOIL_CEMENT = 27,
        CTB_LIME = 28,
        CTB_FLYASH = 29,
        CTB_MODIFIED = 30,
        BEDROCK_SOLID = 31,
        BEDROCK_FRACTURED = 32,
        EXISTING_JPCP = 33,
        EXISTING_CRCP = 34,
        EXISTING_AC = 40,
        FRAC_CRCP = 41,
        FRAC_JPCP = 42
    }

    // used to determine interface update selection
    public enum eAutomaticUpdate { CheckForUpdates = 0, AutoDownloadAndAutoInstall = 1, AutoDownloadAndChooseInstall = 2, NeverCheck = 3 }

    /// <summary>
    /// Unnumbered members count up from Individual = 0, so Site is 1 and Unknown is 8.
    /// InstallationType gives its first four names the same numbers, but its Unknown is 4, so
    /// casting a LicenseType past Citrix does not land on the matching name.
    /// </summary>
    public enum LicenseType { Individual = 0, Site, Educational, Citrix, Evaluation, Training, International_Individual, International_Site, Unknown }

    public enum InstallationType { Individual = 0, Site, Educational, Citrix, Unknown }

    /// <summary>
    /// Numbered 0 to 4 implicitly, in the order written.
    /// </summary>
    public enum TrafficDefaultSelection { UseNchrp1Dash37A = 0, LttpGlobal, LttpHeavy, LttpTypical, LttpLight }

    /// <summary>
    /// The only member is 1, so a default 0 does not read as Ready.
    /// </summary>
    public enum DataObjectStatus { Ready = 1 }

    /// <summary>
    /// Values start at 1, so a default-initialised field holds 0, which matches no named rating.
    /// </summary>
    public enum eRehabRate
    {
        EXCELLENT = 1,
        GOOD = 2,
        FAIR = 3,
        POOR = 4,
        VERYPOOR = 5
    }

    public enum eSealantType
    {
        /// <summary>
        /// NONE is 0, so an uninitialised field means no sealant.
        /// </summary>
        NONE = 0,
        PREFORMED = 1
    }

    public enum eShoulderType
    {
        SEPARATE = 0,
        MONOLITH = 1,
        ASPHALT = 2,
        GRANULAR = 3
    }

    public enum eTerrainType
    {
        LEVEL = 0,
        ROLLING = 1
    }

    /// <summary>
    /// Values equal their class numbers, so casting an int class number gives the member directly;
    /// classes below 4 have no member.
    /// </summary>
    public enum eTrafficClass
    {
        Class4 = 4,
        Class5 = 5,
        Class6 = 6,
        Class7 = 7,
        Class8 = 8,
        Class9 = 9,
        Class10 = 10,
        Class11 = 11,
        Class12 = 12,
        Class13 = 13
    }

    public enum eTrafficGrowth
    {
        None = 0,
        Linear = 1,
        Compound = 2
    }

    public enum eUnitType
    {
        /// <summary>
        /// METRIC is 0 and is therefore the default for an uninitialised field, whereas
        /// ApplicationSetup.UnitType starts at ENGLISH explicitly.
        /// </summary>
        METRIC = 0,
        ENGLISH = 1
    }

    public enum loginTypeMessage
    {
        /// <summary>
        /// Starts at 1, so a default 0 matches no login result.
        /// </summary>
        invalidadmin = 1,
        invalidnonadmin = 2,
        validfirst = 3,
        validnonadmin = 4,
        validadmin = 5
    }

    #endregion
}
