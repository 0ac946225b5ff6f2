/*
 * Shared constants for inputs: upper and lower bounds for climate, year and design-life values,
 * small code numbers for LORBEFEN options, and a numeric tolerance.
 */
namespace MEDesign
{
    public static class ApplicationConsts
    {
        public const char charDegree = 'º';
        /// <summary>
        /// Codes in different option groups reuse the same numbers (DAILY, FHWAFILE and
        /// SWCC_Gardner are all 0), so a stored short only has meaning together with its group.
        /// </summary>
        public const short LORBEFEN_DAILY = 0;
        public const short LORBEFEN_DGDFILE = 1;
        public const short LORBEFEN_FHWAFILE = 0;
        public const short LORBEFEN_Hourly = 1;
        public const short LORBEFEN_SWCC_Fredlund = 2;
        public const short LORBEFEN_SWCC_Gardner = 0;
	    public const int MAX_DESIGN_LIFE = 100;
	    public const double MAX_HUMIDITY = 100.0;
	    public const double MAX_METRIC_RAINFALL = 250.0;
	    /// <summary>
	    /// The METRIC limits pair with the unprefixed ones: 60 here and 140 in MAX_TEMPERATURE are
	    /// the same temperature in °C and °F.
	    /// </summary>
	    public const double MAX_METRIC_TEMPERATURE = 60.0;
	    public const double MAX_METRIC_TEMPERATURE_CHANGE = 16.7;
	    public const double MAX_METRIC_WINDSPEED = 160.0;
	    /// <summary>
	    /// 1200 equals MAX_DESIGN_LIFE of 100 years times 12 months.
	    /// </summary>
	    public const int MAX_MONTH = 1200;
	    public const double MAX_RAINFALL = 10.0;
	    public const double MAX_SUNSHINE = 100.0;
	    public const double MAX_TEMPERATURE = 140.0;
	    public const double MAX_TEMPERATURE_CHANGE = 30.0;
	    public const double MAX_WINDSPEED = 100.0;
	    public const int MAX_YEAR = 2100;
	    public const double MIN_HUMIDITY = 0.0;
	    public const double MIN_METRIC_TEMPERATURE = -60.0;
	    public const double MIN_RAINFALL = 0.0;
	    public const double MIN_SUNSHINE = 0.0;
	    public const double MIN_TEMPERATURE = -100.0;
	    public const double MIN_WATERTABLE = 0.0;
	    public const double MIN_WINDSPEED = 0.0;
	    public const int MIN_YEAR = 1900;
	    public const double TOLERANCE = 0.0000000001;
        public const short UNBOUND_WATERCONTENT = 10;
    }
}
