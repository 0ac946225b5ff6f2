/*
 * Parses one tab-separated row of interface range data into text fields for object, property,
 * label, description and format, plus optional numeric bounds, row and column. A row with anything
 * other than 11 fields is flagged as fatal and nothing else is set. A row with 11 fields has a
 * quoting correction applied when its first field is "Sieve", then goes through CreateRangeObject.
 * A blank numeric field stays null. A field that fails to parse also stays null, and its error is
 * logged through ExceptionLog and added to Errors, so one bad field never stops the rest of the
 * row. Tag is never filled by parsing.
 */
using System;
using System.Collections.Generic;

namespace DarwinObjects
{
    /// <summary>
    /// This class contains the information for a single row of the InterfaceRange.txt
    /// </summary>
    public class InterfaceRangeObject
    {
        private Double? m_dAbsoluteMaximum;
        private Double? m_dAbsoluteMinium;
        private Double? m_dRecommendedMaximum;
        private Double? m_dRecommendedMinium;
        /// <summary>
        /// Both constructors leave this non-null, since it is created by CreateRangeObject or on a
        /// column count failure. It holds message strings, not exceptions.
        /// </summary>
        private List<string> m_listError;
        private int? m_nColumn;
        private int? m_nRow;
        private string m_strDescription;
        private string m_strFormat;
        private string m_strInterface;
        private string m_strObject;
        private string m_strProperty;
        private string m_strTag;
        /// <summary>
        /// Set only by the row constructor when the column count is wrong; nothing clears it
        /// afterwards.
        /// </summary>
        private bool m_bFatalError = false;

        public InterfaceRangeObject(string strFileRow)
        {
            // Split keeps empty fields, so "a\t\tb" yields three values. A row must contain
            // exactly ten tabs to pass the check below.
            string[] values = strFileRow.Split('\t');
            if (values.Length == 11)
            {
                // CorrectSieve edits the array in place, so it must run before the values are
                // handed on. The field order is: object, property, interface label, description,
                // recommended minimum, recommended maximum, absolute minimum, absolute maximum,
                // format, row, column.
                CorrectSieve(values);
                CreateRangeObject(values[0], values[1], values[2], values[3], values[4], values[5], values[6], values[7], values[8], values[9], values[10]);
            }
            else
            {
                // On this path every other field keeps its default, so Object and Property are
                // null and no lookup by those keys will ever match this row.
                m_listError = new List<string>();
                m_listError.Add("Fatal Error: File InterfaceRange.txt not contain the correct number of columns- " + strFileRow);
                m_bFatalError = true;
            }
        }
        /// <summary>
        /// Takes the eleven fields already split. No column count check and no sieve correction are
        /// applied here.
        /// </summary>
        public InterfaceRangeObject(string strObject, string strProperty, string strInterface, string strDescription,
            string strRecommendedMinimum, string strRecommendedMaximum, string strAbsoluteMinimum, string strAbsoluteMaximum,
            string strFormat, string strRow, string strColumn)
        {
            CreateRangeObject(strObject, strProperty, strInterface, strDescription, strRecommendedMinimum,
                strRecommendedMaximum, strAbsoluteMinimum, strAbsoluteMaximum, strFormat, strRow, strColumn);
        }

        public Double? AbsoluteMaximum
        {
            get
            {
                return m_dAbsoluteMaximum;
            }
            set
            {
                m_dAbsoluteMaximum = value;
            }
        }
        public Double? AbsoluteMinimum
        {
            get
            {
                return m_dAbsoluteMinium;
            }
            set
            {
                m_dAbsoluteMinium = value;
            }
        }
        public int? Column
        {
            get
            {
                return m_nColumn;
            }
            set
            {
                m_nColumn = value;
            }
        }
        public string Description
        {
            get
            {
                return m_strDescription;
            }
            set
            {
                m_strDescription = value;
            }
        }
        /// <summary>
        /// Returns the live list, so anything a caller adds to it becomes part of this row's
        /// errors.
        /// </summary>
        public List<string> Errors
        {
            get
            {
                return m_listError;
            }
        }
        public bool FatalError
        {
            get
            {
                return m_bFatalError;
            }
        }
        /// <summary>
        /// A null format reads back as an empty string, so callers can format or compare it without
        /// a null check.
        /// </summary>
        public string Format
        {
            get
            {
                if (m_strFormat == null)
                    return "";
                return m_strFormat;
            }
            set
            {
                m_strFormat = value;
            }
        }
        public string InterfaceString
        {
            get
            {
                return m_strInterface;
            }
            set
            {
                m_strInterface = value;
            }
        }
        public string Object
        {
            get
            {
                return m_strObject;
            }
            set
            {
                m_strObject = value;
            }
        }

        public string Property
        {
            get
            {
                return m_strProperty;
            }
            set
            {
                m_strProperty = value;
            }
        }
        public Double? RecommendedMaximum
        {
            get
            {
                return m_dRecommendedMaximum;
            }
            set
            {
                m_dRecommendedMaximum = value;
            }
        }
        public Double? RecommendedMinimum
        {
            get
            {
                return m_dRecommendedMinium;
            }
            set
            {
                m_dRecommendedMinium = value;
            }
        }
        public int? Row
        {
            get
            {
                return m_nRow;
            }
            set
            {
                m_nRow = value;
            }
        }
        public string Tag
        {
            get
            {
                return m_strTag;
            }
            set
            {
                m_strTag = value;
            }
        }

        /// <summary>
        /// Public and fully resetting: calling it again on an existing row replaces the error list
        /// and clears every numeric field before parsing, while Tag is left as it was. The list
        /// must be created first, because any parse failure below adds to it.
        /// </summary>
        public void CreateRangeObject(string strObject, string strProperty, string strInterface, string strDescription,
            string strRecommendedMinimum, string strRecommendedMaximum, string strAbsoluteMinimum, string strAbsoluteMaximum,
            string strFormat, string strRow, string strColumn)
        {
            this.m_listError = new List<string>();
            this.Object = strObject;
            this.Property = strProperty;
            this.InterfaceString = strInterface;
            this.Description = strDescription;
            this.Format = strFormat;
            this.AbsoluteMinimum = null;
            this.AbsoluteMaximum = null;
            this.RecommendedMaximum = null;
            this.RecommendedMinimum = null;
            this.Row = null;
            this.Column = null;

            // Numeric and position fields are trimmed first, so " 12 " parses as 12 and a field of
            // only spaces counts as blank. The text fields are stored untrimmed.
            if (strRecommendedMinimum != null)
                strRecommendedMinimum = strRecommendedMinimum.Trim();
            if (strRecommendedMaximum != null)
                strRecommendedMaximum = strRecommendedMaximum.Trim();
            if (strAbsoluteMinimum != null)
                strAbsoluteMinimum = strAbsoluteMinimum.Trim();
            if (strAbsoluteMaximum != null)
                strAbsoluteMaximum = strAbsoluteMaximum.Trim();
            if (strRow != null)
                strRow = strRow.Trim();
            if (strColumn != null)
                strColumn = strColumn.Trim();

            // Parsing follows the current culture's number format.
            if (string.IsNullOrEmpty(strRecommendedMinimum) == false)
            {
                try
                {
                    this.RecommendedMinimum = double.Parse(strRecommendedMinimum);
                }
                catch (Exception e)
                {
                    // On failure the property keeps the null assigned above, and the message names
                    // the object and property. Each of the six blocks passes its own id to the
                    // log, which tells them apart.
                    this.Errors.Add("Error: Parsing recommened minimum for TAG:" + strObject + "-" + strProperty + "." + e.Message);
                    DarwinTrace.ExceptionLog.OutputException(2001, e);
                }
            }
            if (string.IsNullOrEmpty(strRecommendedMaximum) == false)
            {
                try
                {
                    this.RecommendedMaximum = double.Parse(strRecommendedMaximum);
                }
                catch (Exception e)
                {
                    DarwinTrace.ExceptionLog.OutputException(2002, e);
                    this.Errors.Add("Error: Parsing recommened maximum for TAG:" + strObject + "-" + strProperty + "." + e.Message);
                }
            }
            if (string.IsNullOrEmpty(strAbsoluteMinimum) == false)
            {
                try
                {
                    this.AbsoluteMinimum = Convert.ToDouble(strAbsoluteMinimum);
                }
                catch (Exception e)
                {
                    DarwinTrace.ExceptionLog.OutputException(2003, e);
                    this.Errors.Add("Error: Parsing absolute minimum for TAG:" + strObject + "-" + strProperty + "." + e.Message);
                }
            }
            if (string.IsNullOrEmpty(strAbsoluteMaximum) == false)
            {
                try
                {
                    this.AbsoluteMaximum = double.Parse(strAbsoluteMaximum);
                }
                catch (Exception e)
                {
                    DarwinTrace.ExceptionLog.OutputException(2004, e);
                    this.Errors.Add("Error: Parsing absolute maximum for TAG:" + strObject + "-" + strProperty + "." + e.Message);
                }
            }
            if (string.IsNullOrEmpty(strRow) == false)
            {
                try
                {
                    // Row and column must be whole numbers. For example, "3.0" fails int.Parse,
                    // which leaves Row null and records an error.
                    this.Row = int.Parse(strRow);
                }
                catch (Exception e)
                {
                    DarwinTrace.ExceptionLog.OutputException(2005, e);
                    this.Errors.Add("Error: Parsing ROW for TAG:" + strObject + "-" + strProperty + "." + e.Message);
                }
            }
            if (string.IsNullOrEmpty(strColumn) == false)
            {
                try
                {
                    this.Column = int.Parse(strColumn);
                }
                catch (Exception e)
                {
                    DarwinTrace.ExceptionLog.OutputException(2006, e);
                    this.Errors.Add("Error: Parsing COLUMN for TAG:" + strObject + "-" + strProperty + "." + e.Message);
                }
            }
        }
        /// <summary>
        /// Runs only when the first field is exactly "Sieve" and the second starts with a quote. It
        /// drops that leading quote and turns each run of three quotes into one, so "A""" becomes
        /// A".
        /// </summary>
        private void CorrectSieve(string[] values)
        {
            if (values[0] == "Sieve")
            {
                string strStr = values[1];
                if (strStr.Substring(0, 1) == "\"")
                {
                    strStr = strStr.Substring(1, strStr.Length - 1);
                    strStr = strStr.Replace("\"\"\"", "\"");
                    values[1] = strStr;
                }
            }
        }
    }
}
