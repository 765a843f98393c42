
/*
 * Pairs a master file kind with a display string, both set once in the constructor and exposed
 * only through read-only properties.
 */
namespace DRAVAVEX.DorriNia
{
    public class CMasterType
    {
        string m_strDisplayName;
        CDataMatchingInfo.EMasterFileKind m_eMasterID;

        /// <summary>
        /// strName is stored unchecked, so a null or empty name passes through to FileTypeName.
        /// </summary>
        public CMasterType(CDataMatchingInfo.EMasterFileKind eFileID, string strName)
        {
            m_strDisplayName = strName;
            m_eMasterID = eFileID;
        }

        public string FileTypeName
        {
            get { return m_strDisplayName; }
        }

        public CDataMatchingInfo.EMasterFileKind FileType
        {
            get { return m_eMasterID; }
        }
    }
}
