/*
 * Holds one comma-separated row of month, day, DDEC and ratio as settable numbers. The row
 * constructor parses the four fields in that order. On any failure it logs the error through
 * ExceptionLog and rethrows, so a partly parsed object never reaches the caller.
 */
using System;

namespace DarwinObjects
{
    /// <summary>
    /// This class represents a single line of the SolarRadition.txt file.
    /// </summary>
    public class SolarRadiation
    {
        private double m_dDDEC;
        private double m_dRatio;
        private int m_nDay;
        private int m_nMonth;

        public SolarRadiation() { }
        /// <summary>
        /// Fields after the fourth are ignored, while fewer than four fields throws, and that error
        /// is logged and rethrown. For example, "1,15,-21.3,0.5" gives Month 1, Day 15, DDEC -21.3
        /// and Ratio 0.5.
        /// </summary>
        public SolarRadiation(string strRow)
        {
            try
            {
                string[] values = strRow.Split(',');
                m_nMonth = int.Parse(values[0]);
                m_nDay = int.Parse(values[1]);
                m_dDDEC = double.Parse(values[2]);
                m_dRatio = double.Parse(values[3]);
            }
            catch (Exception e)
            {
                DarwinTrace.ExceptionLog.OutputException(2007, e);
                // The new exception carries the same message and keeps the original as its inner
                // exception, so callers catch a plain Exception whatever the cause.
                throw new Exception(e.Message, e);
            }

        }

        public int Day
        {
            set
            {
                m_nDay = value;
            }
            get
            {
                return m_nDay;
            }
        }
        /// <summary>
        /// DEC for the local latitude
        /// </summary>
        public double DDEC
        {
            set
            {
                m_dDDEC = value;
            }
            get
            {
                return m_dDDEC;
            }
        }
        public int Month
        {
            get
            {
                return m_nMonth;
            }
            set
            {
                m_nMonth = value;
            }
        }
        public double Ratio
        {
            get
            {
                return m_dRatio;
            }
            set
            {
                m_dRatio = value;
            }
        }
    }
}
