using System;
using System.Reflection;
using System.ComponentModel;

namespace DarwinObjects
{
    //This object is designed to use the localization resource information
    //to replace the properties through the ICustomTypeDescriptor interface
    //and use the GetProperties method
    public class GlobalizedObject : ICustomTypeDescriptor
    {
        private PropertyDescriptorCollection globalizedProps;
        private Attribute[] globalizedFilter;

        private int m_nErrorStatus = 0;
        private string m_strErrorMessage = "";
        /// <summary>
        /// Returns current error message
        /// </summary>
        [Browsable(false)]
        [ReadOnly(false)]
        public string ErrorMessage
        {
            get
            {
                return m_strErrorMessage;
            }
            set
            {
                // Clearing the message also resets the status to 0, but setting a message never
                // changes the status by itself.
                if (string.IsNullOrEmpty(value))
                {
                    m_nErrorStatus = 0;
                }
                m_strErrorMessage = value;
            }
        }

        /// <summary>
        /// Current Error status
        /// </summary>
        [Browsable(false)]
        [ReadOnly(false)]
        public int ErrorStatus
        {
            get
            {
                return m_nErrorStatus;
            }
            set
            {
                m_nErrorStatus = value;
            }
        }

        /// <summary>
        /// Returns true if <see cref="ErrorStatus"/> contains a fatal error value.
        /// </summary>
        [Browsable(false)]
        [ReadOnly(false)]
        public bool IsError
        {
            get
            {
                // Only status 2 counts as an error, so any other nonzero status gives IsError
                // false.
                if (m_nErrorStatus == 2)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// virtual method that initializes the error status to none <see cref="ErrorStatus"/>.
        /// </summary>
        public virtual void CheckObject()
        {
            m_nErrorStatus = 0;
        }

        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        public String GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        public String GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // The wrapped descriptors are cached, and built again when a call passes another
            // attribute filter than the one they were built with.
            if (globalizedProps == null || globalizedFilter != attributes)
            {
                globalizedFilter = attributes;
                System.ComponentModel.PropertyDescriptorCollection baseProps = System.ComponentModel.TypeDescriptor.GetProperties(this, attributes, true);

                // Create a collection object to hold property descriptors
                globalizedProps = new System.ComponentModel.PropertyDescriptorCollection(null);
                //Iterate the list of properties
                foreach (System.ComponentModel.PropertyDescriptor oProp in baseProps)
                {
                    // Each descriptor is bound to this instance as owner, because Description
                    // invokes GetPropertyDescriptor on the owner.
                    globalizedProps.Add(new GlobalizedPropertyDescriptor(oProp, this.GetPropertyOwner(oProp)));
                }
            }

            return globalizedProps;

        }

        public PropertyDescriptorCollection GetProperties()
        {
            // This shares the cache with the filtered overload, and builds it again when the
            // filtered overload built it last.
            if (globalizedProps == null || globalizedFilter != null)
            {
                globalizedFilter = null;
                System.ComponentModel.PropertyDescriptorCollection baseProps = System.ComponentModel.TypeDescriptor.GetProperties(this, true);

                // Create a collection object to hold property descriptors
                globalizedProps = new System.ComponentModel.PropertyDescriptorCollection(null);

                //Iterate the list of properties        
                foreach (System.ComponentModel.PropertyDescriptor oProp in baseProps)
                {
                    // In this implementation, we don't need to customize
                    // the name/values of properties. But we could have
                    // created a derived class from GlobalizedPropertyDescriptor
                    // and overrided its properties to return name/values from
                    // a resource file.
                    globalizedProps.Add(new GlobalizedPropertyDescriptor(oProp, this.GetPropertyOwner(oProp)));
                }
            }

            return globalizedProps;
        }

        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        /// <summary>
        /// This virtual method allows the subclasses to initialize the object to their initial state.  This is just a "safety net"
        /// </summary>
        public virtual void Reinitialize()
        { }
    }
}
