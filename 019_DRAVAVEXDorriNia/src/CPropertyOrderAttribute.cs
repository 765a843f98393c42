/*
 * Supplies an order attribute for properties and a sortable record pairing each property's name,
 * order index, category and descriptor. CompareTo orders records by ascending order index and
 * breaks ties by name, so sorting a collection of them gives the display sequence.
 */
using System;
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
	/// Order index for defining the order in the tabled display of properties.
	/// Usage: Add this attribute to any property
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class CPropertyOrderAttribute : Attribute
    {
        private int m_nOrder;
        public CPropertyOrderAttribute(int order)
        {
            m_nOrder = order;
        }

        public int Order
        {
            get
            {
                return m_nOrder;
            }
        }
    }

    public class CPropertyOrderPair : IComparable
    {
        int m_nOrder;
        string m_strName;
        string m_strCategory;
        PropertyDescriptor m_propDescriptor;

        public string Name
        {
            get
            {
                return m_strName;
            }
        }
	
        public string Category
        {
            get
            {
                return m_strCategory;
            }
            set
            {
                if (m_strCategory == value)
                {
                    return;
                }
                m_strCategory = value;
            }
        }

        public PropertyDescriptor PropDescriptor
        {
            get
            {
                return m_propDescriptor;
            }
            set
            {
                if (m_propDescriptor == value)
                {
                    return;
                }
                m_propDescriptor = value;
            }
        }

        public CPropertyOrderPair(string name, int order, string category, PropertyDescriptor propdesc)
        {
            m_nOrder = order;
            m_strName = name;
            m_strCategory = category;
            m_propDescriptor = propdesc;
        }

		#region IComparable Members
		public int CompareTo(object obj)
		{
			// The cast throws when obj is not a CPropertyOrderPair, and a null obj throws as well,
			// so a sorted list must hold only pairs.
			int objInt = ((CPropertyOrderPair)obj).m_nOrder;
			if(objInt == m_nOrder)
			{
				string objName = ((CPropertyOrderPair)(obj)).Name;
				// Equal orders fall back to a culture-sensitive name comparison, e.g. two pairs
				// with order 2 named "Beta" and "Alpha" put Alpha first.
				return string.Compare(m_strName,objName);
			}
			
			// Lower order sorts earlier: this pair with order 1 against one with order 3 returns
			// -1.
			if(objInt > m_nOrder)
			{
				return -1;
			}

			return 1;
		}
		#endregion
	}
}
