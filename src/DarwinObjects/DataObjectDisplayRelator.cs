/*
 * Two read-only records each pair a data object type with an interface object type, plus the
 * property names that link them; the second class also adds a tree node type and its property
 * name. Values are set once in the constructor and exposed only through getters. A relator built
 * with the parameterless constructor therefore keeps every member null for its whole life. Neither
 * class checks that the named properties exist on the types given.
 */
using System;

namespace DarwinObjects
{
    /// <summary>
    /// This class relates the data object and the interface objects for a two pane tree view
    /// </summary>
    public class DataObjectDisplayRelator
    {
        private Type m_darwinDataObject;
        private string m_strDarwinDataObjectName;
        private string m_strDarwinInterfaceName;
        private Type m_typeDarwinInterfaceObject;

        /// <summary>
        /// Leaves all four fields null, and no setter exists to fill them later.
        /// </summary>
        public DataObjectDisplayRelator() { }
        /// <summary>
        /// The argument order differs from the field order: the two types come first, then the two
        /// property names. Swapping the two strings still compiles but links the wrong properties.
        /// </summary>
        public DataObjectDisplayRelator(Type darwinDataObject, Type darwinInterfaceObject, string darwinDataObjectPropertyName, string darwinInterfaceObjectPropertyName)
        {
            m_darwinDataObject = darwinDataObject;
            m_typeDarwinInterfaceObject = darwinInterfaceObject;
            m_strDarwinDataObjectName = darwinDataObjectPropertyName;
            m_strDarwinInterfaceName = darwinInterfaceObjectPropertyName;
        }

        public Type DarwinDataObject
        {
            get
            {
                return m_darwinDataObject;
            }
        }
        public string DarwinDataObjectPropertyName
        {
            get
            {
                return m_strDarwinDataObjectName;
            }
        }
        public Type DarwinInterfaceObject
        {
            get
            {
                return m_typeDarwinInterfaceObject;
            }
        }
        /// <summary>
        /// Returns the interface-side property name passed as the fourth constructor argument.
        /// </summary>
        public string DarwinInterfaceObjectName
        {
            get
            {
                return m_strDarwinInterfaceName;
            }
        }
    }
    /// <summary>
    /// This class holds the same information as DataObjectDispalyRelator, but contains additional information about
    /// the Treenode object and properties.  This is required for three panes trees.
    /// </summary>
    public class FullDataObjectDisplayRelator
    {
        private Type m_darwinDataObject;
        private Type m_darwinTreenodeObject;
        private string m_strDarwinDataObjectName;
        private string m_strDarwinInterfaceName;
        private string m_strDarwinTreenodeObjectName;
        private Type m_typeDarwinInterfaceObject;

        /// <summary>
        /// As with the simpler relator, this leaves all six fields null for good.
        /// </summary>
        public FullDataObjectDisplayRelator() { }
        /// <summary>
        /// The first four arguments match DataObjectDisplayRelator's constructor in the same order.
        /// The tree node type and its property name are appended last, so calls to the two
        /// constructors can be converted by adding two trailing arguments.
        /// </summary>
        public FullDataObjectDisplayRelator(Type darwinDataObject, Type darwinInterfaceObject, string darwinDataObjectPropertyName, string darwinInterfaceObjectPropertyName, Type darwinTreenodeObject, string darwinTreenodeObjectPropertyName)
        {
            m_darwinDataObject = darwinDataObject;
            m_typeDarwinInterfaceObject = darwinInterfaceObject;
            m_strDarwinDataObjectName = darwinDataObjectPropertyName;
            m_strDarwinInterfaceName = darwinInterfaceObjectPropertyName;
            m_darwinTreenodeObject = darwinTreenodeObject;
            m_strDarwinTreenodeObjectName = darwinTreenodeObjectPropertyName;
        }

        public Type DarwinDataObject
        {
            get
            {
                return m_darwinDataObject;
            }
        }
        public string DarwinDataObjectPropertyName
        {
            get
            {
                return m_strDarwinDataObjectName;
            }
        }
        public Type DarwinInterfaceObject
        {
            get
            {
                return m_typeDarwinInterfaceObject;
            }
        }
        public string DarwinInterfaceObjectName
        {
            get
            {
                return m_strDarwinInterfaceName;
            }
        }
        public Type DarwinTreenodeObject
        {
            get
            {
                return m_darwinTreenodeObject;
            }
        }
        public string DarwinTreenodeObjectName
        {
            get
            {
                return m_strDarwinTreenodeObjectName;
            }
        }

    }
}
