/*
 * Holds one day of climate data (date, sunrise, sunset, solar radiation and a list of hourly
 * records) and converts it to and from a text block. The first line of that block carries the
 * daily values and each following line carries one hour. Setting dailyRecord parses that text and
 * reading it rebuilds the text from the fields, so the stored fields are the only source of truth.
 * The parameterless constructor reads range limits for the three daily values into static fields
 * that every instance shares; the static CheckValue and the instance Validate read them later, so
 * those range tests only fire after such a construction. CheckDailyRecord tests the hourly data
 * against fixed unit-dependent limits and an hour-to-hour temperature jump test, while
 * DarwinCompare pairs hours by sorted hour number and then compares the public properties by their
 * text.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Linq;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Reflection;

using DarwinObjects;
using DarwinTrace;
using MEDesign;
using Microsoft.VisualBasic;


namespace DarwinDataObjects {
    /// <summary>
    /// Instance state is the daily values and the hour list; the range limits live in static fields
    /// common to all instances, so loading them for one record changes them for every record.
    /// </summary>
    public class ClimateRecord : IDarwinComparison, IErrorCheck {
        /// <summary>
        /// Carried only by the recordid property: neither text form includes it, and the copy
        /// constructor leaves it at 0.
        /// </summary>
        private long m_nRecordid = 0;

        /// <summary>
        /// Keeps the last text given to the dailyRecord setter; the getter never returns it but
        /// rebuilds text from the fields.
        /// </summary>
        private string m_strDailyRecord = "";
        /// <summary>
        /// Starts at the current date and time, but only month, day and year reach the text form,
        /// so a parse round trip resets the time of day to midnight.
        /// </summary>
        private DateTime m_dateRecordDate = System.DateTime.Now;
        private Double m_dSunrise = 0;
        private Double m_dSunset = 0;
        private Double m_dSolarRadiation = 0;

        /// <summary>
        /// Hours in the order they were added or parsed; DarwinCompare re-sorts this list in place
        /// by hour.
        /// </summary>
        private List<HourlyClimateRecord> m_listHourRecord = new List<HourlyClimateRecord>();

        /// <summary>
        /// Null until the parameterless constructor loads them; a lifted comparison of a double
        /// against a null limit is false, so an unloaded limit never raises a range error in
        /// CheckValue.
        /// </summary>
        static private Double? m_dRecommendedMaximumWarning_solarRadiation = null;
        static private Double? m_dRecommendedMinimumWarning_solarRadiation = null;
        static private Double? m_dAbsoluteMaximumWarning_solarRadiation = null;
        static private Double? m_dAbsoluteMinimumWarning_solarRadiation = null;

        static private Double? m_dRecommendedMaximumWarning_sunrise = null;
        static private Double? m_dRecommendedMinimumWarning_sunrise = null;
        static private Double? m_dAbsoluteMaximumWarning_sunrise = null;
        static private Double? m_dAbsoluteMinimumWarning_sunrise = null;

        static private Double? m_dRecommendedMaximumWarning_sunset = null;
        static private Double? m_dRecommendedMinimumWarning_sunset = null;
        static private Double? m_dAbsoluteMaximumWarning_sunset = null;
        static private Double? m_dAbsoluteMinimumWarning_sunset = null;

        /// <summary>
        /// Working set that CheckValue fills from one of the three groups above before testing a
        /// value; as statics they are shared by all callers, and a property name other than the
        /// three leaves whatever the previous call put here.
        /// </summary>
        static private Double? m_dRecommendedMaximumWarning = null;
        static private Double? m_dRecommendedMinimumWarning = null;
        static private Double? m_dAbsoluteMaximumWarning = null;
        static private Double? m_dAbsoluteMinimumWarning = null;

        /// <summary>
        /// Appended to the value's text, so an input of "abc" yields "abc is not a number".
        /// </summary>
        static private string m_strNotANumber = " is not a number";
        static private string m_strNull = "value is null.";

        //BEGIN ClimateRecord

        public ClimateRecord() {
            // Every construction reloads the shared limits, so the latest record built this way
            // sets them for all records; a property whose lookup returns null keeps the limits it
            // already had.
            InterfaceRangeObject irangeobj;

            irangeobj = GetValues("ClimateRecord", "solarRadiation");
            if (irangeobj != null) {
                m_dRecommendedMaximumWarning_solarRadiation = irangeobj.RecommendedMaximum;
                m_dRecommendedMinimumWarning_solarRadiation = irangeobj.RecommendedMinimum;
                m_dAbsoluteMaximumWarning_solarRadiation = irangeobj.AbsoluteMaximum;
                m_dAbsoluteMinimumWarning_solarRadiation = irangeobj.AbsoluteMinimum;
            }
            irangeobj = GetValues("ClimateRecord", "sunrise");
            if (irangeobj != null) {
                m_dRecommendedMaximumWarning_sunrise = irangeobj.RecommendedMaximum;
                m_dRecommendedMinimumWarning_sunrise = irangeobj.RecommendedMinimum;
                m_dAbsoluteMaximumWarning_sunrise = irangeobj.AbsoluteMaximum;
                m_dAbsoluteMinimumWarning_sunrise = irangeobj.AbsoluteMinimum;
            }
            irangeobj = GetValues("ClimateRecord", "sunset");
            if (irangeobj != null) {
                m_dRecommendedMaximumWarning_sunset = irangeobj.RecommendedMaximum;
                m_dRecommendedMinimumWarning_sunset = irangeobj.RecommendedMinimum;
                m_dAbsoluteMaximumWarning_sunset = irangeobj.AbsoluteMaximum;
                m_dAbsoluteMinimumWarning_sunset = irangeobj.AbsoluteMinimum;
            }
        }
        /// <summary>
        /// Copies the daily values and the hour list reference, then sets dailyRecord from the
        /// source's rebuilt text; that setter replaces the list with a new one parsed from the text
        /// and re-reads the daily values, so a sunrise of 6.12345 comes back as 6.123. recordid is
        /// not copied and the shared limits are not reloaded.
        /// </summary>
        public ClimateRecord(ClimateRecord climaterec) {
            m_dateRecordDate = climaterec.recordDate;
            m_dSolarRadiation = climaterec.solarRadiation;
            m_dSunrise = climaterec.sunrise;
            m_dSunset = climaterec.sunset;
            m_listHourRecord = climaterec.hourClimateRecord;
            m_strDailyRecord = climaterec.dailyRecord;
        }
        /// <summary>
        /// Leaves the shared limits as they are and the hour list empty.
        /// </summary>
        public ClimateRecord(DateTime date, Double dSolarRadiation, double dSunRise,
            double dSunSet) {
            m_dateRecordDate = date;
            m_dSolarRadiation = dSolarRadiation;
            m_dSunrise = dSunRise;
            m_dSunset = dSunSet;
        }
        /// <summary>
        /// XmlIgnore on this and the other field-backed properties leaves dailyRecord as the one
        /// property here that XmlSerializer writes, so the daily values and hours are saved and
        /// restored through its text and the setter's parse.
        /// </summary>
        [XmlIgnore()]
        [ReadOnly(false)]

        public DateTime recordDate {
            get {
                return m_dateRecordDate;
            }
            set {
                m_dateRecordDate = value;
            }
        }

        [XmlIgnore()]
        [ReadOnly(false)]

        public double sunrise {
            get {
                return m_dSunrise;
            }
            set {
                m_dSunrise = value;
            }
        }

        [XmlIgnore()]
        [ReadOnly(false)]

        public long recordid {
            get {
                return m_nRecordid;
            }
            set {
                m_nRecordid = value;
            }
        }

        [XmlIgnore()]
        [ReadOnly(false)]

        public double sunset {
            get {
                return m_dSunset;
            }
            set {
                m_dSunset = value;
            }
        }

        [XmlIgnore()]
        [ReadOnly(false)]

        public double solarRadiation {
            get {
                return m_dSolarRadiation;
            }
            set {
                m_dSolarRadiation = value;
            }
        }

        /// <summary>
        /// The getter hands out the live list, so a caller that adds to or sorts it changes this
        /// record directly.
        /// </summary>
        [XmlIgnore()]
        [ReadOnly(false)]

        public List<HourlyClimateRecord> hourClimateRecord {
            get {
                return m_listHourRecord;
            }
            set {
                m_listHourRecord = value;
            }
        }

        /// <summary>
        /// A get after a set returns text rebuilt from the parsed fields, not the string that was
        /// set, so values come back rounded to three decimals and in this class's spacing.
        /// </summary>
        public string dailyRecord {
            get {
                return CreateDailyRecord();
            }
            set {
                m_strDailyRecord = value;
                ParseDailyRecord();
            }
        }
        /// <summary>
        /// For month 3, day 7, sunrise 6.5, sunset 18.25 and solar radiation 420, the first line is
        /// "3 7 " plus the year, then " 6.500 18.250 420.000" and "\r\n". Each hour record's
        /// ToString text follows with no separator added here. "f3" uses the current culture, so
        /// the decimal mark can differ by machine.
        /// </summary>
        private string CreateDailyRecord() {
            string strDailyRecord;

            strDailyRecord = m_dateRecordDate.Month + " " +
                m_dateRecordDate.Day + " " +
                m_dateRecordDate.Year + " " +
                m_dSunrise.ToString("f3") + " " +
                m_dSunset.ToString("f3") + " " +
                m_dSolarRadiation.ToString("f3") + "\r\n";

            foreach (HourlyClimateRecord hourrec in m_listHourRecord) {
                strDailyRecord += hourrec.ToString();
            }
            return strDailyRecord;
        }
        /// <summary>
        /// Writes the same first line as CreateDailyRecord, but each hour contributes
        /// LORBEFENInputHour() instead of ToString(), so only the hour lines differ between the two
        /// formats.
        /// </summary>
        public string CreateLORBEFENDailyRecord() {
            string strDailyRecord;

            strDailyRecord = m_dateRecordDate.Month + " " +
                m_dateRecordDate.Day + " " +
                m_dateRecordDate.Year + " " +
                m_dSunrise.ToString("f3") + " " +
                m_dSunset.ToString("f3") + " " +
                m_dSolarRadiation.ToString("f3") + "\r\n";

            foreach (HourlyClimateRecord hourrec in m_listHourRecord) {
                strDailyRecord += hourrec.LORBEFENInputHour();
            }
            return strDailyRecord;
        }

        /// <summary>
        /// Same text as the dailyRecord getter.
        /// </summary>
        public override string ToString() {
            return CreateDailyRecord();
        }
        private void ParseDailyRecord() {
            string[] strRecord;
            string[] strDailyValues;
            const int nEntries = 25;

            // Replaced before the try, so hours from an earlier value never survive a set, even
            // when the parse fails at once.
            m_listHourRecord = new List<HourlyClimateRecord>();
            try {
                // The '\r' of "\r\n" is dropped first, so no hour line reaches HourlyClimateRecord
                // with that character still on it.
                strRecord = m_strDailyRecord.Replace("\r", "").Split('\n');
                // Split on a single space: two spaces in a row give an empty token that int.Parse
                // or Double.Parse rejects, which ends the parse.
                strDailyValues = strRecord[0].Split(' ');

                int nMonth = int.Parse(strDailyValues[0]);
                int nDay = int.Parse(strDailyValues[1]);
                int nYear = int.Parse(strDailyValues[2]);

                // The DateTime constructor throws for an impossible date, such as month 13 or day
                // 31 in a 30-day month, which lands in the catch before sunrise is read.
                m_dateRecordDate = new DateTime(nYear, nMonth, nDay);
                m_dSunrise = Double.Parse(strDailyValues[3]);
                m_dSunset = Double.Parse(strDailyValues[4]);
                m_dSolarRadiation = Double.Parse(strDailyValues[5]);

                for (int nIndex = 1; nIndex < nEntries; nIndex++) {
                    m_listHourRecord.Add(new HourlyClimateRecord(strRecord[nIndex]));
                }
            } catch (Exception e) {
                ExceptionLog.OutputException(2013, e);
            }
        }

        /// <summary>
        /// Returns the range object for a class and property name; callers in this class treat null
        /// as meaning no limits are known.
        /// </summary>
        static public InterfaceRangeObject GetValues(string strObject, string strProperty) {
            return DarwinDataObjectGlobal.GetInterfaceObject(strObject, strProperty);
        }
        /// <summary>
        /// Selects the limit group for strProperty, then tests the value in a fixed order (absolute
        /// minimum, absolute maximum, recommended maximum, recommended minimum) and stops at the
        /// first failure. Absolute failures set bMust and recommended ones do not. Returns null
        /// when no test fails.
        /// </summary>
        public static ErrorObject CheckValue(object project, string strObject, string strProperty, object value) {
            ErrorObject error = null;
            Boolean bNumeric = IsNumeric(value);
            string strDescription = "";

            Boolean bError = false;
            Boolean bMust = false;

            string strMessage = "";

            if (strProperty == "solarRadiation") {
                m_dRecommendedMaximumWarning = m_dRecommendedMaximumWarning_solarRadiation;
                m_dRecommendedMinimumWarning = m_dRecommendedMinimumWarning_solarRadiation;
                m_dAbsoluteMaximumWarning = m_dAbsoluteMaximumWarning_solarRadiation;
                m_dAbsoluteMinimumWarning = m_dAbsoluteMinimumWarning_solarRadiation;
            }
            if (strProperty == "sunrise") {
                m_dRecommendedMaximumWarning = m_dRecommendedMaximumWarning_sunrise;
                m_dRecommendedMinimumWarning = m_dRecommendedMinimumWarning_sunrise;
                m_dAbsoluteMaximumWarning = m_dAbsoluteMaximumWarning_sunrise;
                m_dAbsoluteMinimumWarning = m_dAbsoluteMinimumWarning_sunrise;
            }
            if (strProperty == "sunset") {
                m_dRecommendedMaximumWarning = m_dRecommendedMaximumWarning_sunset;
                m_dRecommendedMinimumWarning = m_dRecommendedMinimumWarning_sunset;
                m_dAbsoluteMaximumWarning = m_dAbsoluteMaximumWarning_sunset;
                m_dAbsoluteMinimumWarning = m_dAbsoluteMinimumWarning_sunset;
            }

            // With absolute limits 0 to 100 and recommended limits 10 to 90, a value of 95 passes
            // both absolute tests, fails the recommended maximum and yields a non-must error
            // ending in "(95>90)"; a value of -5 fails the first test and yields a must error.
            if (bNumeric) {
                try {
                    // The value is reparsed from its text so any accepted type can be tested; a
                    // parse failure is logged with code 2014 and the method then returns null.
                    Double dTestValue = Double.Parse(value.ToString());
                    if (dTestValue < m_dAbsoluteMinimumWarning) {
                        strMessage = DarwinDataObjectGlobal.AbsoluteMinimumWarning + "(" + dTestValue.ToString() + "<" + m_dAbsoluteMinimumWarning.ToString() + ")";
                        strDescription = dTestValue.ToString() + "<" + m_dAbsoluteMinimumWarning.ToString();
                        bError = true;
                        bMust = true;
                    } else if (dTestValue > m_dAbsoluteMaximumWarning) {
                        strMessage = DarwinDataObjectGlobal.AbsoluteMaximumWarning + "(" + dTestValue.ToString() + ">" + m_dAbsoluteMaximumWarning.ToString() + ")";
                        strDescription = dTestValue.ToString() + ">" + m_dAbsoluteMaximumWarning.ToString();
                        bError = true;
                        bMust = true;
                    } else if (dTestValue > m_dRecommendedMaximumWarning) {
                        strMessage = DarwinDataObjectGlobal.MaximumWarning + "(" + dTestValue.ToString() + ">" + m_dRecommendedMaximumWarning.ToString() + ")";
                        strDescription = dTestValue.ToString() + ">" + m_dRecommendedMaximumWarning.ToString();
                        bError = true;
                        bMust = false;
                    } else if (dTestValue < m_dRecommendedMinimumWarning) {
                        strMessage = DarwinDataObjectGlobal.MinimumWarning + "(" + dTestValue.ToString() + "<" + m_dRecommendedMinimumWarning.ToString() + ")";
                        strDescription = dTestValue.ToString() + "<" + m_dRecommendedMinimumWarning.ToString();
                        bError = true;
                        bMust = false;
                    }
                } catch (Exception ex) {
                    ExceptionLog.OutputException(2014, ex);
                }
            } else {
                // Only reached when IsNumeric rejected the value: null gets the null message, and
                // anything else gets its text plus the not-a-number suffix, both as must errors.
                if (value == null) {
                    strMessage = m_strNull;
                    strDescription = m_strNull;
                    bError = true;
                    bMust = true;
                }
                else if (bNumeric == false) {
                    strDescription = value.ToString() + m_strNotANumber;
                    strMessage = strDescription;
                    bError = true;
                    bMust = true;
                }
            }
            // project is cast to MEDesignProject only here, when an error is built; strObject
            // fills two of the ErrorObject arguments.
            if (bError) {
                error = new ErrorObject((MEDesignProject)project, strObject,
                    strMessage, strObject, strProperty, bMust);
            }
            return error;
        }
        /// <summary>
        /// Null and DateTime give false, and the listed built-in types, Boolean included, give true
        /// without parsing. Any other value is true only if its text parses as a double; the
        /// exception from a failed parse is logged with code 20 before false is returned. So "12.5"
        /// and a byte of 7 are true, while "abc" is false.
        /// </summary>
        public static Boolean IsNumeric(object Expression) {
            // If Expression is null or a date, Return False
            if (Expression == null || Expression is DateTime) {
                return false;
            }

            // If Expression is a numeric value, Return True 
            if (Expression is Int16 || Expression is Int32 || Expression is Int64
                    || Expression is Decimal || Expression is Single || Expression is Double
                    || Expression is Boolean) {
                return true;
            } else {   // If Expression is a string, test the value
                try {
                    if (Expression is string)
                        double.Parse(Expression as string);
                    else
                        double.Parse(Expression.ToString());
                    return true;
                } catch (Exception ex) { ExceptionLog.OutputException(20, ex); } // Fail
            return false;
            }
        }


        //ICOMPARE
        public List<DarwinComparisonResult> DarwinCompare(object obj) {
            List<DarwinComparisonResult> comparisonResultList = new List<DarwinComparisonResult>();
            if (hourClimateRecord.Count == ((ClimateRecord)obj).hourClimateRecord.Count) {
                // Sorting both sides first lets lists entered in different orders pair up by hour;
                // this mutates both records, and entries sharing one hour keep no guaranteed order
                // because List.Sort is unstable.
                hourClimateRecord.Sort(delegate (HourlyClimateRecord a, HourlyClimateRecord b) { return a.hour.CompareTo(b.hour); });
                ((ClimateRecord)obj).hourClimateRecord.Sort(delegate (HourlyClimateRecord a, HourlyClimateRecord b) { return a.hour.CompareTo(b.hour); });
                for (int nList = 0; nList < ((ClimateRecord)obj).hourClimateRecord.Count; nList++) {
                    comparisonResultList.AddRange(hourClimateRecord[nList].DarwinCompare(((ClimateRecord)obj).hourClimateRecord[nList]));
                }
            } else {
                comparisonResultList.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.ListLengthMismatch, hourClimateRecord, ((ClimateRecord)obj).hourClimateRecord,
                    new DataObjectDisplayRelator(this.GetType(), null, "hourClimateRecord", "hourClimateRecord")));
            }
            comparisonResultList.AddRange(CompareProperties((ClimateRecord)obj));
            return comparisonResultList;
        }
        /// <summary>
        /// Walks every public property by reflection and reports one result per property whose
        /// values differ. Properties that are null on both sides are skipped, a null on one side
        /// reports ObjectIsNullMessage, and otherwise the ToString texts are compared, so
        /// recordDate also differs when only its time of day does.
        /// </summary>
        private List<DarwinComparisonResult> CompareProperties(ClimateRecord comparisonObject) {
            List<DarwinComparisonResult> comparisonResultList = new List<DarwinComparisonResult>();
            Type ObjectType = this.GetType();
            Type comparisonObjectType = comparisonObject.GetType();
            // The runtime types must match exactly, so a derived instance compared with a plain
            // ClimateRecord throws ArgumentException.
            if (ObjectType == comparisonObjectType) {
                PropertyInfo[] properties = ObjectType.GetProperties();
                foreach (PropertyInfo propInfo in properties) {
                    if (ObjectType.GetProperty(propInfo.Name).GetValue(this, null) == null && comparisonObjectType.GetProperty(propInfo.Name).GetValue(comparisonObject, null) == null) {
                        continue;
                    } else if (ObjectType.GetProperty(propInfo.Name).GetValue(this, null) == null || comparisonObjectType.GetProperty(propInfo.Name).GetValue(comparisonObject, null) == null) {
                        comparisonResultList.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.ObjectIsNullMessage, ObjectType.GetProperty(propInfo.Name).GetValue(this, null),
                            comparisonObjectType.GetProperty(propInfo.Name).GetValue(comparisonObject, null), MEDesign.ApplicationSetup.GetObjectDisplayRelator(this.GetType(), propInfo.Name)));
                    } else if (ObjectType.GetProperty(propInfo.Name).GetValue(this, null).ToString() != comparisonObjectType.GetProperty(propInfo.Name).GetValue(comparisonObject, null).ToString()) {
                        comparisonResultList.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage, ObjectType.GetProperty(propInfo.Name).GetValue(this, null),
                            comparisonObjectType.GetProperty(propInfo.Name).GetValue(comparisonObject, null), MEDesign.ApplicationSetup.GetObjectDisplayRelator(this.GetType(), propInfo.Name)));
                    } else {
                        continue;
                    }
                }
            } else {
                throw new ArgumentException("Comparison object must be of the same type.", "comparisonObject");
            }
            return comparisonResultList;
        }
        /// <summary>
        /// Checks every hour of record against fixed application limits and returns one message per
        /// failed check. listInterfaceRange only supplies message templates, looked up by property
        /// name, and never the limits. A template gets the value as {0} and the limits as {1} and
        /// {2}; when no template matches, a built-in sentence is used. Each message starts with the
        /// date and the hour's time.
        /// </summary>
        public static List<PropertyGridMessage> CheckDailyRecord(MEDesignProject project, ClimateRecord record, List<InterfaceRangeObject> listInterfaceRange) {
            List<PropertyGridMessage> propGridMessageList = new List<PropertyGridMessage>();
            int nIndex = 0;
            // Temperature of the previous non-blank hour, used by the hour-to-hour jump test.
            double dPreviousAirTemp = 0;
            string strMessage = "";
            foreach (HourlyClimateRecord hourRecord in record.hourClimateRecord) {
                // A blank hour gets one message and skips every other check, including the
                // bookkeeping at the end of the loop. The next hour is therefore compared with the
                // last non-blank one, and if the first hours are blank, the first non-blank hour
                // is treated as the first.
                if (hourRecord.ContainsBlank) {
                    // hourRecord.hour must lie in 0 to 23 or this DateTime constructor throws,
                    // here and in every message below.
                    DateTime date = new DateTime(record.recordDate.Year, record.recordDate.Month, record.recordDate.Day, hourRecord.hour, 0, 0);
                    propGridMessageList.Add(new PropertyGridMessage(project, "Climate data",
                        "Date:", date.ToString() + " at least one record is blank or null.", true));
                    continue;
                }
                // English units use one set of limits for temperature, wind and rainfall and any
                // other unit type uses the metric set; wind and rainfall share their minimum
                // across both.
                if (MEDesign.ApplicationSetup.UnitType == MEDesign.eUnitType.ENGLISH) {
                    if (hourRecord.airTemp < ApplicationConsts.MIN_TEMPERATURE || hourRecord.airTemp > ApplicationConsts.MAX_TEMPERATURE) {
                        DateTime date = new DateTime(record.recordDate.Year, record.recordDate.Month, record.recordDate.Day, hourRecord.hour, 0, 0);
                        InterfaceRangeObject interfacerango = listInterfaceRange.Find(iro => iro.Property == "airTemperature");
                        if (interfacerango != null) {
                            strMessage = date.ToString() + string.Format(interfacerango.Description, hourRecord.airTemp, ApplicationConsts.MIN_TEMPERATURE, ApplicationConsts.MAX_TEMPERATURE);
                        } else {
                            strMessage = date.ToString() + string.Format(" air temperature of {0} is outside of allowable range ({1}-{2})", hourRecord.airTemp, ApplicationConsts.MIN_TEMPERATURE, ApplicationConsts.MAX_TEMPERATURE);
                        }
                        propGridMessageList.Add(new PropertyGridMessage(project, "Climate data",
                            "Date:", strMessage, true));
                    }
                    if (hourRecord.windSpeed < ApplicationConsts.MIN_WINDSPEED || hourRecord.windSpeed > ApplicationConsts.MAX_WINDSPEED) {
                        DateTime date = new DateTime(record.recordDate.Year, record.recordDate.Month, record.recordDate.Day, hourRecord.hour, 0, 0);
                        InterfaceRangeObject interfacerango = listInterfaceRange.Find(iro => iro.Property == "windSpeed");
                        if (interfacerango != null) {
                            strMessage = date.ToString() + string.Format(interfacerango.Description, hourRecord.windSpeed, ApplicationConsts.MIN_WINDSPEED, ApplicationConsts.MAX_WINDSPEED);
                        } else {
                            strMessage = date.ToString() + string.Format(" wind speed of {0} is outside of allowable range ({1}-{2})", hourRecord.windSpeed, ApplicationConsts.MIN_WINDSPEED, ApplicationConsts.MAX_WINDSPEED);
                        }
                        propGridMessageList.Add(new PropertyGridMessage(project, "Climate data",
                            "Date:", strMessage, true));
                    }
                    if (hourRecord.rainfall < ApplicationConsts.MIN_RAINFALL || hourRecord.rainfall > ApplicationConsts.MAX_RAINFALL) {
                        DateTime date = new DateTime(record.recordDate.Year, record.recordDate.Month, record.recordDate.Day, hourRecord.hour, 0, 0);
                        InterfaceRangeObject interfacerango = listInterfaceRange.Find(iro => iro.Property == "rainfall");
                        if (interfacerango != null) {
                            strMessage = date.ToString() + string.Format(interfacerango.Description, hourRecord.rainfall, ApplicationConsts.MIN_RAINFALL, ApplicationConsts.MAX_RAINFALL);
                        } else {
                            strMessage = date.ToString() + string.Format(" precipitation of {0} is outside of allowable range ({1}-{2})", hourRecord.rainfall, ApplicationConsts.MIN_RAINFALL, ApplicationConsts.MAX_RAINFALL);
                        }
                        propGridMessageList.Add(new PropertyGridMessage(project, "Climate data",
                            "Date:", strMessage, true));
                    }
                } else {
                    if (hourRecord.airTemp < ApplicationConsts.MIN_METRIC_TEMPERATURE || hourRecord.airTemp > ApplicationConsts.MAX_METRIC_TEMPERATURE) {
                        DateTime date = new DateTime(record.recordDate.Year, record.recordDate.Month, record.recordDate.Day, hourRecord.hour, 0, 0);
                        InterfaceRangeObject interfacerango = listInterfaceRange.Find(iro => iro.Property == "airTemperature");
                        if (interfacerango != null) {
                            strMessage = date.ToString() + string.Format(interfacerango.Description, hourRecord.airTemp, ApplicationConsts.MIN_METRIC_TEMPERATURE, ApplicationConsts.MAX_METRIC_TEMPERATURE);
                        } else {
                            strMessage = date.ToString() + string.Format(" air temperature of {0} is outside of allowable range ({1}-{2})", hourRecord.airTemp, ApplicationConsts.MIN_METRIC_TEMPERATURE, ApplicationConsts.MAX_METRIC_TEMPERATURE);
                        }
                        propGridMessageList.Add(new PropertyGridMessage(project, "Climate data",
                            "Date:", strMessage, true));
                    }
                    if (hourRecord.windSpeed < ApplicationConsts.MIN_WINDSPEED || hourRecord.windSpeed > ApplicationConsts.MAX_METRIC_WINDSPEED) {
                        DateTime date = new DateTime(record.recordDate.Year, record.recordDate.Month, record.recordDate.Day, hourRecord.hour, 0, 0);
                        InterfaceRangeObject interfacerango = listInterfaceRange.Find(iro => iro.Property == "windSpeed");
                        if (interfacerango != null) {
                            strMessage = date.ToString() + string.Format(interfacerango.Description, hourRecord.windSpeed, ApplicationConsts.MIN_WINDSPEED, ApplicationConsts.MAX_METRIC_WINDSPEED);
                        } else {
                            strMessage = date.ToString() + string.Format(" wind speed of {0} is outside of allowable range ({1}-{2})", hourRecord.windSpeed, ApplicationConsts.MIN_WINDSPEED, ApplicationConsts.MAX_METRIC_WINDSPEED);
                        }
                        propGridMessageList.Add(new PropertyGridMessage(project, "Climate data",
                            "Date:", strMessage, true));
                    }
                    if (hourRecord.rainfall < ApplicationConsts.MIN_RAINFALL || hourRecord.rainfall > ApplicationConsts.MAX_METRIC_RAINFALL) {
                        DateTime date = new DateTime(record.recordDate.Year, record.recordDate.Month, record.recordDate.Day, hourRecord.hour, 0, 0);
                        InterfaceRangeObject interfacerango = listInterfaceRange.Find(iro => iro.Property == "rainfall");
                        if (interfacerango != null) {
                            strMessage = date.ToString() + string.Format(interfacerango.Description, hourRecord.rainfall, ApplicationConsts.MIN_RAINFALL, ApplicationConsts.MAX_METRIC_RAINFALL);
                        } else {
                            strMessage = date.ToString() + string.Format(" precipitation of {0} is outside of allowable range ({1}-{2})", hourRecord.rainfall, ApplicationConsts.MIN_RAINFALL, ApplicationConsts.MAX_METRIC_RAINFALL);
                        }
                        propGridMessageList.Add(new PropertyGridMessage(project, "Climate data",
                            "Date:", strMessage, true));
                    }
                }
                // Humidity, sunshine and water table use the same limits in every unit system.
                if (hourRecord.humidity < ApplicationConsts.MIN_HUMIDITY || hourRecord.humidity > ApplicationConsts.MAX_HUMIDITY) {
                    DateTime date = new DateTime(record.recordDate.Year, record.recordDate.Month, record.recordDate.Day, hourRecord.hour, 0, 0);
                    InterfaceRangeObject interfacerango = listInterfaceRange.Find(iro => iro.Property == "humidity");
                    if (interfacerango != null) {
                        strMessage = date.ToString() + string.Format(interfacerango.Description, hourRecord.humidity, ApplicationConsts.MIN_HUMIDITY, ApplicationConsts.MAX_HUMIDITY);
                    } else {
                        strMessage = date.ToString() + string.Format(" percent humidity of {0} is outside of allowable range ({1}-{2})", hourRecord.humidity, ApplicationConsts.MIN_HUMIDITY, ApplicationConsts.MAX_HUMIDITY);
                    }
                    propGridMessageList.Add(new PropertyGridMessage(project, "Climate data",
                        "Date:", strMessage, true));
                }
                if (hourRecord.percentSun < ApplicationConsts.MIN_SUNSHINE || hourRecord.percentSun > ApplicationConsts.MAX_SUNSHINE) {
                    DateTime date = new DateTime(record.recordDate.Year, record.recordDate.Month, record.recordDate.Day, hourRecord.hour, 0, 0);
                    InterfaceRangeObject interfacerango = listInterfaceRange.Find(iro => iro.Property == "percentSun");
                    if (interfacerango != null) {
                        strMessage = date.ToString() + string.Format(interfacerango.Description, hourRecord.percentSun, ApplicationConsts.MIN_SUNSHINE, ApplicationConsts.MAX_SUNSHINE);
                    } else {
                        strMessage = date.ToString() + string.Format(" percent sunshine of {0} is outside of allowable range ({1}-{2})", hourRecord.percentSun, ApplicationConsts.MIN_SUNSHINE, ApplicationConsts.MAX_SUNSHINE);
                    }
                    propGridMessageList.Add(new PropertyGridMessage(project, "Climate data",
                        "Date:", strMessage, true));
                }
                // Water table has only a lower bound.
                if (hourRecord.waterTable < ApplicationConsts.MIN_WATERTABLE) {
                    DateTime date = new DateTime(record.recordDate.Year, record.recordDate.Month, record.recordDate.Day, hourRecord.hour, 0, 0);
                    InterfaceRangeObject interfacerango = listInterfaceRange.Find(iro => iro.Property == "waterTable");
                    if (interfacerango != null) {
                        // This template receives only the value and the minimum, so it can use {0}
                        // and {1} but not {2}.
                        strMessage = date.ToString() + string.Format(interfacerango.Description, hourRecord.waterTable, ApplicationConsts.MIN_WATERTABLE);
                    } else {
                        strMessage = date.ToString() + string.Format(" water table depth of {0} is less than the minimum allowed of ({1})", hourRecord.waterTable, ApplicationConsts.MIN_WATERTABLE);
                    }
                    propGridMessageList.Add(new PropertyGridMessage(project, "Climate data",
                        "Date:", strMessage, true));
                }
                // The first checked hour only records its temperature; from the second on, the
                // absolute change from the previous hour is tested. For example, 50 followed by 62
                // gives a change of 12, reported only if it exceeds the limit for the active unit
                // system.
                if (nIndex == 0) {
                    dPreviousAirTemp = hourRecord.airTemp;
                } else {
                    if (MEDesign.ApplicationSetup.UnitType == MEDesign.eUnitType.ENGLISH) {
                        if (Math.Abs(hourRecord.airTemp - dPreviousAirTemp) > ApplicationConsts.MAX_TEMPERATURE_CHANGE) {
                            DateTime date = new DateTime(record.recordDate.Year, record.recordDate.Month, record.recordDate.Day, hourRecord.hour, 0, 0);
                            InterfaceRangeObject interfacerango = listInterfaceRange.Find(iro => iro.Property == "maxAirChange");
                            if (interfacerango != null) {
                                strMessage = date.ToString() + string.Format(interfacerango.Description, Math.Abs(hourRecord.airTemp - dPreviousAirTemp), ApplicationConsts.MAX_TEMPERATURE_CHANGE);
                            } else {
                                strMessage = date.ToString() + string.Format(" air temperature change from hour to hour ({0})is greater than warning level ({1})", Math.Abs(hourRecord.airTemp - dPreviousAirTemp), ApplicationConsts.MAX_TEMPERATURE_CHANGE);
                            }
                            // Jump messages pass false as the last argument, where range failures
                            // pass true.
                            propGridMessageList.Add(new PropertyGridMessage(project, "Climate data",
                                "Date:", strMessage, false));
                        }
                    } else {
                        if (Math.Abs(hourRecord.airTemp - dPreviousAirTemp) > ApplicationConsts.MAX_METRIC_TEMPERATURE_CHANGE) {
                            DateTime date = new DateTime(record.recordDate.Year, record.recordDate.Month, record.recordDate.Day, hourRecord.hour, 0, 0);
                            InterfaceRangeObject interfacerango = listInterfaceRange.Find(iro => iro.Property == "maxAirChange");
                            if (interfacerango != null) {
                                strMessage = date.ToString() + string.Format(interfacerango.Description, Math.Abs(hourRecord.airTemp - dPreviousAirTemp), ApplicationConsts.MAX_METRIC_TEMPERATURE_CHANGE);
                            } else {
                                // This fallback sentence shows only {1}; the change passed as {0}
                                // does not appear in it.
                                strMessage = date.ToString() + string.Format(" air temperature change from hour to hour is greater than warning level ({1})", Math.Abs(hourRecord.airTemp - dPreviousAirTemp), ApplicationConsts.MAX_METRIC_TEMPERATURE_CHANGE);
                            }
                            propGridMessageList.Add(new PropertyGridMessage(project, "Climate data",
                                "Date:", strMessage, false));
                        }
                    }
                }
                nIndex++;
                // Updated after every non-blank hour in list order; the list is not sorted here,
                // so the jump test follows the order the hours were stored in.
                dPreviousAirTemp = hourRecord.airTemp;
            }
            return propGridMessageList;
        }

        //BEGIN IERRORCHECK
        public List<ErrorObject> Validate(object ob) {
            List<ErrorObject> errors = new List<ErrorObject>();
            List<ErrorObject> houerrors = null;
            ErrorObject error = null;
            error = CheckValue(ob, "ClimateRecord", "solarRadiation", m_dSolarRadiation);
            if (error != null)
                errors.Add(error);
            error = CheckValue(ob, "ClimateRecord", "sunrise", m_dSunrise);
            if (error != null)
                errors.Add(error);
            error = CheckValue(ob, "ClimateRecord", "sunset", m_dSunset);
            if (error != null)
                errors.Add(error);
            foreach (HourlyClimateRecord rechour in m_listHourRecord) {
                houerrors = rechour.Validate(ob);
                foreach (var hourerr in houerrors) {
                    errors.Add(hourerr);
                }
            }
            return errors;
        }
    }
}
