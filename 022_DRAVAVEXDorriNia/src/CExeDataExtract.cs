/*
 * Runs one data extraction end to end and keeps text that describes it for the caller.
 * ExeDataExtract reads an extraction-condition file, which fills the schema and SQL-information
 * managers held in fields, and logs that read to the operation history. It then builds the final
 * SQL, screens it, and writes the result rows to an output file. ConnectString, ModeName and
 * DateRelationInfo format those same managers as log text, so they give empty or "none" text until
 * a file has been read. SqlSentence, ResultString and OutPutCount carry the generated SQL, a
 * result message and the written row count back after the call.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Keeps the managers filled by the latest ExeDataExtract call across calls, since they are set
    /// through ref and out arguments of the reader. The read-only properties therefore describe the
    /// last file read, even one whose extraction later failed.
    /// </summary>
    class CExeDataExtract
    {
        /// <summary>
        /// ODBC接続ログフォーマット
        /// </summary>
        private const string STR_ODBC_CONNECT_LOG_FORMAT = "【接続情報】\r\n"
                                                         + "接続タイプ\t\t：{0}\r\n"
                                                         + "DSN名称\t\t：{1}\r\n"
                                                         + "サービス名称\t：{2}\r\n"
                                                         + "製品名\t\t：{3}\r\n"
                                                         + "製品バージョン\t：{4}\r\n";
        /// <summary>
        /// SQL Server接続ログフォーマット
        /// </summary>
        private const string STR_SQL_SERVER_CONNECT_LOG_FORMAT = "【接続情報】\r\n"
                                                              + "接続タイプ\t\t：{0}\r\n"
                                                              + "サーバー名\t\t：{1}\r\n"
                                                              + "データベース名\t：{2}\r\n"
                                                              + "製品名\t\t：{3}\r\n"
                                                              + "製品バージョン\t：{4}\r\n";
        /// <summary>
        /// Oracle接続ログフォーマット
        /// </summary>
        private const string STR_ORACLE_CONNECT_LOG_FORMAT = "【接続情報】\r\n"
                                                           + "接続タイプ\t\t：{0}\r\n"
                                                           + "サービス名称\t：{1}\r\n"
                                                           + "ホスト名\t\t：{2}\r\n"
                                                           + "ポート番号\t\t：{3}\r\n"
                                                           + "製品名\t\t：{4}\r\n"
                                                           + "製品バージョン\t：{5}\r\n";
        /// <summary>
        /// DB2接続ログフォーマット
        /// </summary>
        private const string STR_DB2_CONNECT_LOG_FORMAT = "【接続情報】\r\n"
                                                        + "接続タイプ\t\t：{0}\r\n"
                                                        + "サーバー名称\t：{1}\r\n"
                                                        + "データベース名\t：{2}\r\n"
                                                        + "製品名\t\t：{3}\r\n"
                                                        + "製品バージョン\t：{4}\r\n";
        /// <summary>
        /// SQL文か生成できなかった
        /// </summary>
        private const string STR_NOT_CREATE_SQL_SENTENCE = "問題が検出されたため抽出条件ファイルの読み込みを中止します。\n"
                                                         + "抽出に必要なSQL文を生成できませんでした。\n"
                                                         + "抽出条件が正しく設定されているか確認してください。";
        /// <summary>
        /// 成功
        /// </summary>
        private const string STR_SUCCESS = "成功";
        /// <summary>
        /// キャンセル
        /// </summary>
        private const string STR_CANCEL = "キャンセルしました。";
        /// <summary>
        /// ダイアログのキャプション
        /// </summary>
        private const string STR_DATA_EXTRACTION_SETTING = "データ抽出設定";

        /// <summary>
        /// 出力件数
        /// </summary>
        private int m_nOutPutCount;

        /// <summary>
        /// スキーママネージャー
        /// </summary>
        private CSchemaMngr m_cSchamaMngr;
        /// <summary>
        /// SQL情報マネージャー
        /// </summary>
        private CSQLInformationMngr m_cSQLInformationMngr;

        /// <summary>
        /// 取得SQL文プロパティ
        /// </summary>
        public string SqlSentence { get; set; }
        /// <summary>
        /// 実行結果プロパティ
        /// </summary>
        public string ResultString { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CExeDataExtract()
        {

        } // end CExeDataExtract()

        /// <summary>
        /// 出力件数プロパティ
        /// </summary>
        public int OutPutCount
        {
            // Holds the row count reported through the out argument of the output call in
            // ExeDataExtract. It is 0 on a new instance and keeps its previous value when a run
            // stops before that call.
            get { return m_nOutPutCount; }
        } // end public OutPutCount

        /// <summary>
        /// 接続情報ログ
        /// </summary>
        /// <returns></returns>
        public string ConnectString
        {
            // Builds a connection summary from the schema manager and returns an empty string when
            // no file has been read yet. Null DSN, service, database, product and version fields
            // are replaced with empty strings before formatting.
            get
            {
                string ConnectLog = "";

                if (null != this.m_cSchamaMngr)
                {
                    SCDBAccessCommon.SODBCConnectInfo sODBCConnectInfo = this.m_cSchamaMngr.GetConnectInfo();

                    if (null == sODBCConnectInfo.DataSourceName)
                    {
                        sODBCConnectInfo.DataSourceName = "";
                    }

                    SCDBAccessCommon.SDataBaseInfo sDataBaseInfo = this.m_cSchamaMngr.GetDataBaseInfo();

                    if (null == sDataBaseInfo.ServiceName)
                    {
                        sDataBaseInfo.ServiceName = "";
                    }
                    if (null == sDataBaseInfo.DataBaseName)
                    {
                        sDataBaseInfo.DataBaseName = "";
                    }
                    if (null == sDataBaseInfo.ProductType)
                    {
                        sDataBaseInfo.ProductType = "";
                    }
                    if (null == sDataBaseInfo.ProductVersion)
                    {
                        sDataBaseInfo.ProductVersion = "";
                    }

                    // Chooses the layout by connection type. Old and ODBC share the DSN layout,
                    // and SQL Server and DB2 read their server and database names from the
                    // connection info. Any other type leaves the result empty.
                    switch (sODBCConnectInfo.ConnectType)
                    {
                        case SCDBAccessCommon.EConnectType.Old: // fall-through
                        case SCDBAccessCommon.EConnectType.ODBC:
                            {
                                ConnectLog = string.Format(STR_ODBC_CONNECT_LOG_FORMAT,
                                                                                    sODBCConnectInfo.ConnectType.ToString(),
                                                                                    sODBCConnectInfo.DataSourceName,
                                                                                    sDataBaseInfo.ServiceName,
                                                                                    sDataBaseInfo.ProductType,
                                                                                    sDataBaseInfo.ProductVersion);
                            }
                            break;
                        case SCDBAccessCommon.EConnectType.SQLServer:
                            {
                                ConnectLog = string.Format(STR_SQL_SERVER_CONNECT_LOG_FORMAT,
                                                                                    sODBCConnectInfo.ConnectType.ToString(),
                                                                                    sODBCConnectInfo.SqlServerName,
                                                                                    sODBCConnectInfo.SqlDataBaseName,
                                                                                    sDataBaseInfo.ProductType,
                                                                                    sDataBaseInfo.ProductVersion);
                            }
                            break;
                        case SCDBAccessCommon.EConnectType.Oracle:
                            {
                                // The Oracle layout takes its service name from the database info
                                // rather than the connection info, followed by the host and port
                                // from the connection info.
                                ConnectLog = string.Format(STR_ORACLE_CONNECT_LOG_FORMAT,
                                                                                    sODBCConnectInfo.ConnectType.ToString(),
                                                                                    sDataBaseInfo.ServiceName,
                                                                                    sODBCConnectInfo.OracleHostName,
                                                                                    sODBCConnectInfo.OraclePortNumber,
                                                                                    sDataBaseInfo.ProductType,
                                                                                    sDataBaseInfo.ProductVersion);
                            }
                            break;
                        case SCDBAccessCommon.EConnectType.DB2:
                            {
                                ConnectLog = string.Format(STR_DB2_CONNECT_LOG_FORMAT,
                                                                                    sODBCConnectInfo.ConnectType.ToString(),
                                                                                    sODBCConnectInfo.DB2ServerName,
                                                                                    sODBCConnectInfo.DB2DataBaseName,
                                                                                    sDataBaseInfo.ProductType,
                                                                                    sDataBaseInfo.ProductVersion);
                            }
                            break;
                        default:
                            break;
                    } // end switch (sODBCConnectInfo.ConnectType)
                } // end if (null != this.m_cSchamaMngr)

                return (ConnectLog);
            } // end get
        } // end ConnectString

        /// <summary>
        /// モード
        /// </summary>
        private const string STR_UI_MODE = "【モード】\r\nUIモード\r\n";
        private const string STR_SQL_MODE = "【モード】\r\nSQLモード\r\n";
        /// <summary>
        /// モード名
        /// </summary>
        /// <returns></returns>
        public string ModeName
        {
            // Returns the SQL-mode heading only when the manager reports SQL_MODE and the UI-mode
            // heading for every other mode value. Before any file has been read it returns an
            // empty string.
            get
            {
                string ModeName = "";

                if (null != m_cSQLInformationMngr)
                {
                    if (SCDBAccessCommon.EModeType.SQL_MODE == (this.m_cSQLInformationMngr.ModeType))
                    {
                        ModeName = STR_SQL_MODE;
                    }
                    else
                    {
                        ModeName = STR_UI_MODE;
                    }
                } // end if (null != m_cSQLInformationMngr)

                return (ModeName);
            } // end get
        } // end ModeName

        /// <summary>
        /// データ選択条件
        /// </summary>
        /// <returns></returns>
        public string DateRelationInfo
        {
            get
            {
                // The heading is always emitted, so the result is never empty; without usable
                // conditions the "none" line follows it.
                StringBuilder DateRelation = new StringBuilder("【データ選択条件】");
                DateRelation.Append("\r\n");

                // Conditions are listed only for UI-mode files with a non-empty WHERE string.
                // SQL-mode files and empty conditions fall to the "none" branch.
                if ((null != m_cSQLInformationMngr) && (SCDBAccessCommon.EModeType.UI_MODE == (this.m_cSQLInformationMngr.ModeType))
                    && (false == string.IsNullOrEmpty(this.m_cSQLInformationMngr.WhereConditionString)))
                {
                    DateRelation.Append(this.m_cSQLInformationMngr.WhereConditionString);
                    DateRelation.Append("\r\n");

                    foreach (string DateRelationId in this.m_cSQLInformationMngr.SQLDateRelationList.Keys)
                    {
                        // Writes one line per date-relation key. For example, key 3 gives "ID3:"
                        // followed by the text that GetDateUnitString returns for that entry's
                        // DateUnit.
                        DateRelation.AppendFormat("ID{0}:{1}", DateRelationId, SCDBAccessCommon.GetDateUnitString(m_cSQLInformationMngr.SQLDateRelationList[DateRelationId].DateUnit));
                        DateRelation.Append("\r\n");
                    }
                }
                else
                {
                    DateRelation.Append("なし");
                    DateRelation.Append("\r\n");
                }

                return (DateRelation.ToString());
            } // end get
        } // end DateRelationInfo

        /// <summary>
        /// データ抽出実行
        /// </summary>
        /// <param name="SpecFilePath">抽出条件ファイルフルパス</param>
        /// <param name="OutPutFilePath">結果出力ファイルフルパス</param>
        /// <param name="nDataCount">データ出力件数制限値(0:全件)</param>
        /// <param name="cDBAExcuteInfo">実行時情報</param>
        /// <returns>呼び出し結果</returns>
        public SCDBAccessCommon.ERetValue ExeDataExtract(string SpecFilePath, string OutPutFilePath, int nDataCount, CDBAExcuteInfo cDBAExcuteInfo)
        {
            // Starts as NG and is raised to OK or CANCEL only on the paths below, so the path that
            // shows an exception dialog returns NG.
            SCDBAccessCommon.ERetValue RetVal = SCDBAccessCommon.ERetValue.NG;

            // A new reader is created on each call. Its NoExistTable and NoExistColumn lists are
            // checked after the read to choose between building SQL and raising the missing-object
            // warning.
            CExtractConditionFile cExapCondFile = new CExtractConditionFile();

            // 抽出条件ファイルから抽出条件を取込む
            // エラーはスローされる

            cExapCondFile.IsExtraction = true;

            // Declared outside the try so that the final finally can publish whatever SQL was
            // built; it stays empty when the run fails before SQL generation.
            string ResultSQLSentence = "";

            try
            {
                // Starts as CANCEL so that, if the read throws, the history entry written in the
                // finally below records FAILED.
                CExtractConditionFile.ERetOfRead ReadResult = CExtractConditionFile.ERetOfRead.CANCEL;
                string ErrorMsg = "";
                try
                {
                    // 抽出条件ファイルの読み込み処理
                    ReadResult = cExapCondFile.ReadExtractConditionFile(SpecFilePath, cDBAExcuteInfo, ref this.m_cSQLInformationMngr, out this.m_cSchamaMngr);
                }
                catch (CDBAException CDBAException)
                {
                    ErrorMsg = CDBAException.DialogMessage;
                    // Captures the message for the history log and lets the same exception
                    // continue upward; the finally block runs before it leaves.
                    throw;
                }
                catch(Exception Exception)
                {
                    ErrorMsg = Exception.Message;
                    throw;
                }
                finally
                {
                    // 操作履歴ログ書込
                    COperateHistoryLog.SOperateHistoryLog sOperateHistoryLog = new COperateHistoryLog.SOperateHistoryLog();

                    // The function name comes from the process-wide static ActionMode, so the
                    // entry reflects whichever mode the caller set before this call.
                    sOperateHistoryLog.FunctionName = COperateHistoryLog.ConvertString(CDBAException.ActionMode);                                   // 機能名
                    sOperateHistoryLog.ActionProcess = "抽出条件ファイル読込";     // 操作処理

                    // 実行結果
                    COperateHistoryLog.EResult eResult = COperateHistoryLog.EResult.SUCCESS;

                    // NONE maps to SUCCESS, cancel and the four listed read errors map to FAILED,
                    // and any other return code maps to WARNING.
                    switch (ReadResult)
                    {
                        case CExtractConditionFile.ERetOfRead.NONE:                             // 問題なく読み込みが完了
                            eResult = COperateHistoryLog.EResult.SUCCESS;
                            break;
                        case CExtractConditionFile.ERetOfRead.CANCEL:                           // キャンセル
                        case CExtractConditionFile.ERetOfRead.ERR_NOT_EXIST_FILE:               // 抽出条件ファイルが見つからない
                        case CExtractConditionFile.ERetOfRead.ERR_NONE_DBMS_NAME:               // DBMS名取得失敗
                        case CExtractConditionFile.ERetOfRead.ERR_NONE_TABLE_SELECT:            // テーブルが１つも選択されていない
                        case CExtractConditionFile.ERetOfRead.ERR_NONE_COLUMN_SELECT:           // カラムが１つも選択されていない
                            eResult = COperateHistoryLog.EResult.FAILED;
                            break;
                        default:                                                                // 上記を除くエラー
                            eResult = COperateHistoryLog.EResult.WARNING;
                            break;

                    } // end switch (retVal)

                    if (null != m_cSQLInformationMngr)
                    {
                        // A successful UI-mode read is downgraded to WARNING when any referenced
                        // table or column was not found. SQL-mode reads keep SUCCESS.
                        if ((SCDBAccessCommon.EModeType.UI_MODE == (this.m_cSQLInformationMngr.ModeType)) && (COperateHistoryLog.EResult.SUCCESS == eResult))
                        {
                            if ((0 < cExapCondFile.NoExistTable.Count) ||
                                (0 < cExapCondFile.NoExistColumn.Count))
                            {
                                eResult = COperateHistoryLog.EResult.WARNING;
                            } // end if ((0 < cExtractCondFile.NoExistTable.Count) ||(0 < cExtractCondFile.NoExistColumn.Count))
                        } // end if ((EModeType.UI_MODE == (this.m_cSQLInformationMngr.ModeType)) && (COperateHistoryLog.EResult.SUCCESS == eResult))
                    } // end if (null != m_cSQLInformationMngr)

                    sOperateHistoryLog.Result = COperateHistoryLog.ConvertString(eResult);
                    sOperateHistoryLog.TagInformation = SpecFilePath;
                    sOperateHistoryLog.AddInformation = ErrorMsg;
                    // Written in the finally block, so one history entry is recorded for every
                    // read, including a read that threw.
                    COperateHistoryLog.Write(cDBAExcuteInfo.LogClient, sOperateHistoryLog);
                }

                // SQL is built only after a clean read, and for UI mode only when no table or
                // column is missing. Example: ReadResult NONE in UI mode with two missing tables
                // fails this test and is not CANCEL. It therefore reaches the else branch, whose
                // default case raises the missing-object warning.
                if ((CExtractConditionFile.ERetOfRead.NONE == ReadResult)
                    && ((SCDBAccessCommon.EModeType.SQL_MODE == this.m_cSQLInformationMngr.ModeType)      // SQLモードの場合は
                        || ((0 == cExapCondFile.NoExistTable.Count)                     // 存在しないテーブル件数が0件、存在しないカラム件数が0件の場合は
                             && (0 == cExapCondFile.NoExistColumn.Count))))
                {
                    // SQL文を作成する
                    ResultSQLSentence = m_cSQLInformationMngr.CompleteConvertSQL(m_cSQLInformationMngr.SqlSentence).ToString();

                    // When the AS-phrase option is off, the version without AS phrases replaces
                    // the SQL built above, so only one of the two conversions is kept.
                    if (false == m_cSQLInformationMngr.UseAsPhrase)
                    {
                        ResultSQLSentence = m_cSQLInformationMngr.CompleteConvertSQL(m_cSQLInformationMngr.SqlSentenceWithoutAsPhrase).ToString();
                    }

                    // SQL文が生成できなかった
                    if (string.IsNullOrEmpty(ResultSQLSentence))
                    {
                        // Thrown inside the outer try; the CDBAException catch below passes the
                        // same exception object on to the caller.
                        throw new CDBAException(STR_NOT_CREATE_SQL_SENTENCE, STR_DATA_EXTRACTION_SETTING);
                    }

                    // 生成したSQL文に危険なSQL文が含まれているかをチェック
                    // (DMLやDB操作系SQL)
                    string retStrKeyword;
                    // The generated SQL is screened by the DBMS object of the schema manager. Any
                    // result other than NONE stops the run before the SQL is executed, and the
                    // returned keyword goes into the message.
                    CFilterWord.EError eError = m_cSchamaMngr.DBMS.IsDangerSqlInjection(ResultSQLSentence, out retStrKeyword);

                    if (CFilterWord.EError.NONE != eError)
                    {
                        CDBAException cDBAExceptionError = new CDBAException(Extensions.ToStringMsg(eError, retStrKeyword), STR_DATA_EXTRACTION_SETTING);
                        cDBAExceptionError.IconType = MessageBoxIcon.Warning;
                        // In scheduled or test mode, OutPutMessage throws this exception instead
                        // of showing a dialog. The return below is therefore reached only after an
                        // interactive dialog closes, and it leaves RetVal as NG.
                        cDBAExceptionError.OutPutMessage();
                        ResultString = cDBAExceptionError.DialogMessage;
                        return (RetVal);
                    }

                    // SQLデバッグ機能が有効になっている場合の処理
                    if (SCDBAccessCommon.IsDebugMode())
                    {
                        SCDBAccessCommon.ShowSQLDebugView(ResultSQLSentence);
                    }

                    // In test mode the exact SQL text is written to the operation history before
                    // it is executed.
                    if (CDBAException.EActionMode.TEST_EXECUTE == CDBAException.ActionMode)
                    {
                        // 操作履歴ログ書込
                        COperateHistoryLog.SOperateHistoryLog sOperateHistoryLog = new COperateHistoryLog.SOperateHistoryLog();
                        sOperateHistoryLog.FunctionName = "SQL文";                                   // 機能名
                        sOperateHistoryLog.ActionProcess = "抽出実行(テスト)";     // 操作処理

                        COperateHistoryLog.EResult eResult = COperateHistoryLog.EResult.SUCCESS;
                        sOperateHistoryLog.Result = COperateHistoryLog.ConvertString(eResult);
                        sOperateHistoryLog.TagInformation = "スケジュール実行時のSQL文";
                        sOperateHistoryLog.AddInformation = ResultSQLSentence;
                        COperateHistoryLog.Write(cDBAExcuteInfo.LogClient, sOperateHistoryLog);
                    }

                    // 出力件数 ＝ 0 だったら 一番大きな数を出力件数とする
                    if (0 == nDataCount) nDataCount = int.MaxValue;

                    // SQL文の実行
                    if (SCDBAccessCommon.OutPutSqlSentenceData(OutPutFilePath,
                                                               ResultSQLSentence,
                                                               nDataCount,
                                                               m_cSchamaMngr.GetConnectInfo(),
                                                               m_cSQLInformationMngr.ItemName,
                                                               out m_nOutPutCount))
                    {
                        // 呼び出し正常終了
                        RetVal = SCDBAccessCommon.ERetValue.OK;
                        // The output call receives int.MaxValue as its limit when the caller
                        // passed 0, so 0 means no limit. A true return gives OK and false gives
                        // CANCEL. m_nOutPutCount is assigned through the out argument either way.
                        ResultString = STR_SUCCESS;
                    }
                    else
                    {
                        RetVal = SCDBAccessCommon.ERetValue.CANCEL;
                        ResultString = STR_CANCEL;
                    }
                } // end if (CExtractConditionFile.ERetOfRead.NONE == ReadResult)
                else if (CExtractConditionFile.ERetOfRead.CANCEL == ReadResult)
                {
                    // A cancelled read ends quietly with CANCEL and no dialog; its history entry
                    // was already written as FAILED.
                    RetVal = SCDBAccessCommon.ERetValue.CANCEL;
                    ResultString = STR_CANCEL;
                } // end else if (CExtractConditionFile.ERetOfRead.CANCEL == ReadResult)
                else
                {
                    // Every remaining outcome stores a user message in ResultString, builds an
                    // exception carrying the same text, and throws it so the caller can show it.
                    CDBAException cDBAExceptionLoop;
                    switch (ReadResult)
                    {
                        case CExtractConditionFile.ERetOfRead.CANCEL:                   // キャンセル
                            ResultString = STR_CANCEL;
                            cDBAExceptionLoop = new CDBAException(STR_CANCEL, STR_DATA_EXTRACTION_SETTING);
                            cDBAExceptionLoop.IconType = MessageBoxIcon.Information;
                            break;
                        case CExtractConditionFile.ERetOfRead.ERR_NONE_COLUMN_SELECT:   // カラムが１つも選択されていない
                            ResultString = "問題が検出されたため抽出条件ファイルの読み込みを中止しました。\n抽出条件ファイルに登録されているカラムデータが見つかりません。";
                            cDBAExceptionLoop = new CDBAException("問題が検出されたため抽出条件ファイルの読み込みを中止しました。\n抽出条件ファイルに登録されているカラムデータが見つかりません。", STR_DATA_EXTRACTION_SETTING);
                            break;
                        case CExtractConditionFile.ERetOfRead.ERR_NONE_DBMS_NAME:       // DBMS名取得失敗
                            ResultString = "問題が検出されたため抽出条件ファイルの読み込みを中止しました。\n抽出条件ファイルに登録されているデータソース名が見つかりません。";
                            cDBAExceptionLoop = new CDBAException("問題が検出されたため抽出条件ファイルの読み込みを中止しました。\n抽出条件ファイルに登録されているデータソース名が見つかりません。", STR_DATA_EXTRACTION_SETTING);
                            break;
                        case CExtractConditionFile.ERetOfRead.ERR_NONE_TABLE_SELECT:    // テーブルが１つも選択されていない
                            ResultString = "問題が検出されたため抽出条件ファイルの読み込みを中止しました。\n抽出条件ファイルに登録されているテーブルが見つかりません。";
                            cDBAExceptionLoop = new CDBAException("問題が検出されたため抽出条件ファイルの読み込みを中止しました。\n抽出条件ファイルに登録されているテーブルが見つかりません。", STR_DATA_EXTRACTION_SETTING);
                            break;
                        case CExtractConditionFile.ERetOfRead.ERR_NOT_EXIST_FILE:       // 抽出条件ファイルが見つからない
                            // メッセージ表示
                            ResultString = "抽出条件ファイルが見つかりません。\nファイル名およびファイルの保管場所が正しいか確認してください。"
                                                + "\n抽出条件ファイル：" + SpecFilePath;
                            // The dialog text is the same ResultString, which ends with the spec
                            // file path.
                            cDBAExceptionLoop = new CDBAException(ResultString, STR_DATA_EXTRACTION_SETTING);
                            break;
                        default:
                            // Covers a NONE read in UI mode with missing objects as well as every
                            // other read code. Missing tables or columns give a warning icon;
                            // anything else gives a generic read error and keeps the constructor's
                            // Hand icon.
                            if (0 < cExapCondFile.NoExistTable.Count || 0 < cExapCondFile.NoExistColumn.Count)
                            {
                                ResultString = "存在しないテーブル、カラムが指定されています。\n抽出条件ファイルを開いて確認してください。";
                                // キャンセル以外の場合
                                // WARING
                                cDBAExceptionLoop = new CDBAException("存在しないテーブル、カラムが指定されています。\n抽出条件ファイルを開いて確認してください。", STR_DATA_EXTRACTION_SETTING);
                                cDBAExceptionLoop.IconType = MessageBoxIcon.Warning;
                            } // end if (0 < cExapCondFile.NoExistTable.Count || 0 < cExapCondFile.NoExistColumn.Count)
                            else
                            {
                                // 不正な結果
                                ResultString = "問題が検出されたため抽出条件ファイルの読み込みを中止します。\n｛読み込みエラー｝";
                                cDBAExceptionLoop = new CDBAException("問題が検出されたため抽出条件ファイルの読み込みを中止します。\n｛読み込みエラー｝", STR_DATA_EXTRACTION_SETTING);
                            } // end else
                            break;
                    } // end switch (retVal)
                    // ※ダイアログ表示のため、ここで例外送出
                    throw cDBAExceptionLoop;
                } // end else エラーだった場合
            }
            catch (CDBAException cDBAException)
            {
                // A CDBAException from any step above leaves the method here, so displaying or
                // logging it is left to the caller.
                throw cDBAException;
            }
            catch (Exception Exception)
            {
                // Any other exception is wrapped with the extraction caption, and the original is
                // kept in the Exception property. Interactively the dialog is shown and the method
                // returns NG; in scheduled or test mode OutPutMessage throws the wrapper instead.
                CDBAException cDBAException = new CDBAException(Exception.Message, STR_DATA_EXTRACTION_SETTING);
                cDBAException.Exception = Exception;
                cDBAException.OutPutMessage();
            }
            finally
            {
                // Runs on every exit, including thrown ones, so SqlSentence holds the SQL built in
                // this call or an empty string if none was built.
                SqlSentence = ResultSQLSentence;
            } // end catch (CDBAException as Exception)

            // NG here means either the SQL failed the screening check or an unexpected exception
            // was shown in a dialog.
            return (RetVal);
        } // end ExeDataExtract()

    } // end class CExeDataExtract
} // end namespace DRAVAVEX.DorriNia
