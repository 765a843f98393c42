/*
 * Attribute that holds a display name for a property; CPropertyDisplayPropertyDescriptor reads it
 * to replace the name shown in a property grid.
 */
using System;

namespace DRAVAVEX.DorriNia
{
    [AttributeUsage(AttributeTargets.Property)]
    class CPropertyDisplayNameAttribute : Attribute
    {
        private string m_strPropertyDisplayName;
        public CPropertyDisplayNameAttribute(string name)
        {
            m_strPropertyDisplayName = name;
        }

        public string PropertyDisplayName
        {
            get
            {
                return m_strPropertyDisplayName;
            }
        }
    }
}
