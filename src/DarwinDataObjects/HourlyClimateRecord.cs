/*
 * Holds one hour of climate readings (air temperature, rainfall, wind speed, percent sun, water
 * table, humidity) and builds it from a space-separated text line, a grid row, explicit values or
 * another record. Every reading defaults to -999, which the text and grid constructors treat as a
 * blank and record in per-field flags that ContainsBlank reports. ToString writes the values back
 * in the same column order the text constructor reads, and LORBEFENInputHour writes that order
 * without humidity, converting from metric when the application is set to METRIC. Validate passes
 * each value through CheckValue and keeps the non-null results, while DarwinCompare diffs all
 * public properties by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing.Design;
using MEDesign;
using DarwinTrace;
using System.Reflection;

namespace DarwinDataObjects
{
    public class HourlyClimateRecord : IDarwinComparison, IErrorCheck
    {
        /// <summary>
        /// Only the text and grid-row constructors set these flags, when a value is the -999
        /// marker, missing, or unparseable; the value and copy constructors and the property
        /// setters never set or clear them.
        /// </summary>
        private bool m_bBlankAirTemp = false;
        private bool m_bBlankWindspeed = false;
        private bool m_bBlankPercentSun = false;
        private bool m_bBlankRainfall = false;
        private bool m_bBlankWatertable = false;
        private bool m_bBlankHumidity = false;

        public HourlyClimateRecord()
        {
        }

        /// <summary>
        /// True when any of the six blank flags is set; because setters never clear a flag,
        /// assigning a real value afterwards leaves this true.
        /// </summary>
        public bool ContainsBlank
        {
            get
            {
                if (m_bBlankAirTemp || m_bBlankWindspeed || m_bBlankPercentSun || m_bBlankRainfall || m_bBlankWatertable || m_bBlankHumidity)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Parameter order (hour, air, wind, sun, rain, humidity, water) is not the text column
        /// order; passing -999 here stores the value but sets no blank flag.
        /// </summary>
        public HourlyClimateRecord(int nHour, double dAir, double dWind, double dSun, double dRain, double dHumidity, double dWater)
        {
            m_dAirTemp = dAir;
            m_dHumidty = dHumidity;
            m_dPercentSun = dSun;
            m_dRainfall = dRain;
            m_dWindSpeed = dWind;
            m_dWaterTable = dWater;
            m_nHour = nHour;
        }

        /// <summary>
        /// Copies the hour and the six readings only, so recordid stays 0 and every blank flag is
        /// false on the copy, even when the source had blanks.
        /// </summary>
        public HourlyClimateRecord(HourlyClimateRecord hcr)
        {
            m_dAirTemp = hcr.airTemp;
            m_dHumidty = hcr.humidity;
            m_dPercentSun = hcr.percentSun;
            m_dRainfall = hcr.rainfall;
            m_dWindSpeed = hcr.windSpeed;
            m_dWaterTable = hcr.waterTable;
            m_nHour = hcr.hour;
        }

        /* Hour value in climate files has a value from 0 - 23.
         */
        [ReadOnly(false)]
        private int m_nHour = 0;
        [ReadOnly(false)]
        public int hour
        {
            get { return m_nHour; }
            set { m_nHour = value; }
        }

        /// <summary>
        /// Excluded from XML serialization, yet as a public property it still takes part in
        /// CompareProperties, so two records with equal readings but different ids report a
        /// difference.
        /// </summary>
        [ReadOnly(false)]
        [XmlIgnoreAttribute]
        private long m_nRecordId = 0;
        [XmlIgnoreAttribute]
        public long recordid
        {
            get { return m_nRecordId; }
            set { m_nRecordId = value; }
        }

        /* Air temp value in climate files.
         */
      
        [ReadOnly(false)]
        private double m_dAirTemp = -999;
        /// <summary>
        /// The -999 default means an unset reading prints, validates and compares as -999.
        /// </summary>
        [ReadOnly(false)]
        public double airTemp
        {
            get { return m_dAirTemp; }
            set
            {
                
                m_dAirTemp = value;
            }
        }

        /* Wind speed value in climate files.
         */
        [ReadOnly(false)]
        private double m_dWindSpeed = -999;
        [ReadOnly(false)]
        public double windSpeed
        {
            get { return m_dWindSpeed; }
            set
            {
                
                m_dWindSpeed = value;
            }
        }


        /* Percent sun value in climate files.
         */
        [ReadOnly(false)]
        private double m_dPercentSun = -999;
        [ReadOnly(false)]
        public double percentSun
        {
            get { return m_dPercentSun; }
            set
            {
                
                m_dPercentSun = value;
            }
        }


        /* Rainfall value in climate files.
         */
        [ReadOnly(false)]
        private double m_dRainfall = -999;
        [ReadOnly(false)]
        public double rainfall
        {
            get { return m_dRainfall; }
            set
            {                
                m_dRainfall = value;
            }
        }

        
        /* Relative humidity value in climate files.
         */
        [ReadOnly(false)]
        private double m_dHumidty = -999;
        [ReadOnly(false)]
        public double humidity
        {
            get { return m_dHumidty; }
            set
            {
                
                m_dHumidty = value;
            }
        }


        /* WaterTable value in climate files.
         */
        [ReadOnly(false)]
        private double m_dWaterTable = -999;
        [ReadOnly(false)]
        public double waterTable
        {
            get { return m_dWaterTable; }
            set
            {
                
                m_dWaterTable = value;
            }
        }

        

        /// <summary>
        /// Expects tokens in the order hour, air, rain, wind, sun, water table, humidity, separated
        /// by single spaces; a double space yields an empty token that shifts every later column
        /// one place to the right.
        /// </summary>
        public HourlyClimateRecord(string strHourRecord)
        {
            string[] strSplit = strHourRecord.Split(' ');
            
            try
            {
                // A non-integer hour is logged under 2022 and the hour stays 0; construction
                // continues with the readings.
                m_nHour = int.Parse(strSplit[0]);
            }
            catch (Exception e)
            {
                ExceptionLog.OutputException(2022, e);
            }

            try
            {
                // Only the exact text "-999" counts as the marker here; "-999.0" is not flagged at
                // this step and is later parsed to -999 as an ordinary value.
                if (strSplit[1] == "-999")
                    m_bBlankAirTemp = true;
                if (strSplit[2] == "-999")
                    m_bBlankRainfall = true;
                if (strSplit[3] == "-999")
                    m_bBlankWindspeed = true;
                if (strSplit[4] == "-999")
                    m_bBlankPercentSun = true;
                if (strSplit[5] == "-999")
                    m_bBlankWatertable = true;
                if (strSplit[6] == "-999")
                    m_bBlankHumidity = true;
            }
            catch(Exception e)
            {
                // With fewer than seven tokens the first missing index throws and is logged here,
                // so the remaining marker checks are skipped; the parse steps below then fail on
                // the same indexes and mark those fields blank.
                ExceptionLog.OutputException(2023, e);
            }

            // Each reading is parsed in its own try so one bad column does not stop the others; a
            // failed parse marks the field blank and leaves it at -999.
            try
            {
                if(!m_bBlankAirTemp)
                    m_dAirTemp = double.Parse(strSplit[1]);
            }
            catch
            {
                m_bBlankAirTemp = true;
            }

            try
            {
                if(!m_bBlankRainfall)
                    m_dRainfall = double.Parse(strSplit[2]);
            }
            catch
            {
                m_bBlankRainfall = true;
            }

            try
            {
                if(!m_bBlankWindspeed)
                    m_dWindSpeed = double.Parse(strSplit[3]);
            }
            catch
            {
                m_bBlankWindspeed = true;
            }

            try
            {
                if(!m_bBlankPercentSun)
                    m_dPercentSun = double.Parse(strSplit[4]);
            }
            catch
            {
                m_bBlankPercentSun = true;
            }

            try
            {
                if(!m_bBlankWatertable)
                    m_dWaterTable = double.Parse(strSplit[5]);
            }
            catch
            {
                m_bBlankWatertable = true;
            }

            try
            {
                if(!m_bBlankHumidity)
                    m_dHumidty = double.Parse(strSplit[6]);                
            }
            catch
            {
                m_bBlankHumidity = true;
            }
            
        }

        /// <summary>
        /// Reads a grid row whose columns are time, air, wind, sun, rain, humidity, water table,
        /// which is a different order from the text format.
        /// </summary>
        public HourlyClimateRecord(DataGridViewRow row)
        {
            try
            {
                // Only the hour of a DateTime in cell 0 is kept; any other content makes the cast
                // fail, which is ignored, and the hour stays 0.
                DateTime dtAux = (DateTime)(row.Cells[0].Value);

                m_nHour = dtAux.Hour;
            }
            catch
            {

            }

            // These null checks sit outside any try block, so an exception raised while reading a
            // cell here reaches the caller.
            if (row.Cells[1].Value == null)
                m_bBlankAirTemp = true;
            if (row.Cells[2].Value == null)
                m_bBlankWindspeed = true;
            if (row.Cells[3].Value == null)
                m_bBlankPercentSun = true;
            if (row.Cells[4].Value == null)
                m_bBlankRainfall = true;
            if (row.Cells[5].Value == null)
                m_bBlankHumidity = true;
            if (row.Cells[6].Value == null)
                m_bBlankWatertable = true;


            // Converting the cell value to text and parsing it accepts both numeric and string
            // cell values; text that does not parse marks the field blank.
            try
            {
                if (!m_bBlankAirTemp)
                    m_dAirTemp = double.Parse(row.Cells[1].Value.ToString());
            }
            catch
            {
                m_bBlankAirTemp = true;
            }

            try
            {
                if (!m_bBlankWindspeed)
                    m_dWindSpeed = double.Parse(row.Cells[2].Value.ToString());
            }
            catch
            {
                m_bBlankWindspeed = true;
            }

            try
            {
                if (!m_bBlankPercentSun)
                    m_dPercentSun = double.Parse(row.Cells[3].Value.ToString());
            }
            catch
            {
                m_bBlankPercentSun = true;
            }

            try
            {
                if (!m_bBlankRainfall)
                    m_dRainfall = double.Parse(row.Cells[4].Value.ToString());
            }
            catch
            {
                m_bBlankRainfall = true;
            }

            try
            {
                if (!m_bBlankHumidity)
                    m_dHumidty = double.Parse(row.Cells[5].Value.ToString());
            }
            catch
            {
                m_bBlankHumidity = true;
            }

            try
            {
                if (!m_bBlankWatertable)
                    m_dWaterTable = double.Parse(row.Cells[6].Value.ToString());
            }
            catch
            {
                m_bBlankWatertable = true;
            }  
        }


        /// <summary>
        /// Column order matches what the string constructor reads, so the output can be fed back
        /// into it; blanks appear as -999 and each line ends with CRLF.
        /// </summary>
        public override string ToString()
        {
            string strRet = m_nHour.ToString() + " " + m_dAirTemp.ToString() + " " + m_dRainfall.ToString() + " " + m_dWindSpeed.ToString() + " "
                + m_dPercentSun.ToString() + " " + m_dWaterTable.ToString() + " " + m_dHumidty.ToString() + "\r\n";

            return strRet;
        }

        /// <summary>
        /// Writes six columns (hour, air, rain, wind, sun, water table) with humidity left out;
        /// percent sun is written unchanged in both branches.
        /// </summary>
        public string LORBEFENInputHour()
        {
            string strRet = "";

            // Under METRIC the stored values are converted before writing, e.g. an air temperature
            // of 20 is written as 20 × 9/5 + 32 = 68; otherwise stored values are written as they
            // are.
            if (MEDesign.ApplicationSetup.UnitType == MEDesign.eUnitType.METRIC)
            {
                // The -999 blank marker is passed on unconverted, so a blank still reads as -999.
                double dAirTemp = m_dAirTemp == -999 ? m_dAirTemp : m_dAirTemp * (9.0 / 5.0) + 32;
                // Rainfall, water table and wind speed are divided by their conversion constants,
                // so the values are taken to be stored in the metric unit of each pair.
                double dRain = m_dRainfall == -999 ? m_dRainfall : m_dRainfall / ConvertConsts.IN_TO_MM;
                double dWaterTable = m_dWaterTable == -999 ? m_dWaterTable : m_dWaterTable / ConvertConsts.FT_TO_M;
                double dWind = m_dWindSpeed == -999 ? m_dWindSpeed : m_dWindSpeed / ConvertConsts.MPH_TO_KPH;

                strRet = m_nHour.ToString() + " " + dAirTemp.ToString() + " " + dRain.ToString() + " " + dWind.ToString() + " "
                + m_dPercentSun.ToString() + " " + dWaterTable.ToString() + "\r\n";
            }
            else
            {
                strRet = m_nHour.ToString() + " " + m_dAirTemp.ToString() + " " + m_dRainfall.ToString() + " " + m_dWindSpeed.ToString() + " "
                + m_dPercentSun.ToString() + " " + m_dWaterTable.ToString() + "\r\n";
            }
            return strRet;
        }

        

        /// <summary>
        /// Validate treats a null return from this call as no error for that property.
        /// </summary>
        public static ErrorObject CheckValue(object project, string strObject, string strProperty, object value)
        {
            return ErrorCheckValue.CheckClimateValue(project, strObject, strProperty, value);
            
        }

        /// <summary>
        /// A non-null argument of another type fails the cast with an InvalidCastException; a null
        /// argument passes the cast and then fails in CompareProperties when GetType is called on
        /// it.
        /// </summary>
        public List<DarwinComparisonResult> DarwinCompare(object obj)
        {
            List<DarwinComparisonResult> aRet = new List<DarwinComparisonResult>();

            HourlyClimateRecord compareMe = (HourlyClimateRecord)obj;
            aRet.AddRange(CompareProperties(compareMe));
            
            return aRet;
        }

        #region Private Methods

        /// <summary>
        /// Walks every public property of the runtime type, including hour, recordid and
        /// ContainsBlank, and compares the two objects' values by their ToString text.
        /// </summary>
        private List<DarwinComparisonResult> CompareProperties(HourlyClimateRecord comparisonObject)
        {
            List<DarwinComparisonResult> aReturn = new List<DarwinComparisonResult>();

            System.Type objectType = this.GetType();
            System.Type comparisonType = comparisonObject.GetType();

            

            // Make sure both objects are the same.
            if (objectType == comparisonType)
            {
                // Loop through the property info of each type.
                PropertyInfo[] aProps = objectType.GetProperties();
                foreach (PropertyInfo pInfo in aProps)
                {
                    // Both values null counts as equal and adds no result; one null adds an
                    // ObjectIsNullMessage result.
                    if (objectType.GetProperty(pInfo.Name).GetValue(this, null) == null && comparisonType.GetProperty(pInfo.Name).GetValue(comparisonObject, null) == null)
                    {
                    }
                    else if (objectType.GetProperty(pInfo.Name).GetValue(this, null) == null || comparisonType.GetProperty(pInfo.Name).GetValue(comparisonObject, null) == null)
                    {
                        aReturn.Add(new DarwinComparisonResult(ApplicationSetup.ObjectIsNullMessage,
                            objectType.GetProperty(pInfo.Name).GetValue(this, null), comparisonType.GetProperty(pInfo.Name).GetValue(comparisonObject, null),
                            ApplicationSetup.GetObjectDisplayRelator(this.GetType(), pInfo.Name)));
                    }
                    else if (objectType.GetProperty(pInfo.Name).GetValue(this, null).ToString() != comparisonType.GetProperty(pInfo.Name).GetValue(comparisonObject, null).ToString())
                    {
                        // Variable is different.  Display what it is different from.                    
                        aReturn.Add(new DarwinComparisonResult(ApplicationSetup.NotEqualMessage,
                            objectType.GetProperty(pInfo.Name).GetValue(this, null), comparisonType.GetProperty(pInfo.Name).GetValue(comparisonObject, null),
                            ApplicationSetup.GetObjectDisplayRelator(this.GetType(), pInfo.Name)));
                    }

                }
            }
            else
            {
                // Reached only when the runtime types differ, which after the cast in
                // DarwinCompare means a subclass is involved on one side.
                throw new ArgumentException("Comparison object must be of the same type.", "comparisonObject");
            }


            return aReturn;
        }

        #endregion // Private Methods

        /// <summary>
        /// Results come back in the order air, humidity, sun, rain, wind, water table, hour; blank
        /// readings are checked as their -999 value.
        /// </summary>
        public List<ErrorObject> Validate(object ob)
        {

            List<ErrorObject> aReturn = new List<ErrorObject>();
            ErrorObject retVal = null;

            
            // Check Variables.
            retVal = CheckValue(ob, "ClimateObject", "airTemperature", m_dAirTemp);
            if (retVal != null)
                aReturn.Add(retVal);

            retVal = CheckValue(ob, "ClimateObject", "humidity", m_dHumidty);
            if (retVal != null)
                aReturn.Add(retVal);

            retVal = CheckValue(ob, "ClimateObject", "percentSun", m_dPercentSun);
            if (retVal != null)
                aReturn.Add(retVal);

            retVal = CheckValue(ob, "ClimateObject", "rainfall", m_dRainfall);
            if (retVal != null)
                aReturn.Add(retVal);

            retVal = CheckValue(ob, "ClimateObject", "windSpeed", m_dWindSpeed);
            if (retVal != null)
                aReturn.Add(retVal);

            retVal = CheckValue(ob, "ClimateObject", "waterTable", m_dWaterTable);
            if (retVal != null)
                aReturn.Add(retVal);

            retVal = CheckValue(ob, "ClimateObject", "hour", m_nHour);
            if (retVal != null)
                aReturn.Add(retVal);

            // An empty list means every value passed its check.
            return aReturn;
        }
    }
}
