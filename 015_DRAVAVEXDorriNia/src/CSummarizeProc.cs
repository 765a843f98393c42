using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DRAVAVEX.DorriNia
{
    public partial class CFileTransform
    {
        /// <summary>
        /// Totals the chosen records of the base file by key and writes the output file: one row
        /// per distinct key, in ordinal key order, holding the key items, the sum of each sum item
        /// and, when asked, the record count. A sum cell that is empty or not a number adds 0.
        /// </summary>
        public class CSummarizeProc : CTransformProc
        {
            public const string STR_ITEM_COUNT = "件数";
            private int m_nidFileBase;
            private List<uint> m_vKeyColumns;
            private List<uint> m_vSumColumns;
            private bool m_fOutputCount;
            public int BaseFileID { get { return m_nidFileBase; } }
            public CSummarizeProc(int nidFileBase, List<uint> vKeyColumns, List<uint> vSumColumns, bool fOutputCount) : base(ETrasformType.ETRANSFM_TYPE_SUMMARIZE)
            {
                m_nidFileBase = nidFileBase;
                m_vKeyColumns = vKeyColumns;
                m_vSumColumns = vSumColumns;
                m_fOutputCount = fOutputCount;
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

                    CFileTransform.NotifyMessage(sfPercent, "\r\n【レコード集計】開始");
                    objFTMngr.GetDeputyFile(BaseFileID, ref objBaseFile);
                    objFTMngr.GetOutputFile(ref objOutputFile);
                    fOK = GroupByKey(objBaseFile, m_vKeyColumns.Concat(m_vSumColumns), m_vKeyColumns, ref dicGroups);
                    CFileTransform.StepupProgress(ref sfPercent, 40);
                    if (fOK)
                    {
                        CFileTransform.NotifyProcessMessage(string.Format("\r\n出力先：{0}", objOutputFile.Path));
                        CFileTransform.NotifyMessage(sfPercent, "\r\nファイルへ書き込み ");
                        using (CCsvWrite objCsvWrite = new CCsvWrite(objOutputFile.Path, false))
                        {
                            List<string> vRow = m_vKeyColumns.Concat(m_vSumColumns).Select(c => ItemName(objBaseFile, c)).ToList();
                            if (m_fOutputCount) vRow.Add(STR_ITEM_COUNT);
                            objCsvWrite.WriteCellData(vRow);
                            foreach (KeyValuePair<string[], List<int>> group in dicGroups)
                            {
                                CFileTransform.CheckUserAbort();
                                vRow = new List<string>(group.Key);
                                foreach (uint unColumn in m_vSumColumns)
                                {
                                    decimal dSum = 0, dValue;
                                    foreach (int nRecNo in group.Value)
                                    {
                                        if (decimal.TryParse(objBaseFile.GetColumnDataIndirect(nRecNo, (int)unColumn - 1), NumberStyles.Number, CultureInfo.InvariantCulture, out dValue)) dSum += dValue;
                                    }
                                    vRow.Add(dSum.ToString(CultureInfo.InvariantCulture));
                                }
                                if (m_fOutputCount) vRow.Add(group.Value.Count.ToString());
                                objCsvWrite.WriteCellData(vRow);
                            }
                        }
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

            /// <summary>
            /// The chosen positions of each distinct key (values of the 1-based key columns), keys in
            /// ordinal order and positions in chosen order; an empty key value is a key of its own.
            /// Fails with the local error when a used column is beyond the file's items. Classify
            /// uses it as well.
            /// </summary>
            public static bool GroupByKey(CDeputyFile objBaseFile, IEnumerable<uint> vUsedColumns, List<uint> vKeyColumns, ref SortedDictionary<string[], List<int>> dicGroups)
            {
                if (vUsedColumns.Any(c => !objBaseFile.IsExistItem((int)c - 1)))
                {
                    SCErrorInfo.NotifyErrorOccured(SCErrorInfo.ELocalRule.ELOCAL_ERR_KEYITEM_NOTEXIST);
                    return false;
                }
                dicGroups = new SortedDictionary<string[], List<int>>(Comparer<string[]>.Create((a, b) =>
                {
                    for (int i = 0; i < a.Length; i++)
                    {
                        int nComp = string.CompareOrdinal(a[i], b[i]);
                        if (nComp != 0) return nComp;
                    }
                    return 0;
                }));
                for (int nRecNo = 1; nRecNo <= objBaseFile.ChooseRecords; nRecNo++)
                {
                    CFileTransform.CheckUserAbort();
                    string[] vKey = vKeyColumns.Select(c => objBaseFile.GetColumnDataIndirect(nRecNo, (int)c - 1)).ToArray();
                    List<int> vRecNo;
                    if (!dicGroups.TryGetValue(vKey, out vRecNo))
                    {
                        vRecNo = new List<int>();
                        dicGroups.Add(vKey, vRecNo);
                    }
                    vRecNo.Add(nRecNo);
                }
                return true;
            }

            /// <summary>
            /// The name of the 1-based column in the file's name record, or 項目N without one.
            /// </summary>
            public static string ItemName(CDeputyFile objFile, uint unColumn)
            {
                List<string> vItemNames = null;
                objFile.GetItemNames(ref vItemNames);
                return unColumn <= vItemNames.Count ? vItemNames[(int)unColumn - 1] : string.Format(CDeputyFile.DEF_ITEMNAME_FMT, unColumn);
            }
        }
    }
}
