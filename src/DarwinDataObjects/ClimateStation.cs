/*
 * Holds one weather station's identity, location, place names, record dates and missing-data
 * flags, and checks its altitude, latitude and longitude against configured ranges. Constructors
 * load each coordinate's range set through GetValues into static fields, so one set of bounds is
 * shared by every instance. Validate passes each coordinate to the static CheckValue, which copies
 * that coordinate's bounds into the static working bounds and returns an ErrorObject, or null when
 * the value passes. DarwinCompare walks the public properties by reflection and reports each pair
 * whose text differs or where only one side is null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Reflection;
using DarwinObjects;
using MEDesign;

namespace DarwinDataObjects
{
    public class ClimateStation : IDarwinComparison, IErrorCheck
    {
        /// <summary>
        /// Each construction overwrites the static bounds for all instances with the latest lookup;
        /// when GetValues returns null for a coordinate, that coordinate's previous bounds stay
        /// (null at startup, which switches those checks off).
        /// </summary>
        public ClimateStation()
        {
            InterfaceRangeObject ro;
            ro = GetValues(nameof(ClimateStation), nameof(Altitude));
            if (ro != null)
            {
                m_dRecommendedMaximumWarning_Altitude = ro.RecommendedMaximum;
                m_dRecommendedMinimumWarning_Altitude = ro.RecommendedMinimum;
                m_dAbsoluteMaximumWarning_Altitude = ro.AbsoluteMaximum;
                m_dAbsoluteMinimumWarning_Altitude = ro.AbsoluteMinimum;
            }

            ro = GetValues(nameof(ClimateStation), nameof(Latitude));
            if (ro != null)
            {
                m_dRecommendedMaximumWarning_Latitude = ro.RecommendedMaximum;
                m_dRecommendedMinimumWarning_Latitude = ro.RecommendedMinimum;
                m_dAbsoluteMaximumWarning_Latitude = ro.AbsoluteMaximum;
                m_dAbsoluteMinimumWarning_Latitude = ro.AbsoluteMinimum;
            }

            ro = GetValues(nameof(ClimateStation), nameof(Longitude));
            if (ro != null)
            {
                m_dRecommendedMaximumWarning_Longitude = ro.RecommendedMaximum;
                m_dRecommendedMinimumWarning_Longitude = ro.RecommendedMinimum;
                m_dAbsoluteMaximumWarning_Longitude = ro.AbsoluteMaximum;
                m_dAbsoluteMinimumWarning_Longitude = ro.AbsoluteMinimum;
            }
        }

        /// <summary>
        /// Copies the station fields one by one, but not distance, which starts at zero in the
        /// copy; the bounds are then reloaded exactly as in the default constructor.
        /// </summary>
        public ClimateStation(ClimateStation climatestation)
        {

            m_strStationId = climatestation.stationId;

            m_dAltitude = climatestation.Altitude;
            m_dLatitude = climatestation.Latitude;
            m_dLongitude = climatestation.Longitude;

            m_strCity = climatestation.city;
            m_strCountry = climatestation.Country;
            m_FirstRecordDate = climatestation.firstRecordDate;
            m_LastRecordDate = climatestation.lastRecordDate;
            m_strState = climatestation.state;
            m_strMissing = climatestation.MissingComplete;
            InterfaceRangeObject ro;
            ro = GetValues(nameof(ClimateStation), nameof(Altitude));
            if (ro != null)
            {
                m_dRecommendedMaximumWarning_Altitude = ro.RecommendedMaximum;
                m_dRecommendedMinimumWarning_Altitude = ro.RecommendedMinimum;
                m_dAbsoluteMaximumWarning_Altitude = ro.AbsoluteMaximum;
                m_dAbsoluteMinimumWarning_Altitude = ro.AbsoluteMinimum;
            }

            ro = GetValues(nameof(ClimateStation), nameof(Latitude));
            if (ro != null)
            {
                m_dRecommendedMaximumWarning_Latitude = ro.RecommendedMaximum;
                m_dRecommendedMinimumWarning_Latitude = ro.RecommendedMinimum;
                m_dAbsoluteMaximumWarning_Latitude = ro.AbsoluteMaximum;
                m_dAbsoluteMinimumWarning_Latitude = ro.AbsoluteMinimum;
            }

            ro = GetValues(nameof(ClimateStation), nameof(Longitude));
            if (ro != null)
            {
                m_dRecommendedMaximumWarning_Longitude = ro.RecommendedMaximum;
                m_dRecommendedMinimumWarning_Longitude = ro.RecommendedMinimum;
                m_dAbsoluteMaximumWarning_Longitude = ro.AbsoluteMaximum;
                m_dAbsoluteMinimumWarning_Longitude = ro.AbsoluteMinimum;
            }
        }

        #region Variables

        private string m_strStationId; // ID number of current weather station.        

        private double m_dLatitude;
        private double m_dLongitude;
        private double m_dAltitude;
        private double m_dDistance;
        #region Station Error Bounds
        //Climate Station upper and lower bounds for error checking.

        private static double? m_dRecommendedMaximumWarning_Latitude; // Max allowable Latitude without an error.
        /// <summary>
        /// Absolute limits produce fatal errors in CheckValue and recommended limits produce
        /// nonfatal warnings; a null limit is simply not checked.
        /// </summary>
        private static double? m_dRecommendedMinimumWarning_Latitude; // Min allowable Latitude without an error.
        private static double? m_dAbsoluteMaximumWarning_Latitude; // Max allowable Latitude setting.
        private static double? m_dAbsoluteMinimumWarning_Latitude; // Min allowable Latitude setting.

        private static double? m_dRecommendedMaximumWarning_Longitude; // Max allowable Longitude without an error.
        private static double? m_dRecommendedMinimumWarning_Longitude; // Min allowable Longitude without an error.
        private static double? m_dAbsoluteMaximumWarning_Longitude; // Max allowable Longitude setting.
        private static double? m_dAbsoluteMinimumWarning_Longitude; // Min allowable Longitude setting.

        private static double? m_dRecommendedMaximumWarning_Altitude; // Max allowable Altitude without an error.
        private static double? m_dRecommendedMinimumWarning_Altitude; // Min allowable Altitude without an error.
        private static double? m_dAbsoluteMaximumWarning_Altitude; // Max allowable Altitude setting.
        private static double? m_dAbsoluteMinimumWarning_Altitude; // Min allowable Altitude setting.

        //Current station upper and lower bounds to check against

        private static double? m_dRecommendedMaximumWarning; // Max allowable for current station.
        /// <summary>
        /// Working bounds that CheckValue fills from one coordinate's set just before comparing;
        /// being static, they are shared by every call and every instance.
        /// </summary>
        private static double? m_dRecommendedMinimumWarning; // Min allowable for current station.
        private static double? m_dAbsoluteMaximumWarning; // Max allowable for current station.
        private static double? m_dAbsoluteMinimumWarning; // Min allowable for current station.
        #endregion

        private string m_strCity = ""; // City of current weather station.
        private string m_strState = ""; // State of current weather station.
        private string m_strCountry = ""; // Country of current weather station. 
        /// <summary>
        /// Holds the flag letters listed below as plain text; it is only stored, copied and
        /// compared, never validated.
        /// </summary>
        private string m_strMissing = ""; // Missing aspects of the station.
        // Missing flags:  
        //		R - Temp/Rain Missing, 
        //		C - Climate Missing, 
        //		S - Solar Missing, 
        //		W - Wind Missing          
        private DateTime m_FirstRecordDate = DateTime.MinValue; //first record date 
        /// <summary>
        /// Both dates read as DateTime.MinValue until set.
        /// </summary>
        private DateTime m_LastRecordDate = DateTime.MinValue; // last record date
        #endregion
        /// <summary>
        /// Hidden from the property grid, but still public, so CompareProperties compares it like
        /// any other property.
        /// </summary>
        [Browsable(false)]
        public double distance
        {
            get { return m_dDistance; }
            set { m_dDistance = value; }
        }

        public string stationId
        {
            get { return m_strStationId; }
            set { m_strStationId = value; }
        }
        [ReadOnly(false)]
        public string city
        {
            get { return m_strCity; }
            set { m_strCity = value; }
        }
        [ReadOnly(false)]
        public string state
        {
            get { return m_strState; }
            set { m_strState = value; }
        }
        [ReadOnly(false)]
        public string Country
        {
            get { return m_strCountry; }
            set { m_strCountry = value; }
        }
        [ReadOnly(false)]
        public double Latitude
        {
            get { return m_dLatitude; }
            set { m_dLatitude = value; }
        }
        [ReadOnly(false)]
        public double Longitude
        {
            get { return m_dLongitude; }
            set { m_dLongitude = value; }
        }
        [ReadOnly(false)]
        public double Altitude
        {
            get { return m_dAltitude; }
            set { m_dAltitude = value; }
        }
        [ReadOnly(false)]
        public DateTime firstRecordDate
        {
            get { return m_FirstRecordDate; }
            set { m_FirstRecordDate = value; }
        }
        /// <summary>
        /// XmlSerializer skips this property, so after deserialization it reads DateTime.MinValue
        /// while firstRecordDate keeps its stored value.
        /// </summary>
        [ReadOnly(false)]
        [XmlIgnore()]
        public DateTime lastRecordDate
        {
            get { return m_LastRecordDate; }
            set { m_LastRecordDate = value; }
        }
        [ReadOnly(false)]
        public string MissingComplete
        {
            get { return m_strMissing; }
            set { m_strMissing = value; }
        }

        /// <summary>
        /// A station id of "0" marks a user-defined station; otherwise city, state and id are
        /// joined, so city X, state Y and id 42 give "X,Y (42)".
        /// </summary>
        public override string ToString()
        {
            string strOut = "";
            if (stationId == "0")
            {
                strOut = "User defined";
            }
            else
            {
                strOut = city + "," + state + " (" + stationId.ToString() + ")";
            }
            return strOut;
        }
        #region "Check values"
        /// <summary>
        /// Delegates the lookup by class and property name; a null result means no range is
        /// configured, which the constructors treat as no bounds.
        /// </summary>
        public static InterfaceRangeObject GetValues(string strObject, string strProperty)
        {
            return DarwinDataObjectGlobal.GetInterfaceObject(strObject, strProperty);
        }

        /// <summary>
        /// Works from the static bounds only, so it needs a ClimateStation to have been constructed
        /// first for any range check to apply; with no bounds loaded, a numeric value always
        /// passes.
        /// </summary>
        public static ErrorObject CheckValue(object project, string strObject, string strProperty, object value)
        {
            ErrorObject myError = null;
            bool bNumber = IsNumeric(value);
            string strErrorText = "";
            bool bIsError = false;
            bool bFatal = false;
            string strErrorType = "";
            // Names are matched exactly; for any other property name none of the three branches
            // runs, and the working bounds left by the previous call stay in effect.
            if (strProperty == "Altitude")
            {
                m_dRecommendedMaximumWarning = m_dRecommendedMaximumWarning_Altitude;
                m_dRecommendedMinimumWarning = m_dRecommendedMinimumWarning_Altitude;
                m_dAbsoluteMaximumWarning = m_dAbsoluteMaximumWarning_Altitude;
                m_dAbsoluteMinimumWarning = m_dAbsoluteMinimumWarning_Altitude;
            }
            if (strProperty == "Latitude")
            {
                m_dRecommendedMaximumWarning = m_dRecommendedMaximumWarning_Latitude;
                m_dRecommendedMinimumWarning = m_dRecommendedMinimumWarning_Latitude;
                m_dAbsoluteMaximumWarning = m_dAbsoluteMaximumWarning_Latitude;
                m_dAbsoluteMinimumWarning = m_dAbsoluteMinimumWarning_Latitude;

            }
            if (strProperty == "Longitude")
            {
                m_dRecommendedMaximumWarning = m_dRecommendedMaximumWarning_Longitude;
                m_dRecommendedMinimumWarning = m_dRecommendedMinimumWarning_Longitude;
                m_dAbsoluteMaximumWarning = m_dAbsoluteMaximumWarning_Longitude;
                m_dAbsoluteMinimumWarning = m_dAbsoluteMinimumWarning_Longitude;


            }
            // The checks run in a fixed order and the first match wins: absolute minimum, absolute
            // maximum, recommended maximum, recommended minimum. With bounds of 0 to 100 absolute
            // and 10 to 50 recommended, 120 gives a fatal maximum error, 70 a nonfatal warning,
            // and 30 no error.
            if (bNumber)
            {

                // Check to see if value is below the minimum
                try
                {
                    // The value is reparsed from its text, so a bool, which IsNumeric accepts,
                    // fails here on "True" or "False"; the exception is logged with code 2015 and
                    // no error is returned.
                    double d = double.Parse(value.ToString());

                    if (m_dAbsoluteMinimumWarning != null && d < m_dAbsoluteMinimumWarning)
                    {
                        strErrorType = DarwinDataObjectGlobal.AbsoluteMinimumWarning + "(" + d.ToString() + "<" + m_dAbsoluteMinimumWarning.ToString() + ")";
                        strErrorText = d.ToString() + "<" + m_dAbsoluteMinimumWarning.ToString();
                        bIsError = true;
                        bFatal = true;
                    }
                    else if (m_dAbsoluteMaximumWarning != null && d > m_dAbsoluteMaximumWarning)
                    {
                        strErrorType = DarwinDataObjectGlobal.AbsoluteMaximumWarning + "(" + d.ToString() + ">" + m_dAbsoluteMaximumWarning.ToString() + ")";
                        strErrorText = d.ToString() + ">" + m_dAbsoluteMaximumWarning.ToString();

                        bIsError = true;
                        bFatal = true;
                    }
                    else if (m_dRecommendedMaximumWarning != null && d > m_dRecommendedMaximumWarning)
                    {
                        strErrorType = DarwinDataObjectGlobal.MaximumWarning + "(" + d.ToString() + ">" + m_dRecommendedMaximumWarning.ToString() + ")";
                        strErrorText = d.ToString() + ">" + m_dRecommendedMaximumWarning.ToString();

                        bIsError = true;
                        bFatal = false;
                    }
                    else if (m_dRecommendedMinimumWarning != null && d < m_dRecommendedMinimumWarning)
                    {
                        strErrorType = DarwinDataObjectGlobal.MinimumWarning + "(" + d.ToString() + "<" + m_dRecommendedMinimumWarning.ToString() + ")";
                        strErrorText = d.ToString() + "<" + m_dRecommendedMinimumWarning.ToString();
                        bIsError = true;
                        bFatal = false;
                    }
                }
                catch (Exception exc)
                {
                    DarwinTrace.ExceptionLog.OutputException(2015, exc);
                }


            }
            else if (bNumber == false && value != null)
            {
                // A non-numeric value is fatal, with its text as the message, for example "abc is
                // not a number".
                strErrorText = value.ToString() + ClimateStation.m_strNotANumber;
                strErrorType = strErrorText;

                bIsError = true;
                bFatal = true;
            }
            else if (value == null)
            {
                // Null cannot reach the numeric branch, because IsNumeric returns false for it, so
                // it ends up here as a fatal error.
                strErrorType = ClimateStation.m_strNull;
                strErrorText = ClimateStation.m_strNull;

                bIsError = true;
                bFatal = true;
            }

            //--Create Error
            if (bIsError)
            {

                // The project argument must be an MEDesignProject or null, because it is cast only
                // when an error is built.
                myError = new ErrorObject((MEDesignProject)project, strObject, strErrorType, strObject, strProperty, bFatal);

            }

            return myError;
        }


        /// <summary>
        /// Null and DateTime are rejected, the listed numeric types and Boolean are accepted as
        /// they are, and anything else counts as numeric only if its text parses as a double.
        /// </summary>
        public static bool IsNumeric(object Expression)
        {
            bool isNum;
            if (Expression == null || Expression is DateTime)
                isNum = false;
            else if (Expression is Int16 || Expression is Int32 || Expression is Int64 || Expression is Decimal || Expression is Single || Expression is Double || Expression is Boolean)
                isNum = true;
            else
            {
                try
                {
                    // For example, "12.5" is numeric, while "N/A" throws, which is logged with
                    // code 2016 and yields false.
                    if (Expression is string)
                        Double.Parse((Expression as string));
                    else
                        Double.Parse(Expression.ToString());
                    isNum = true;
                }
                catch (Exception exc)
                {
                    DarwinTrace.ExceptionLog.OutputException(2016, exc);
                    isNum = false;
                }
            }
            return isNum;
        }
#endregion

        #region Comparison Implementation
        /// <summary>
        /// The cast requires obj to be a ClimateStation; anything else throws before any comparison
        /// is made.
        /// </summary>
        public List<DarwinComparisonResult> DarwinCompare(object obj)
        {

            List<DarwinComparisonResult> comparisonResults = new List<DarwinComparisonResult>();

            ClimateStation compareObject = (ClimateStation)obj;

            comparisonResults.AddRange(CompareProperties(compareObject));



            return comparisonResults;


        }
        /// <summary>
        /// Comparison of properties contained in an instance of a class. Reflection is used to loop through the
        /// properties of this object and compare each value with the value of the same property on comparisonObject.
        /// </summary>
        /// <param name="comparisonObject">Object to compare with.</param>
        /// <returns>List containing information about each comparison </returns>
        private List<DarwinComparisonResult> CompareProperties(ClimateStation comparisonObject)
        {
            List<DarwinComparisonResult> results = new List<DarwinComparisonResult>();

            Type objectType1 = this.GetType();
            Type objectType2 = comparisonObject.GetType();
            if (objectType1 == objectType2)
            {
                // Values are compared by their ToString text, so 1.0 and 1 count as equal, and
                // dates compare by their formatted text; any difference is reported with
                // NotEqualMessage.
                PropertyInfo[] props1 = objectType1.GetProperties();

                foreach (PropertyInfo property in props1)
                {
                    // If both values are null the property is skipped, if only one is null it is
                    // reported with ObjectIsNullMessage, and otherwise the text of the two values
                    // is compared.
                    if (objectType1.GetProperty(property.Name).GetValue(this, null) == null && objectType2.GetProperty(property.Name).GetValue(comparisonObject, null) == null)
                        continue;
                    else if ((objectType1.GetProperty(property.Name).GetValue(this, null) == null && objectType2.GetProperty(property.Name).GetValue(comparisonObject, null) != null) ||
                        (objectType1.GetProperty(property.Name).GetValue(this, null) != null && objectType2.GetProperty(property.Name).GetValue(comparisonObject, null) == null))
                    {

                        results.Add(new DarwinComparisonResult(ApplicationSetup.ObjectIsNullMessage, objectType1.GetProperty(property.Name).GetValue(this, null), objectType2.GetProperty(property.Name).GetValue(comparisonObject, null), ApplicationSetup.GetObjectDisplayRelator(GetType(), property.Name)));
                    }

                    else if (objectType1.GetProperty(property.Name).GetValue(this, null).ToString() != objectType2.GetProperty(property.Name).GetValue(comparisonObject, null).ToString())
                    {

                        results.Add(new DarwinComparisonResult(ApplicationSetup.NotEqualMessage, objectType1.GetProperty(property.Name).GetValue(this, null), objectType2.GetProperty(property.Name).GetValue(comparisonObject, null), ApplicationSetup.GetObjectDisplayRelator(GetType(), property.Name)));
                    }
                }
            }
            else
                throw new ArgumentException("Comparison object must be of the same type.", nameof(comparisonObject));

            return results;
        }

        #endregion
        /// <summary>
        /// The property names passed must be exactly "Altitude", "Latitude" and "Longitude" for
        /// CheckValue to select their bounds; the list is empty when all three pass.
        /// </summary>
        public List<ErrorObject> Validate(object ob)
        {
            List<ErrorObject> errors = new List<ErrorObject>();
            ErrorObject temp = null;
            temp = (ClimateStation.CheckValue(ob, nameof(ClimateStation), nameof(Altitude), m_dAltitude));
            if (temp != null)
                errors.Add(temp);
            temp = (ClimateStation.CheckValue(ob, nameof(ClimateStation), nameof(Latitude), m_dLatitude));
            if (temp != null)
                errors.Add(temp);
            temp = (ClimateStation.CheckValue(ob, nameof(ClimateStation), nameof(Longitude), m_dLongitude));
            if (temp != null)
                errors.Add(temp);

            return errors;
        }

        /// <summary>
        /// Suffix appended to the offending value's text; m_strNull below is used as the whole
        /// message for null.
        /// </summary>
        private static string m_strNotANumber = " is not a number";
        private static string m_strNull = "value is null.";
    }
}
