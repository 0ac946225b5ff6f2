/*
 * Multiplication factors between English and SI units, grouped by quantity. A name X_TO_Y reads
 * as: a value in X times the constant gives Y, so 10 ft × FT_TO_M = 3.048 m, and dividing goes the
 * other way.
 */
namespace MEDesign
{
    public static class ConvertConsts
    {
        #region length conversions

        /// <summary>
        /// The international foot is defined as exactly 0.3048 m.
        /// </summary>
        public const double FT_TO_M = 0.3048;

        public const double FT_TO_IN = 12;

        public const double FT2_TO_M2 = 0.0929030400001; // this is REALLY in M2/FT2

        public const double FT3_TO_M3 = 0.02831684659;

        public const double IN_TO_CM = 2.54;

        public const double IN_TO_MM = 25.4;

        public const double IN_TO_M = 0.0254;

        public const double FT_TO_CM = 30.48;

        /// <summary>
        /// The 1.0 forces floating-point division; integer 1 / 12 would be 0.
        /// </summary>
        public const double IN_TO_FT = 1.0 / 12;

        public const double MILE_TO_FT = 5280;

        /// <summary>
        /// Equals MILE_TO_FT × FT_TO_M: 5280 × 0.3048 = 1609.344.
        /// </summary>
        public const double MILE_TO_M = 1609.344;

        public const double MILE_TO_KM = 1.609344;

        #endregion length conversions

        #region mass conversions

        public const double MG_TO_LB = 2204.62262185;

        /// <summary>
        /// The international pound is defined as exactly 0.45359237 kg.
        /// </summary>
        public const double LB_TO_KG = 0.45359237;

        public const double LBS_TO_NEWTONS = 4.44822162;

        public const double KT_TO_KG = 2.26796185E-07d;

        public const double SLUG_TO_KG = 14.59;

        public const double GRAINS_T0_KG = 64.79891E-06;

        #endregion mass conversions

        #region density conversions

        public const double SLUGPFT3_TO_KGPM3 = 515.3788183932004;

        #endregion density conversions

        #region volume conversions

        public const double LTR_TO_GAL = 0.2641720023908;

        /// <summary>
        /// Reciprocal of LTR_TO_GAL: 1 / 3.7854125 ≈ 0.264172.
        /// </summary>
        public const double GAL_TO_LTR = 3.7854125;

        public const double LTR_TO_M3 = 0.001;

        #endregion volume conversions

        #region velocity conversions

        public const double MS_TO_KNOTS = 1.94401244168;

        /// <summary>
        /// Roughly the reciprocal of MS_TO_KNOTS: 1 / 0.5144 ≈ 1.94401.
        /// </summary>
        public const double KNOTS_TO_MS = 0.5144;

        #endregion velocity conversions

        #region stress conversions

        /// <summary>
        /// About 1 / 6894.7573, the number of pascals in one psi, so it agrees with PSI_TO_KPA.
        /// </summary>
        public const double PA_TO_PSI = 1.4503774E-4;

        public const double PSI_TO_KPA = 6.8947573;

        /// <summary>
        /// PSI_TO_KPA divided by 1000.
        /// </summary>
        public const double PSI_TO_MPA = 6.8947573E-03;

        public const double GPA_TO_KSI = 145.03773773;

        public const double PSI_TO_DYNCM2 = 68947.5729316836;

        public const double MPA_TO_PSF = 20885.43423;

        public const double PSI_TO_KBAR = 6.8947573E-05;

        #endregion stress conversions

        #region weight conversions

        public const double LB_YD3_TO_KG_M3 = 0.59327641875;

        public const double LB_FT3_TO_KG_M3 = 16.01846331;

        public const double LB_FT3_TO_KN_M3 = 0.157087464;

        public const double LB_IN_TO_KPA_MM = 2.7E-01;

        #endregion weight conversions

        #region energy conversions

        public const double MJ_TO_BTU = 947.8171;

        /// <summary>
        /// MJ_TO_BTU divided by 10^6.
        /// </summary>
        public const double J_TO_BTU = 0.0009478171;

        public const double MJ_TO_ERG = 1.0E+13;

        /// <summary>
        /// An erg and a dyne-centimetre are the same unit, so this equals MJ_TO_ERG (1 MJ = 10^13
        /// erg).
        /// </summary>
        public const double MJ_TO_DYNECM = 1.0E+13;

        #endregion energy conversions

        #region power conversions

        public const double BTU_TO_WMK = 1.729577206; //( BTU / SEC / Fº) to (W/m-K)

        public const double BTU_TO_JKG = 4186.8; //( BTU / SEC / Fº) to (J/kg)

        #endregion power conversions

        #region velocity and time conversions

        public const double MPH_TO_KPH = 1.609344;

        /// <summary>
        /// 0.3048 / 3600, which turns feet per hour into metres per second.
        /// </summary>
        public const double FTPHR_T0_MPS = 8.466666666666667E-05;

        /// <summary>
        /// Same value as FT_TO_M, because the time unit is the same on both sides.
        /// </summary>
        public const double FT_SEC_TO_M_SEC = 0.3048;

        #endregion velocity and time conversions

        #region viscosity conversions

        public const double POISE_TO_PASEC = 1.0E-01;

        public const double CENTISTOKE_TO_CENTISTOKE = 1.0;

        #endregion viscosity conversions

        #region bending moment conversions

        public const double IN_MILE_TO_M_KM = 0.0157828283; //in-mile / mile / sqft to m-m /m /m2

        #endregion bending moment conversions

        #region freezing index

        /// <summary>
        /// 1.8 is the size of a Celsius degree in Fahrenheit degrees (9/5), the inverse of F_TO_C.
        /// </summary>
        public const double COEF_THERMAL_EN_TO_SI = 1.8;

        #endregion freezing index

        #region time duration conversions

        /// <summary>
        /// Declared float rather than double, so arithmetic that uses only these two values runs in
        /// float precision.
        /// </summary>
        public const float HOUR_TO_MIN = 60;

        public const float DAY_TO_HR = 24;

        #endregion time duration conversions

        #region activity conversion

        public const double CI_TO_BQ = 3.7000037E+10; //(Bequerels/Curie)

        #endregion activity conversion

        #region angles conversions

        /// <summary>
        /// π / 180; RAD_TO_DEG below is its inverse, 180 / π.
        /// </summary>
        public const double DEG_TO_RAD = 1.745329251994E-02;

        public const double RAD_TO_DEG = 57.2957795131;

        #endregion angles conversions

        #region temperature conversions

        /// <summary>
        /// Scale factor only; a full conversion is (F − 32) × F_TO_C, e.g. 212 °F gives 180 × 5/9 =
        /// 100 °C.
        /// </summary>
        public const double F_TO_C = 5.0 / 9.0;

        /// <summary>
        /// Added to a Fahrenheit reading to give Rankine, e.g. 32 °F becomes 491.7 °R.
        /// </summary>
        public const double RANKINE = 459.7;

        #endregion temperature conversions
    }
}
