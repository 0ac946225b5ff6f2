/*
 * Wraps a single string property name, with a copy constructor and a comparison that reports
 * through DarwinComparisonResult whether two instances hold the same text. DarwinCompare casts its
 * argument and hands off to a reflective CompareProperties. In this class that comparison reaches
 * only the one public property.
 */
using System;
using System.Collections.Generic;

namespace DarwinDataObjects
{
    public class PropertyLocked
    {
        /// <summary>
        /// Starts as an empty string rather than null, so two fresh instances compare equal.
        /// Setting null makes a comparison against a non-null value report ObjectIsNullMessage.
        /// </summary>
        string m_strProperty = "";

        public PropertyLocked()
        {
        }

        /// <summary>
        /// Copies the string reference only; a null argument throws NullReferenceException.
        /// </summary>
        public PropertyLocked(PropertyLocked propertylocked)
        {
            m_strProperty = propertylocked.property;
        }

        public string property
        {
            get { return m_strProperty; }
            set { m_strProperty = value; }
        }

        /// <summary>
        /// An argument of another type throws InvalidCastException at the cast, and a null obj
        /// throws NullReferenceException inside CompareProperties.
        /// </summary>
        public List<DarwinComparisonResult> DarwinCompare(object obj)
        {
            List<DarwinComparisonResult> list = new List<DarwinComparisonResult>();
            PropertyLocked comparisonObject = (PropertyLocked)obj;
            
            list.AddRange(CompareProperties(comparisonObject));
            return list;

        }

        private List<DarwinComparisonResult> CompareProperties(PropertyLocked comparisonObject)
        {
            List<DarwinComparisonResult> list = new List<DarwinComparisonResult>();

            Type thisType = this.GetType();
            Type thatType = comparisonObject.GetType();
            // A subclass instance gets through the cast but is rejected here with
            // ArgumentException.
            if (thisType == thatType)
            {
                System.Reflection.PropertyInfo[] propinfos = thisType.GetProperties();

                foreach (System.Reflection.PropertyInfo prop in propinfos)
                {
                    // Two null strings are skipped without adding any result.
                    if ((thisType.GetProperty(prop.Name).GetValue(this, null) == null) && (thatType.GetProperty(prop.Name).GetValue(comparisonObject, null) == null))
                    {
                        continue;
                    }

                    if (thisType.GetProperty(prop.Name).GetValue(this, null) == null ||
                        thatType.GetProperty(prop.Name).GetValue(comparisonObject, null) == null)
                    {
                        list.Add(new DarwinComparisonResult(
                            MEDesign.ApplicationSetup.ObjectIsNullMessage,
                            thisType.GetProperty(prop.Name).GetValue(this, null),
                            thatType.GetProperty(prop.Name).GetValue(comparisonObject, null),
                            MEDesign.ApplicationSetup.GetObjectDisplayRelator(this.GetType(), prop.Name)));
                        continue;
                    }

                    // String inequality is ordinal and case-sensitive, so "Depth" against "depth"
                    // gives one NotEqualMessage entry.
                    if (thisType.GetProperty(prop.Name).GetValue(this, null).ToString() != thatType.GetProperty(prop.Name).GetValue(comparisonObject, null).ToString())
                    {
                        list.Add(new DarwinComparisonResult(
                            MEDesign.ApplicationSetup.NotEqualMessage,
                            thisType.GetProperty(prop.Name).GetValue(this, null),
                            thatType.GetProperty(prop.Name).GetValue(comparisonObject, null),
                            MEDesign.ApplicationSetup.GetObjectDisplayRelator(this.GetType(), prop.Name)));
                        continue;
                    }
                }
            }
            else
            {
                throw new System.ArgumentException("Comparison object must be of the same type.", "comparisonObject");
            }
            return list;
        }
    }
}
