/*
 * Parses one tab-separated row into an object name, a property name, and parallel tag and item
 * lists for a combo box, then looks values up by tag.
 */
using System;
using System.Collections.Generic;
using ME = MEDesign.ApplicationSetup;

namespace DarwinObjects
{
#pragma warning disable 1591 // ENGLISH undocumented XML


    public class CombBoxInitializationObject
    {
        private string[] m_listItems;
        private List<ComboBoxTagValue> m_listTagValues;
        private string m_strObject;
        private string m_strProperty;

        public CombBoxInitializationObject(string strRow)
        {
            m_listTagValues = new List<ComboBoxTagValue>();
            string[] separators = new string[1] { "\t" };

            // The row needs at least four fields or indexing throws IndexOutOfRangeException;
            // quotes are stripped before the comma split.
            string[] lStr = strRow.Split(separators, StringSplitOptions.None);

            m_strObject = lStr[0];
            m_strProperty = lStr[1];
            string[] tag = lStr[2].Replace("\"", "").Split(',');
            m_listItems = lStr[3].Replace("\"", "").Split(',');

            // Tags pair with items by position only when the counts match; otherwise TagValues
            // stays empty while Items is still set.
            if (tag.Length == m_listItems.Length)
            {
                for (int i = 0; i < tag.Length; i++)
                {
                    m_listTagValues.Add(new ComboBoxTagValue(tag[i], m_listItems[i]));
                }
            }
        }

        public string[] Items
        {
            get { return m_listItems; }
        }

        public string Object
        {
            get { return m_strObject; }
            set { m_strObject = value; }
        }

        public string Property
        {
            get { return m_strProperty; }
            set { m_strProperty = value; }
        }

        public List<ComboBoxTagValue> TagValues
        {
            get { return m_listTagValues; }
        }

        /// <summary>
        /// A linear search returns the first matching tag's value, or "" when none matches; for
        /// tags 1,2 and items A,B, GetValue("2") returns "B".
        /// </summary>
        public string GetValue(string strTag)
        {
            foreach (ComboBoxTagValue tagValue in m_listTagValues)
            {
                if (tagValue.Tag == strTag) return tagValue.Value;
            }
            return "";
        }
    }
#pragma warning restore 1591
}
