using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DarwinObjects
{
    /// <summary>
    /// This class provides a TypeConverter for any combo box properties.
    /// </summary>
    public class DarwinTypeConverter : StringConverter
    {
        /// <summary>
        /// Looks up the value list by property name only, so two objects with the same property
        /// name get the same dropdown items.
        /// </summary>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            string propName = context.PropertyDescriptor.Name;

            CombBoxInitializationObject cbio = DarwinObjectGlobal.GetComboBoxItemsObject(propName);
            if (cbio != null) // this assumes that the proeprty wants the combo box control and gets it if in the CombBoxInitializationObject
            {
                return new StandardValuesCollection(cbio.Items);
            }
             
            // Returning null gives the grid no standard values, so the property behaves as a plain
            // text field.
            return null;
        }
        /// <summary>
        /// Exclusive means the user can only pick from the list and cannot type a free value.
        /// </summary>
        public override Boolean GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
        public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }
}
