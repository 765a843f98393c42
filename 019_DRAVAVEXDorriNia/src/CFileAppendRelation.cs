/*
 * Describes how one column of an append result is tied between a source file and an appended file:
 * the column is either an existing source column picked by index from RelationalName_PathSource,
 * or a new named column, and in both cases it is matched to a column picked by index from
 * RelationalName_PathAppend. Init sets both indices to -1 so nothing is selected. IsValid checks
 * that the fields needed for the column type are set. The two GetColumnName methods turn the
 * indices into names and fall back to an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAVAVEX.DorriNia
{
    public class CFileAppendRelation
    {
        private CFileAppendInfo.EColumnType m_eColumnType;
        
        public CFileAppendInfo.EColumnType ColumnType
        {
            get
            {
                return m_eColumnType;
            }

            set
            {
                m_eColumnType = value;
            }
        }

        private string m_strNewColumnName;
        
        public string NewColumnName
        {
            get
            {
                return m_strNewColumnName;
            }

            set
            {
                m_strNewColumnName = value;
            }
        }

        private int m_nRelationalIndex_PathSource;
        
        public int RelationalIndex_PathSource
        {
            get
            {
                // When the type is not SOURCE, a stored index of 0 or more reads as 0, but a
                // negative one such as Init's -1 is returned unchanged. For example, NEW_COLUMN
                // with a stored 3 reads 0, and with a stored -1 reads -1.
                if(CFileAppendInfo.EColumnType.SOURCE != m_eColumnType && m_nRelationalIndex_PathSource >= 0)
                {
                    return 0;
                }

                return m_nRelationalIndex_PathSource;
            }

            set
            {
                m_nRelationalIndex_PathSource = value;
            }
        }

        private List<string> m_lstColumn_PathSource;
        
        public List<string> RelationalName_PathSource
        {
            get
            {
                return m_lstColumn_PathSource;
            }

            set
            {
                m_lstColumn_PathSource = value;
            }
        }

        private int m_nRelationalIndex_PathAppend;
        
        public int RelationalIndex_PathAppend
        {
            get
            {
                return m_nRelationalIndex_PathAppend;
            }

            set
            {
                m_nRelationalIndex_PathAppend = value;
            }
        }

        private List<string> m_lstColumn_PathAppend;
        
        public List<string> RelationalName_PathAppend
        {
            get
            {
                return m_lstColumn_PathAppend;
            }

            set
            {
                m_lstColumn_PathAppend = value;
            }
        }
        
        public CFileAppendRelation()
        {
            Init();
        }
        
        /// <summary>
        /// With a null argument, Init is not called, so the lists and name stay null and both
        /// indices stay 0. The source index is read through its property, so a non-SOURCE relation
        /// storing 3 is copied as 0. The lists are copied into new lists, so later edits to one
        /// object's lists do not change the other's.
        /// </summary>
        public CFileAppendRelation(CFileAppendRelation FileAppendRelation)
        {
            if(null != FileAppendRelation)
            {
                m_eColumnType = FileAppendRelation.ColumnType;
                m_strNewColumnName = FileAppendRelation.NewColumnName;
                m_nRelationalIndex_PathSource = FileAppendRelation.RelationalIndex_PathSource;
                m_nRelationalIndex_PathAppend = FileAppendRelation.RelationalIndex_PathAppend;
                m_lstColumn_PathSource = new List<string>(FileAppendRelation.RelationalName_PathSource);
                m_lstColumn_PathAppend = new List<string>(FileAppendRelation.RelationalName_PathAppend);
            }
        }
        
        public static bool operator==(CFileAppendRelation value1, CFileAppendRelation value2)
        {
            // The object casts compare references and keep this operator from calling itself.
            if((object)value1 == (object)value2)
            {
                return true;
            }
            else if((object)value1 == null || (object)value2 == null)
            {
                return false;
            }

            // The column name lists are not compared. The source index is read through its
            // property, so two NEW_COLUMN relations storing 2 and 5 both read 0 and count as
            // equal.
            return value1.ColumnType == value2.ColumnType
                    && value1.NewColumnName == value2.NewColumnName
                    && value1.RelationalIndex_PathSource == value2.RelationalIndex_PathSource
                    && value1.RelationalIndex_PathAppend == value2.RelationalIndex_PathAppend;
        }
        
        public static bool operator!=(CFileAppendRelation value1, CFileAppendRelation value2)
        {
            return !(value1 == value2);
        }

        /// <summary>
        /// Both indices start at -1, so a freshly built relation fails IsValid until the needed
        /// indices are set.
        /// </summary>
        public void Init()
        {
            m_eColumnType = CFileAppendInfo.EColumnType.SOURCE;
            m_strNewColumnName = "";
            m_nRelationalIndex_PathSource = -1;
            m_nRelationalIndex_PathAppend = -1;
            m_lstColumn_PathSource = new List<string>();
            m_lstColumn_PathAppend = new List<string>();
        }
        
        /// <summary>
        /// SOURCE needs both indices to be 0 or more. NEW_COLUMN needs a non-empty name and an
        /// append index of 0 or more. Any other type is invalid. The indices are not checked
        /// against the list lengths.
        /// </summary>
        public bool IsValid()
        {
            if(CFileAppendInfo.EColumnType.SOURCE == m_eColumnType)
            {
                if(0 > RelationalIndex_PathSource)
                {
                    return false;
                }

                if(0 > RelationalIndex_PathAppend)
                {
                    return false;
                }
            }
            else if(CFileAppendInfo.EColumnType.NEW_COLUMN == m_eColumnType)
            {
                if(string.IsNullOrEmpty(m_strNewColumnName))
                {
                    return false;
                }

                if(0 > RelationalIndex_PathAppend)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            
            return true;
        }
        
        /// <summary>
        /// For SOURCE, returns the list entry at the index if it is in range, otherwise "". With
        /// ["A","B"], index 1 gives "B" and index 2 gives "". For NEW_COLUMN, returns
        /// NewColumnName. Any other type gives "".
        /// </summary>
        public string GetColumnName_PathSource()
        {
            string strColumnName = "";

            if(CFileAppendInfo.EColumnType.SOURCE == ColumnType)
            {
                if(RelationalName_PathSource.Count > 0 && 0 <= RelationalIndex_PathSource && RelationalIndex_PathSource < RelationalName_PathSource.Count)
                {
                    strColumnName = RelationalName_PathSource[RelationalIndex_PathSource];
                }
            }
            else if(CFileAppendInfo.EColumnType.NEW_COLUMN == ColumnType)
            {
                strColumnName = NewColumnName;
            }

            return strColumnName;
        }
        
        /// <summary>
        /// Ignores the column type and resolves only the append index, with the same range check
        /// that returns "" when the index is out of range.
        /// </summary>
        public string GetColumnName_PathAppend()
        {
            string strColumnName = "";

            if(RelationalName_PathAppend.Count > 0 && 0 <= RelationalIndex_PathAppend && RelationalIndex_PathAppend < RelationalName_PathAppend.Count)
            {
                strColumnName = RelationalName_PathAppend[RelationalIndex_PathAppend];
            }

            return strColumnName;
        }
    }
}
