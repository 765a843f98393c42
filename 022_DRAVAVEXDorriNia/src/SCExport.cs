/*
 * Entry points for the database access features: an interactive data source manager, an
 * interactive editor that produces an extraction condition file, scheduled and test extraction
 * runs, a row count for an extraction, and conversion of a data source plus SQL into a condition
 * file. Most entry points first set the static CDBAException.ActionMode, and several also copy the
 * system directory into SCDBAccessCommon, because GetODBCConnectInfo and later calls read that
 * shared static state. The interactive ones loop over a connection dialog, connect behind a
 * marquee progress dialog, log each attempt to the operation history, and start over when the main
 * form returns Retry.
 */
using System;

using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

// OCIリンク時コールバック関数用

using System.Data;

namespace DRAVAVEX.DorriNia
{
    public class SCExport
    {
        /// <summary>
        /// DataSource管理の起動（DataSourceは一つも存在しない状態で起動することもできる）
        /// </summary>
        /// <param name="cDBASourceDataInfo">パラメーター情報</param>
        /// <param name="IsNativeDriver">ネイティブドライバフラグ</param>
        /// <returns></returns>
        public static void DataSourceMngr(CDBASourceDataInfo cDBASourceDataInfo, bool IsNativeDriver )
        {
            // ActionMode is static, shared state. Setting it first means the exception messages,
            // the progress dialog visibility check and the history FunctionName below all see
            // DATASOURCE.
            CDBAException.ActionMode = CDBAException.EActionMode.DATASOURCE;

            // PG.iniよりシステムInfoファイルの読取＆ODBC情報取得
            SCDBAccessCommon.SystemDirectory = cDBASourceDataInfo.SystemDirectory;
            // Both static settings must be in place before GetODBCConnectInfo. That method reads
            // the system information file under this directory and chooses the connect type from
            // the native driver flag.
            SCDBAccessCommon.IsNativeDriver = IsNativeDriver;
            SCDBAccessCommon.SODBCConnectInfo odbcConnectInfo = SCExport.GetODBCConnectInfo();

            // DataSourceMngrの起動
            using (CDatabaseConnectDlg frm = new CDatabaseConnectDlg(odbcConnectInfo))
            {
                // Each OK from the connection dialog makes one connect attempt. The loop ends when
                // the user cancels the dialog, or when a connected manager form closes with
                // anything but Retry. A failed connection falls through, and the connection dialog
                // is shown again.
                while (DialogResult.OK == frm.ShowDialog())
                {
                    using (CDataSourceMngrFrm mainFrm = new CDataSourceMngrFrm(cDBASourceDataInfo, frm.GetConnectInfo()))
                    {
                        // DB接続
                        bool IsSuccess = false;
                        // Stays empty on success. On an exception it holds the message plus a
                        // blank line, so the memory info appended in the history record starts as
                        // its own paragraph.
                        string strErrorMess = "";
                        try
                        {
                            using (CProgressDialog cPgd = new CProgressDialog())
                            {
                                cPgd.Style = ProgressBarStyle.Marquee;
                                cPgd.ProcessContents = "データベースに接続中です。";
                                cPgd.CancelButtonVisible = false;
                                cPgd.Visible = (CDBAException.EActionMode.TASK_SCHEDULE != CDBAException.ActionMode);
                                cPgd.Show();
                                // Connection runs while the progress dialog is shown. The progress
                                // dialog is hidden only in TASK_SCHEDULE mode, and the using block
                                // disposes it even if Connection throws.
                                IsSuccess = mainFrm.Connection();
                            }
                        }
                        catch (System.Exception ex)
                        {
                            strErrorMess = ex.Message + "\r\n\r\n";
                            // The exception is shown to the user rather than rethrown. IsSuccess
                            // therefore stays false and the loop goes back to the connection
                            // dialog.
                            CDBAException mdlE = new CDBAException(ex.Message, "別名設定") { Exception = ex };
                            mdlE.OutPutMessage();
                        }
                        finally
                        {
                            //操作履歴書込み
                            COperateHistoryLog.SOperateHistoryLog opeHist;
                            // The finally block writes the history record even when Connection
                            // threw. It is tagged with the data source name chosen in the dialog
                            // and carries the error text followed by the current memory info.
                            opeHist = new COperateHistoryLog.SOperateHistoryLog();
                            opeHist.FunctionName = COperateHistoryLog.ConvertString(CDBAException.ActionMode);
                            opeHist.ActionProcess = "DBMS接続";
                            COperateHistoryLog.EResult Ret = COperateHistoryLog.EResult.SUCCESS;
                            if (!IsSuccess)
                            {
                                Ret = COperateHistoryLog.EResult.FAILED;
                            }
                            opeHist.Result = COperateHistoryLog.ConvertString(Ret);
                            opeHist.TagInformation = frm.GetConnectInfo().DataSourceName;
                            opeHist.AddInformation = strErrorMess + SCDBAccessCommon.GetMemoryInfo();
                            COperateHistoryLog.Write(cDBASourceDataInfo.LogClient, opeHist);
                        }
                        
                        if (IsSuccess)
                        {
                            // DBに登録されていなかった時は、今回接続した情報を登録
                            SCDBAccessCommon.SaveConnectInfo(frm.GetConnectInfo());

                            // When the manager form returns Retry, the form is disposed and the
                            // loop reopens the connection dialog. Any other result releases the
                            // form and leaves the method.
                            if (DialogResult.Retry != mainFrm.ShowDialog())
                            {
                                mainFrm.Release();
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 抽出条件ファイルの出力
        /// </summary>
        /// <param name="cDBAExtractInfo">抽出条件ファイルのパス等の情報を指定</param>
        /// <returns>true:処理完了 / false:途中でキャンセル</returns>
        public static bool OutPutSpecFile(CDBAExtractInfo cDBAExtractInfo)
        {
            // Stays false when the user cancels the connection dialog. Otherwise it takes the
            // result of GetSpecFilePath once the main form closes with something other than Retry.
            bool retf = false;

            CDBAException.ActionMode = CDBAException.EActionMode.EXTRACT;


            // PG.iniよりシステムInfoファイルの読取＆ODBC情報取得
            SCDBAccessCommon.SystemDirectory = cDBAExtractInfo.SystemDirectory;
            SCDBAccessCommon.IsNativeDriver = cDBAExtractInfo.IsNativeDriver;
            SCDBAccessCommon.SODBCConnectInfo odbcConnectInfo = SCExport.GetODBCConnectInfo();

            // DataSourceMngrの起動
            using (CDatabaseConnectDlg cdbDlg = new CDatabaseConnectDlg(odbcConnectInfo))
            {

                // 抽出条件ファイルのパス
                string strSpecFilePath = cDBAExtractInfo.SpecFilePath;

                // The connection stored in the spec file is read only on the first pass. Later
                // passes, after a Retry or a failed connect, always go through the connection
                // dialog.
                bool IsFirstGetODBCInfoOnExtractFile = true;  // 起動時に接続情報をEXTファイルから取得するかのフラグ
                while (true)
                {
                    // 有効な接続情報？
                    bool IsValidConnectInfo = false;
                    // 接続情報を変更
                    bool IsChangedConnectInfo = false;

                    // SpecFileがあれば接続情報を上書きする(ツールからの起動時のみ)
                    if (IsFirstGetODBCInfoOnExtractFile && !String.IsNullOrEmpty(strSpecFilePath))
                    {
                        CExtractConditionFile extractFile = new CExtractConditionFile();
                        string strLogTagInfo = strSpecFilePath;
                        // Starts as ERR_NOT_EXIST_FILE, so if the read throws, the history record
                        // in finally logs FAILED.
                        CExtractConditionFile.ERetOfRead enumRet = CExtractConditionFile.ERetOfRead.ERR_NOT_EXIST_FILE;
                        string strLogAddInfo = "";
                        try
                        {
                            SCDBAccessCommon.SDataBaseInfo dmy = new SCDBAccessCommon.SDataBaseInfo();
                            // On success this replaces the connection loaded from the system
                            // information file with the one stored in the spec file. The database
                            // info out value is discarded.
                            enumRet = extractFile.ReadExtractConditionFileOnlyDbmsInfo(strSpecFilePath, out odbcConnectInfo, out dmy);

                            // EXTファイルから接続情報の取得成功
                            if (CExtractConditionFile.ERetOfRead.NONE == enumRet)
                            {
                                IsValidConnectInfo = true;
                            }
                            else
                            {
                                if (CExtractConditionFile.ERetOfRead.ERR_NOT_EXIST_FILE == enumRet)
                                {
                                    // ファイルが存在しない場合
                                    strLogAddInfo = string.Format("抽出条件ファイルが見つかりません。\nファイル名およびファイルの保管場所が正しいか確認してください。\n抽出条件ファイル：{0}", strSpecFilePath);
                                    CDBAException mdlE = new CDBAException(strLogAddInfo, "データ抽出設定");
                                    // Clearing the path means the main form opened later receives
                                    // no spec file path.
                                    strSpecFilePath = null;
                                    mdlE.OutPutMessage();
                                }
                                else if (CExtractConditionFile.ERetOfRead.ERR_NONE_DBMS_NAME == enumRet)
                                {
                                    // EXTファイルが破損しており、当該EXTファイルに接続先情報が無い
                                    strLogAddInfo = "問題が検出されたため抽出条件ファイルの読み込みを中止しました。\n抽出条件ファイルに登録されているデータソース名が見つかりません。";
                                    // The user is told to check the file in the settings screen,
                                    // while strLogAddInfo records the specific cause. The path is
                                    // kept, so the main form still receives it.
                                    CDBAException mdlE = new CDBAException("問題が検出されたため抽出条件ファイルの読み込みを中止しました。\nデータ抽出設定のプロパティで抽出条件設定画面を開き、抽出条件ファイルの内容を確認してください。", "データ抽出設定");
                                    mdlE.OutPutMessage();
                                }
                                else
                                {
                                    // EXTファイルが破損しており、不明な原因で接続先情報が取れなかった
                                    strLogAddInfo = "問題が検出されたため抽出条件ファイルの読み込みを中止しました。\n抽出条件ファイルに登録されているデータソース名が見つかりません。";
                                    CDBAException mdlE = new CDBAException("問題が検出されたため抽出条件ファイルの読み込みを中止しました。\nデータ抽出設定のプロパティで抽出条件設定画面を開き、抽出条件ファイルの内容を確認してください。", "データ抽出設定");
                                    mdlE.OutPutMessage();
                                }

                            }
                        }
                        catch (CDBAException mdlDBA)
                        {
                            // Unlike the general exception branch below, this branch keeps
                            // strSpecFilePath.
                            strLogAddInfo = mdlDBA.DialogMessage;
                            mdlDBA.OutPutMessage();
                        }
                        catch (System.Exception ex)
                        {
                            strSpecFilePath = null; // 初期化
                            strLogAddInfo = ex.Message;
                            CDBAException mdlE = new CDBAException(ex.Message, "データ抽出設定") { Exception = ex };
                            mdlE.OutPutMessage();
                        }
                        finally
                        {
                            //操作履歴書込み
                            COperateHistoryLog.SOperateHistoryLog opeHist;
                            opeHist = new COperateHistoryLog.SOperateHistoryLog();
                            opeHist.FunctionName = COperateHistoryLog.ConvertString(CDBAException.ActionMode);
                            opeHist.ActionProcess = "接続情報取得";
                            // Only NONE counts as success. Every other read result, including a
                            // thrown exception, is logged FAILED with the spec file path as the
                            // tag.
                            if (CExtractConditionFile.ERetOfRead.NONE == enumRet)
                            {
                                opeHist.Result = COperateHistoryLog.ConvertString(COperateHistoryLog.EResult.SUCCESS);
                            }
                            else
                            {
                                opeHist.Result = COperateHistoryLog.ConvertString(COperateHistoryLog.EResult.FAILED);
                            }
                            opeHist.TagInformation = strLogTagInfo;
                            opeHist.AddInformation = strLogAddInfo;
                            COperateHistoryLog.Write(cDBAExtractInfo.LogClient, opeHist);
                        }
                    }

                    IsFirstGetODBCInfoOnExtractFile = false; // ２周目以降は接続情報を上書きしない

                    if (!IsValidConnectInfo)
                    {
                        Application.DoEvents();

                        // 新たに接続情報をユーザーに入力してもらう
                        if (DialogResult.OK == cdbDlg.ShowDialog())
                        {
                            // A connection picked in the dialog is marked as changed, so it is
                            // saved to the system information file after a successful connect. A
                            // connection read from the spec file is not saved.
                            odbcConnectInfo = cdbDlg.GetConnectInfo();
                            IsValidConnectInfo = true;
                            // 接続情報が変更されているのでインスタンスを作成し直す
                            IsChangedConnectInfo = true;
                        }
                    }

                    if (!IsValidConnectInfo)
                    {
                        // Cancelling the connection dialog leaves the loop, and the method returns
                        // false.
                        break;
                    }
                    else
                    {
                        // A new CMainFrm is built on every pass. A Retry or a failed connect
                        // disposes it, and the next pass starts with a fresh form.
                        using (CMainFrm SCExtractDlg = new CMainFrm(odbcConnectInfo, cDBAExtractInfo))
                        {
                            // DB接続
                            bool IsConnected = false;
                            string strErrorMess = "";
                            try
                            {
                                using (CProgressDialog cPgd = new CProgressDialog())
                                {
                                    cPgd.Style = ProgressBarStyle.Marquee;
                                    cPgd.ProcessContents = "データベースに接続中です。";
                                    cPgd.CancelButtonVisible = false;
                                    cPgd.Visible = (CDBAException.EActionMode.TASK_SCHEDULE != CDBAException.ActionMode);
                                    cPgd.Show();
                                    IsConnected = SCExtractDlg.Connection();
                                }
                            }
                            catch (System.Exception ex)
                            {
                                strErrorMess = ex.Message + "\r\n\r\n";
                                CDBAException mdlE = new CDBAException(ex.Message, "データ抽出設定") { Exception = ex };
                                mdlE.OutPutMessage();
                            }
                            finally
                            {
                                //操作履歴書込み
                                COperateHistoryLog.SOperateHistoryLog opeHist;
                                opeHist = new COperateHistoryLog.SOperateHistoryLog();
                                opeHist.FunctionName = COperateHistoryLog.ConvertString(CDBAException.ActionMode);
                                opeHist.ActionProcess = "DBMS接続";
                                COperateHistoryLog.EResult Ret = COperateHistoryLog.EResult.SUCCESS;
                                if (!IsConnected)
                                {
                                    Ret = COperateHistoryLog.EResult.FAILED;
                                }
                                opeHist.Result = COperateHistoryLog.ConvertString(Ret);
                                // The tag prefers the database description built by the schema
                                // manager and falls back to the data source name when there is
                                // none.
                                if (null != SCExtractDlg.SchemaMngr && !String.IsNullOrEmpty(SCExtractDlg.SchemaMngr.DataBaseInfomationString))
                                {
                                    opeHist.TagInformation = SCExtractDlg.SchemaMngr.DataBaseInfomationString;
                                }
                                else
                                {
                                    opeHist.TagInformation = odbcConnectInfo.DataSourceName;
                                }
                                opeHist.AddInformation = strErrorMess + SCDBAccessCommon.GetMemoryInfo();
                                COperateHistoryLog.Write(cDBAExtractInfo.LogClient, opeHist);
                            }

                            // Connection can return false even though IsConnectSuccess is true,
                            // which the message describes as a failure to read table information.
                            // The user may then continue in SQL mode, which is treated as
                            // connected. If the user declines, the loop returns to the connection
                            // dialog.
                            if (!IsConnected && SCExtractDlg.IsConnectSuccess)
                            {
                                // 一応出来てしまったときはSQLモードで開くか確認
                                if (DialogResult.Yes == (new CDBAException("テーブル情報の取得に失敗しました。SQLモードで開きますか？", "データ抽出設定") { ButtonType = MessageBoxButtons.YesNo, IconType = MessageBoxIcon.Asterisk }).OutPutMessage())
                                {
                                    IsConnected = true;
                                }
                            }

                            if (IsConnected)
                            {
                                SCExtractDlg.SpecFilePath = strSpecFilePath;
                                // The spec path goes to the form only once; after a Retry the next
                                // form opens without it.
                                strSpecFilePath = null;     // 初期化

                                if (IsChangedConnectInfo)
                                {
                                    // システム情報ファイルに保存
                                    SCDBAccessCommon.SaveConnectInfo(odbcConnectInfo);
                                }

                                // Retry starts another pass. IsValidConnectInfo is reset at the
                                // top of the loop, so the connection dialog is shown.
                                DialogResult ret = SCExtractDlg.ShowDialog();
                                if (DialogResult.Retry == ret)
                                {
                                    continue;
                                }
                                string specFilePath;
                                // Any other result ends the loop. The path the form reports is
                                // written back to the caller's info object even when
                                // GetSpecFilePath returns false.
                                retf = SCExtractDlg.GetSpecFilePath(out specFilePath);
                                cDBAExtractInfo.SpecFilePath = specFilePath;
                                break;
                            }
                        }

                    }
                }
            }
            return retf;
        }

        //ODBC接続情報を取得する
        private static SCDBAccessCommon.SODBCConnectInfo GetODBCConnectInfo()
        {
            // The value starts as a default SODBCConnectInfo. If reading throws, the catch
            // swallows the error, the connect type adjustment is skipped, and the caller gets
            // whatever the read left in the value.
            SCDBAccessCommon.SODBCConnectInfo odbcInfo = new SCDBAccessCommon.SODBCConnectInfo();
            try
            {
                // ODBCInfoにPG.iniファイルの情報を取得しセットする
                CSystemInformationFile.ReadConnectInformation(SCDBAccessCommon.GetSystemInformationFilePath(), ref odbcInfo);
                // With the native driver, a connect type of Old from the file is replaced by ODBC.
                // Without it, Old is forced whatever the file says.
                if (SCDBAccessCommon.IsNativeDriver)
                {
                    if (SCDBAccessCommon.EConnectType.Old == odbcInfo.ConnectType)
                    {
                        // システム情報ファイルにタイプがない場合は、ODBCを入れる
                        odbcInfo.ConnectType = SCDBAccessCommon.EConnectType.ODBC;
                    }
                }
                else
                {
                    // 旧ドライバ利用時は強制的旧ドライバを入れる
                    odbcInfo.ConnectType = SCDBAccessCommon.EConnectType.Old;
                }
                
            }
            catch
            {
                // PG.iniファイルが見つからない時でも起動する
            }
            return odbcInfo;
        }

        /// <summary>
        /// SPEファイルを指定して抽出処理を行う。(タスクスケジューラ用)
        /// </summary>
        /// <param name="cDBAExcuteInfo">実行情報</param>
        /// <returns>処理結果</returns>
        public static ERetValue SchedeuleExecute(CDBAExcuteInfo cDBAExcuteInfo)
        {
            // Scheduled runs use TASK_SCHEDULE, which hides the progress dialogs. Unlike the
            // interactive entry points, this method does not set the native driver flag.
            CDBAException.ActionMode = CDBAException.EActionMode.TASK_SCHEDULE;

            SCDBAccessCommon.SystemDirectory = cDBAExcuteInfo.SystemDirectory;

            return SCExport.Excute(cDBAExcuteInfo);
        }

        /// <summary>
        /// テスト実行用。
        /// </summary>
        /// <param name="cDBAExcuteInfo">実行情報</param>
        /// <returns>処理結果</returns>
        public static ERetValue TestExecute(CDBAExcuteInfo cDBAExcuteInfo)
        {
            // Takes the same path as SchedeuleExecute, but under TEST_EXECUTE mode.
            CDBAException.ActionMode = CDBAException.EActionMode.TEST_EXECUTE;

            SCDBAccessCommon.SystemDirectory = cDBAExcuteInfo.SystemDirectory;

            return SCExport.Excute(cDBAExcuteInfo);
        }

        /// <summary>
        /// Section templates for the log text built in Excute. Each header is followed by its value
        /// on the next line, and the SQL section has no trailing line break.
        /// </summary>
        static string STR_RESULT_FORMAT = "【結果】\r\n{0}\r\n";
        static string STR_SQL_FORMAT = "【SQL文】\r\n{0}";
        static string STR_OUTPUT_COUNT_FORMAT = "【出力件数】\r\n{0}件\r\n";
        static string STR_MEMORY_FORMAT = "【メモリ状況】\r\n{0}";

        /// <summary>
        /// Runs one extraction from the spec file to the output file. It writes a log of the
        /// outcome in finally whether or not the extraction threw, then maps the extractor's result
        /// to this class's ERetValue.
        /// </summary>
        private static ERetValue Excute(CDBAExcuteInfo cDBAExcuteInfo)
        {
            System.Windows.Forms.Application.EnableVisualStyles();

            // 抽出プロセスの起動
            CExeDataExtract cedx = new CExeDataExtract();

            // Defaults to NG, so an exception inside ExeDataExtract is logged and mapped as
            // FAILED.
            SCDBAccessCommon.ERetValue ret2 = SCDBAccessCommon.ERetValue.NG;
            Exception oEx = null;
            string errMsg = "";
            try
            {
                ret2 = cedx.ExeDataExtract(cDBAExcuteInfo.SpecFilePath, cDBAExcuteInfo.OutPutFilePath, cDBAExcuteInfo.nDataCount, cDBAExcuteInfo);
                errMsg = cedx.ResultString;

                cDBAExcuteInfo.OutputCount = cedx.OutPutCount;
            }
            catch (DRAVAVEX.DorriNia.CDBAException mdlD)
            {
                // For a CDBAException, the log receives its wrapped Exception property and the
                // result text is its dialog message.
                oEx = mdlD.Exception;
                ret2 = SCDBAccessCommon.ERetValue.NG;
                errMsg = mdlD.DialogMessage;
            }
            catch (System.Exception oE)
            {
                oEx = oE;
                ret2 = SCDBAccessCommon.ERetValue.NG;
                errMsg = oEx.Message;
            }
            finally
            {
                // The text is built even after an exception, from whatever the extractor had
                // already set. Its order is result, connection, mode, date info, SQL, output
                // count, then memory.
                System.Text.StringBuilder bldr = new System.Text.StringBuilder();
                bldr.Append(string.Format(STR_RESULT_FORMAT, errMsg));    // 結果
                bldr.Append(cedx.ConnectString);                          // 接続情報
                bldr.Append(cedx.ModeName);                               // SQLモード
                bldr.Append(cedx.DateRelationInfo);                       // 日付情報
                bldr.Append(string.Format(STR_SQL_FORMAT, cedx.SqlSentence)); // SQL文

                // SQLがない場合は改行する
                if (cedx.SqlSentence.Length == 0)
                {
                    bldr.Append("\r\n");
                }

                bldr.Append(string.Format(STR_OUTPUT_COUNT_FORMAT, cedx.OutPutCount));      // 出力件数
                bldr.Append(string.Format(STR_MEMORY_FORMAT, SCDBAccessCommon.GetMemoryInfo()));   // メモリ状況

                // The detailed job log goes to the log server only when a log client exists and
                // output is not sent from the client side. Otherwise the same text goes to the
                // local application event log, as Error for NG and as Information for OK or
                // CANCEL.
                if (null != cDBAExcuteInfo.LogClient && !cDBAExcuteInfo.ClientSendExtract)
                {
                    SCLog.WriteJobDetailedLog(
                        cDBAExcuteInfo.LogClient,
                        ret2.ToJobDetailedLogStatus(),
                        CCommon.GetEnumMessage(CLogInfo.EServerModuleName.dnhDBA, typeof(CLogInfo.EServerModuleName)),
                        bldr.ToString(),
                        (int)CLogInfo.ELogLevelExport.SIMPLE,
                        oEx);
                }
                else
                {
                    // イベントログのレベル
                    System.Diagnostics.EventLogEntryType evtLevel = System.Diagnostics.EventLogEntryType.Information;
                    if (SCDBAccessCommon.ERetValue.NG == ret2)
                    {
                        evtLevel = System.Diagnostics.EventLogEntryType.Error;
                    }

                    CEventLog.WriteClientDataNatureApplicationLog(CEventLog.MakeSourceName(CCommon.GetEnumMessage(CLogInfo.EServerModuleName.dnhDBA, typeof(CLogInfo.EServerModuleName))),
                                                          null,
                                                          evtLevel,
                                                          bldr.ToString(),
                                                          0,
                                                          0);
                }


                
            }


            // OK maps to SUCCESS and CANCEL maps to CANCEL. NG and any other value map to FAILED.
            SCExport.ERetValue ret = SCExport.ERetValue.FAILED;
            switch (ret2)
            {
                case SCDBAccessCommon.ERetValue.OK:
                    ret = SCExport.ERetValue.SUCCESS;
                    break;
                case SCDBAccessCommon.ERetValue.NG:
                    ret = SCExport.ERetValue.FAILED;
                    break;
                case SCDBAccessCommon.ERetValue.CANCEL:
                    ret = SCExport.ERetValue.CANCEL;
                    break;
                default:
                    ret = SCExport.ERetValue.FAILED;
                    break;
            }

            return ret;
        }


        /// <summary>
        /// 戻り値用
        /// </summary>
        public enum ERetValue
        {
            SUCCESS = 0,
            CANCEL,
            FAILED,
        }

        /// <summary>
        /// EXTファイルから、works情報とFIN件数を抽出する
        /// </summary>
        /// <param name="cDBAExcuteInfo">実行情報</param>
        /// <param name="nCount">件数格納用</param>
        /// <returns>実行結果</returns>
        public static ERetValue GetExtractDataCount(CDBAExcuteInfo cDBAExcuteInfo, out int nCount)
        {
            // Uses the same TASK_SCHEDULE mode as scheduled runs. Unlike SchedeuleExecute, it does
            // not set the system directory.
            CDBAException.ActionMode = CDBAException.EActionMode.TASK_SCHEDULE;

            ERetValue ret = ERetValue.FAILED;
            // nCount stays 0 on every failure path. Only a successful count query overwrites it.
            nCount = 0;

            // EXTファイルの取得
            CExtractConditionFile cExtractCondition = new CExtractConditionFile();
            cExtractCondition.IsExtraction = true;

            //SQL文
            string strSql2 = "";

            CSchemaMngr cSchemaMngr = null;
            CSQLInformationMngr cSQLInfo = null;

            // Starts as CANCEL, so a read that throws is logged FAILED before the exception is
            // rethrown.
            CExtractConditionFile.ERetOfRead ret2 = CExtractConditionFile.ERetOfRead.CANCEL;
            string errMsg = "";
            try
            {
                // 件数取得のため、変数管理には空が渡されたものとして動作する
                ret2 = cExtractCondition.ReadExtractConditionFile(cDBAExcuteInfo.SpecFilePath, cDBAExcuteInfo, ref cSQLInfo, out cSchemaMngr);
            }
            catch (CDBAException mdlD)
            {
                errMsg = mdlD.DialogMessage;
                // The message is captured for the history record and the exception is rethrown;
                // finally still writes the record.
                throw;
            }
            catch (System.Exception ex)
            {
                errMsg = ex.Message;
                throw;
            }
            finally
            {
                //操作履歴書込み
                COperateHistoryLog.SOperateHistoryLog opeHist;
                opeHist = new COperateHistoryLog.SOperateHistoryLog();
                opeHist.FunctionName = COperateHistoryLog.ConvertString(CDBAException.ActionMode);
                opeHist.ActionProcess = "抽出条件ファイル読込";
                COperateHistoryLog.EResult Ret = COperateHistoryLog.EResult.SUCCESS;
                // NONE maps to SUCCESS. CANCEL and the errors for a missing file, DBMS name, table
                // selection or column selection map to FAILED. Any other read result maps to
                // WARNING.
                switch (ret2)
                {
                    case CExtractConditionFile.ERetOfRead.NONE:
                        Ret = COperateHistoryLog.EResult.SUCCESS;
                        break;
                    case CExtractConditionFile.ERetOfRead.CANCEL:
                    case CExtractConditionFile.ERetOfRead.ERR_NOT_EXIST_FILE:
                    case CExtractConditionFile.ERetOfRead.ERR_NONE_DBMS_NAME:
                    case CExtractConditionFile.ERetOfRead.ERR_NONE_TABLE_SELECT:
                    case CExtractConditionFile.ERetOfRead.ERR_NONE_COLUMN_SELECT:
                        Ret = COperateHistoryLog.EResult.FAILED;
                        break;
                    default:
                        Ret = COperateHistoryLog.EResult.WARNING;
                        break;
                }
                // A successful table mode read is downgraded to WARNING when the spec file names
                // tables or columns that are missing from the connected database.
                if (null != cSQLInfo && SCDBAccessCommon.EModeType.UI_MODE == cSQLInfo.ModeType && COperateHistoryLog.EResult.SUCCESS == Ret)
                {
                    // テーブルモードのみ
                    if ((0 < cExtractCondition.NoExistTable.Count) || (0 < cExtractCondition.NoExistColumn.Count))
                    {
                        // 抽出条件ファイルにあり接続先に無いテーブルまたはカラムもある場合、警告
                        Ret = COperateHistoryLog.EResult.WARNING;
                    }
                }

                opeHist.Result = COperateHistoryLog.ConvertString(Ret);
                opeHist.TagInformation = cDBAExcuteInfo.SpecFilePath;
                opeHist.AddInformation = errMsg;
                COperateHistoryLog.Write(cDBAExcuteInfo.LogClient, opeHist);
            }

            // 正常に作成できたか
            if (CExtractConditionFile.ERetOfRead.NONE == ret2)
            {
                // The count is attempted always in SQL mode, and in table mode only when no table
                // or column is missing. Otherwise the method returns FAILED without a system log
                // entry.
                if ((cSQLInfo.ModeType == SCDBAccessCommon.EModeType.SQL_MODE) // SQLモードの場合SQLで取得
                    || ((0 == cExtractCondition.NoExistTable.Count) &&
                        (0 == cExtractCondition.NoExistColumn.Count)))
                {
                    // FINファイルのカウント結果を取得するためのSQL作成
                    strSql2 = cSQLInfo.CompleteConvertSQL(cSQLInfo.CountSqlSentence).ToString();
                    // An empty converted SQL is logged and the method returns FAILED.
                    if (string.IsNullOrEmpty(strSql2))
                    {
                        //ログ番号[100]【処理】【結果】【概要】【メッセージ】【詳細】
                        SCLog.WriteSystemLog(
                            cDBAExcuteInfo.LogClient,
                            100,
                            CCommon.GetEnumMessage(CLogInfo.EServerModuleName.dnhDBA, typeof(CLogInfo.EServerModuleName)),
                            "抽出データの件数取得",
                            "失敗",
                            "SQLの生成に失敗しました。", "", null);
                        return ret;
                    }
                
                    // ログ番号[100]【処理】【結果】【概要】【メッセージ】【詳細】
                    SCLog.WriteSystemLog(
                        cDBAExcuteInfo.LogClient,
                        100,
                        CCommon.GetEnumMessage(CLogInfo.EServerModuleName.dnhDBA, typeof(CLogInfo.EServerModuleName)),
                        "抽出データの件数取得",
                        "情報",
                        "変換後のSQL", strSql2, null);

                    // SQLインジェクションチェックを行う
                    string sError;
                    // The converted SQL passes through the connected DBMS's injection filter
                    // before it runs. Any result other than NONE is logged with its code and the
                    // method returns FAILED.
                    CFilterWord.EError er = cSchemaMngr.DBMS.IsDangerSqlInjection(strSql2, out sError);

                    // インジェクション対策リストに含まれていない場合は実行
                    if (er != CFilterWord.EError.NONE)
                    {
                        // SQLが危険なため終了
                        SCLog.WriteSystemLog(
                            cDBAExcuteInfo.LogClient,
                            100,
                            CCommon.GetEnumMessage(CLogInfo.EServerModuleName.dnhDBA, typeof(CLogInfo.EServerModuleName)),
                            "抽出データの件数取得",
                            "失敗",
                            "SQLのチェックに失敗しました。", er.ToString(), null);
                        return ret;
                    }

                    DataTable TempTable = new DataTable();
                    // The query result lands in TempTable, and the first cell of the first row is
                    // parsed into nCount. If that cell is not an integer, nCount stays 0 and the
                    // method still returns SUCCESS.
                    if (SCDBAccessCommon.GetSqlSentenceData(strSql2, 1, "データ件数を確認中です。", cSchemaMngr.GetConnectInfo(),
                        TempTable, new List<string>()))
                    {
                        int.TryParse(TempTable.Rows[0][0].ToString(), out nCount);
                    }
                    else
                    {
                        // ログ番号[100]【処理】【結果】【概要】【メッセージ】【詳細】
                        SCLog.WriteSystemLog(
                            cDBAExcuteInfo.LogClient,
                            100,
                            CCommon.GetEnumMessage(CLogInfo.EServerModuleName.dnhDBA, typeof(CLogInfo.EServerModuleName)),
                            "抽出データの件数取得",
                            "失敗",
                            "件数の取得に失敗しました。", er.ToString(), null);
                        return ret;
                    }
                    ret = ERetValue.SUCCESS;
                }
            }
            return ret;
        }

        /// <summary>
        /// 開発アプリEcoXの抽出条件ファイルから抽出条件ファイルを作成する
        /// </summary>
        /// <param name="OutputEcoxFilePath"></param>
        /// <param name="DataSourceName"></param>
        /// <param name="UserName"></param>
        /// <param name="PassWord"></param>
        /// <param name="SQLString"></param>
        public static ERetValue ConvertFromDNE(string OutputEcoxFilePath, string DataSourceName, string UserName, string PassWord, string SQLString)
        {

            // Only the data source name, user name and password are set; other connection fields
            // keep their defaults.
            SCDBAccessCommon.SODBCConnectInfo ODBCInfo;
            ODBCInfo = new SCDBAccessCommon.SODBCConnectInfo();

            ODBCInfo.DataSourceName = DataSourceName;
            ODBCInfo.UserName = UserName;
            ODBCInfo.PassWord = PassWord;

            ERetValue ret = ERetValue.SUCCESS;

            CSchemaMngr cDBAccess;
            cDBAccess = new CSchemaMngr(ODBCInfo);
            // If the connection fails, no file is written and the method returns FAILED.
            if (cDBAccess.Connection(false))
            {
                // 抽出条件ファイルの作成
                CSQLInformationMngr cSQLInfo = new CSQLInformationMngr(cDBAccess, new CVariableMngr(string.Empty));

                // The file is written in SQL mode with the given SQL as its sentence, an empty
                // variable manager and form type STEP1.
                cSQLInfo.ModeType = SCDBAccessCommon.EModeType.SQL_MODE;
                cSQLInfo.FormType = SCDBAccessCommon.EFormType.STEP1;
                cSQLInfo.SqlModeSentence = SQLString;

                CExtractConditionFile extCondi = new CExtractConditionFile();
                SCDBAccessCommon.ERetValue ret2 = extCondi.WriteExtractConditionFile(OutputEcoxFilePath, cDBAccess, cSQLInfo);
                // Only NG becomes FAILED. Any other result that is not OK, such as CANCEL, leaves
                // SUCCESS.
                if (SCDBAccessCommon.ERetValue.OK != ret2)
                {
                    if (ret2 == SCDBAccessCommon.ERetValue.NG)
                    {
                        ret = ERetValue.FAILED;
                    }
                }
            }
            else
            {
                ret = ERetValue.FAILED;
            }

            return ret;
        }

    }

}
