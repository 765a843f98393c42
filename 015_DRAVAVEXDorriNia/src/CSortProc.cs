/*
 * Writes the output for join and append jobs. It sorts the base choose list when the record order
 * asks for it, then writes every chosen record through COutputFile. BASE restores file order and
 * MASTER follows the last join's master order. Other values keep the order the joins left, which
 * is base key order after any join.
 */
using System;

namespace DRAVAVEX.DorriNia
{
    public partial class CFileTransform
    {
        public class CSortProc : CTransformProc
        {
            private int m_nidFileBase;
            private CFileTransform.ERecordOrder m_eRecOrder;
            public int BaseFileID { get { return m_nidFileBase; } }
            public CFileTransform.ERecordOrder OrderType { get { return m_eRecOrder; } }
            public CSortProc(int nidFileBase, CFileTransform.ERecordOrder eRecOrder) : base(ETrasformType.ETRANSFM_TYPE_SORT)
            {
                m_nidFileBase = nidFileBase;
                m_eRecOrder = eRecOrder;
            }
            public override bool Execute(CFileTransform objFTMngr)
            {
                bool fOK = true;

                try
                {
                    float sfPercent = 0;
                    CDeputyFile objBaseFile = null; 
                    COutputFile objOutputFile = null;

                    CFileTransform.NotifyMessage(sfPercent, "\r\n【ファイルソート】開始");
                    objFTMngr.GetDeputyFile(BaseFileID, ref objBaseFile);
                    objFTMngr.GetOutputFile(ref objOutputFile);

                    if (OrderType == CFileTransform.ERecordOrder.ERECORD_TYPE_BASE)
                    {
                        fOK = objBaseFile.DoSort();
                    }
                    else if (OrderType == CFileTransform.ERecordOrder.ERECORD_TYPE_MASTER)
                    {
                        fOK = objBaseFile.DoSortByLinkedRecord();
                    }
                    CFileTransform.StepupProgress(ref sfPercent, 40);
                    CFileTransform.NotifyProcessMessage("\r\n【ファイルソート】終了");

                    // A failed sort skips the write, and the step returns false.
                    if (fOK)
                    {
                        CFileTransform.NotifyProcessMessage(string.Format("\r\n出力先：{0}", objOutputFile.Path));
                        CFileTransform.NotifyMessage(sfPercent, "\r\nファイルへ書き込み ");
                        // On an unwritten output this creates the file; a later FRONT_APPEND or
                        // REAR_APPEND merge then writes around these rows.
                        fOK = objOutputFile.WriteFile(BaseFileID);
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
