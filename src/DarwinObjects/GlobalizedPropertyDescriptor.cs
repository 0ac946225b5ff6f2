/*
 * Wraps an existing property descriptor so a property grid shows labels, categories and help text
 * looked up in the shared interface range list, instead of those declared on the property. Reading
 * and writing the value, the type and the read-only state pass straight through to the wrapped
 * descriptor. Label lookups use the tab-stripped category as the object key and the display name
 * as the property key, then fall back to the component type's name. When nothing matches, the
 * wrapped descriptor's own text is shown. The list in DarwinObjectGlobal must be set before any
 * label is read, since each lookup calls Find on it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

namespace DarwinObjects
{
    public class GlobalizedPropertyDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// The owner passed in by the caller; Description invokes the reflected method on this
        /// instance.
        /// </summary>
        object _owningGrid = null;
        PropertyDescriptor basePropertyDescriptor;
        /// <summary>
        /// Together with strLastObject, this caches Category: the raw category last looked up and
        /// the row it found, which may be null.
        /// </summary>
        private InterfaceRangeObject lastInterfaceRangeObject;
        private string strLastObject;

        public GlobalizedPropertyDescriptor(PropertyDescriptor basePropertyDescriptor, object owningGrid)
            : base(basePropertyDescriptor)
        {
            this.basePropertyDescriptor = basePropertyDescriptor;
            this._owningGrid = owningGrid;
        }

        public override string Category
        {
            get
            {
                InterfaceRangeObject irObject = null;
                // The lookup runs only when the raw category changed since the last call. A null
                // result is cached as well, so a missing row is not searched for again on every
                // repaint.
                if (strLastObject != base.Category)
                {
                    irObject = GetInterfaceObject(base.Category, "Category");
                    lastInterfaceRangeObject = irObject;
                    strLastObject = base.Category;
                }
                else
                    irObject = lastInterfaceRangeObject;

                if (irObject == null)
                {
                    return base.Category;
                }
                return irObject.InterfaceString;
            }
        }
        public override Type ComponentType
        {
            get
            {
                return (basePropertyDescriptor.ComponentType);
            }
        }

        public override string Description
        {
            get
            {
                string strDescription = "";
                // Tabs are removed before the lookup, so a category of "\tGeneral" looks up the
                // object "General".
                string strBuildObject = base.Category.Replace("\t", "");
                // If the component type declares a public method named GetPropertyDescriptor, it
                // is called on the owner with the cleaned category and the wrapped display name,
                // and its text takes priority. An empty result falls through to the list lookup
                // below.
                if (this.ComponentType.GetMethod("GetPropertyDescriptor") != null)
                {
                    object[] parameters = new object[] { strBuildObject, basePropertyDescriptor.DisplayName };
                    strDescription = this.ComponentType.GetMethod("GetPropertyDescriptor").Invoke(_owningGrid, parameters).ToString();
                }

                if (string.IsNullOrEmpty(strDescription))
                {
                    InterfaceRangeObject irObject = GetInterfaceObject(strBuildObject, basePropertyDescriptor.DisplayName);
                    if (irObject == null)
                        irObject = GetInterfaceObject(basePropertyDescriptor.ComponentType.Name, basePropertyDescriptor.DisplayName);

                    if (irObject == null)
                    {
                        strDescription = basePropertyDescriptor.DisplayName;
                    }
                    else
                    {
                        // Quote characters are stripped from the stored description, then any
                        // recommended bounds are appended on their own lines. For example, a row
                        // with minimum 0 and maximum 5 gives "text\r\nMinimum:0\r\nMaximum:5".
                        strDescription = irObject.Description.Replace("\"", "");
                        if (irObject.RecommendedMinimum.HasValue == true)
                            strDescription += "\r\nMinimum:" + irObject.RecommendedMinimum.ToString();
                        if (irObject.RecommendedMaximum.HasValue == true)
                            strDescription += "\r\nMaximum:" + irObject.RecommendedMaximum.ToString();
                    }
                }
                return strDescription;
            }
        }
        public override string DisplayName
        {
            get
            {
                string strBuildObject = base.Category.Replace("\t", "");
                // Uses the same two-step lookup as Description, first by category and then by
                // component type name, but without calling the owner's method.
                InterfaceRangeObject irObject = GetInterfaceObject(strBuildObject, basePropertyDescriptor.DisplayName);
                if (irObject == null)
                    irObject = GetInterfaceObject(basePropertyDescriptor.ComponentType.Name, basePropertyDescriptor.DisplayName);

                if (irObject == null)
                {
                    return basePropertyDescriptor.DisplayName;
                }
                return irObject.InterfaceString;
            }
        }
        public override bool IsReadOnly // my check on read only or not
        {
            get { return basePropertyDescriptor.IsReadOnly; }
        }

        public override string Name
        {
            get
            {
                return (basePropertyDescriptor.Name);
            }
        }
        public override Type PropertyType
        {
            get
            {
                return (basePropertyDescriptor.PropertyType);
            }
        }
        public override bool CanResetValue(object component)
        {
            return (basePropertyDescriptor.CanResetValue(component));
        }

        /// <summary>
        /// Scans the shared list linearly with exact, case-sensitive string comparison. The first
        /// row matching both keys wins, and null comes back when none match.
        /// </summary>
        public InterfaceRangeObject GetInterfaceObject(string strObject, string strProperty)
        {
            InterfaceRangeObject irObject = DarwinObjectGlobal.m_listInterfaceRange.Find(delegate(InterfaceRangeObject iro)
            {
                return ((iro.Object == strObject) && (iro.Property == strProperty));
            });

            return irObject; // note returns null if not found
        }

        /// <summary>
        /// This and the value operations below hand the component straight to the wrapped
        /// descriptor, so get, set, reset and serialization behave exactly as they do for the
        /// unwrapped property.
        /// </summary>
        public override object GetValue(object component)
        {
            return (basePropertyDescriptor.GetValue(component));
        }
        public override void ResetValue(object component)
        {
            basePropertyDescriptor.ResetValue(component);
        }

        public override void SetValue(object component, object value)
        {
            basePropertyDescriptor.SetValue(component, value);
        }

        public override bool ShouldSerializeValue(object component)
        {
            return (basePropertyDescriptor.ShouldSerializeValue(component));
        }
    }
}
