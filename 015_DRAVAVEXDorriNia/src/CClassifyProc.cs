/*
 * Splits the base file into one CSV per key group. CSummarizeProc.GroupByKey first gathers the
 * chosen positions under each distinct key. Each group is then written to its own file inside the
 * output path, which acts as a folder here. Records are fetched again through ReadDirect, so
 * records inside a file keep the chosen order that earlier steps left. Each finished path is added
 * to the manager's OutputFiles, which WriteResult later reports.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DRAVAVEX.DorriNia
{
    public partial class CFileTransform
    {
        /// <summary>
        /// Splits the chosen records of the base file by key into one file per distinct key in the
        /// output folder, keys in ordinal order: each file holds the name record (when the base file
        /// has one) and that key's records in chosen order. With a limit, keys past it get no file.
        /// </summary>
        public class CClassifyProc : CTransformProc
        {
            private int m_nidFileBase;
            private List<uint> m_vKeyColumns;
            private int m_nLimit;
            private string m_strBaseName;
            public int BaseFileID { get { return m_nidFileBase; } }
            public CClassifyProc(int nidFileBase, List<uint> vKeyColumns, int nLimit, string strBaseName) : base(ETrasformType.ETRANSFM_TYPE_CLASSIFY)
            {
                m_nidFileBase = nidFileBase;
                m_vKeyColumns = vKeyColumns;
                m_nLimit = nLimit;
                m_strBaseName = strBaseName;
            }
            public override bool Execute(CFileTransform objFTMngr)
            {
                bool fOK = true;

                try
                {
                    float sfPercent = 0;
                    CDeputyFile objBaseFile = null;
                    COutputFile objOutputFile = null;
                    SortedDictionary<string[], List<int>> dicGroups = null;

                    CFileTransform.NotifyMessage(sfPercent, "\r\n【ファイル分割】開始");
                    objFTMngr.GetDeputyFile(BaseFileID, ref objBaseFile);
                    objFTMngr.GetOutputFile(ref objOutputFile);
                    // The key columns serve as both the checked columns and the key. A key column
                    // beyond the file's items therefore fails the step with the local key error
                    // before any file is written.
                    fOK = CSummarizeProc.GroupByKey(objBaseFile, m_vKeyColumns, m_vKeyColumns, ref dicGroups);
                    CFileTransform.StepupProgress(ref sfPercent, 40);
                    if (fOK)
                    {
                        CFileTransform.NotifyProcessMessage(string.Format("\r\n出力先：{0}", objOutputFile.Path));
                        CFileTransform.NotifyMessage(sfPercent, "\r\nファイルへ書き込み ");
                        List<string> vItemNames = null;
                        List<string> vColumnDatas = new List<string>();
                        objBaseFile.GetItemNames(ref vItemNames);
                        int cnFiles = 0;
                        foreach (KeyValuePair<string[], List<int>> group in dicGroups)
                        {
                            // A limit of 0 or less writes every group. With limit 2 and five keys,
                            // only the first two keys in ordinal order get files.
                            if (m_nLimit > 0 && cnFiles == m_nLimit) break;
                            cnFiles++;
                            // Characters a file name cannot hold, and an empty name, become '_'.
                            string strName = m_strBaseName != "" ? m_strBaseName + cnFiles : string.Join("_", group.Key);
                            if (strName == "") strName = "_";
                            strName = new string(strName.Select(c => Path.GetInvalidFileNameChars().Contains(c) || c == '\\' ? '_' : c).ToArray());
                            string strPath = Path.Combine(objOutputFile.Path, strName + ".csv");
                            using (CCsvWrite objCsvWrite = new CCsvWrite(strPath, false))
                            {
                                // The name list is empty when the base file has no name record, so
                                // such files start directly with data.
                                if (vItemNames.Count > 0) objCsvWrite.WriteCellData(vItemNames);
                                foreach (int nRecNo in group.Value)
                                {
                                    CFileTransform.CheckUserAbort();
                                    // The group holds positions in the choose list, not replica
                                    // record numbers. ReadDirect maps each position to its record
                                    // before reading.
                                    objBaseFile.ReadDirect(nRecNo, ref vColumnDatas);
                                    objCsvWrite.WriteCellData(vColumnDatas);
                                }
                            }
                            // The path is recorded only after the writer has been disposed, so a
                            // listed path names a finished file; an exception inside the block
                            // leaves it out.
                            objFTMngr.OutputFiles.Add(strPath);
                        }
                        // Releases the replica stream that the reads opened.
                        objBaseFile.Close();
                        CFileTransform.NotifyProcessMessage("終了");
                    }
                    CFileTransform.StepupProgress(ref sfPercent, 60);
                }
                catch (Exception e)
                {
                    CFileTransform.SCErrorInfo.NotifyException(e);
                    fOK = false;
                }
                return fOK;
            }
        }
    }
}
