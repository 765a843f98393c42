/*
 * Runs one server-side output job from an argument array. Execute parses the arguments, Prologue
 * connects the job log and loads the system, option and security settings, and a switch on the
 * function kind then passes control to one of six branches. Each branch reads its job parameter
 * file and prepares CImportHelper state, usually through ExecuteCommon, which opens the source CSV
 * and builds buttons. It then runs each selected template with ExecTeikei and writes an original
 * file, a workbook, CSV, PDF, HTML or web report parts. CImportHelper is reached through static
 * calls, so its state is shared by every step: InitHelperLeaderObject must run before the source
 * is read, and Epilogue calls DestoryHelperLeaderObject in Execute's finally block once Prologue
 * has succeeded. Instance fields carry the parsed arguments, log client, template manager, source
 * FileInfo and cached page settings between calls, and WriteJobDetailedLog records progress,
 * falling back to the event log when that write throws.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ファイル出力処理クラス
    /// </summary>
    public class CDneOutput : IDisposable
    {

        #region Excel出力結果文言格納変数
        /// <summary>
        /// 出力結果（正常出力）
        /// </summary>
        private const string FORMAT_EXEC_RESULT_SUCCESS = "【出力結果】\r\n正常に出力しました。\r\n■出力ファイル\r\n{0}\r\n{1}";

        /// <summary>
        /// 出力結果（データ件数0）
        /// </summary>
        private const string FORMAT_EXEC_RESULT_NODATA = "【出力結果】\r\nデータ件数0で出力しました。\r\n■出力ファイル\r\n{0}\r\n{1}";

        /// <summary>
        /// 出力結果（行、列数超過）
        /// </summary>
        private const string FORMAT_EXEC_RESULT_OVERLIMIT = "【出力結果】\r\n表のサイズがEXCELの上限を超えました。\r\n■出力ファイル\r\n{0}\r\n{1}";

        /// <summary>
        /// 出力結果（エラー）
        /// </summary>
        private const string FORMAT_EXEC_RESULT_ERROR = "【出力結果】\r\n{0}\r\n■出力ファイル\r\n{1}\r\n■リターンコード\r\n{2}\r\n■詳細メッセージ\r\n{3}";

        #endregion 出力結果文言格納変数

        #region CExportExcelInfo.cs CExportWebReportInfo.cs 使用

        /// <summary>
        /// 表形式を集計表準拠で出力する旨のアラートメッセージ
        /// </summary>
        private const string STR_MSG_ALERT_CHANGE_OUTPUT_TYPE = "管理ツールでは階層一括展開の設定がされていますが、テンプレートの階層展開表示が無効に設定されているため、集計表準拠で出力します。";
        #endregion CExportExcelInfo.cs CExportWebReportInfo.cs

		#region プロパティ

        /// <summary>
        /// イベントログ用アプリケーション名
        /// </summary>
        private static readonly string EVENT_SOURCE_NAME = CEventLog.EVENT_SOURCE_CDneOutput;

        /// <summary>
        /// パラメーターインデックス
        /// </summary>
        private enum EParamOder : int
        {
            /// <summary>
            /// Fixes the positions in the argument array: 0 is the function kind, 1 the job execute
            /// ID, 2 the parameter file path, 3 AccountDataNature and 4 the Windows account.
            /// CheckParams compares its loop index against these values, so reordering the members
            /// changes which argument lands in which field.
            /// </summary>
            FuncKind = 0,
            /// <summary>
            /// Index 1 becomes m_strJobExecuteID. Prologue uses it to connect the job log, and the
            /// job-level ExecuteAlertCheck uses it as the first part of the alert result file name.
            /// </summary>
            JobId,
            /// <summary>
            /// Index 2 is the job parameter file. Every branch passes the stored value to its
            /// ReadParamFile, and when the argument is missing the field stays null.
            /// </summary>
            PathParam,
            AccountDataNature,
            AccountWindows,
        }
        #endregion 

	
		#region 変数

        /// <summary>
        /// DNEサーバーデータマネージャー
        /// </summary>
        private CDneSvrDataMngr m_SvrDataMngr = null;

        /// <summary>
        /// Dispose が呼び出されていることを検出するには
        /// </summary>
        private bool m_fDisposed = false;

        /// <summary>
        /// 上位より渡されたパラメーター
        /// </summary>
        private string[] m_strParams = null;

        /// <summary>
        /// ０：機能
        /// </summary>
        private CJobInfo.EFuncKind m_eFuncKind = CJobInfo.EFuncKind.INVALID;

        /// <summary>
        /// １：ジョブ実行ID
        /// </summary>
        private string m_strJobExecuteID = null;

        /// <summary>
        /// ２：パラメーターファイルパス
        /// </summary>
        private string m_strPathParam = null;

        /// <summary>
        /// ４：Windowsアカウント
        /// </summary>
        private string m_strAccountWindows = null;

        /// <summary>
        /// ３：DataNatureアカウント
        /// </summary>
        private string m_strAccountDataNature = null;

        /// <summary>
        /// システム情報XMLドキュメントオブジェクト
        /// </summary>
        private System.Xml.XmlDocument m_xmlDocument = null;

        /// <summary>
        /// ログ出力クライアントオブジェクト
        /// </summary>
        private CLogClient m_LogClient = null;

        /// <summary>
        /// テンプレート管理クラスのインスタンス
        /// </summary>
        private CTemplateMngr m_TemplateMngr = null;
        #region ヘルパー呼出し用
        /// <summary>
        /// 空データを置き換える文字列
        /// </summary>
        private string m_strDefEmpValName = null;

        /// <summary>
        /// 進捗状態通知フラグ
        /// DataNatureサーバサービスには対応していないため、プログレスバーへの通知は行わない
        /// </summary>
        private bool m_fNotifyProgressStatus;
        #endregion ヘルパー呼出し用

        /// <summary>
        /// ファイル情報クラス
        /// </summary>
        private FileInfo m_cFileInfo = null;

        /// <summary>
        /// ページ設計情報クラス
        /// </summary>
        private CExportWebReportPageSettingInfo m_cWebReportPageSetting = null;

		#endregion 
	 
		#region パブリック関数

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CDneOutput(string[] strParams)
        {
            // Only stores the array. Nothing is parsed until Execute calls CheckParams, so bad
            // arguments show up as a return code from Execute and not at construction.
            m_strParams = strParams;

            m_fDisposed = false;
            // The data manager is created for module dnepOutput. Prologue replaces its System
            // member once a log client exists, and LoadSystemInfo fills its Option and security
            // data, so no branch may read them before Prologue has returned SUCCESS.
            m_SvrDataMngr = new CDneSvrDataMngr(false, CLogInfo.EServerModuleName.dnepOutput);
            // Starts empty. GetTemplateInfo fills it in ExecuteCommon or in the web-button path of
            // ExecuteWebReport, and every branch loop then walks it by position with the int
            // indexer and looks up details with the uint indexer.
            m_TemplateMngr = new CTemplateMngr();

            // Forwarded to BuildBtnInfo and DSFFileSave. Prologue assigns false again, so both
            // calls receive false in every run of this class.
            m_fNotifyProgressStatus = false;
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CDneOutput()
        {
            // The finalizer takes the shared release path with fDisposing false.
            Dispose(false);
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        public void Dispose()
        {
            // Public entry for deterministic release; it runs the shared Dispose(bool) with
            // fDisposing true.
            Dispose(true);
        }

        /// <summary>
        /// Dispose が呼び出されていることを検出するには
        /// </summary>
        /// <param name="fDisposing"></param>
        private void Dispose(bool fDisposing)
        {
            // Only the first call, whether from Dispose or from the finalizer, gets through this
            // check. The flag is set just after, so later calls skip the block.
            if (!m_fDisposed)
            {
                if (fDisposing)
                {
                }
            }
            m_fDisposed = true;
        }

        #region ファイル出力共通処理

        /// <summary>
        /// パラメーターのチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckParams(string[] strParams)
        {
            // Walks the array by position and stores each recognised entry. A shorter array leaves
            // the later fields at their initial null or INVALID values, and Execute does not
            // reject those here. An index of 5 or more reaches the default case and is ignored.
            try
            {
                // A null array throws at Length. The catch logs it and returns false, which
                // Execute turns into FAILED_CheckParams before Prologue runs.
                for (int nIndex = 0; nIndex < strParams.Length; nIndex++)
                {
                    switch (nIndex)
                    {
                        // 機能
                        case (int)EParamOder.FuncKind:
                            // A value that is not a known function kind becomes INVALID. Execute
                            // then rejects it.
                            m_eFuncKind = (CJobInfo.EFuncKind)CCommon.ConvertString2Enum(strParams[nIndex], CJobInfo.EFuncKind.INVALID);
                            break;

                        // ジョブ実行ID
                        case (int)EParamOder.JobId:
                            // Stored verbatim, with no format or emptiness check; the same string
                            // later names the job log connection.
                            m_strJobExecuteID = strParams[nIndex];
                            break;

                        // パラメーターファイルパス
                        case (int)EParamOder.PathParam:
                            // The value passes through CCommonFile.RemoveDoubleQuotation before it
                            // is stored, and that result is the path each branch gives to
                            // ReadParamFile.
                            m_strPathParam = CCommonFile.RemoveDoubleQuotation(strParams[nIndex]);
                            break;

                        // DataNatureアカウント
                        case (int)EParamOder.AccountDataNature:
                            // Copied onto the log client in Prologue so that every job log entry
                            // carries it; it is also shown in the parameter dump.
                            m_strAccountDataNature = strParams[nIndex];
                            break;

                        // Windowsアカウント
                        case (int)EParamOder.AccountWindows:
                            // Handled the same way as the account above: stored as given, then
                            // copied to the log client and listed in the parameter dump.
                            m_strAccountWindows = strParams[nIndex];
                            break;

                        // Positions beyond the enum are skipped without error, so extra arguments
                        // are harmless.
                        default:
                            break;
                    }
                }
            }
            catch (Exception Exc)
            {
                // This runs before Prologue, so the log client that WriteSystemLog passes on to
                // SCLog.WriteSystemLog is still the initial null at this point.
                WriteSystemLog(
                    60
                    , "CheckParams"
                    , "エラー"
                    , "例外が発生しました。"
                    , ""
                    , Exc);

                // Parsing stops at the first exception, and fields assigned before it keep their
                // values.
                return false;
            }
            // True means only that no exception occurred; it does not mean that every argument was
            // present.
            return true;
        }

        /// <summary>
        /// 出力処理の共通前処理
        /// </summary>
        /// <returns></returns>
        private CJobInfo.EErrCode_Execute Prologue()
        {
            // Each exit from the loop assigns eRet, so as written this initial value is not what
            // the try block returns.
            CJobInfo.EErrCode_Execute eRet = CJobInfo.EErrCode_Execute.EXCEPTION_INVALID;
            try
            {
                // ジョブ情報格納ファイルの生成
                while (true)
                {
                    // ログ関係の初期化処理
                    m_LogClient = SCLog.ConnectJobDetailedLog(m_strJobExecuteID, CCommonFile.GetLoggingTcpURI());
                    // A null client means the job log could not be opened. WriteJobDetailedLog
                    // writes nothing without a client, so this failure is sent to the application
                    // event log instead.
                    if (m_LogClient != null)
                    {
                        // Set before any job log entry is written, so each entry carries both
                        // account names.
                        m_LogClient.AccountDataNature = m_strAccountDataNature;
                        m_LogClient.AccountWindows = m_strAccountWindows;

                        //システム情報の初期化
                        m_SvrDataMngr.System = new CSystemInfo(m_LogClient);
                    }
                    else
                    {
                        // The error code's message text becomes the event log body. LoadSystemInfo
                        // is not reached, and Execute returns this code at once without entering
                        // the block that calls Epilogue.
                        eRet = CJobInfo.EErrCode_Execute.FAILED_OpenJobDetailedLog;
                        CEventLog.WriteDataNatureApplicationLog(
                            EVENT_SOURCE_NAME
                            , null
                            , EventLogEntryType.Error
                            , CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute))
                            , 0
                            , 0);

                        break;
                    }

                    // The parameter dump is written before the settings load, so it appears in the
                    // job log even when LoadSystemInfo fails. The function kind is shown through
                    // its enum message and the paths and IDs as given.
                    WriteJobDetailedLog(
                        "情報"
                        , string.Format("【パラメーター情報】\r\n■機能\r\n{0}\r\n■ジョブ実行ID\r\n{1}\r\n■DataNatureアカウント\r\n{2}\r\n■Windowsアカウント\r\n{3}\r\n■パラメーターファイルパス\r\n{4}", CCommon.GetEnumMessage(m_eFuncKind, typeof(CJobInfo.EFuncKind)), m_strJobExecuteID, m_strAccountDataNature, m_strAccountWindows, m_strPathParam)
                        , 100);

                    // Needs the CSystemInfo created above, because LoadSystemInfo reads
                    // System.PathSystemFile and logs through System.
                    eRet = LoadSystemInfo();
                    if (eRet != CJobInfo.EErrCode_Execute.SUCCESS)
                        break;

                    // Both values are set before any branch runs. The flag goes to BuildBtnInfo
                    // and DSFFileSave, and m_strDefEmpValName is passed to the helper as the
                    // replacement text for empty values in InitHelperLeaderObject, so Prologue
                    // must run before the helper is set up.
                    m_fNotifyProgressStatus = false;
                    m_strDefEmpValName = "■空値■";

                    // SUCCESS is assigned only once the log client, the settings and the helper
                    // defaults are all in place.
                    eRet = CJobInfo.EErrCode_Execute.SUCCESS;
                    break;
                }
            }
            catch (Exception Exc)
            {
                // The catch logs through m_SvrDataMngr.System and returns FAILED_LoadSystemInfo/EXCEPTION_LoadSystemInfo.
                m_SvrDataMngr.System.WriteSystemLog(
                    60
                    , CLogInfo.EServerModuleName.dneSvrDataMngr
                    , "Prologue"
                    , "エラー"
                    , "システム情報を取得する際に例外が発生しました。"
                    , ""
                    , Exc);
                // An exception from any step of the block, including the log connection, is logged
                // through m_SvrDataMngr.System and reported with the settings-load exception code.
                return CJobInfo.EErrCode_Execute.EXCEPTION_LoadSystemInfo;
            }
            // Returns the code from whichever step ended the single-pass loop.
            return eRet;
        }

        /// <summary>
        /// システム情報の読込み
        /// </summary>
        /// <returns></returns>
        private CJobInfo.EErrCode_Execute LoadSystemInfo()
        {
            // Loads system, option and security settings from one XML document, in that order.
            // Each part has its own error code, and the first failure stops the rest. Any
            // exception gives FAILED_LoadSystemInfo/EXCEPTION_LoadSystemInfo.
            try
            {
                // システム情報格納XMLドキュメントオブジェクトの生成
                if (m_xmlDocument == null)
                {
                    // Created once per instance and reused. A later call loads into the same
                    // XmlDocument, which replaces its previous content.
                    m_xmlDocument = new System.Xml.XmlDocument();
                }

                // システム情報XMLファイル⇒システム情報格納XMLドキュメントオブジェクトの読込
                m_xmlDocument.Load(m_SvrDataMngr.System.PathSystemFile);

                // システム情報格納XMLドキュメントオブジェクト⇒システム情報の読込
                if (!m_SvrDataMngr.System.Load(m_xmlDocument))
                {
                    return CJobInfo.EErrCode_Execute.FAILED_LoadSystemInfo;
                }

                // システム情報格納XMLドキュメントオブジェクト⇒オプション設定情報の読込
                if (!m_SvrDataMngr.Option.Load(m_xmlDocument))
                {
                    return CJobInfo.EErrCode_Execute.FAILED_LoadOption;
                }

                // データベース情報の読込
                if (!m_SvrDataMngr.LoadSecurity(m_xmlDocument))
                {
                    return CJobInfo.EErrCode_Execute.FAILED_LoadSecurity;
                }
            }
            catch (Exception Exc)
            {
                m_SvrDataMngr.System.WriteSystemLog(
                    60
                    , CLogInfo.EServerModuleName.dneSvrDataMngr
                    , "LoadSystemInfo"
                    , "エラー"
                    , "システム情報を取得する際に例外が発生しました。"
                    , ""
                    , Exc);
                return CJobInfo.EErrCode_Execute.EXCEPTION_LoadSystemInfo;
            }
            // Reached only after the system, option and security loads have all returned true.
            return CJobInfo.EErrCode_Execute.SUCCESS;
        }

        /// <summary>
        /// インポート処理クラスのインスタンスを生成する
        /// </summary>
        /// <returns></returns>
        private CJobInfo.EErrCode_Execute InitHelperLeaderObject(CExportFileInfo JobInfo)
        {
            // Creates and configures the helper reader for output. It sets the temp folder and
            // size limits, chooses in-memory mode for MEMORY jobs, and creates the reader sized by
            // DataCount. It then sets import options: header on row 1, data from row 2, and up to
            // 100 preview rows. An exception gives FAILED_InitHelperLeaderObject.
            CJobInfo.EErrCode_Execute eRet = CJobInfo.EErrCode_Execute.EXCEPTION_INVALID;
            try
            {
                // Runs once; break leaves at the first failing step with eRet already set, so
                // later setters never run on a half-built helper.
                while (true)
                {
                    // ファイルを作成するディレクトリのパスを設定
                    if (!CImportHelper.SetTmpDirPath(m_SvrDataMngr.System.FolderTemp))
                    {
                        // A failed temp-folder setup stops before any size limit is set or the
                        // reader is created, so there is nothing to undo.
                        eRet = CJobInfo.EErrCode_Execute.FAILED_SetTmpDirPath;
                        break;
                    }

                    // １件データサイズ
                    CImportHelper.SetMaxRecordLength(CCommonFile.GetRecordLength(CCommonFile.EExecuteType.Server));

                    // フィールドサイズ
                    CImportHelper.SetMaxFieldLength(CCommonFile.GetFieldLength(CCommonFile.EExecuteType.Server));

                    // インメモリフラグ設定
                    CImportHelper.SetOnMemFlgForSrcData(JobInfo.ExecMode == CExportFileInfo.EExecMode.ONMEMORY ? true : false);

                    // ヘルパーリーダーオブジェクトの生成(出力処理用)
                    if (!CImportHelper.CreateHelperLeaderObjectForOutProc((uint)JobInfo.DataCount))
                    {
                        // When creation fails, the execute mode, active form and import options
                        // below are left untouched and the caller stops on this code.
                        eRet = CJobInfo.EErrCode_Execute.FAILED_CreateHelperLeaderObject;
                        break;
                    }

                    // 強制実行モードの解除
                    CImportHelper.SetExecuteMode(0);

                    // アクティブフォームの設定
                    CImportHelper.SetActiveForm(CImportHelper.EAvtiveForm.IMPORT);

                    /*------------------------------------*/
                    /*	 以下インポート固有処理		  */
                    /*------------------------------------*/
                    // 空データの置き換え文字列
                    CImportHelper.SetDefEmpValName(m_strDefEmpValName);

                    // 列見出し行の有無
                    CImportHelper.SetColumnHeaderExists(true);

                    // 列見出し行番号
                    CImportHelper.SetColumnHeaderRow(1);

                    // 列見出しの同期
                    CImportHelper.SetSynchronizationColumnHeader(false);

                    // データ行番号
                    CImportHelper.SetDataHeaderRow(2);

                    // データプレビューの最大表示行数
                    CImportHelper.SetMaxRowPreviewData(100);

                    // SUCCESS is set only after every setter has been called, in the order above,
                    // on the freshly created reader.
                    eRet = CJobInfo.EErrCode_Execute.SUCCESS;
                    break;
                }
            }
            catch (Exception)
            {
                // Nothing is logged here. Only this code reaches the caller, and ExecuteCommon or
                // ExecuteWebReport stops on it.
                eRet = CJobInfo.EErrCode_Execute.FAILED_InitHelperLeaderObject;
            }
            return eRet;
        }

        /// <summary>
        /// 元データ読み込みの事前処理
        /// </summary>
        /// <param name="JobInfo">ジョブ情報</param>
        /// <param name="eSourceFileType">ファイル種別</param>
        /// <returns></returns>
        private CJobInfo.EErrCode_Execute PrologueReadTheSourceData(CExportFileInfo JobInfo, CImportHelper.ESourceFileType eSourceFileType)
        {
            // Registers the source file with the helper, waits until the helper has opened it, and
            // remembers its FileInfo. An exception or a helper status other than TEXTFILE_OK gives
            // FAILED_PrologueReadTheSourceData.
            CJobInfo.EErrCode_Execute eRet = CJobInfo.EErrCode_Execute.EXCEPTION_INVALID;
            try
            {
                // Starts at a value that is none of the four exit states, so the loop body runs at
                // least once before any status is tested.
                CImportHelper.ESourceDataOpen eSourceDataOpen = CImportHelper.ESourceDataOpen.SOURCEDATA_OPEN_ERR_ACCESS_VIOLATION;

                // 元データファイルのセットアップ
                CImportHelper.SetPathSourceDataFile(JobInfo.PathSource, eSourceFileType, CImportHelper.EReadCharSet.ERDCHRSET_AUTO);

                // The loop stops only on TEXTFILE_OK or on one of the three file errors (type,
                // read, not found). For any other status it calls the helper again, passing
                // whether the process is 64-bit.
                while ((eSourceDataOpen != CImportHelper.ESourceDataOpen.SOURCEDATA_OPEN_TEXTFILE_OK) && (eSourceDataOpen != CImportHelper.ESourceDataOpen.SOURCEDATA_OPEN_ERR_FILE_TYPE)
                        && (eSourceDataOpen != CImportHelper.ESourceDataOpen.SOURCEDATA_OPEN_ERR_FILE_READ) && (eSourceDataOpen != CImportHelper.ESourceDataOpen.SOURCEDATA_OPEN_ERR_FILE_NOT_FOUND))
                {
                    // ヘルパーへ渡す元データの準備開始
                    eSourceDataOpen = CImportHelper.PrologueReadTheSourceData(CCommon.IsX64Process());
                }
                // The three error exits all become FAILED_PrologueReadTheSourceData, so which file
                // error occurred is not passed up.
                if (eSourceDataOpen != CImportHelper.ESourceDataOpen.SOURCEDATA_OPEN_TEXTFILE_OK)
                {
                    return CJobInfo.EErrCode_Execute.FAILED_PrologueReadTheSourceData;
                }

                // SetTemplateInfo later reads m_cFileInfo for the source's times, name and full
                // path, so PDF output relies on this step having run for the current source.
                m_cFileInfo = new System.IO.FileInfo(JobInfo.PathSource);

                eRet = CJobInfo.EErrCode_Execute.SUCCESS;
            }
            catch
            {
                // A bare catch, so anything thrown maps to this code; nothing is logged here.
                eRet = CJobInfo.EErrCode_Execute.FAILED_PrologueReadTheSourceData;
            }
            return eRet;
        }

        /// <summary>
        /// 出力処理の共通後処理
        /// </summary>
        /// <returns></returns>
        private CJobInfo.EErrCode_Execute Epilogue()
        {
            // Starts as SUCCESS and changes only if the destroy call throws. Execute calls this
            // method without reading the result.
            CJobInfo.EErrCode_Execute eRet = CJobInfo.EErrCode_Execute.SUCCESS;
            try
            {
                // ヘルパーリーダーオブジェクトを破棄
                CImportHelper.DestoryHelperLeaderObject();
            }
            catch (Exception)
            {
                // The exception itself is dropped; only the code records that the helper could not
                // be destroyed.
                eRet = CJobInfo.EErrCode_Execute.FAILED_DestoryHelperLeaderObject;
            }
            return eRet;
        }

        /// <summary>
        /// ファイル出力の共通処理
        /// </summary>
        /// <returns></returns>
        private CJobInfo.EErrCode_Execute ExecuteCommon(CExportFileInfo JobInfo)
        {
            CJobInfo.EErrCode_Execute eRet = CJobInfo.EErrCode_Execute.EXCEPTION_INVALID;
            try
            {
                // Runs once. Each failing step sets eRet and breaks, so later steps that rely on
                // earlier helper state are never reached.
                while (true)
                {
                    // A size of zero or less is reported as NOT_FOUND_SOURCE with a warning, before
                    // the helper is created.
                    if (CCommonFile.GetFileSize(JobInfo.PathSource) <= 0)
                    {
                        eRet = CJobInfo.EErrCode_Execute.NOT_FOUND_SOURCE;

                        //警告ログ
                        WriteJobDetailedLog(
                            "警告"
                            , CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute))
                            , 60);
                        break;
                    }

                    // ヘルパーリーダーオブジェクトの作成と各種設定
                    eRet = InitHelperLeaderObject(JobInfo);
                    // Without a created helper, none of the template, external-file or source
                    // steps below can run, so a failure stops here.
                    if (eRet != CJobInfo.EErrCode_Execute.SUCCESS)
                        break;

                    #region テンプレート情報取得
                    // The template file comes from the job parameters. After this call the manager
                    // can be indexed by position and by ID, which every branch loop relies on.
                    CTemplateMngr.ETemplateMngrError err = m_TemplateMngr.GetTemplateInfo(JobInfo.PathTheme);
                    if (err != CTemplateMngr.ETemplateMngrError.SUCCESS)
                    {
                        WriteJobDetailedLog(
                            "エラー"
                            , string.Format("GetTemplateInfo でエラーが発生しました({0})", err.ToString())
                            , 90);
                        // The manager's error name goes into the log, and the caller sees only
                        // FAILED_GetTemplateInfo.
                        eRet = CJobInfo.EErrCode_Execute.FAILED_GetTemplateInfo;
                        break;
                    }
                    #endregion

                    #region 共通仕様用外部ファイル取込

                    // Assigned through the out parameter below; null is only its value before the
                    // call.
                    List<COpenFileInfo> lstFileInfo = null;
                    // Asks for the external files referenced through the common spec. A false
                    // return stops before the source is read or any file is resolved.
                    if (!CImportHelper.GetExtFileInfoListExceptAbsPathForCommonSpec(out lstFileInfo))
                     {
                        eRet = CJobInfo.EErrCode_Execute.FAILED_GetExtFileInfoListExceptAbsPathForCommonSpec;
                        break;
                     }
                    // An empty list skips both path resolution and registration, so in that case
                    // the helper is given no list.
                    if (lstFileInfo.Count > 0)
                    {
                        // 外部ファイル参照設定情報よりVirtual2PhysicalPathを用いて取込むべき外部ファイルのパスを割り出す
                        GetAccessFilePath(ref lstFileInfo);

                        // 取込んだ外部ファイルをヘルパーリーダーに登録する
                        if (!CImportHelper.SetInsideExtFilePathListForCommonSpec(lstFileInfo))
                        {
                            // Registration failure is reported through this code only, with no log
                            // line from this method.
                            eRet = CJobInfo.EErrCode_Execute.FAILED_SetInsideExtFilePathListForCommonSpec;
                            break;
                        }
                    }
                    #endregion

                    // 元データ読込みの事前処理
                    eRet = PrologueReadTheSourceData(JobInfo, CImportHelper.ESourceFileType.SRCFILE_TYPE_CSV);
                    // The source has to be open before ReadTheSourceDataOfPreview can load it, so
                    // a failure here ends the setup.
                    if (eRet != CJobInfo.EErrCode_Execute.SUCCESS)
                        break;

                    // ヘルパーへ：元データ取り込み処理
                    CImportHelper.ECreateTmpFileErr eCreateTmpFileErr = CImportHelper.ReadTheSourceDataOfPreview();
                    // Any value other than CREATE_TMPFILE_ERR_NONE fails; the enum name is written
                    // to the log through ToString.
                    if (CImportHelper.ECreateTmpFileErr.CREATE_TMPFILE_ERR_NONE != eCreateTmpFileErr)
                    {
                        WriteJobDetailedLog(
                            "エラー"
                            , string.Format("ReadTheSourceDataOfPreview でエラーが発生しました({0})", eCreateTmpFileErr.ToString())
                            , 60);
                        eRet = CJobInfo.EErrCode_Execute.FAILED_ReadTheSourceDataOfPreview;
                        break;
                    }

                    //オプションで定めた自動更新の基準日オフセットをヘルパーにセット
                    if (COptionInfo.EContentsDateDelayKind.UNDEFINED != m_SvrDataMngr.Option.DateDelayKind)
                    {
                        // Always seven slots. Each true in DateDelayDayOff becomes 1 and each
                        // false 0, so {true,false,false,false,false,false,true} gives
                        // {1,0,0,0,0,0,1}. A shorter source leaves the remaining slots at 0, and a
                        // longer one throws at index 7 and ends in the catch as
                        // FAILED_ExecuteCommon.
                        int[] nDateDelayDayOffList = new int[7];
                        for (int i = 0; i < m_SvrDataMngr.Option.DateDelayDayOff.Length; ++i)
                        {
                            nDateDelayDayOffList[i] = m_SvrDataMngr.Option.DateDelayDayOff[i] ? 1 : 0;
                        }
                        // The first argument is true on this path. An UNDEFINED delay kind skips
                        // the whole block, so the helper receives no delay information at all.
                        CImportHelper.SetDateDelayInfo(true, m_SvrDataMngr.Option.DateDelayDays, nDateDelayDayOffList);

                        //条件パターンに自動更新の基準日を適用する場合
                        if(COptionInfo.EContentsDateDelayKind.MEDIUM == m_SvrDataMngr.Option.DateDelayKind)
                        {
                            // Only the MEDIUM kind also calls UseDateDelayInfoInTemplate; other
                            // defined kinds set the offsets alone.
                            CImportHelper.UseDateDelayInfoInTemplate();
                        }
                    }

                    /*	 ボタン生成	*/
                    if (!CImportHelper.BuildBtnInfo(m_fNotifyProgressStatus))
                    {
                        // Two error sources are checked. If the finish-structure error is NONE,
                        // the build-button error name is logged; otherwise the finish-structure
                        // error name is logged.
                        string strMessage = "";

                        eCreateTmpFileErr = CImportHelper.GetFinishStructureErr();
                        if (eCreateTmpFileErr == CImportHelper.ECreateTmpFileErr.CREATE_TMPFILE_ERR_NONE)
                        {
                            strMessage = CImportHelper.GetBuildBtnErr().ToString();
                        }
                        else
                        {
                            strMessage = eCreateTmpFileErr.ToString();
                        }

                        WriteJobDetailedLog(
                            "エラー"
                            , string.Format("ボタン生成時にエラーが発生しました({0})", strMessage)
                            , 90);
                        eRet = CJobInfo.EErrCode_Execute.FAILED_BuildBtnInfo;
                        break;
                    }

                    // SUCCESS means the helper holds the source data with its buttons built, which
                    // every later template run in the branches depends on.
                    eRet = CJobInfo.EErrCode_Execute.SUCCESS;
                    break;
                }
            }
            catch (Exception Exc)
            {
                // GetLastExceptionMessageForServer is tried first; when it returns false, the
                // generic text from CEventLog.MakeExceptionMessage is used.
                string strExceptionMsg = "";
                if (!CCommon.GetLastExceptionMessageForServer(Exc, out strExceptionMsg))
                    strExceptionMsg = CEventLog.MakeExceptionMessage(Exc);

                WriteJobDetailedLog(
                    "エラー"
                    , string.Format("ExecuteCommon でエラーが発生しました\r\n\r\n{0}", strExceptionMsg)
                    , 60);

                // Any exception in the common setup is returned as FAILED_ExecuteCommon.
                eRet = CJobInfo.EErrCode_Execute.FAILED_ExecuteCommon;
            }
            return eRet;
        }

        /// <summary>
        /// 集計処理前の元データの件数確認
        /// </summary>
        /// <returns></returns>
        private CJobInfo.EErrCode_Execute CheckSorceDataInfo()
        {
            // Fails with ZERO_RECORD when the helper holds no source records. Callers stop before
            // running any template.
            CJobInfo.EErrCode_Execute eRet = CJobInfo.EErrCode_Execute.SUCCESS;
            // The count is a uint, so the <= 0 test below is true only for exactly zero records.
            uint unSourceDataRec = CImportHelper.GetRecCountOfSrcData();
            if (unSourceDataRec <= 0)
            {
                eRet = CJobInfo.EErrCode_Execute.ZERO_RECORD;

                //警告ログ
                WriteJobDetailedLog(
                    "警告"
                    , CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute))
                    , 60);
            }
            else
            {
                uint unSourceDataFld = CImportHelper.GetFldCountOfSrcData();
            }
            // SUCCESS for one record or more; the caller goes on to run templates.
            return eRet;
        }

        #endregion
        #region ファイル出力 実行処理

        /// <summary>
        /// 実行
        /// </summary>
        /// <returns>終了コード</returns>
        public CJobInfo.EErrCode_Execute Execute()
        {
            // Stays NOT_DEFINED if a branch throws before assigning it, because the catch below
            // only logs; the caller then receives NOT_DEFINED.
            CJobInfo.EErrCode_Execute eRet = CJobInfo.EErrCode_Execute.NOT_DEFINED;

            // A parsing exception gives FAILED_CheckParams. Missing arguments are not rejected here;
            // they leave their fields at the defaults.
            if (!CheckParams(m_strParams))
                return CJobInfo.EErrCode_Execute.FAILED_CheckParams;

            // 出力処理の共通前処理
            eRet = Prologue();
            // Returning here skips the try block, so Epilogue does not run after a failed
            // Prologue; this class has not created a helper by that point.
            if (eRet != CJobInfo.EErrCode_Execute.SUCCESS)
                return eRet;
            try
            {
                // Single pass; the break after the switch ends it whatever the branch returned.
                while (true)
                {
                    // An INVALID or unsupported function kind gives INVALID_JOBINFO.
                    switch (m_eFuncKind)
                    {
                        // 【EDataNatureOut】オリジナルファイル保存
                        case CJobInfo.EFuncKind.DATANATURE:
                            // The only branch that saves with DSFFileSave and the only one that
                            // can go on to the alert check.
                            eRet = ExecuteDataNature();
                            break;

                        // 【ExcelOut】Excel出力
                        case CJobInfo.EFuncKind.EXCEL:
                            // Workbook branch, the only one with a single-book mode and a
                            // book-wide password step.
                            eRet = ExecuteExcel();
                            break;

                        // 【CsvOut】CSV出力
                        case CJobInfo.EFuncKind.CSV:
                            // CSV branch; in it an over-limit result from the output managers is
                            // not counted as success.
                            eRet = ExecuteCsv();
                            break;

                        // 【PdfOut】PDF出力
                        case CJobInfo.EFuncKind.PDF:
                            // PDF branch; it relies on m_cFileInfo from the source-open step for
                            // the report's file information.
                            eRet = ExecutePdf();
                            break;

                        // 【HtmlOut】HTML出力
                        case CJobInfo.EFuncKind.HTML:
                            // HTML branch for tables and charts, with a CSS copy after each
                            // template it writes.
                            eRet = ExecuteHtml();
                            break;

                        // 【WebReportOut】Webレポート出力
                        case CJobInfo.EFuncKind.WEBREPORT:
                            // Web report branch; its two button forms never open the source file.
                            eRet = ExecuteWebReport();
                            break;

                        // 機能があり得ない場合
                        default:
                            // Covers INVALID from a bad or missing first argument as well as any
                            // kind not listed above.
                            eRet = CJobInfo.EErrCode_Execute.INVALID_JOBINFO;
                            break;
                    }
                    break;
                }
            }
            catch (Exception Exc)
            {
                // Logs only, so eRet keeps whatever was last assigned before the throw.
                WriteJobDetailedLog(
                    "エラー"
                    , string.Format("ファイル出力処理中に例外が発生しました。\r\n\r\n{0}", CEventLog.MakeExceptionMessage(Exc))
                    , 30);
            }
            finally
            {
                // Runs on every path out of the try, so the end message and Epilogue follow
                // success, failure and exceptions alike.
                WriteJobDetailedLog(
                    "情報"
                    , "ファイル出力が終了しました。"
                    , 30);

                // 出力処理の共通後処理
                Epilogue();
            }

            return eRet;
        }

        /// <summary>
        /// 与えられた集計表IDの集計表に集計を実行させる
        /// </summary>
        /// <param name="unID"></param>
        /// <returns></returns>
        public CJobInfo.EErrCode_Execute ExecTeikei(uint unID, CTemplateInfo cTemplateInfo, out CImportHelper.EStageErr eStageErr)
        {
            CJobInfo.EErrCode_Execute eRet = CJobInfo.EErrCode_Execute.SUCCESS;
            // The helper sets eStageErr in both outcomes and it is handed back to the caller. Only
            // the failure path logs it, and uses cTemplateInfo only for its name.
            if (!CImportHelper.ExecTeikei(unID, out eStageErr))
            {
                eRet = CJobInfo.EErrCode_Execute.FAILED_ExecTeikei;

                WriteJobDetailedLog(
                    "エラー"
                    , string.Format("テンプレート：{0} の実行に失敗しました。\r\nエラーコード\u3000：{1}", cTemplateInfo.Name, eStageErr.ToString())
                    , 60);
            }
            else
            {
                #region 集計表条件式VBAの特別対応用外部ファイル取込

                // After a successful run, external files referenced by the fixed spec are
                // gathered. Unlike the common-spec step in ExecuteCommon, this happens on every
                // template run.
                List<COpenFileInfo> lstFileInfo = null;
                if (!CImportHelper.GetExtFileInfoListExceptAbsPathForFixedSpec(out lstFileInfo))
                {
                    // Returns without a log entry, unlike the failed run above.
                    eRet = CJobInfo.EErrCode_Execute.FAILED_GetExtFileInfoListExceptAbsPathForFixedSpec;
                    return eRet;
                }
                else if (lstFileInfo.Count > 0)
                {
                    // 外部ファイル参照設定情報よりVirtual2PhysicalPathを用いて取込むべき外部ファイルのパスを割り出す
                    GetAccessFilePath(ref lstFileInfo);

                    // 取込んだ外部ファイルをヘルパーリーダーに登録する
                    if (!CImportHelper.SetInsideExtFilePathListForFixedSpec(lstFileInfo))
                    {
                        // Registration failure also returns without logging; the code alone tells
                        // the caller which step failed.
                        eRet = CJobInfo.EErrCode_Execute.FAILED_SetInsideExtFilePathListForFixedSpec;
                        return eRet;
                    }
                }
                #endregion
            }
            // SUCCESS when the run succeeded and the fixed-spec files, if any, were registered.
            return eRet;
        }


        /// <summary>
        /// ExcelBook,Cell,PDF,Excel共通で使用されるデータ出力オプションの設定
        /// </summary>
        /// <param name="cOutputMngr"></param>
        /// <param name="cExportOption"></param>
        private void SetExportOption(VCOutputMngr cOutputMngr, CExportOption cExportOption)
        {
            // Each flag becomes true only for EXPORT, and any other value hides that part. Title,
            // data info and unit are all mapped this way.
            cOutputMngr.AddTitleVisible = (cExportOption.Title == CExportFileInfo.EExportOptionFlag.EXPORT) ? true : false;
            cOutputMngr.AddDataInfoVisible = (cExportOption.DataInfo == CExportFileInfo.EExportOptionFlag.EXPORT) ? true : false;
            cOutputMngr.AddUnitVisible = (cExportOption.Unit == CExportFileInfo.EExportOptionFlag.EXPORT) ? true : false;
        }

        /// <summary>
        /// ExcelBook,Cell,HTML,PDF,Excel共通で使用される連携詳細情報のクロス集計表出力設定の設定
        /// </summary>
        /// <param name="cOutputMngr"></param>
        /// <param name="cExportCrossOptionForCooperation"></param>
        private void SetExportCrossOptionForCooperation(VCOutputMngr cOutputMngr, CExportCrossOptionForCooperation cExportCrossOptionForCooperation)
        {
            // The same EXPORT-only mapping for the six cross-table cooperation options.
            // ViewTitleVisible and TargetDataVisible are also set by the list variant, and each
            // caller uses only one of the two setters.
            cOutputMngr.RowLayerVisible = (cExportCrossOptionForCooperation.RowCount == CExportFileInfo.EExportOptionFlag.EXPORT) ? true : false;
            cOutputMngr.ColumnLayerVisible = (cExportCrossOptionForCooperation.ColCount == CExportFileInfo.EExportOptionFlag.EXPORT) ? true : false;
            cOutputMngr.RowItemNameVisible = (cExportCrossOptionForCooperation.RowName == CExportFileInfo.EExportOptionFlag.EXPORT) ? true : false;
            cOutputMngr.ColumnItemNameVisible = (cExportCrossOptionForCooperation.ColName == CExportFileInfo.EExportOptionFlag.EXPORT) ? true : false;
            cOutputMngr.ViewTitleVisible = (cExportCrossOptionForCooperation.Title == CExportFileInfo.EExportOptionFlag.EXPORT) ? true : false;
            cOutputMngr.TargetDataVisible = (cExportCrossOptionForCooperation.DataInfo == CExportFileInfo.EExportOptionFlag.EXPORT) ? true : false;
        }

        /// <summary>
        /// ExcelBook,Cell,HTML,PDF,Excel共通で使用される連携詳細情報のリスト表出力設定の設定
        /// </summary>
        /// <param name="cOutputMngr"></param>
        /// <param name="cExportListOptionForCooperation"></param>
        private void SetExportListOptionForCooperation(VCOutputMngr cOutputMngr, CExportListOptionForCooperation cExportListOptionForCooperation)
        {
            // List counterpart with five options, mapped the same way; it shares ViewTitleVisible
            // and TargetDataVisible with the cross variant.
            cOutputMngr.ViewModeVisible = (cExportListOptionForCooperation.Mode == CExportFileInfo.EExportOptionFlag.EXPORT) ? true : false;
            cOutputMngr.SumKeyCountVisible = (cExportListOptionForCooperation.KeyCount == CExportFileInfo.EExportOptionFlag.EXPORT) ? true : false;
            cOutputMngr.SumKeyPositionVisible = (cExportListOptionForCooperation.KeyPos == CExportFileInfo.EExportOptionFlag.EXPORT) ? true : false;
            cOutputMngr.ViewTitleVisible = (cExportListOptionForCooperation.Title == CExportFileInfo.EExportOptionFlag.EXPORT) ? true : false;
            cOutputMngr.TargetDataVisible = (cExportListOptionForCooperation.DataInfo == CExportFileInfo.EExportOptionFlag.EXPORT) ? true : false;
        }

        /// <summary>
        /// 出力先フォルダのチェック
        /// </summary>
        /// <param name="eFuncKind"></param>
        /// <param name="strOutputPath"></param>
        /// <returns></returns>
        private bool CheckOutputFolder(CJobInfo.EFuncKind eFuncKind, string strOutputPath)
        {
            // 出力先フォルダのチェック
            if (string.IsNullOrEmpty(strOutputPath))
            {
            	//[ジョブ作成・編集]の[プロパティ]画面の[ファイル/CELL/Excel/CSV(Excel)/CSV(Text)/PDF/HTML]から、[出力設定]を行ってください。
                WriteJobDetailedLog(
                    "エラー"
                    , "出力先フォルダーが指定されていないか、出力先に使用出来ない文字が含まれています。\r\nジョブのプロパティを確認してください。"
                    , 60);
                // A null or empty path fails before any file system call, with a log line that
                // asks for the job properties to be checked.
                return false;
            }

            // 出力先フォルダの[パス]
            string folder = Path.GetDirectoryName(strOutputPath);

            // 出力先フォルダの存在チェック
            if (!Directory.Exists(folder))
            {
                // Only the directory part is checked, not the file. Path.GetDirectoryName returns
                // null for a root path, and Directory.Exists(null) is false, so a root path also
                // fails here.
                WriteJobDetailedLog(
                    "エラー"
                    , string.Format("出力先フォルダーが存在しません。\r\n\r\n{0}", folder)
                    , 60);
                return false;
            }

            // True means the folder exists now; the output file itself may or may not exist yet.
            return true;
        }

        /// <summary>
        /// 外部ファイル取込ファイルパス取得
        /// </summary>
        /// <param name="lstFileInfo">ファイル情報リスト</param>
        private void GetAccessFilePath(ref List<COpenFileInfo> lstFileInfo)
        {
            // A null list is left as it is and nothing is resolved.
            if (lstFileInfo != null)
            {
                // Group jobs are indexed by JobID; Add throws if two group entries share a JobID.
                Dictionary<ulong, CGroupInfo> dicJobInfo = new Dictionary<ulong, CGroupInfo>();
                // Every job known to the data manager is scanned, not only the running one.
                foreach (CJobInfo job in m_SvrDataMngr.JobInfo.Values)
                {
                    // Only GROUP items with element type ITEM that are really CGroupInfo objects
                    // are indexed.
                    if (job.FuncKind == CJobInfo.EFuncKind.GROUP && job.ElementType == CJobInfo.EElementType.ITEM)
                    {
                        if (job is CGroupInfo)
                            dicJobInfo.Add(job.JobID, (CGroupInfo)job);
                    }
                }

                CGroupInfo cGroupInfo = null;
                string strPath = null;
                // Entries are updated in place. An entry whose GroupID has no group, or whose path
                // conversion fails, keeps its AccessFilePath unchanged.
                foreach (COpenFileInfo fileInfo in lstFileInfo)
                {
                    if (dicJobInfo.TryGetValue(fileInfo.GroupID, out cGroupInfo))
                    {
                        // The virtual path is resolved against the group's public folder, with
                        // false as the last argument. AccessFilePath is set only when the call
                        // returns true, and strPath is written only through this call.
                        if (SCDneDataMngrCommon.ConvertVirtual2PhysicalPath(fileInfo.VirtualFilePath, cGroupInfo.FolderPublic, ref strPath, false))
                            fileInfo.AccessFilePath = strPath;
                    }
                }
            }
        }

        #endregion
        #region オリジナルファイル出力

        /// <summary>
        /// オリジナルファイル出力処理
        /// </summary>
        /// <returns></returns>
        public CJobInfo.EErrCode_Execute ExecuteDataNature()
        {
            CJobInfo.EErrCode_Execute eRet = CJobInfo.EErrCode_Execute.NOT_DEFINED;

            //パラメータ情報格納用オブジェクトの宣言
            CExportDataNatureInfo JobInfo = new CExportDataNatureInfo(m_SvrDataMngr.System);

            // Holds the detail text for the error summary. Every path that reaches that summary
            // leaves it empty, and the catch fills it only for its own log line.
            string strFaildInfo = string.Empty;

            try
            {
                // Single pass; each failing step sets eRet and breaks to the result logging below.
                while (true)
                {
                    WriteJobDetailedLog(
                        "情報"
                        , "オリジナルファイル出力を開始します。"
                        , 30);

                    //xmlファイルの読込みに失敗した場合、エラーログ出力後、アベンド
                    if (!JobInfo.ReadParamFile(m_strPathParam))
                    {
                        // A parameter file that cannot be read stops before any folder check or
                        // helper work.
                        eRet = CJobInfo.EErrCode_Execute.FAILED_ReadParamFile;
                        break;
                    }

                    // The password is shown only as set or not set; the action type and execution
                    // mode are shown as their enum messages.
                    WriteJobDetailedLog(
                        "情報"
                        , string.Format(
                            "【ジョブ情報詳細】" +
                            "\r\n■ジョブ実行ID" +
                            "\r\n{0}" +
                            "\r\n■親プロセス" +
                            "\r\n{1}" +
                            "\r\n■基ファイル" +
                            "\r\n{2}" +
                            "\r\n■件数指定" +
                            "\r\n{3}" +
                            "\r\n■テンプレートファイル" +
                            "\r\n{4}" +
                            "\r\n■出力ファイル" +
                            "\r\n{5}" +
                            "\r\n■パスワード" +
                            "\r\n{6}" +
                            "\r\n■ジョブの動作" +
                            "\r\n{7}" +
                            "\r\n■実行モード" +
                            "\r\n{8}",
                            JobInfo.JobExecuteID,
                            JobInfo.ParentProcessType.ToString(),
                            JobInfo.PathSource,
                            JobInfo.DataCount,
                            JobInfo.PathTheme,
                            JobInfo.PathExport,
                            string.IsNullOrEmpty(JobInfo.Password) ? "未設定" : "設定済",
                            CCommon.GetEnumMessage(JobInfo.ActionType, typeof(CExportDataNatureInfo.EActionType)),
                            CCommon.GetEnumMessage(JobInfo.ExecMode, typeof(CExportFileInfo.EExecMode))
                        )
                        , 90);

                    //警告処理アラート動作の場合、出力先をチェックしない
                    if (JobInfo.ActionType != CExportDataNatureInfo.EActionType.ALERT_CHECK)
                    {
                        //出力先フォルダチェック
                        if (!CheckOutputFolder(JobInfo.FuncKind, JobInfo.PathExport))
                        {
                            eRet = CJobInfo.EErrCode_Execute.NOT_FOUND_EXPORT_DIRECTORY;
                            break;
                        }
                    }

                    // 出力処理の共通処理
                    eRet = ExecuteCommon(JobInfo);
                    // ExecuteCommon has already logged its own failure, so strFaildInfo stays
                    // empty for the summary.
                    if (eRet != CJobInfo.EErrCode_Execute.SUCCESS)
                    {
                        strFaildInfo = "";
                        break;
                    }

                    //警告処理アラート動作の場合、ファイル出力処理を実行しない
                    if (JobInfo.ActionType != CExportDataNatureInfo.EActionType.ALERT_CHECK)
                    {
                        // 共通ファイル出力処理の実行
                        JobInfo.FileBackupSettingInfo.DefaultFileBackupSettingInfo = (CFileBackupSettingInfo)m_SvrDataMngr.Option.FileBackupSettingInfo.DeepCopy();

                        //DataNatureファイル生成
                        CImportHelper.EStageErr seDummy;
                        // Saves the loaded data to PathExport with JobInfo.Password. The backup
                        // defaults are prepared just before, so the after-job backup that follows
                        // can use them.
                        if (!CImportHelper.DSFFileSave(JobInfo.PathExport, JobInfo.Password, true, m_fNotifyProgressStatus, out seDummy))
                        {
                            strFaildInfo = "";
                            // A failed save skips the after-job backup and goes straight to the
                            // error summary.
                            eRet = CJobInfo.EErrCode_Execute.FAILED_DSFFileSave;
                            break;
                        }

                        //バックアップ世代設定情報に従って、バックアップ処理もしくはファイル縮退処理を行う。
                        CFileBackupSettingInfo.ExecuteFileBackup(
                            CLogInfo.EServerModuleName.dnepOutput
                            , CFileBackupSettingInfo.EFileBackupTarget.AfterJob
                            , JobInfo
                            , new CFileBackupSettingInfo.DPugLog(WriteJobDetailedLog));
                    }
                    // Reached both after a save and on an alert-only run, where this method writes
                    // no file.
                    eRet = CJobInfo.EErrCode_Execute.SUCCESS;
                    break;
                }

                string strStatus = string.Empty;
                string strDetail = string.Empty;

                // The summary is written for both outcomes. On success it names PathExport with
                // its file information, even on an alert-only run.
                if (eRet == CJobInfo.EErrCode_Execute.SUCCESS)
                {
                    strStatus = "成功";
                    strDetail = string.Format(FORMAT_EXEC_RESULT_SUCCESS, JobInfo.PathExport, SCLog.GetFileInfoString(JobInfo.PathExport));

                }
                else
                {
                    strStatus = "エラー";
                    //エラーログ出力
                    strDetail = string.Format(FORMAT_EXEC_RESULT_ERROR, CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute)), JobInfo.PathExport, eRet, strFaildInfo);
                }

                WriteJobDetailedLog(strStatus, strDetail, 60);

                // The alert check runs only after success, when the parent process is a task, mail
                // data alerts are on in the options and the action is anything other than
                // FILE_OUTPUT.
                if (eRet == CJobInfo.EErrCode_Execute.SUCCESS)
                {
                    // Jobs started by any parent other than a task never reach the alert check.
                    if (JobInfo.ParentProcessType == CJobInfo.EParentProcessType.Task)
                    {
                        // Mail data alerts have to be switched on in the options.
                        if (COptionInfo.EUseMailAlert.YES == m_SvrDataMngr.Option.UseMailDataAlert)
                        {
                            // ALERT_CHECK qualifies, and so does any other action value except
                            // FILE_OUTPUT.
                            if (JobInfo.ActionType != CExportDataNatureInfo.EActionType.FILE_OUTPUT)
                            {
                                // The alert check's result replaces the SUCCESS reported above.
                                eRet = ExecuteAlertCheck(JobInfo);
                            }
                        }
                    }
                }

            }
            catch (Exception Exc)
            {
                // Prefers the server-specific exception text and falls back to
                // MakeExceptionMessage when none is available.
                string strExceptionMsg = "";
                if (CCommon.GetLastExceptionMessageForServer(Exc, out strExceptionMsg))
                    strFaildInfo = string.Format("オリジナルファイル出力中に例外が発生しました。\r\n\r\n{0}", strExceptionMsg);
                else
                    strFaildInfo = string.Format("オリジナルファイル出力中に例外が発生しました。\r\n\r\n{0}", CEventLog.MakeExceptionMessage(Exc));

                WriteJobDetailedLog(
                    "エラー"
                    , strFaildInfo
                    , 60);

                // The catch skips both the result summary and the alert check; only this log line
                // and the end message follow.
                eRet = CJobInfo.EErrCode_Execute.EXCEPTION_INVALID;
            }
            finally
            {
                // Written on every path, after the summary or after the exception log.
                WriteJobDetailedLog(
                    "情報"
                    , "オリジナルファイル出力を終了します。"
                    , 30);
            }
            return eRet;
        }

        /// <summary>
        /// オリジナルファイル出力アラートチェック処理
        /// </summary>
        /// <param name="JobInfo">ジョブ情報</param>
        /// <returns></returns>
        private CJobInfo.EErrCode_Execute ExecuteAlertCheck(CExportDataNatureInfo JobInfo)
        {
            // Starts as SUCCESS, so if no template qualifies the result file below is still
            // written, with no template entries.
            CJobInfo.EErrCode_Execute eRet = CJobInfo.EErrCode_Execute.SUCCESS;

            CImportHelper.EStageErr eStageErr = CImportHelper.EStageErr.STAGE_ErrNone;
            // One result object for the whole job; the per-template overload adds to it.
            CJobAlertResultXML jobAlertResult = new CJobAlertResultXML();
            jobAlertResult.JobExecuteID = m_strJobExecuteID;
            jobAlertResult.JobID = JobInfo.JobID;

            // Walks the templates in manager order. The int indexer gives an ID and the uint
            // indexer gives that ID's info.
            for (int index = 0; index < m_TemplateMngr.TemplateCount; index++)
            {
                bool fTargetTemplate = true;
                uint unId = m_TemplateMngr[index];
                CTemplateInfo cTemplateInfo = m_TemplateMngr[unId];

                // Three cases. A template listed in CheckTemplateInfo follows its bool, an
                // unlisted template of a target type follows ExecuteNewTemplate, and anything else
                // is skipped without a log line.
                if (JobInfo.CheckTemplateInfo.ContainsKey(unId))
                {
                    #region アラートセットタブからのチェック情報あり
                    if (!JobInfo.CheckTemplateInfo[unId])
                    {
                        fTargetTemplate = false;
                    }
                    #endregion
                }
                else if (CTemplateInfo.IsTargetTemplate(CTemplateInfo.EOutputMode.DATANATURE, cTemplateInfo.Type))
                {
                    #region アラートセットタブからのチェック情報なし、かつBI用テンプレートの場合
                    if (!JobInfo.ExecuteNewTemplate)
                    {
                        fTargetTemplate = false;
                    }
                    #endregion
                }
                else
                {
                    continue;
                }

                // An excluded template is only logged. A listed template whose type is no longer a
                // target gets a different message.
                if (!fTargetTemplate)
                {
                    //テンプレートのスキップ
                    WriteJobDetailedLog(
                        "警告"
                        , string.Format("テンプレートID：{0} は、チェック対象に設定されていないためスキップします。", unId)
                        , 90);
                }
                else if (!CTemplateInfo.IsTargetTemplate(CTemplateInfo.EOutputMode.DATANATURE, cTemplateInfo.Type))
                {
                    //テンプレートのスキップ
                    WriteJobDetailedLog(
                        "警告"
                        , string.Format("テンプレートID：{0} は、チェック対象外のテンプレートに変更されたため、スキップします。", unId)
                        , 90);
                }
                else
                {
                    //テンプレートの実行開始
                    string sMessage = string.Format("{0} テンプレート：{1} を実行します。\r\n■テンプレートID\r\n{2}\r\n■種別\r\n{3}",
                        cTemplateInfo.TypeString, cTemplateInfo.Name, cTemplateInfo.ID, cTemplateInfo.Type.ToString());

                    WriteJobDetailedLog(
                        "情報"
                        , sMessage
                        , 60);

                    // 指定された集計表IDの集計表データ算出
                    eRet = ExecTeikei(cTemplateInfo.ID, cTemplateInfo, out eStageErr);
                    // ExecTeikei has already logged the failure, so the loop ends without the
                    // abort message below.
                    if (eRet != CJobInfo.EErrCode_Execute.SUCCESS)
                        break;

                    // The per-template overload appends its findings to jobAlertResult only when
                    // it succeeds.
                    eRet = ExecuteAlertCheck(cTemplateInfo, jobAlertResult);
                    if (eRet != CJobInfo.EErrCode_Execute.SUCCESS)
                    {
                        WriteJobDetailedLog(
                            "エラー"
                            , "エラーが発生した為、オリジナルファイル出力を中断します。"
                            , 60);
                        break;
                    }
                }
            }

            // The XML is written only if every processed template succeeded; otherwise no result
            // file is produced.
            if (eRet == CJobInfo.EErrCode_Execute.SUCCESS)
            {
                WriteJobDetailedLog(
                    "情報"
                    , "アラートのチェック結果情報ファイルの出力を開始します。"
                    , 100);

                // The folder is App\dnepOutput\ under the server temp folder; CreateDirectory does
                // nothing when it already exists.
                string strAlertResultPath = Path.Combine(CCommonFile.GetServerTemporaryFolder(), @"App\dnepOutput\");
                Directory.CreateDirectory(strAlertResultPath);

                // The name is the execute ID, an underscore, the job ID and .xml, so execute ID R7
                // with job 42 gives R7_42.xml.
                string strAlertResultFileName = m_strJobExecuteID + "_" + JobInfo.JobID.ToString() + ".xml";
                string strPathResult = Path.Combine(strAlertResultPath, strAlertResultFileName);
                // An exception while writing is not caught in this method; it goes to the catch in
                // ExecuteDataNature.
                jobAlertResult.WriteXMLFile(strPathResult);

                string strDetail = string.Format(FORMAT_EXEC_RESULT_SUCCESS, strPathResult, SCLog.GetFileInfoString(strPathResult));

                WriteJobDetailedLog(
                    "成功"
                    , strDetail
                    , 100);
            }

            return eRet;
        }

        /// <summary>
        /// オリジナルファイル出力アラートチェック処理
        /// </summary>
        /// <param name="cTemplateInfo"></param>
        /// <param name="alertResult"></param>
        /// <returns></returns>
        private CJobInfo.EErrCode_Execute ExecuteAlertCheck(CTemplateInfo cTemplateInfo, CJobAlertResultXML alertResult)
        {
            // Builds the alert result for one template. It finds the condition-watch buttons that
            // are both effective and appropriate, then records, per button class, which buttons
            // hit each of them. If there is no such watch, the method returns SUCCESS and adds
            // nothing to alertResult. templateAlertResult is added to alertResult only when every
            // helper call below succeeds. An exception is reported as FAILED_ExecuteAlertCheckByException.
            CJobInfo.EErrCode_Execute eRet = CJobInfo.EErrCode_Execute.NOT_DEFINED;

            try
            {
                bool fEffective = false;
                bool fAppropriate = false;
                uint unBtnCndWatchCount = 0;
                // Counts the qualifying watches, and each one gets the next position in
                // aalertResult.
                int cnt = 0;
                List<uint> lstValidBtnCndWatchIndex = new List<uint>(); //リストの順番にインデックスと有効な条件監視ボタンのインデックス
                List<int> lstTargetBtnCndWatchIndex = new List<int>(); //条件監視ボタンのインデックスと対象リストのインデックス

                #region 対象のアラートリスト作成
                // If the count query fails, no watch is collected, cnt stays 0 and the method
                // returns SUCCESS as if no alert existed.
                if (CImportHelper.GetBtnCndWatchCount(ref unBtnCndWatchCount))
                {
                    for (uint i = 0; i < unBtnCndWatchCount; i++)
                    {
                        // Every watch index gets a slot, -1 by default, so the list can later be
                        // indexed by watch index.
                        lstTargetBtnCndWatchIndex.Add(-1);
                        // If either query fails, the watch keeps -1 and is ignored.
                        if (CImportHelper.GetEffectiveInfoOfBtnCndWatch(i, ref fEffective)
                            && CImportHelper.GetAppropriateInfoOfBtnCndWatch(i, ref fAppropriate))
                        {
                            // 適合かつ有効の時
                            if (fEffective && fAppropriate)
                            {
                                lstValidBtnCndWatchIndex.Add(i);
                                // For four watches of which 1 and 3 are both effective and
                                // appropriate, lstValidBtnCndWatchIndex becomes [1, 3],
                                // lstTargetBtnCndWatchIndex [-1, 0, -1, 1] and cnt 2.
                                lstTargetBtnCndWatchIndex[(int)i] = cnt++;
                            }
                        }
                    }
                }


                if (cnt <= 0)
                {
                    eRet = CJobInfo.EErrCode_Execute.SUCCESS;

                    WriteJobDetailedLog(
                        "警告"
                        , string.Format("テンプレートID：{0} には、有効なアラートが存在しません。", cTemplateInfo.ID)
                        , 90);

                    // The success entry is still written, with an empty alert list.
                    WriteJobDetailedLog(
                        "成功"
                        , string.Format("【チェック結果】\r\n正常にアラートチェックが完了しました。\r\n■チェックしたアラート\r\n{0}", string.Empty)
                        , 60);

                    return eRet;
                }
                #endregion

                uint i2 = 0;
                uint i3 = 0;
                uint i4 = 0;
                uint unBtnClassCount = 0;
                uint unBtnCount = 0;
                uint unValidBtnCnd = 0;
                // Reused for every string pointer the helper returns; each is converted right
                // after its call.
                IntPtr pData = IntPtr.Zero;
                string strDummy = string.Empty;
                // Collects the names of the checked alerts for the final log, separated by CRLF.
                StringBuilder strbbTemp = new StringBuilder();

                // GetHitCndWatchesOfBtn fills this with the watch indices one button hits. Its
                // length, unBtnCndWatchCount, is passed as the capacity, and its entries index
                // lstTargetBtnCndWatchIndex.
                uint[] aunBtnClassID = new uint[unBtnCndWatchCount];

                // One SAlertResult per qualifying watch, in the same order as
                // lstValidBtnCndWatchIndex.
                CJobAlertResultXML.SAlertResult[] aalertResult = new CJobAlertResultXML.SAlertResult[cnt];
                CJobAlertResultXML.STemplateAlertResult templateAlertResult = new CJobAlertResultXML.STemplateAlertResult();
                templateAlertResult.Iniitalize();
                templateAlertResult.unTemplateID = cTemplateInfo.ID;
                templateAlertResult.strTemplateName = cTemplateInfo.Name;

                // This while(true) runs once and is left with break. A break before the end leaves
                // eRet at NOT_DEFINED, which the code below turns into FAILED_ExecuteAlertCheck. eRet becomes
                // SUCCESS only when every button class has been processed.
                while (true)
                {
                    #region 到達条件取得
                    // Fetches each qualifying watch's name by its original index; a failed lookup
                    // breaks with i2 below cnt.
                    for (i2 = 0; i2 < cnt; i2++)
                    {
                        //条件監視ボタンの名称を格納する構造体の初期化
                        aalertResult[i2].Iniitalize();

                        //条件監視ボタンの名称取得
                        if (!CImportHelper.GetNameOfBtnCndWatch(lstValidBtnCndWatchIndex[(int)i2], out pData))
                            break;

                        // The helper returns a pointer to an ANSI string, which is copied into a
                        // managed string here.
                        aalertResult[i2].strAlertName = Marshal.PtrToStringAnsi(pData);
                        // Alert entries are added in cnt order, so position i2 here matches
                        // aalertResult[i2].
                        templateAlertResult.lstAlertResult.Add(aalertResult[i2]);

                        // The separator goes only between names, so alerts A and B give "A\r\nB".
                        if (i2 != 0)
                            strbbTemp.Append("\r\n");
                        strbbTemp.Append(aalertResult[i2].strAlertName);
                    }
                    // Leaves the outer loop with eRet still NOT_DEFINED.
                    if (i2 < cnt)
                        break;
                    #endregion 

                    // A failed class count leaves the outer loop the same way.
                    if (!CImportHelper.GetBtnClassCount(ref unBtnClassCount))
                        break;

                    // Sized by the first count. unBtnClassCount is passed by ref again and may
                    // change, and the loop below uses its value after this call.
                    uint[] aunBtnClassIDs = new uint[unBtnClassCount];
                    if (!CImportHelper.GetAllBtnClassIDList(aunBtnClassIDs, unBtnClassCount, ref unBtnClassCount))
                        break;

                    // Each button class is handled separately. Every break in this loop leaves i2
                    // below unBtnClassCount, so the SUCCESS check after the loop fails.
                    for (i2 = 0; i2 < unBtnClassCount; i2++)
                    {
                        #region 到達ボタン取得
                        // Button count for the current class; a failure breaks with i2 below the
                        // class count.
                        if (!CImportHelper.GetBtnCountOfBtnClass(aunBtnClassIDs[i2], ref unBtnCount))
                            break;

                        // 指定された集計表IDに該当するボタン分類に所属するボタンを、
                        // 到達しているすべての条件監視ボタンごとに取得する
                        uint[] pbntBtnIDList = new uint[unBtnCount];
                        // Fills the class's button IDs. unBtnCount may change through ref, and it
                        // bounds the loop below.
                        if (!CImportHelper.GetBtnOrdListOfBtnClass(aunBtnClassIDs[i2], pbntBtnIDList, unBtnCount, ref unBtnCount))
                            break;
                        #endregion

                        // One builder per qualifying watch, null until a button of this class hits
                        // that watch; a fresh array is made for each class.
                        StringBuilder[] aBtnData = new StringBuilder[cnt];

                        #region 到達条件詳細しぼり込み
                        for (i3 = 0; i3 < unBtnCount; i3++)
                        {
                            // The alias is the text recorded for each hit; a failed lookup breaks
                            // with i3 below unBtnCount.
                            if (!CImportHelper.GetAliasOfBtn(aunBtnClassIDs[i2], pbntBtnIDList[i3], out pData))
                                break;
                            strDummy = Marshal.PtrToStringAnsi(pData);

                            // Writes the indices of the watches hit into aunBtnClassID and their
                            // number into unValidBtnCnd.
                            if (!CImportHelper.GetHitCndWatchesOfBtn(aunBtnClassIDs[i2], pbntBtnIDList[i3], aunBtnClassID, (int)unBtnCndWatchCount, ref unValidBtnCnd))
                                break;

                            // Each hit index maps through lstTargetBtnCndWatchIndex to its cnt
                            // position, and the alias is appended there, joined with "、". With the
                            // map [-1, 0, -1, 1], button X hitting watch 3 and then button Y
                            // hitting watches 1 and 3 give aBtnData[0] = "Y" and aBtnData[1] =
                            // "X、Y".
                            for (i4 = 0; i4 < unValidBtnCnd; i4++)
                            {
                                if (aBtnData[lstTargetBtnCndWatchIndex[(int)aunBtnClassID[i4]]] == null)
                                {
                                    aBtnData[lstTargetBtnCndWatchIndex[(int)aunBtnClassID[i4]]] = new StringBuilder();
                                    aBtnData[lstTargetBtnCndWatchIndex[(int)aunBtnClassID[i4]]].Append(strDummy);
                                }
                                else
                                {
                                    aBtnData[lstTargetBtnCndWatchIndex[(int)aunBtnClassID[i4]]].Append("、" + strDummy);
                                }
                            }
                        }

                        // A failed alias or hit lookup leaves i3 short and ends the class loop.
                        if (i3 < unBtnCount)
                            break;

                        // Only watches hit by at least one button of this class get an SBtnClass
                        // entry for the class.
                        for (i3 = 0; i3 < cnt; i3++)
                        {
                            if (aBtnData[i3] != null)
                            {
                                CJobAlertResultXML.SBtnClass btnClass = new CJobAlertResultXML.SBtnClass();
                                btnClass.Iniitalize();

                                // The class name is looked up again for each hit watch; a failure
                                // breaks with i3 below cnt.
                                if (!CImportHelper.GetNameOfBtnClass(aunBtnClassIDs[i2], out pData))
                                    break;
                                btnClass.strBtnClsName = Marshal.PtrToStringAnsi(pData);
                                // The joined alias list for this watch within this class.
                                btnClass.strBtnNameList = aBtnData[i3].ToString();
                                // Appended to the alert for that watch, so an alert collects one
                                // entry per class in which it was hit.
                                aalertResult[i3].lstHitData.Add(btnClass);
                            }
                        }
                        // A failed class-name lookup leaves i3 below cnt, and this break ends the
                        // class loop without SUCCESS.
                        if (i3 < cnt)
                            break;
                        #endregion
                    }
                    // SUCCESS only when every class finished. The outer break follows in either
                    // case.
                    if (i2 == unBtnClassCount)
                        eRet = CJobInfo.EErrCode_Execute.SUCCESS;
                    break;
                }

                if (eRet == CJobInfo.EErrCode_Execute.SUCCESS)
                {
                    // alertResult is the job-wide object from the caller, which writes it to XML
                    // after all templates.
                    alertResult.AlertResult.Add(templateAlertResult);

                    string strMessage = string.Format("【チェック結果】\r\n正常にアラートチェックが完了しました。\r\n■チェックしたアラート\r\n{0}", strbbTemp);

                    WriteJobDetailedLog(
                        "成功"
                        , strMessage
                        , 60);
                }
                else
                {
                    // Any partial failure is reported as FAILED_ExecuteAlertCheck. The names already collected
                    // are still logged.
                    eRet = CJobInfo.EErrCode_Execute.FAILED_ExecuteAlertCheck;

                    // The names gathered before the failure are still listed.
                    string strMessage = string.Format("【チェック結果】\r\n{0}\r\n■チェックしたアラート\r\n{1}", CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute)), strbbTemp);

                    WriteJobDetailedLog(
                           "エラー"
                           , strMessage
                           , 60);
                }
            }
            catch (Exception Exc)
            {
                eRet = CJobInfo.EErrCode_Execute.FAILED_ExecuteAlertCheckByException;

                string strMessage = string.Format("【結果】\r\n{0}\r\n■詳細メッセージ\r\n{1}", CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute)), CEventLog.MakeExceptionMessage(Exc));

                WriteJobDetailedLog(
                    "エラー"
                    , strMessage
                    , 60);
            }
            return eRet;
        }

        #endregion
        #region Excel出力

        /// <summary>
        /// Excel出力処理
        /// </summary>
        /// <returns></returns>
        private CJobInfo.EErrCode_Execute ExecuteExcel()
        {
            CJobInfo.EErrCode_Execute eRet = CJobInfo.EErrCode_Execute.NOT_DEFINED;

            //パラメータ情報格納用オブジェクトの宣言
            CExportExcelInfo JobInfo = new CExportExcelInfo(m_SvrDataMngr.System);

            try
            {
                // Single pass; a break from the loop or from any step goes on to the finally
                // below.
                while (true)
                {
                    WriteJobDetailedLog(
                        "情報"
                        , "Excel出力を開始します。"
                        , 30);

                    //xmlファイルの読込みに失敗した場合、エラーログ出力後、アベンド
                    if (!JobInfo.ReadParamFile(m_strPathParam))
                    {
                        eRet = CJobInfo.EErrCode_Execute.FAILED_ReadParamFile;
                        break;
                    }

                    // Shows the default-password choice, the password only as set or not set, the
                    // book mode, and the book name only in single-book mode.
                    WriteJobDetailedLog(
                        "情報"
                        , string.Format(
                            "【ジョブ情報詳細】" +
                            "\r\n■ジョブ実行ID" +
                            "\r\n{0}" +
                            "\r\n■基ファイル" +
                            "\r\n{1}" +
                            "\r\n■件数指定" +
                            "\r\n{2}" +
                            "\r\n■テンプレートファイル" +
                            "\r\n{3}" +
                            "\r\n■パスワード(デフォルト)を使用する" +
                            "\r\n{4}" +
                            "\r\n■パスワード(デフォルト)" +
                            "\r\n{5}" +
                            "\r\n■1つのExcelブックに出力する" +
                            "\r\n{6}" +
                            "\r\n{7}" +
                            "\r\n■親プロセス" +
                            "\r\n{8}" +
                            "\r\n■実行モード" +
                            "\r\n{9}",
                            JobInfo.JobExecuteID,
                            JobInfo.PathSource,
                            JobInfo.DataCount,
                            JobInfo.PathTheme,
                            JobInfo.ExportExcelPasswordInfo.ApplyDefaultPassword,
                            string.IsNullOrEmpty(JobInfo.ExportExcelPasswordInfo.Password) ? "未設定" : "設定済",
                            CCommon.GetEnumMessage(JobInfo.ExportExcelBookInfo.ExportBook, typeof(CExportExcelBookInfo.EExportBook)),
                            //１つのExcelブックに出力するで無い場合は空文字を渡す
                            JobInfo.ExportExcelBookInfo.ExportBook == CExportExcelBookInfo.EExportBook.Mono ? JobInfo.ExportExcelBookInfo.ExcelBook : "",
                            JobInfo.ParentProcessType.ToString(),
                            CCommon.GetEnumMessage(JobInfo.ExecMode, typeof(CExportFileInfo.EExecMode))
                        )
                        , 90);

                    // 出力処理の共通処理
                    eRet = ExecuteCommon(JobInfo);
                    if (eRet != CJobInfo.EErrCode_Execute.SUCCESS)
                        break;

                    //集計表データのチェック
                    eRet = CheckSorceDataInfo();
                    // With zero source records the branch stops before templates are added,
                    // backups run or files are touched.
                    if (eRet != CJobInfo.EErrCode_Execute.SUCCESS)
                        break;
                    // テンプレート実行
                    CImportHelper.EStageErr eStageErr;
                    #region 変動形式の集計表を特定シートで出力（merge内の未作成データを補充）
                    // With ExecuteNewTemplate set, each target template missing from the job's
                    // detail list gets a default entry. It is marked for export, written to
                    // FolderEXCEL under the template's valid file name plus .xlsx, on a sheet
                    // named from the template.
                    if (JobInfo.ExecuteNewTemplate)
                    {
                        //未作成の集計表(変動形式)の追加作成
                        for (int i = 0; i < m_TemplateMngr.TemplateCount; i++)
                        {
                            if (!JobInfo.ExportExcelDetailedInfo.ContainsKey(m_TemplateMngr[i]))
                            {
                                uint unId = m_TemplateMngr[i];
                                // A position can yield an ID that has no template info; such IDs
                                // get no entry.
                                if (m_TemplateMngr.ContainsTemplateInfo(unId))
                                {
                                    CTemplateInfo info = m_TemplateMngr[unId];
                                    // Only templates that are spreadsheet targets get a default
                                    // entry.
                                    if (!CTemplateInfo.IsTargetTemplate(CTemplateInfo.EOutputMode.EXCEL, info.Type))
                                        continue;
                                    CExportExcelDetailedInfo item = new CExportExcelDetailedInfo();
                                    item.TeikeiType = info.Type;
                                    item.SystemInfo = m_SvrDataMngr.System;

                                    item.ID = unId;
                                    item.IsExport = true;
                                    // Always .xlsx at this point; the extension is changed to
                                    // match the option inside the template loop.
                                    item.PathExport = Path.Combine(m_SvrDataMngr.System.FolderEXCEL, CExportFileInfo.GetValidFileName(info.Name) + ".xlsx");
                                    item.SheetName = CExportExcelDetailedInfo.GetValidSheetName(info.Name);
                                    JobInfo.ExportExcelDetailedInfo.Add(unId, item);
                                }
                            }
                        }
                    }
                    #endregion 変動形式の集計表を特定シートで出力（merge内の未作成データを補充）

                    // An empty detail list, after any additions, fails the job with
                    // NOT_FOUND_EXECUTE_THEME before any backup runs.
                    if (JobInfo.ExportExcelDetailedInfo.Count <= 0)
                    {
                        eRet = CJobInfo.EErrCode_Execute.NOT_FOUND_EXECUTE_THEME;
                        break;
                    }

                    #region バックアップ処理
                    // The option backup settings are deep-copied into the job, so the backup calls
                    // below work on the job's own copy.
                    JobInfo.FileBackupSettingInfo.DefaultFileBackupSettingInfo = (CFileBackupSettingInfo)m_SvrDataMngr.Option.FileBackupSettingInfo.DeepCopy();
                    string strPath;
                    // In single-book mode the book itself is the backup target: if it exists it is
                    // backed up before the job and then deleted, so the templates write into a new
                    // book. In the other mode the before-job backup runs every time.
                    if (JobInfo.ExportExcelBookInfo.ExportBook == CExportExcelBookInfo.EExportBook.Mono)
                    {
                        if (string.IsNullOrEmpty(JobInfo.ExportExcelBookInfo.ExcelBook))
                        {
                            // An empty book name in single-book mode fails before any template
                            // runs.
                            eRet = CJobInfo.EErrCode_Execute.FAILED_CheckExcelBookName;
                            break;
                        }
                        else
                        {
                            // The EXCEL kind uses ExcelBook_Absolute, and any other kind uses
                            // ExcelBookForWebReport.
                            strPath = JobInfo.ExportExcelBookInfo.ExportKind == CExportExcelDetailedInfo.EExportKind.EXCEL ? JobInfo.ExcelBook_Absolute : JobInfo.ExcelBookForWebReport;
                            // The extension follows the option: under XLSX book.xls becomes
                            // book.xlsx, under XLS the other way round, and any other value leaves
                            // the path unchanged.
                            if (COptionInfo.EExcelFileKind.XLSX == m_SvrDataMngr.Option.ExcelFileKind)
                            {
                                strPath = Path.ChangeExtension(strPath, ".xlsx");
                            }
                            else if (COptionInfo.EExcelFileKind.XLS == m_SvrDataMngr.Option.ExcelFileKind)
                            {
                                strPath = Path.ChangeExtension(strPath, ".xls");
                            }
                            if (File.Exists(strPath))
                            {
                                CFileBackupSettingInfo.ExecuteFileBackup(
                                    CLogInfo.EServerModuleName.dnepOutput
                                    , CFileBackupSettingInfo.EFileBackupTarget.BeforeJob
                                    , JobInfo
                                    , new CFileBackupSettingInfo.DPugLog(WriteJobDetailedLog));
                                // The old book is deleted only after the backup call has returned.
                                File.Delete(strPath);
                            }
                        }
                    }
                    else
                    {
                        CFileBackupSettingInfo.ExecuteFileBackup(
                            CLogInfo.EServerModuleName.dnepOutput
                            , CFileBackupSettingInfo.EFileBackupTarget.BeforeJob
                            , JobInfo
                            , new CFileBackupSettingInfo.DPugLog(WriteJobDetailedLog));
                    }
                    #endregion

                    // The template loop follows manager order; templates without a detail entry
                    // are skipped silently.
                    for (int index = 0; index < m_TemplateMngr.TemplateCount; index++)
                    {
                        #region 対応するテンプレートのExcel出力要/不要チェック
                        CExportExcelDetailedInfo cJobDetailedInfo = null;
                        uint unId = m_TemplateMngr[index];
                        if (JobInfo.ExportExcelDetailedInfo.ContainsKey(unId))
                            cJobDetailedInfo = JobInfo.ExportExcelDetailedInfo[unId];
                        else
                            continue;
                        #region Excel出力条件チェック
                        // Each skip below logs a warning and moves on; none of them changes eRet.
                        if (!cJobDetailedInfo.IsExport)
                        {
                            //テンプレートのスキップ
                            WriteJobDetailedLog(
                                "警告"
                                , string.Format("テンプレートID：{0} は、出力対象に設定されていないためスキップします。", cJobDetailedInfo.ID)
                                , 90);
                            continue;
                        }

                        if (!CTemplateInfo.IsTargetTemplate(CTemplateInfo.EOutputMode.EXCEL, cJobDetailedInfo.TeikeiType))
                        {
                            //テンプレートのスキップ
                            WriteJobDetailedLog(
                                "警告"
                                , string.Format("テンプレートID：{0} は、Excel出力対象外のテンプレートのためスキップします。", cJobDetailedInfo.ID)
                                , 90);
                            continue;
                        }

                        if (!m_TemplateMngr.ContainsTemplateInfo(cJobDetailedInfo.ID))
                        {
                            //テンプレートのスキップ
                            WriteJobDetailedLog(
                                "警告"
                                , string.Format("テンプレートID：{0} は、対応したテンプレートが存在しないためスキップします。", cJobDetailedInfo.ID)
                                , 90);
                            continue;
                        }
                        // Templates of the web-report kind need System.Option_OutputWebReport;
                        // without it they are skipped.
                        if (CExportExcelDetailedInfo.EExportKind.WEBREPORT == cJobDetailedInfo.ExportKind)
                        {
                            if (!m_SvrDataMngr.System.Option_OutputWebReport)
                            {
                                //テンプレートのスキップ
                                WriteJobDetailedLog(
                                    "警告"
                                    , string.Format("テンプレートID：{0} は、Webレポートライセンスが必要なためスキップします。", cJobDetailedInfo.ID)
                                    , 60);
                                continue;
                            }
                        }
                        #endregion
                        #endregion

                        #region テンプレートの実行
                        CTemplateInfo cTemplateInfo = m_TemplateMngr[cJobDetailedInfo.ID];

                        //実行の最終チェック
                        if (!CTemplateInfo.IsTargetTemplate(CTemplateInfo.EOutputMode.EXCEL, cTemplateInfo.Type))
                        {
                            //テンプレートのスキップ
                            WriteJobDetailedLog(
                                "警告"
                                , string.Format("テンプレートID：{0} は、Excel出力対象外のテンプレートに変更されたため、スキップします。", cJobDetailedInfo.ID)
                                , 90);
                            continue;
                        }

                        //テンプレートの実行開始
                        WriteJobDetailedLog(
                            "情報"
                            , string.Format("{0} テンプレート：{1} を実行します。\r\n{2}", cTemplateInfo.TypeString, cTemplateInfo.Name, cJobDetailedInfo.GetDetailedInfoString())
                            , 60);

                        //オプションのExcelファイル種別に合わせて拡張子を変更
                        string strPathExport = cJobDetailedInfo.PathExport_Absolute;
                        // Both paths are taken from their absolute forms before the extension
                        // change, and are worked out again on every iteration.
                        string strExcelBook = JobInfo.ExcelBook_Absolute;
                        // Both the template's PathExport and the shared book name are rewritten.
                        // Under XLSX out\a.xls becomes out\a.xlsx, and under XLS .xlsx becomes
                        // .xls.
                        if (COptionInfo.EExcelFileKind.XLSX == m_SvrDataMngr.Option.ExcelFileKind)
                        {
                            cJobDetailedInfo.PathExport = Path.ChangeExtension(strPathExport, ".xlsx");
                            JobInfo.ExportExcelBookInfo.ExcelBook = Path.ChangeExtension(strExcelBook, ".xlsx");
                        }
                        else if (COptionInfo.EExcelFileKind.XLS == m_SvrDataMngr.Option.ExcelFileKind)
                        {
                            cJobDetailedInfo.PathExport = Path.ChangeExtension(strPathExport, ".xls");
                            JobInfo.ExportExcelBookInfo.ExcelBook = Path.ChangeExtension(strExcelBook, ".xls");
                        }

                        // Single-book mode checks the folder of the book; otherwise the folder of
                        // the template's own file.
                        if (!CheckOutputFolder(JobInfo.FuncKind
                            , JobInfo.ExportExcelBookInfo.ExportBook == CExportExcelBookInfo.EExportBook.Mono
                                ? JobInfo.ExportExcelBookInfo.ExcelBook
                                : cJobDetailedInfo.PathExport))
                        {
                            eRet = CJobInfo.EErrCode_Execute.NOT_FOUND_EXPORT_DIRECTORY;
                            // This break leaves only the template loop. The password step is
                            // skipped because eRet is not SUCCESS, but the after-job backup still
                            // runs.
                            break;
                        }
                        //集計処理の共通処理
                        eRet = ExecTeikei(cJobDetailedInfo.ID, cTemplateInfo, out eStageErr);
                        // As above, a failed run leaves only the template loop, and the after-job
                        // backup still runs.
                        if (eRet != CJobInfo.EErrCode_Execute.SUCCESS)
                            break;

                        // テンプレート有効性チェック後に出力先Excelファイルをチェック
                        switch (cJobDetailedInfo.TeikeiType)
                        {
                            // Cross templates go to OutputCrossExcel and both list kinds to
                            // OutputListExcel. Any other type continues without output, leaving
                            // eRet at ExecTeikei's SUCCESS.
                            case CImportHelper.ETeikeiType.TEIKEI_CROSS:       /* クロス集計  */eRet = OutputCrossExcel(JobInfo, cJobDetailedInfo); break;
                            case CImportHelper.ETeikeiType.TEIKEI_LIST_TRANS:        /* リスト集計  */eRet = OutputListExcel(JobInfo, cJobDetailedInfo); break;
                            case CImportHelper.ETeikeiType.TEIKEI_LIST_TOTAL: /* リスト集計  */eRet = OutputListExcel(JobInfo, cJobDetailedInfo); break;
                            default:
                                continue;
                        }

                        // 集計表のExcel出力の場合存在しない場合の初期化出力は行わない
                        if (eRet != CJobInfo.EErrCode_Execute.SUCCESS)
                        {
                            WriteJobDetailedLog(
                                "エラー"
                                , "エラーが発生した為、Excel出力を中断します。"
                                , 60);
                            break;
                        }
                        #endregion 
                    }

                    // パスワードの設定（１つのExcelブックに出力する時のみ）
                    if (JobInfo.ExportExcelBookInfo.ExportBook == CExportExcelBookInfo.EExportBook.Mono)
                    {
                        // Applied once to the whole book after the loop, only when eRet is
                        // SUCCESS, using the book name as rewritten in the loop.
                        if (eRet == CJobInfo.EErrCode_Execute.SUCCESS)
                        {
                            if (!CCrossOutputMngr.SetPasswordToExcel(SCOutputCommon.EExecuteMode.SERVER, JobInfo.ExportExcelBookInfo.ExcelBook, JobInfo.ExportExcelPasswordInfo.Password))
                            {
                                eRet = CJobInfo.EErrCode_Execute.FAILED_SetPasswordToExcel;
                                // This break leaves the outer loop, so in this case the after-job
                                // backup is skipped.
                                break;
                            }
                        }
                    }

                    //バックアップ世代設定情報に従って、バックアップ処理もしくはファイル縮退処理を行う。
                    CFileBackupSettingInfo.ExecuteFileBackup(
                        CLogInfo.EServerModuleName.dnepOutput
                        , CFileBackupSettingInfo.EFileBackupTarget.AfterJob
                        , JobInfo
                        , new CFileBackupSettingInfo.DPugLog(WriteJobDetailedLog));
                    break;
                }
            }
            catch (Exception Exc)
            {
                string strMessage = "";
                string strExceptionMsg = "";
                if (CCommon.GetLastExceptionMessageForServer(Exc, out strExceptionMsg))
                    strMessage = string.Format("Excel出力中に例外が発生しました。\r\n\r\n{0}", strExceptionMsg);
                else
                    strMessage = string.Format("Excel出力中に例外が発生しました。\r\n\r\n{0}", CEventLog.MakeExceptionMessage(Exc));

                WriteJobDetailedLog(
                    "エラー"
                    , strMessage
                    , 60);

                eRet = CJobInfo.EErrCode_Execute.EXCEPTION_INVALID;
            }
            finally
            {
                WriteJobDetailedLog(
                     "情報"
                     , "Excel出力を終了します。"
                     , 30);
            }
            return eRet;
        }

        /// <summary>
        /// クロス集計表Excel出力
        /// </summary>
        /// <param name="JobInfo"></param>
        /// <param name="cJobDetailedInfo"></param>
        /// <returns></returns>
        private CJobInfo.EErrCode_Execute OutputCrossExcel(CExportExcelInfo JobInfo, CExportExcelDetailedInfo cJobDetailedInfo)
        {
            CJobInfo.EErrCode_Execute eRet = CJobInfo.EErrCode_Execute.EXCEPTION_INVALID;
            try
            {
                CCrossOutputMngr objCrossOutputMngr = new CCrossOutputMngr();

                objCrossOutputMngr.ExecuteMode = SCOutputCommon.EExecuteMode.SERVER;
                // In single-book mode the template's PathExport is pointed at the book, so every
                // template targets the same file, each with its own sheet name.
                objCrossOutputMngr.IsExportBook = (JobInfo.ExportExcelBookInfo.ExportBook == CExportExcelBookInfo.EExportBook.Mono) ? true : false;
                if (JobInfo.ExportExcelBookInfo.ExportBook == CExportExcelBookInfo.EExportBook.Mono)
                    cJobDetailedInfo.PathExport = JobInfo.ExportExcelBookInfo.ExcelBook;
                // When the default password is chosen, the job-level password replaces the
                // template's own before it is copied to the manager.
                if (JobInfo.ExportExcelPasswordInfo.ApplyDefaultPassword == CExportFileInfo.EApplyDefaultPassword.DO)
                    cJobDetailedInfo.Password = JobInfo.ExportExcelPasswordInfo.Password;

                #region Excel出力
                objCrossOutputMngr.ExportExcelKind = cJobDetailedInfo.ExportExcelKind;
                objCrossOutputMngr.ExcelSheetName = cJobDetailedInfo.SheetName;
                // The format template path is set only for DATA_FORMAT output.
                if (SCOutputCommon.EExportExcelKind.DATA_FORMAT == cJobDetailedInfo.ExportExcelKind)
                    objCrossOutputMngr.ExcelTemplatePath = cJobDetailedInfo.PathTemplate;
                objCrossOutputMngr.StartCell = cJobDetailedInfo.StartCell;
                // Each of these three flags becomes true only for DO.
                objCrossOutputMngr.Continuation = (cJobDetailedInfo.ContinuousDisplayDataFlag == CExportFileInfo.EContinuousDisplayDataFlag.DO) ? true : false;
                objCrossOutputMngr.ColumnName = (cJobDetailedInfo.OutputColumnName == CExportFileInfo.EOutputColumnName.DO) ? true : false;
                objCrossOutputMngr.Enclose = (cJobDetailedInfo.DoubleQuotationFlag == CExportFileInfo.EDoubleQuotationFlag.DO) ? true : false;
                objCrossOutputMngr.Password = cJobDetailedInfo.Password;

                // The shared title, data info and unit visibility are set first, then the cross
                // cooperation options.
                SetExportOption(objCrossOutputMngr, cJobDetailedInfo.ExportOption);
                SetExportCrossOptionForCooperation(objCrossOutputMngr, cJobDetailedInfo.ExportCrossOptionForCooperation);

                SCOutputCommon.ERet eCrossRet = SCOutputCommon.ERet.ERR_NONE;
                // 階層一括出力ではない
                if (CExportFileInfo.EExportHierarchyKind.BELONGTO_TOTAL_TABLE == cJobDetailedInfo.HierarchyKind)
                {
                    // BELONGTO_TOTAL_TABLE writes the table as it stands, without hierarchy
                    // expansion.
                    eCrossRet = objCrossOutputMngr.OutPutToExcel(cJobDetailedInfo.PathExport);
                }
                else
                {
                    // 階層一括設定が合っているのに、描画オブジェクトが作られないテンプレートがあるらしい。
                    if (!CImportHelper.hsmCrossGetFlagDoExpandCell())
                    {
                        // A hierarchy request falls back to plain output, with a warning, when the
                        // helper reports that cells are not expanded.
                        WriteJobDetailedLog(
                            "警告"
                            , STR_MSG_ALERT_CHANGE_OUTPUT_TYPE
                            , 60);
                        eCrossRet = objCrossOutputMngr.OutPutToExcel(cJobDetailedInfo.PathExport);
                    }
                    else
                    {
                        // Layered output receives the row and column hierarchy ranges cast to
                        // uint.
                        eCrossRet = objCrossOutputMngr.LayerOutPutToExcel(cJobDetailedInfo.PathExport, (uint)cJobDetailedInfo.HierarchyRange.Row, (uint)cJobDetailedInfo.HierarchyRange.Col);
                    }
                }

                // ERR_NONE, ERR_NOT_EXIST_DATA and ERR_OVER_LIMIT all count as SUCCESS and differ
                // only in the log text; any other code fails.
                if (eCrossRet == SCOutputCommon.ERet.ERR_NONE)
                {
                    eRet = CJobInfo.EErrCode_Execute.SUCCESS;

                    WriteJobDetailedLog(
                        "成功"
                        , string.Format(FORMAT_EXEC_RESULT_SUCCESS, cJobDetailedInfo.PathExport, SCLog.GetFileInfoString(cJobDetailedInfo.PathExport))
                        , 60);
                }
                else if (SCOutputCommon.ERet.ERR_NOT_EXIST_DATA == eCrossRet)
                {
                    eRet = CJobInfo.EErrCode_Execute.SUCCESS;

                    WriteJobDetailedLog(
                        "成功"
                        , string.Format(FORMAT_EXEC_RESULT_NODATA, cJobDetailedInfo.PathExport, SCLog.GetFileInfoString(cJobDetailedInfo.PathExport))
                        , 60);
                }
                else if (SCOutputCommon.ERet.ERR_OVER_LIMIT == eCrossRet)
                {
                    eRet = CJobInfo.EErrCode_Execute.SUCCESS;

                    WriteJobDetailedLog(
                        "成功"
                        , string.Format(FORMAT_EXEC_RESULT_OVERLIMIT, cJobDetailedInfo.PathExport, SCLog.GetFileInfoString(cJobDetailedInfo.PathExport))
                        , 60);
                }
                else
                {
                    // The detail carries the manager's return code and ErrorMessage.
                    eRet = CJobInfo.EErrCode_Execute.FAILED_OutputCrossExcel;

                    WriteJobDetailedLog(
                        "エラー"
                        , string.Format(FORMAT_EXEC_RESULT_ERROR
                        , CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute))
                        , cJobDetailedInfo.PathExport
                        , eCrossRet
                        , objCrossOutputMngr.ErrorMessage)
                        , 60);
                }
                #endregion
            }
            catch (Exception Exc)
            {
                eRet = CJobInfo.EErrCode_Execute.FAILED_OutputCrossExcelByException;

                WriteJobDetailedLog(
                    "エラー"
                    , string.Format("【結果】\r\n{0}\r\n■詳細メッセージ\r\n{1}", CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute)), CEventLog.MakeExceptionMessage(Exc))
                    , 60);
            }
            return eRet;
        }

        /// <summary>
        /// リスト集計表Excel出力
        /// </summary>
        /// <param name="JobInfo"></param>
        /// <param name="cJobDetailedInfo"></param>
        /// <returns></returns>
        private CJobInfo.EErrCode_Execute OutputListExcel(CExportExcelInfo JobInfo, CExportExcelDetailedInfo cJobDetailedInfo)
        {
            CJobInfo.EErrCode_Execute eRet = CJobInfo.EErrCode_Execute.EXCEPTION_INVALID;

            try
            {
                CListOutputMngr cListOutputMngr = new CListOutputMngr();

                cListOutputMngr.ExecuteMode = SCOutputCommon.EExecuteMode.SERVER;
                // Same single-book redirection and default-password handling as the cross variant.
                cListOutputMngr.IsExportBook = (JobInfo.ExportExcelBookInfo.ExportBook == CExportExcelBookInfo.EExportBook.Mono) ? true : false;
                if (JobInfo.ExportExcelBookInfo.ExportBook == CExportExcelBookInfo.EExportBook.Mono)
                    cJobDetailedInfo.PathExport = JobInfo.ExportExcelBookInfo.ExcelBook;
                if (JobInfo.ExportExcelPasswordInfo.ApplyDefaultPassword == CExportFileInfo.EApplyDefaultPassword.DO)
                    cJobDetailedInfo.Password = JobInfo.ExportExcelPasswordInfo.Password;

                #region Excel出力

                cListOutputMngr.ExportExcelKind = cJobDetailedInfo.ExportExcelKind;
                cListOutputMngr.ExcelSheetName = cJobDetailedInfo.SheetName;
                if (SCOutputCommon.EExportExcelKind.DATA_FORMAT == cJobDetailedInfo.ExportExcelKind)
                    cListOutputMngr.ExcelTemplatePath = cJobDetailedInfo.PathTemplate;
                cListOutputMngr.StartCell = cJobDetailedInfo.StartCell;
                // Omitting repeated values and quoting are each turned on only by DO.
                cListOutputMngr.OmitRepetition = (cJobDetailedInfo.ExcludeSameDataFlag == CExportFileInfo.EExcludeSameDataFlag.DO) ? true : false;
                cListOutputMngr.Enclose = (cJobDetailedInfo.DoubleQuotationFlag == CExportFileInfo.EDoubleQuotationFlag.DO) ? true : false;
                cListOutputMngr.Password = cJobDetailedInfo.Password;

                SetExportOption(cListOutputMngr, cJobDetailedInfo.ExportOption);
                SetExportListOptionForCooperation(cListOutputMngr, cJobDetailedInfo.ExportListOptionForCooperation);

                // List output has no hierarchy mode, so it is always a single OutPutToExcel call.
                SCOutputCommon.ERet eListRet = cListOutputMngr.OutPutToExcel(cJobDetailedInfo.PathExport);
                // Same three success codes as the cross variant.
                if (eListRet == SCOutputCommon.ERet.ERR_NONE)
                {
                    eRet = CJobInfo.EErrCode_Execute.SUCCESS;

                    WriteJobDetailedLog(
                        "成功"
                        , string.Format(FORMAT_EXEC_RESULT_SUCCESS, cJobDetailedInfo.PathExport, SCLog.GetFileInfoString(cJobDetailedInfo.PathExport))
                        , 60);
                }
                else if (SCOutputCommon.ERet.ERR_NOT_EXIST_DATA == eListRet)
                {
                    eRet = CJobInfo.EErrCode_Execute.SUCCESS;

                    WriteJobDetailedLog(
                        "成功"
                        , string.Format(FORMAT_EXEC_RESULT_NODATA, cJobDetailedInfo.PathExport, SCLog.GetFileInfoString(cJobDetailedInfo.PathExport))
                        , 60);
                }
                else if (SCOutputCommon.ERet.ERR_OVER_LIMIT == eListRet)
                {
                    eRet = CJobInfo.EErrCode_Execute.SUCCESS;

                    WriteJobDetailedLog(
                        "成功"
                        , string.Format(FORMAT_EXEC_RESULT_OVERLIMIT, cJobDetailedInfo.PathExport, SCLog.GetFileInfoString(cJobDetailedInfo.PathExport))
                        , 60);
                }
                else
                {
                    // List failures report the same FAILED_OutputCrossExcel code as cross failures.
                    eRet = CJobInfo.EErrCode_Execute.FAILED_OutputCrossExcel;

                    WriteJobDetailedLog(
                        "エラー"
                        , string.Format(FORMAT_EXEC_RESULT_ERROR
                        , CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute))
                        , cJobDetailedInfo.PathExport
                        , eListRet
                        , cListOutputMngr.ErrorMessage)
                        , 60);
                }
                #endregion
            }
            catch (Exception Exc)
            {
                eRet = CJobInfo.EErrCode_Execute.FAILED_OutputCrossExcelByException;

                WriteJobDetailedLog(
                    "エラー"
                    , string.Format("【結果】\r\n{0}\r\n■詳細メッセージ\r\n{1}", CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute)), CEventLog.MakeExceptionMessage(Exc))
                    , 60);
            }
            return eRet;
        }

        #endregion
        #region CSV出力

        /// <summary>
        /// CSV出力処理
        /// </summary>
        /// <returns></returns>
        private CJobInfo.EErrCode_Execute ExecuteCsv()
        {
            CJobInfo.EErrCode_Execute eRet = CJobInfo.EErrCode_Execute.NOT_DEFINED;

            //パラメータ情報格納用オブジェクトの宣言
            CExportCsvInfo JobInfo = new CExportCsvInfo(m_SvrDataMngr.System);

            try
            {
                while (true)
                {
                    WriteJobDetailedLog(
                        "情報"
                        , "CSV出力を開始します。"
                        , 30);

                    //xmlファイルの読込みに失敗した場合、エラーログ出力後、アベンド
                    if (!JobInfo.ReadParamFile(m_strPathParam))
                    {
                        eRet = CJobInfo.EErrCode_Execute.FAILED_ReadParamFile;
                        break;
                    }

                    // Shorter than the spreadsheet dump: it has no password or book entries.
                    WriteJobDetailedLog(
                        "情報"
                        , string.Format(
                            "【ジョブ情報詳細】" +
                            "\r\n■ジョブ実行ID" +
                            "\r\n{0}" +
                            "\r\n■基ファイル" +
                            "\r\n{1}" +
                            "\r\n■件数指定" +
                            "\r\n{2}" +
                            "\r\n■テンプレートファイル" +
                            "\r\n{3}" +
                            "\r\n■親プロセス" +
                            "\r\n{4}" +
                            "\r\n■実行モード" +
                            "\r\n{5}",
                            JobInfo.JobExecuteID,
                            JobInfo.PathSource,
                            JobInfo.DataCount,
                            JobInfo.PathTheme,
                            JobInfo.ParentProcessType.ToString(),
                            CCommon.GetEnumMessage(JobInfo.ExecMode, typeof(CExportFileInfo.EExecMode))
                        )
                        , 90);

                    // 出力処理の共通処理
                    eRet = ExecuteCommon(JobInfo);
                    if (eRet != CJobInfo.EErrCode_Execute.SUCCESS)
                        break;

                    //集計表データのチェック
                    eRet = CheckSorceDataInfo();
                    // With zero records the branch stops before backups or any output.
                    if (eRet != CJobInfo.EErrCode_Execute.SUCCESS)
                        break;

                    // テンプレート実行
                    CImportHelper.EStageErr eStageErr;
                    #region 変動形式の集計表を作成(ディレクトリ相違前提なので移動で問題なし)
                    // Missing CSV targets get default entries in FolderData, named with the
                    // template's valid file name plus .csv; unlike the spreadsheet branch, there
                    // is no sheet name.
                    if (JobInfo.ExecuteNewTemplate)
                    {
                        //未作成の集計表(変動形式)の追加作成
                        for (int i = 0; i < m_TemplateMngr.TemplateCount; i++)
                        {
                            if (!JobInfo.ExportCsvDetailedInfo.ContainsKey(m_TemplateMngr[i]))
                            {
                                uint unId = m_TemplateMngr[i];
                                if (m_TemplateMngr.ContainsTemplateInfo(unId))
                                {
                                    CTemplateInfo info = m_TemplateMngr[unId];
                                    if (!CTemplateInfo.IsTargetTemplate(CTemplateInfo.EOutputMode.CSV, info.Type))
                                        continue;
                                    CExportCsvDetailedInfo item = new CExportCsvDetailedInfo();
                                    item.TeikeiType = info.Type;
                                    item.SystemInfo = m_SvrDataMngr.System;

                                    item.ID = unId;
                                    item.IsExport = true;
                                    item.PathExport = Path.Combine(m_SvrDataMngr.System.FolderData, CExportFileInfo.GetValidFileName(info.Name) + ".csv");
                                    JobInfo.ExportCsvDetailedInfo.Add(unId, item);
                                }
                            }
                        }
                    }
                    #endregion 変動形式の集計表を作成(ディレクトリ相違前提なので移動で問題なし)
                    // An empty detail list, after any defaults have been added, fails before the
                    // backup step.
                    if (JobInfo.ExportCsvDetailedInfo.Count <= 0)
                    {
                        eRet = CJobInfo.EErrCode_Execute.NOT_FOUND_EXECUTE_THEME;
                        break;
                    }

                    #region バックアップ処理
                    JobInfo.FileBackupSettingInfo.DefaultFileBackupSettingInfo = (CFileBackupSettingInfo)m_SvrDataMngr.Option.FileBackupSettingInfo.DeepCopy();
                    // CSV output has no single-file mode, so the before-job backup runs every
                    // time.
                    CFileBackupSettingInfo.ExecuteFileBackup(
                        CLogInfo.EServerModuleName.dnepOutput
                        , CFileBackupSettingInfo.EFileBackupTarget.BeforeJob
                        , JobInfo
                        , new CFileBackupSettingInfo.DPugLog(WriteJobDetailedLog));
                    #endregion

                    // Same manager-order walk, skipping templates without detail entries silently.
                    for (int index = 0; index < m_TemplateMngr.TemplateCount; index++)
                    {
                        #region 対応するテンプレートのCsv出力要/不要チェック
                        CExportCsvDetailedInfo cJobDetailedInfo = null;
                        uint unId = m_TemplateMngr[index];
                        if (JobInfo.ExportCsvDetailedInfo.ContainsKey(unId))
                            cJobDetailedInfo = JobInfo.ExportCsvDetailedInfo[unId];
                        else
                            continue;

                        #region Csv出力条件チェック
                        if (!cJobDetailedInfo.IsExport)
                        {
                            //テンプレートのスキップ
                            WriteJobDetailedLog(
                                "警告"
                                , string.Format("テンプレートID：{0} は、出力対象に設定されていないためスキップします。", cJobDetailedInfo.ID)
                                , 60);
                            continue;
                        }

                        if (!CTemplateInfo.IsTargetTemplate(CTemplateInfo.EOutputMode.CSV, cJobDetailedInfo.TeikeiType))
                        {
                            //テンプレートのスキップ
                            WriteJobDetailedLog(
                                "警告"
                                , string.Format("テンプレートID：{0} は、CSV出力対象外のテンプレートのためスキップします。", cJobDetailedInfo.ID)
                                , 60);
                            continue;
                        }

                        if (!m_TemplateMngr.ContainsTemplateInfo(cJobDetailedInfo.ID))
                        {
                            //テンプレートのスキップ
                            WriteJobDetailedLog(
                                "警告"
                                , string.Format("テンプレートID：{0} は、対応したテンプレートが存在しないためスキップします。", cJobDetailedInfo.ID)
                                , 60);
                            continue;
                        }

                        #endregion
                        #endregion

                        #region テンプレートの実行
                        CTemplateInfo cTemplateInfo = m_TemplateMngr[cJobDetailedInfo.ID];

                        //実行の最終チェック
                        if (!CTemplateInfo.IsTargetTemplate(CTemplateInfo.EOutputMode.CSV, cTemplateInfo.Type))
                        {
                            //テンプレートのスキップ
                            WriteJobDetailedLog(
                                "警告"
                                , string.Format("テンプレートID：{0} は、CSV出力対象外のテンプレートに変更されたため、スキップします。", cJobDetailedInfo.ID)
                                , 90);
                            continue;
                        }

                        //テンプレートの実行開始
                        WriteJobDetailedLog(
                            "情報"
                            , string.Format("{0} テンプレート：{1} を実行します。\r\n{2}", cTemplateInfo.TypeString, cTemplateInfo.Name, cJobDetailedInfo.GetDetailedInfoString())
                            , 60);

                        // The folder is checked on the absolute form of the export path.
                        if (!CheckOutputFolder(JobInfo.FuncKind
                            , cJobDetailedInfo.PathExport_Absolute))
                        {
                            eRet = CJobInfo.EErrCode_Execute.NOT_FOUND_EXPORT_DIRECTORY;
                            // Leaves only the template loop; the after-job backup below still
                            // runs.
                            break;
                        }

                        //集計処理の共通処理
                        eRet = ExecTeikei(cJobDetailedInfo.ID, cTemplateInfo, out eStageErr);
                        if (eRet != CJobInfo.EErrCode_Execute.SUCCESS)
                            break;

                        // テンプレート有効性チェック後に出力先Csvファイルをチェック
                        switch (cJobDetailedInfo.TeikeiType)
                        {
                            // Cross goes to OutputCrossCsv and both list kinds to OutputListCsv;
                            // other types continue without output.
                            case CImportHelper.ETeikeiType.TEIKEI_CROSS:       /* クロス集計  */eRet = OutputCrossCsv(cJobDetailedInfo); break;
                            case CImportHelper.ETeikeiType.TEIKEI_LIST_TRANS:        /* リスト集計  */eRet = OutputListCsv(cJobDetailedInfo); break;
                            case CImportHelper.ETeikeiType.TEIKEI_LIST_TOTAL: /* リスト集計  */eRet = OutputListCsv(cJobDetailedInfo); break;
                            default:
                                continue;
                        }

                        // 集計表のCSV出力の場合存在しない場合の初期化出力は行わない
                        if (eRet != CJobInfo.EErrCode_Execute.SUCCESS)
                        {
                            WriteJobDetailedLog(
                                "エラー"
                                , "エラーが発生した為、CSV出力を中断します。"
                                , 60);
                            break;
                        }
                        #endregion 
                    }

                    //バックアップ世代設定情報に従って、バックアップ処理もしくはファイル縮退処理を行う。
                    CFileBackupSettingInfo.ExecuteFileBackup(
                        CLogInfo.EServerModuleName.dnepOutput
                        , CFileBackupSettingInfo.EFileBackupTarget.AfterJob
                        , JobInfo
                        , new CFileBackupSettingInfo.DPugLog(WriteJobDetailedLog));
                    break;
                }
            }
            catch (Exception Exc)
            {
                string strMessage = "";
                string strExceptionMsg = "";
                if (CCommon.GetLastExceptionMessageForServer(Exc, out strExceptionMsg))
                    strMessage = string.Format("CSV出力中に例外が発生しました。\r\n\r\n{0}", strExceptionMsg);
                else
                    strMessage = string.Format("CSV出力中に例外が発生しました。\r\n\r\n{0}", CEventLog.MakeExceptionMessage(Exc));

                WriteJobDetailedLog(
                    "エラー"
                    , strMessage
                    , 60);

                eRet = CJobInfo.EErrCode_Execute.EXCEPTION_INVALID;
            }
            finally
            {
                WriteJobDetailedLog(
                     "情報"
                     , "CSV出力を終了します。"
                     , 30);
            }
            return eRet;
        }

        /// <summary>
        /// クロス集計表CSV出力
        /// </summary>
        /// <param name="cJobDetailedInfo"></param>
        /// <returns></returns>
        private CJobInfo.EErrCode_Execute OutputCrossCsv(CExportCsvDetailedInfo cJobDetailedInfo)
        {
            CJobInfo.EErrCode_Execute eRet = CJobInfo.EErrCode_Execute.EXCEPTION_INVALID;

            try
            {
                CCrossOutputMngr cCrossOutputMngr = new CCrossOutputMngr();

                #region CSV出力
                // Continuation and quoting become true only for DO, and the format is fixed to
                // CSV.
                cCrossOutputMngr.Continuation = (cJobDetailedInfo.ContinuousDisplayDataFlag == CExportFileInfo.EContinuousDisplayDataFlag.DO) ? true : false;
                cCrossOutputMngr.Format = SCOutputCommon.EFormat.CSV;
                cCrossOutputMngr.Enclose = (cJobDetailedInfo.DoubleQuotationFlag == CExportFileInfo.EDoubleQuotationFlag.DO) ? true : false;

                SetExportOption(cCrossOutputMngr, cJobDetailedInfo.ExportOption);
                SetExportCrossOptionForCooperation(cCrossOutputMngr, cJobDetailedInfo.ExportCrossOptionForCooperation);

                SCOutputCommon.ERet eCrossRet = SCOutputCommon.ERet.ERR_NONE;
                // 階層一括出力ではない
                if (CExportFileInfo.EExportHierarchyKind.BELONGTO_TOTAL_TABLE == cJobDetailedInfo.HierarchyKind)
                {
                    // Plain file output when the hierarchy kind is BELONGTO_TOTAL_TABLE.
                    eCrossRet = cCrossOutputMngr.OutPutToFile(cJobDetailedInfo.PathExport);
                }
                else
                {
                    // 階層一括設定が合っているのに、描画オブジェクトが作られないテンプレートがあるらしい。
                    if (!CImportHelper.hsmCrossGetFlagDoExpandCell())
                    {
                        // Falls back to plain output with a warning when the helper reports that
                        // cells are not expanded.
                        WriteJobDetailedLog(
                            "警告"
                            , STR_MSG_ALERT_CHANGE_OUTPUT_TYPE
                            , 60);
                        eCrossRet = cCrossOutputMngr.OutPutToFile(cJobDetailedInfo.PathExport);
                    }
                    else
                    {
                        // Layered output with the row and column ranges cast to uint.
                        eCrossRet = cCrossOutputMngr.LayerOutPutToFile(cJobDetailedInfo.PathExport, (uint)cJobDetailedInfo.HierarchyRange.Row, (uint)cJobDetailedInfo.HierarchyRange.Col);
                    }
                }

                // Only ERR_NONE and ERR_NOT_EXIST_DATA count as success here; an over-limit code
                // fails with FAILED_OutputCrossCsv.
                if (eCrossRet == SCOutputCommon.ERet.ERR_NONE)
                {
                    eRet = CJobInfo.EErrCode_Execute.SUCCESS;

                    WriteJobDetailedLog(
                        "成功"
                        , string.Format(FORMAT_EXEC_RESULT_SUCCESS, cJobDetailedInfo.PathExport, SCLog.GetFileInfoString(cJobDetailedInfo.PathExport))
                        , 60);
                }
                else if (SCOutputCommon.ERet.ERR_NOT_EXIST_DATA == eCrossRet)
                {
                    eRet = CJobInfo.EErrCode_Execute.SUCCESS;

                    WriteJobDetailedLog(
                        "成功"
                        , string.Format(FORMAT_EXEC_RESULT_NODATA, cJobDetailedInfo.PathExport, SCLog.GetFileInfoString(cJobDetailedInfo.PathExport))
                        , 60);
                }
                else
                {
                    eRet = CJobInfo.EErrCode_Execute.FAILED_OutputCrossCsv;

                    WriteJobDetailedLog(
                        "エラー"
                        , string.Format(FORMAT_EXEC_RESULT_ERROR
                        , CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute))
                        , cJobDetailedInfo.PathExport
                        , eCrossRet
                        , cCrossOutputMngr.ErrorMessage)
                        , 60);
                }
                #endregion
            }
            catch (Exception Exc)
            {
                eRet = CJobInfo.EErrCode_Execute.FAILED_OutputCrossCsvByException;

                WriteJobDetailedLog(
                    "エラー"
                    , string.Format("【結果】\r\n{0}\r\n■詳細メッセージ\r\n{1}", CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute)), CEventLog.MakeExceptionMessage(Exc))
                    , 60);
            }
            return eRet;
        }

        /// <summary>
        /// リスト集計表CSV出力
        /// </summary>
        /// <param name="cJobDetailedInfo"></param>
        /// <returns></returns>
        private CJobInfo.EErrCode_Execute OutputListCsv(CExportCsvDetailedInfo cJobDetailedInfo)
        {
            CJobInfo.EErrCode_Execute eRet = CJobInfo.EErrCode_Execute.EXCEPTION_INVALID;

            try
            {
                CListOutputMngr cListOutputMngr = new CListOutputMngr();

                #region CSV出力
                // Omitting repeated values and quoting are each turned on only by DO.
                cListOutputMngr.OmitRepetition = (cJobDetailedInfo.ExcludeSameDataFlag == CExportFileInfo.EExcludeSameDataFlag.DO) ? true : false;
                cListOutputMngr.Format = SCOutputCommon.EFormat.CSV;
                cListOutputMngr.Enclose = (cJobDetailedInfo.DoubleQuotationFlag == CExportFileInfo.EDoubleQuotationFlag.DO) ? true : false;

                SetExportOption(cListOutputMngr, cJobDetailedInfo.ExportOption);
                SetExportListOptionForCooperation(cListOutputMngr, cJobDetailedInfo.ExportListOptionForCooperation);

                // A single call; list output has no hierarchy mode.
                SCOutputCommon.ERet eListRet = cListOutputMngr.OutPutToFile(cJobDetailedInfo.PathExport);
                // As in the cross CSV output, an over-limit code is not one of the success codes.
                if (eListRet == SCOutputCommon.ERet.ERR_NONE)
                {
                    eRet = CJobInfo.EErrCode_Execute.SUCCESS;

                    WriteJobDetailedLog(
                        "成功"
                        , string.Format(FORMAT_EXEC_RESULT_SUCCESS, cJobDetailedInfo.PathExport, SCLog.GetFileInfoString(cJobDetailedInfo.PathExport))
                        , 60);
                }
                else if (SCOutputCommon.ERet.ERR_NOT_EXIST_DATA == eListRet)
                {
                    eRet = CJobInfo.EErrCode_Execute.SUCCESS;

                    WriteJobDetailedLog(
                        "成功"
                        , string.Format(FORMAT_EXEC_RESULT_NODATA, cJobDetailedInfo.PathExport, SCLog.GetFileInfoString(cJobDetailedInfo.PathExport))
                        , 60);
                }
                else
                {
                    // List CSV failures report the FAILED_OutputCrossCsv code.
                    eRet = CJobInfo.EErrCode_Execute.FAILED_OutputCrossCsv;

                    WriteJobDetailedLog(
                        "エラー"
                        , string.Format(FORMAT_EXEC_RESULT_ERROR
                        , CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute))
                        , cJobDetailedInfo.PathExport
                        , eListRet
                        , cListOutputMngr.ErrorMessage)
                        , 60);
                }
                #endregion
            }
            catch (Exception Exc)
            {
                eRet = CJobInfo.EErrCode_Execute.FAILED_OutputCrossCsvByException;

                WriteJobDetailedLog(
                    "エラー"
                    , string.Format("【結果】\r\n{0}\r\n■詳細メッセージ\r\n{1}", CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute)), CEventLog.MakeExceptionMessage(Exc))
                    , 60);
            }
            return eRet;
        }

        #endregion
        #region PDF出力

        /// <summary>
        /// PDF出力処理
        /// </summary>
        /// <returns></returns>
        private CJobInfo.EErrCode_Execute ExecutePdf()
        {
            CJobInfo.EErrCode_Execute eRet = CJobInfo.EErrCode_Execute.NOT_DEFINED;

            //パラメータ情報格納用オブジェクトの宣言
            CExportPdfInfo JobInfo = new CExportPdfInfo(m_SvrDataMngr.System);

            try
            {
                while (true)
                {
                    WriteJobDetailedLog(
                        "情報"
                        , "PDF出力を開始します。"
                        , 30);

                    //xmlファイルの読込みに失敗した場合、エラーログ出力後、アベンド
                    if (!JobInfo.ReadParamFile(m_strPathParam))
                    {
                        eRet = CJobInfo.EErrCode_Execute.FAILED_ReadParamFile;
                        break;
                    }

                    WriteJobDetailedLog(
                        "情報"
                        , string.Format(
                            "【ジョブ情報詳細】" +
                            "\r\n■ジョブ実行ID" +
                            "\r\n{0}" +
                            "\r\n■基ファイル" +
                            "\r\n{1}" +
                            "\r\n■件数指定" +
                            "\r\n{2}" +
                            "\r\n■テンプレートファイル" +
                            "\r\n{3}" +
                            "\r\n■親プロセス" +
                            "\r\n{4}" +
                            "\r\n■実行モード" +
                            "\r\n{5}",
                            JobInfo.JobExecuteID,
                            JobInfo.PathSource,
                            JobInfo.DataCount,
                            JobInfo.PathTheme,
                            JobInfo.ParentProcessType.ToString(),
                            CCommon.GetEnumMessage(JobInfo.ExecMode, typeof(CExportFileInfo.EExecMode))
                        )
                        , 90);

                    // 出力処理の共通処理
                    eRet = ExecuteCommon(JobInfo);
                    if (eRet != CJobInfo.EErrCode_Execute.SUCCESS)
                        break;

                    //集計表データのチェック
                    eRet = CheckSorceDataInfo();
                    if (eRet != CJobInfo.EErrCode_Execute.SUCCESS)
                        break;

                    // テンプレート実行
                    CImportHelper.EStageErr eStageErr;
                    #region 変動形式のテンプレートを作成(ディレクトリ相違前提なので移動で問題なし)
                    // Missing PDF targets get default entries in FolderPDF, named from the
                    // template with .pdf.
                    if (JobInfo.ExecuteNewTemplate)
                    {
                        //未作成の集計表(変動形式)の追加作成
                        for (int i = 0; i < m_TemplateMngr.TemplateCount; i++)
                        {
                            if (!JobInfo.ExportPdfDetailedInfo.ContainsKey(m_TemplateMngr[i]))
                            {
                                uint unId = m_TemplateMngr[i];
                                if (m_TemplateMngr.ContainsTemplateInfo(unId))
                                {
                                    CTemplateInfo info = m_TemplateMngr[unId];
                                    if (!CTemplateInfo.IsTargetTemplate(CTemplateInfo.EOutputMode.PDF, info.Type))
                                        continue;
                                    CExportPdfDetailedInfo item = new CExportPdfDetailedInfo();
                                    item.TeikeiType = info.Type;
                                    item.SystemInfo = m_SvrDataMngr.System;

                                    item.ID = unId;
                                    item.IsExport = true;
                                    item.PathExport = Path.Combine(m_SvrDataMngr.System.FolderPDF, CExportFileInfo.GetValidFileName(info.Name) + ".pdf");
                                    JobInfo.ExportPdfDetailedInfo.Add(unId, item);
                                }
                            }
                        }
                    }
                    #endregion 変動形式の集計表を作成(ディレクトリ相違前提なので移動で問題なし)
                    // An empty detail list, after any defaults have been added, fails before the
                    // backup step.
                    if (JobInfo.ExportPdfDetailedInfo.Count <= 0)
                    {
                        eRet = CJobInfo.EErrCode_Execute.NOT_FOUND_EXECUTE_THEME;
                        break;
                    }

                    #region バックアップ処理
                    JobInfo.FileBackupSettingInfo.DefaultFileBackupSettingInfo = (CFileBackupSettingInfo)m_SvrDataMngr.Option.FileBackupSettingInfo.DeepCopy();
                    // The before-job backup runs every time for PDF output.
                    CFileBackupSettingInfo.ExecuteFileBackup(
                        CLogInfo.EServerModuleName.dnepOutput
                        , CFileBackupSettingInfo.EFileBackupTarget.BeforeJob
                        , JobInfo
                        , new CFileBackupSettingInfo.DPugLog(WriteJobDetailedLog));
                    #endregion

                    // Templates without a detail entry are skipped silently, before the password
                    // copy below.
                    for (int index = 0; index < m_TemplateMngr.TemplateCount; index++)
                    {
                        #region 対応するテンプレートのPdf出力要/不要チェック
                        CExportPdfDetailedInfo cJobDetailedInfo = null;
                        uint unId = m_TemplateMngr[index];
                        if (JobInfo.ExportPdfDetailedInfo.ContainsKey(unId))
                            cJobDetailedInfo = JobInfo.ExportPdfDetailedInfo[unId];
                        else
                            continue;

                        //テンプレートごとにパスワードの状態がかわっているので複製
                        cJobDetailedInfo.ApplyDefaultPassword = JobInfo.PasswordInfo.ApplyDefaultPassword;
                        // Copied before the export checks, so templates that are skipped below
                        // also receive the job-level values.
                        cJobDetailedInfo.DefaultOwnerPassword = JobInfo.PasswordInfo.DefaultOwnerPassword;
                        cJobDetailedInfo.DefaultUserPassword = JobInfo.PasswordInfo.DefaultUserPassword;

                        #region Pdf出力条件チェック
                        if (!cJobDetailedInfo.IsExport)
                        {
                            //テンプレートのスキップ
                            WriteJobDetailedLog(
                                "警告"
                                , string.Format("テンプレートID：{0} は、出力対象に設定されていないためスキップします。", cJobDetailedInfo.ID)
                                , 60);
                            continue;
                        }

                        if (!CTemplateInfo.IsTargetTemplate(CTemplateInfo.EOutputMode.PDF, cJobDetailedInfo.TeikeiType))
                        {
                            //テンプレートのスキップ
                            WriteJobDetailedLog(
                                "警告"
                                , string.Format("テンプレートID：{0} は、PDF出力対象外のテンプレートのためスキップします。", cJobDetailedInfo.ID)
                                , 60);
                            continue;
                        }

                        if (!m_TemplateMngr.ContainsTemplateInfo(cJobDetailedInfo.ID))
                        {
                            //テンプレートのスキップ
                            WriteJobDetailedLog(
                                "警告"
                                , string.Format("テンプレートID：{0} は、対応したテンプレートが存在しないためスキップします。", cJobDetailedInfo.ID)
                                , 60);
                            continue;
                        }

                        #region Webレポート及びライセンス有無条件
                        // A template of the web-report kind needs the web report option; without
                        // it the template is skipped.
                        if (CExportPdfDetailedInfo.EExportKind.WEBREPORT == cJobDetailedInfo.ExportKind)
                        {
                             if(!m_SvrDataMngr.System.Option_OutputWebReport)
                             {
                                //テンプレートのスキップ
                                WriteJobDetailedLog(
                                    "警告"
                                    , string.Format("テンプレートID：{0} は、Webレポートライセンスが必要なためスキップします。", cJobDetailedInfo.ID)
                                    , 60);
                                continue;
                             }
                        }
                        #endregion Webレポート及びライセンス有無条件

                        #endregion
                        #endregion

                        #region テンプレートの実行
                        CTemplateInfo cTemplateInfo = m_TemplateMngr[cJobDetailedInfo.ID];

                        //実行の最終チェック
                        if (!CTemplateInfo.IsTargetTemplate(CTemplateInfo.EOutputMode.PDF, cTemplateInfo.Type))
                        {
                            //テンプレートのスキップ
                            WriteJobDetailedLog(
                                "警告"
                                , string.Format("テンプレートID：{0} は、PDF出力対象外のテンプレートに変更されたため、スキップします。", cJobDetailedInfo.ID)
                                , 90);
                            continue;
                        }

                        //テンプレートの実行開始
                        WriteJobDetailedLog(
                            "情報"
                            , string.Format("{0} テンプレート：{1} を実行します。\r\n{2}", cTemplateInfo.TypeString, cTemplateInfo.Name, cJobDetailedInfo.GetDetailedInfoString())
                            , 60);
                        // PathExport is made absolute before the folder check;
                        // ConvercJobDetailedInfo2PrintSettingInfo later copies it into
                        // PdfFilePath.
                        cJobDetailedInfo.PathExport = cJobDetailedInfo.PathExport_Absolute;
                        if (!CheckOutputFolder(JobInfo.FuncKind, cJobDetailedInfo.PathExport))
                        {
                            eRet = CJobInfo.EErrCode_Execute.NOT_FOUND_EXPORT_DIRECTORY;
                            // Leaves only the template loop; the after-job backup still runs.
                            break;
                        }

                        //集計処理の共通処理
                        eRet = ExecTeikei(cJobDetailedInfo.ID, cTemplateInfo, out eStageErr);
                        if (eRet != CJobInfo.EErrCode_Execute.SUCCESS)
                            break;

                        // テンプレート有効性チェック後に出力先Pdfファイルをチェック
                        switch (cJobDetailedInfo.TeikeiType)
                        {
                            // Both cross report kinds go to OutputCrossPdf and the four list kinds
                            // to OutputListPdf; other types continue without output.
                            case CImportHelper.ETeikeiType.TEIKEI_PDF_CROSS:	/* クロス集計（標準帳票）		*/
                            case CImportHelper.ETeikeiType.TEIKEI_PRINT_CROSS:	/* クロス集計（概観帳票）		*/
                                eRet = OutputCrossPdf(cJobDetailedInfo);
                                break;
                            case CImportHelper.ETeikeiType.TEIKEI_PDF_LIST_TRANS:	/* リスト集計（標準帳票）		*/
                            case CImportHelper.ETeikeiType.TEIKEI_PRINT_LIST_TRANS:	/* リスト集計（概観帳票）		*/
                            case CImportHelper.ETeikeiType.TEIKEI_PDF_LIST_TOTAL:	/* リスト集計（標準帳票・集約項目用）	*/
                            case CImportHelper.ETeikeiType.TEIKEI_PRINT_LIST_TOTAL:	/* リスト集計（概観帳票・集約項目用）	*/
                                eRet = OutputListPdf(cJobDetailedInfo);
                                break;
                            default:
                                continue;
                        }

                        // 集計表のPdf出力の場合存在しない場合の初期化出力は行わない
                        if (eRet != CJobInfo.EErrCode_Execute.SUCCESS)
                        {
                            WriteJobDetailedLog(
                                "エラー"
                                , "エラーが発生した為、PDF出力を中断します。"
                                , 60);
                            break;
                        }
                        #endregion 
                    }

                    //バックアップ世代設定情報に従って、バックアップ処理もしくはファイル縮退処理を行う。
                    CFileBackupSettingInfo.ExecuteFileBackup(
                        CLogInfo.EServerModuleName.dnepOutput
                        , CFileBackupSettingInfo.EFileBackupTarget.AfterJob
                        , JobInfo
                        , new CFileBackupSettingInfo.DPugLog(WriteJobDetailedLog));
                    break;
                }
            }
            catch (Exception Exc)
            {
                string strMessage = "";
                string strExceptionMsg = "";
                if (CCommon.GetLastExceptionMessageForServer(Exc, out strExceptionMsg))
                    strMessage = string.Format("PDF出力中に例外が発生しました。\r\n\r\n{0}", strExceptionMsg);
                else
                    strMessage = string.Format("PDF出力中に例外が発生しました。\r\n\r\n{0}", CEventLog.MakeExceptionMessage(Exc));

                WriteJobDetailedLog(
                    "エラー"
                    , strMessage
                    , 60);

                eRet = CJobInfo.EErrCode_Execute.EXCEPTION_INVALID;
            }
            finally
            {
                WriteJobDetailedLog(
                     "情報"
                     , "PDF出力を終了します。"
                     , 30);
            }
            return eRet;
        }

        /// <summary>
        /// CExportPdfDetailedInfo→CPrintSettingInfo
        /// (SetSettingFuncPdf2 で移植) 
        /// </summary>
        /// <param name="cJobDetailedInfo"></param>
        /// <returns></returns>
        private CPrintSettingInfo ConvercJobDetailedInfo2PrintSettingInfo(CExportPdfDetailedInfo cJobDetailedInfo)
        {
            // The method returns null when the type is not a PDF kind or a helper load fails;
            // otherwise it returns a fully filled settings object.
            CPrintSettingInfo cPrintSettingInfo = new CPrintSettingInfo();

            // Both cross kinds map to CROSS and the four list kinds to LIST. The express kind is
            // set first because SetTemplateInfo picks its sum table from it.
            switch (cJobDetailedInfo.TeikeiType)
            {
                case CImportHelper.ETeikeiType.TEIKEI_PDF_CROSS:			 /* クロス集計（標準帳票）		*/
                case CImportHelper.ETeikeiType.TEIKEI_PRINT_CROSS:			 /* クロス集計（概観帳票）		*/
                    cPrintSettingInfo.ExpressKind = CImportHelper.EExpressKind.EXPRESS_KIND_CROSS;
                    break;

                case CImportHelper.ETeikeiType.TEIKEI_PDF_LIST_TRANS:			/* リスト集計（標準帳票）		*/
                case CImportHelper.ETeikeiType.TEIKEI_PRINT_LIST_TRANS:			/* リスト集計（概観帳票）		*/
                case CImportHelper.ETeikeiType.TEIKEI_PDF_LIST_TOTAL:			/* リスト集計（標準帳票・集約項目用）	*/
                case CImportHelper.ETeikeiType.TEIKEI_PRINT_LIST_TOTAL:			/* リスト集計（概観帳票・集約項目用）	*/
                    cPrintSettingInfo.ExpressKind = CImportHelper.EExpressKind.EXPRESS_KIND_LIST;
                    // List output also needs hierarchy information; if it cannot be read, the
                    // method returns null.
                    if (false == CPrintSettingInfo.GetListGetHierarchyInfo(cPrintSettingInfo))
                        return null;
                    break;

                // Any other type returns null before the helper is touched.
                default: return null;
            }

            // CTemplateInfo.Load() 後にデータを吸い上げる
            SetTemplateInfo(cPrintSettingInfo);

            // 集計表用ヘルパー
            if (!CPrintSettingInfo.LoadHelperInfo(cPrintSettingInfo))
                return null;

            // Already absolute, because ExecutePdf rewrote PathExport before calling the output
            // methods.
            cPrintSettingInfo.PdfFilePath = cJobDetailedInfo.PathExport;
            cPrintSettingInfo.PaperForm = cJobDetailedInfo.PaperForm;
            // 設定項目
            cPrintSettingInfo.IsEnableSecurity = (cJobDetailedInfo.SettingSecure == CExportPdfDetailedInfo.ESettingSecure.DO) ? true : false;

            // DO takes the job-level pair that ExecutePdf copied into the detail; any other value
            // takes the template's own owner and user passwords.
            if (cJobDetailedInfo.ApplyDefaultPassword == CExportFileInfo.EApplyDefaultPassword.DO)
            {
                cPrintSettingInfo.OwnerPassword = cJobDetailedInfo.DefaultOwnerPassword;
                cPrintSettingInfo.UserPassword = cJobDetailedInfo.DefaultUserPassword;
            }
            else
            {
                cPrintSettingInfo.OwnerPassword = cJobDetailedInfo.OwnerPassword;
                cPrintSettingInfo.UserPassword = cJobDetailedInfo.UserPassword;
            }
            // Exactly one of the two cryptography flags is true: DEFAULT selects the default one,
            // and every other kind selects the advanced one.
            if (cJobDetailedInfo.EncryptionKind == CExportPdfOptionControl.EEncryptionKind.DEFAULT)
            {
                cPrintSettingInfo.IsDefaultCryptography = true;
                cPrintSettingInfo.IsAdvanceCryptography = false;
            }
            else
            {
                cPrintSettingInfo.IsDefaultCryptography = false;
                cPrintSettingInfo.IsAdvanceCryptography = true;
            }

            // Copy, edit and print are each allowed only for YES.
            cPrintSettingInfo.CanCopy = (cJobDetailedInfo.CanCopy == CExportPdfDetailedInfo.EPermit.YES) ? true : false;
            cPrintSettingInfo.CanEdit = (cJobDetailedInfo.CanEdit == CExportPdfDetailedInfo.EPermit.YES) ? true : false;
            cPrintSettingInfo.CanPrint = (cJobDetailedInfo.CanPrint == CExportPdfDetailedInfo.EPermit.YES) ? true : false;
            // Title, creator, subject and keyword are copied as they are.
            cPrintSettingInfo.Title = cJobDetailedInfo.Title;
            cPrintSettingInfo.Creator = cJobDetailedInfo.Creator;
            cPrintSettingInfo.Subject = cJobDetailedInfo.Subject;
            cPrintSettingInfo.Keyword = cJobDetailedInfo.Keyword;

            return cPrintSettingInfo;
        }
        /// <summary>
        /// クロス集計表PDF出力
        /// </summary>
        /// <param name="cJobDetailedInfo"></param>
        /// <returns></returns>
        private CJobInfo.EErrCode_Execute OutputCrossPdf(CExportPdfDetailedInfo cJobDetailedInfo)
        {
            CJobInfo.EErrCode_Execute eRet = CJobInfo.EErrCode_Execute.EXCEPTION_INVALID;
            // Stays empty and fills the detail slot of the error message.
            string strErrMsg = "";

            try
            {
                // すべての帳票基準情報・出力・表示条件情報・データ・テンプレート情報へのインスタンスを作る
                CImportHelper.hpmSetCrossReportMngrHandler();
                // カレント表基準情報・ファイル出力情報・表示対象情報へのハンドルを初期化する
                CImportHelper.hpmSetCurrentReportMngrHandler(CImportHelper.EExpressKind.EXPRESS_KIND_CROSS);

                // The handler calls above come first; this conversion then calls SetTemplateInfo
                // and CPrintSettingInfo.LoadHelperInfo.
                CPrintSettingInfo cPrintSettingInfo = ConvercJobDetailedInfo2PrintSettingInfo(cJobDetailedInfo);
                if (null == cPrintSettingInfo)
                {
                    // A null settings object is turned into an exception, so it is logged and
                    // returned as FAILED_OutputCrossPdfByException.
                    throw new System.Exception("問題が検出されたため、テンプレート毎の設定情報の取得を中断しました。");
                }
                // The manager is built from the finished settings and writes to PdfFilePath.
                CDrawCrossMngr objCrossOutputMngr = new CDrawCrossMngr(cPrintSettingInfo);

                SCOutputCommon.ERet eMngrRet = objCrossOutputMngr.OutputPdf();
                // ERR_NONE and ERR_NOT_EXIST_DATA count as success; any other code fails.
                if (eMngrRet == SCOutputCommon.ERet.ERR_NONE)
                {
                    eRet = CJobInfo.EErrCode_Execute.SUCCESS;

                    WriteJobDetailedLog(
                        "成功"
                        , string.Format(FORMAT_EXEC_RESULT_SUCCESS, cPrintSettingInfo.PdfFilePath, SCLog.GetFileInfoString(cPrintSettingInfo.PdfFilePath))
                        , 60);
                }
                else if (SCOutputCommon.ERet.ERR_NOT_EXIST_DATA == eMngrRet)
                {
                    eRet = CJobInfo.EErrCode_Execute.SUCCESS;

                    WriteJobDetailedLog(
                        "成功"
                        , string.Format(FORMAT_EXEC_RESULT_NODATA, cPrintSettingInfo.PdfFilePath, SCLog.GetFileInfoString(cPrintSettingInfo.PdfFilePath))
                        , 60);
                }
                else
                {
                    eRet = CJobInfo.EErrCode_Execute.FAILED_OutputCrossPdf;

                    // The return-code slot shows false.ToString() and the detail slot the empty
                    // strErrMsg, so the manager's own code does not appear in this message.
                    WriteJobDetailedLog(
                        "エラー"
                        , string.Format(FORMAT_EXEC_RESULT_ERROR, CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute)), cPrintSettingInfo.PdfFilePath, false.ToString(), strErrMsg)
                        , 60);
                }
            }
            catch (Exception Exc)
            {
                eRet = CJobInfo.EErrCode_Execute.FAILED_OutputCrossPdfByException;

                WriteJobDetailedLog(
                    "エラー"
                    , string.Format("【結果】\r\n{0}\r\n■詳細メッセージ\r\n{1}", CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute)), CEventLog.MakeExceptionMessage(Exc))
                    , 60);
            }
            return eRet;
        }

        /// <summary>
        /// リスト集計表PDF出力
        /// </summary>
        /// <param name="cJobDetailedInfo"></param>
        /// <returns></returns>
        private CJobInfo.EErrCode_Execute OutputListPdf(CExportPdfDetailedInfo cJobDetailedInfo)
        {
            CJobInfo.EErrCode_Execute eRet = CJobInfo.EErrCode_Execute.EXCEPTION_INVALID;
            string strErrMsg = "";
            try
            {
                // すべての帳票基準情報・出力・表示条件情報・データ・テンプレート情報へのインスタンスを作る
                CImportHelper.hpmSetListReportMngrHandler();
                // カレント表基準情報・ファイル出力情報・表示対象情報へのハンドルを初期化する
                CImportHelper.hpmSetCurrentReportMngrHandler(CImportHelper.EExpressKind.EXPRESS_KIND_LIST);

                // The list handlers are set first, in the same order as in the cross variant,
                // before the settings are built.
                CPrintSettingInfo cPrintSettingInfo = ConvercJobDetailedInfo2PrintSettingInfo(cJobDetailedInfo);

                CDrawListMngr objListOutputMngr = new CDrawListMngr(cPrintSettingInfo);

                SCOutputCommon.ERet eMngrRet = objListOutputMngr.OutputPdf();
                // Same success mapping as the cross PDF output.
                if (eMngrRet == SCOutputCommon.ERet.ERR_NONE)
                {
                    eRet = CJobInfo.EErrCode_Execute.SUCCESS;

                    WriteJobDetailedLog(
                        "成功"
                        , string.Format(FORMAT_EXEC_RESULT_SUCCESS, cPrintSettingInfo.PdfFilePath, SCLog.GetFileInfoString(cPrintSettingInfo.PdfFilePath))
                        , 60);
                }
                else if (SCOutputCommon.ERet.ERR_NOT_EXIST_DATA == eMngrRet)
                {
                    eRet = CJobInfo.EErrCode_Execute.SUCCESS;

                    WriteJobDetailedLog(
                        "成功"
                        , string.Format(FORMAT_EXEC_RESULT_NODATA, cPrintSettingInfo.PdfFilePath, SCLog.GetFileInfoString(cPrintSettingInfo.PdfFilePath))
                        , 60);
                }
                else
                {
                    // List failures use the cross PDF failure code.
                    eRet = CJobInfo.EErrCode_Execute.FAILED_OutputCrossPdf;

                    WriteJobDetailedLog(
                        "エラー"
                        , string.Format(FORMAT_EXEC_RESULT_ERROR, CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute)), cPrintSettingInfo.PdfFilePath, false.ToString(), strErrMsg)
                        , 60);
                }
            }
            catch (Exception Exc)
            {
                eRet = CJobInfo.EErrCode_Execute.FAILED_OutputCrossPdfByException;

                WriteJobDetailedLog(
                    "エラー"
                    , string.Format("【結果】\r\n{0}\r\n■詳細メッセージ\r\n{1}", CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute)), CEventLog.MakeExceptionMessage(Exc))
                    , 60);
            }
            return eRet;
        }

        /// <summary>
        /// SetTemplateInfo → PrintSettingInfo
        /// </summary>
        /// <param name="cPrintSettingInfo"></param>
        public void SetTemplateInfo(CPrintSettingInfo cPrintSettingInfo)
        {

            CImportHelper.ESumTable eScope;
            // The cross kind uses the cross sum table; every other kind, list included, uses the
            // list table.
            if (cPrintSettingInfo.ExpressKind == CImportHelper.EExpressKind.EXPRESS_KIND_CROSS)
                eScope = CImportHelper.ESumTable.SUMTABLE_CROSS;
            else
                eScope = CImportHelper.ESumTable.SUMTABLE_LIST;

            // 集計対象表の集計元項目情報を収集する
            CImportHelper.hsmCollectSumTableInfoForReport(eScope);

            // テンプレートの既定値設定がページ送り項目用
            CImportHelper.hpmSetTemplateInfo(
            CImportHelper.ETemplateInfoKind.TEMPLATE_INFO_KIND_FEED_COLUMN
            , CPrintSettingInfo.GetFeedPageColum(cPrintSettingInfo)
            );

            // PDFレポートビューワーではコメント欄は表示しないようにする
            CImportHelper.hpmSetTemplateInfo(
                CImportHelper.ETemplateInfoKind.TEMPLATE_INFO_KIND_SUM_FORM_COMMENT
                , ""
            );

            // The view type and template version entries are also set to empty strings.
            CImportHelper.hpmSetTemplateInfo(
            CImportHelper.ETemplateInfoKind.TEMPLATE_INFO_KIND_VIEW_TYPE
            , ""
            );

            CImportHelper.hpmSetTemplateInfo(
            CImportHelper.ETemplateInfoKind.TEMPLATE_INFO_KIND_TEMPLATE_VERSION
            , ""
            );

            // 日時
            CImportHelper.hpmSetFileCreateTime((short)m_cFileInfo.CreationTime.DayOfWeek, (short)m_cFileInfo.CreationTime.Year, (short)m_cFileInfo.CreationTime.Month, (short)m_cFileInfo.CreationTime.Day, (short)m_cFileInfo.CreationTime.Hour, (short)m_cFileInfo.CreationTime.Minute, (short)m_cFileInfo.CreationTime.Second, (short)m_cFileInfo.CreationTime.Millisecond);
            // The update time is passed like the creation time above, both from m_cFileInfo set by
            // PrologueReadTheSourceData; a null field makes them throw. Each part is cast to
            // short, DayOfWeek passes its enum value (0 for Sunday to 6 for Saturday), and
            // Millisecond is 0 to 999.
            CImportHelper.hpmSetFileUpdateTime((short)m_cFileInfo.LastWriteTime.DayOfWeek, (short)m_cFileInfo.LastWriteTime.Year, (short)m_cFileInfo.LastWriteTime.Month, (short)m_cFileInfo.LastWriteTime.Day, (short)m_cFileInfo.LastWriteTime.Hour, (short)m_cFileInfo.LastWriteTime.Minute, (short)m_cFileInfo.LastWriteTime.Second, (short)m_cFileInfo.LastWriteTime.Millisecond);

            // 部門マスタ関係
            CImportHelper.hpmSetTemplateInfo(
                CImportHelper.ETemplateInfoKind.TEMPLATE_INFO_KIND_DEPARTMENT_MASTER_IDX
                , ""
            );
            // The department master name and comment are cleared like the index.
            CImportHelper.hpmSetTemplateInfo(
                CImportHelper.ETemplateInfoKind.TEMPLATE_INFO_KIND_DEPARTMENT_MASTER_NAME
                , ""
            );
            CImportHelper.hpmSetTemplateInfo(
                CImportHelper.ETemplateInfoKind.TEMPLATE_INFO_KIND_DEPARTMENT_MASTER_CMT
                , ""
            );

            // アクセス中データ
            CImportHelper.hpmSetTemplateInfo(
                CImportHelper.ETemplateInfoKind.TEMPLATE_INFO_KIND_FILE_NAME
                , m_cFileInfo.Name
            );

            // The full path of the source opened for this job; the entry before it carries only
            // the file name.
            CImportHelper.hpmSetTemplateInfo(
                CImportHelper.ETemplateInfoKind.TEMPLATE_INFO_KIND_FILE_PATH
                , m_cFileInfo.FullName
            );
        }

        #endregion
        #region HTML出力

        /// <summary>
        /// HTML出力処理
        /// </summary>
        /// <returns></returns>
        private CJobInfo.EErrCode_Execute ExecuteHtml()
        {
            CJobInfo.EErrCode_Execute eRet = CJobInfo.EErrCode_Execute.NOT_DEFINED;

            //パラメータ情報格納用オブジェクトの宣言
            CExportHtmlInfo JobInfo = new CExportHtmlInfo(m_SvrDataMngr.System);

            try
            {
                while (true)
                {
                    WriteJobDetailedLog(
                        "情報"
                        , "HTML出力を開始します。"
                        , 30);

                    //xmlファイルの読込みに失敗した場合、エラーログ出力後、アベンド
                    if (!JobInfo.ReadParamFile(m_strPathParam))
                    {
                        eRet = CJobInfo.EErrCode_Execute.FAILED_ReadParamFile;
                        break;
                    }

                    // Same fields as the CSV dump.
                    WriteJobDetailedLog(
                        "情報"
                        , string.Format(
                            "【ジョブ情報詳細】" +
                            "\r\n■ジョブ実行ID" +
                            "\r\n{0}" +
                            "\r\n■基ファイル" +
                            "\r\n{1}" +
                            "\r\n■件数指定" +
                            "\r\n{2}" +
                            "\r\n■テンプレートファイル" +
                            "\r\n{3}" +
                            "\r\n■親プロセス" +
                            "\r\n{4}" +
                            "\r\n■実行モード" +
                            "\r\n{5}",
                            JobInfo.JobExecuteID,
                            JobInfo.PathSource,
                            JobInfo.DataCount,
                            JobInfo.PathTheme,
                            JobInfo.ParentProcessType.ToString(),
                            CCommon.GetEnumMessage(JobInfo.ExecMode, typeof(CExportFileInfo.EExecMode))
                        )
                        , 100);

                    // 出力処理の共通処理
                    eRet = ExecuteCommon(JobInfo);
                    if (eRet != CJobInfo.EErrCode_Execute.SUCCESS)
                        break;

                    //集計表データのチェック
                    eRet = CheckSorceDataInfo();
                    if (eRet != CJobInfo.EErrCode_Execute.SUCCESS)
                        break;

                    // テンプレート実行
                    CImportHelper.EStageErr eStageErr;
                    #region 変動形式のテンプレートを作成(ディレクトリ相違前提なので移動で問題なし)
                    // Missing HTML targets get default entries in FolderWEB, named from the
                    // template with .html.
                    if (JobInfo.ExecuteNewTemplate)
                    {
                        //未作成の集計表(変動形式)の追加作成
                        for (int i = 0; i < m_TemplateMngr.TemplateCount; i++)
                        {
                            if (!JobInfo.ExportHtmlDetailedInfo.ContainsKey(m_TemplateMngr[i]))
                            {
                                uint unId = m_TemplateMngr[i];
                                if (m_TemplateMngr.ContainsTemplateInfo(unId))
                                {
                                    CTemplateInfo info = m_TemplateMngr[unId];
                                    if (!CTemplateInfo.IsTargetTemplate(CTemplateInfo.EOutputMode.HTML, info.Type))
                                        continue;
                                    CExportHtmlDetailedInfo item = new CExportHtmlDetailedInfo();
                                    item.TeikeiType = info.Type;
                                    item.SystemInfo = m_SvrDataMngr.System;

                                    item.ID = unId;
                                    item.IsExport = true;
                                    item.PathExport = Path.Combine(m_SvrDataMngr.System.FolderWEB, CExportFileInfo.GetValidFileName(info.Name) + ".html");
                                    JobInfo.ExportHtmlDetailedInfo.Add(unId, item);
                                }
                            }
                        }
                    }
                    #endregion 変動形式の集計表を作成(ディレクトリ相違前提なので移動で問題なし)
                    // An empty detail list, after any defaults, fails before the backup step.
                    if (JobInfo.ExportHtmlDetailedInfo.Count <= 0)
                    {
                        eRet = CJobInfo.EErrCode_Execute.NOT_FOUND_EXECUTE_THEME;
                        break;
                    }

                    #region バックアップ処理
                    JobInfo.FileBackupSettingInfo.DefaultFileBackupSettingInfo = (CFileBackupSettingInfo)m_SvrDataMngr.Option.FileBackupSettingInfo.DeepCopy();
                    // The before-job backup runs every time for HTML output.
                    CFileBackupSettingInfo.ExecuteFileBackup(
                        CLogInfo.EServerModuleName.dnepOutput
                        , CFileBackupSettingInfo.EFileBackupTarget.BeforeJob
                        , JobInfo
                        , new CFileBackupSettingInfo.DPugLog(WriteJobDetailedLog));
                    #endregion

                    for (int index = 0; index < m_TemplateMngr.TemplateCount; index++)
                    {
                        #region 対応するテンプレートのHtml出力要/不要チェック
                        CExportHtmlDetailedInfo cJobDetailedInfo = null;
                        uint unId = m_TemplateMngr[index];
                        if (JobInfo.ExportHtmlDetailedInfo.ContainsKey(unId))
                            cJobDetailedInfo = JobInfo.ExportHtmlDetailedInfo[unId];
                        else
                            continue;

                        #region Html出力条件チェック
                        if (!cJobDetailedInfo.IsExport)
                        {
                            //テンプレートのスキップ
                            WriteJobDetailedLog(
                                "警告"
                                , string.Format("テンプレートID：{0} は、出力対象に設定されていないためスキップします。", cJobDetailedInfo.ID)
                                , 60);
                            continue;
                        }
                        if (!CTemplateInfo.IsTargetTemplate(CTemplateInfo.EOutputMode.HTML, cJobDetailedInfo.TeikeiType))
                        {
                            //テンプレートのスキップ
                            WriteJobDetailedLog(
                                "情報"
                                , string.Format("テンプレートID：{0} は、HTML出力対象外のテンプレートのためスキップします。", cJobDetailedInfo.ID)
                                , 60);
                            continue;
                        }
                        if (!m_TemplateMngr.ContainsTemplateInfo(cJobDetailedInfo.ID))
                        {
                            //テンプレートのスキップ
                            WriteJobDetailedLog(
                                "警告"
                                , string.Format("テンプレートID：{0} は、対応したテンプレートが存在しないためスキップします。", cJobDetailedInfo.ID)
                                , 60);
                            continue;
                        }
                        #endregion
                        #endregion

                        #region テンプレートの実行
                        CTemplateInfo cTemplateInfo = m_TemplateMngr[cJobDetailedInfo.ID];

                        //実行の最終チェック
                        if (!CTemplateInfo.IsTargetTemplate(CTemplateInfo.EOutputMode.HTML, cTemplateInfo.Type))
                        {
                            //テンプレートのスキップ
                            WriteJobDetailedLog(
                                "警告"
                                , string.Format("テンプレートID：{0} は、HTML出力対象外のテンプレートに変更されたため、スキップします。", cJobDetailedInfo.ID)
                                , 90);
                            continue;
                        }

                        //テンプレートの実行開始
                        WriteJobDetailedLog(
                            "情報"
                            , string.Format("{0} テンプレート：{1} を実行します。\r\n{2}", cTemplateInfo.TypeString, cTemplateInfo.Name, cJobDetailedInfo.GetDetailedInfoString())
                            , 60);
                        
                        
                        // Checks the folder of the absolute path; the output methods then write to
                        // cJobDetailedInfo.PathExport.
                        if (!CheckOutputFolder(JobInfo.FuncKind, cJobDetailedInfo.PathExport_Absolute))
                        {
                            eRet = CJobInfo.EErrCode_Execute.NOT_FOUND_EXPORT_DIRECTORY;
                            // Leaves only the template loop; the after-job backup still runs.
                            break;
                        }

                        //集計処理の共通処理
                        eRet = ExecTeikei(cJobDetailedInfo.ID, cTemplateInfo, out eStageErr);
                        if (eRet != CJobInfo.EErrCode_Execute.SUCCESS)
                            break;

                        // テンプレート有効性チェック後に出力先Htmlファイルをチェック
                        switch (cJobDetailedInfo.TeikeiType)
                        {
                            // Cross tables and cross charts have separate writers, as do list
                            // tables and list charts; other types continue without output or a CSS
                            // copy.
                            case CImportHelper.ETeikeiType.TEIKEI_CROSS:		   /* クロス集計	*/
                                eRet = OutputCrossHtml(cJobDetailedInfo);
                                break;
                            case CImportHelper.ETeikeiType.TEIKEI_LIST_TRANS:		/* リスト集計	*/
                            case CImportHelper.ETeikeiType.TEIKEI_LIST_TOTAL:		/* リスト集計		*/
                                eRet = OutputListHtml(cJobDetailedInfo);
                                break;
                            case CImportHelper.ETeikeiType.TEIKEI_CHART_CROSS:	/* クロスグラフ表	*/
                                eRet = OutputCrossChart(cJobDetailedInfo);
                                break;
                            case CImportHelper.ETeikeiType.TEIKEI_CHART_LIST_TRANS:	/* リストグラフ表	*/
                            case CImportHelper.ETeikeiType.TEIKEI_CHART_LIST_TOTAL:	/* リストグラフ表	*/
                                eRet = OutputListChart(cJobDetailedInfo);
                                break;
                            default:
                                continue;
                        }

                        // 集計表のHtml出力の場合存在しない場合の初期化出力は行わない
                        if (eRet != CJobInfo.EErrCode_Execute.SUCCESS)
                        {
                            // A failure stops the loop here. After each success, the template's
                            // CSS file is copied next to its output.
                            WriteJobDetailedLog(
                                "エラー"
                                , "エラーが発生した為、HTML出力を中断します。"
                                , 60);
                            break;
                        }

                        // CSSファイルのコピー
                        CopyHtmlCSS(cJobDetailedInfo);
                        #endregion 
                    }

                    //バックアップ世代設定情報に従って、バックアップ処理もしくはファイル縮退処理を行う。
                    CFileBackupSettingInfo.ExecuteFileBackup(
                        CLogInfo.EServerModuleName.dnepOutput
                        , CFileBackupSettingInfo.EFileBackupTarget.AfterJob
                        , JobInfo
                        , new CFileBackupSettingInfo.DPugLog(WriteJobDetailedLog));
                    break;
                }
            }
            catch (Exception Exc)
            {
                string strMessage = "";
                string strExceptionMsg = "";
                if (CCommon.GetLastExceptionMessageForServer(Exc, out strExceptionMsg))
                    strMessage = string.Format("HTML出力中に例外が発生しました。\r\n\r\n{0}", strExceptionMsg);
                else
                    strMessage = string.Format("HTML出力中に例外が発生しました。\r\n\r\n{0}", CEventLog.MakeExceptionMessage(Exc));

                WriteJobDetailedLog(
                    "エラー"
                    , strMessage
                    , 60);

                eRet = CJobInfo.EErrCode_Execute.EXCEPTION_INVALID;
            }
            finally
            {
                WriteJobDetailedLog(
                     "情報"
                     , "HTML出力を終了します。"
                     , 30);
            }
            return eRet;
        }

        /// <summary>
        /// クロス集計表HTML出力
        /// </summary>
        /// <param name="cJobDetailedInfo"></param>
        /// <returns></returns>
        private CJobInfo.EErrCode_Execute OutputCrossHtml(CExportHtmlDetailedInfo cJobDetailedInfo)
        {
            // Writes one cross table as HTML. Hierarchy output is refused with
            // HTML_NOT_SUPPORT_NEW_SETTING.
            CJobInfo.EErrCode_Execute eRet = CJobInfo.EErrCode_Execute.EXCEPTION_INVALID;

            try
            {
                CCrossOutputMngr cCrossOutputMngr = new CCrossOutputMngr();

                #region HTML出力
                // Continuation is on only for DO.
                cCrossOutputMngr.Continuation = (cJobDetailedInfo.ContinuousDisplayDataFlag == CExportFileInfo.EContinuousDisplayDataFlag.DO) ? true : false;
                // Only the CSS file name is given; CopyHtmlCSS later copies the file into the
                // HTML's folder under that same name.
                cCrossOutputMngr.CssFilePath = Path.GetFileName(cJobDetailedInfo.PathCss_Absolute);

                SetExportOption(cCrossOutputMngr, cJobDetailedInfo.ExportOption);
                SetExportCrossOptionForCooperation(cCrossOutputMngr, cJobDetailedInfo.ExportCrossOptionForCooperation);

                // 階層一括出力ではない
                if (CExportFileInfo.EExportHierarchyKind.BELONGTO_TOTAL_TABLE == cJobDetailedInfo.HierarchyKind)
                {
                    SCOutputCommon.ERet eCrossRet = cCrossOutputMngr.OutPutToHTML(cJobDetailedInfo.PathExport);
                    // ERR_NONE and ERR_NOT_EXIST_DATA count as success; any other code fails.
                    if (eCrossRet == SCOutputCommon.ERet.ERR_NONE)
                    {
                        eRet = CJobInfo.EErrCode_Execute.SUCCESS;

                        WriteJobDetailedLog(
                            "成功"
                            , string.Format(FORMAT_EXEC_RESULT_SUCCESS, cJobDetailedInfo.PathExport, SCLog.GetFileInfoString(cJobDetailedInfo.PathExport))
                            , 60);
                    }
                    else if (SCOutputCommon.ERet.ERR_NOT_EXIST_DATA == eCrossRet)
                    {
                        eRet = CJobInfo.EErrCode_Execute.SUCCESS;

                        WriteJobDetailedLog(
                            "成功"
                            , string.Format(FORMAT_EXEC_RESULT_NODATA, cJobDetailedInfo.PathExport, SCLog.GetFileInfoString(cJobDetailedInfo.PathExport))
                            , 60);
                    }
                    else
                    {
                        eRet = CJobInfo.EErrCode_Execute.FAILED_OutputCrossHtml;

                        WriteJobDetailedLog(
                            "エラー"
                            , string.Format(FORMAT_EXEC_RESULT_ERROR
                            , CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute))
                            , cJobDetailedInfo.PathExport
                            , eCrossRet
                            , cCrossOutputMngr.ErrorMessage)
                            , 60);
                    }
                }
                else
                {
                    // 階層一括出力には未対応

                    eRet = CJobInfo.EErrCode_Execute.HTML_NOT_SUPPORT_NEW_SETTING;

                    // The return-code slot holds eRet itself and the detail is empty, since no
                    // manager call was made.
                    WriteJobDetailedLog(
                            "エラー"
                            , string.Format(FORMAT_EXEC_RESULT_ERROR
                            , CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute))
                            , cJobDetailedInfo.PathExport
                            , eRet
                            , "")
                            , 60);

                }
                #endregion
            }
            catch (Exception Exc)
            {
                eRet = CJobInfo.EErrCode_Execute.FAILED_OutputCrossHtmlByException;

                WriteJobDetailedLog(
                    "エラー"
                    , string.Format("【結果】\r\n{0}\r\n■詳細メッセージ\r\n{1}", CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute)), CEventLog.MakeExceptionMessage(Exc))
                    , 60);
            }
            return eRet;
        }

        /// <summary>
        /// リスト集計表HTML出力
        /// </summary>
        /// <param name="cJobDetailedInfo"></param>
        /// <returns></returns>
        private CJobInfo.EErrCode_Execute OutputListHtml(CExportHtmlDetailedInfo cJobDetailedInfo)
        {
            CJobInfo.EErrCode_Execute eRet = CJobInfo.EErrCode_Execute.EXCEPTION_INVALID;

            try
            {
                CListOutputMngr cListOutputMngr = new CListOutputMngr();

                #region HTML出力
                // Same CSS-name handling as the cross HTML output. List output has no hierarchy
                // option, so it always writes.
                cListOutputMngr.CssFilePath = Path.GetFileName(cJobDetailedInfo.PathCss_Absolute);
                cListOutputMngr.OmitRepetition = (cJobDetailedInfo.ExcludeSameDataFlag == CExportFileInfo.EExcludeSameDataFlag.DO) ? true : false;

                SetExportOption(cListOutputMngr, cJobDetailedInfo.ExportOption);
                SetExportListOptionForCooperation(cListOutputMngr, cJobDetailedInfo.ExportListOptionForCooperation);

                SCOutputCommon.ERet eListRet = cListOutputMngr.OutPutToHTML(cJobDetailedInfo.PathExport);
                if (eListRet == SCOutputCommon.ERet.ERR_NONE)
                {
                    eRet = CJobInfo.EErrCode_Execute.SUCCESS;

                    WriteJobDetailedLog(
                        "成功"
                        , string.Format(FORMAT_EXEC_RESULT_SUCCESS, cJobDetailedInfo.PathExport, SCLog.GetFileInfoString(cJobDetailedInfo.PathExport))
                        , 60);
                }
                else if (SCOutputCommon.ERet.ERR_NOT_EXIST_DATA == eListRet)
                {
                    eRet = CJobInfo.EErrCode_Execute.SUCCESS;

                    WriteJobDetailedLog(
                        "成功"
                        , string.Format(FORMAT_EXEC_RESULT_NODATA, cJobDetailedInfo.PathExport, SCLog.GetFileInfoString(cJobDetailedInfo.PathExport))
                        , 60);
                }
                else
                {
                    // List failures use the cross HTML failure code.
                    eRet = CJobInfo.EErrCode_Execute.FAILED_OutputCrossHtml;

                    WriteJobDetailedLog(
                        "エラー"
                        , string.Format(FORMAT_EXEC_RESULT_ERROR
                        , CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute))
                        , cJobDetailedInfo.PathExport
                        , eListRet
                        , cListOutputMngr.ErrorMessage)
                        , 60);
                }
                #endregion
            }
            catch (Exception Exc)
            {
                eRet = CJobInfo.EErrCode_Execute.FAILED_OutputCrossHtmlByException;

                WriteJobDetailedLog(
                    "エラー"
                    , string.Format("【結果】\r\n{0}\r\n■詳細メッセージ\r\n{1}", CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute)), CEventLog.MakeExceptionMessage(Exc))
                    , 60);
            }
            return eRet;
        }

        /// <summary>
        /// クロス集計表HTML出力
        /// </summary>
        /// <param name="cJobDetailedInfo"></param>
        /// <returns></returns>
        private CJobInfo.EErrCode_Execute OutputCrossChart(CExportHtmlDetailedInfo cJobDetailedInfo)
        {
            CJobInfo.EErrCode_Execute eRet = CJobInfo.EErrCode_Execute.EXCEPTION_INVALID;

            try
            {
                CCrossOutputMngr cCrossOutputMngr = new CCrossOutputMngr();

                #region HTML出力

                SetExportOption(cCrossOutputMngr, cJobDetailedInfo.ExportOption);
                SetExportCrossOptionForCooperation(cCrossOutputMngr, cJobDetailedInfo.ExportCrossOptionForCooperation);

                // 階層一括出力ではない
                if (CExportFileInfo.EExportHierarchyKind.BELONGTO_TOTAL_TABLE == cJobDetailedInfo.HierarchyKind)
                {
                    // Starts at ERR_OUTPUT; both steps below overwrite it.
                    SCOutputCommon.ERet eCrossRet = SCOutputCommon.ERet.ERR_OUTPUT;

                    // Single pass. The break after the HTML step skips the image when the HTML
                    // step did not return ERR_NONE.
                    while(true)
                    {
                        //【Advance】集計表プレビューデータのチェック（#780260
                        string strPngPath = Path.ChangeExtension(cJobDetailedInfo.PathExport, ".png");
                        // The HTML refers to the image by name only, so out\chart.html leads to
                        // chart.png written beside it.
                        string strPngName = Path.GetFileName(strPngPath);
                        eCrossRet = cCrossOutputMngr.OutPutToHTMLforChart(cJobDetailedInfo.PathExport, strPngName);
                        if (SCOutputCommon.ERet.ERR_NONE != eCrossRet)
                            break;

                        // The image is a PNG sized by Option.DisplaySizeFixed at the same path
                        // with .png, and its result decides the outcome.
                        eCrossRet = cCrossOutputMngr.OutPutToChart(Path.ChangeExtension(cJobDetailedInfo.PathExport, ".png"), m_SvrDataMngr.Option.DisplaySizeFixed.Width, m_SvrDataMngr.Option.DisplaySizeFixed.Height, ImageFormat.Png);
                        break;
                    }
                    // ERR_NOT_EXIST_DATA from the HTML step also counts as success, even though
                    // the image was then not written.
                    if (eCrossRet == SCOutputCommon.ERet.ERR_NONE)
                    {
                        eRet = CJobInfo.EErrCode_Execute.SUCCESS;

                        WriteJobDetailedLog(
                            "成功"
                            , string.Format(FORMAT_EXEC_RESULT_SUCCESS, cJobDetailedInfo.PathExport, SCLog.GetFileInfoString(cJobDetailedInfo.PathExport))
                            , 60);
                    }
                    else if (SCOutputCommon.ERet.ERR_NOT_EXIST_DATA == eCrossRet)
                    {
                        eRet = CJobInfo.EErrCode_Execute.SUCCESS;

                        WriteJobDetailedLog(
                            "成功"
                            , string.Format(FORMAT_EXEC_RESULT_NODATA, cJobDetailedInfo.PathExport, SCLog.GetFileInfoString(cJobDetailedInfo.PathExport))
                            , 60);
                    }
                    else
                    {
                        eRet = CJobInfo.EErrCode_Execute.FAILED_OutputCrossHtml;

                        WriteJobDetailedLog(
                            "エラー"
                            , string.Format(FORMAT_EXEC_RESULT_ERROR
                            , CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute))
                            , cJobDetailedInfo.PathExport
                            , eCrossRet
                            , cCrossOutputMngr.ErrorMessage)
                            , 60);
                    }
                }
                else
                {
                    // 階層一括出力には未対応

                    eRet = CJobInfo.EErrCode_Execute.HTML_NOT_SUPPORT_NEW_SETTING;

                    WriteJobDetailedLog(
                            "エラー"
                            , string.Format(FORMAT_EXEC_RESULT_ERROR
                            , CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute))
                            , cJobDetailedInfo.PathExport
                            , eRet
                            , "")
                            , 60);

                }
                #endregion
            }
            catch (Exception Exc)
            {
                eRet = CJobInfo.EErrCode_Execute.FAILED_OutputCrossHtmlByException;

                WriteJobDetailedLog(
                    "エラー"
                    , string.Format("【結果】\r\n{0}\r\n■詳細メッセージ\r\n{1}", CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute)), CEventLog.MakeExceptionMessage(Exc))
                    , 60);
            }
            return eRet;
        }

        /// <summary>
        /// リスト集計表HTML出力
        /// </summary>
        /// <param name="cJobDetailedInfo"></param>
        /// <returns></returns>
        private CJobInfo.EErrCode_Execute OutputListChart(CExportHtmlDetailedInfo cJobDetailedInfo)
        {
            CJobInfo.EErrCode_Execute eRet = CJobInfo.EErrCode_Execute.EXCEPTION_INVALID;

            try
            {
                CListOutputMngr cListOutputMngr = new CListOutputMngr();

                #region HTML出力

                SetExportOption(cListOutputMngr, cJobDetailedInfo.ExportOption);
                SetExportListOptionForCooperation(cListOutputMngr, cJobDetailedInfo.ExportListOptionForCooperation);
                // Same ERR_OUTPUT start and two-step order as the cross chart; here each step has
                // its own break.
                SCOutputCommon.ERet eListRet = SCOutputCommon.ERet.ERR_OUTPUT;

                while (true)
                {
                    // 【Advance】集計表プレビューデータのチェック（#780260
                    string strPngPath = Path.ChangeExtension(cJobDetailedInfo.PathExport, ".png");
                    string strPngName = Path.GetFileName(strPngPath);
                    eListRet = cListOutputMngr.OutPutToHTMLforChart(cJobDetailedInfo.PathExport, strPngName);
                    if (SCOutputCommon.ERet.ERR_NONE != eListRet)
                        break;

                    eListRet = cListOutputMngr.OutPutToChart(Path.ChangeExtension(cJobDetailedInfo.PathExport, ".png"), m_SvrDataMngr.Option.DisplaySizeFixed.Width, m_SvrDataMngr.Option.DisplaySizeFixed.Height, ImageFormat.Png);
                    if (SCOutputCommon.ERet.ERR_NONE != eListRet)
                        break;

                    break;
                }
                // Success mapping as in the cross chart.
                if (eListRet == SCOutputCommon.ERet.ERR_NONE)
                {
                    eRet = CJobInfo.EErrCode_Execute.SUCCESS;

                    WriteJobDetailedLog(
                        "成功"
                        , string.Format(FORMAT_EXEC_RESULT_SUCCESS, cJobDetailedInfo.PathExport, SCLog.GetFileInfoString(cJobDetailedInfo.PathExport))
                        , 60);
                }
                else if (SCOutputCommon.ERet.ERR_NOT_EXIST_DATA == eListRet)
                {
                    eRet = CJobInfo.EErrCode_Execute.SUCCESS;

                    WriteJobDetailedLog(
                        "成功"
                        , string.Format(FORMAT_EXEC_RESULT_NODATA, cJobDetailedInfo.PathExport, SCLog.GetFileInfoString(cJobDetailedInfo.PathExport))
                        , 60);
                }
                else
                {
                    eRet = CJobInfo.EErrCode_Execute.FAILED_OutputCrossHtml;

                    WriteJobDetailedLog(
                        "エラー"
                        , string.Format(FORMAT_EXEC_RESULT_ERROR
                        , CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute))
                        , cJobDetailedInfo.PathExport
                        , eListRet
                        , cListOutputMngr.ErrorMessage)
                        , 60);
                }
                #endregion
            }
            catch (Exception Exc)
            {
                eRet = CJobInfo.EErrCode_Execute.FAILED_OutputCrossHtmlByException;

                WriteJobDetailedLog(
                    "エラー"
                    , string.Format("【結果】\r\n{0}\r\n■詳細メッセージ\r\n{1}", CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute)), CEventLog.MakeExceptionMessage(Exc))
                    , 60);
            }
            return eRet;
        }

        /// <summary>
        /// SCHtml.cs::CopyHTML()
        /// </summary>
        /// <param name="cJobDetailedInfo"></param>
        private void CopyHtmlCSS(CExportHtmlDetailedInfo cJobDetailedInfo)
        {
            try
            {
                // A missing source CSS returns quietly, and the template still counts as written.
                if (!File.Exists(cJobDetailedInfo.PathCss_Absolute))
                    return;

                string srcCssFilePath = cJobDetailedInfo.PathCss_Absolute;

                //コピー先フルパス
                string htmlDir = Path.GetDirectoryName(cJobDetailedInfo.PathExport_Absolute);
                string cssFileName = Path.GetFileName(srcCssFilePath);
                // The destination is the HTML file's folder plus the CSS file name, the same name
                // that OutputCrossHtml and OutputListHtml pass to their managers.
                string dstCssFilePath = Path.Combine(htmlDir, cssFileName);

                //同名のファイルが存在しているか
                if (File.Exists(dstCssFilePath))
                {
                    //ファイルの日付を比較して古かったら、コピーしない。
                    FileInfo srcCssFile = new FileInfo(srcCssFilePath);
                    FileInfo dstCssFile = new FileInfo(dstCssFilePath);

                    // Overwrites only when the source is strictly newer; an equal or older
                    // timestamp keeps the existing file.
                    if (srcCssFile.LastWriteTime > dstCssFile.LastWriteTime)
                        File.Copy(srcCssFilePath, dstCssFilePath, true);
                }
                else
                {
                    // A plain copy when the destination is absent.
                    File.Copy(srcCssFilePath, dstCssFilePath);
                }
            }
            catch (Exception Exc)
            {
                // Any failure is only a warning, and the HTML branch goes on with the next
                // template.
                WriteJobDetailedLog(
                    "警告"
                    , string.Format("問題が検出されたため、CSSファイルのコピーを中断しました。\r\n\r\n■詳細メッセージ\r\n{0}", CEventLog.MakeExceptionMessage(Exc))
                    , 60);
            }
        }

        #endregion
        #region Webレポート出力

        /// <summary>
        /// Webレポート出力処理
        /// </summary>
        /// <returns></returns>
        private CJobInfo.EErrCode_Execute ExecuteWebReport()
        {
            // Filled by ExecTeikei in the template loop of the WEBREPORT path.
            CImportHelper.EStageErr eStageErr;
            CJobInfo.EErrCode_Execute eRet = CJobInfo.EErrCode_Execute.NOT_DEFINED;

            //パラメータ情報格納用オブジェクトの宣言
            CExportWebReportInfo JobInfo = new CExportWebReportInfo(m_SvrDataMngr.System);

            try
            {
                while (true)
                {
                    WriteJobDetailedLog(
                        "情報"
                        , "Webレポート出力を開始します。"
                        , 30);

                    //xmlファイルの読込みに失敗した場合、エラーログ出力後、アベンド
                    if (!JobInfo.ReadParamFile(m_strPathParam))
                    {
                        eRet = CJobInfo.EErrCode_Execute.FAILED_ReadParamFile;
                        break;
                    }

                    // Includes the utilization form, which decides the path taken below.
                    WriteJobDetailedLog(
                        "情報"
                        , string.Format(
                            "【ジョブ情報詳細】" +
                            "\r\n■ジョブ実行ID" +
                            "\r\n{0}" +
                            "\r\n■基ファイル" +
                            "\r\n{1}" +
                            "\r\n■件数指定" +
                            "\r\n{2}" +
                            "\r\n■テンプレートファイル" +
                            "\r\n{3}" +
                            "\r\n■利用形態" +
                            "\r\n{4}" +
                            "\r\n■親プロセス" +
                            "\r\n{5}" +
                            "\r\n■実行モード" +
                            "\r\n{6}",
                            JobInfo.JobExecuteID,
                            JobInfo.PathSource,
                            JobInfo.DataCount,
                            JobInfo.PathTheme,
                            CCommon.GetEnumMessage(JobInfo.UtilizationForm, typeof(CWebBtnInfo.EUtilizationForm)),
                            JobInfo.ParentProcessType.ToString(),
                            CCommon.GetEnumMessage(JobInfo.ExecMode, typeof(CExportFileInfo.EExecMode))
                        )
                        , 100);
                    // The two button forms only write the button definition and its condition
                    // files; every other form runs templates into parts.
                    switch (JobInfo.UtilizationForm)
                    {
                        // ボタン再集計の条件情報を出力する場合
                        case CWebBtnInfo.EUtilizationForm.WEBBTN_HIGH:
                        case CWebBtnInfo.EUtilizationForm.WEBBTN_LOW:
                            {

                                string strPath = string.Empty;
                                // SUCCESS is set here, so a missing part below ends the branch as
                                // a warning with SUCCESS still in eRet.
                                eRet = CJobInfo.EErrCode_Execute.SUCCESS;

                                // 出力処理の共通処理
                                eRet = InitHelperLeaderObject(JobInfo);
                                // The button forms set up the helper but do not call
                                // ExecuteCommon, so the source file is not opened on this path.
                                if (eRet != CJobInfo.EErrCode_Execute.SUCCESS)
                                    break;

                                // テンプレート情報取得
                                CTemplateMngr.ETemplateMngrError err = m_TemplateMngr.GetTemplateInfo(JobInfo.PathTheme);
                                if (err != CTemplateMngr.ETemplateMngrError.SUCCESS)
                                {
                                    WriteJobDetailedLog(
                                        "エラー"
                                        , string.Format("GetTemplateInfo でエラーが発生しました({0})", err.ToString())
                                        , 90);
                                    eRet = CJobInfo.EErrCode_Execute.FAILED_GetTemplateInfo;
                                    break;
                                }

                                // A template ID missing from the manager stops the job with
                                // FAILED_OutputWebReport.
                                if (!m_TemplateMngr.ContainsTemplateInfo(JobInfo.TemplateID))
                                {
                                    WriteJobDetailedLog(
                                        "エラー"
                                        , string.Format("テンプレートID：{0} は、対応したテンプレートが存在しないため、Webレポート出力を中断します。", JobInfo.TemplateID)
                                        , 90);

                                    eRet = CJobInfo.EErrCode_Execute.FAILED_OutputWebReport;
                                    break;
                                }

                                // Only a button template qualifies on this path.
                                if (m_TemplateMngr[JobInfo.TemplateID].Type != CImportHelper.ETeikeiType.TEIKEI_BUTTON)
                                {
                                    WriteJobDetailedLog(
                                        "エラー"
                                        , string.Format("テンプレートID：{0} は、Webボタン出力対象外のテンプレートのため、Webレポート出力を中断します。", JobInfo.TemplateID)
                                        , 90);

                                    eRet = CJobInfo.EErrCode_Execute.FAILED_OutputWebReport;
                                    break;
                                }

                                // Template ID 0 is passed, so the page settings must hold a
                                // laid-out part with this job's ID and template ID 0; strPath then
                                // points into FolderPart.
                                if (!CheckCreatePartFile(JobInfo, 0, out strPath))
                                {
                                    WriteJobDetailedLog(
                                        "警告"
                                        , string.Format("テンプレートID：{0} に対応したページがWebレポートに配置されていないため、Webレポート出力を中断します。ページ設計ダイアログをご確認ください。", JobInfo.TemplateID)
                                        , 60);
                                    break;
                                }

                                // The button definition is built from the job parameters and
                                // written as XML to the part path.
                                CWebBtnInfo webBtnInfo = JobInfo.CreateWebBtnInfo();
                                if (!webBtnInfo.WriteXMLFile(strPath))
                                {
                                    WriteJobDetailedLog(
                                        "エラー"
                                        , "エラーが発生した為、Webレポート出力を中断します。"
                                        , 60);
                                    
                                    eRet = CJobInfo.EErrCode_Execute.FAILED_OutputWebReport;
                                    break;
                                }

                                // Reference files go to FolderWebBtnSrc under the part file's base
                                // name; for a part path ending in P1.xml the base is P1.
                                if(!webBtnInfo.CopyReferenceFile(m_SvrDataMngr.System.FolderWebBtnSrc, Path.GetFileNameWithoutExtension(strPath)))
                                {
                                    WriteJobDetailedLog(
                                        "エラー"
                                        , "Webボタンにて参照するファイルのコピーでエラーが発生した為、Webレポート出力を中断します。"
                                        , 60);
                                    
                                    eRet = CJobInfo.EErrCode_Execute.FAILED_OutputWebReport;
                                    break;
                                }

                                // DS連携用の条件入力パターンに相当する情報を書き出す
                                // 入力設定ファイル(*.ACT)
                                // 絞込設定ファイル(*.NCT)
                                // 入力設定ファイル自動実行設定情報(*.AFI)
                                if (!CreateCndInputAreaFiles(JobInfo.JobID, webBtnInfo, m_SvrDataMngr.System.FolderWebBtnSrc, Path.GetFileNameWithoutExtension(strPath)))
                                {
                                    // Any of the three condition-input files failing ends the job
                                    // with FAILED_OutputWebReport.
                                    WriteJobDetailedLog(
                                        "エラー"
                                        , "条件入力領域に関するファイルの生成でエラーが発生した為、Webレポート出力を中断します。"
                                        , 60);

                                    eRet = CJobInfo.EErrCode_Execute.FAILED_OutputWebReport;
                                    break;
                                }
                            }
                            // Leaves the switch; the outer break follows.
                            break;

                        // テンプレートを実行し、ボタンテンプレートを整形・構成する場合
                        default:
                        // The default label shares this body with WEBREPORT, so any form other
                        // than the two button forms runs templates.
                        case CWebBtnInfo.EUtilizationForm.WEBREPORT:
                            {
                                // 出力処理の共通処理
                                eRet = ExecuteCommon(JobInfo);
                                if (eRet != CJobInfo.EErrCode_Execute.SUCCESS)
                                    break;

                                //集計表データのチェック
                                eRet = CheckSorceDataInfo();
                                // With zero source records the branch stops before any template is
                                // added or run.
                                if (eRet != CJobInfo.EErrCode_Execute.SUCCESS)
                                    break;

                                #region 変動形式の集計表を作成(ディレクトリ相違前提なので移動で問題なし)
                                // Missing web report targets get default entries. No PathExport is
                                // set here, because CheckCreatePartFile assigns it from the page
                                // settings in the loop.
                                if (JobInfo.ExecuteNewTemplate)
                                {
                                    //未作成の集計表(変動形式)の追加作成
                                    for (int i = 0; i < m_TemplateMngr.TemplateCount; i++)
                                    {
                                        if (!JobInfo.ExportWebReportDetailedInfo.ContainsKey(m_TemplateMngr[i]))
                                        {
                                            uint unId = m_TemplateMngr[i];
                                            if (m_TemplateMngr.ContainsTemplateInfo(unId))
                                            {
                                                CTemplateInfo info = m_TemplateMngr[unId];
                                                if (!CTemplateInfo.IsTargetTemplate(CTemplateInfo.EOutputMode.WEBREPORT, info.Type))
                                                    continue;
                                                CExportWebReportDetailedInfo item = new CExportWebReportDetailedInfo();
                                                item.TeikeiType = info.Type;
                                                item.SystemInfo = m_SvrDataMngr.System;

                                                item.ID = unId;
                                                item.IsExport = true;
                                                // The current and maximum hierarchy ranges are both
                                                // set to the template's MaxCol and MaxRow.
                                                item.HierarchyRange.Col = info.MaxCol;
                                                item.HierarchyRange.ColMax = info.MaxCol;
                                                item.HierarchyRange.Row = info.MaxRow;
                                                item.HierarchyRange.RowMax = info.MaxRow;
                                                JobInfo.ExportWebReportDetailedInfo.Add(unId, item);
                                            }
                                        }
                                    }
                                }
                                #endregion 変動形式の集計表を作成(ディレクトリ相違前提なので移動で問題なし)

                                // No detail entries means NOT_FOUND_EXECUTE_THEME. There is no backup
                                // step in this job.
                                if (JobInfo.ExportWebReportDetailedInfo.Count <= 0)
                                {
                                    eRet = CJobInfo.EErrCode_Execute.NOT_FOUND_EXECUTE_THEME;
                                    break;
                                }

                                // Manager-order walk; templates without a detail entry are skipped
                                // silently.
                                for (int index = 0; index < m_TemplateMngr.TemplateCount; index++)
                                {
                                    #region 対応するテンプレートのWebReport出力要/不要チェック
                                    CExportWebReportDetailedInfo cJobDetailedInfo = null;
                                    uint unId = m_TemplateMngr[index];
                                    if (JobInfo.ExportWebReportDetailedInfo.ContainsKey(unId))
                                        cJobDetailedInfo = JobInfo.ExportWebReportDetailedInfo[unId];
                                    else
                                        continue;

                                    #region WebReport出力条件チェック
                                    if (!cJobDetailedInfo.IsExport)
                                    {
                                        //テンプレートのスキップ
                                        WriteJobDetailedLog(
                                            "警告"
                                            , string.Format("テンプレートID：{0} は、出力対象に設定されていないためスキップします。", cJobDetailedInfo.ID)
                                            , 90);
                                        continue;
                                    }

                                    if (!CTemplateInfo.IsTargetTemplate(CTemplateInfo.EOutputMode.WEBREPORT, cJobDetailedInfo.TeikeiType))
                                    {
                                        //テンプレートのスキップ
                                        WriteJobDetailedLog(
                                            "警告"
                                            , string.Format("テンプレートID：{0} は、Webレポート出力対象外のテンプレートのためスキップします。", cJobDetailedInfo.ID)
                                            , 90);
                                        continue;
                                    }

                                    if (!m_TemplateMngr.ContainsTemplateInfo(cJobDetailedInfo.ID))
                                    {
                                        //テンプレートのスキップ
                                        WriteJobDetailedLog(
                                            "警告"
                                            , string.Format("テンプレートID：{0} は、対応したテンプレートが存在しないためスキップします。", cJobDetailedInfo.ID)
                                            , 90);
                                        continue;
                                    }

                                    // Also sets PathExport to the part file in FolderPart. A
                                    // template with no laid-out part on any page is skipped with a
                                    // warning.
                                    if (!CheckCreatePartFile(JobInfo, cJobDetailedInfo))
                                    {
                                        WriteJobDetailedLog(
                                            "警告"
                                            , string.Format("テンプレートID：{0} に対応したページがWebレポートに配置されていないため、スキップします。ページ設計ダイアログをご確認ください。", cJobDetailedInfo.ID)
                                            , 60);
                                        continue;
                                    }
                                    #endregion
                                    #endregion

                                    #region テンプレートの実行
                                    CTemplateInfo cTemplateInfo = m_TemplateMngr[cJobDetailedInfo.ID];

                                    //実行の最終チェック
                                    if (!CTemplateInfo.IsTargetTemplate(CTemplateInfo.EOutputMode.WEBREPORT, cTemplateInfo.Type))
                                    {
                                        //テンプレートのスキップ
                                        WriteJobDetailedLog(
                                            "警告"
                                            , string.Format("テンプレートID：{0} は、Webレポート出力対象外のテンプレートに変更されたため、スキップします。", cJobDetailedInfo.ID)
                                            , 90);
                                        continue;
                                    }

                                    //テンプレートの実行開始
                                    WriteJobDetailedLog(
                                        "情報"
                                        , string.Format("{0} テンプレート：{1} を実行します。\r\n{2}", cTemplateInfo.TypeString, cTemplateInfo.Name, cJobDetailedInfo.GetDetailedInfoString())
                                        , 60);

                                    //集計処理の共通処理
                                    eRet = ExecTeikei(cJobDetailedInfo.ID, cTemplateInfo, out eStageErr);
                                    // A failed run ends the loop without the abort log, since
                                    // ExecTeikei has logged it.
                                    if (eRet != CJobInfo.EErrCode_Execute.SUCCESS)
                                        break;

                                    // テンプレート有効性チェック後に出力先WebReportファイルをチェック
                                    eRet = OutputWebReport(cTemplateInfo, JobInfo, cJobDetailedInfo);

                                    // 集計表のWebReport出力の場合存在しない場合の初期化出力は行わない
                                    if (eRet != CJobInfo.EErrCode_Execute.SUCCESS)
                                    {
                                        WriteJobDetailedLog(
                                            "エラー"
                                            , "エラーが発生した為、Webレポート出力を中断します。"
                                            , 60);
                                        break;
                                    }
                                    #endregion
                                }
                            }
                            // Leaves the switch.
                            break;
                    }
                    // Leaves the single-pass loop.
                    break;
                }
            }
            catch (Exception Exc)
            {
                string strMessage = "";
                string strExceptionMsg = "";
                if (CCommon.GetLastExceptionMessageForServer(Exc, out strExceptionMsg))
                    strMessage = string.Format("パーツ出力中に例外が発生しました。\r\n\r\n{0}", strExceptionMsg);
                else
                    strMessage = string.Format("パーツ出力中に例外が発生しました。\r\n\r\n{0}", CEventLog.MakeExceptionMessage(Exc));

                WriteJobDetailedLog(
                    "エラー"
                    , strMessage
                    , 60);

                eRet = CJobInfo.EErrCode_Execute.EXCEPTION_INVALID;
            }
            finally
            {
                WriteJobDetailedLog(
                     "情報"
                     , "Webレポート出力を終了します。"
                     , 30);
            }
            return eRet;
        }

        /// <summary>
        /// DS連携用の条件入力領域の状態相当の情報を絞込設定ファイルとして出力する。
        /// </summary>
        private bool CreateCndInputAreaFiles(ulong ulJobID, CWebBtnInfo webBtnInfo, string strDirPath, string strPartFileName)
        {
            // Starts true; any failing step sets it false, and the later writes are then skipped.
            bool fRetCode = true;
            uint unFldNum = 0;
            string strDataType = null;
            // Template file object with an empty name and comment; its parts are filled below.
            CManagedNarrowCndTmp cManagedNarrowCndTmp = new CManagedNarrowCndTmp();
            CManagedNarrowCndTmp.SNarrowCndPart sNarrowCndPart;
            List<CManagedNarrowCndTmp.SNarrowCndPart> lstNarrowCndPart = new List<CManagedNarrowCndTmp.SNarrowCndPart>();
            cManagedNarrowCndTmp.Name = string.Empty;
            cManagedNarrowCndTmp.Comment = string.Empty;

            CManagedNarrowCndData cManagedNarrowCndData = new CManagedNarrowCndData();
            CManagedNarrowCndData.SNarrowCndData sNarrowCndData;
            List<CManagedNarrowCndData.SNarrowCndData> lstNarrowCndData = new List<CManagedNarrowCndData.SNarrowCndData>();

            // All three file paths come from the same folder and part base name, so these files
            // sit next to the button reference files.
            string strPathNarrowCnd = CWebBtnInfo.GetReferenceNarrowCndTmpFilePath(strDirPath, strPartFileName);
            string strPathNarrowValue = CWebBtnInfo.GetReferenceNarrowCndDataFilePath(strDirPath, strPartFileName);
            string strPathAutoFilter = CWebBtnInfo.GetReferenceAutoFilterFilePath(strDirPath, strPartFileName);

            // Fields in WebBtnFldInfo.Values order. Each visible field adds one part and one data
            // entry, so both lists keep the same length and order.
            foreach (CWebBtnFldInfo webBtnFldInfo in webBtnInfo.WebBtnFldInfo.Values)
            {
                // 出力用
                if (webBtnFldInfo.ColumnDisplay == CWebBtnFldInfo.EColumnDisplay.COLDISP_NO)
                {
                    // Fields with COLDISP_NO get no entries at all.
                    continue;
                }

                // A field ID that the helper cannot map to a number stops the loop; no file is
                // written or deleted, and false is returned.
                if (!CImportHelper.GetFieldNumber(webBtnFldInfo.FieldID, ref unFldNum))
                {
                    fRetCode = false;            
                    break;
                }
                // The field number also selects the data type name from the helper's type for that
                // field.
                strDataType = GetDataTypeString(unFldNum);
                // 絞込条件のひな形の情報
                sNarrowCndPart = new CManagedNarrowCndTmp.SNarrowCndPart();

                sNarrowCndPart.fnTargetFldNum = unFldNum;
                sNarrowCndPart.pstrDataType = strDataType;
                sNarrowCndPart.pstrCndAppMethod = CCommon.GetEnumMessage(webBtnFldInfo.CndAppMethod, typeof(CWebBtnFldInfo.ECndAppMethod));
                sNarrowCndPart.pstrMasterFilePath = webBtnFldInfo.MasterFilePath;
                sNarrowCndPart.fnMasterFileFldNum = webBtnFldInfo.MasterFile_FieldNum;
                sNarrowCndPart.rnMasterFileStartRecNum = webBtnFldInfo.MasterFile_RecordNum;
                // Every condition part is joined with STR_AND.
                sNarrowCndPart.pstrBoolOperator = CManagedNarrowCndTmp.STR_AND;
                lstNarrowCndPart.Add(sNarrowCndPart);

                // 絞込条件値の情報
                sNarrowCndData = new CManagedNarrowCndData.SNarrowCndData();
                sNarrowCndData.pstrDataType = strDataType;
                // The data entry repeats the data type and method of the matching part.
                sNarrowCndData.pstrCndAppMethod = CCommon.GetEnumMessage(webBtnFldInfo.CndAppMethod, typeof(CWebBtnFldInfo.ECndAppMethod));
                lstNarrowCndData.Add(sNarrowCndData);
            }

            //!< 絞込条件ファイルの出力
            if (fRetCode)
            {
                // The lists are attached only after every field has succeeded.
                cManagedNarrowCndTmp.NarrowCndPartList = lstNarrowCndPart;
                cManagedNarrowCndData.NarrowCndDataList = lstNarrowCndData;

                string pathAutoFilter = null;

                // The first auto filter job whose TargetJobID contains this job supplies the
                // settings file; later matches are ignored.
                foreach (CJobInfo job in m_SvrDataMngr.JobInfo.Values)
                {
                    if (job is CAutoFilterInfo)
                    {
                        CAutoFilterInfo autoFilterInfo = (CAutoFilterInfo)job;
                        if (autoFilterInfo.TargetJobID.Contains(ulJobID))
                        {
                            pathAutoFilter = autoFilterInfo.PathAutoFilterSetting;
                            break;
                        }
                    }
                }

                if (pathAutoFilter == null)
                {
                    // With no matching filter job, any auto filter file left for this part is
                    // removed; File.Delete does not throw when the file is absent.
                    File.Delete(strPathAutoFilter);
                }
                else
                {
                    CManagedAutoFilter autoFilter = new CManagedAutoFilter();
                    // A read failure sets false, so neither the auto filter file nor the template
                    // and data files are written.
                    CImportHelper.EMthRetOfReadXML eRet = autoFilter.ReadSpecByXML(pathAutoFilter);
                    if (eRet != CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE)
                    {
                        fRetCode = false;
                    }
                    else
                    {
                        List<CManagedAutoFilter.SAutoFilterPart> lstAutoFilterPart = autoFilter.AutoFilterPartList;

                        // Walks backwards so that RemoveAt does not shift entries still to be
                        // visited; for parts [on, off, on] the middle one is removed.
                        for (int i = lstAutoFilterPart.Count - 1; i >= 0; i--)
                        {
                            if (!lstAutoFilterPart[i].fExecAutoFilter)
                            {
                                lstAutoFilterPart.RemoveAt(i);
                                continue;
                            }

                            List<CManagedAutoFilter.SAutoFilterData> lstFilterData = null;

                            // For each field whose unknown-data permission is false, entries
                            // without fPermission are dropped; fields whose permission is true
                            // keep all their entries.
                            foreach (KeyValuePair<ulong, bool> pairPermission in lstAutoFilterPart[i].pdicUnknownDataPermission)
                            {
                                if (!pairPermission.Value)
                                {
                                    // A field with no filter data list is skipped.
                                    if (!lstAutoFilterPart[i].pdicAutoFilterData.TryGetValue(pairPermission.Key, out lstFilterData))
                                        continue;

                                    // Also walks backwards, for the same RemoveAt reason.
                                    for (int j = lstFilterData.Count - 1; j >= 0; j--)
                                    {
                                        if (!lstFilterData[j].fPermission)
                                            lstFilterData.RemoveAt(j);
                                    }
                                }
                            }
                        }

                        // The edited list is assigned back before writing.
                        autoFilter.AutoFilterPartList = lstAutoFilterPart;



                        uint unRetCode = autoFilter.WriteSpecByXML(strPathAutoFilter);
                        // A return of 0 counts as success.
                        fRetCode = unRetCode == 0 ? true : false;
                    }
                }
                

                // The template and data files are written only when the auto filter step succeeded
                // or was not needed, and both writes must return 0.
                if (fRetCode)
                {
                    uint unRetCode1 = cManagedNarrowCndTmp.WriteSpecByXML(strPathNarrowCnd);
                    uint unRetCode2 = cManagedNarrowCndData.WriteSpecByXML(strPathNarrowValue);
                    // Both writes are attempted even if the first one fails.
                    fRetCode = unRetCode1 == 0 && unRetCode2 == 0 ? true : false;
                }
            }

            return fRetCode;
        }

        /// <summary>
        /// ヘルパーのデータ型番号から絞込用のデータ型名称を取得
        /// </summary>
        /// <param name="unFldNum"></param>
        /// <returns></returns>
        private string GetDataTypeString(uint unFldNum)
        {
            // Stays empty for any helper type other than string, number and date.
            string strDataType = string.Empty;

            CImportHelper.EDataType eDataType = CImportHelper.GetDataType(unFldNum);
            switch (eDataType)
            {
                case CImportHelper.EDataType.DATA_TYPE_STRING:
                    strDataType = CManagedNarrowCndTmp.STR_DATATYP_STR;
                    break;
                case CImportHelper.EDataType.DATA_TYPE_NUMBER:
                    strDataType = CManagedNarrowCndTmp.STR_DATATYP_NUM;
                    break;
                case CImportHelper.EDataType.DATA_TYPE_DATE:
                    // Date fields are resolved by form first; the delimiter matters only for the
                    // YYYY_MM_DD and YYYY_MM forms.
                    CImportHelper.EDateDelimiter eDateDelimiter = CImportHelper.GetDateDelimiter(unFldNum);
                    CImportHelper.EDateDataForm eDateDataForm = CImportHelper.GetDateDataForm(unFldNum);

                    switch (eDateDataForm)
                    {
                        case CImportHelper.EDateDataForm.DATE_DATA_FORM_YYYY_MM_DD:
                            switch (eDateDelimiter)
                            {
                                case CImportHelper.EDateDelimiter.DATE_DELIMITER_SLASH:
                                    strDataType = CManagedNarrowCndTmp.STR_DATATYP_DATE_YYYYMMDD_SLASH;
                                    break;
                                case CImportHelper.EDateDelimiter.DATE_DELIMITER_HYPHEN:
                                    strDataType = CManagedNarrowCndTmp.STR_DATATYP_DATE_YYYYMMDD_HYPHEN;
                                    break;
                                case CImportHelper.EDateDelimiter.DATE_DELIMITER_NONE:
                                    strDataType = CManagedNarrowCndTmp.STR_DATATYP_DATE_YYYYMMDD_NONE;
                                    break;
                                // An unknown delimiter falls back to the string type.
                                default:
                                    strDataType = CManagedNarrowCndTmp.STR_DATATYP_STR;
                                    break;
                            }
                            break;
                        case CImportHelper.EDateDataForm.DATE_DATA_FORM_YYYY_MM:
                            switch (eDateDelimiter)
                            {
                                case CImportHelper.EDateDelimiter.DATE_DELIMITER_SLASH:
                                    strDataType = CManagedNarrowCndTmp.STR_DATATYP_DATE_YYYYMM_SLASH;
                                    break;
                                case CImportHelper.EDateDelimiter.DATE_DELIMITER_HYPHEN:
                                    strDataType = CManagedNarrowCndTmp.STR_DATATYP_DATE_YYYYMM_HYPHEN;
                                    break;
                                case CImportHelper.EDateDelimiter.DATE_DELIMITER_NONE:
                                    strDataType = CManagedNarrowCndTmp.STR_DATATYP_DATE_YYYYMM_NONE;
                                    break;
                                default:
                                    strDataType = CManagedNarrowCndTmp.STR_DATATYP_STR;
                                    break;
                            }
                            break;
                        // Fiscal year, half-term and quarter forms map straight to their names,
                        // whatever the delimiter.
                        case CImportHelper.EDateDataForm.DATE_DATA_FORM_YYYY_FISCALYEAR:
                            strDataType = CManagedNarrowCndTmp.STR_DATATYP_DATE_FISCAL_GRGYEAR;
                            break;
                        case CImportHelper.EDateDataForm.DATE_DATA_FORM_YYYY_HALF:
                            strDataType = CManagedNarrowCndTmp.STR_DATATYP_DATE_HALFTERM;
                            break;
                        case CImportHelper.EDateDataForm.DATE_DATA_FORM_YYYY_QUARTER:
                            strDataType = CManagedNarrowCndTmp.STR_DATATYP_DATE_QUARTERTERM;
                            break;
                        // Any other date form falls back to the string type.
                        default:
                            strDataType = CManagedNarrowCndTmp.STR_DATATYP_STR;
                            break;
                    }
                    break;
            }

            return strDataType;
        }

        /// <summary>
        /// Webレポート用パーツ出力
        /// </summary>
        /// <param name="cTemplateInfo"></param>
        /// <param name="JobInfo"></param>
        /// <param name="cJobDetailedInfo"></param>
        /// <returns></returns>
        private CJobInfo.EErrCode_Execute OutputWebReport(CTemplateInfo cTemplateInfo, CExportWebReportInfo JobInfo, CExportWebReportDetailedInfo cJobDetailedInfo)
        {
            CJobInfo.EErrCode_Execute eRet = CJobInfo.EErrCode_Execute.EXCEPTION_INVALID;
            // Holds the manager result of the latest pass.
            SCOutputCommon.ERet eMngrRet = SCOutputCommon.ERet.ERR_NONE;

            try
            {
                // 取り扱い帳票
                SCPartFile.EViewType eViewType = SCPartFile.EViewType.CROSS;
                // 取り扱うグラフの種類_表のみ、円、縦棒、横棒、折れ線
                SCPartFile.EExpressGraphType eGraphType = SCPartFile.EExpressGraphType.NONE;

                // Two passes by default, table and then chart; table-only output lowers this to
                // one.
                int nLoopCount = 2;
                SCPartFile.EExpressGraphType eGraphTypeSrc = SCPartFile.EExpressGraphType.NONE;
                string strPathExport = "";

                // Cross and cross-chart templates give CROSS, the four list kinds give LIST, and
                // any other type keeps the CROSS default.
                switch (cTemplateInfo.Type)
                {
                    case CImportHelper.ETeikeiType.TEIKEI_CROSS:
                    case CImportHelper.ETeikeiType.TEIKEI_CHART_CROSS:
                        eViewType = SCPartFile.EViewType.CROSS;
                        break;
                    case CImportHelper.ETeikeiType.TEIKEI_LIST_TRANS:
                    case CImportHelper.ETeikeiType.TEIKEI_LIST_TOTAL:
                    case CImportHelper.ETeikeiType.TEIKEI_CHART_LIST_TRANS:
                    case CImportHelper.ETeikeiType.TEIKEI_CHART_LIST_TOTAL:
                        eViewType = SCPartFile.EViewType.LIST;
                        break;
                }

                // テンプレートのグラフ表示が未使用の場合はグラフを出力しない
                CExportWebReportDetailedInfo.EDisplayKind eDisplayKind = cJobDetailedInfo.DisplayKind;
                // A chart display kind on a template with GRAPHDISP_NON is reduced to TABLE, so
                // only one pass runs.
                if (cJobDetailedInfo.DisplayKind != CExportWebReportDetailedInfo.EDisplayKind.TABLE
                    && cTemplateInfo.GraphDisp == CImportHelper.EGraphDisp.GRAPHDISP_NON)
                {
                    eDisplayKind = CExportWebReportDetailedInfo.EDisplayKind.TABLE;
                }
                switch (eDisplayKind)
                {
                    // Each chart layout maps to a graph position: chart only, or chart above,
                    // below, right of or left of the table.
                    case CExportWebReportDetailedInfo.EDisplayKind.CHART:
                        eGraphType = SCPartFile.EExpressGraphType.ONLY;
                        break;
                    case CExportWebReportDetailedInfo.EDisplayKind.TABLE_CHART_TOP:
                        eGraphType = SCPartFile.EExpressGraphType.TOP;
                        break;
                    case CExportWebReportDetailedInfo.EDisplayKind.TABLE_CHART_BOTTOM:
                        eGraphType = SCPartFile.EExpressGraphType.BOTTOM;
                        break;
                    case CExportWebReportDetailedInfo.EDisplayKind.TABLE_CHART_RIGHT:
                        eGraphType = SCPartFile.EExpressGraphType.RIGHT;
                        break;
                    case CExportWebReportDetailedInfo.EDisplayKind.TABLE_CHART_LEFT:
                        eGraphType = SCPartFile.EExpressGraphType.LEFT;
                        break;
                    // TABLE, or any value not listed, gives one pass, and the chart part left from
                    // an earlier run is deleted.
                    default:
                        eGraphType = SCPartFile.EExpressGraphType.NONE;
                        nLoopCount = 1;
                        File.Delete(cJobDetailedInfo.PathExportChart);
                        break;
                }

                // 最大2回実行する。
                for (int i = 0; i < nLoopCount; i++)
                {
                    switch (i)
                    {
                        //表
                        case 0:
                            // Pass 0 writes the table part to PathExport with no graph.
                            eGraphTypeSrc = SCPartFile.EExpressGraphType.NONE;
                            strPathExport = cJobDetailedInfo.PathExport;
                            break;
                        //グラフ(表ありとグラフあり)
                        case 1:
                            CImportHelper.EStageErr eStageErr;
                            // Pass 1 runs the template again, then writes the chart part to
                            // PathExportChart with the chosen graph position.
                            ExecTeikei(cJobDetailedInfo.ID, cTemplateInfo, out eStageErr);
                            eGraphTypeSrc = eGraphType;
                            strPathExport = cJobDetailedInfo.PathExportChart;
                            break;
                        default:
                            strPathExport = cJobDetailedInfo.PathExport;
                            break;
                    }
 
                    // Webレポート用の部品出力でリターンコードを取得
                    using (CWebReportOutputMngr cOutputMngr = new CWebReportOutputMngr())
                    {
                        // A new manager is made on each pass and disposed by the using block; the
                        // hierarchy ranges are cast to uint, and the data selector is on only for
                        // YES.
                        eMngrRet = cOutputMngr.WritePartFile(
                            strPathExport//HTML出力ファイルの 物理Path
                            , eViewType// クロス or リスト
                            , eGraphTypeSrc//表のみ、円、縦棒、横棒、折れ線
                            , cTemplateInfo.Comment
                            , (uint)cJobDetailedInfo.HierarchyRange.Row//表示グループ階層
                            , (uint)cJobDetailedInfo.HierarchyRange.Col//表示項目階層
                            , cJobDetailedInfo.UseDataSelector == CExportWebReportDetailedInfo.EUseDataSelector.YES ? true : false//検索条件の使用
                            , cJobDetailedInfo.BtnClsId//検索範囲指定用_ボタン分類ID
                            , cJobDetailedInfo.PartsId//検索範囲指定用_ボタンID
                            );
                    }

                    // eRet is set again on each pass, so with two passes the chart pass decides
                    // the returned code; each pass writes its own log line naming PathExport.
                    if (eMngrRet == SCOutputCommon.ERet.ERR_NONE)
                    {
                        eRet = CJobInfo.EErrCode_Execute.SUCCESS;

                        WriteJobDetailedLog(
                            "成功"
                            , string.Format(FORMAT_EXEC_RESULT_SUCCESS, cJobDetailedInfo.PathExport, SCLog.GetFileInfoString(cJobDetailedInfo.PathExport))
                            , 60);
                    }
                    else if (SCOutputCommon.ERet.ERR_NOT_EXIST_DATA == eMngrRet)
                    {
                        eRet = CJobInfo.EErrCode_Execute.SUCCESS;

                        WriteJobDetailedLog(
                            "成功"
                            , string.Format(FORMAT_EXEC_RESULT_NODATA, cJobDetailedInfo.PathExport, SCLog.GetFileInfoString(cJobDetailedInfo.PathExport))
                            , 60);
                    }
                    else
                    {
                        // Web report part failures report FAILED_OutputWebReport.
                        eRet = CJobInfo.EErrCode_Execute.FAILED_OutputWebReport;

                        WriteJobDetailedLog(
                            "エラー"
                            , string.Format(FORMAT_EXEC_RESULT_ERROR
                            , CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute))
                            , cJobDetailedInfo.PathExport
                            , eMngrRet
                            , "")
                            , 60);
                    }
                }
            }
            catch (Exception Exc)
            {
                eRet = CJobInfo.EErrCode_Execute.FAILED_OutputWebReportByException;

                WriteJobDetailedLog(
                    "エラー"
                    , string.Format("【結果】\r\n{0}\r\n■詳細メッセージ\r\n{1}", CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute)), CEventLog.MakeExceptionMessage(Exc))
                    , 60);
            }
            return eRet;
        }
        /// <summary>
        /// CheckCreatePartFile()のオーバーロードメソッド
        /// </summary>
        /// <param name="JobInfo"></param>
        /// <param name="cJobDetailedInfo"></param>
        /// <returns></returns>
        private bool CheckCreatePartFile(CExportWebReportInfo JobInfo, CExportWebReportDetailedInfo cJobDetailedInfo)
        {
            string strPath = null;
            // Looks up the part by this detail's template ID.
            bool fRetValue = CheckCreatePartFile(JobInfo, cJobDetailedInfo.ID, out strPath);
            // PathExport changes only when a part is found; otherwise it keeps its previous value.
            if (fRetValue)
                cJobDetailedInfo.PathExport = strPath;
            return fRetValue;
        }

        /// <summary>
        /// 該当テンプレートのパーツ化要求有無を調べる
        /// </summary>
        /// <param name="JobInfo"></param>
        /// <param name="unTemplateID"></param>
        /// <param name="strPathExport"></param>
        /// <returns></returns>
        private bool CheckCreatePartFile(CExportWebReportInfo JobInfo, uint unTemplateID, out string strPathExport)
        {
            // Stays null unless a matching part is found.
            strPathExport = null;
            // The page settings are loaded on first use and cached. A missing settings file leaves
            // the field null, so the next call tries to load again.
            if (null == m_cWebReportPageSetting)
            {
                //ページ構成情報のファイル名をxmlから取得して、読込む
                if (CJobInfo.EErrCode_Execute.SUCCESS != LoadPageSettingInfo())
                {
                    // A load failure is returned as plain false, and callers log it as a missing
                    // part.
                    return false;
                }
            }

            try
            {
                // Pages in PageSetting.Values order. Only laid-out pages are searched, and the
                // first part matching both the job ID and the template ID wins.
                foreach (CExportWebReportPageInfo info in m_cWebReportPageSetting.PageSetting.Values)
                {
                    if (info.IsLayout)
                    {
                        foreach (CExportWebReportPartInfo partinfo in info.PartsList)
                        {
                            if (partinfo.JobID == JobInfo.JobID && partinfo.TemplateId == unTemplateID)
                            {
                                // The path is FolderPart plus the part's file name.
                                strPathExport = Path.Combine(m_SvrDataMngr.System.FolderPart, partinfo.PartFileName);
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception Exc)
            {
                WriteJobDetailedLog(
                    "エラー"
                    , string.Format("【結果】\r\n{0}\r\n■詳細メッセージ\r\n{1}", CCommon.GetEnumMessage(CJobInfo.EErrCode_Execute.FAILED_CheckCreatePartFile, typeof(CJobInfo.EErrCode_Execute)), CEventLog.MakeExceptionMessage(Exc))
                    , 60);
                return false;
            }

            // No match returns false with strPathExport null.
            return false;
        }

        /// <summary>
        /// ページ設計情報のファイル名をxmlから取得して、読込む
        /// </summary>
        /// <returns></returns>
        private CJobInfo.EErrCode_Execute LoadPageSettingInfo()
        {
            // Reads the page settings XML. A missing file returns NOT_FOUND_PathPageSetting
            // without a log line.
            CJobInfo.EErrCode_Execute eRet = CJobInfo.EErrCode_Execute.EXCEPTION_INVALID;

            try
            {
                if (!File.Exists(m_SvrDataMngr.System.PathPageSetting))
                {
                    return CJobInfo.EErrCode_Execute.NOT_FOUND_PathPageSetting;
                }

                System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
                xmlDocument.Load(m_SvrDataMngr.System.PathPageSetting);
                // The field is assigned before Load is called on it.
                m_cWebReportPageSetting = new CExportWebReportPageSettingInfo();
                if (!m_cWebReportPageSetting.Load(xmlDocument))
                {
                    eRet = CJobInfo.EErrCode_Execute.FAILED_LoadPageSettingInfo;
                }
                else
                {
                    eRet = CJobInfo.EErrCode_Execute.SUCCESS;
                }
            }
            catch (Exception Exc)
            {
                eRet = CJobInfo.EErrCode_Execute.FAILED_LoadPageSettingInfoByException;
                WriteJobDetailedLog(
                    "エラー"
                    , string.Format("【結果】\r\n{0}\r\n■詳細メッセージ\r\n{1}", CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute)), CEventLog.MakeExceptionMessage(Exc))
                    , 60);
            }
            return eRet;
        }

        #endregion

		#endregion
		
		#region プライベート関数

        /// <summary>
        /// システムログの出力
        /// </summary>
        /// <param name="nLevel"></param>
        /// <param name="strFunction"></param>
        /// <param name="strStatus"></param>
        /// <param name="strSummary"></param>
        /// <param name="strDetailMessage"></param>
        /// <param name="exException"></param>
        private void WriteSystemLog(int nLevel, string strFunction, string strStatus, string strSummary, string strDetailMessage, Exception exException)
        {
            // Passes the current m_LogClient, which is null until Prologue connects it, and always
            // names module dnepOutput.
            SCLog.WriteSystemLog(
                m_LogClient
                , nLevel
                , CCommon.GetEnumMessage(CLogInfo.EServerModuleName.dnepOutput, typeof(CLogInfo.EServerModuleName))
                , strFunction
                , strStatus
                , strSummary
                , strDetailMessage
                , exException);
        }

        /// <summary>
        /// ジョブ詳細ログの出力
        /// </summary>
        /// <param name="strStatus"></param>
        /// <param name="strSummary"></param>
        /// <param name="nLevelExport"></param>
        /// <returns></returns>
        private bool WriteJobDetailedLog(string strStatus, string strSummary, int nLevelExport)
        {
            // Without a client nothing is written anywhere, not even to the event log.
            if (m_LogClient != null)
            {
                try
                {
                    // The last argument is always null.
                    SCLog.WriteJobDetailedLog(
                        m_LogClient
                        , strStatus
                        , CCommon.GetEnumMessage(CLogInfo.EServerModuleName.dnepOutput, typeof(CLogInfo.EServerModuleName))
                        , strSummary
                        , nLevelExport
                        , null);
                }
                catch (Exception Exc)
                {
                    //ジョブ詳細ログに出力できない場合はイベントログへ出力する
                    CEventLog.WriteDataNatureApplicationLog(
                        EVENT_SOURCE_NAME
                        , null
                        , EventLogEntryType.Error
                        , string.Format("ジョブ詳細ログの出力に失敗しました。\r\n\r\n{0}\r\n\r\n{1}", strSummary, CEventLog.MakeExceptionMessage(Exc))
                        , 0
                        , 0);
                }
            }
            // Returns true in every case; the bool return lets the method be wrapped in
            // CFileBackupSettingInfo.DPugLog for the backup calls.
            return true;
        }

		#endregion

	}
}
