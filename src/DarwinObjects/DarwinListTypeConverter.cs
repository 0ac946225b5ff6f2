using System;
using System.ComponentModel;

namespace DarwinObjects
{
#pragma warning disable 1591 // ENGLISH undocumented XML

    /// <summary>
    /// Type converter for the list data for the property grid.
    /// </summary>
    public class DarwinListTypeConverter : StringConverter
    {
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(new[] { "Level 1", "Level 2", "Level 3" });
            // this will return the levels available for the drop down only
        }

        /// <summary>
        /// Returning true limits input to the listed values, so typed text outside the list is not
        /// accepted.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true; // this will prevent freeform forms typing     
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true; // this will add a drop down arrow to the field
        }

        /// <summary>
        /// The choice "Level n" is stored as the integer n, and shown again as "Level n".
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            return int.Parse(value.ToString().Replace("Level ", ""));
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            return value is int && destinationType == typeof(string) ? "Level " + value : base.ConvertTo(context, culture, value, destinationType);
        }
    }

#pragma warning restore 1591
}
