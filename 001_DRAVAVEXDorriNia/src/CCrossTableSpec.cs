using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    public class CCrossTableSpec
    {
        /// <summary>
        /// 어떤 계층 구조(row) 를 사용할 것인지를 지시함
        /// </summary>
        public uint CurrentLayerRow  { get; set; }
        
        /// <summary>
        /// 어떤 계층 구조(col) 를 사용할 것인지를 지시함
        /// </summary>
        public uint CurrentLayerCol { get; set; }

        /// <summary>
        /// 행계층 정의
        /// </summary>
        List<CHieItem> m_lRowHie;

        /// <summary>
        /// CurrentLayerRow indexes the row hierarchy, so it must be below RowHierarchy's count, and
        /// RowHierarchy must be set before Row is read.
        /// </summary>
        public CHieItem Row { get { return m_lRowHie[(int)CurrentLayerRow]; } }
        
        /// <summary>
        /// 열계층 정의
        /// </summary>
        List<CHieItem> m_lColHie;
        /// <summary>
        /// Same rule for columns: CurrentLayerCol must be a valid index into ColHierarchy.
        /// </summary>
        public CHieItem Column { get { return m_lColHie[(int)CurrentLayerCol]; } }

        public List<CHieItem> RowHierarchy
        {
            get { return m_lRowHie; }
            set { m_lRowHie = value; }
        }

        public List<CHieItem> ColHierarchy
        {
            get { return m_lColHie; }
            set { m_lColHie = value; }
        }

        public enum ENumDirection : int
        {
            ND_ROW = 0x01,
            ND_COL = 0x02
        }
        /// <summary>
        /// ND_ROW is the default, so a spec whose direction is never set behaves as row direction.
        /// </summary>
        ENumDirection m_numDir = ENumDirection.ND_ROW;

        public ENumDirection NumDirection
        {
            get { return m_numDir; }
            set { m_numDir = value; }
        }
    }
}
