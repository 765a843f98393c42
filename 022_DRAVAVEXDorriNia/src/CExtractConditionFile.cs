/*
 * Reads and writes the XML data extraction condition file, whose root SelectDefineInformation
 * element holds several parts: file and tamper-check data, encrypted DBMS login details, the save
 * mode and restart point, the SQL-mode text, and the UI-mode table, join, column, where, date and
 * preview settings. The full read overloads load the file into an XmlDocument with its XmlResolver
 * cleared, then call ReadReStartInformation before ReadExtractConditionInformation, because the
 * latter branches on the ModeType the former sets. While m_fConnection is true, tables and columns
 * named in the file are looked up through CSchemaMngr, with schema metadata loaded on demand by
 * PrepareUseTable and PrepareUseColumn, and misses are collected in NoExistTable and
 * NoExistColumn. WriteExtractConditionFile builds the same layout from a CSQLInformationMngr, and
 * ReplaceExtractConditionInformation copies a file while replacing variable references with
 * current values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace DRAVAVEX.DorriNia
{
    using static SCDBAccessCommon;

    /// <summary>
    /// データ抽出条件ファイル入出力クラス
    /// </summary>
    public class CExtractConditionFile
    {
        /// <summary>
        /// データ抽出条件ファイル読み込み時の戻り値
        /// </summary>
        public enum ERetOfRead
        {
            /// <summary>
            /// 正常に処理を終了した場所を示すもの
            /// </summary>
            NONE,
            /// <summary>
            /// キャンセルされた場合を示すもの
            /// </summary>
            CANCEL,
            /// <summary>
            /// 指定したファイルが存在しない場合を示すもの
            /// </summary>
            ERR_NOT_EXIST_FILE,
            /// <summary>
            /// ファイルにDBMS名情報がない場合を示すもの
            /// </summary>
            ERR_NONE_DBMS_NAME,
            /// <summary>
            /// ファイルのDBMS名とツールの設定しているDBMS名と違う場合を示すもの
            /// </summary>
            ERR_DIFF_DBMS_NAME,
            /// <summary>
            /// ファイルのテーブル情報がない場合を示すもの
            /// </summary>
            ERR_NONE_TABLE_SELECT,
            /// <summary>
            /// ファイルのカラム情報がない場合を示すもの
            /// </summary>
            ERR_NONE_COLUMN_SELECT,
            ERR_EXIST_VARIABLE,
            /// <summary>
            /// 抽出条件ファイル読込み時にSQLが定義されていない
            /// </summary>
            ERR_SQL_NOTDEFINE
        }

        #region データ抽出条件XML定義定数

        /// <summary>
        /// データ抽出条件設定情報のバージョン情報
        /// </summary>
        private const string ATTR_VERSION = "1.0";

        /// <summary>
        /// 日付情報の変換フォーマットを示す文字列
        /// </summary>
        private const string STR_DATE_CONV_FORMAT = "yyyyMMddHHmm";

        /// <summary>
        /// 改ざんチェック用パスワード
        /// </summary>
        private const string STR_CHECK_PASSWORD = "CHECK_PASSWORD_PLACEHOLDER";

        /// <summary>
        /// ファイル情報エレメント
        /// </summary>
        private const string ELEMENT_FILE_INFO = "FileInformation";
        /// <summary>
        /// 作成情報エレメント
        /// </summary>
        private const string ELEMENT_CREATE = "Create";
        /// <summary>
        /// 日付属性
        /// </summary>
        private const string ATTR_DATE = "date";
        /// <summary>
        /// 環境情報エレメント
        /// </summary>
        private const string ELEMENT_ENVIROMENT = "Enviroment";
        /// <summary>
        /// OS属性
        /// </summary>
        private const string ATTR_OS = "os";
        /// <summary>
        /// DBA属性
        /// </summary>
        private const string ATTR_DBAVER = "dbaVer";
        /// <summary>
        /// 改ざんチェック情報エレメント
        /// </summary>
        private const string ELEMENT_CHECK = "Check";

        /// <summary>
        /// XMLのルートエレメント名
        /// </summary>
        private const string ELEMENT_XML_DOCUMENT_ROOT = "SelectDefineInformation";
        /// <summary>
        /// ユーザ名エレメント
        /// </summary>
        private const string ELEMENT_USERNAME = "UserName";
        /// <summary>
        /// ログイン情報エレメント
        /// </summary>
        private const string ELEMENT_LOGIN_INFO = "LoginInformation";
        /// <summary>
        /// 接続タイプエレメント
        /// </summary>
        private const string ELEMENT_CONNECT_TYPE = "ConnectType";
        /// <summary>
        /// Oracleホスト名エレメント
        /// </summary>
        private const string ELEMENT_HOST_NAME = "HostName";
        /// <summary>
        /// Oracleポート番号エレメント
        /// </summary>
        private const string ELEMENT_PORT_NUMBER = "PortNumber";
        /// <summary>
        /// Oracleサービス名エレメント
        /// </summary>
        private const string ELEMENT_SERVICE_NAME = "ServiceName";
        /// <summary>
        /// SQL Serverホスト名エレメント
        /// </summary>
        private const string ELEMENT_SQL_SERVER_NAME = "SqlServerName";
        /// <summary>
        /// SQL Serverデータベース名エレメント
        /// </summary>
        private const string ELEMENT_SQL_DATABASE_NAME = "SqlDatabaseName";
        /// <summary>
        /// DB2ホスト名エレメント
        /// </summary>
        private const string ELEMENT_DB2_SERVER_NAME = "DB2ServerName";
        /// <summary>
        /// DB2ポート番号エレメント
        /// </summary>
        private const string ELEMENT_DB2_PORT_NUMBER = "DB2PortNumber";
        /// <summary>
        /// DB2データベース（SID）名エレメント
        /// </summary>
        private const string ELEMENT_DB2_DATABASE_NAME = "DB2DatabaseName";
        /// <summary>
        /// オーナーエレメント
        /// </summary>
        private const string ELEMENT_OPEN_SCHEMA = "OpenSchema";

        /// <summary>
        /// リスタート情報エレメント
        /// </summary>
        private const string ELEMENT_RESTART_INFO = "ReStartInformation";
        /// <summary>
        /// 保存情報エレメント
        /// </summary>
        private const string ELEMENT_SAVE_INFO = "SaveInformation";
        /// <summary>
        /// 動作モード属性
        /// </summary>
        private const string ATTR_SAVE_MODE = "saveMode";
        /// <summary>
        /// リスタートポイント属性
        /// </summary>
        private const string ATTR_RESTART_POINT = "reStartPoint";

        /// <summary>
        /// SQL変数情報エレメント
        /// </summary>
        private const string ELEMENT_SQL_MODE_INFO = "SQLModeInformation";

        /// <summary>
        /// SQL変数エレメント
        /// </summary>
        private const string ELEMENT_SQL_INTO_VARIABLE = "SQLIntoVariable";
        /// <summary>
        /// 変数位置属性
        /// </summary>
        private const string ATTR_VARIABLE_POINT = "variablePoint";
        /// <summary>
        /// 件数属性
        /// </summary>
        private const string ATTR_COUNT = "count";
        /// <summary>
        /// スキーマ名属性
        /// </summary>
        private const string ATTR_SCHEMA = "schema";
        /// <summary>
        /// テーブル名属性
        /// </summary>
        private const string ATTR_TABLE = "table";

        /// <summary>
        /// UI動作モード情報エレメント
        /// </summary>
        private const string ELEMENT_UI_MODE_INFO = "UIModeInformation";

        /// <summary>
        /// カラム属性
        /// </summary>
        private const string ATTR_COLUMN = "column";
        /// <summary>
        /// テーブル選択情報エレメント
        /// </summary>
        private const string ELEMENT_TABLE_SELECT_INFO = "TableSelectInformation";
        /// <summary>
        /// 選択テーブル情報エレメント
        /// </summary>
        private const string ELEMENT_SELECT_TABLES = "SelectTables";
        /// <summary>
        /// 各選択テーブルエレメント
        /// </summary>
        private const string ELEMENT_SELECT_TABLE_INFO = "SelectTableInfo";
        /// <summary>
        /// 値属性
        /// </summary>
        private const string ATTR_VALUE = "value";
        /// <summary>
        /// テーブルエイリアス属性
        /// </summary>
        private const string ATTR_ALIAS_TABLE = "aliastable";
        /// <summary>
        /// 選択スキーマ名属性
        /// </summary>
        private const string ATTR_SELECTE_SCHEMA = "SelectedSchemaName";
        /// <summary>
        /// 選択テーブル種別属性
        /// </summary>
        private const string ATTR_SELECTE_TABLE_TYPE = "SelectedTableType";
        /// <summary>
        /// ボタン高さ属性
        /// </summary>
        private const string ATTR_BUTTON_HEIGHT = "ButtonHeight";
        /// <summary>
        /// ボタン幅属性
        /// </summary>
        private const string ATTR_BUTTON_WIDTH = "ButtonWidth";
        /// <summary>
        /// テーブル高さ属性
        /// </summary>
        private const string ATTR_HEIGHT = "Height";
        /// <summary>
        /// テーブル幅属性
        /// </summary>
        private const string ATTR_WIDTH = "Width";
        /// <summary>
        /// X座標位置属性
        /// </summary>
        private const string ATTR_X_POSITION = "XPosition";
        /// <summary>
        /// Y座標位置属性
        /// </summary>
        private const string ATTR_Y_POSITION = "YPosition";
        /// <summary>
        /// 最大化属性
        /// </summary>
        private const string ATTR_MAXIMIZE = "Maximise";
        /// <summary>
        /// テーブル結合情報エレメント
        /// </summary>
        private const string ELEMENT_TABLE_JOIN_INFO = "TableJoinInformation";
        /// <summary>
        /// 結合テーブル情報エレメント
        /// </summary>
        private const string ELEMENT_JOIN_TABLES = "JoinTables";
        /// <summary>
        /// 個別結合テーブル情報エレメント
        /// </summary>
        private const string ELEMENT_JOIN_TABLE_INFO = "JoinTableInfo";
        /// <summary>
        /// 順番属性
        /// </summary>
        private const string ATTR_SEC_NO = "seqNo";
        /// <summary>
        /// 結合左スキーマ名属性
        /// </summary>
        private const string ATTR_LEFT_SCHAME = "schema-L";
        /// <summary>
        /// 結合左テーブル名属性
        /// </summary>
        private const string ATTR_LEFT_TABLE = "table-L";
        /// <summary>
        /// 結合左カラム名属性
        /// </summary>
        private const string ATTR_LEFT_COLUMN = "column-L";
        /// <summary>
        /// 結合条件属性
        /// </summary>
        private const string ATTR_JOIN = "join";
        /// <summary>
        /// 結合右スキーマ名属性
        /// </summary>
        private const string ATTR_RIGHT_SCHAME = "schema-R";
        /// <summary>
        /// 結合右テーブル名属性
        /// </summary>
        private const string ATTR_RIGHT_TABLE = "table-R";
        /// <summary>
        /// 結合右カラム名属性
        /// </summary>
        private const string ATTR_RIGHT_COLUMN = "column-R";
        /// <summary>
        /// 結合左エイリアス属性
        /// </summary>
        private const string ATTR_LEFT_ATTR_ALIAS = "alias-L";
        /// <summary>
        /// 結合右エイリアス属性
        /// </summary>
        private const string ATTR_RIGHT_ATTR_ALIAS = "alias-R";

        /// <summary>
        /// カラム選択情報エレメント
        /// </summary>
        private const string ELEMENT_COLUMN_SELECT_INFO = "ColumnSelectInfromation";
        /// <summary>
        /// 選択カラム情報エレメント
        /// </summary>
        private const string ELEMENT_SELECT_COLUMNS = "SelectColumns";
        /// <summary>
        /// 選択カラム情報個別エレメント
        /// </summary>
        private const string ELEMENT_SELECT_COLUMN_INFO = "SelectColumnInfo";
        /// <summary>
        /// 演算属性
        /// </summary>
        private const string ATTR_FUNCTION = "function";
        /// <summary>
        /// orderbry属性
        /// </summary>
        private const string ATTR_SORTBY = "sortBy";
        /// <summary>
        /// orderno属性
        /// </summary>
        private const string ATTR_SORTNO = "sortNo";
        /// <summary>
        /// エイリアス属性
        /// </summary>
        private const string ATTR_ALIAS = "alias";
        /// <summary>
        /// 任意選択情報エレメント
        /// </summary>
        private const string ELEMENT_OPTIONALLY = "Optionally";
        /// <summary>
        /// ディスティンクト属性
        /// </summary>
        private const string ATTR_DISTINCT = "distinct";
        /// <summary>
        /// ディスティンクト指定
        /// </summary>
        private const string ATTR_EXIST_DISTINCT = "重複行の排除要";
        /// <summary>
        /// 列表示テーブル情報エレメント
        /// </summary>
        private const string ELEMENT_SHOW_TABLES = "ShowTables";
        /// <summary>
        /// 列表示テーブル個別情報エレメント
        /// </summary>
        private const string ELEMENT_SHOW_TABLE_INFO = "ShowTableInfo";
        /// <summary>
        /// 列表示テーブル情報起動状態エレメント
        /// </summary>
        private const string ELEMENT_IS_LOAD = "IsLoad";

        /// <summary>
        /// 条件式情報エレメント
        /// </summary>
        private const string ELEMENT_WHERE_CONDITION_INFO = "WhereConditionInformation";
        /// <summary>
        /// 抽出条件エレメント
        /// </summary>
        private const string ELEMENT_WHERE = "Where";
        /// <summary>
        /// 抽出条件（日付情報）エレメント
        /// </summary>
        private const string ELEMENT_DATE_RELATIONS = "DateRelations";
        /// <summary>
        /// 抽出条件（日付情報）個別エレメント
        /// </summary>
        private const string ELEMENT_DATE_RELATION_INFO = "DateRelationInfo";
        /// <summary>
        /// データソーステーブルエレメント
        /// </summary>
        private const string ELEMENT_DATASOURCE_TABLE = "DataSourceTable";
        /// <summary>
        /// ID属性
        /// </summary>
        private const string ATTR_DATE_RELATIONS_ID = "DateRelationID";
        /// <summary>
        /// カラム属性エレメント
        /// </summary>
        private const string ELEMENT_COLUMN_ATTR_NAME = "ColumnAttrName";
        /// <summary>
        /// 設定条件エレメント
        /// </summary>
        private const string ELEMENT_DATE_RELATION_SETTING = "DateRelationSetting";
        /// <summary>
        /// 条件パターン属性
        /// </summary>
        private const string ATTR_METHOD_TYPE = "methodType";
        /// <summary>
        /// 検索期間の区分属性
        /// </summary>
        private const string ATTR_DATE_UNIT = "dateUnit";
        /// <summary>
        /// 比較演算子属性
        /// </summary>
        private const string ATTR_OPERATION = "operation";
        /// <summary>
        /// 開始日付指定エレメント
        /// </summary>
        private const string ELEMENT_START_DATE_INFO = "StartDateInformation";
        /// <summary>
        /// 終了日付指定エレメント
        /// </summary>
        private const string ELEMENT_END_DATE_INFO = "EndDateInformation";
        /// <summary>
        /// 算術条件指定エレメント
        /// </summary>
        private const string ELEMENT_CALCULATION_VALUE = "CalculationValue";
        /// <summary>
        /// 値の種類属性
        /// </summary>
        private const string ATTR_CAL_OPE_DATE_TYPE = "calOpeDateType";
        /// <summary>
        /// 加減算属性
        /// </summary>
        private const string ATTR_CAL_OPERATOR = "calOperator";
        /// <summary>
        /// 単位属性
        /// </summary>
        private const string ATTR_CAL_OPERATOR_UNIT = "calOperatorUnit";
        /// <summary>
        /// 条件値属性
        /// </summary>
        private const string ATTR_OPERATOR_VALUE = "operatorValue";
        /// <summary>
        /// 変数番号属性
        /// </summary>
        private const string ATTR_OPERATOR_VARIABLE = "operatorVariable";

        /// <summary>
        /// プレビュー情報エレメント
        /// </summary>
        private const string ELEMENT_PREVIEW_INFO = "PreviewInformation";
        /// <summary>
        /// SQLエレメント
        /// </summary>
        private const string ELEMENT_SQL = "SQL";
        /// <summary>
        /// フレーズとして使用する属性
        /// </summary>
        private const string ATTR_USE_AS_FHRASE = "useAsPhrase";

        /// <summary>
        /// 抽出条件ファイル読み込み中
        /// </summary>
        private const string MSG_EXTRACT_READ = "抽出条件ファイル読み込み中";
        #endregion

        #region メンバ変数
        /// <summary>
        /// 抽出条件読み込み時にデータベースより情報を取得するかのフラグ
        /// true  : データベースに接続して実施
        /// false : データベースに接続しない
        /// </summary>
        private bool m_fConnection = true;
        /// <summary>
        /// 抽出時の読み込みかを示すフラグ
        /// </summary>
        private bool m_fIsExtraction = false;
        /// <summary>
        /// 抽出条件ファイル読み込み時にデータベースに存在しないテーブル情報
        /// </summary>
        private List<SDataSourceTable> m_NoExistTable = new List<SDataSourceTable>();
        /// <summary>
        /// 抽出条件ファイル読み込み時にデータベースに存在しないカラム情報
        /// </summary>
        private List<SDataSourceTable> m_NoExistColumn = new List<SDataSourceTable>();
        #endregion

        #region プロパティ
        /// <summary>
        /// 抽出条件ファイル読み込み時にデータベースに存在しないテーブル情報
        /// </summary>
        public List<SDataSourceTable> NoExistTable
        {
            // Filled only by ReadExtractConditionInformation, and only while m_fConnection is
            // true, with each selected table that GetTableInfo could not find; such tables are
            // left out of SelectedTableList. Nothing in this class clears the list, so one
            // instance used for several reads keeps the entries from all of them.
            get { return m_NoExistTable; }
        }
        /// <summary>
        /// 抽出条件ファイル読み込み時にデータベースに存在しないカラム情報
        /// </summary>
        public List<SDataSourceTable> NoExistColumn
        {
            // Holds join, selected and where-clause columns that GetColumnName could not find;
            // unlike missing tables, these columns stay in the loaded condition. Before each add,
            // a Contains check skips an entry equal to one already present.
            get { return m_NoExistColumn; }
        }
        /// <summary>
        /// 抽出時の読み込みかを示すフラグ
        /// </summary>
        public bool IsExtraction
        {
            // When true, ReadExtractConditionInformation returns right after storing the SQL-mode
            // text for a file whose ModeType is SQL_MODE, so none of the UI-mode sections are
            // parsed or checked against the database.
            get
            {
                return m_fIsExtraction;
            }
            // Must be set before one of the ReadExtractConditionFile overloads is called; the flag
            // is only consulted inside ReadExtractConditionInformation.
            set
            {
                m_fIsExtraction = value;
            }
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 該当の抽出条件ファイルのDBMS情報のみを読む込む
        /// </summary>
        /// <param name="ReadFilePath">抽出条件ファイルPath</param>
        /// <param name="sConnectInfo">DBMS接続情報</param>
        /// <param name="sDataBaseInfo">DBMSパス情報</param>
        public CExtractConditionFile.ERetOfRead ReadExtractConditionFileOnlyDbmsInfo(
                                    string ReadFilePath,
                                    out SODBCConnectInfo sConnectInfo,
                                    out SDataBaseInfo sDataBaseInfo)
        {
            //--------------------------------
            // ローカル変数宣言
            //--------------------------------
            ERetOfRead eRet = ERetOfRead.NONE;
            // Both out structs are created up front so that they are assigned on every early
            // return, including the missing-file return below.
            sConnectInfo = new SODBCConnectInfo();
            sDataBaseInfo = new SDataBaseInfo();


            // Exceptions from Load, such as malformed XML or an unreadable file, and the
            // CDBAException thrown by ReadDbmsInformation for an undecryptable login are passed on
            // unchanged by the rethrow.
            try
            {
                //--------------------------------------
                // 抽出条件ファイルを開きDBMS接続に必要な以下情報を取得する
                //・接続DBMS名
                //・ユーザー名
                //・接続タイプ
                //・パスワード
                //（OracleのみDB名、マシン名、ポート番号）
                //--------------------------------------
                // XMLファイルをロード
                XmlDocument ReadXmlDocument = new XmlDocument();
                // With no resolver, the XmlDocument does not fetch DTDs or external entities
                // referenced by the file while it loads.
                ReadXmlDocument.XmlResolver = null;

                // Checking first turns a missing path into the ERR_NOT_EXIST_FILE code instead of
                // the exception that Load would raise.
                if (File.Exists(ReadFilePath) == false)
                {
                    return ERetOfRead.ERR_NOT_EXIST_FILE;
                }

                // The document is local to this method, so every full read overload loads the file
                // again for its own parsing.
                ReadXmlDocument.Load(ReadFilePath);

                // データ抽出条件ファイル内「DBMS情報」の内容を、ツールのメモリに読み込む
                if (ReadDbmsInformation(ref sConnectInfo, ref sDataBaseInfo, ReadXmlDocument) == false)
                {
                    // Returned only when DBMSInformation/DataSourceName is absent; any other
                    // missing DBMS element just leaves its field at the struct default.
                    return ERetOfRead.ERR_NONE_DBMS_NAME;
                }
            }
            catch
            {
                // 例外は投げなおす
                throw;
            }

            // --------------------
            // 戻り値設定
            // --------------------
            return eRet;
        }

        /// <summary>
        /// EcoX用QuickSQLmodeの動作かチェックする
        /// </summary>
        /// <returns></returns>
        public bool isEnableQuickSQLmode()
        {
            // Defaults to false, so a missing registry value or a failed lookup means QuickSQLmode
            // is off.
            bool bRet = false;
            //--------------------------------
            // レジストリ参照
            //--------------------------------
            // レジストリからQuickSQLmodeの設定を取得する
            int iQuickSQLmodeMode = 0;
            // GetLocalMachineValue reports whether the value could be read; only then is the out
            // integer used.
            if (CRegistry.GetLocalMachineValue(
                   "SOFTWARE\\FENTEREX\\DataNature Smart Server\\4.0.0.0\\", "QuickSQLmode", out iQuickSQLmodeMode))
            {
                // Only the exact value 1 enables the mode; for example 0 or 2 both give false.
                bRet = 1 == iQuickSQLmodeMode ? true : false;
            }
            return bRet;
        }

        /// <summary>
        /// EcoX用QuickSQLmodeの動作かチェックする
        /// </summary>
        /// <param name="ReadFilePath"></param>
        /// <param name="cDBAExcuteInfo"></param>
        /// <param name="cSQLInformationMngr"></param>
        /// <param name="cSchemaMngr"></param>
        /// <returns></returns>
        public CExtractConditionFile.ERetOfRead ReadEcoxQuickSQLmode(
                                    string ReadFilePath,
                                    ref CDBAExcuteInfo cDBAExcuteInfo,
                                    ref CSQLInformationMngr cSQLInformationMngr,
                                    out CSchemaMngr cSchemaMngr)
        {
            //--------------------------------
            // ローカル変数宣言
            //--------------------------------
            ERetOfRead eRet = ERetOfRead.CANCEL;

            // Reads only what an SQL-mode file needs: DBMS connection info, the restart attributes
            // and the SQL text. No UI sections are parsed and no progress dialog is shown.
            try
            {
                SODBCConnectInfo sConnectInfo = new SODBCConnectInfo();
                SDataBaseInfo sDataBaseInfo = new SDataBaseInfo();
                // Reuses the DBMS-only read, which also handles the missing-file and
                // missing-data-source cases.
                eRet = ReadExtractConditionFileOnlyDbmsInfo(ReadFilePath, out sConnectInfo, out sDataBaseInfo);
                // The schema manager is built before the error check so the out parameter is
                // assigned on every normal return path.
                cSchemaMngr = new CSchemaMngr(sConnectInfo);
                #region EcoX用QuickSQLmodeの場合
                //-----------------------------------
                // 抽出条件ファイル情報してOKならPrepareへ
                //-----------------------------------
                //-----------------------------------
                // エラー時戻る
                //-----------------------------------
                if (eRet != ERetOfRead.NONE)
                {
                    // Propagates ERR_NOT_EXIST_FILE or ERR_NONE_DBMS_NAME to the caller, which
                    // then returns it without trying the normal read.
                    return eRet;
                }
                // --------------------------------
                // 抽出条件ファイルを開く
                //--------------------------------
                // XMLファイルをロード
                XmlDocument doc = new XmlDocument();
                // The DBMS-only read keeps its document private, so the file is loaded a second
                // time here with the same resolver setting.
                doc.XmlResolver = null;
                // A parse error here is rethrown by the surrounding catch.
                doc.Load(ReadFilePath);
                //--------------------
                // 情報読み込み
                //--------------------
                cSQLInformationMngr = new CSQLInformationMngr(cSchemaMngr, cDBAExcuteInfo.VariableMngr);
                // Sets ModeType and FormType from the saveMode and reStartPoint attributes; the
                // check below depends on it running first.
                ReadReStartInformation(cSQLInformationMngr, doc);
                //-----------------------------------------------
                // QuickSQLmode用XMLか調べる
                //-----------------------------------------------
                if (EModeType.UI_MODE == cSQLInformationMngr.ModeType)
                {
                   // CANCEL is the signal that tells ReadExtractConditionFile to fall back to the
                   // full UI-mode read of the same file.
                   return ERetOfRead.CANCEL;
                }
                // --------------------
                // SQLModeの読み込み
                // --------------------
                // フッターを検索し、抽出条件情報が格納されたXMLエレメントを検索する
                string strXPathUIModeInfo = ELEMENT_XML_DOCUMENT_ROOT + "/" + ELEMENT_SQL_MODE_INFO;

                // The writer stores the SQL inside an SQLIntoVariable child, and InnerText on the
                // parent returns that child's text, so no deeper path is needed.
                XmlNode SQLModeNode = doc.SelectSingleNode(strXPathUIModeInfo);
                if (SQLModeNode != null)
                {
                    cSQLInformationMngr.SqlModeSentence = SQLModeNode.InnerText;
                    // An empty SQL text is reported as not defined even though the element exists.
                    if (String.IsNullOrEmpty(cSQLInformationMngr.SqlModeSentence))
                    {
                        eRet = ERetOfRead.ERR_SQL_NOTDEFINE;
                    }
                }
                else
                {
                    // A file with no SQLModeInformation element at all gets the same
                    // ERR_SQL_NOTDEFINE code.
                    eRet = ERetOfRead.ERR_SQL_NOTDEFINE;
                }
                #endregion

                // Runs for both NONE and ERR_SQL_NOTDEFINE; its bool result is not checked, so a
                // failed connection does not change the returned code.
                cSchemaMngr.Connection(true);
            }
            catch
            {
                // 例外は投げなおす
                throw;
            }

            // --------------------
            // 戻り値設定
            // --------------------
            return eRet;
        }

        /// <summary>
        ///  データ抽出条件ファイルを読み込む
        /// </summary>
        /// <returns></returns>
        /// <param name="ReadFilePath">読込先のファイルパス</param>
        /// <param name="cSchemaMngr">スキーマ管理クラスへの参照</param>
        /// <param name="cSQLInformationMngr">SQL情報管理クラスへの参照</param>
        public CExtractConditionFile.ERetOfRead ReadExtractConditionFile(
                                    string ReadFilePath,
                                    CDBAExcuteInfo cDBAExcuteInfo,
                                    ref CSQLInformationMngr cSQLInformationMngr,
                                    out CSchemaMngr cSchemaMngr)
        {
            //--------------------------------
            // ローカル変数宣言
            //--------------------------------
            ERetOfRead eRet = ERetOfRead.NONE;
            // Stays false if Load throws before Connection runs, so the history log in the finally
            // block records FAILED for that case as well.
            bool bConnection = false;


            try
            {
                // In QuickSQLmode the lighter SQL-mode read is tried first; a UI-mode file makes
                // it return CANCEL and execution continues with the full read below.
                if (isEnableQuickSQLmode())
                {
                    #region EcoX用QuickSQLmodeの場合
                    // 既存の処理と動作を分けるのはよくないので修正対応確認してからこちらで行う
                    eRet = ReadEcoxQuickSQLmode(ReadFilePath,ref cDBAExcuteInfo,ref cSQLInformationMngr, out cSchemaMngr);
                    // Any code other than CANCEL, including NONE, ends the call with the
                    // QuickSQLmode result and the schema manager it created.
                    if (ERetOfRead.CANCEL != eRet)
                    {
                        return eRet;
                    }
                    #endregion
                }


                //--------------------------------------
                // 抽出条件ファイルを開きDBMS接続に必要な以下情報を取得する
                //・接続DBMS名
                //・ユーザー名
                //・接続タイプ
                //・パスワード
                //（OracleのみDB名、マシン名、ポート番号）
                //--------------------------------------
                SODBCConnectInfo sConnectInfo = new SODBCConnectInfo();
                SDataBaseInfo sDataBaseInfo = new SDataBaseInfo();
                // On the fallback path this reads the DBMS info again and replaces the schema
                // manager the QuickSQLmode read produced.
                eRet = ReadExtractConditionFileOnlyDbmsInfo(ReadFilePath, out sConnectInfo, out sDataBaseInfo);

                // Assigned before the error check so the out parameter is set even when the file
                // is missing or has no data source name.
                cSchemaMngr = new CSchemaMngr(sConnectInfo);

                //-----------------------------------
                // エラー時戻る
                //-----------------------------------
                if (eRet != ERetOfRead.NONE)
                {
                    // A missing file or missing data source name stops the read before any dialog
                    // or connection is created.
                    return eRet;
                }

                // ロード中表示の表示開始
                using (CProgressDialog cProgressDialog = new CProgressDialog())
                {
                    // Marquee style is used because the number of steps is not known in advance.
                    cProgressDialog.Style = ProgressBarStyle.Marquee;
                    // The dialog stays hidden when the action mode is TASK_SCHEDULE, but it is
                    // still created and shown so that later writes to ProcessContents and reads of
                    // IsCancel work.
                    cProgressDialog.Visible = (CDBAException.ActionMode == CDBAException.EActionMode.TASK_SCHEDULE) ? false : true;
                    cProgressDialog.ProcessContents = MSG_EXTRACT_READ;
                    // Show is non-modal here, so the read continues on this thread while the
                    // dialog is displayed.
                    cProgressDialog.Show();
                    // --------------------------------
                    // 抽出条件ファイルを開く
                    //--------------------------------
                    // XMLファイルをロード
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    // Holds the exception message when Load or Connection throws; the finally
                    // block writes it as the log entry's additional information.
                    string AccessingDB = "";
                    try
                    {
                        // The document is loaded inside the logged block, so a load failure is
                        // also recorded as a failed DBMS connection.
                        doc.Load(ReadFilePath);
                        // Connection receives false here, whereas the QuickSQLmode read passes
                        // true; the result decides whether the log entry records SUCCESS or
                        // FAILED.
                        bConnection = cSchemaMngr.Connection(false);
                    }
                    catch (Exception e)
                    {
                        // The message is captured before rethrowing so the finally block can log
                        // it; the exception itself still reaches the caller.
                        AccessingDB = e.Message;
                        throw;
                    }
                    finally
                    {
                        // Runs whether the connection succeeded, failed or threw, so every attempt
                        // leaves one operation history entry.
                        COperateHistoryLog.SOperateHistoryLog stInfo;
                        stInfo = new COperateHistoryLog.SOperateHistoryLog();
                        // The function name comes from the current CDBAException.ActionMode, so
                        // the same entry is tagged differently under, for example, TASK_SCHEDULE.
                        stInfo.FunctionName = COperateHistoryLog.ConvertString(CDBAException.ActionMode);
                        stInfo.ActionProcess = "DBMS接続";

                        COperateHistoryLog.EResult eResult = COperateHistoryLog.EResult.SUCCESS;
                        // A false result, including the case where an exception came before
                        // Connection ran, is logged as FAILED.
                        if (false == bConnection)
                        {
                            eResult = COperateHistoryLog.EResult.FAILED;
                        }
                        stInfo.Result = COperateHistoryLog.ConvertString(eResult);
                        // Prefers the schema manager's database description; when it is empty, the
                        // data source name read from the file is logged instead.
                        if (null != cSchemaMngr
                            && (false == String.IsNullOrEmpty(cSchemaMngr.DataBaseInfomationString)))
                        {
                            stInfo.TagInformation = cSchemaMngr.DataBaseInfomationString;
                        }
                        else
                        {
                            // 取得に失敗した場合は仕方ないのでシグニファイアで残す
                            stInfo.TagInformation = sConnectInfo.DataSourceName;
                        }
                        stInfo.AddInformation = AccessingDB;
                        // The entry is written through the LogClient held by the execute info
                        // passed in by the caller.
                        COperateHistoryLog.Write(cDBAExcuteInfo.LogClient, stInfo);
                    }

                    // 情報読み込み用の接続を生成する
                    CAdonetODBC cODBCAccess = new CAdonetODBC(cSchemaMngr.GetConnectInfo());
                    // Open処理を追加
                    cODBCAccess.OpenConnection();

                    //--------------------
                    // 情報読み込み
                    //--------------------
                    cSQLInformationMngr = new CSQLInformationMngr(cSchemaMngr, cDBAExcuteInfo.VariableMngr);

                    // Must run before ReadExtractConditionInformation, which checks ModeType for
                    // the IsExtraction early return, and before the UI_MODE test below.
                    ReadReStartInformation(cSQLInformationMngr, doc);
                    // Uses the schema manager and the open ODBC connection to check every table
                    // and column against the database while m_fConnection is true.
                    eRet = ReadExtractConditionInformation(cSQLInformationMngr, cSchemaMngr, cODBCAccess, doc, cProgressDialog);
                    // Post-processing runs only for a clean UI-mode read; on an error code or in
                    // SQL mode the loaded state is returned as is.
                    if ((eRet == ERetOfRead.NONE) && (cSQLInformationMngr.ModeType == EModeType.UI_MODE))
                    {
                        // カラム情報取得時に近似名がわかるので
                        // 再度表示名称変換をする
                        List<SColumnSelectInfo> cCopySelcollist = new List<SColumnSelectInfo>();
                        // The copy is needed because the list cannot be cleared and refilled while
                        // it is being enumerated.
                        foreach (var item in cSQLInformationMngr.SelectedColumnList)
                        {
                            cCopySelcollist.Add(item);
                        }
                        // After clearing, the same items are added back in the same order, so
                        // whatever the list does on Add runs once more for each item.
                        cSQLInformationMngr.SelectedColumnList.Clear();
                        foreach (var item in cCopySelcollist)
                        {
                            // Order is kept, which matters because SQL generation below reads
                            // SelectedColumnList in sequence.
                            cSQLInformationMngr.SelectedColumnList.Add(item);
                        }
                        // 選択されたカラムを強制的にユーザ定義名称に変換
                        cSQLInformationMngr.ConvertUserName(cSchemaMngr);

                        // UIモードの場合、ここで SQL文を再生成
                        cSchemaMngr.CreateSQLSentence(cSQLInformationMngr);
                    }
                    // The dialog is disposed by the enclosing using block right after this; the
                    // connection was opened only for the metadata read.
                    cODBCAccess.CloseConnection();
                }
            }
            catch
            {
                // 例外は投げなおす
                throw;
            }

            // --------------------
            // 戻り値設定
            // --------------------
            return eRet;
        }
        /// <summary>
        ///  データ抽出条件ファイルを読み込む（引数にMODE＆SQLが含まれない）
        /// </summary>
        /// <param name="ReadFilePath">読込先のファイルパス</param>
        /// <param name="cSchemaMngr">スキーマ管理クラスへの参照</param>
        /// <param name="cSQLInformationMngr">SQL情報管理クラスへの参照</param>
        /// <param name="sConnectInfo">DBMSへの接続情報</param>
        /// <returns></returns>
        public CExtractConditionFile.ERetOfRead ReadExtractConditionFile(
                                            string ReadFilePath,
                                            SODBCConnectInfo sConnectInfo,
                                            ref CSchemaMngr cSchemaMngr,
                                            ref CSQLInformationMngr cSQLInformationMngr)
        {
            //--------------------------------
            // ローカル変数宣言
            //--------------------------------
            ERetOfRead eRet = ERetOfRead.NONE;

            try
            {
                //------------------------------
                // 抽出条件ファイル存在確認
                //------------------------------
                if (System.IO.File.Exists(ReadFilePath) == false)
                {
                    // This overload takes the schema manager from the caller, so it does not read
                    // the DBMS section at all and checks only that the file exists.
                    return ERetOfRead.ERR_NOT_EXIST_FILE;
                }

                // ロード中表示の表示開始
                using (CProgressDialog cProgressDialog = new CProgressDialog())
                {
                    // Same dialog setup as the other overloads: marquee style, hidden under
                    // TASK_SCHEDULE.
                    cProgressDialog.Style = ProgressBarStyle.Marquee;
                    cProgressDialog.Visible = (CDBAException.ActionMode == CDBAException.EActionMode.TASK_SCHEDULE) ? false : true;
                    cProgressDialog.ProcessContents = MSG_EXTRACT_READ;
                    cProgressDialog.Show();

                    // --------------------------------
                    // 抽出条件ファイルを開く
                    //--------------------------------
                    // XMLファイルをロード
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    // Unlike the QuickSQLmode path, this load happens outside any logging block.
                    doc.Load(ReadFilePath);

                    // Sets IsFalsifying when the tamper check fails and throws CDBAException if
                    // the file information cannot be processed.
                    ReadFileInformation(ReadFilePath, cSQLInformationMngr, doc);

                    // Restart info is read first so ModeType is in place for
                    // ReadExtractConditionInformation.
                    ReadReStartInformation(cSQLInformationMngr, doc);

                    // The connection is built from the caller's schema manager, not from the DBMS
                    // section of the file.
                    CAdonetODBC cODBCAccess = new CAdonetODBC(cSchemaMngr.GetConnectInfo());
                    // Open処理を追加
                    cODBCAccess.OpenConnection();


                    //--------------------
                    // 情報読み込み
                    //--------------------
                    ERetOfRead eRead = ReadExtractConditionInformation(cSQLInformationMngr, cSchemaMngr, cODBCAccess, doc, cProgressDialog);
                    // eRet starts as NONE and changes only when the condition read reports a code
                    // such as CANCEL or ERR_NONE_COLUMN_SELECT.
                    if (eRead != ERetOfRead.NONE)
                    {
                        eRet = eRead;
                    }

                    // Closes the metadata connection before the dialog is disposed.
                    cODBCAccess.CloseConnection();
                }
            }
            catch
            {
                // 例外は投げなおす
                throw;
            }

            // --------------------
            // 戻り値設定
            // --------------------
            return eRet;
        }


        /// <summary>
        /// データ抽出条件ファイルを読み込む
        /// </summary>
        /// <param name="ReadFilePath">読込先のファイルパス</param>
        /// <param name="cSchemaMngr">スキーマ管理クラスへの参照</param>
        /// <param name="cSQLInformationMngr">SQL情報管理クラスへの参照</param>
        public CExtractConditionFile.ERetOfRead ReadExtractConditionFile(
                                    string ReadFilePath,
                                    CSchemaMngr cSchemaMngr,
                                    CSQLInformationMngr cSQLInformationMngr)
        {
            //--------------------------------
            // ローカル変数宣言
            //--------------------------------
            ERetOfRead eRet = ERetOfRead.NONE;

            try
            {
                //------------------------------
                // 指定ファイルのDBMS情報を取得する
                //------------------------------
                SODBCConnectInfo sConnectInfo = new SODBCConnectInfo();
                SDataBaseInfo sDataBaseInfo = new SDataBaseInfo();
                // Reads the file's DBMS section only to compare data source names; the connection
                // info itself is not used afterwards.
                eRet = ReadExtractConditionFileOnlyDbmsInfo(ReadFilePath, out sConnectInfo, out sDataBaseInfo);
                // Only a missing file ends the read here; an ERR_NONE_DBMS_NAME result falls
                // through to the name check with an unset name.
                if (ERetOfRead.ERR_NOT_EXIST_FILE == eRet)
                {
                    return eRet;
                }

                //-----------------------------------
                // DBMS名チェック
                //-----------------------------------
                if (sConnectInfo.DataSourceName != cSchemaMngr.GetConnectInfo().DataSourceName)
                {
                    // A mismatch is remembered but the file is still loaded. For example, a
                    // mismatch plus a clean condition read returns ERR_DIFF_DBMS_NAME, while a
                    // mismatch plus ERR_NONE_COLUMN_SELECT returns the latter, because any
                    // non-NONE code from the condition read replaces eRet.
                    eRet = ERetOfRead.ERR_DIFF_DBMS_NAME;
                }

                // ロード中表示の表示開始
                using (CProgressDialog cProgressDialog = new CProgressDialog())
                {
                    // Progress dialog set up as in the other overloads.
                    cProgressDialog.Style = ProgressBarStyle.Marquee;
                    cProgressDialog.Visible = (CDBAException.ActionMode == CDBAException.EActionMode.TASK_SCHEDULE) ? false : true;
                    cProgressDialog.ProcessContents = MSG_EXTRACT_READ;
                    cProgressDialog.Show();

                    // --------------------------------
                    // 抽出条件ファイルを開く
                    //--------------------------------
                    // XMLファイルをロード
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    // The document is loaded again here, apart from the DBMS-only read above.
                    doc.Load(ReadFilePath);

                    // Runs the tamper check, which can set IsFalsifying or throw CDBAException.
                    ReadFileInformation(ReadFilePath, cSQLInformationMngr, doc);

                    // Must come before the condition read, which depends on ModeType.
                    ReadReStartInformation(cSQLInformationMngr, doc);

                    // The connection uses the caller's schema manager, whose data source name was
                    // compared above.
                    CAdonetODBC cODBCAccess = new CAdonetODBC(cSchemaMngr.GetConnectInfo());
                    // Open処理を追加
                    cODBCAccess.OpenConnection();


                    //--------------------
                    // 情報読み込み
                    //--------------------
                    ERetOfRead eRead = ReadExtractConditionInformation(cSQLInformationMngr, cSchemaMngr, cODBCAccess, doc, cProgressDialog);
                    // Overrides the DBMS mismatch code only when the condition read itself reports
                    // a problem.
                    if (eRead != ERetOfRead.NONE)
                    {
                        eRet = eRead;
                    }

                    // Closes the metadata connection opened for this read.
                    cODBCAccess.CloseConnection();
                }
            }
            catch
            {
                // 例外は投げなおす
                throw;
            }

            // --------------------
            // 戻り値設定
            // --------------------
            return eRet;
        }


        /// <summary>
        /// データ抽出条件ファイルを読み込む（引数にMODE＆SQLが含まれている場合）
        /// 日付ウィンドウでのみ使用する
        /// </summary>
        /// <param name="ReadFilePath">読込先のファイルパス</param>
        /// <param name="cSQLInformationMngr">SQL情報管理クラスへの参照</param>
        /// <param name="sConnectInfo">DBMSへの接続情報</param>
        /// <param name="sDataBaseInfo">DBMSパス情報</param>
        public CExtractConditionFile.ERetOfRead ReadExtractConditionFile(
                                    string ReadFilePath,
                                    CSQLInformationMngr cSQLInformationMngr,
                                    out SODBCConnectInfo sConnectInfo,
                                    out SDataBaseInfo sDataBaseInfo)
        {
            //--------------------------------
            // ローカル変数宣言
            //--------------------------------
            ERetOfRead eRet = ERetOfRead.NONE;
            // Switches ReadExtractConditionInformation into the mode where no table, column or
            // attribute name is checked against a database, which is why null schema manager and
            // connection can be passed below.
            m_fConnection = false;

            try
            {
                //------------------------------
                // 指定ファイルのDBMS情報を取得する
                //------------------------------
                eRet = ReadExtractConditionFileOnlyDbmsInfo(ReadFilePath, out sConnectInfo, out sDataBaseInfo);

                // ロード中表示の表示開始
                using (CProgressDialog cProgressDialog = new CProgressDialog())
                {
                    cProgressDialog.Style = ProgressBarStyle.Marquee;
                    // Always hidden here regardless of action mode, while still created so its
                    // cancel flag and process text exist.
                    cProgressDialog.Visible = false;
                    cProgressDialog.ProcessContents = MSG_EXTRACT_READ;
                    cProgressDialog.Show();

                    // --------------------------------
                    // 抽出条件ファイルを開く
                    //--------------------------------
                    // XMLファイルをロード
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    // The file must exist here; a missing file makes Load throw, and the exception
                    // is rethrown to the caller.
                    doc.Load(ReadFilePath);

                    // The tamper check still runs without a database connection.
                    ReadFileInformation(ReadFilePath, cSQLInformationMngr, doc);

                    // Sets ModeType and FormType before the condition read.
                    ReadReStartInformation(cSQLInformationMngr, doc);

                    //--------------------
                    // 情報読み込み
                    //--------------------
                    ERetOfRead eRead = ReadExtractConditionInformation(cSQLInformationMngr, null, null, doc, cProgressDialog);
                    // A non-NONE condition code replaces whatever the DBMS-only read returned, for
                    // example ERR_NONE_DBMS_NAME.
                    if (eRead != ERetOfRead.NONE)
                    {
                        eRet = eRead;
                    }
                }
            }
            catch
            {
                // 例外は投げなおす
                throw;
            }

            // --------------------
            // 戻り値設定
            // --------------------
            return eRet;
        }

        #endregion

        #region プライベートメソッド

        #region 抽出条件ファイル読み込み関連メソッド

        /// <summary>
        /// 抽出条件ファイル：ファイル情報を読み込む
        /// </summary>
        /// <param name="ReadFilePath">読込先のファイルパス</param>
        /// <param name="cSQLInformationMngr">SQL情報管理クラスへの参照</param>
        /// <param name="ReadXmlDocument">抽出条件ファイルのXMLドキュメントへの参照</param>
        private void ReadFileInformation(string ReadFilePath, CSQLInformationMngr cSQLInformationMngr, XmlDocument ReadXmlDocument)
        {
            // Every failure in here, including decryption and date parsing, is turned into one
            // CDBAException by the catch below.
            try
            {
                // フッターを検索し、抽出条件情報が格納されたXMLエレメントを検索する
                string strXPathFootInfo = ELEMENT_XML_DOCUMENT_ROOT + "/" + ELEMENT_FILE_INFO;

                // Stays empty when the Create element or its date attribute is missing; ParseExact
                // then throws if a Check element exists.
                string createDate = "";

                // The XPath is root/FileInformation/Create; WriteFileInformation puts this element
                // first under the root, but XPath lookup does not depend on position.
                XmlNode CreateInformation = ReadXmlDocument.SelectSingleNode(strXPathFootInfo + "/" + ELEMENT_CREATE);
                if (CreateInformation != null)
                {
                    // Only the date attribute is used; other attributes of Create are ignored.
                    foreach (XmlNode elementCreateDate in CreateInformation.Attributes)
                    {
                        if (elementCreateDate.Name == ATTR_DATE)
                        {
                            createDate = elementCreateDate.Value.ToString();
                        }
                    }
                }

                // ファイル改ざんチェック
                XmlNode FalsifyCheckInformation = ReadXmlDocument.SelectSingleNode(strXPathFootInfo + "/" + ELEMENT_CHECK);
                // Files without a Check element skip the tamper check entirely and IsFalsifying is
                // not touched.
                if (FalsifyCheckInformation != null)
                {
                    // The Check text is the encrypted form of the same 12-digit create date,
                    // written by WriteFileInformation with the same key constant.
                    string sCheck = SCEncryptionencrypt.DecryptStringOfAES(FalsifyCheckInformation.InnerText, STR_CHECK_PASSWORD);
                    // The create date must match yyyyMMddHHmm exactly, which is the 12-digit form
                    // WriteFileInformation builds; any other form throws here.
                    DateTime dt = DateTime.ParseExact(createDate, STR_DATE_CONV_FORMAT, null);

                    // Compares the file system's last write time with the recorded create date, so
                    // the span grows when the file is saved again outside this class.
                    TimeSpan span = File.GetLastWriteTime(ReadFilePath) - dt;

                    // Either test marks the condition as falsified; reading continues and only the
                    // flag records the result.
                    if (createDate != sCheck || span.Minutes > 1)
                    {
                        // 改ざん処理 cSQLInformationMngr.IsFalsifying
                        cSQLInformationMngr.IsFalsifying = true;
                    }
                }
            }
            catch (Exception e)
            {
                // The original exception is kept in the Exception property, while the message
                // tells the user that loading was stopped.
                throw new CDBAException("問題が検出されたため抽出条件ファイルの読み込みを中止します。", "データ抽出設定")
                {
                    Exception = e
                };
            }
        }

        /// <summary>
        /// 抽出条件ファイル：DBMS情報を読み込む
        /// </summary>
        /// <param name="sConnectInfo">DBMS接続情報</param>
        /// <param name="sDataBaseInfo">DBMSパス情報</param>
        /// <param name="ReadXmlDocument"></param>
        /// <returns></returns>
        private bool ReadDbmsInformation(ref SODBCConnectInfo sConnectInfo, ref SDataBaseInfo sDataBaseInfo, XmlDocument ReadXmlDocument)
        {
            // Stays false only on the early return for a missing data source name; all other paths
            // reach true or throw.
            bool bRet = false;

            try
            {
                // フッターを検索し、抽出条件情報が格納されたXMLエレメントを検索する
                string strXPathDbmsInfo = ELEMENT_XML_DOCUMENT_ROOT + "/DBMSInformation";

                // All DBMS values live under root/DBMSInformation, written by
                // WriteDbmsInformation.
                XmlNode DataSourceNameNameNode = ReadXmlDocument.SelectSingleNode(strXPathDbmsInfo + "/DataSourceName");
                if (DataSourceNameNameNode != null)
                {
                    // The same name goes into both structs so the connection info and the database
                    // info agree.
                    sDataBaseInfo.DataSourceName = sConnectInfo.DataSourceName = DataSourceNameNameNode.InnerText;
                }
                else
                {
                    // This is the only case where the method reports failure, which its caller
                    // maps to ERR_NONE_DBMS_NAME.
                    return bRet;    // データソース名が無い場合はここで終了する
                }

                // The user name must be read before the login info, because its length is used to
                // find where the password starts in the decrypted token.
                XmlNode UserNameNode = ReadXmlDocument.SelectSingleNode(strXPathDbmsInfo + "/" + ELEMENT_USERNAME);
                if (UserNameNode != null)
                {
                    // When the element is missing, UserName keeps its default value.
                    sConnectInfo.UserName = UserNameNode.InnerText;
                }

                // The login element holds an encrypted token built by WriteDbmsInformation as a
                // 14-digit timestamp, then the user name, then the password.
                XmlNode LoginInfomationNode = ReadXmlDocument.SelectSingleNode(strXPathDbmsInfo + "/" + ELEMENT_LOGIN_INFO);
                if (LoginInfomationNode != null)
                {
                    // ログイン情報の復号化
                    string strText;

                    // A decryption failure gets its own message, saying the stored password is
                    // wrong, instead of a generic load error.
                    try
                    {
                        strText = SCEncryptionencrypt.DecryptStringOfAES(LoginInfomationNode.InnerText, "LOGIN_PASSWORD_PLACEHOLDER");
                    }
                    catch (System.Exception e)
                    {
                        // The inner exception is kept so the cause of the decryption failure
                        // remains available.
                        throw new CDBAException("問題が検出されたため抽出条件ファイルの読み込みを中止します。\n抽出条件ファイルに登録されているパスワードが正しくありません。", "データ抽出設定")
                        {
                            Exception = e
                        };
                    }

                    //　公式仕様のパスワード長が20文字であるため削除
                    //　Token.Length - UserName.Length = 14(日時の長さ) + Password.Length
                    //　フォーマットを変更した場合は、ここも変更すること
                    sConnectInfo.PassWord = "";
                    // Skips the 14 timestamp digits and the user name and keeps the rest. Example:
                    // user "abc" and password "pw" give a 19-character token; the loop copies
                    // indexes 17 and 18, giving "pw".
                    for (int i = 14 + sConnectInfo.UserName.Length; i < strText.Length; i++)
                    {
                        sConnectInfo.PassWord += strText[i];
                    }
                }

                // The connect type decides which type-specific fields receive the generic user
                // name and password below.
                XmlNode ConnectTypeNode = ReadXmlDocument.SelectSingleNode(strXPathDbmsInfo + "/" + ELEMENT_CONNECT_TYPE);
                if (ConnectTypeNode != null)
                {
                    // The element text is the enum name written by ConnectType.ToString in
                    // WriteDbmsInformation.
                    sConnectInfo.ConnectType = Extensions.ToConnectType(ConnectTypeNode.InnerText);

                    // Only SQLServer, Oracle and DB2 have their own credential fields; other types
                    // such as Old or ODBC keep just the generic UserName and PassWord.
                    switch (sConnectInfo.ConnectType)
                    {
                        case EConnectType.SQLServer:
                            sConnectInfo.SqlUserName = sConnectInfo.UserName;
                            sConnectInfo.SqlPassWord = sConnectInfo.PassWord;
                            break;
                        case EConnectType.Oracle:
                            sConnectInfo.OracleUserName = sConnectInfo.UserName;
                            sConnectInfo.OraclePassWord = sConnectInfo.PassWord;
                            break;
                        case EConnectType.DB2:
                            sConnectInfo.DB2UserName = sConnectInfo.UserName;
                            sConnectInfo.DB2PassWord = sConnectInfo.PassWord;
                            break;
                    }
                }

                // Each server element below is optional; a missing one leaves the field at its
                // default, and the writer emits all of them regardless of connect type.
                XmlNode SqlServerNode = ReadXmlDocument.SelectSingleNode(strXPathDbmsInfo + "/" + ELEMENT_SQL_SERVER_NAME);
                // XMLから取得した値を保存
                if (SqlServerNode != null)
                {
                    sConnectInfo.SqlServerName = SqlServerNode.InnerText;
                }

                // Copied into the connection info as the SQL Server database name when present.
                XmlNode SqlDataBaseNode = ReadXmlDocument.SelectSingleNode(strXPathDbmsInfo + "/" + ELEMENT_SQL_DATABASE_NAME);
                if (SqlDataBaseNode != null)
                {
                    sConnectInfo.SqlDataBaseName = SqlDataBaseNode.InnerText;
                }

                // Host, port and service elements fill the Oracle fields of the connection info.
                XmlNode OracleHostNode = ReadXmlDocument.SelectSingleNode(strXPathDbmsInfo + "/" + ELEMENT_HOST_NAME);
                if (OracleHostNode != null)
                {
                    sConnectInfo.OracleHostName = OracleHostNode.InnerText;
                }

                // The port is kept as text, exactly as stored, with no numeric parsing.
                XmlNode OraclePortNumberNode = ReadXmlDocument.SelectSingleNode(strXPathDbmsInfo + "/" + ELEMENT_PORT_NUMBER);
                if (OraclePortNumberNode != null)
                {
                    sConnectInfo.OraclePortNumber = OraclePortNumberNode.InnerText;
                }

                // Copied as the Oracle service name when present.
                XmlNode OracleServiceNameNode = ReadXmlDocument.SelectSingleNode(strXPathDbmsInfo + "/" + ELEMENT_SERVICE_NAME);
                if (OracleServiceNameNode != null)
                {
                    sConnectInfo.OracleServiceName = OracleServiceNameNode.InnerText;
                }

                // Fills the DB2 server field when present.
                XmlNode DB2ServerNode = ReadXmlDocument.SelectSingleNode(strXPathDbmsInfo + "/" + ELEMENT_DB2_SERVER_NAME);
                if (DB2ServerNode != null)
                {
                    sConnectInfo.DB2ServerName = DB2ServerNode.InnerText;
                }

                // Fills the DB2 database field when present; the writer emits no DB2 port element,
                // so the DB2 port is not restored from the file.
                XmlNode DB2DataBaseNode = ReadXmlDocument.SelectSingleNode(strXPathDbmsInfo + "/" + ELEMENT_DB2_DATABASE_NAME);
                if (DB2DataBaseNode != null)
                {
                    sConnectInfo.DB2DataBaseName = DB2DataBaseNode.InnerText;
                }

                // The OpenSchema element restores OwnerName in the connection info.
                XmlNode OwnerNode = ReadXmlDocument.SelectSingleNode(strXPathDbmsInfo + "/" + ELEMENT_OPEN_SCHEMA);
                if (OwnerNode != null)
                {
                    sConnectInfo.OwnerName = OwnerNode.InnerText;
                }

                // Only the serviceName and database attributes are read; any other attribute is
                // ignored.
                XmlNode ConnectInformationNode = ReadXmlDocument.SelectSingleNode(strXPathDbmsInfo + "/ConnectInformation");
                if (ConnectInformationNode != null)
                {
                    foreach (XmlAttribute attrName in ConnectInformationNode.Attributes)
                    {
                        switch (attrName.Name)
                        {
                            case "serviceName":
                                sDataBaseInfo.ServiceName = attrName.Value;
                                break;
                            case "database":
                                sDataBaseInfo.DataBaseName = attrName.Value;
                                break;
                        }
                    }
                }

                // frameworkVersion appears only for SQLServer, Oracle and DB2 files, because
                // WriteDbmsInformation writes it only for those types.
                XmlNode ProductInformationNode = ReadXmlDocument.SelectSingleNode(strXPathDbmsInfo + "/ProductInformation");
                if (ProductInformationNode != null)
                {
                    foreach (XmlAttribute attrName in ProductInformationNode.Attributes)
                    {
                        switch (attrName.Name)
                        {
                            case "type":
                                sDataBaseInfo.ProductType = attrName.Value;
                                break;
                            case "version":
                                sDataBaseInfo.ProductVersion = attrName.Value;
                                break;
                            case "frameworkVersion":
                                sDataBaseInfo.FrameworkVersion = attrName.Value;
                                break;
                        }
                    }
                }

                // Reached once the data source name was found, whether or not the optional
                // elements were present.
                bRet = true;
            }
            catch
            {
                // 例外は投げなおす
                throw;
            }

            // True here means a data source name was read, not that every connection field is
            // filled.
            return bRet;
        }

        /// <summary>
        ///  データ抽出条件ファイルを読み込む（ReStart情報）
        /// </summary>
        /// <param name="ReadXmlDocument"></param>
        private void ReadReStartInformation(CSQLInformationMngr cSQLInformationMngr, XmlDocument ReadXmlDocument)
        {
            // フッターを検索し、抽出条件情報が格納されたXMLエレメントを検索する
            string strXPathReStartInfo = ELEMENT_XML_DOCUMENT_ROOT + "/" + ELEMENT_RESTART_INFO;

            // When the element is missing, ModeType and FormType keep whatever values the
            // CSQLInformationMngr already holds.
            XmlNode ReStartInformation = ReadXmlDocument.SelectSingleNode(strXPathReStartInfo);
            if (ReStartInformation != null)
            {
                // Attribute order does not matter; unknown attributes are ignored.
                foreach (XmlAttribute reStart in ReStartInformation.Attributes)
                {
                    switch (reStart.Name)
                    {
                        case ATTR_SAVE_MODE:
                            // Converts the saved mode text written by GetModeTypeString back into
                            // an EModeType.
                            cSQLInformationMngr.ModeType = SCDBAccessCommon.GetModeType(reStart.Value.ToString());
                            break;
                        case ATTR_RESTART_POINT:
                            // Restores the restart point from the text written by
                            // GetFormTypeString.
                            cSQLInformationMngr.FormType = SCDBAccessCommon.GetFormType(reStart.Value.ToString());
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// データ抽出条件ファイルを読み込む（抽出条件情報）
        /// </summary>
        /// <param name="cSQLInformationMngr">SQL情報管理クラスへの参照</param>
        /// <param name="cSchemaMngr">スキーマ管理クラスへの参照</param>
        /// <param name="cODBCAccess">ADO.NETData管理クラスへの参照</param>
        /// <param name="ReadXmlDocument">抽出条件情報が格納されたXMLドキュメントへの参照</param>
        /// <param name="cProgressDialog">プログレスウィンドウクラスへの参照</param>
        private CExtractConditionFile.ERetOfRead ReadExtractConditionInformation(CSQLInformationMngr cSQLInformationMngr, CSchemaMngr cSchemaMngr, CAdonetODBC cODBCAccess, XmlDocument ReadXmlDocument, CProgressDialog cProgressDialog)
        {
            //--------------------------------
            // ローカル変数宣言
            //--------------------------------
            ERetOfRead eRet = ERetOfRead.NONE;

            // フッターを検索し、抽出条件情報が格納されたXMLエレメントを検索する
            string strXPathMode = ELEMENT_XML_DOCUMENT_ROOT + "/" + ELEMENT_SQL_MODE_INFO;

            // The SQL-mode text is stored for both modes, so a UI-mode file also keeps whatever
            // SQL text it contains.
            XmlNode SQLMode = ReadXmlDocument.SelectSingleNode(strXPathMode);
            if (SQLMode != null)
            {
                // InnerText includes the text of the SQLIntoVariable child that the writer puts
                // inside this element.
                cSQLInformationMngr.SqlModeSentence = SQLMode.InnerText;
            }

            // During extraction an SQL-mode file needs only its SQL text, so no UI section is
            // parsed and nothing is checked against the database.
            if (m_fIsExtraction == true && SCDBAccessCommon.EModeType.SQL_MODE == cSQLInformationMngr.ModeType)
            {
                // Returns NONE, so a missing table or column section is not reported for such
                // files.
                return eRet;
            }

            // フッターを検索し、抽出条件情報が格納されたXMLエレメントを検索する
            string strXPathUIModeInfo = ELEMENT_XML_DOCUMENT_ROOT + "/" + ELEMENT_UI_MODE_INFO;


            //-------------------------------------------------------
            // テーブル選択条件 構文解析
            //-------------------------------------------------------
            XmlNode SxlectTableListElement = ReadXmlDocument.SelectSingleNode(strXPathUIModeInfo + "/" + ELEMENT_TABLE_SELECT_INFO + "/" + ELEMENT_SELECT_TABLES);
            // Cleared before the existence check, so even the ERR_NONE_TABLE_SELECT path leaves an
            // empty table list.
            cSQLInformationMngr.SelectedTableList.Clear();
            if (SxlectTableListElement != null)
            {
                // int.Parse and bool.Parse throw on malformed values, and that exception leaves
                // this method. bool.Parse accepts the "True" and "False" text written by
                // bool.ToString.
                foreach (XmlNode attrTableList in SxlectTableListElement.Attributes)
                {
                    switch (attrTableList.Name)
                    {
                        case ATTR_SELECTE_SCHEMA:
                            cSQLInformationMngr.SelectedSchema = attrTableList.Value;
                            break;
                        case ATTR_SELECTE_TABLE_TYPE:
                            cSQLInformationMngr.SelectedType = attrTableList.Value;
                            break;
                        case ATTR_BUTTON_HEIGHT:
                            cSQLInformationMngr.ButtonHeight = int.Parse(attrTableList.Value);
                            break;
                        case ATTR_BUTTON_WIDTH:
                            cSQLInformationMngr.ButtonWidth = int.Parse(attrTableList.Value);
                            break;
                        case ATTR_HEIGHT:
                            cSQLInformationMngr.Height = int.Parse(attrTableList.Value);
                            break;
                        case ATTR_WIDTH:
                            cSQLInformationMngr.Width = int.Parse(attrTableList.Value);
                            break;
                        case ATTR_X_POSITION:
                            cSQLInformationMngr.XPosition = int.Parse(attrTableList.Value);
                            break;
                        case ATTR_Y_POSITION:
                            cSQLInformationMngr.YPosition = int.Parse(attrTableList.Value);
                            break;
                        case ATTR_MAXIMIZE:
                            cSQLInformationMngr.IsFormMaximize = bool.Parse(attrTableList.Value);
                            break;
                    }
                }


                // Each child is one selected table; the writer emits SelectTableInfo elements, but
                // the element name is not checked here.
                foreach (XmlNode SelectTables in SxlectTableListElement.ChildNodes)
                {
                    // 見つかったテーブル集合内の各テーブル情報を取得
                    SSelectTable sSelectTable;
                    // The struct fields are set to null first so that missing attributes can be
                    // detected by the null test below.
                    sSelectTable.SchemaName = null;
                    sSelectTable.TableName = null;
                    sSelectTable.TableType = null;
                    sSelectTable.TableAliasName = null;

                    foreach (XmlNode selInf in SelectTables.Attributes)
                    {
                        switch (selInf.Name)
                        {
                            case ATTR_SCHEMA:
                                sSelectTable.SchemaName = selInf.Value.ToString();
                                break;
                            case ATTR_TABLE:
                                sSelectTable.TableName = selInf.Value.ToString();
                                break;
                            // Depends on the schema and table attributes coming before aliastable,
                            // as the writer emits them. The base name is the table name returned
                            // by GetTableInfo, or the raw name without a schema manager, and the
                            // stored suffix is appended to it: base "T" with suffix "2" gives
                            // "T2".
                            case ATTR_ALIAS_TABLE:
                                string dbTable = sSelectTable.TableName;
                                string tableType;
                                if (cSchemaMngr != null)
                                {
                                    cSchemaMngr.GetTableInfo(sSelectTable.SchemaName, sSelectTable.TableName, out dbTable, out tableType);
                                }

                                sSelectTable.TableAliasName = dbTable + selInf.Value.ToString();
                                break;
                        }
                    }

                    // Entries without both schema and table are dropped silently, with no error
                    // code.
                    if (sSelectTable.SchemaName != null && sSelectTable.TableName != null)
                    {
                        // With a connection, each table must exist in the database before it is
                        // kept.
                        if (m_fConnection)
                        {
                            // Loads the schema's table list once per schema; CANCEL means the user
                            // cancelled in the progress dialog.
                            if (PrepareUseTable(cSchemaMngr, sSelectTable.SchemaName, cODBCAccess, cProgressDialog) == false)
                            {
                                return ERetOfRead.CANCEL;
                            }
                            string userTable;
                            string tableType;
                            // On a match, TableName is replaced with the name GetTableInfo returns
                            // and TableType is filled in.
                            if (cSchemaMngr.GetTableInfo(sSelectTable.SchemaName, sSelectTable.TableName, out userTable, out tableType))
                            {
                                sSelectTable.TableName = userTable;
                                sSelectTable.TableType = tableType;

                                cSQLInformationMngr.SelectedTableList.Add(sSelectTable);
                            }
                            else
                            {
                                // A missing table is recorded for the caller and is not added to
                                // SelectedTableList.
                                SDataSourceTable cTable = new SDataSourceTable();
                                cTable.SchemaName = sSelectTable.SchemaName;
                                cTable.TableName = sSelectTable.TableName;
                                m_NoExistTable.Add(cTable);
                            }
                        }
                        else
                        {
                            // Without a connection the table is kept exactly as read, with
                            // TableType left null.
                            cSQLInformationMngr.SelectedTableList.Add(sSelectTable);
                        }
                    }
                }
            }
            else
            {
                // A file without a SelectTables element is rejected before joins or columns are
                // read.
                return ERetOfRead.ERR_NONE_TABLE_SELECT;
            }

            //--------------------------------
            // 結合条件 構文解析
            //--------------------------------
            XmlNode JoinTablesListElement = ReadXmlDocument.SelectSingleNode(strXPathUIModeInfo + "/" + ELEMENT_TABLE_JOIN_INFO + "/" + ELEMENT_JOIN_TABLES);
            // The join section is optional; when it is missing, JoinConditionList is not cleared
            // and keeps its previous contents.
            if (JoinTablesListElement != null)
            {
                // 選択されているテーブル数の取得処理の追加
                int iMaxCount = int.Parse(JoinTablesListElement.Attributes[0].Value.ToString());

                // Keyed by the seqNo text so that joins can be put back in order regardless of
                // element order.
                Dictionary<string, SJoinCondition> dicJoin = new Dictionary<string, SJoinCondition>();

                foreach (XmlNode JoinTable in JoinTablesListElement.ChildNodes)
                {
                    // 見つかったテーブル集合内の各テーブル情報を取得
                    SJoinCondition sJoinCondition = default(SJoinCondition);
                    // A join without seqNo stays null and is dropped by the test below.
                    string corliNo = null;

                    // As with tables, the alias cases rely on the schema and table attributes of
                    // the same side appearing earlier in the element.
                    foreach (XmlNode selInf in JoinTable.Attributes)
                    {
                        switch (selInf.Name)
                        {
                            case ATTR_SEC_NO:
                                corliNo = selInf.Value.ToString();
                                break;
                            case ATTR_LEFT_SCHAME:
                                sJoinCondition.FirstSchemaName = selInf.Value.ToString();
                                break;
                            case ATTR_LEFT_TABLE:
                                sJoinCondition.FirstTableName = selInf.Value.ToString();
                                break;
                            case ATTR_LEFT_COLUMN:
                                sJoinCondition.FirstColumnName = selInf.Value.ToString();
                                break;
                            case ATTR_JOIN:
                                // Converts the saved join text back into the join type enum.
                                sJoinCondition.eJoinType = SCDBAccessCommon.GetBindConditionType(selInf.Value.ToString());
                                break;
                            case ATTR_RIGHT_SCHAME:
                                sJoinCondition.SecondSchemaName = selInf.Value.ToString();
                                break;
                            case ATTR_RIGHT_TABLE:
                                sJoinCondition.SecondTableName = selInf.Value.ToString();
                                break;
                            case ATTR_RIGHT_COLUMN:
                                sJoinCondition.SecondColumnName = selInf.Value.ToString();
                                break;
                            case ATTR_LEFT_ATTR_ALIAS:
                                string dbTableL = sJoinCondition.FirstTableName, dbTableType;
                                if (cSchemaMngr != null)
                                {
                                    cSchemaMngr.GetTableInfo(sJoinCondition.FirstSchemaName, sJoinCondition.FirstTableName, out dbTableL, out dbTableType);
                                }

                                // The left alias is the table name from GetTableInfo, or the raw
                                // name without a schema manager, followed by the saved suffix.
                                sJoinCondition.FirstAliasTableName = dbTableL + selInf.Value.ToString();
                                break;
                            case ATTR_RIGHT_ATTR_ALIAS:
                                string dbTableR = sJoinCondition.SecondTableName, dbTableTypeR;
                                if (cSchemaMngr != null)
                                {
                                    cSchemaMngr.GetTableInfo(sJoinCondition.SecondSchemaName, sJoinCondition.SecondTableName, out dbTableR, out dbTableTypeR);
                                }

                                // The right alias is built the same way from the right table name
                                // and the alias-R suffix.
                                sJoinCondition.SecondAliasTableName = dbTableR + selInf.Value.ToString();
                                break;
                        }
                    }



                    // A join needs a sequence number and must pass its own IsNullOrEmpty check to
                    // be kept.
                    if (corliNo != null && !sJoinCondition.IsNullOrEmpty())
                    {
                        // Both sides of the join are checked against the database only while a
                        // connection is in use.
                        if (m_fConnection)
                        {
                            // Loads the table list and the left table's columns if needed; CANCEL
                            // ends the whole read.
                            if (PrepareUseColumn(cSchemaMngr, sJoinCondition.FirstSchemaName, sJoinCondition.FirstTableName, cODBCAccess, cProgressDialog) == false)
                            {
                                return ERetOfRead.CANCEL;
                            }
                            string dbColumn, dbColumnType;
                            // A missing left column is recorded, but the join itself is still
                            // kept.
                            if (cSchemaMngr.GetColumnName(sJoinCondition.FirstSchemaName, sJoinCondition.FirstTableName, sJoinCondition.FirstColumnName, out dbColumn, out dbColumnType) == false)
                            {
                                SDataSourceTable cColumn = new SDataSourceTable();
                                cColumn.SchemaName = sJoinCondition.FirstSchemaName;
                                cColumn.TableName = sJoinCondition.FirstTableName;
                                cColumn.ColumnName = sJoinCondition.FirstColumnName;
                                if (!m_NoExistColumn.Contains(cColumn))
                                {
                                    m_NoExistColumn.Add(cColumn);
                                }
                            }

                            // The right side is loaded and checked the same way as the left.
                            if (PrepareUseColumn(cSchemaMngr, sJoinCondition.SecondSchemaName, sJoinCondition.SecondTableName, cODBCAccess, cProgressDialog) == false)
                            {
                                return ERetOfRead.CANCEL;
                            }
                            if (cSchemaMngr.GetColumnName(sJoinCondition.SecondSchemaName, sJoinCondition.SecondTableName, sJoinCondition.SecondColumnName, out dbColumn, out dbColumnType) == false)
                            {
                                SDataSourceTable cColumn = new SDataSourceTable();
                                cColumn.SchemaName = sJoinCondition.SecondSchemaName;
                                cColumn.TableName = sJoinCondition.SecondTableName;
                                cColumn.ColumnName = sJoinCondition.SecondColumnName;
                                if (!m_NoExistColumn.Contains(cColumn))
                                {
                                    m_NoExistColumn.Add(cColumn);
                                }
                            }
                        }

                        // With duplicate seqNo values the first join wins and later ones are
                        // ignored.
                        if (!dicJoin.ContainsKey(corliNo))
                        {
                            dicJoin.Add(corliNo, sJoinCondition);
                        }
                    }
                }

                // Cleared only when the join section exists, just before it is refilled in order.
                cSQLInformationMngr.JoinConditionList.Clear();

                // XMLにバインド条件が入っていなかったら何もしない(ST_ID00543)
                for (int i = 0; i < iMaxCount; i++)
                {
                    // Keys are looked up as "1" to the count attribute. For example, with count 2
                    // and keys "1" and "3", only join 1 is added; a missing number is skipped, not
                    // reported.
                    var strNum = (i + 1).ToString();
                    // Joins whose number is above the count attribute are never added.
                    if (dicJoin.ContainsKey(strNum))
                    {
                        cSQLInformationMngr.JoinConditionList.Add(dicJoin[strNum]);
                    }
                }
            }

            //-------------------------------------------------------
            // カラム選択条件 構文解析
            //-------------------------------------------------------
            XmlNode SxlectColumnListElement = ReadXmlDocument.SelectSingleNode(strXPathUIModeInfo + "/" + ELEMENT_COLUMN_SELECT_INFO + "/" + ELEMENT_SELECT_COLUMNS);
            // The column section is mandatory; without it the read ends with
            // ERR_NONE_COLUMN_SELECT.
            if (SxlectColumnListElement != null)
            {
                // 選択されているカラム数の取得処理の追加
                int iMaxCount = int.Parse(SxlectColumnListElement.Attributes[0].Value.ToString());

                // Keyed by the integer seqNo so columns can be put back in order.
                Dictionary<int, SColumnSelectInfo> dicColumn = new Dictionary<int, SColumnSelectInfo>();

                // Each child is one selected column as written by
                // WriteExtractConditionInformation.
                foreach (XmlNode SelectColumns in SxlectColumnListElement.ChildNodes)
                {
                    // 見つかったテーブル集合内の各テーブル情報を取得
                    SColumnSelectInfo sSelectColumnInfo = default(SColumnSelectInfo);
                    // Stays null for an entry with no seqNo, which is then dropped.
                    string columnNo = null;


                    // Attributes not present keep the defaults of the struct, such as no aggregate
                    // and no sort order.
                    foreach (XmlNode selInf in SelectColumns.Attributes)
                    {
                        switch (selInf.Name)
                        {
                            case ATTR_SEC_NO:
                                columnNo = selInf.Value.ToString();
                                break;
                            case ATTR_SCHEMA:
                                sSelectColumnInfo.SchemaName = selInf.Value.ToString();
                                break;
                            case ATTR_TABLE:
                                sSelectColumnInfo.TableName = selInf.Value.ToString();
                                break;
                            case ATTR_COLUMN:
                                sSelectColumnInfo.ColumnName = selInf.Value.ToString();
                                break;
                            case ATTR_FUNCTION:
                                // Converts the aggregate function text back into its enum.
                                sSelectColumnInfo.eSumMethod = SCDBAccessCommon.GetTotalMethodType(selInf.Value.ToString());
                                break;
                            case ATTR_SORTBY:
                                // sortBy and sortNo are written together, only when the column has
                                // a sort order.
                                sSelectColumnInfo.eSortOrder = SCDBAccessCommon.GetSortOrderType(selInf.Value.ToString());
                                break;
                            case ATTR_SORTNO:
                                // A non-numeric sortNo throws and ends the read.
                                sSelectColumnInfo.nSortByNo = int.Parse(selInf.Value.ToString());
                                break;
                            case ATTR_ALIAS:
                                sSelectColumnInfo.SynonymnName = selInf.Value.ToString();
                                break;
                            // Depends on the schema and table attributes appearing before
                            // aliastable, as they do in written files.
                            case ATTR_ALIAS_TABLE:
                                string dbTable = sSelectColumnInfo.TableName, dbTableType;
                                if (cSchemaMngr != null)
                                {
                                    cSchemaMngr.GetTableInfo(sSelectColumnInfo.SchemaName, sSelectColumnInfo.TableName, out dbTable, out dbTableType);
                                }
                                // The alias is the table name from GetTableInfo, or the raw name
                                // without a schema manager, followed by the saved suffix.
                                sSelectColumnInfo.TableAliasName = dbTable + selInf.Value.ToString();
                                break;
                        }
                    }

                    // 属性名の取得
                    if (m_fConnection)
                    {
                        // Runs before the seqNo and empty checks, so an entry that is dropped
                        // below may still trigger a column read from the database.
                        if (!cSchemaMngr.GetColumnAttrName(sSelectColumnInfo.SchemaName, sSelectColumnInfo.TableName, sSelectColumnInfo.ColumnName, ref sSelectColumnInfo.AttributeName))
                        {
                            // 属性名が取れない場合は、テーブルに対してのカラム一覧取得が行われていない場合があるので、少しトリッキーだが、カラムの読み取りを強制的に行う
                            if (cSchemaMngr.ReadColumnNameOfDB(sSelectColumnInfo.SchemaName, sSelectColumnInfo.TableName, cODBCAccess))
                            {
                                // 読み取り後に、属性を取得
                                if (!cSchemaMngr.GetColumnAttrName(sSelectColumnInfo.SchemaName, sSelectColumnInfo.TableName, sSelectColumnInfo.ColumnName, ref sSelectColumnInfo.AttributeName))
                                {
                                    // When the attribute name is still unknown after forcing the
                                    // column read, it is set to empty rather than left unset.
                                    sSelectColumnInfo.AttributeName = String.Empty;
                                }

                            }
                            else
                            {
                                // 取得できなければ、空白をセットして終了
                                sSelectColumnInfo.AttributeName = String.Empty;
                            }
                        }
                    }


                    // Only entries with a seqNo that pass the struct's own IsNullOrEmpty check are
                    // kept.
                    if (columnNo != null && !sSelectColumnInfo.IsNullOrEmpty())
                    {
                        if (m_fConnection)
                        {
                            // Makes sure the table and its columns are loaded; CANCEL ends the
                            // whole read.
                            if (PrepareUseColumn(cSchemaMngr, sSelectColumnInfo.SchemaName, sSelectColumnInfo.TableName, cODBCAccess, cProgressDialog) == false)
                            {
                                return ERetOfRead.CANCEL;
                            }
                            string dbColumn, dbColumnType;
                            // A missing column is recorded, but the column itself stays selected.
                            if (cSchemaMngr.GetColumnName(sSelectColumnInfo.SchemaName, sSelectColumnInfo.TableName, sSelectColumnInfo.ColumnName, out dbColumn, out dbColumnType) == false)
                            {
                                SDataSourceTable cColumn = new SDataSourceTable();
                                cColumn.SchemaName = sSelectColumnInfo.SchemaName;
                                cColumn.TableName = sSelectColumnInfo.TableName;
                                cColumn.ColumnName = sSelectColumnInfo.ColumnName;
                                if (!m_NoExistColumn.Contains(cColumn))
                                {
                                    m_NoExistColumn.Add(cColumn);
                                }
                            }
                        }
                        // int.Parse throws on a non-numeric seqNo. With duplicate numbers the
                        // first column wins.
                        if (!dicColumn.ContainsKey(int.Parse(columnNo)))
                        {
                            dicColumn.Add(int.Parse(columnNo), sSelectColumnInfo);
                        }
                    }
                }

                // Cleared only after the whole column section was parsed successfully.
                cSQLInformationMngr.SelectedColumnList.Clear();

                // 柔らかくした
                int iMaxKey = dicColumn.Count > 0 ? dicColumn.Keys.Max() : 0;
                // i counts added columns and j walks the keys from 1 up to the largest key. For
                // example, with count 3 and keys 1, 2 and 5, columns 1 and 2 are added, keys 3 and
                // 4 are skipped, and column 5 is added, giving 3 items. Gaps are tolerated as long
                // as the count is reached.
                for (int i = 0, j = 0; i < iMaxCount && j < iMaxKey; j++)
                {
                    // Keys are tried in ascending order, so the list follows seqNo order and not
                    // element order.
                    if (dicColumn.ContainsKey((j + 1)))
                    {
                        cSQLInformationMngr.SelectedColumnList.Add(dicColumn[(j + 1)]);
                        i++;
                    }
                }
            }
            else
            {
                // Reached when the SelectColumns element is missing; earlier sections may already
                // have changed the manager's state.
                return ERetOfRead.ERR_NONE_COLUMN_SELECT;
            }

            //------------------------------------------------
            // 任意情報の取得
            //------------------------------------------------
            XmlNode optionallyListElement = ReadXmlDocument.SelectSingleNode(strXPathUIModeInfo + "/" + ELEMENT_COLUMN_SELECT_INFO + "/" + ELEMENT_OPTIONALLY);
            // Only presence matters: any distinct attribute value sets DeleteRepeat. When the
            // attribute is absent, the existing value is left unchanged.
            if (optionallyListElement != null)
            {
                foreach (XmlNode attrOptionallyList in optionallyListElement.Attributes)
                {
                    switch (attrOptionallyList.Name)
                    {
                        case ATTR_DISTINCT:
                            cSQLInformationMngr.DeleteRepeat = true;
                            break;
                    }
                }
            }

            // Cleared before the optional section is read, so a file without ShowTables leaves the
            // list empty.
            cSQLInformationMngr.ShowShowTableList.Clear();
            // 列選択ウィンドウテーブル一覧の取得
            XmlNode ShowTableListElement = ReadXmlDocument.SelectSingleNode(strXPathUIModeInfo + "/" + ELEMENT_COLUMN_SELECT_INFO + "/" + ELEMENT_SHOW_TABLES);
            if (ShowTableListElement != null)
            {
                // The dictionary and the number list together rebuild the list in seqNo order.
                Dictionary<int, STableName> dic = new Dictionary<int, STableName>();
                List<int> clist = new List<int>();
                // Each child needs seqNo, schema and table attributes; an entry missing any of
                // them is skipped.
                foreach (XmlNode ShowTables in ShowTableListElement.ChildNodes)
                {
                    string ColumnNo = null, ColumnSchema = null, ColumnTable = null;

                    foreach (XmlNode selInf in ShowTables.Attributes)
                    {
                        switch (selInf.Name)
                        {
                            case ATTR_SEC_NO:
                                ColumnNo = selInf.Value.ToString();
                                break;
                            case ATTR_SCHEMA:
                                ColumnSchema = selInf.Value.ToString();
                                break;
                            case ATTR_TABLE:
                                ColumnTable = selInf.Value.ToString();
                                break;
                        }
                    }

                    // Only complete entries go into the try block below.
                    if (ColumnNo != null && ColumnSchema != null && ColumnTable != null)
                    {
                        // The catch is empty, so a non-numeric or duplicate seqNo, or an exception
                        // from the table lookup, silently drops just that entry.
                        try
                        {
                            // A new struct is created per entry so that no values carry over from
                            // a previous entry.
                            var one = new STableName();
                            if (m_fConnection)
                            {
                                // Loads the schema's table list if needed; a cancel here ends the
                                // whole read with CANCEL.
                                if (PrepareUseTable(cSchemaMngr, ColumnSchema, cODBCAccess, cProgressDialog) == false)
                                {
                                    return ERetOfRead.CANCEL;
                                }

                                string dbTable;
                                string dbTableType;
                                // Both outcomes store the names as read; the lookup only ensures
                                // metadata is loaded, and missing tables are not recorded here.
                                if (cSchemaMngr.GetTableInfo(ColumnSchema, ColumnTable, out dbTable, out dbTableType))
                                {
                                    one.SchemaName = ColumnSchema;
                                    one.TableName = ColumnTable;
                                }
                                else
                                {
                                    one.SchemaName = ColumnSchema;
                                    one.TableName = ColumnTable;
                                }
                            }
                            else
                            {
                                one.SchemaName = ColumnSchema;
                                one.TableName = ColumnTable;
                            }
                            // Show-table entries never carry an alias.
                            one.TableAliasName = "";

                            // Added to the dictionary first, so a duplicate seqNo throws before
                            // the number reaches the list.
                            dic.Add(int.Parse(ColumnNo), one);
                            clist.Add(int.Parse(ColumnNo));
                        }
                        catch
                        {
                        }
                    }
                }

                // 番号順に並べ替えて追加する
                clist.Sort();
                // After sorting, entries numbered 3, 1 and 2 are added as 1, 2, 3.
                for (int i = 0; i < clist.Count; i++)
                {
                    if (dic.ContainsKey(clist[i]))
                        cSQLInformationMngr.ShowShowTableList.Add(dic[clist[i]]);
                }
            }


            // Presence of the value attribute turns the column selection window flag on; the
            // writer writes it only when the flag is true.
            XmlNode IsLoad = ReadXmlDocument.SelectSingleNode(strXPathUIModeInfo + "/" + ELEMENT_COLUMN_SELECT_INFO + "/" + ELEMENT_IS_LOAD);
            if (IsLoad != null)
            {
                foreach (XmlNode attrOptionallyList in IsLoad.Attributes)
                {
                    switch (attrOptionallyList.Name)
                    {
                        case ATTR_VALUE:
                            cSQLInformationMngr.IsShowColumnSelectFrm = true;
                            break;
                    }
                }
            }

            //-----------------------------
            // 抽出条件文読み込み
            //-----------------------------
            XmlNode WhereConditionNode = ReadXmlDocument.SelectSingleNode(strXPathUIModeInfo + "/" + ELEMENT_WHERE_CONDITION_INFO + "/" + ELEMENT_WHERE);

            // The where text is stored as raw text; it is not parsed here beyond finding the
            // columns it uses.
            if (WhereConditionNode != null)
            {
                // 条件式をセットする
                cSQLInformationMngr.WhereConditionString = WhereConditionNode.InnerText;

                // Only with a connection are the where-clause columns checked against the
                // database.
                if (m_fConnection)
                {
                    // GetUsedColumnNameForWherePhase reads the where text already stored on the
                    // manager, so the assignment above must come first.
                    List<SDataSourceTable> lstTable = new List<SDataSourceTable>();
                    cSQLInformationMngr.GetUsedColumnNameForWherePhase(out lstTable);
                    foreach (var item in lstTable)
                    {
                        // Each table used in the where clause gets its columns loaded; a cancel
                        // ends the read.
                        if (PrepareUseColumn(cSchemaMngr, item.SchemaName, item.TableName, cODBCAccess, cProgressDialog) == false)
                        {
                            return ERetOfRead.CANCEL;
                        }
                        string userTable;
                        // Converts the table name from the where text into the name used for the
                        // column lookup.
                        cSchemaMngr.GetDBTableName(item.SchemaName, item.TableName, out userTable);
                        string userColumn, columnType;
                        if (!cSchemaMngr.GetColumnName(item.SchemaName, userTable, item.ColumnName, out userColumn, out columnType))
                        {
                            // Records the column only once, using the same Contains check as for
                            // join and selected columns.
                            if (!m_NoExistColumn.Contains(item))
                            {
                                m_NoExistColumn.Add(item);
                            }
                        }
                    }
                }
            }

            //-------------------------------------------------------
            // 条件式（日付条件）構文解析
            //-------------------------------------------------------
            XmlNode DateConditionListElement = ReadXmlDocument.SelectSingleNode(strXPathUIModeInfo + "/" + ELEMENT_WHERE_CONDITION_INFO + "/" + ELEMENT_DATE_RELATIONS);
            // The date condition section is optional; without it SQLDateRelationList is left as it
            // was.
            if (DateConditionListElement != null)
            {

                // 日付期間条件の更新
                try
                {
                    // A missing or non-numeric DateRelationID on the container falls back to 0
                    // through the catch below.
                    cSQLInformationMngr.SQLDateRelationID = int.Parse(DateConditionListElement.Attributes[ATTR_DATE_RELATIONS_ID].Value);
                }
                catch
                {
                    cSQLInformationMngr.SQLDateRelationID = 0;
                }

                // Each child is one date condition, keyed by its own DateRelationID attribute.
                foreach (XmlNode SelectTables in DateConditionListElement.ChildNodes)
                {
                    // Any exception inside an entry skips that whole entry, because the entry is
                    // added only at the end of the block.
                    try
                    {
                        // A missing attribute throws here and the entry is skipped by the catch.
                        string DateID = SelectTables.Attributes[ATTR_DATE_RELATIONS_ID].Value;

                        // An ID already in the list is not read again, so the first entry with a
                        // given ID wins.
                        if (!cSQLInformationMngr.SQLDateRelationList.ContainsKey(DateID))
                        {
                            // A fresh object per entry keeps settings from leaking between date
                            // conditions.
                            var vDateRelationsInfo = new CSQLDateRelationalOperation();

                            // Child element order does not matter; unknown child elements are
                            // ignored.
                            foreach (XmlNode selInf in SelectTables.ChildNodes)
                            {
                                switch (selInf.Name)
                                {
                                    case ELEMENT_DATASOURCE_TABLE:
                                        // ReadXml fills the new struct passed by ref; the existing
                                        // LeftColumnInfo only supplies the method that does the
                                        // reading.
                                        SDataSourceTable cDataSourceTable = new SDataSourceTable();
                                        // 左辺カラム情報の生成
                                        SDataSourceTable RelationColumn = vDateRelationsInfo.LeftColumnInfo;
                                        // 左辺カラム情報の読込(スキーマ名の変換前)
                                        RelationColumn.ReadXml(selInf, ref cDataSourceTable);
                                        // カラム属性を補間
                                        if (cSchemaMngr != null)
                                        {
                                            // With a schema manager, the table's name from
                                            // GetTableInfo is stored as UserTableName; without one
                                            // it is left as ReadXml set it.
                                            string dbTable, dbTableType;
                                            cSchemaMngr.GetTableInfo(cDataSourceTable.SchemaName, cDataSourceTable.TableName, out dbTable, out dbTableType);
                                            cDataSourceTable.UserTableName = dbTable;
                                        }
                                        // 左辺カラム情報の設定（テーブルの近似名の変換後）
                                        vDateRelationsInfo.LeftColumnInfo = cDataSourceTable;
                                        // The rebuilt column info replaces the left column of the
                                        // date condition.
                                        break;
                                    // The stored attribute name is used as is, unless the lookup
                                    // after the loop finds a current one.
                                    case ELEMENT_COLUMN_ATTR_NAME:
                                        // 左辺カラム属性名の設定
                                        vDateRelationsInfo.LeftColumnAttrName = selInf.InnerText;
                                        break;
                                    case ELEMENT_DATE_RELATION_SETTING:
                                        // 子供情報から条件パターンを読込
                                        foreach (XmlAttribute Attribute in selInf.Attributes)
                                        {
                                            switch (Attribute.Name)
                                            {
                                                case ATTR_METHOD_TYPE:
                                                    // 条件パターンの設定
                                                    vDateRelationsInfo.MethodType = SCDBAccessCommon.ConvertMethodType(Attribute.Value);
                                                    // Converted from the text written by
                                                    // GetMethodTypeString;
                                                    // ReplaceExtractConditionInformation later compares
                                                    // the same stored text.
                                                    break;
                                                case ATTR_DATE_UNIT:
                                                    // 検索期間の区分の設定
                                                    vDateRelationsInfo.DateUnit = SCDBAccessCommon.ConvertDateUnit(Attribute.Value);
                                                    break;
                                                case ATTR_OPERATION:
                                                    // 比較演算子の設定
                                                    vDateRelationsInfo.Operation = SCDBAccessCommon.ConvertComOpe(Attribute.Value);
                                                    break;
                                            }
                                        }
                                        break;
                                    case ELEMENT_START_DATE_INFO:
                                        // Start and end dates follow the same pattern: a new
                                        // struct is filled by ReadXml and assigned back.
                                        SDateComOpe cDateComOpeStart = new SDateComOpe();
                                        // 開始日付指定情報の生成
                                        SDateComOpe StartDateOperation = vDateRelationsInfo.StartDateComOpe;
                                        // 開始日付指定情報の読込
                                        StartDateOperation.ReadXml(selInf, ref cDateComOpeStart);
                                        // 開始日付指定情報の設定
                                        vDateRelationsInfo.StartDateComOpe = cDateComOpeStart;
                                        break;
                                    case ELEMENT_END_DATE_INFO:
                                        // The end date is read the same way into its own new
                                        // struct.
                                        SDateComOpe cDateComOpeEnd = new SDateComOpe();
                                        // 終了日付指定情報の生成
                                        SDateComOpe EndDateOperation = vDateRelationsInfo.EndDateComOpe;
                                        // 終了日付情報の読込
                                        EndDateOperation.ReadXml(selInf, ref cDateComOpeEnd);
                                        // 終了日付指定情報の設定
                                        vDateRelationsInfo.EndDateComOpe = cDateComOpeEnd;
                                        break;
                                    case ELEMENT_CALCULATION_VALUE:
                                        foreach (XmlAttribute Attribute in selInf.Attributes)
                                        {
                                            switch (Attribute.Name)
                                            {
                                                case ATTR_CAL_OPE_DATE_TYPE:
                                                    // 値の種類の設定
                                                    vDateRelationsInfo.CalOpeDateType = SCDBAccessCommon.ConvertSpecificDateType(Attribute.Value);
                                                    break;
                                                case ATTR_CAL_OPERATOR:
                                                    // 加減算情報の設定
                                                    vDateRelationsInfo.CalOperator = SCDBAccessCommon.ConvertCalOperator(Attribute.Value);
                                                    break;
                                                case ATTR_CAL_OPERATOR_UNIT:
                                                    // 加減算単位の設定
                                                    vDateRelationsInfo.CalOperatorUnit = SCDBAccessCommon.ConvertCalOperatorUnit(Attribute.Value);
                                                    break;
                                                case ATTR_OPERATOR_VALUE:
                                                    // 条件値の設定
                                                    vDateRelationsInfo.OperatorValue = int.Parse(Attribute.Value);
                                                    // A non-numeric operatorValue or operatorVariable
                                                    // throws and drops the whole date condition through
                                                    // the outer catch.
                                                    break;
                                                case ATTR_OPERATOR_VARIABLE:
                                                    // 変数番号属性
                                                    vDateRelationsInfo.OperatorVariableIndex = int.Parse(Attribute.Value);
                                                    break;
                                            }
                                        }
                                        break;
                                }
                            }
                            // With a connection, the left column's attribute name is refreshed
                            // from the database; when the lookup fails, the value from the file is
                            // kept.
                            if (m_fConnection)
                            {
                                // A temporary copy is passed by ref so a failed lookup cannot
                                // overwrite the stored name.
                                string TmpColumnAttrName = vDateRelationsInfo.LeftColumnAttrName;

                                if (cSchemaMngr.GetColumnAttrName(vDateRelationsInfo.LeftColumnInfo.SchemaName, vDateRelationsInfo.LeftColumnInfo.TableName, vDateRelationsInfo.LeftColumnInfo.ColumnName, ref TmpColumnAttrName))
                                {
                                    // Replaced only when GetColumnAttrName reports success.
                                    vDateRelationsInfo.LeftColumnAttrName = TmpColumnAttrName;
                                }
                            }

                            // 日付期間条件の追加
                            cSQLInformationMngr.SQLDateRelationList.Add(DateID, vDateRelationsInfo);
                        }
                    }
                    catch
                    {
                        // Moves on to the next date condition; nothing about the failed one is
                        // reported.
                        continue;
                    }
                }
            }

            // プレビュー情報の取得
            XmlNode PreviewNode = ReadXmlDocument.SelectSingleNode(strXPathUIModeInfo + "/" + ELEMENT_PREVIEW_INFO + "/" + ELEMENT_SQL);
            // When a PreviewInformation/SQL element exists, its text becomes ExeSentence and
            // UseAsPhrase defaults to true until the attribute says otherwise.
            if (PreviewNode != null)
            {
                cSQLInformationMngr.ExeSentence = PreviewNode.InnerText;
                cSQLInformationMngr.UseAsPhrase = true;
                foreach (XmlAttribute attrUseAsPhrase in PreviewNode.Attributes)
                {
                    if (attrUseAsPhrase.Name == ATTR_USE_AS_FHRASE)
                    {
                        // The attribute text is converted back with StringtoBoolValue, the
                        // counterpart of BoolValueToString used by the writer.
                        cSQLInformationMngr.UseAsPhrase = SCDBAccessCommon.StringtoBoolValue(attrUseAsPhrase.Value);
                    }
                }
            }

            // Ver.5.3で変数表示設定機能を追加した。
            cSQLInformationMngr.VariableItemMngr = new CVariableItemMngr();
            // A new variable item manager is created on every read, replacing any earlier one, and
            // fills itself from the whole document.
            cSQLInformationMngr.VariableItemMngr.Read(ReadXmlDocument);
            // Reaching here means every mandatory section was read; missing tables and columns are
            // reported only through NoExistTable and NoExistColumn.
            return eRet;
        }

        /// <summary>
        /// 必要なテーブルチェックを行う
        /// </summary>
        /// <param name="cSchemaMngr">スキーマ管理クラスへの参照</param>
        /// <param name="SchemaName">用いるスキーマ名</param>
        /// <param name="cODBCAccess">当該スキーマのDB権限を持つ管理クラスへの参照</param>
        /// <param name="cProgressDialog">プログレスウィンドウへの参照</param>
        private bool PrepareUseTable(CSchemaMngr cSchemaMngr, string SchemaName, CAdonetODBC cODBCAccess, CProgressDialog cProgressDialog)
        {
            // The table list is read from the database only once per schema; later calls for the
            // same schema return true without a query.
            if (!cSchemaMngr.IsReadTableName(SchemaName))
            {
                // Shows which schema is being loaded, which matters during long metadata reads.
                cProgressDialog.ProcessContents = string.Format("{0}のテーブル情報を取得中です。", SchemaName);
                try
                {
                    // A database error here is rethrown to the caller.
                    cSchemaMngr.ReadTableNameOfDB(SchemaName, cODBCAccess);
                }
                catch
                {
                    throw;
                }
                // Cancel is checked only after a read actually happened, so a schema that is
                // already loaded never reports a cancel.
                if (cProgressDialog.IsCancel)
                {
                    return false;
                }
            }
            // True means the schema's table list is available and the user did not cancel.
            return true;
        }

        /// <summary>
        /// 必要なカラムデータ読み込みチェックを行う
        /// </summary>
        /// <param name="cSchemaMngr">スキーマ管理クラスへの参照</param>
        /// <param name="SchemaName">用いるスキーマ名</param>
        /// <param name="TableName">用いるテーブル名</param>
        /// <param name="cODBCAccess">当該スキーマのDB権限を持つ管理クラスへの参照</param>
        /// <param name="cProgressDialog">プログレスウィンドウへの参照</param>
        private bool PrepareUseColumn(CSchemaMngr cSchemaMngr, string SchemaName, string TableName, CAdonetODBC cODBCAccess, CProgressDialog cProgressDialog)
        {
            // The table list must be present before columns can be read, so the table step runs
            // first and its cancel result is passed on.
            bool bRet = PrepareUseTable(cSchemaMngr, SchemaName, cODBCAccess, cProgressDialog);
            if (bRet)
            {
                // Columns are read at most once per schema and table pair.
                if (!cSchemaMngr.IsExistColumnName(SchemaName, TableName))
                {
                    // The progress text names both schema and table while their columns are
                    // loaded.
                    cProgressDialog.ProcessContents = string.Format("{0}の{1}のカラム情報を取得中です。", SchemaName, TableName);
                    try
                    {
                        // A database error here is rethrown to the caller.
                        cSchemaMngr.ReadColumnNameOfDB(SchemaName, TableName, cODBCAccess);
                    }
                    catch
                    {
                        throw;
                    }
                    // As with tables, a cancel is detected only right after a column read.
                    if (cProgressDialog.IsCancel)
                    {
                        return false;
                    }
                }
            }
            // False only when the user cancelled during one of the two reads.
            return bRet;
        }

        #endregion

        #region 抽出条件ファイル出力関連メソッド

        /// <summary>
        /// データ抽出条件ファイルの書き込みを行う
        /// </summary>
        /// <param name="WriteFilePath">書込先のファイルパス</param>
        /// <param name="cSchemaMngr">スキーマ管理クラスへの参照</param>
        /// <param name="cSQLInformationMngr">SQL情報管理クラスへの参照</param>
        /// <returns></returns>
        public ERetValue WriteExtractConditionFile(string WriteFilePath, CSchemaMngr cSchemaMngr, CSQLInformationMngr cSQLInformationMngr)
        {
            // XMLドキュメントの生成
            XmlDocument WriteXmlDocument = new XmlDocument();

            // XMLドキュメントヘッダーの生成
            XmlElement xmlDocumentHeaderElement = WriteHeaderInformation(WriteXmlDocument);
            // DBMS情報の出力
            WriteDbmsInformation(cSchemaMngr.GetDataBaseInfo(), cSchemaMngr.GetConnectInfo(), WriteXmlDocument, xmlDocumentHeaderElement);
            // データ抽出条件ファイルの抽出条件情報の格納開始
            WriteReStartInformation(cSQLInformationMngr, WriteXmlDocument, xmlDocumentHeaderElement);
            // 抽出条件情報の出力
            WriteExtractConditionInformation(cSQLInformationMngr, cSchemaMngr, WriteXmlDocument, xmlDocumentHeaderElement);
            // XMLドキュメントに要素の追加
            WriteXmlDocument.AppendChild(xmlDocumentHeaderElement);

            // ファイル改ざん検知情報を出力
            WriteFileInformation(WriteXmlDocument, xmlDocumentHeaderElement);

            // XMLファイルの保存
            WriteXmlDocument.Save(WriteFilePath);

            // Always returns OK; any failure, including Save, comes back as an exception.
            return ERetValue.OK;
        }

        /// <summary>
        /// データ抽出条件ファイルの書き込みのヘッダー部を生成する
        /// </summary>
        /// <param name="WriteXmlDocument">書込先のXMLドキュメントへの参照</param>
        /// <returns></returns>
        private XmlElement WriteHeaderInformation(XmlDocument WriteXmlDocument)
        {
            // XMLドキュメントの作成
            XmlDeclaration xmlDocumentDeclaration = WriteXmlDocument.CreateXmlDeclaration(ATTR_VERSION, "UTF-8", null);
            // The declaration uses ATTR_VERSION as the XML version and UTF-8 as the encoding.
            WriteXmlDocument.AppendChild(xmlDocumentDeclaration);

            // The root is created but not attached; WriteExtractConditionFile fills it first and
            // then appends it after the declaration.
            XmlElement xmlDocumentHeaderElement = WriteXmlDocument.CreateElement(ELEMENT_XML_DOCUMENT_ROOT);
            // 抽出条件にバージョン情報を追加する
            xmlDocumentHeaderElement.SetAttribute("dataVersion", ATTR_VERSION);

            // The caller appends DBMS, restart and condition sections to this element before
            // adding it to the document.
            return xmlDocumentHeaderElement;
        }

        /// <summary>
        /// 抽出条件ファイル：ファイル情報を書き込む
        /// </summary>
        /// <param name="WriteXmlDocument">書込先のXMLドキュメントへの参照</param>
        /// <param name="WriteXmlElement">書込先のXMLエレメントへの参照</param>
        private void WriteFileInformation(XmlDocument WriteXmlDocument, XmlElement WriteXmlElement)
        {
            //--------------------------------
            // データ抽出条件ファイル ファイル情報格納
            //--------------------------------
            // 動作モードの書込先XMLエレメントを生成
            XmlElement xmlFileInformation = WriteXmlDocument.CreateElement(ELEMENT_FILE_INFO);

            // ファイル作成情報
            XmlElement xmlCheckInformationElement = WriteXmlDocument.CreateElement(ELEMENT_CREATE);

            // Local time is used for both the create date and its encrypted copy, so the reader's
            // comparison works with local values.
            DateTime lstUpd = DateTime.Now;
            // Builds the same 12-digit yyyyMMddHHmm form that ReadFileInformation parses,
            // zero-padding each part; for example, month 3 becomes "03".
            string strDate = string.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}", lstUpd.Year, lstUpd.Month, lstUpd.Day, lstUpd.Hour, lstUpd.Minute);

            xmlCheckInformationElement.SetAttribute(ATTR_DATE, strDate);
            xmlFileInformation.AppendChild(xmlCheckInformationElement);

            // 環境情報
            XmlElement xmlCodeInformationElement = WriteXmlDocument.CreateElement(ELEMENT_ENVIROMENT);

            // Stored for information only; ReadFileInformation does not read the environment
            // element.
            xmlCodeInformationElement.SetAttribute(ATTR_OS, System.Environment.OSVersion.ToString());
            xmlCodeInformationElement.SetAttribute(ATTR_DBAVER, ATTR_VERSION);
            xmlFileInformation.AppendChild(xmlCodeInformationElement);

            // 改ざんチェック情報
            XmlElement xmlFalsifyCheckInformationElement = WriteXmlDocument.CreateElement(ELEMENT_CHECK);
            // The check value is the encrypted create date; the reader decrypts it with the same
            // key constant and compares it with the date attribute.
            xmlFalsifyCheckInformationElement.InnerText = SCEncryptionencrypt.EncryptStringOfAES(strDate, STR_CHECK_PASSWORD);

            xmlFileInformation.AppendChild(xmlFalsifyCheckInformationElement);

            // Inserted as the first child even though it is written last, so its create date
            // reflects a time just before Save.
            WriteXmlElement.InsertBefore(xmlFileInformation, WriteXmlElement.FirstChild);
        }

        /// <summary>
        /// データ抽出条件ファイル：ツール情報の出力
        /// </summary>
        /// <param name="sDataBaseInfo">データベース情報への参照</param>
        /// <param name="sODBCConnectInfo">接続情報への参照</param>
        /// <param name="WriteXmlDocument">書込先のXMLドキュメントへの参照</param>
        /// <param name="WriteXmlElement">書込先のXMLエレメントへの参照</param>
        private void WriteDbmsInformation(SDataBaseInfo sDataBaseInfo, SODBCConnectInfo sODBCConnectInfo, XmlDocument WriteXmlDocument, XmlElement WriteXmlElement)
        {
            // DBMS情報の書込先XMLエレメントを生成
            XmlElement xmlDbmsInformation = WriteXmlDocument.CreateElement("DBMSInformation");


            // データベース情報の格納を行う
            XmlElement xmlDataBaseInfoElement = WriteXmlDocument.CreateElement("DataSourceName");
            // Written first because the reader treats a missing DataSourceName as a failed DBMS
            // read.
            xmlDataBaseInfoElement.AppendChild(WriteXmlDocument.CreateTextNode(sDataBaseInfo.DataSourceName));
            xmlDbmsInformation.AppendChild(xmlDataBaseInfoElement);

            // 暗号保存
            string UserName = string.Empty;
            string PassWord = string.Empty;

            // Picks the credentials that match the connect type. A type not listed leaves both
            // strings empty, and the reader then restores an empty user name and password.
            switch (sODBCConnectInfo.ConnectType)
            {
                case EConnectType.Old:
                case EConnectType.ODBC:
                    UserName = sODBCConnectInfo.UserName;
                    PassWord = sODBCConnectInfo.PassWord;
                    break;
                case EConnectType.SQLServer:
                    UserName = sODBCConnectInfo.SqlUserName;
                    PassWord = sODBCConnectInfo.SqlPassWord;
                    break;
                case EConnectType.Oracle:
                    UserName = sODBCConnectInfo.OracleUserName;
                    PassWord = sODBCConnectInfo.OraclePassWord;
                    break;
                case EConnectType.DB2:
                    UserName = sODBCConnectInfo.DB2UserName;
                    PassWord = sODBCConnectInfo.DB2PassWord;
                    break;
            }

            // ユーザー名の格納を行う
            XmlElement xmlUserNameElement = WriteXmlDocument.CreateElement(ELEMENT_USERNAME);
            // The plain user name is stored as well, because the reader needs its length to cut
            // the password out of the login token.
            xmlUserNameElement.AppendChild(WriteXmlDocument.CreateTextNode(UserName));
            xmlDbmsInformation.AppendChild(xmlUserNameElement);

            // パスワードの格納を行う(公式仕様のパスワード長が20文字であるため削除)
            XmlElement xmlLoginInfoElement = WriteXmlDocument.CreateElement(ELEMENT_LOGIN_INFO);
            DateTime lstUpd = DateTime.Now;
            // The 14-digit yyyyMMddHHmmss stamp is the fixed-length prefix that
            // ReadDbmsInformation skips, so its length must not change unless the reader changes
            // with it.
            string strDate = string.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}", lstUpd.Year, lstUpd.Month, lstUpd.Day, lstUpd.Hour, lstUpd.Minute, lstUpd.Second);

            // Token layout is stamp, user name, password with no separators; the reader relies on
            // the user name element matching the name used here.
            string strPath = string.Format("{0}{1}{2}", strDate, UserName, PassWord);
            // The key constant must match the one ReadDbmsInformation uses for decryption.
            xmlLoginInfoElement.AppendChild(WriteXmlDocument.CreateTextNode(SCEncryptionencrypt.EncryptStringOfAES(strPath, "LOGIN_PASSWORD_PLACEHOLDER")));
            xmlDbmsInformation.AppendChild(xmlLoginInfoElement);

            // 接続タイプの格納を行う
            XmlElement xmlConnectType = WriteXmlDocument.CreateElement(ELEMENT_CONNECT_TYPE);
            // Saved as the enum name so ToConnectType can convert it back.
            xmlConnectType.AppendChild(WriteXmlDocument.CreateTextNode(sODBCConnectInfo.ConnectType.ToString()));
            xmlDbmsInformation.AppendChild(xmlConnectType);

            // SQLサーバー用の格納を行う
            XmlElement SqlServerElement = WriteXmlDocument.CreateElement(ELEMENT_SQL_SERVER_NAME);
            // All server elements are written for every connect type; the reader copies whichever
            // are present.
            SqlServerElement.AppendChild(WriteXmlDocument.CreateTextNode(sODBCConnectInfo.SqlServerName));
            xmlDbmsInformation.AppendChild(SqlServerElement);

            // The SQL Server database name is saved even when another connect type is in use.
            XmlElement SqlDataBaseNameElement = WriteXmlDocument.CreateElement(ELEMENT_SQL_DATABASE_NAME);
            SqlDataBaseNameElement.AppendChild(WriteXmlDocument.CreateTextNode(sODBCConnectInfo.SqlDataBaseName));
            xmlDbmsInformation.AppendChild(SqlDataBaseNameElement);

            // オラクル用サーバー情報の格納を行う
            XmlElement xmlOracleMachineElement = WriteXmlDocument.CreateElement(ELEMENT_HOST_NAME);
            // The Oracle host, port and service elements are saved as text, even when empty.
            xmlOracleMachineElement.AppendChild(WriteXmlDocument.CreateTextNode(sODBCConnectInfo.OracleHostName));
            xmlDbmsInformation.AppendChild(xmlOracleMachineElement);

            // The port value is written as text, which matches how the reader stores it.
            XmlElement xmlOraclePortNumberElement = WriteXmlDocument.CreateElement(ELEMENT_PORT_NUMBER);
            xmlOraclePortNumberElement.AppendChild(WriteXmlDocument.CreateTextNode(sODBCConnectInfo.OraclePortNumber));
            xmlDbmsInformation.AppendChild(xmlOraclePortNumberElement);

            // Saved unconditionally, like the other server fields.
            XmlElement xmlOracleServiceNameElement = WriteXmlDocument.CreateElement(ELEMENT_SERVICE_NAME);
            xmlOracleServiceNameElement.AppendChild(WriteXmlDocument.CreateTextNode(sODBCConnectInfo.OracleServiceName));
            xmlDbmsInformation.AppendChild(xmlOracleServiceNameElement);

            // DB2用サーバー情報の格納を行う
            XmlNode xmlDB2MachineElement = WriteXmlDocument.CreateElement(ELEMENT_DB2_SERVER_NAME);
            // The DB2 server name is saved for every connect type.
            xmlDB2MachineElement.AppendChild(WriteXmlDocument.CreateTextNode(sODBCConnectInfo.DB2ServerName));
            xmlDbmsInformation.AppendChild(xmlDB2MachineElement);

            // Only the DB2 database name is saved here; no DB2 port element is written, although
            // the variable name suggests one.
            XmlNode xmlDB2PortNumberElement = WriteXmlDocument.CreateElement(ELEMENT_DB2_DATABASE_NAME);
            xmlDB2PortNumberElement.AppendChild(WriteXmlDocument.CreateTextNode(sODBCConnectInfo.DB2DataBaseName));
            xmlDbmsInformation.AppendChild(xmlDB2PortNumberElement);

            // オーナースキーマ用の格納を行う
            XmlElement xmlOwnerNameElement = WriteXmlDocument.CreateElement(ELEMENT_OPEN_SCHEMA);
            // Restored by the reader into OwnerName.
            xmlOwnerNameElement.AppendChild(WriteXmlDocument.CreateTextNode(sODBCConnectInfo.OwnerName));
            xmlDbmsInformation.AppendChild(xmlOwnerNameElement);


            // 接続情報の格納を行う
            XmlElement xmlConnectInformationElement = WriteXmlDocument.CreateElement("ConnectInformation");
            // The reader restores ServiceName and DataBaseName from these two attributes.
            xmlConnectInformationElement.SetAttribute("serviceName", sDataBaseInfo.ServiceName);
            xmlConnectInformationElement.SetAttribute("database", sDataBaseInfo.DataBaseName);
            xmlDbmsInformation.AppendChild(xmlConnectInformationElement);

            // 製品情報の格納を行う
            XmlElement xmlProductInformationElement = WriteXmlDocument.CreateElement("ProductInformation");
            // Product type and version are written for every connect type.
            xmlProductInformationElement.SetAttribute("type", sDataBaseInfo.ProductType);
            xmlProductInformationElement.SetAttribute("version", sDataBaseInfo.ProductVersion);

            // frameworkVersion is added only for the three direct connect types; for others the
            // reader leaves FrameworkVersion unset.
            switch (sODBCConnectInfo.ConnectType)
            {
                case EConnectType.SQLServer:
                case EConnectType.Oracle:
                case EConnectType.DB2:
                    // Read back by the frameworkVersion case in ReadDbmsInformation.
                    xmlProductInformationElement.SetAttribute("frameworkVersion", sDataBaseInfo.FrameworkVersion);
                    break;
                default:
                    break;
            }

            xmlDbmsInformation.AppendChild(xmlProductInformationElement);
            // The DBMS section is appended to the root right after the header, before the restart
            // section.
            WriteXmlElement.AppendChild(xmlDbmsInformation);
        }

        /// <summary>
        /// データ抽出条件ファイル：Re-Start情報の出力
        /// </summary>
        /// <param name="cSQLInformationMngr">SQL情報管理クラスへの参照</param>
        /// <param name="WriteXmlDocument">書込先のXMLドキュメントへの参照</param>
        /// <param name="WriteXmlElement">書込先のXMLエレメントへの参照</param>
        private void WriteReStartInformation(CSQLInformationMngr cSQLInformationMngr, XmlDocument WriteXmlDocument, XmlElement WriteXmlElement)
        {
            // The reader maps saveMode back to ModeType and reStartPoint back to FormType.
            XmlElement xmlReStartInformation = WriteXmlDocument.CreateElement(ELEMENT_RESTART_INFO);
            xmlReStartInformation.SetAttribute(ATTR_SAVE_MODE, SCDBAccessCommon.GetModeTypeString(cSQLInformationMngr.ModeType));
            xmlReStartInformation.SetAttribute(ATTR_RESTART_POINT, SCDBAccessCommon.GetFormTypeString(cSQLInformationMngr.FormType));

            WriteXmlElement.AppendChild(xmlReStartInformation);
        }

        /// <summary>
        /// 　データ抽出条件ファイル：抽出条件情報の出力を行う
        /// </summary>
        /// <param name="cSQLInformationMngr">SQL情報管理クラスへの参照</param>
        /// <param name="cSchemaMngr">スキーマ管理クラスへの参照</param>
        /// <param name="WriteXmlDocument">書込先のXMLドキュメントへの参照</param>
        /// <param name="WriteXmlElement">書込先のXMLエレメントへの参照</param>
        private void WriteExtractConditionInformation(CSQLInformationMngr cSQLInformationMngr, CSchemaMngr cSchemaMngr, XmlDocument WriteXmlDocument, XmlElement WriteXmlElement)
        {
            //--------------------
            // SQL
            //--------------------

            XmlElement xmlModeInformation = WriteXmlDocument.CreateElement(ELEMENT_SQL_MODE_INFO);

            // The SQL text sits in a child element; readers take InnerText of SQLModeInformation,
            // which returns this child's text.
            XmlElement xmlSQlInto = WriteXmlDocument.CreateElement(ELEMENT_SQL_INTO_VARIABLE);
            xmlSQlInto.AppendChild(WriteXmlDocument.CreateTextNode(cSQLInformationMngr.SqlModeSentence));
            xmlModeInformation.AppendChild(xmlSQlInto);

            // 動作モードの書込先XMLエレメントを生成
            WriteXmlElement.AppendChild(xmlModeInformation);

            //--------------------
            // UI
            //--------------------
            XmlElement xmlSelectUIInformation = WriteXmlDocument.CreateElement(ELEMENT_UI_MODE_INFO);


            //--------------------
            // テーブル選択情報格納
            //--------------------
            XmlElement xmlTableSelectInformation = WriteXmlDocument.CreateElement(ELEMENT_TABLE_SELECT_INFO);

            // テーブル選択情報の格納を行う
            XmlElement xmlSelectTablesElement = WriteXmlDocument.CreateElement(ELEMENT_SELECT_TABLES);
            // count is set first on purpose, because the reader takes Attributes[0] as the count
            // for the join and column lists built the same way.
            xmlSelectTablesElement.SetAttribute(ATTR_COUNT, cSQLInformationMngr.SelectedTableList.Count.ToString());
            xmlSelectTablesElement.SetAttribute(ATTR_SELECTE_SCHEMA, cSQLInformationMngr.SelectedSchema);
            xmlSelectTablesElement.SetAttribute(ATTR_SELECTE_TABLE_TYPE, cSQLInformationMngr.SelectedType);
            xmlSelectTablesElement.SetAttribute(ATTR_BUTTON_HEIGHT, cSQLInformationMngr.ButtonHeight.ToString());
            xmlSelectTablesElement.SetAttribute(ATTR_BUTTON_WIDTH, cSQLInformationMngr.ButtonWidth.ToString());
            xmlSelectTablesElement.SetAttribute(ATTR_HEIGHT, cSQLInformationMngr.Height.ToString());
            xmlSelectTablesElement.SetAttribute(ATTR_WIDTH, cSQLInformationMngr.Width.ToString());
            xmlSelectTablesElement.SetAttribute(ATTR_X_POSITION, cSQLInformationMngr.XPosition.ToString());
            xmlSelectTablesElement.SetAttribute(ATTR_Y_POSITION, cSQLInformationMngr.YPosition.ToString());
            xmlSelectTablesElement.SetAttribute(ATTR_MAXIMIZE, cSQLInformationMngr.IsFormMaximize.ToString());

            // スキーマ名の変換を実行するケースがあるので、ここで個別に格納
            for (int i = 0; i < cSQLInformationMngr.SelectedTableList.Count; i++)
            {
                // 個別テーブル情報の格納
                XmlElement xmlTableInformationElement = WriteXmlDocument.CreateElement(ELEMENT_SELECT_TABLE_INFO);
                // Each table is written with its schema, the database table name and, when
                // different, an alias suffix.
                xmlTableInformationElement.SetAttribute(ATTR_SCHEMA, cSQLInformationMngr.SelectedTableList[i].SchemaName);
                string dbTableName;
                // The database name replaces the stored table name, so the reader's lookup finds
                // the table again.
                cSchemaMngr.GetDBTableName(cSQLInformationMngr.SelectedTableList[i].SchemaName, cSQLInformationMngr.SelectedTableList[i].TableName, out dbTableName);
                xmlTableInformationElement.SetAttribute(ATTR_TABLE, dbTableName);
                // A null alias means no alias attribute is written.
                if (cSQLInformationMngr.SelectedTableList[i].TableAliasName != null)
                {
                    // Only the suffix is saved. For example, table "T" with alias "T2" gives "2",
                    // and the reader rebuilds "T2" by appending it to the table name.
                    string totalAlias = cSQLInformationMngr.SelectedTableList[i].TableAliasName.Replace(cSQLInformationMngr.SelectedTableList[i].TableName, "");
                    if (totalAlias.Length > 0)
                    {
                        // An alias equal to the table name leaves an empty suffix and is not
                        // written.
                        xmlTableInformationElement.SetAttribute(ATTR_ALIAS_TABLE, totalAlias);
                    }
                }
                // Table elements keep the order of SelectedTableList.
                xmlSelectTablesElement.AppendChild(xmlTableInformationElement);
            }
            xmlTableSelectInformation.AppendChild(xmlSelectTablesElement);
            xmlSelectUIInformation.AppendChild(xmlTableSelectInformation);

            //--------------------
            // テーブル結合情報格納
            //--------------------
            XmlElement xmlTableJoinInformation = WriteXmlDocument.CreateElement(ELEMENT_TABLE_JOIN_INFO);

            // 結合条件情報格納用XMLエレメントを作成
            XmlElement xmlJoinTableListElement = WriteXmlDocument.CreateElement(ELEMENT_JOIN_TABLES);
            // The count must stay the first attribute, since the reader reads it positionally to
            // know how many joins to restore.
            xmlJoinTableListElement.SetAttribute(ATTR_COUNT, cSQLInformationMngr.JoinConditionList.Count.ToString());

            // スキーマ名の変換を実行するケースがあるので、ここで個別に格納
            for (int i = 0; i < cSQLInformationMngr.JoinConditionList.Count; i++)
            {
                // Join情報格納用テーブル作成用XMLエレメントを作成
                XmlElement xmlJoinTableElement = WriteXmlDocument.CreateElement(ELEMENT_TABLE_JOIN_INFO);
                // seqNo runs 1, 2, 3 with no gaps, matching the reader's lookup from 1 to the
                // count.
                xmlJoinTableElement.SetAttribute(ATTR_SEC_NO, (i + 1).ToString());
                xmlJoinTableElement.SetAttribute(ATTR_LEFT_SCHAME, cSQLInformationMngr.JoinConditionList[i].FirstSchemaName);
                string dbTable, dbColumn;
                // Both table and column are converted to their database names before they are
                // saved.
                cSchemaMngr.GetDBColumnName(cSQLInformationMngr.JoinConditionList[i].FirstSchemaName, cSQLInformationMngr.JoinConditionList[i].FirstTableName, cSQLInformationMngr.JoinConditionList[i].FirstColumnName, out dbTable, out dbColumn);
                xmlJoinTableElement.SetAttribute(ATTR_LEFT_TABLE, dbTable);
                xmlJoinTableElement.SetAttribute(ATTR_LEFT_COLUMN, dbColumn);

                string userTable = dbTable;
                string tableType;
                if (cSchemaMngr != null)
                {
                    // userTable is the table name that GetTableInfo returns for the database
                    // table; it is used to strip the table part from the stored name.
                    cSchemaMngr.GetTableInfo(cSQLInformationMngr.JoinConditionList[i].FirstSchemaName, dbTable, out userTable, out tableType);
                }
                // The left alias suffix is what remains of FirstTableName after the table name is
                // removed; an empty rest writes no alias.
                string totalAlias = cSQLInformationMngr.JoinConditionList[i].FirstTableName.Replace(userTable, "");
                if (totalAlias.Length > 0)
                {
                    xmlJoinTableElement.SetAttribute(ATTR_LEFT_ATTR_ALIAS, totalAlias);
                }

                // The join type is stored as text for GetBindConditionType to convert back.
                xmlJoinTableElement.SetAttribute(ATTR_JOIN, SCDBAccessCommon.GetBindConditionString(cSQLInformationMngr.JoinConditionList[i].eJoinType));
                xmlJoinTableElement.SetAttribute(ATTR_RIGHT_SCHAME, cSQLInformationMngr.JoinConditionList[i].SecondSchemaName);
                // The right side is converted the same way as the left.
                cSchemaMngr.GetDBColumnName(cSQLInformationMngr.JoinConditionList[i].SecondSchemaName, cSQLInformationMngr.JoinConditionList[i].SecondTableName, cSQLInformationMngr.JoinConditionList[i].SecondColumnName, out dbTable, out dbColumn);
                xmlJoinTableElement.SetAttribute(ATTR_RIGHT_TABLE, dbTable);
                xmlJoinTableElement.SetAttribute(ATTR_RIGHT_COLUMN, dbColumn);

                userTable = dbTable;
                if (cSchemaMngr != null)
                {
                    cSchemaMngr.GetTableInfo(cSQLInformationMngr.JoinConditionList[i].SecondSchemaName, dbTable, out userTable, out tableType);
                }
                // The right alias suffix is derived from SecondTableName the same way as the left.
                totalAlias = cSQLInformationMngr.JoinConditionList[i].SecondTableName.Replace(userTable, "");
                if (totalAlias.Length > 0)
                {
                    xmlJoinTableElement.SetAttribute(ATTR_RIGHT_ATTR_ALIAS, totalAlias);
                }

                // 結合条件情報格納用XMLエレメントに個別の結合条件情報格納用テーブルを追加
                xmlJoinTableListElement.AppendChild(xmlJoinTableElement);
            }

            // テーブル結合情報格納
            xmlTableJoinInformation.AppendChild(xmlJoinTableListElement);
            xmlSelectUIInformation.AppendChild(xmlTableJoinInformation);

            //--------------------
            // カラム選択情報格納
            //--------------------
            XmlElement xmlColumnSelectInformation = WriteXmlDocument.CreateElement(ELEMENT_COLUMN_SELECT_INFO);

            // 選択カラム情報格納用XMLエレメントを作成
            XmlElement xmlSelectColumnlListElement = WriteXmlDocument.CreateElement(ELEMENT_SELECT_COLUMNS);
            // As with joins, the count is the first attribute so the reader can take it
            // positionally.
            xmlSelectColumnlListElement.SetAttribute(ATTR_COUNT, cSQLInformationMngr.SelectedColumnList.Count.ToString());

            // スキーマ名の変換を実行するケースがあるので、ここで個別に格納
            for (int i = 0; i < cSQLInformationMngr.SelectedColumnList.Count; i++)
            {
                // 選択カラム情報格納テーブル作成用XMLエレメントを作成
                XmlElement xmlSelectColumnElement = WriteXmlDocument.CreateElement(ELEMENT_SELECT_COLUMN_INFO);
                // Column numbers are consecutive from 1, so the reader's gap-tolerant loop finds
                // them all.
                xmlSelectColumnElement.SetAttribute(ATTR_SEC_NO, (i + 1).ToString());
                xmlSelectColumnElement.SetAttribute(ATTR_SCHEMA, cSQLInformationMngr.SelectedColumnList[i].SchemaName);
                string dbTable, dbColumn;
                // Table and column names are converted to their database names before saving.
                cSchemaMngr.GetDBColumnName(cSQLInformationMngr.SelectedColumnList[i].SchemaName, cSQLInformationMngr.SelectedColumnList[i].TableName, cSQLInformationMngr.SelectedColumnList[i].ColumnName, out dbTable, out dbColumn);
                xmlSelectColumnElement.SetAttribute(ATTR_TABLE, dbTable);
                xmlSelectColumnElement.SetAttribute(ATTR_COLUMN, dbColumn);
                // Aggregate, sort and alias attributes are written only when set; the reader keeps
                // the struct defaults when they are absent.
                if (cSQLInformationMngr.SelectedColumnList[i].eSumMethod != ETotalMethod.NONE)
                {
                    xmlSelectColumnElement.SetAttribute(ATTR_FUNCTION, SCDBAccessCommon.GetTotalMethodString(cSQLInformationMngr.SelectedColumnList[i].eSumMethod));
                }
                if (cSQLInformationMngr.SelectedColumnList[i].eSortOrder != ESortOrder.NONE)
                {
                    xmlSelectColumnElement.SetAttribute(ATTR_SORTBY, SCDBAccessCommon.GetSortOrderString(cSQLInformationMngr.SelectedColumnList[i].eSortOrder));
                    // sortNo is written only together with sortBy.
                    xmlSelectColumnElement.SetAttribute(ATTR_SORTNO, cSQLInformationMngr.SelectedColumnList[i].nSortByNo.ToString());
                }
                // An empty display alias is not written.
                if (0 < cSQLInformationMngr.SelectedColumnList[i].SynonymnName.Length)
                {
                    xmlSelectColumnElement.SetAttribute(ATTR_ALIAS, cSQLInformationMngr.SelectedColumnList[i].SynonymnName);
                }
                // テーブル指定は、指定がある時のみ
                if (0 < cSQLInformationMngr.SelectedColumnList[i].TableName.Length
                    && cSQLInformationMngr.SelectedColumnList[i].TableName != dbTable)
                {
                    string userTable = dbTable;
                    string tableType;
                    if (cSchemaMngr != null)
                    {
                        cSchemaMngr.GetTableInfo(cSQLInformationMngr.SelectedColumnList[i].SchemaName, dbTable, out userTable, out tableType);
                    }
                    // The saved value is the column's TableName without the table name from
                    // GetTableInfo; the reader appends it back.
                    string totalAlias = cSQLInformationMngr.SelectedColumnList[i].TableName.Replace(userTable, "");
                    if (totalAlias.Length > 0)
                    {
                        xmlSelectColumnElement.SetAttribute(ATTR_ALIAS_TABLE, totalAlias);
                    }
                }

                // 選択カラム情報格納用XMLエレメントに個別の選択カラム情報格納用テーブルを追加
                xmlSelectColumnlListElement.AppendChild(xmlSelectColumnElement);
            }
            // The selected column list is appended before the optional, show-table and load-state
            // elements.
            xmlColumnSelectInformation.AppendChild(xmlSelectColumnlListElement); // 選択カラム情報格納

            // 任意情報付加処理
            XmlElement xmlOptionallyColumnlListElement = WriteXmlDocument.CreateElement(ELEMENT_OPTIONALLY);
            // The distinct attribute is written only when DeleteRepeat is true, since the reader
            // tests only for its presence.
            if (cSQLInformationMngr.DeleteRepeat)
            {
                xmlOptionallyColumnlListElement.SetAttribute(ATTR_DISTINCT, ATTR_EXIST_DISTINCT);
            }
            xmlColumnSelectInformation.AppendChild(xmlOptionallyColumnlListElement);

            //-----------------
            // 列選択ウィンドウで表示したテーブル一覧を保存
            //-----------------
            XmlElement xmlShowTableList = WriteXmlDocument.CreateElement(ELEMENT_SHOW_TABLES);
            // The reader does not use this count; it sorts the entries by seqNo instead.
            xmlShowTableList.SetAttribute(ATTR_COUNT, cSQLInformationMngr.ShowShowTableList.Count.ToString());
            for (int i = 0; i < cSQLInformationMngr.ShowShowTableList.Count; i++)
            {
                // 表示テーブル情報格納用XMLエレメントを作成
                XmlElement xmlJoinTableElement = WriteXmlDocument.CreateElement(ELEMENT_SHOW_TABLE_INFO);
                // Numbers follow the order of ShowShowTableList, so reading them back keeps that
                // order.
                xmlJoinTableElement.SetAttribute(ATTR_SEC_NO, (i + 1).ToString());
                string dbTable;
                // Only the table name is converted; the schema is saved as stored.
                cSchemaMngr.GetDBTableName(cSQLInformationMngr.ShowShowTableList[i].SchemaName, cSQLInformationMngr.ShowShowTableList[i].TableName, out dbTable);
                xmlJoinTableElement.SetAttribute(ATTR_SCHEMA, cSQLInformationMngr.ShowShowTableList[i].SchemaName);
                xmlJoinTableElement.SetAttribute(ATTR_TABLE, dbTable);

                // 表示テーブル一覧に個別の表示テーブル情報を追加
                xmlShowTableList.AppendChild(xmlJoinTableElement);
            }

            // Show tables are appended to the column selection section, where the reader looks for
            // them.
            xmlColumnSelectInformation.AppendChild(xmlShowTableList);
            xmlSelectUIInformation.AppendChild(xmlColumnSelectInformation);

            //-------------------------
            // 列選択　ウィンドウ起動状態保存
            //-------------------------
            XmlElement xmlIsLoad = WriteXmlDocument.CreateElement(ELEMENT_IS_LOAD);

            // The value attribute is written only when the window flag is set; the reader sets the
            // flag on presence alone.
            if (cSQLInformationMngr.IsShowColumnSelectFrm)
            {
                xmlIsLoad.SetAttribute(ATTR_VALUE, "true");
            }
            xmlColumnSelectInformation.AppendChild(xmlIsLoad);

            // The column selection element was already appended above, and AppendChild moves an
            // existing child rather than copying it, so it appears once.
            xmlSelectUIInformation.AppendChild(xmlColumnSelectInformation);

            //--------------------
            // 条件式情報格納
            //--------------------
            XmlElement xmlWherejunctionInformation = WriteXmlDocument.CreateElement(ELEMENT_WHERE_CONDITION_INFO);

            // 条件式をXIMLデータに格納する
            XmlElement xmlWhereConditionElement = WriteXmlDocument.CreateElement(ELEMENT_WHERE);
            // The where text is written as the element's text content.
            xmlWhereConditionElement.InnerText = cSQLInformationMngr.WhereConditionString;
            xmlWherejunctionInformation.AppendChild(xmlWhereConditionElement);

            // 日付条件式をXIMLデータに格納する
            XmlElement xmlDateRelationser = WriteXmlDocument.CreateElement(ELEMENT_DATE_RELATIONS);

            // The container's ID is written so the reader can restore SQLDateRelationID, falling
            // back to 0 when it is missing.
            xmlDateRelationser.SetAttribute(ATTR_DATE_RELATIONS_ID, cSQLInformationMngr.SQLDateRelationID.ToString());

            // Each date condition is written under its dictionary key, which becomes its
            // DateRelationID.
            foreach (string DRKey in cSQLInformationMngr.SQLDateRelationList.Keys)
            {
                XmlElement xmlMain = WriteXmlDocument.CreateElement(ELEMENT_DATE_RELATION_INFO);

                xmlMain.SetAttribute(ATTR_DATE_RELATIONS_ID, DRKey);

                // 左辺カラム情報
                XmlElement xmlLeftColumnInfoElement = cSQLInformationMngr.SQLDateRelationList[DRKey].LeftColumnInfo.WriteXml(WriteXmlDocument, ELEMENT_DATASOURCE_TABLE);
                xmlMain.AppendChild(xmlLeftColumnInfoElement);

                // 左辺カラム属性情報
                XmlElement xmlLeftColumnAttrNameElement = WriteXmlDocument.CreateElement(ELEMENT_COLUMN_ATTR_NAME);
                // Saved so the attribute name is available even when the reader has no database
                // connection.
                xmlLeftColumnAttrNameElement.InnerText = cSQLInformationMngr.SQLDateRelationList[DRKey].LeftColumnAttrName;
                xmlMain.AppendChild(xmlLeftColumnAttrNameElement);

                // 条件パターン情報
                XmlElement xmlOperationInfoElement = WriteXmlDocument.CreateElement(ELEMENT_DATE_RELATION_SETTING);

                // Method type, date unit and operator are stored as text by the GetXString helpers
                // and converted back by the matching Convert helpers.
                xmlOperationInfoElement.SetAttribute(ATTR_METHOD_TYPE, SCDBAccessCommon.GetMethodTypeString(cSQLInformationMngr.SQLDateRelationList[DRKey].MethodType));
                xmlOperationInfoElement.SetAttribute(ATTR_DATE_UNIT, SCDBAccessCommon.GetDateUnitString(cSQLInformationMngr.SQLDateRelationList[DRKey].DateUnit));
                xmlOperationInfoElement.SetAttribute(ATTR_OPERATION, SCDBAccessCommon.GetComOpeString(cSQLInformationMngr.SQLDateRelationList[DRKey].Operation));
                xmlMain.AppendChild(xmlOperationInfoElement);

                // 開始指定日付情報
                XmlElement xmlStartDateInfoElement = cSQLInformationMngr.SQLDateRelationList[DRKey].StartDateComOpe.WriteXml(WriteXmlDocument, ELEMENT_START_DATE_INFO);
                xmlMain.AppendChild(xmlStartDateInfoElement);

                // 終了指定日付情報
                XmlElement xmlEndDateInfoElement = cSQLInformationMngr.SQLDateRelationList[DRKey].EndDateComOpe.WriteXml(WriteXmlDocument, ELEMENT_END_DATE_INFO);
                xmlMain.AppendChild(xmlEndDateInfoElement);

                // 算術条件情報
                XmlElement xmlCalculationValue = WriteXmlDocument.CreateElement(ELEMENT_CALCULATION_VALUE);

                // The value type written here is what ReplaceExtractConditionInformation tests
                // before swapping a variable for a fixed value.
                xmlCalculationValue.SetAttribute(ATTR_CAL_OPE_DATE_TYPE, SCDBAccessCommon.GetSpecificDateTypeString(cSQLInformationMngr.SQLDateRelationList[DRKey].CalOpeDateType));
                xmlCalculationValue.SetAttribute(ATTR_CAL_OPERATOR, SCDBAccessCommon.GetCalOperatorString(cSQLInformationMngr.SQLDateRelationList[DRKey].CalOperator));
                xmlCalculationValue.SetAttribute(ATTR_CAL_OPERATOR_UNIT, SCDBAccessCommon.GetCalOperatorUnitString(cSQLInformationMngr.SQLDateRelationList[DRKey].CalOperatorUnit));
                xmlCalculationValue.SetAttribute(ATTR_OPERATOR_VALUE, cSQLInformationMngr.SQLDateRelationList[DRKey].OperatorValue.ToString());
                // The variable index is saved as stored; the copy method later adds 1 when it
                // looks the value up.
                xmlCalculationValue.SetAttribute(ATTR_OPERATOR_VARIABLE, cSQLInformationMngr.SQLDateRelationList[DRKey].OperatorVariableIndex.ToString());
                // Every date condition gets its own calculation element, whatever its method type.
                xmlMain.AppendChild(xmlCalculationValue);

                // 日付条件情報のメインを格納
                xmlDateRelationser.AppendChild(xmlMain);
            }
            xmlWherejunctionInformation.AppendChild(xmlDateRelationser);

            // The where section is appended after column selection, matching the order the reader
            // expects for paths, though XPath lookup does not depend on it.
            xmlSelectUIInformation.AppendChild(xmlWherejunctionInformation);

            //--------------------
            // プレビュー情報
            //--------------------
            XmlElement xmlPreviewInformation = WriteXmlDocument.CreateElement(ELEMENT_PREVIEW_INFO);
            XmlElement xmlSqlData = WriteXmlDocument.CreateElement(ELEMENT_SQL);

            // 切り替えのために呼び出す
            cSchemaMngr.CreateSQLSentence(cSQLInformationMngr);
            // CreateSQLSentence on the line above regenerates SqlSentence from the current UI
            // state, so the preview saved here matches the UI settings and not an older SQL text.
            xmlSqlData.InnerText = cSQLInformationMngr.ConvertSqlSentenceForSqlMode(cSQLInformationMngr.SqlSentence).ToString();
            // The reader restores UseAsPhrase from this attribute with StringtoBoolValue.
            xmlSqlData.SetAttribute(ATTR_USE_AS_FHRASE, SCDBAccessCommon.BoolValueToString(cSQLInformationMngr.UseAsPhrase));

            // The preview SQL is the last child of the UI-mode section.
            xmlPreviewInformation.AppendChild(xmlSqlData);
            xmlSelectUIInformation.AppendChild(xmlPreviewInformation);

            // 動作モードの書込先XMLエレメントを生成
            WriteXmlElement.AppendChild(xmlSelectUIInformation);

            // Ver.5.3で追加した変数一覧を出力する
            List<int> cUseVariableIndexList;
            // Collects the variable indexes the condition uses; the variable section is written
            // only when at least one is used.
            cSQLInformationMngr.GetUseVariableIndexList(out cUseVariableIndexList);

            if (cSQLInformationMngr.VariableItemMngr != null 
                && 0 < cUseVariableIndexList.Count)
            {
                // Variable items are appended to the root, next to the DBMS and mode sections.
                cSQLInformationMngr.VariableItemMngr.Write(WriteXmlDocument, WriteXmlElement);
            }
        }




        #region 抽出条件ファイル作成に時のデータコピーメソッド

        /// <summary>
        /// 指定された抽出条件ファイルを変数値に設定されている値に置換する
        /// </summary>
        /// <param name="OriginalFile"></param>
        /// <param name="CopyFile"></param>
        /// <param name="cSQLInformationMngr"></param>
        /// <param name="cVariableMngr"></param>
        /// <returns></returns>
        public bool ReplaceExtractConditionInformation(string OriginalFile, string CopyFile, CSQLInformationMngr cSQLInformationMngr, CVariableMngr cVariableMngr)
        {
            // The original file is only read; all changes are saved to CopyFile.
            try
            {
                XmlDocument WriteXmlDocument = new XmlDocument();
                WriteXmlDocument.XmlResolver = null;
                // Loaded with the resolver cleared, like the other reads in this class.
                WriteXmlDocument.Load(OriginalFile);

                // The branch follows the mode held in the manager passed in, not the mode stored
                // in the file.
                if (cSQLInformationMngr.ModeType == EModeType.UI_MODE)
                {
                    // フッターを検索し、抽出条件情報が格納されたXMLエレメントを検索する
                    string strRootPath = ELEMENT_XML_DOCUMENT_ROOT + "/" + ELEMENT_UI_MODE_INFO;

                    XmlNode xmlWhereNode = WriteXmlDocument.SelectSingleNode(strRootPath + "/" + ELEMENT_WHERE_CONDITION_INFO + "/" + ELEMENT_WHERE);
                    if (xmlWhereNode != null)
                    {
                        // The current where text, which may already contain substituted values,
                        // replaces the stored one.
                        xmlWhereNode.InnerText = cSQLInformationMngr.WhereConditionString;
                    }

                    // Only date conditions are rewritten; tables, joins and columns are copied
                    // unchanged.
                    XmlNode xmlDRNode = WriteXmlDocument.SelectSingleNode(strRootPath + "/" + ELEMENT_WHERE_CONDITION_INFO + "/" + ELEMENT_DATE_RELATIONS);
                    if (xmlDRNode != null)
                    {
                        // 子供ノードに日付条件関係情報があったら
                        foreach (XmlNode selInf in xmlDRNode.ChildNodes)
                        {
                            // Assumes each date condition has a DateRelationSetting element;
                            // without it the cast or call throws and the exception reaches the
                            // caller.
                            string methodType = ((XmlElement)(selInf.SelectSingleNode(ELEMENT_DATE_RELATION_SETTING))).GetAttribute(ATTR_METHOD_TYPE);

                            // For this method type only the start date and the calculation value
                            // are converted; the end date is left as stored.
                            if ("日付算術条件式" == methodType)
                            {
                                // 開始指定日付指定情報
                                XmlElement StartDateInformationXmlNode = (XmlElement)selInf.SelectSingleNode(ELEMENT_START_DATE_INFO);
                                // 開始指定日付入力の変換
                                ConvertDateInformation(StartDateInformationXmlNode, cVariableMngr);

                                // 算術条件情報
                                XmlElement CalculationValueXmlNode = (XmlElement)selInf.SelectSingleNode(ELEMENT_CALCULATION_VALUE);
                                // データ種類がVariableなら、年月日の値を再設定する
                                if (("変数値") == CalculationValueXmlNode.GetAttribute(ATTR_CAL_OPE_DATE_TYPE))
                                {
                                    // The value type is switched from variable to fixed date
                                    // before the lookup, so it changes even when the lookup fails.
                                    CalculationValueXmlNode.SetAttribute(ATTR_CAL_OPE_DATE_TYPE, "日付指定");
                                    int variableIndex;
                                    string value;
                                    // The stored index is one lower than the number
                                    // GetCommonVariableValue expects: stored 0 asks for variable
                                    // 1. A non-numeric index or a failed lookup leaves
                                    // operatorValue unchanged.
                                    if (int.TryParse(CalculationValueXmlNode.GetAttribute(ATTR_OPERATOR_VARIABLE), out variableIndex)
                                        && cVariableMngr.GetCommonVariableValue(variableIndex + 1, out value))
                                    {
                                        CalculationValueXmlNode.SetAttribute(ATTR_OPERATOR_VALUE, value);
                                    }
                                }
                            }
                            else if ("日付期間条件式" == methodType)
                            {
                                // 開始指定日付指定情報
                                XmlElement StartDateInformationXmlNode = (XmlElement)selInf.SelectSingleNode(ELEMENT_START_DATE_INFO);
                                // A period condition has both a start and an end date, and each is
                                // converted separately.
                                ConvertDateInformation(StartDateInformationXmlNode, cVariableMngr);

                                // 終了指定日付指定情報
                                XmlElement EndDateInformationXmlNode = (XmlElement)selInf.SelectSingleNode(ELEMENT_END_DATE_INFO);
                                // 終了指定日付入力の変換
                                ConvertDateInformation(EndDateInformationXmlNode, cVariableMngr);
                            }
                        }
                    }
                }
                else
                {
                    // フッターを検索し、抽出条件情報が格納されたXMLエレメントを検索する
                    string strRootPath = ELEMENT_XML_DOCUMENT_ROOT + "/" + ELEMENT_SQL_MODE_INFO;

                    XmlNode xmlSqlModeNode = WriteXmlDocument.SelectSingleNode(strRootPath);
                    if (xmlSqlModeNode != null)
                    {
                        // Setting InnerText replaces the SQLIntoVariable child with plain text;
                        // readers still work because they use the parent's InnerText.
                        xmlSqlModeNode.InnerText = cSQLInformationMngr.SqlModeSentence;
                    }
                }

                // Saved to the copy path, leaving the original file as it was.
                WriteXmlDocument.Save(CopyFile);
            }
            catch
            {
                throw;
            }

            // Returns true on success; any failure is rethrown instead of returning false.
            return true;
        }

        /// <summary>
        /// 指定された日付情報を変数値に設定されている値に変更する
        /// </summary>
        /// <param name="xmlDateInformationXmlNode"></param>
        /// <param name="cVariableMngr"></param>
        private void ConvertDateInformation(XmlElement xmlDateInformationXmlNode, CVariableMngr cVariableMngr)
        {
            // Expects DataType, VariableValue and ConstValue children; a missing one makes a cast
            // or member call throw, and the exception reaches the caller.
            XmlElement xmlDateInformationElement = (XmlElement)xmlDateInformationXmlNode.SelectSingleNode("DataType");
            // Dates that are not variable-based are left as they are.
            if (xmlDateInformationElement.InnerText == "変数値")
            {
                // The type is switched to fixed date first, so it stays switched even if some
                // parts below keep their old constants.
                xmlDateInformationElement.InnerText = "日付指定";
                XmlElement calcInfoElem = (XmlElement)xmlDateInformationXmlNode.SelectSingleNode("VariableValue");
                XmlElement constInfoElem = (XmlElement)xmlDateInformationXmlNode.SelectSingleNode("ConstValue");
                int variableIndex;
                string value;
                // Year, month and day are handled one by one; each stored index is raised by 1 for
                // the lookup, so stored 2 asks for variable 3.
                if (int.TryParse(calcInfoElem.GetAttribute("year"), out variableIndex) && cVariableMngr.GetCommonVariableValue(variableIndex + 1, out value))
                {
                    constInfoElem.SetAttribute("year", value);
                }
                // Month is replaced only when its index parses and the variable lookup succeeds.
                if (int.TryParse(calcInfoElem.GetAttribute("month"), out variableIndex) && cVariableMngr.GetCommonVariableValue(variableIndex + 1, out value))
                {
                    constInfoElem.SetAttribute("month", value);
                }
                // Day follows the same rule; a part that fails keeps its previous constant value.
                if (int.TryParse(calcInfoElem.GetAttribute("day"), out variableIndex) && cVariableMngr.GetCommonVariableValue(variableIndex + 1, out value))
                {
                    constInfoElem.SetAttribute("day", value);
                }
            }
        }

        #endregion



        #endregion
        #endregion
    }
}
