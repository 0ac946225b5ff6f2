/*
 * Collects validation messages for a design project's property grid and checks entered values
 * against configured ranges. The static DarwinDataObjectGlobal class holds the shared setup: the
 * range list, warning texts, fonts and images. The range list and warning texts must be loaded
 * before the checks can produce complete messages. ErrorCheckValue compares a value with fixed
 * axle-load bounds, with climate bounds cached from the range list, or with a range looked up per
 * object and property, and returns an ErrorObject or null. DarwinProjectErrors keeps
 * PropertyGridMessage entries keyed by project, object, property and optional row/column, and
 * raises Change on each add, update or removal.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DarwinObjects;



namespace DarwinDataObjects
{
    /// <summary>
    /// Keeps the live list of grid messages for every open project and reports each change to that
    /// list through the Change event. The Errors list is separate, and none of these methods touch
    /// it.
    /// </summary>
    public class DarwinProjectErrors
    {
        /// <summary>
        /// Starts null, and nothing in this class creates it, so callers must assign it before
        /// reading Errors.
        /// </summary>
        private List<ErrorObject> m_listErrors;
        public List<ErrorObject> Errors
        {
            get { return m_listErrors;  }
            set { m_listErrors = value; }
        }

        /// <summary>
        /// Shared store that all add, update and remove paths below search by project, object and
        /// property.
        /// </summary>
        private List<PropertyGridMessage> m_listMessages = new List<PropertyGridMessage>();
        public List<PropertyGridMessage> Messages
        {
            get { return m_listMessages;  }
            set { m_listMessages = value; }
        }

        /// <summary>
        /// Raised with the affected message as sender and an action code: 0 means removed, 1 means
        /// changed and 2 means added. It is invoked directly, so a handler must be attached before
        /// any update or remove call.
        /// </summary>
        public event ChangingHandler Change;
        public delegate void ChangingHandler(object sender, int nAction);

        /// <summary>
        /// A null strMessage clears the entry for this cell. Otherwise an existing entry is updated
        /// in place (code 1) or a new one is added (code 2). The match ignores RowColumn, so this
        /// overload can also pick up an entry created with a row/column. The sender argument is not
        /// used.
        /// </summary>
        public void UpdatePropertyGridError(MEDesignProject project, 
                                            object sender,
                                            string strInstance,
                                            string strProperty,
                                            string strMessage,
                                            bool   bError)
        {
            if (strMessage == null)
            {
                // Find returns only the first match, so each call removes at most one entry.
                PropertyGridMessage message = m_listMessages.Find(pgm => pgm.Project == project && pgm.GridObject == strInstance && pgm.GridProperty == strProperty);
                if (message != null) 
                {
                    m_listMessages.Remove(message);
                    Change(message, 0/*REMOVE*/);
                }
            }
            else
            {
                PropertyGridMessage message = m_listMessages.Find(pgm => pgm.Project == project && pgm.GridObject == strInstance && pgm.GridProperty == strProperty);
                if (message == null)
                {
                    message = new PropertyGridMessage(project, strInstance, strProperty, strMessage, bError);
                    m_listMessages.Add(message);
                    Change(message, 2/*ADD*/);
                }
                else
                {
                    // The entry is updated in place, so listeners that already hold this object
                    // see the new text and flag without re-finding it.
                    message.IsError = bError;
                    message.Message = strMessage;
                    Change(message, 1/*CHANGE*/);
                }
            }
        }


        /// <summary>
        /// Removes every message for one object of a project, whatever its property or row/column,
        /// and raises a remove event for each one.
        /// </summary>
        public void RemoveLayerPropertyGrid(MEDesignProject project, string strInstance)
        {
            List<PropertyGridMessage> listMessages = m_listMessages.FindAll(pgm => pgm.Project == project && pgm.GridObject == strInstance);
            if (listMessages != null) 
            {
                // FindAll returns a separate list, so removing from m_listMessages inside this
                // loop does not disturb the enumeration. An empty result simply skips the loop.
                foreach (PropertyGridMessage message in listMessages)
                {
                    m_listMessages.Remove(message);
                    Change(message, 0/*REMOVE*/);
                }
            }
        }

        
        /// <summary>
        /// Works like the six-argument overload, but RowColumn is part of the match key. Entries
        /// for different cells of the same property therefore stay apart; for example, "2|3" and
        /// "2|4" are two separate entries. The comparison uses ==, so a null RowColumn matches only
        /// a null RowColumn.
        /// </summary>
        public void UpdatePropertyGridError(MEDesignProject project, 
                                            object sender,
                                            string strInstance,
                                            string strProperty,
                                            string strMessage,
                                            bool   bError,
                                            string strRowColumn)
        {
            if (strMessage == null)
            {
                PropertyGridMessage message = m_listMessages.Find(pgm => pgm.Project == project && pgm.GridObject == strInstance && pgm.GridProperty == strProperty && pgm.RowColumn == strRowColumn);
                if (message != null) 
                {
                    m_listMessages.Remove(message);
                    Change(message, 0/*REMOVE*/);
                }
            }
            else
            {
                PropertyGridMessage message = m_listMessages.Find(pgm => pgm.Project == project && pgm.GridObject == strInstance && pgm.GridProperty == strProperty && pgm.RowColumn == strRowColumn);
                if (message == null)
                {
                    message = new PropertyGridMessage(project, strInstance, strProperty, strMessage, bError, strRowColumn);
                    m_listMessages.Add(message);
                    Change(message, 2/*ADD*/);
                }
                else
                {
                    message.IsError = bError;
                    message.Message = strMessage;
                    Change(message, 1/*CHANGE*/);
                }
            }
        }

        /// <summary>
        /// Returns true only when the project has at least one entry flagged as an error; a project
        /// with only warnings returns false.
        /// </summary>
        public bool IsProjectInErrorList(MEDesignProject project)
        {
            int count = m_listMessages.Count<PropertyGridMessage>(pgm => pgm.Project == project && pgm.IsError == true);
            if (count > 0) return true;
            return false;
        }
    }


    /// <summary>
    /// One grid message keyed by project, object, property and an optional row/column. After
    /// construction only Project, Message and IsError can change.
    /// </summary>
    public class PropertyGridMessage
    {
        private bool m_bIsError;
        private MEDesignProject m_project;
        public MEDesignProject Project
        {
            get { return m_project; }
            set { m_project = value; }
        }

        private string m_strObject;
        public string GridObject
        {
            get { return m_strObject; }
        }

        private string m_strProperty;
        public string GridProperty
        {
            get { return m_strProperty; }
        }

        private string m_strMessage;
        public string Message
        {
            get { return m_strMessage;  }
            set { m_strMessage = value; }
        }

        public bool IsError
        {
            get { return m_bIsError;  }
            set { m_bIsError = value; }
        }


        private string   m_strRowColumn;
        public string RowColumn
        {
            get { return m_strRowColumn; }
        }


        /// <summary>
        /// Leaves RowColumn null, so ToString writes the four-field form.
        /// </summary>
        public PropertyGridMessage(MEDesignProject project, string strObject, string strProperty, string strMessage, bool bError)
        {
            m_project     = project;
            m_strMessage  = strMessage;
            m_strObject   = strObject;
            m_strProperty = strProperty;
            m_bIsError    = bError;
            m_strRowColumn = null;
        }

        public PropertyGridMessage(MEDesignProject project, string strObject, string strProperty, string strMessage, bool bError, string strRowColumn)
        {
            m_project     = project;
            m_strMessage  = strMessage;
            m_strObject   = strObject;
            m_strProperty = strProperty;
            m_bIsError    = bError;
            m_strRowColumn = strRowColumn;
        }


        /// <summary>
        /// Joins row and column with "|"; for example, row "2" and column "5" give "2|5", the same
        /// form the RowColumn overload of UpdatePropertyGridError compares against.
        /// </summary>
        public PropertyGridMessage(MEDesignProject project, string strObject, string strProperty, string strMessage, bool bError, string strRow, string strColumn)
        {
            m_project     = project;
            m_strMessage  = strMessage;
            m_strObject   = strObject;
            m_strProperty = strProperty;
            m_bIsError    = bError;
            m_strRowColumn = strRow + "|" + strColumn;
        }

        /// <summary>
        /// Parses the tab-separated text that ToString writes. With fewer than four fields it
        /// returns early, and every field keeps its default: null strings and false. Project is
        /// never part of the text, so it stays null. For example, "Layer1\tthickness\tToo
        /// thin\tTrue" gives object Layer1, property thickness, message "Too thin" and IsError
        /// true.
        /// </summary>
        public PropertyGridMessage(string strMessage)
        {
            string[] arrStrings = strMessage.Split('\t');
            if (arrStrings.Length < 4) return;
            m_strObject   = arrStrings[0];
            m_strProperty = arrStrings[1];
            m_strMessage  = arrStrings[2];

            // Exactly five fields means the fourth holds the row/column. Any other count of four
            // or more reads the flag from the fourth field, and bool.Parse throws on text other
            // than True or False.
            if (arrStrings.Length == 5)
            {
                m_strRowColumn = arrStrings[3];
                m_bIsError = bool.Parse(arrStrings[4]);
            }
            else
            {
                m_bIsError = bool.Parse(arrStrings[3]);
            }
        }

        public override string ToString()
        {
            // An empty RowColumn is written in the four-field form, so after parsing it reads back
            // as null rather than empty.
            if (string.IsNullOrEmpty(m_strRowColumn))
            {
                return m_strObject + "\t" + m_strProperty + "\t" + m_strMessage + "\t" + m_bIsError.ToString();
            }

            return m_strObject + "\t" + m_strProperty + "\t" + m_strMessage + "\t" + m_strRowColumn + "\t" + m_bIsError.ToString();
        }
    }


    /// <summary>
    /// Range checks that return an ErrorObject when a value is out of bounds or not numeric, and
    /// null when it passes. The static Local* fields are scratch slots that each check overwrites.
    /// </summary>
    public static class ErrorCheckValue
    {
        /// <summary>
        /// Fixed inclusive bounds for axle-load properties, so a value may equal either bound.
        /// propertyName must match one of these keys exactly.
        /// </summary>
        private static readonly IReadOnlyDictionary<String, Double> AxleLoadMaximumLookup
            = new Dictionary<String, Double>
            {
                { "percentTrucksPerLoad", 100 },
                { "axleLoad", 40 },
                { "classNumber", 13 },
                { "month", 12 },
                { "numberAxle", 4 }
            };

        private static readonly IReadOnlyDictionary<String, Double> AxleLoadMinimumLookup
            = new Dictionary<String, Double>
            {
                { "percentTrucksPerLoad", 0 },
                { "axleLoad", 0 },
                { "classNumber", 4 },
                { "month", 1 },
                { "numberAxle", 1 }
            };

        /// <summary>
        /// Climate bounds cached by LoadClimateRanges. A bound stays null when the range list has
        /// no matching entry, and the climate check skips null bounds.
        /// </summary>
        private static double? AirTempAbsoluteMaximum;
        private static double? AirTempAbsoluteMinimum;
        private static double? AirTempRecommendedMaximum;
        private static double? AirTempRecommendedMinimum;
        private static double? HourAbsoluteMaximum;
        private static double? HourAbsoluteMinimum;
        private static double? HourRecommendedMaximum;
        private static double? HourRecommendedMinimum;
        private static double? HumidityAbsoluteMaximum;
        private static double? HumidityAbsoluteMinimum;
        private static double? HumidityRecommendedMaximum;
        private static double? HumidityRecommendedMinimum;

        /// <summary>
        /// Set at the start of LoadClimateRanges, so the cache is filled only once. Ranges added to
        /// RangeList later are not picked up.
        /// </summary>
        private static bool IsClimateRangeLoaded = false;

        /// <summary>
        /// Scratch bounds written by CheckAxleLoad and CheckClimateValue just before they compare.
        /// Because they are static, all calls share them.
        /// </summary>
        private static double? LocalAbsoluteMaximum;
        private static double? LocalAbsoluteMinimum;
        private static double? LocalRecommendedMaximum;
        private static double? LocalRecommendedMinimum;

        /// <summary>
        /// Appended to the raw value; for example, "abc" gives "abc is not a number".
        /// </summary>
        private static string NotANumberWarning = " is not a number";

        private static double? PercentSunAbsoluteMaximum;
        private static double? PercentSunAbsoluteMinimum;
        private static double? PercentSunRecommendedMaximum;
        private static double? PercentSunRecommendedMinimum;
        private static double? RainfallAbsoluteMaximum;
        private static double? RainfallAbsoluteMinimum;
        private static double? RainfallRecommendedMaximum;
        private static double? RainfallRecommendedMinimum;
        private static double? WaterTableAbsoluteMaximum;
        private static double? WaterTableAbsoluteMinimum;
        private static double? WaterTableRecommendedMaximum;
        private static double? WaterTableRecommendedMinimum;
        private static double? WindSpeedAbsoluteMaximum;
        private static double? WindSpeedAbsoluteMinimum;
        private static double? WindSpeedRecommendedMaximum;
        private static double? WindSpeedRecommendedMinimum;

        ///<summary>
        ///checks to see if value falls in with the approved range
        ///</summary> 
        public static ErrorObject CheckAxleLoad(object project, string objectName, string propertyName, object value, List<ErrorObject> listErrors)
        {
            // propertyName must be one of the five lookup keys; any other name throws
            // KeyNotFoundException here, before the try block is reached.
            LocalAbsoluteMinimum = AxleLoadMinimumLookup[propertyName];
            LocalAbsoluteMaximum = AxleLoadMaximumLookup[propertyName];

            string strDescription = string.Empty;
            bool   bWarning = false;

            // IsNumeric accepts numeric types and numeric strings; any other value is reported as
            // not a number.
            if (Microsoft.VisualBasic.Information.IsNumeric(value))
            {
                try
                {
                    double dValue = double.Parse(value.ToString());
                    // Bounds are inclusive. For example, classNumber 3 is below the minimum of 4
                    // and yields the absolute-minimum text followed by "(3<4)". classNumber 13
                    // passes, and axleLoad 41 yields the absolute-maximum text with "(41>40)".
                    if (dValue < LocalAbsoluteMinimum)
                    {
                        strDescription = string.Format("{0}({1}<{2})", DarwinDataObjectGlobal.AbsoluteMinimumWarning, dValue, LocalAbsoluteMinimum);
                        bWarning = true;
                    }
                    else if (dValue > LocalAbsoluteMaximum)
                    {
                        strDescription = string.Format("{0}({1}>{2})", DarwinDataObjectGlobal.AbsoluteMaximumWarning, dValue, LocalAbsoluteMaximum);
                        bWarning = true;
                    }
                }
                catch (System.Exception e)
                {
                    // A parse failure is logged and reported rather than thrown, so the caller
                    // always receives an ErrorObject or null.
                    DarwinTrace.ExceptionLog.OutputException(2021, e);
                    strDescription = string.Format("Axle load value {0} [{1} : {2}] could not be checked.", value, objectName, propertyName);
                    bWarning = true;
                }
            }
            else
            {
                strDescription = string.Format("{0}{1}", value, NotANumberWarning);
                bWarning = true;
            }

            // No warning means the value passed, so no entry is created.
            if (!bWarning) return null;

            // The last argument is bWarning, which is always true at this point, so every
            // axle-load result is flagged as an error. project must be an MEDesignProject, or the
            // cast throws.
            return new ErrorObject((MEDesignProject)project, objectName, strDescription, objectName, propertyName, bWarning);
        }

        /// <summary>
        /// Chooses the bounds by propertyName from the cached climate ranges. Any name outside the
        /// seven handled here leaves the Local bounds as the previous check set them.
        /// </summary>
        public static ErrorObject CheckClimateValue(object project, string objectName, string propertyName, object value)
        { //prepare to check
            // Fills the cache on first use, so RangeList must already be set by the first climate
            // check.
            if (!IsClimateRangeLoaded)  LoadClimateRanges();

            if (propertyName == "airTemperature")
            {
                LocalRecommendedMaximum = AirTempRecommendedMaximum;
                LocalRecommendedMinimum = AirTempRecommendedMinimum;
                LocalAbsoluteMaximum = AirTempAbsoluteMaximum;
                LocalAbsoluteMinimum = AirTempAbsoluteMinimum;
            }

            else if (propertyName == "humidity")
            {
                LocalRecommendedMaximum = HumidityRecommendedMaximum;
                LocalRecommendedMinimum = HumidityRecommendedMinimum;
                LocalAbsoluteMaximum = HumidityAbsoluteMaximum;
                LocalAbsoluteMinimum = HumidityAbsoluteMinimum;
            }

            else if (propertyName == "percentSun")
            {
                LocalRecommendedMaximum = PercentSunRecommendedMaximum;
                LocalRecommendedMinimum = PercentSunRecommendedMinimum;
                LocalAbsoluteMaximum = PercentSunAbsoluteMaximum;
                LocalAbsoluteMinimum = PercentSunAbsoluteMinimum;
            }

            else if (propertyName == "rainfall")
            {
                LocalRecommendedMaximum = RainfallRecommendedMaximum;
                LocalRecommendedMinimum = RainfallRecommendedMinimum;
                LocalAbsoluteMaximum = RainfallAbsoluteMaximum;
                LocalAbsoluteMinimum = RainfallAbsoluteMinimum;
            }

            else if (propertyName == "windSpeed")
            {
                LocalRecommendedMaximum = WindSpeedRecommendedMaximum;
                LocalRecommendedMinimum = WindSpeedRecommendedMinimum;
                LocalAbsoluteMaximum = WindSpeedAbsoluteMaximum;
                LocalAbsoluteMinimum = WindSpeedAbsoluteMinimum;
            }

            else if (propertyName == "waterTable")
            {
                LocalRecommendedMaximum = WaterTableRecommendedMaximum;
                LocalRecommendedMinimum = WaterTableRecommendedMinimum;
                LocalAbsoluteMaximum = WaterTableAbsoluteMaximum;
                LocalAbsoluteMinimum = WaterTableAbsoluteMinimum;
            }

            else if (propertyName == "hour")
            {
                LocalRecommendedMaximum = HourRecommendedMaximum;
                LocalRecommendedMinimum = HourRecommendedMinimum;
                LocalAbsoluteMaximum = HourAbsoluteMaximum;
                LocalAbsoluteMinimum = HourAbsoluteMinimum;
            }


            string strDescription = string.Empty;
            bool   bError   = false;
            bool   bWarning = false;

            if (Microsoft.VisualBasic.Information.IsNumeric(value))
            {
                try
                {
                    double dValue = double.Parse(value.ToString());
                    // Absolute bounds are tested before recommended ones and mark an error, while
                    // recommended bounds only warn. For example, with an absolute minimum of -40
                    // and a recommended minimum of -20, the value -30 passes this branch and lands
                    // in the recommended-minimum branch: a warning that is not an error.
                    if (LocalAbsoluteMinimum != null && dValue < LocalAbsoluteMinimum) //stop
                    {
                        strDescription = string.Format("{0}({1}<{2})", DarwinDataObjectGlobal.AbsoluteMinimumWarning, dValue, LocalAbsoluteMinimum);
                        bWarning = true;
                        bError   = true;
                    }
                    else if (LocalAbsoluteMaximum != null && dValue > LocalAbsoluteMaximum) //stop
                    {
                        strDescription = string.Format("{0}({1}>{2})", DarwinDataObjectGlobal.AbsoluteMaximumWarning, dValue, LocalAbsoluteMaximum);
                        bWarning = true;
                        bError   = true;
                    }
                    else if (LocalRecommendedMaximum != null && dValue > LocalRecommendedMaximum)
                    {
                        strDescription = string.Format("{0}({1}>{2})", DarwinDataObjectGlobal.MaximumWarning, dValue, LocalRecommendedMaximum);
                        bWarning = true;
                    }
                    else if (LocalRecommendedMinimum != null && dValue < LocalRecommendedMinimum)
                    {
                        strDescription = string.Format("{0}({1}<{2})", DarwinDataObjectGlobal.MinimumWarning, dValue, LocalRecommendedMinimum);
                        bWarning = true;
                    }
                }
                catch (System.Exception e)
                {
                    DarwinTrace.ExceptionLog.OutputException(2020, e);
                    strDescription = string.Format("Climate value {0} [{1} : {2}] could not be checked.", value, objectName, propertyName);
                    bWarning = true;
                    bError   = true;
                }
            }
            else
            {
                strDescription = string.Format("{0}{1}", value, NotANumberWarning);
                bWarning = true;
                bError   = true;
            }

            if (!bWarning) return null;

            // A warning-only result still returns an object, with the error flag false.
            return new ErrorObject((MEDesignProject)project, objectName, strDescription, objectName, propertyName, bError);
        }


        /// <summary>
        /// Looks up the range for this object and property in RangeList. With no range entry the
        /// value is not checked and null is returned, even for non-numeric input.
        /// </summary>
        public static ErrorObject CheckValue(object project, string objectName, string propertyName, object value, List<ErrorObject> listErrors)
        {
            string strDescription = string.Empty;
            bool   bError = false;
            bool   bWarning = false;

            InterfaceRangeObject iro = DarwinDataObjectGlobal.GetInterfaceObject(objectName, propertyName);
            if (iro != null)
            {
                if (Microsoft.VisualBasic.Information.IsNumeric(value))
                {
                    try
                    {
                        double dValue = double.Parse(value.ToString());
                        // The range entry's format string controls how the value appears in the
                        // message; for example, format "0.0" turns 12.345 into "12.3". The
                        // comparisons below still use the unrounded value.
                        string strValue = dValue.ToString(iro.Format);

                        // Same order as the climate check: absolute bounds mark an error,
                        // recommended bounds only warn, and only the first failing branch reports.
                        if (iro.AbsoluteMinimum != null && dValue < iro.AbsoluteMinimum)
                        {
                            strDescription = string.Format("{0}({1}<{2})", DarwinDataObjectGlobal.AbsoluteMinimumWarning, strValue, iro.AbsoluteMinimum);
                            bWarning = true;
                            bError   = true;
                        }
                        else if (iro.AbsoluteMaximum != null && dValue > iro.AbsoluteMaximum)
                        {
                            strDescription = string.Format("{0}({1}>{2})", DarwinDataObjectGlobal.AbsoluteMaximumWarning, strValue, iro.AbsoluteMaximum);
                            bWarning = true;
                            bError   = true;
                        }
                        else if (iro.RecommendedMaximum != null && dValue > iro.RecommendedMaximum)
                        {
                            strDescription = string.Format("{0}({1}>{2})", DarwinDataObjectGlobal.MaximumWarning, strValue, iro.RecommendedMaximum);
                            bWarning = true;
                        }
                        else if (iro.RecommendedMinimum != null && dValue < iro.RecommendedMinimum)
                        {
                            strDescription = string.Format("{0}({1}<{2})", DarwinDataObjectGlobal.MinimumWarning, strValue, iro.RecommendedMinimum);
                            bWarning = true;
                        }
                    }
                    catch (System.Exception e)
                    {
                        DarwinTrace.ExceptionLog.OutputException(2018, e);
                        strDescription = string.Format("Value {0} [{1} : {2}] could not be checked.", value, objectName, propertyName);
                        bError   = true;
                        bWarning = true; //leave in since it will show a single warning
                    }
                }
                else
                {
                    strDescription = string.Format("{0}{1}", value, NotANumberWarning);
                    bWarning = true;
                    bError   = true;
                }
            }

            if (!bWarning) return null;

            return new ErrorObject((MEDesignProject)project, objectName, strDescription, objectName, propertyName, bError);
        }


        /// <summary>
        /// Copies the four bounds of each climate property from the "ClimateObject" entries in
        /// RangeList into the cache. A missing entry leaves that property's bounds null, so its
        /// values are not range-checked. If RangeList is null, the flag is still set and every
        /// bound stays null. Calling this again does not clear bounds whose entries have since
        /// disappeared.
        /// </summary>
        public static void LoadClimateRanges()
        {
            IsClimateRangeLoaded = true;

            InterfaceRangeObject iroAirTemp = DarwinDataObjectGlobal.GetInterfaceObject("ClimateObject", "airTemperature");
            if (iroAirTemp != null)
            {
                AirTempRecommendedMaximum = iroAirTemp.RecommendedMaximum;
                AirTempRecommendedMinimum = iroAirTemp.RecommendedMinimum;
                AirTempAbsoluteMaximum    = iroAirTemp.AbsoluteMaximum;
                AirTempAbsoluteMinimum    = iroAirTemp.AbsoluteMinimum;
            }

            InterfaceRangeObject iroHumidity = DarwinDataObjectGlobal.GetInterfaceObject("ClimateObject", "humidity");
            if (iroHumidity != null)
            {
                HumidityRecommendedMaximum = iroHumidity.RecommendedMaximum;
                HumidityRecommendedMinimum = iroHumidity.RecommendedMinimum;
                HumidityAbsoluteMaximum    = iroHumidity.AbsoluteMaximum;
                HumidityAbsoluteMinimum    = iroHumidity.AbsoluteMinimum;
            }

            InterfaceRangeObject iroSun = DarwinDataObjectGlobal.GetInterfaceObject("ClimateObject", "percentSun");
            if (iroSun != null)
            {
                PercentSunRecommendedMaximum = iroSun.RecommendedMaximum;
                PercentSunRecommendedMinimum = iroSun.RecommendedMinimum;
                PercentSunAbsoluteMaximum    = iroSun.AbsoluteMaximum;
                PercentSunAbsoluteMinimum    = iroSun.AbsoluteMinimum;
            }

            InterfaceRangeObject iroRainFall = DarwinDataObjectGlobal.GetInterfaceObject("ClimateObject", "rainfall");
            if (iroRainFall != null)
            {
                RainfallRecommendedMaximum = iroRainFall.RecommendedMaximum;
                RainfallRecommendedMinimum = iroRainFall.RecommendedMinimum;
                RainfallAbsoluteMaximum    = iroRainFall.AbsoluteMaximum;
                RainfallAbsoluteMinimum    = iroRainFall.AbsoluteMinimum;
            }

            InterfaceRangeObject iroWind = DarwinDataObjectGlobal.GetInterfaceObject("ClimateObject", "windSpeed");
            if (iroWind != null)
            {
                WindSpeedRecommendedMaximum = iroWind.RecommendedMaximum;
                WindSpeedRecommendedMinimum = iroWind.RecommendedMinimum;
                WindSpeedAbsoluteMaximum = iroWind.AbsoluteMaximum;
                WindSpeedAbsoluteMinimum = iroWind.AbsoluteMinimum;
            }

            InterfaceRangeObject iroWater = DarwinDataObjectGlobal.GetInterfaceObject("ClimateObject", "waterTable");
            if (iroWater != null)
            {
                WaterTableRecommendedMaximum = iroWater.RecommendedMaximum;
                WaterTableRecommendedMinimum = iroWater.RecommendedMinimum;
                WaterTableAbsoluteMaximum = iroWater.AbsoluteMaximum;
                WaterTableAbsoluteMinimum = iroWater.AbsoluteMinimum;
            }


            InterfaceRangeObject iroHour = DarwinDataObjectGlobal.GetInterfaceObject("ClimateObject", "hour");
            if (iroHour != null)
            {
                HourRecommendedMaximum = iroHour.RecommendedMaximum;
                HourRecommendedMinimum = iroHour.RecommendedMinimum;
                HourAbsoluteMaximum = iroHour.AbsoluteMaximum;
                HourAbsoluteMinimum = iroHour.AbsoluteMinimum;
            }
        }
    }
    
    /// <summary>
    /// Status code and message, both set once in the constructor and read-only afterwards.
    /// </summary>
    public class ErrorStatus
    {
        public ErrorStatus(int status, string message)
        {
            Status = status;
            Message = message;
        }

        public string Message { get; }

        public int Status { get; }
    }

    /// <summary>
    /// Result of a failed comparison: the message, the two compared values, and a relator that
    /// supplies the type and property names.
    /// </summary>
    public class DarwinComparisonResult
    {
        public object m_objFromFailedComparison;
        public object m_objToFailedComparison;

        private string m_strComparisonMessage;
        public string ComparisonMessage
        {
            get { return m_strComparisonMessage; }
        }


        private DataObjectDisplayRelator m_relator;
       
        private MEDesignProject m_project;
        public MEDesignProject Project
        {
            get { return m_project; }
            set { m_project = value; }
        }


        /// <summary>
        /// These four properties read through the relator passed at construction, so a null relator
        /// makes them throw NullReferenceException.
        /// </summary>
        public Type DarwinDataObjectType
        {
            get { return m_relator.DarwinDataObject; }
        }

        public Type DarwinDisplayType
        {
           get { return m_relator.DarwinInterfaceObject; }
        }

        public string darwinDataObjectName
        {
            get { return m_relator.DarwinDataObjectPropertyName; }
        }

        public string darwinDisplayName
        {
            get { return m_relator.DarwinInterfaceObjectName; }
        }

        public DarwinComparisonResult(string comparisonMessage, object objFromFailedComparison, object objToFailedComparison, DataObjectDisplayRelator relator)
        {
            m_strComparisonMessage  = comparisonMessage;
            m_objFromFailedComparison = objFromFailedComparison;
            m_objToFailedComparison = objToFailedComparison;
            m_relator = relator;
        }
    }

    /// <summary>
    /// Process-wide setup shared by all checks. RangeList and DefaultPath must be set before
    /// LoadEditorWarnings and LoadEditorImages are called, because those methods read them. Until
    /// those calls, the warning texts, fonts and images are null.
    /// </summary>
    public static class DarwinDataObjectGlobal
    {
        /// <summary>
        /// Static and initially null; nothing in this class fills it.
        /// </summary>
        private static List<ErrorObject> m_listErrorObject;
        public static List<ErrorObject> ErrorList
        {
            get { return m_listErrorObject; }
            set { m_listErrorObject = value; }
        }

        /// <summary>
        /// Source for every range and warning lookup; while it is null, GetInterfaceObject returns
        /// null for everything.
        /// </summary>
        private static List<InterfaceRangeObject> m_listInterfaceRange;
        public static List<InterfaceRangeObject> RangeList
        {
            get { return m_listInterfaceRange; }
            set { m_listInterfaceRange = value; }
        }

        private static string m_strDefautPath;
        public static string DefaultPath   
        {
            get { return m_strDefautPath; }
            set { m_strDefautPath = value; } 
        }

        private static Image m_imageError;
        public static Image ErrorImage
        {
            get { return m_imageError; }
        }

        private static Image m_imageWarning;
        public static Image GoodImage
        {
            get { return m_imageGood; }
        }

        private static Image m_imageGood;
        public static Image WarningImage
        {
            get { return m_imageWarning; }
        }

        private static Image m_imageNotEqual;
        public static Image EqualImage
        {
            get { return m_imageEqual; }
        }

        private static Image m_imageEqual;
        public static Image NotEqualImage
        {
            get { return m_imageNotEqual; }
        }

        private static Image m_imageLock;
        public static Image LockImage
        {
            get { return m_imageLock; }
        }

        /// <summary>
        /// Builds each path as DefaultPath/Images/&lt;name&gt;.png. Path.Combine throws if
        /// DefaultPath is null, and Image.FromFile throws if a file is missing. Images loaded
        /// before a failing call stay set.
        /// </summary>
        public static void LoadEditorImages()
        {
            m_imageWarning  = Image.FromFile(System.IO.Path.Combine(DefaultPath, "Images", "Warning.png"));
            m_imageError    = Image.FromFile(System.IO.Path.Combine(DefaultPath, "Images", "Error.png"));
            m_imageGood     = Image.FromFile(System.IO.Path.Combine(DefaultPath, "Images", "Good.png"));
            m_imageEqual    = Image.FromFile(System.IO.Path.Combine(DefaultPath, "Images", "Equal.png"));
            m_imageNotEqual = Image.FromFile(System.IO.Path.Combine(DefaultPath, "Images", "NotEqual.png"));
            m_imageLock     = Image.FromFile(System.IO.Path.Combine(DefaultPath, "Images", "PropertyLock.png"));
        }


        /// <summary>
        /// Prefix placed at the start of each range message. It is null until LoadEditorWarnings
        /// finds its entry, and string.Format renders a null prefix as empty.
        /// </summary>
        private static string m_strMinimumWarning;
        public static string MinimumWarning
        {
            get { return m_strMinimumWarning; }
        }

        private static string m_strMaximumWarning;
        public static string MaximumWarning
        {
            get { return m_strMaximumWarning; }
        }

        private static string m_strAbsoluteMinimumWarning;
        public static string AbsoluteMinimumWarning
        {
            get { return m_strAbsoluteMinimumWarning; }
        }

        private static string m_strAbsoluteMaximumWarning;
        public static string AbsoluteMaximumWarning
        {
            get { return m_strAbsoluteMaximumWarning; }
        }


        /// <summary>
        /// Reads the four warning texts from the Description of the "Warning" entries, then creates
        /// the underlined error font and the italic warning font. A missing entry keeps whatever
        /// text was set before. The fonts are created on every call, whether or not the range list
        /// is set.
        /// </summary>
        public static void LoadEditorWarnings()
        {
            InterfaceRangeObject iroMaximumWarning = GetInterfaceObject("Warning", "MaximumWarning");
            if (iroMaximumWarning != null) m_strMaximumWarning = iroMaximumWarning.Description;

            InterfaceRangeObject iroMinimumWarning = GetInterfaceObject("Warning", "MinimumWarning");
            if (iroMinimumWarning != null) m_strMinimumWarning = iroMinimumWarning.Description;

            InterfaceRangeObject iroAbsoluteMaximumWarning = GetInterfaceObject("Warning", "AbsoluteMaximumWarning");
            if (iroAbsoluteMaximumWarning != null) m_strAbsoluteMaximumWarning = iroAbsoluteMaximumWarning.Description;

            InterfaceRangeObject iroAbsoluteMinimumWarning = GetInterfaceObject("Warning", "AbsoluteMinimumWarning");
            if (iroAbsoluteMinimumWarning != null) m_strAbsoluteMinimumWarning = iroAbsoluteMinimumWarning.Description;

            m_fontError   = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline);
            m_fontWarning = new Font("Microsoft Sans Serif",  8.25f, FontStyle.Italic);
        }


        private static Font m_fontError;
        public static Font ErrorFont
        {
            get { return m_fontError;  }
        }

        private static Font m_fontWarning;
        public static Font WarningFont
        {
            get { return m_fontWarning; }
        }

        /// <summary>
        /// Returns the first entry whose Object and Property both match exactly with case-sensitive
        /// string ==, or null when nothing matches or the list is unset.
        /// </summary>
        public static InterfaceRangeObject GetInterfaceObject(string strObject, string strProperty)
        {
            InterfaceRangeObject objRange = null;
            if (m_listInterfaceRange != null)
            {
                objRange = m_listInterfaceRange.Find(iro => iro.Object == strObject && iro.Property == strProperty);
            }

            return objRange;
        }

        /// <summary>
        /// Shared message store; it must be assigned before use, since nothing in this class
        /// creates it.
        /// </summary>
        private static DarwinProjectErrors m_darwinProjectErrors;
        public static DarwinProjectErrors ProjectErrors
        {
            get { return m_darwinProjectErrors; }
            set { m_darwinProjectErrors = value; }
        }
    }
}
