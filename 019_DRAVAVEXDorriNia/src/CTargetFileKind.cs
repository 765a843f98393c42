/*
 * Pairs an export target file kind value with its display name. The constructor sets both once,
 * and read-only properties expose them.
 */
namespace DRAVAVEX.DorriNia
{
    public class CTargetFileKind
    {
        string m_strDisplayName;
        CDataMatchingSelectExportColumnDlg.ETargetFileKind m_eFileKindID;

        public CTargetFileKind(CDataMatchingSelectExportColumnDlg.ETargetFileKind eFileKindID, string strName)
        {
            m_strDisplayName = strName;
            m_eFileKindID = eFileKindID;
        }

        public string FileKindName { get { return m_strDisplayName; } }
        public CDataMatchingSelectExportColumnDlg.ETargetFileKind FileKind { get { return m_eFileKindID; } }
    }
}
