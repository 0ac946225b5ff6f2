/*
 * Holds climate figures: twelve monthly air temperatures and twelve monthly humidities, annual
 * rain and temperature, and freezing, wet and freeze-thaw day counts. It also holds water-table
 * and seasonal water values, a seasonal-water flag, and latitude, longitude and elevation. Each
 * value sits in a private field behind a plain get/set property, and the copy constructor copies
 * them field by field. DarwinCompare normalises null lists on both objects. CompareProperties then
 * walks every public property by reflection and reports values that differ after two-decimal
 * formatting. Validate hands each field, with a grid-object name and a property key, to
 * ErrorCheckValue.CheckValue and collects the non-null results.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using MEDesign;

namespace DarwinDataObjects
{
    /// <summary>
    /// Every public property, inherited ones included, takes part in the reflected comparison, so
    /// adding a property here also adds it to DarwinCompare's output.
    /// </summary>
    public class ClimateData : DarwinObject ,IDarwinComparison, IErrorCheck
    {
        /// <summary>
        /// Monthly air temperatures. Like the other doubles without an initialiser, they start at
        /// 0.
        /// </summary>
        private double m_dAirTempJan , m_dAirTempFeb , m_dAirTempMar , m_dAirTempApr , m_dAirTempMay , m_dAirTempJun , m_dAirTempJul	, m_dAirTempAug , m_dAirTempSep , m_dAirTempOct	, m_dAirTempNov , m_dAirTempDec;
        /// <summary>
        /// Annual and seasonal figures and location. The properties read and write these fields
        /// directly with no range check; ranges are only applied in Validate.
        /// </summary>
        private double m_dAnnualRain , m_dAnnualTemp , m_dDaysFreezing , m_DDaysWet , m_dFreezeThawDays	, m_dAnnualWaterTable , m_dSpringWater, m_dSummerWater , m_dFallWater , m_dWinterWater , m_dLatitude , m_dLongitude , m_dElevation;
        /// <summary>
        /// The only bool field, exposed as isSeasonalWater.
        /// </summary>
        private bool m_bIsSeasonalWater;
        /// <summary>
        /// Humidity fields start at -999 rather than 0, so a new ClimateData carries -999 in every
        /// month until set, and Validate sees that value too.
        /// </summary>
        private double m_dHumidityJan = -999 , m_dHumidityFeb = -999 , m_dHumidityMar = -999 , m_dHumidityApr = -999 , m_dHumidityMay = -999 , m_dHumidityJun = -999 , m_dHumidityJul = -999 , m_dHumidityAug = -999 , m_dHumiditySep = -999 , m_dHumidityOct = -999 , m_dHumidityNov = -999 , m_dHumidityDec = -999;

        /// <summary>
        /// Leaves every field at its initialiser: 0 or false, and -999 for the humidity months.
        /// </summary>
        public ClimateData()
        { }
        /// <summary>
        /// Copies through the source's public getters. These fields are all doubles or a bool, so
        /// later edits to either object's climate values do not show in the other.
        /// </summary>
        public ClimateData(ClimateData climatedata)
          : base(climatedata)
        {
            // A field added to the class must also be copied here, or copies will hold its default
            // value.
            m_bIsSeasonalWater = climatedata.isSeasonalWater;
            m_dAirTempApr = climatedata.airTempApr;
            m_dAirTempAug = climatedata.airTempAug;
            m_dAirTempDec = climatedata.airTempDec;
            m_dAirTempFeb = climatedata.airTempFeb;
            m_dAirTempJan = climatedata.airTempJan;
            m_dAirTempJul = climatedata.airTempJul;
            m_dAirTempJun = climatedata.airTempJun;
            m_dAirTempMar = climatedata.airTempMar;
            m_dAirTempMay = climatedata.airTempMay;
            m_dAirTempNov = climatedata.airTempNov;
            m_dAirTempOct = climatedata.airTempOct;
            m_dAirTempSep = climatedata.airTempSep;
            m_dAnnualRain = climatedata.annualRain;
            m_dAnnualTemp = climatedata.annualTemp;
            m_dAnnualWaterTable = climatedata.annualWaterTable;
            m_dDaysFreezing = climatedata.DaysFreezing;
            // DaysWet's backing field is m_DDaysWet, spelled with a capital second D.
            m_DDaysWet = climatedata.DaysWet;
            m_dElevation = climatedata.elevation;
            m_dFallWater = climatedata.fallWater;
            m_dFreezeThawDays = climatedata.freezeThawDays;
            // Humidity values are copied as they stand, including any -999 still left from
            // construction.
            m_dHumidityApr = climatedata.humidityApr;
            m_dHumidityAug = climatedata.humidityAug;
            m_dHumidityDec = climatedata.humidityDec;
            m_dHumidityFeb = climatedata.humidityFeb;
            m_dHumidityJan = climatedata.humidityJan;
            m_dHumidityJul = climatedata.humidityJul;
            m_dHumidityJun = climatedata.humidityJun;
            m_dHumidityMar = climatedata.humidityMar;
            m_dHumidityMay = climatedata.humidityMay;
            m_dHumidityNov = climatedata.humidityNov;
            m_dHumidityOct = climatedata.humidityOct;
            m_dHumiditySep = climatedata.humiditySep;
            m_dLatitude = climatedata.latitude;
            m_dLongitude = climatedata.longitude;
            m_dSpringWater = climatedata.springWater;
            m_dSummerWater = climatedata.summerWater;
            m_dWinterWater = climatedata.winterWater;
        }
        
        //Humidity
        [System.ComponentModel.ReadOnly(false)] 
        public double humidityJan
        {
            // Humidity is stored and returned exactly as given; nothing in this class limits it to
            // a range.
            get { return m_dHumidityJan; }
            set { m_dHumidityJan = value; }
        }
        /// <summary>
        /// ReadOnly(false) marks each property editable to tools that read
        /// System.ComponentModel.ReadOnlyAttribute, such as a property grid.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)] 
        public double humidityFeb
        {
            get { return m_dHumidityFeb; }
            set { m_dHumidityFeb = value; }
        }
        [System.ComponentModel.ReadOnly(false)] 
        public double humidityMar
        {
            get { return m_dHumidityMar; }
            set { m_dHumidityMar = value; }
        }
        [System.ComponentModel.ReadOnly(false)] 
        public double humidityApr
        {
            get { return m_dHumidityApr; }
            set { m_dHumidityApr = value; }
        }
        [System.ComponentModel.ReadOnly(false)] 
        public double humidityMay
        {
            get { return m_dHumidityMay; }
            set { m_dHumidityMay = value; }
        }
        [System.ComponentModel.ReadOnly(false)] 
        public double humidityJun
        {
            get { return m_dHumidityJun; }
            set { m_dHumidityJun = value; }
        }
        [System.ComponentModel.ReadOnly(false)] 
        public double humidityJul
        {
            get { return m_dHumidityJul; }
            set { m_dHumidityJul = value; }
        }
        [System.ComponentModel.ReadOnly(false)] 
        public double humidityAug
        {
            get { return m_dHumidityAug; }
            set { m_dHumidityAug = value; }
        }
        [System.ComponentModel.ReadOnly(false)] 
        public double humiditySep
        {
            get { return m_dHumiditySep; }
            set { m_dHumiditySep = value; }
        }
        [System.ComponentModel.ReadOnly(false)] 
        public double humidityOct
        {
            get { return m_dHumidityOct; }
            set { m_dHumidityOct = value; }
        }
        [System.ComponentModel.ReadOnly(false)] 
        public double humidityNov
        {
            get { return m_dHumidityNov; }
            set { m_dHumidityNov = value; }
        }
        [System.ComponentModel.ReadOnly(false)] 
        public double humidityDec
        {
            get { return m_dHumidityDec; }
            set { m_dHumidityDec = value; }
        }
        
        // Air Temp Values
        [System.ComponentModel.ReadOnly(false)] 
        public double airTempJan
        {
            // The air temperature properties expose the same fields that Validate checks under the
            // summary grid's keys, TemperatureJanuary through TemperatureDecember.
            get { return m_dAirTempJan; }
            set { m_dAirTempJan = value; }
        }
        [System.ComponentModel.ReadOnly(false)] 
        public double airTempFeb
        {
            get { return m_dAirTempFeb; }
            set { m_dAirTempFeb = value; }
        }
        [System.ComponentModel.ReadOnly(false)] 
        public double airTempMar
        {
            get { return m_dAirTempMar; }
            set { m_dAirTempMar = value; }
        }
        [System.ComponentModel.ReadOnly(false)] 
        public double airTempApr
        {
            get { return m_dAirTempApr; }
            set { m_dAirTempApr = value; }
        }
        [System.ComponentModel.ReadOnly(false)] 
        public double airTempMay
        {
            get { return m_dAirTempMay; }
            set { m_dAirTempMay = value; }
        }
        [System.ComponentModel.ReadOnly(false)] 
        public double airTempJun
        {
            get { return m_dAirTempJun; }
            set { m_dAirTempJun = value; }
        }
        [System.ComponentModel.ReadOnly(false)] 
        public double airTempJul
        {
            get { return m_dAirTempJul; }
            set { m_dAirTempJul = value; }
        }
        [System.ComponentModel.ReadOnly(false)] 
        public double airTempAug
        {
            get { return m_dAirTempAug; }
            set { m_dAirTempAug = value; }
        }
        [System.ComponentModel.ReadOnly(false)] 
        public double airTempSep
        {
            get { return m_dAirTempSep; }
            set { m_dAirTempSep = value; }
        }
        [System.ComponentModel.ReadOnly(false)] 
        public double airTempOct
        {
            get { return m_dAirTempOct; }
            set { m_dAirTempOct = value; }
        }
        [System.ComponentModel.ReadOnly(false)] 
        public double airTempNov
        {
            get { return m_dAirTempNov; }
            set { m_dAirTempNov = value; }
        }
        [System.ComponentModel.ReadOnly(false)] 
        public double airTempDec
        {
            get { return m_dAirTempDec; }
            set { m_dAirTempDec = value; }
        }
        /// <summary>
        /// annualRain is validated under the key AnnualPrecipitation, and annualTemp below under
        /// AnnualAirTemperature, not under their property names.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)] 
        public double annualRain
        {
            get { return m_dAnnualRain; }
            set { m_dAnnualRain = value; }
        }
        [System.ComponentModel.ReadOnly(false)] 
        public double annualTemp
        {
            get { return m_dAnnualTemp; }
            set { m_dAnnualTemp = value; }
        }
        /// <summary>
        /// DaysFreezing and DaysWet begin with a capital letter, unlike the other properties. The
        /// reflected comparison passes these names as they stand to GetObjectDisplayRelator.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)] 
        public double DaysFreezing
        {
            get { return m_dDaysFreezing; }
            set { m_dDaysFreezing = value; }
        }
        [System.ComponentModel.ReadOnly(false)] 
        public double DaysWet
        {
            get { return m_DDaysWet; }
            set { m_DDaysWet = value; }
        }
        /// <summary>
        /// freezeThawDays is validated under the key FreezingThawCycles.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)] 
        public double freezeThawDays
        {
            get { return m_dFreezeThawDays; }
            set { m_dFreezeThawDays = value; }
        }
        /// <summary>
        /// annualWaterTable is validated in the property grid under its own property name.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)] 
        public double annualWaterTable
        {
            get { return m_dAnnualWaterTable; }
            set { m_dAnnualWaterTable = value; }
        }
        /// <summary>
        /// The four seasonal water values are plain numbers. isSeasonalWater is stored separately,
        /// and nothing in this class ties the flag to them.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)] 
        public double springWater
        {
            get { return m_dSpringWater; }
            set { m_dSpringWater = value; }
        }
        [System.ComponentModel.ReadOnly(false)] 
        public double summerWater
        {
            get { return m_dSummerWater; }
            set { m_dSummerWater = value; }
        }
        [System.ComponentModel.ReadOnly(false)] 
        public double fallWater
        {
            get { return m_dFallWater; }
            set { m_dFallWater = value; }
        }
        [System.ComponentModel.ReadOnly(false)] 
        public double winterWater
        {
            get { return m_dWinterWater; }
            set { m_dWinterWater = value; }
        }
        /// <summary>
        /// latitude and longitude are validated under the ClimateStation object with capitalised
        /// keys, unlike the other fields.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)] 
        public double latitude
        {
            get { return m_dLatitude; }
            set { m_dLatitude = value; }
        }
        [System.ComponentModel.ReadOnly(false)] 
        public double longitude
        {
            get { return m_dLongitude; }
            set { m_dLongitude = value; }
        }
        [System.ComponentModel.ReadOnly(false)] 
        public double elevation
        {
            get { return m_dElevation; }
            set { m_dElevation = value; }
        }
        /// <summary>
        /// In the reflected comparison, isSeasonalWater formats as True or False, because the
        /// two-decimal pattern only applies to formattable values and a bool is not one.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        public bool isSeasonalWater
        {
            get { return m_bIsSeasonalWater; }
            set { m_bIsSeasonalWater = value; }
        }

        public List<DarwinComparisonResult> DarwinCompare(Object obj)
        {
            // Null lists on this instance, and after the cast on the other one, are replaced with
            // empty ones before comparing, so a null on either side stops counting as a difference.
            propertyLocked = propertyLocked ?? new List<PropertyLocked>();
            // These lists need not be equal. In the reflected pass, a non-null list formats to its
            // type name, so any two non-null lists of the same type compare as equal.
            stochastic = stochastic ?? new List<Stochastic>();
            // A null obj passes the cast and then fails at the next dereference with a
            // NullReferenceException. An object of an unrelated type fails at the cast itself.
            var comparisonObject = (ClimateData)obj;
            comparisonObject.propertyLocked = comparisonObject.propertyLocked ?? new List<PropertyLocked>();
            comparisonObject.stochastic = comparisonObject.stochastic ?? new List<Stochastic>();
            // ClimateData has no child objects to pair up, so the reflected property pass is the
            // whole comparison.
            var results = CompareProperties(comparisonObject);
    
            return results;

        }

        private List<DarwinComparisonResult> CompareProperties(ClimateData comparisonObject)
        {
            List<DarwinComparisonResult> results = new List<DarwinComparisonResult>();
            Type type = this.GetType();
            Type comparisonType = comparisonObject.GetType();
            // GetType gives the runtime type, so a subclass instance on either side fails this
            // test and throws below even though it passed the cast.
            if (type == comparisonType)
            {
                // GetProperties does not promise any particular order, so results may appear in
                // any property order.
                PropertyInfo[] properties = type.GetProperties();

                
                foreach (PropertyInfo property in properties)
                {
                    // Each property is fetched again by name for every read. A null on both sides
                    // counts as a match and adds nothing.
                    if (type.GetProperty(property.Name).GetValue(this, null) == null && comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null) == null)
                        continue;
                    // Exactly one null side gives one ObjectIsNullMessage result carrying both raw
                    // values.
                    if (type.GetProperty(property.Name).GetValue(this, null) == null || comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null) == null)
                    {
                         results.Add (new DarwinComparisonResult(ApplicationSetup.ObjectIsNullMessage, type.GetProperty(property.Name).GetValue(this, null), comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null), ApplicationSetup.GetObjectDisplayRelator(this.GetType(), property.Name)));
                        continue;
                    }
                    // Values are compared as text with two decimals in the current culture. For
                    // example, 12.344 and 12.341 both give "12.34" and match, while 12.34 and
                    // 12.36 differ and are reported.
                    if (string.Format("{0:0.00}", type.GetProperty(property.Name).GetValue(this, null)) != string.Format("{0:0.00}", comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null)))
                    {
                        // NotEqualMessage carries the raw values, not the formatted text, so the
                        // result can hold digits the test itself ignored.
                        results.Add(new DarwinComparisonResult (ApplicationSetup.NotEqualMessage, type.GetProperty(property.Name).GetValue(this, null), comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null), ApplicationSetup.GetObjectDisplayRelator(this.GetType(), property.Name)));
                        continue;
                    }

                    //match
                }
            }
            else
            {  
               // Thrown only when the runtime types differ. The second argument names the
               // parameter that was at fault.
               throw new ArgumentException("Comparison object must be of the same type.", "comparisonObject");
            }
            // Empty when every property matched at two decimals or was null on both sides.
            return results;
        }

        /// <summary>
        /// Checks each field against the range registered under a grid-object name and a property
        /// key. The keys are spelled as they stand, such as "TemperatureMarch" and the lower-case
        /// humidity names, and must match the range table exactly. Errors are returned in the order
        /// the checks are made.
        /// </summary>
        public List<ErrorObject> Validate(object ob)
        {
            // Errors are kept in check order. A check that returns null adds nothing.
            List<ErrorObject> listErrorObjects = new List<ErrorObject>();
            List<ErrorObject> listErrorObjects_Sub = null;
            // Reused for every check. Each result is tested and added before the next call
            // overwrites it.
            ErrorObject errorObject = null;
            
            // Climate property grid
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimatePropertyGridObject", "isSeasonalWater", m_bIsSeasonalWater, listErrorObjects_Sub);
            // isSeasonalWater is checked first, as a bool under the property grid key of the same
            // name.
            if (errorObject != null)
                listErrorObjects.Add(errorObject);
            
            // Climate summary grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimateSummaryGridObject", "TemperatureJanuary", m_dAirTempJan, listErrorObjects_Sub);
            // January temperature is checked under TemperatureJanuary. The next eleven checks
            // follow the same pattern, with the full month name in the key.
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate summary grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimateSummaryGridObject", "TemperatureFebruary", m_dAirTempFeb, listErrorObjects_Sub);
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate summary grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimateSummaryGridObject", "TemperatureMarch", m_dAirTempMar, listErrorObjects_Sub);
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate summary grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimateSummaryGridObject", "TemperatureApril", m_dAirTempApr, listErrorObjects_Sub);
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate summary grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimateSummaryGridObject", "TemperatureMay", m_dAirTempMay, listErrorObjects_Sub);
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate summary grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimateSummaryGridObject", "TemperatureJune", m_dAirTempJun, listErrorObjects_Sub);
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate summary grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimateSummaryGridObject", "TemperatureJuly", m_dAirTempJul, listErrorObjects_Sub);
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate summary grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimateSummaryGridObject", "TemperatureAugust", m_dAirTempAug, listErrorObjects_Sub);
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate summary grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimateSummaryGridObject", "TemperatureSeptember", m_dAirTempSep, listErrorObjects_Sub);
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate summary grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimateSummaryGridObject", "TemperatureOctober", m_dAirTempOct, listErrorObjects_Sub);
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate summary grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimateSummaryGridObject", "TemperatureNovember", m_dAirTempNov, listErrorObjects_Sub);
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate summary grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimateSummaryGridObject", "TemperatureDecember", m_dAirTempDec, listErrorObjects_Sub);
            // The twelve temperature checks run in calendar order, so any errors from them appear
            // January first.
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate summary grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimateSummaryGridObject", "AnnualPrecipitation", m_dAnnualRain, listErrorObjects_Sub);
            // annualRain's key is AnnualPrecipitation rather than the property name.
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate summary grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimateSummaryGridObject", "AnnualAirTemperature", m_dAnnualTemp, listErrorObjects_Sub);
            // annualTemp's key is AnnualAirTemperature.
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate property grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimatePropertyGridObject", "annualWaterTable", m_dAnnualWaterTable, listErrorObjects_Sub);
            // annualWaterTable is looked up in the property grid under its own name, even though
            // it sits among the summary-grid checks.
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate summary grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimateSummaryGridObject", "FreezingDegreeDays", m_dDaysFreezing, listErrorObjects_Sub);
            // DaysFreezing's key is FreezingDegreeDays in the summary grid.
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate summary grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimateSummaryGridObject", "WetDays", m_DDaysWet, listErrorObjects_Sub);
            // DaysWet's key is WetDays.
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate property grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimatePropertyGridObject", "elevation", m_dElevation, listErrorObjects_Sub);
            // elevation is looked up in the property grid under its own name.
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate property grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimatePropertyGridObject", "fallWater", m_dFallWater, listErrorObjects_Sub);
            // fallWater is checked here, while springWater, summerWater and winterWater are
            // checked last, after latitude and longitude.
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate summary grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimateSummaryGridObject", "FreezingThawCycles", m_dFreezeThawDays, listErrorObjects_Sub);
            // freezeThawDays' key is FreezingThawCycles.
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate property grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimatePropertyGridObject", "humidityApr", m_dHumidityApr, listErrorObjects_Sub);
            // Humidity checks run in alphabetical order of the month abbreviation (Apr, Aug, Dec,
            // Feb, Jan, Jul, Jun, Mar, May, Nov, Oct, Sep), so their errors do not appear in
            // calendar order.
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate property grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimatePropertyGridObject", "humidityAug", m_dHumidityAug, listErrorObjects_Sub);
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate property grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimatePropertyGridObject", "humidityDec", m_dHumidityDec, listErrorObjects_Sub);
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate property grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimatePropertyGridObject", "humidityFeb", m_dHumidityFeb, listErrorObjects_Sub);
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate property grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimatePropertyGridObject", "humidityJan", m_dHumidityJan, listErrorObjects_Sub);
            // A humidity month never set is passed as -999, its initial value.
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate property grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimatePropertyGridObject", "humidityJul" , m_dHumidityJul, listErrorObjects_Sub);
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate property grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimatePropertyGridObject", "humidityJun", m_dHumidityJun, listErrorObjects_Sub);
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate property grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimatePropertyGridObject", "humidityMar", m_dHumidityMar, listErrorObjects_Sub);
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate property grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimatePropertyGridObject", "humidityMay", m_dHumidityMay, listErrorObjects_Sub);
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate property grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimatePropertyGridObject", "humidityNov", m_dHumidityNov, listErrorObjects_Sub);
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate property grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimatePropertyGridObject", "humidityOct", m_dHumidityOct, listErrorObjects_Sub);
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate property grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimatePropertyGridObject", "humiditySep", m_dHumiditySep, listErrorObjects_Sub);
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate station       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimateStation", "Latitude" , m_dLatitude, listErrorObjects_Sub);
            // Latitude's range must be registered under ClimateStation with the capitalised key
            // Latitude, not under either climate grid.
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate station       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimateStation", "Longitude" , m_dLongitude, listErrorObjects_Sub);
            // Longitude follows the same rule as Latitude, with the key Longitude.
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate property grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimatePropertyGridObject", "springWater" , m_dSpringWater, listErrorObjects_Sub);
            // The remaining three seasonal water values close the list of checks.
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate property grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimatePropertyGridObject", "summerWater" , m_dSummerWater, listErrorObjects_Sub);
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Climate property grid       
            errorObject = ErrorCheckValue.CheckValue(ob, "ClimatePropertyGridObject", "winterWater" , m_dWinterWater, listErrorObjects_Sub);
            if (errorObject != null)
                listErrorObjects.Add(errorObject);

            // Holds at most 38 errors, one for each field checked above.
            return listErrorObjects;
        }
    }
}
