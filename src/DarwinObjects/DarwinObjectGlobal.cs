using System;
using System.Collections.Generic;

namespace DarwinObjects
{
    /// <summary>
    /// This class contains common information needed by multiple classes in this assembly.  It is the responsibility of the developer
    /// to ensure that all these jobs are handled.
    /// </summary>
    public static class DarwinObjectGlobal
    {
        // Note the main instance of the following classes are also conatined in the App class
        // These are here for the Type converters and the objects that for the data source and thus don't have the App class context.
        // Besides app class instances are collections and not the static collections that the type converter needs.
        // Additionally the interface range object is not used by the application proper, so never created non-static instances.
        public static List<CombBoxInitializationObject> m_listComboBoxItems; // Set at application startup by App.InitializeObjectsAndSettings()
        public static List<InterfaceRangeObject> m_listInterfaceRange; // Set at application startup by App.InitializeObjectsAndSettings()

        /// <summary>
        /// Lookups run against the list filled at startup, so calling before that initialization
        /// throws on the null list. The first entry whose Object and Property both match wins, and
        /// null comes back when none match.
        /// </summary>
        public static CombBoxInitializationObject GetComboBoxItemsObject(string strObject, string strProperty)
        {
            CombBoxInitializationObject cbiObject = m_listComboBoxItems.Find(delegate(CombBoxInitializationObject iro)
            {
                return ((iro.Object == strObject) && (iro.Property == strProperty));
            });
            return cbiObject;
        }
        /// <summary>
        /// Matches on the property name alone, so when several objects share a property name the
        /// first one in the list is returned for all of them.
        /// </summary>
        public static CombBoxInitializationObject GetComboBoxItemsObject(string strProperty)
        {
            CombBoxInitializationObject cbiObject = m_listComboBoxItems.Find(delegate(CombBoxInitializationObject iro)
            {
                return ((iro.Property == strProperty));
            });
            return cbiObject;
        }
        /// <summary>
        /// Returns the first row whose Object and Property both match exactly, with case and
        /// whitespace counting.
        /// </summary>
        public static InterfaceRangeObject GetInterfaceObject(string strObject, string strProperty)
        {
            InterfaceRangeObject irObject = m_listInterfaceRange.Find(delegate(InterfaceRangeObject iro)
            {
                return ((iro.Object == strObject) && (iro.Property == strProperty));
            });

            return irObject; // note returns null if not found
        }
    }
}
