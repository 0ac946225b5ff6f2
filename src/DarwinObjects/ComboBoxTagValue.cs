using System;

namespace DarwinObjects
{
#pragma warning disable 1591 // ENGLISH undocumented XML

    /// <summary>
    /// Class that holds object tag/value pair
    /// </summary>
    public class ComboBoxTagValue
    {
        private string m_strTag;
        private string m_strValue;

         /// <summary>
        /// Object that holds object tag/value pair
        /// </summary>
        /// <param name="strTag"></param>
        /// <param name="strValue"></param>
        public ComboBoxTagValue(string strTag, string strValue)
        {
            Tag = strTag;
            Value = strValue;
        }

        public string Tag
        {
            get { return m_strTag; }
            set { m_strTag = value; }
        }

        public string Value
        {
            get { return m_strValue; }
            set { m_strValue = value; }
        }

        /// <summary>
        /// Returns the value of the pair
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }

#pragma warning restore 1591
}
