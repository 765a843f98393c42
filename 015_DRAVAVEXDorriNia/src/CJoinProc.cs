/*
 * Joins a master file to the base file on one key column using a sorted merge walk. It sorts the
 * base choose list by its key, builds the master replica with the join's filter and sorts it by
 * its key. It then walks both lists in ordinal key order, keeping base records according to the
 * join type. Each matched master record goes into a link register that COutputFile reads for
 * master columns. Finally the base choose list is replaced by the kept records, which are in base
 * key order.
 */
using System;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    public partial class CFileTransform
    {
        public class CJoinProc : CTransformProc
        {
            private int m_nidFileBase;
            private int m_idFileMaster;
            private uint m_unColBase;
            private uint m_unColMaster;
            private CFileTransform.EJoinType m_eJoinType;
            private CFileTransform.SFilterInfo m_sFilter;

            public int BaseFileID { get { return m_nidFileBase; } }
            public int MasterFileID { get { return m_idFileMaster; } }
            public uint ColumnOnBase { get { return m_unColBase; } }
            public uint ColumnOnMaster { get { return m_unColMaster; } }
            public CFileTransform.EJoinType JoinType { get { return m_eJoinType; } }
            public CFileTransform.SFilterInfo Filter { get { return m_sFilter; } }
            public CJoinProc(int nidFileBase, int idFileMaster, uint unColBase, uint unColMaster, CFileTransform.EJoinType eJoinType, CFileTransform.SFilterInfo sFilter) : base(ETrasformType.ETRANSFM_TYPE_JOIN)
            {
                m_nidFileBase = nidFileBase;
                m_idFileMaster = idFileMaster;
                // Parameters are 1-based, and 0 stays 0, so both 0 and 1 mean the first column.
                m_unColBase = unColBase > 0 ? unColBase - 1 : 0;
                m_unColMaster = unColMaster > 0 ? unColMaster - 1 : 0;
                m_eJoinType = eJoinType;
                m_sFilter = sFilter;
            }
            public override bool Execute(CFileTransform objFTMngr)
            {
                bool fOK = true;

                try
                {
                    float sfPstep = 0;
                    CDeputyFile objBaseFile = null; 
                    CDeputyFile objMasterFile = null;

                    CFileTransform.NotifyMessage(sfPstep, "\r\n【データ結合】開始");
                    objFTMngr.GetDeputyFile(BaseFileID, ref objBaseFile);
                    objFTMngr.GetDeputyFile(MasterFileID, ref objMasterFile);

                    while (fOK)
                    {
                        // IsExistItem takes the 0-based column that the constructor computed.
                        fOK = objBaseFile.IsExistItem((int)ColumnOnBase);
                        if (!fOK)
                        {
                            SCErrorInfo.NotifyErrorOccured(SCErrorInfo.ELocalRule.ELOCAL_ERR_KEYITEM_NOTEXIST);
                            break;
                        }

                        CFileTransform.NotifyMessage(sfPstep, "\r\n関連付けデータのソート ");
                        fOK = objBaseFile.DoSort((int)ColumnOnBase);
                        if (!fOK) break;
                        CFileTransform.NotifyProcessMessage("終了");

                        CFileTransform.StepupProgress(ref sfPstep, 10);

                        CFileTransform.NotifyProcessMessage(string.Format("\r\n対象：{0}", objMasterFile.Path));
                        CFileTransform.NotifyMessage(sfPstep, "\r\nファイルの読み込み ");
                        // The filter decides which master rows are chosen. Unchosen rows stay in
                        // the replica but never reach the walk.
                        fOK = objMasterFile.BuildReplica(Filter);
                        if (!fOK) break;
                        CFileTransform.NotifyProcessMessage("終了");

                        CFileTransform.StepupProgress(ref sfPstep, 10);

                        fOK = objMasterFile.IsExistItem((int)ColumnOnMaster);
                        if (!fOK)
                        {
                            SCErrorInfo.NotifyErrorOccured(SCErrorInfo.ELocalRule.ELOCAL_ERR_KEYITEM_NOTEXIST);
                            break;
                        }

                        CFileTransform.NotifyMessage(sfPstep, "\r\n関連付けデータのソート ");
                        fOK = objMasterFile.DoSort((int)ColumnOnMaster);
                        if (!fOK) break;
                        CFileTransform.NotifyProcessMessage("終了");

                        CFileTransform.StepupProgress(ref sfPstep, 10);

                        // After the sorts, both lists hold replica record numbers in key order.
                        List<int> vRecordNoBase = objBaseFile.GetRecordList();
                        List<int> vRecordNoMaster = objMasterFile.GetRecordList();

                        List<int> vValidRecordNo = new List<int>();

                        int nRegister = 0;
                        // Reusing a register for the same master file zeroes its earlier links.
                        fOK = objBaseFile.PrepareMasterLink(MasterFileID, ref nRegister);
                        if (!fOK) break;

                        int nofBaseRec = 0;
                        int nofMastRec = 0;

                        int nidBaseRec = 0;
                        int nidMastRec = 0;
                        int nCompare = 0;

                        CFileTransform.ESwitchRead swBase = CFileTransform.ESwitchRead.ESW_READ_DO;
                        CFileTransform.ESwitchRead swMast = CFileTransform.ESwitchRead.ESW_READ_DO;

                        string strKeyBase = "";
                        string strKeyMast = "";

                        // Spreads the remaining progress over the base records, stepping about
                        // once per twentieth of them. nStepMod is at least 1, so small files still
                        // step.
                        float sfPstepNow = (100 - sfPstep) / vRecordNoBase.Count * 5;
                        int nStepMod = vRecordNoBase.Count / 20 != 0 ? vRecordNoBase.Count / 20 : 1;
                        int nStepSw = 0;

                        CFileTransform.NotifyMessage(sfPstep, "\r\nデータの結合 ");

                        while (swBase != CFileTransform.ESwitchRead.ESW_READ_EOF)
                        {
                            CheckUserAbort();

                            if (swBase == CFileTransform.ESwitchRead.ESW_READ_DO)
                            {
                                if (nofBaseRec < vRecordNoBase.Count)
                                {
                                    nidBaseRec = vRecordNoBase[nofBaseRec];
                                    // Keys are trimmed before comparing, so " A" and "A" match.
                                    strKeyBase = objBaseFile.GetColumnData(nidBaseRec, (int)ColumnOnBase).Trim();
                                    nofBaseRec++;

                                    if (nStepSw >= nStepMod)
                                    {
                                        CFileTransform.StepupProgress(ref sfPstep, sfPstepNow);
                                        CFileTransform.NotifyMessage(sfPstep, ">");
                                        nStepSw = 0;
                                    }
                                    else
                                    {
                                        nStepSw++;
                                    }
                                }
                                else
                                {
                                    swBase = CFileTransform.ESwitchRead.ESW_READ_EOF;
                                    continue;
                                }
                            }

                            if (swMast == CFileTransform.ESwitchRead.ESW_READ_DO)
                            {
                                if (nofMastRec < vRecordNoMaster.Count)
                                {
                                    nidMastRec = vRecordNoMaster[nofMastRec];
                                    strKeyMast = objMasterFile.GetColumnData(nidMastRec, (int)ColumnOnMaster).Trim();
                                    nofMastRec++;
                                    // A master with an empty key is skipped: the base record is
                                    // held, and the next master is read on the next pass.
                                    if (strKeyMast == string.Empty)
                                    {
                                        swBase = CFileTransform.ESwitchRead.ESW_READ_DONOT;
                                        continue;
                                    }
                                    // Setting swBase to DO takes effect on the next pass, so the
                                    // current base key is compared with this master first.
                                    swBase = CFileTransform.ESwitchRead.ESW_READ_DO;
                                    swMast = CFileTransform.ESwitchRead.ESW_READ_DONOT;

                                }
                                else
                                {
                                    // With EQUAL the remaining base records cannot match, and
                                    // leaving the loop drops them.
                                    if (JoinType == CFileTransform.EJoinType.EJOIN_TYPE_EQUAL)
                                    {
                                        break;
                                    }
                                    // For the other types, every remaining base record goes
                                    // through the EOF branch below and is kept unlinked.
                                    nidMastRec = CDeputyFile.INVALID_RECNO;
                                    swMast = CFileTransform.ESwitchRead.ESW_READ_EOF;
                                    swBase = CFileTransform.ESwitchRead.ESW_READ_DO;
                                }
                            }

                            if (swMast != CFileTransform.ESwitchRead.ESW_READ_EOF)
                            {
                                // Ordinal comparison matches the order DoSort produced.
                                nCompare = string.Compare(strKeyBase, strKeyMast, StringComparison.Ordinal);

                                // The base key is greater, so the base record is held and the next
                                // master is read.
                                if (nCompare > 0)
                                {
                                    swBase = CFileTransform.ESwitchRead.ESW_READ_DONOT;
                                    swMast = CFileTransform.ESwitchRead.ESW_READ_DO;
                                }
                                else if (nCompare < 0)
                                {
                                    // The base key is smaller, so no master has it. The record is
                                    // unmatched and kept unless the type is EQUAL.
                                    if (JoinType != CFileTransform.EJoinType.EJOIN_TYPE_EQUAL)
                                    {
                                        vValidRecordNo.Add(nidBaseRec);
                                    }
                                    swMast = CFileTransform.ESwitchRead.ESW_READ_DONOT;
                                    swBase = CFileTransform.ESwitchRead.ESW_READ_DO;
                                }
                                else
                                {
                                    // Keys are equal: the master stays current while the base
                                    // advances. Several base records with the same key all link to
                                    // it, and later masters with that key are passed over.
                                    // Example: base keys A, B, B, C and master keys B, C give A
                                    // unmatched, both B records linked to master B, and C linked
                                    // to master C.
                                    if (JoinType != CFileTransform.EJoinType.EJOIN_TYPE_NOT_EQUAL)
                                    {
                                        vValidRecordNo.Add(nidBaseRec);
                                        objBaseFile.LinkMasterRecord(nRegister, nidBaseRec, nidMastRec);
                                    }
                                }
                            }
                            else
                            {
                                vValidRecordNo.Add(nidBaseRec);
                            }
                        }

                        // The kept records, in base key order, become the new choose list; a later
                        // sort step can restore another order.
                        objBaseFile.ReplaceRecordList(vValidRecordNo);

                        CFileTransform.NotifyProcessMessage("終了");
                        break;
                    }

                    CFileTransform.NotifyProcessMessage("\r\n【データ結合】終了");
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
