/*
 * Runs one transformation job described by a parameter file. The constructor reads the parameters
 * into input files (the base file at id 0, then merge and master files), an output file and an
 * ordered list of processing steps. Execute then runs ExecuteProcessFlow on a worker thread, which
 * builds the base replica and calls each step's Execute in turn, stopping at the first failure.
 * Abort requests, the running flag, the work folder and the progress form are static, so every
 * instance shares them, and progress calls reach the form's thread through Invoke. After a run,
 * the error is in SCErrorInfo and the classify results are in OutputFiles.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.IO;
using System.Windows.Forms;
using System.Threading;

namespace DRAVAVEX.DorriNia
{
    public partial class CFileTransform : IDisposable
    {
        /// <summary>
        /// MakeAbortRequest sets this from another thread, and CheckUserAbort polls it inside the
        /// loops of every step.
        /// </summary>
        public static bool m_fAbortRequest = false; 
        public static bool m_fRunningProc = false; 
        /// <summary>
        /// Folder where replicas spill to files. The constructor falls back to the system temp path
        /// when the server folder does not exist.
        /// </summary>
        public static string m_strWorkFolder = "";
        /// <summary>
        /// The base file is always the first entry of m_vFiles.
        /// </summary>
        public const int INT_BASEFILE_ID = 0;
        /// <summary>
        /// File id with no input behind it: output columns of this id come out empty, and "NF"
        /// items use it.
        /// </summary>
        public const int INT_PROVISIONAL_ID = -1;
        /// <summary>
        /// Milliseconds between message pumps while Execute waits.
        /// </summary>
        public const int INT_SLEEPTIMER = 50;
        public static CFormProgress m_frmProgress = null;
        public Thread m_objThread;
        /// <summary>
        /// Steps in the order _LoadParameter added them, which is the order they run in.
        /// </summary>
        private List<CTransformProc> m_vProcFlow;
        /// <summary>
        /// Indexed by file id; COutputFile shares this same list.
        /// </summary>
        private List<CDeputyFile> m_vFiles;
        private COutputFile m_objOutput;
        private int m_nWaitClose = 1;
        private bool m_fShowProgress;
        private int m_nResultCode;
        /// <summary>
        /// The files that classify wrote, in order.
        /// </summary>
        public List<string> OutputFiles { get; } = new List<string>();
      
        public bool ShowProgress { get { return m_fShowProgress; } }  
        /// <summary>
        /// Setting a wait also turns on the progress display; without the display, the getter
        /// returns 0.
        /// </summary>
        public int WaitClose { get { return m_fShowProgress == true ? m_nWaitClose : 0; } set { m_nWaitClose = value; m_fShowProgress = true; } }
        public static string WorkFolder()   { return m_strWorkFolder; }  
        public static bool IsRunning() { return m_fRunningProc; }
        public static void NowRunning() { m_fRunningProc = true; }
        public static void NowComplete() { m_fRunningProc = false; }

        /// <summary>
        /// The exception unwinds to the current step's catch block, which records it as the run's
        /// error and returns false, ending the flow.
        /// </summary>
        public static void CheckUserAbort() { if (m_fAbortRequest) throw new UserAbortException(); }
        public static void MakeAbortRequest() { m_fAbortRequest = true; }
        /// <summary>
        /// A null form keeps the one already linked.
        /// </summary>
        public static void LinkProgress(CFormProgress objProgress)
        {
            if (objProgress != null) m_frmProgress = objProgress;
        }
        public static void NotifyChangeProc()
        {
            if (m_frmProgress != null)
            {
                if (m_frmProgress.InvokeRequired)
                {
                    // Invoke runs the call on the form's thread and blocks until it finishes,
                    // since the steps run on a worker thread.
                    m_frmProgress.Invoke(new NotifyProcChangeDelegate(m_frmProgress.NotifyChangeNextProc));
                }
                else
                {
                    m_frmProgress.NotifyChangeNextProc();
                }
            }
        }

        /// <summary>
        /// sfPercent runs from 0 to 100 and is sent scaled by 10, so 40.5 percent becomes 405. An
        /// empty message updates only the step.
        /// </summary>
        public static void NotifyMessage(float sfPercent, string strMessage)
        {
            if (m_frmProgress != null)
            {
                int nPercent = (int)(sfPercent * 10f);
                if (m_frmProgress.InvokeRequired)
                {
                    m_frmProgress.Invoke(new NotifyProcStepDelegate(m_frmProgress.NotifyProcessStep), new object[] { nPercent });
                    if (strMessage != string.Empty) 
                    {
                        m_frmProgress.Invoke(new NotifyProcMessageDelegate(m_frmProgress.NotifyProcessMessage), new object[] { strMessage });
                    }
                }
                else
                {
                    m_frmProgress.NotifyProcessStep(nPercent);
                    if (strMessage != string.Empty) m_frmProgress.NotifyProcessMessage(strMessage); 
                }
            }
        }
        public static void NotifyProcessMessage(string strMessage)
        {
            if (m_frmProgress != null && strMessage != string.Empty)
            {
                if (m_frmProgress.InvokeRequired) 
                {
                    m_frmProgress.Invoke(new NotifyProcMessageDelegate(m_frmProgress.NotifyProcessMessage), new object[] { strMessage });
                }
                else
                {
                    m_frmProgress.NotifyProcessMessage(strMessage);
                }
            }
        }
        /// <summary>
        /// Adds the step to the percentage and returns true. When the sum would pass 100, it clamps
        /// at 100 and returns false, so 70 plus 40 leaves 100.
        /// </summary>
        public static bool StepupProgress(ref float sfPercent, float sfStepPercent)
        {
            if ((sfPercent + sfStepPercent) > 100.0)
            {
                sfPercent = 100;
                return false;
            }
            else
            {
                sfPercent += sfStepPercent;
                return true; 
            }
        }

        // コンストラクタ
        public CFileTransform(string strParameter)
        {
            m_strWorkFolder = CCommonFile.GetServerTemporaryFolder();
            if (!Directory.Exists(m_strWorkFolder)) m_strWorkFolder = Path.GetTempPath();
            m_vFiles = new List<CDeputyFile>();
            m_vProcFlow = new List<CTransformProc>();
            // Any failure to load the parameters ends construction; the cause is kept in
            // SCErrorInfo.
            if (!_LoadParameter(strParameter)) throw new ArgumentException();
            // Temporally File はExecuteまで残す
        }

        ~CFileTransform()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected void Dispose(bool disposing)
        {
        }


        // 疑似ファイル初期化
        private bool _LoadParameter(string strParameter)
        {
            // Reads the parameter file and builds the files, steps and output. File keys map the
            // parameter's file types to ids: "BF" is the base file, "AF" the merge file, "M" plus
            // a number each master, and "NF" the empty provisional id. Any exception, such as a
            // duplicate key, fails the load.
            bool fOK = true;

            try
            {
                bool fShowProcess = false;
                int cnMemorySize = 0; // このままでok
                Dictionary<string, int> dicFileList = new Dictionary<string, int>();
                Dictionary<string, int> dicNewItems = new Dictionary<string, int>();

                CTextFileInfo fileInputInfo = new CTextFileInfo();
                CIniParam iniParam = new CIniParam(strParameter);
                CFileTransform.EOuterJobType eJobType = EOuterJobType.EOTJOB_TYPE_NOTDEFINE;

                if (iniParam.LoadInputSection(fileInputInfo, ref eJobType, ref fShowProcess, ref cnMemorySize))
                {
                    m_fShowProgress = fShowProcess;
                    dicFileList.Add("BF", CFileTransform.INT_BASEFILE_ID);
                    // The third argument is the base file's record limit, where 0 means no limit.
                    m_vFiles.Add(new CDeputyFile(fileInputInfo, CDeputyFile.EInFileType.EINFILE_TYPE_BASEDATA, cnMemorySize));
                }

                CFileTransform.EJoinOperation eJoinOp = CFileTransform.EJoinOperation.EJOINOP_TYPE_NOTDEFINE;

                CTextFileInfo fileOutputInfo = new CTextFileInfo();
                List<CIniParam.SItemInfo> vOutput = new List<CIniParam.SItemInfo>();
                if (iniParam.LoadOutputsSection(fileOutputInfo, vOutput))
                {
                    // Each "NF" output item gets its own sequence number as its column. That makes
                    // every such item a distinct (provisional id, column) pair that fit-merge
                    // relations can find by value, and dicNewItems maps its name to that number.
                    // Example: NF items X and Y get 1 and 2, which later become columns 0 and 1.
                    int idItem = 1;
                    for (int i = 0; i < vOutput.Count; i++)
                    {
                        CIniParam.SItemInfo item = vOutput[i];
                        if (string.Compare(item.FileType, "NF", StringComparison.Ordinal) == 0)
                        {
                            // Dictionary.Add throws on a second NF item with the same name, which
                            // fails the load.
                            dicNewItems.Add(item.ItemName, idItem);
                            vOutput[i] = new CIniParam.SItemInfo(item.FileType, (uint)idItem, item.ItemName);
                            idItem++;
                        }
                    }
                }

                switch(eJobType) 
                {
                    // Summarize and classify read their key items from their own section; without
                    // one the load fails with the local key error.
                    case CFileTransform.EOuterJobType.EOTJOB_TYPE_SUMMARIZE: // 集約の場合
                        {
                            List<uint> vKeyColumns = new List<uint>();
                            List<uint> vSumColumns = new List<uint>();
                            bool fOutputCount = false;
                            fOK = iniParam.LoadSummarizeSection(vKeyColumns, vSumColumns, ref fOutputCount);
                            if (fOK) m_vProcFlow.Add(new CSummarizeProc(CFileTransform.INT_BASEFILE_ID, vKeyColumns, vSumColumns, fOutputCount));
                            else SCErrorInfo.NotifyErrorOccured(SCErrorInfo.ELocalRule.ELOCAL_ERR_KEYITEM_NOTEXIST);
                        }
                        break;

                    case CFileTransform.EOuterJobType.EOTJOB_TYPE_CLASSIFY: // 分類の場合
                        {
                            List<uint> vKeyColumns = new List<uint>();
                            int nLimit = 0;
                            string strBaseName = "";
                            fOK = iniParam.LoadClassifySection(vKeyColumns, ref nLimit, ref strBaseName);
                            if (fOK) m_vProcFlow.Add(new CClassifyProc(CFileTransform.INT_BASEFILE_ID, vKeyColumns, nLimit, strBaseName));
                            else SCErrorInfo.NotifyErrorOccured(SCErrorInfo.ELocalRule.ELOCAL_ERR_KEYITEM_NOTEXIST);
                        }
                        break;

                    case CFileTransform.EOuterJobType.EOTJOB_TYPE_JOIN_APPEND:
                        {
                            CTextFileInfo fileInfMasterOrScd = new CTextFileInfo();
                            CFileTransform.ERecordOrder eInRecOrder = CFileTransform.ERecordOrder.ERECORD_TYPE_NOTDEFINE;
                            int cnMatchMater = 0;
                            int idMerge = 0;
                            CFileTransform.EMergeFrom eMergeFrom = CFileTransform.EMergeFrom.EMERGE_FROM_FILE;
                            CFileTransform.EMergeType eMergeType = CFileTransform.EMergeType.EMERGE_TYPE_BYPOSITION;
                            CFileTransform.EMergeDirection eMergeDirection = CFileTransform.EMergeDirection.EMERGE_DIRECT_AFTERBASE;
                            string strMergeWildcard = "";
                            if (iniParam.LoadJoinAppendSection(ref eJoinOp, ref cnMatchMater, ref eInRecOrder, fileInfMasterOrScd, ref strMergeWildcard))
                            {
                                if (fileInfMasterOrScd.Path != "")
                                {
                                    // The merge file takes the next id, which is 1 with only the
                                    // base file loaded. idMerge therefore stays 0 exactly when no
                                    // merge file was given.
                                    idMerge = m_vFiles.Count;
                                    dicFileList.Add("AF", idMerge);
                                    m_vFiles.Add(new CDeputyFile(fileInfMasterOrScd, CDeputyFile.EInFileType.EINFILE_TYPE_APPEND));
                                    // A path with no file name is a folder, and its matching files
                                    // are all merged.
                                    if (System.IO.Path.GetFileName(fileInfMasterOrScd.Path) == "")
                                    {
                                        eMergeFrom = CFileTransform.EMergeFrom.EMERGE_FROM_FOLDER; // 行挿入時
                                    }
                                }
                            }
                            if (idMerge != 0)
                            {
                                // APPEND and APPEND_JOIN merge before the joins, so the appended
                                // records are joined and written along with the base records.
                                if (eJoinOp == CFileTransform.EJoinOperation.EJOINOP_TYPE_APPEND || eJoinOp == CFileTransform.EJoinOperation.EJOINOP_TYPE_APPEND_JOIN )
                                {
                                    m_vProcFlow.Add(new CMergeProc(CFileTransform.INT_BASEFILE_ID, idMerge, eMergeFrom, eMergeType, eMergeDirection, strMergeWildcard));
                                }
                            }

                            int idMaster = 0; // 必要な場合に取込み側で設定値なければID
                            CTextFileInfo fileInfoMaster;
                            CFileTransform.EJoinType eJoinType = CFileTransform.EJoinType.EJOIN_TYPE_NOTDEFINE;
                            uint unColumnFromBase = 0;
                            uint unColumnOnMaster = 0;
                            CFileTransform.SFilterInfo sFilter;

                            for (int i = 0; i < cnMatchMater; i++)
                            {
                                fileInfoMaster = new CTextFileInfo();
                                sFilter = new CFileTransform.SFilterInfo();
                                if (iniParam.LoadJoinSection(i + 1, ref idMaster, fileInfoMaster, ref unColumnFromBase, ref unColumnOnMaster, ref eJoinType, ref sFilter))
                                {
                                    int idJoin = m_vFiles.Count;
                                    // A master number of 0 in the parameters means the file's own
                                    // id is used in its "M" key.
                                    if (idMaster == 0) idMaster = idJoin;
                                    dicFileList.Add(string.Format("M{0}", idMaster), idJoin);
                                    m_vFiles.Add(new CDeputyFile(fileInfoMaster, CDeputyFile.EInFileType.EINFILE_TYPE_MASTER));
                                    // The joins are added in section order and all join against
                                    // the base file, so a later join sees only the records an
                                    // earlier one kept.
                                    m_vProcFlow.Add(new CJoinProc(CFileTransform.INT_BASEFILE_ID, idJoin, unColumnFromBase, unColumnOnMaster, eJoinType, sFilter));
                                }
                                else 
                                {
                                    fOK = false;
                                    break;
                                }
                            }
                            if (fOK)
                            {
                                // The sort step is also what writes the output file, so every
                                // operation gets one; a plain APPEND has no order and only writes.
                                m_vProcFlow.Add(new CSortProc(CFileTransform.INT_BASEFILE_ID, eInRecOrder));
                                if (idMerge != 0)
                                {
                                    // These merges run after the sort step has written the output,
                                    // so CMergeProc adds the merge file's records to that written
                                    // file.
                                    if (eJoinOp == CFileTransform.EJoinOperation.EJOINOP_TYPE_FRONT_APPEND || eJoinOp == CFileTransform.EJoinOperation.EJOINOP_TYPE_REAR_APPEND)
                                    {
                                        if (eJoinOp == CFileTransform.EJoinOperation.EJOINOP_TYPE_REAR_APPEND)
                                        {
                                            eMergeDirection = CFileTransform.EMergeDirection.EMERGE_DIRECT_BEFOREBASE;
                                        }
                                        m_vProcFlow.Add(new CMergeProc(CFileTransform.INT_BASEFILE_ID, idMerge, eMergeFrom, eMergeType, eMergeDirection, strMergeWildcard));
                                    }
                                }
                            }
                        }
                        break;

                    case CFileTransform.EOuterJobType.EOTJOB_TYPE_FIT_MERGE: // フィット統合の場合
                        {
                            CTextFileInfo fileInfoMerge = new CTextFileInfo();
                            bool fForceTrim = false;
                            string strMergeWildcard = "";
                            List<CIniParam.SFitInfo> vFitRelations = new List<CIniParam.SFitInfo>();

                            if (iniParam.LoadFitMergeSection(fileInfoMerge, ref fForceTrim, ref strMergeWildcard, vFitRelations))
                            {
                                int idMerge = m_vFiles.Count;
                                dicFileList.Add("AF", idMerge);
                                m_vFiles.Add(new CDeputyFile(fileInfoMerge, CDeputyFile.EInFileType.EINFILE_TYPE_APPEND)); // ！重要

                                int nColPos = 0;
                                List<CFileTransform.COutputFile.SItemRelation> vItemRelationsByPos = new List<CFileTransform.COutputFile.SItemRelation>();
                                if (vFitRelations.Count > 0) 
                                {
                                    foreach (CIniParam.SFitInfo sItemRel in vFitRelations)
                                    {
                                        // A relation with base column 0 names a new ("NF") item
                                        // instead of a base column. Names that are not among the
                                        // NF items are dropped.
                                        if (sItemRel.m_unColBase == 0)
                                        {
                                            if (dicNewItems.TryGetValue(sItemRel.m_strBaseItem, out nColPos))
                                            {
                                                // The base column is the item's sequence number,
                                                // which SItemRelation turns into the same 0-based
                                                // column the NF output item holds.
                                                vItemRelationsByPos.Add(new CFileTransform.COutputFile.SItemRelation(CFileTransform.INT_PROVISIONAL_ID, nColPos, (int)sItemRel.m_unColAppend));
                                            }
                                        }
                                        else
                                        {
                                            vItemRelationsByPos.Add(new CFileTransform.COutputFile.SItemRelation(CFileTransform.INT_BASEFILE_ID, (int)sItemRel.m_unColBase, (int)sItemRel.m_unColAppend));
                                        }
                                    }
                                }
                                CFileTransform.EMergeFrom eMergeFrom = CFileTransform.EMergeFrom.EMERGE_FROM_FILE; // ファイル固定
                                // Force trim selects the merge by column names; otherwise columns
                                // follow the given relations.
                                CFileTransform.EMergeType eMergeType = fForceTrim == true ? CFileTransform.EMergeType.EMERGE_TYPE_BYNAME : CFileTransform.EMergeType.EMERGE_TYPE_BYCUSTOM;
                                CFileTransform.EMergeDirection eMergeDirection = CFileTransform.EMergeDirection.EMERGE_DIRECT_AFTERBASE;
                                CFileTransform.CMergeProc mergeProc = new CFileTransform.CMergeProc(CFileTransform.INT_BASEFILE_ID, idMerge, eMergeFrom, eMergeType, eMergeDirection, strMergeWildcard);
                                // These relations are used only by the custom merge.
                                mergeProc.SetRelationInfo(vItemRelationsByPos);
                                m_vProcFlow.Add(mergeProc);
                            }
                        }
                        break;

                    default:
                        break;
                }

                if (fOK)
                {
                    // ここでファイル要素出来てないと考えられないので
                    dicFileList.Add("NF", CFileTransform.INT_PROVISIONAL_ID); 

                    int nidFile = 0;
                    List<string> vOutItems = new List<string>();
                    List<CFileTransform.COutputFile.SoutItem> vCollectList = new List<CFileTransform.COutputFile.SoutItem>();
                    foreach (CIniParam.SItemInfo itemInfo in vOutput)
                    {
                        // Output items whose file type is not a known key are left out of the
                        // output.
                        if (dicFileList.TryGetValue(itemInfo.FileType, out nidFile))
                        {
                            vOutItems.Add(itemInfo.ItemName);
                            // Columns are 1-based in the parameters and 0-based in SoutItem.
                            vCollectList.Add(new CFileTransform.COutputFile.SoutItem(nidFile, itemInfo.Column - 1));
                        }
                    }

                    // Outputはここで作っていほうが都合いいよね
                    m_objOutput = new COutputFile(fileOutputInfo, ref m_vFiles, vOutItems, vCollectList);
                }

            }
            catch (Exception e)
            {
                CFileTransform.SCErrorInfo.NotifyException(e);
                fOK = false;
            }

            return fOK;
        }
        /// <summary>
        /// Writes the files of OutputFiles to the [RESULT] section (OutputCount, OutputFile1, ...)
        /// when there are any.
        /// </summary>
        public void WriteResult(string strIniFile)
        {
            if (OutputFiles.Count == 0) return;
            CIniFile iniFile = new CIniFile(strIniFile);
            iniFile.WriteValue(CIniParam.STR_SECT_RESULT, "OutputCount", OutputFiles.Count);
            for (int i = 0; i < OutputFiles.Count; i++)
            {
                iniFile.WriteValue(CIniParam.STR_SECT_RESULT, string.Format("OutputFile{0}", i + 1), OutputFiles[i]);
            }
        }
        // 疑似ファイル初期化後
        public bool GetDeputyFile(int nidFile, ref CDeputyFile objDeputyFile)
        {
            // An id outside the list leaves objDeputyFile unchanged and returns false; CMergeProc
            // relies on this for the provisional id.
            if (nidFile < 0 || nidFile >= m_vFiles.Count) return false;
            objDeputyFile = m_vFiles[nidFile];
            return true;
        }
        public bool GetOutputFile(ref COutputFile objOutputFile)
        {
            if (m_objOutput == null) return false;
            objOutputFile = m_objOutput;
            return true;
        }
        /// <summary>
        /// One more than the step count, counting the initial read of the base file.
        /// </summary>
        public int GetProcCount()
        {
            return m_vProcFlow.Count + 1;
        }
        public void ExecuteProcessFlow()
        {
            bool fOK = true;
            try
            {
                // The loop runs once and serves only as a block to break out of.
                while (fOK)
                {
                    NotifyProcessMessage(string.Format("\r\n対象：{0}", m_vFiles[0].Path));
                    NotifyMessage(0, "\r\nファイルの読み込み ");
                    // The base replica is built with no filter. A failure here records the error
                    // code and skips all steps.
                    if (!m_vFiles[0].BuildReplica())
                    {
                        m_nResultCode = SCErrorInfo.ErrorCode();
                        break;
                    }
                    NotifyProcessMessage("終了");

                    foreach (CTransformProc proc in m_vProcFlow)
                    {
                        NotifyChangeProc();
                        fOK = proc.Execute(this);
                        if (!fOK) break;
                    }
                    break;
                }
            }
            catch (Exception e)
            {
                CFileTransform.SCErrorInfo.NotifyException(e);
                // Takes the result code from the error kept in SCErrorInfo.
                m_nResultCode = SCErrorInfo.ErrorCode();
            }
            // Clears the running flag even after an error, so IsRunning reports that the run has
            // ended.
            NowComplete();
        }

        /// <summary>
        /// Clears the error state and any abort request, then starts ExecuteProcessFlow on a new
        /// thread. With fWaitComplete, the calling thread pumps window messages every 50 ms until
        /// the worker ends. This lets the worker's Invoke calls to the progress form run when the
        /// caller is the form's thread. Without it the call returns at once, and IsRunning tells
        /// when the flow has finished.
        /// </summary>
        public void Execute(bool fWaitComplete)
        {
            try
            {
                CFileTransform.SCErrorInfo.Clear();
                m_fAbortRequest = false;
                m_objThread = new Thread(ExecuteProcessFlow);
                NowRunning();
                m_objThread.Start();
                if (fWaitComplete)
                {
                    do
                    {
                        Thread.Sleep(INT_SLEEPTIMER);
                        Application.DoEvents();
                    } while (m_objThread.IsAlive);
                    m_objThread = null;
                    NowComplete();
                }
            }
            catch (Exception)
            {
            }
        }

        // フィルタリング情報
        public struct SFilterInfo
        {
            /// <summary>
            /// 1-based column that _FilterRecord tests.
            /// </summary>
            private uint m_unFilterColumn;
            private ECompareOpe m_eCompareOpe;
            private string m_strFilterValue;
            private ECompareType m_eCompareType;
            /// <summary>
            /// Parsed from the text only for NUMBER filters; text filters and unparsable numbers
            /// leave 0.
            /// </summary>
            private double m_dfFilterValue;
            public SFilterInfo(uint unFilterColumn)
            {
                m_unFilterColumn = unFilterColumn;
                m_eCompareOpe = ECompareOpe.ECOMP_OPE_NOTDEFINE;
                m_strFilterValue = "";
                m_eCompareType = ECompareType.ECOMP_TYPE_TEXT;
                m_dfFilterValue = 0;
            }
            public SFilterInfo(uint unFilterColumn, ECompareOpe eCompareOpe, string strFilterValue, ECompareType eCompareType)
            {
                m_unFilterColumn = unFilterColumn;
                m_eCompareOpe = eCompareOpe;
                m_strFilterValue = strFilterValue;
                m_eCompareType = eCompareType;
                // For a text filter TryParse is never called and the field is set to 0; a failed
                // parse also ends at 0.
                if (eCompareType != ECompareType.ECOMP_TYPE_NUMBER || !Double.TryParse(strFilterValue, out m_dfFilterValue))
                {
                    m_dfFilterValue = 0;
                }
            }
            public uint Column { get { return m_unFilterColumn; } }
            public ECompareOpe CompOperator { get { return m_eCompareOpe; } }
            public string Text { get { return m_strFilterValue; } }
            public double Value { get { return m_dfFilterValue; } }
            public ECompareType TypeofValue { get { return m_eCompareType; } }
        };

        // 処理フロー種別
        public enum ETrasformType
        {
            ETRANSFM_TYPE_NONE = 0,
            ETRANSFM_TYPE_SUMMARIZE,
            ETRANSFM_TYPE_CLASSIFY,
            ETRANSFM_TYPE_JOIN,
            ETRANSFM_TYPE_MERGE,
            ETRANSFM_TYPE_SORT,
            ETRANSFM_TYPE_BOTTOM
        }

        // 進捗通知
        public delegate void NotifyProcChangeDelegate();
        /// <summary>
        /// Signatures used to marshal progress calls through Invoke.
        /// </summary>
        public delegate void NotifyProcMessageDelegate(string strMsg);
        public delegate void NotifyProcStepDelegate(int nStep);

        // 処理アクセス障害
        private class UserAbortException : System.Exception
        {
            /// <summary>
            /// Thrown by CheckUserAbort. It is private, so code outside sees it only through the
            /// recorded error.
            /// </summary>
            public UserAbortException() { }
        };
    };
}
