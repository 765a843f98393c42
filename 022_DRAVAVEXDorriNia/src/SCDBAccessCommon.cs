/*
 * Shared static toolkit for a database extraction tool. It holds the constants, enums and structs
 * that the screens and the saved condition file use, plus two routines that run a SELECT and then
 * load the rows into a DataTable or stream them to a CSV file. Both routines read three
 * local-machine registry flags on each call and open a CAdonetODBC connection. They start the
 * statement through SqlPublication.BeginInvoke, poll for completion or cancel while a
 * CProgressDialog pumps messages, and fetch rows with GetNextRowDBData up to a row cap.
 * ShowColumnData builds a preview query from the SELECT_* format strings and sends it through
 * GetSqlSentenceData. The file path helpers derive from the static SystemDirectory, and the XML
 * readers and writers of SDateComOpe and SDataSourceTable store the display strings the converters
 * produce, so editing a label changes the file format.
 */
#region using
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Drawing;
#endregion

namespace DRAVAVEX.DorriNia
{
    public class SCDBAccessCommon
    {
        #region  定数宣言
        public const string PRODUCT_NAME = "DataNature Smart";
        public const string FILE_VERSION = "1.0";

        // 画面名称
        public const string DATA_EXTRACT_DEFINITION = "データ抽出設定";
        public const string DATA_SOURCE_DEFINITION = "別名設定";
        public const string EXTRACT_FILE = "抽出条件ファイル";

        // DBMS名称
        public const string SQLSERVER = "Microsoft SQL Server";
        public const string ORACLE = "Oracle";
        /// <summary>
        /// GetDBType compares only the first four characters of a DBMS name with this value,
        /// ignoring case. Any name that starts with DB2/ maps to EDBType.DB2, while a bare
        /// three-character DB2 does not match.
        /// </summary>
        public const string DB2 = "DB2/";
        public const string ACCESS = "ACCESS";
        public const string MYSQL = "MySQL";
        public const string POSTGRES = "PostgreSQL";
        public const string TEXT = "TEXT";
        public const string ETC = "Etc";

        // フォルダ、ファイル名
        public const string STR_INFO_FOLDER_NAME = "Info";
        /// <summary>
        /// Together with STR_INFO_FOLDER_NAME this names the data folder SystemDirectory\Info\dba
        /// that GetDataSourceInformationDirectoryPath returns; every file path helper in this class
        /// builds on that folder.
        /// </summary>
        public const string STR_DBA_FOLDER_NAME = "dba";
        /// <summary>
        /// SystemInfo is used twice: as a subfolder of the dba folder and as the base name of the
        /// file inside it, giving dba\SystemInfo\SystemInfo.xml. GetFilterWordFilePath places
        /// FilterWord.xml in the same subfolder.
        /// </summary>
        public const string STR_SYSTEM_INFO = "SystemInfo";
        public const string STR_FILTER_WORD = "FilterWord";
        /// <summary>
        /// Unlike the two names above, this one is stored directly in the dba folder and takes the
        /// .txt extension, as GetUserDefineAtrFilePath shows.
        /// </summary>
        public const string STR_USER_DEFINE_ATR = "UserDefineAtr";
        public const string STR_DBA_SYSTEM_FLODER_NAME = "";
        /// <summary>
        /// IsDebugMode only tests whether a file of exactly this name, with no extension, exists in
        /// the dba folder; its content is never read here.
        /// </summary>
        public const string STR_SECRET_DEBUG_FILE_NAME = "swp";

        // データベース情報の文字列化
        public const string STR_DATABASEINFO_FORMAT = "{0}:{1}({2})";
        /// <summary>
        /// Placeholders are filled by position. Formatting the framework form with A, 1 and 2 gives
        /// A(Client:1/Server:2), and the Oracle form adds one leading value and a colon, so A, B,
        /// 1, 2 give A:B(Client:1/Server:2).
        /// </summary>
        public const string STR_FRAMEWORK_DATABASEINFO_FORMAT = "{0}(Client:{1}/Server:{2})";
        public const string STR_ORACLE_DATABASEINFO_FORMAT = "{0}:{1}(Client:{2}/Server:{3})";

        // 半角記号
        public const string STR_SEMICOLON = ";";
        public const string STR_SLASH = "/";
        public const string STR_EQUAL = "=";
        public const string STR_PLUS = "+";
        public const string STR_MINUS = "-";
        public const string STR_CONMA = ",";
        /// <summary>
        /// GetCsvRegularData takes element [0] of STR_CR, STR_LF, STR_CONMA and STR_DOUBLE_QUOTE to
        /// search for single characters. It replaces STR_CRLF as a two-character pair before those
        /// searches run.
        /// </summary>
        public const string STR_CR = "\r";
        public const string STR_LF = "\n";
        public const string STR_CRLF = "\r\n";
        public const string STR_TAB = "\t";
        public const string STR_SINGLE_QUOTE = "'";     // シングルクォート
        public const string STR_DOUBLE_QUOTE = "\"";    // ダブルクォート
        public const string STR_BACK_QUOTE = "`";       // バッククォート
        /// <summary>
        /// GetCsvRegularData swaps each double quote for this pair, the CSV escape, so a value a"b
        /// is written as "a""b" once it is also wrapped in quotes.
        /// </summary>
        public const string STR_DOUBLE_DOUBLE_QUOTE = "\"\""; // ダブルクォートを２連続させる
        public const string STR_PERIOD = ".";
        public const string STR_SPACE = " ";
        public const string STR_PRE_PARENTH = "(";
        public const string STR_POST_PARENTH = ")";
        public const string STR_AND = "AND";
        public const string STR_BLANK = "";
        public const string STR_PRE_BRACE = "{";
        public const string STR_POST_BRACE = "}";
        public const string STR_LEFT_ARROW = "<<";
        public const string STR_RIGHT_ARROW = ">>";
        public const string STR_WAVE_DASH = "～";
        /// <summary>
        /// Both query routines replace every NUL character in fetched text with CHAR_SPACE, so NUL
        /// never reaches a DataTable cell or a CSV field.
        /// </summary>
        public const char CHAR_NULL = '\0';
        public const char CHAR_SPACE = ' ';
        /// <summary>
        /// OutPutSqlSentenceData swaps this wave dash for CHAR_FULLWIDTH_TILDE in string values,
        /// but only when the connection type is Oracle; the DataTable path keeps the character as
        /// fetched.
        /// </summary>
        public const char CHAR_WAVE_DASH = '〜'; // 全角波ダッシュ
        public const char CHAR_FULLWIDTH_TILDE = '～'; // 全角チルダ

        public const string STR_ON = "ON";

        // 文字列フォーマット
        public const string FILENAME_FORMAT = "{0}_{1}";
        /// <summary>
        /// Thousands separators with no decimals: 1234567 formats as 1,234,567 and 0 as 0. The D4
        /// and D2 forms below pad with leading zeros, so 7 gives 0007 and 07. They never cut a
        /// longer number, so 12345 stays 12345 under D4.
        /// </summary>
        public const string NUMERIC_FORMAT = "{0:#,##0}";
        public const string FOUR_NUMERIC_FORMAT = "{0:D4}";
        public const string TWO_NUMERIC_FORMAT = "{0:D2}";

        // ファイル操作関連
        public const string XML_FILE_EXT = ".xml";
        public const string TXT_FILE_EXT = ".txt";
        public const string CSV_FILE_EXT = ".csv";
        /// <summary>
        /// SPECIFIC_FILE_EXT, EXPORT_FILE_EXT and SQL_SENTENCE_EXT share their values with the XML,
        /// CSV and text extensions above. They are still separate constants, so editing one does
        /// not change the other.
        /// </summary>
        public const string SPECIFIC_FILE_EXT = ".xml";
        public const string EXTRACT_FILE_EXT = ".ecox";
        public const string EXPORT_FILE_EXT = ".csv";
        public const string SQL_SENTENCE_EXT = ".txt";

        /// <summary>
        /// Each filter follows the file dialog Filter syntax of description|pattern pairs joined by
        /// |. The specific extension comes first and an all-files entry second, so the specific
        /// type is the entry a dialog built from them starts on.
        /// </summary>
        public const string EXPORT_FILE_FILTER = "csvファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
        public const string SQL_SENTENCE_FILE_FILTER = "テキストファイル(*.txt)|*.txt|すべてのファイル(*.*)|*.*";
        public const string EXTRACT_FILE_FILTER = "抽出条件ファイル(*.ecox)|*.ecox|すべてのファイル(*.*)|*.*";
        public const string CSV_FILE_FILTER = "csvファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";

        public const int BUTTON_BLOCK_WIDTH = 6;

        // ダイアログボタン関連
        public const string STR_DELETE = "削除";
        public const string STR_ALL_DELETE = "全削除";
        public const string STR_CONNECT = "接続";
        public const string STR_HELP = "ヘルプ";

        // 値反転用
        public const string SMALL_TRUE = "true";
        /// <summary>
        /// StringtoBoolValue treats both this and the lower-case form as false, while
        /// BoolValueToString always writes lower case, so a value written by this class reads back
        /// unchanged.
        /// </summary>
        public const string SMALL_FALSE = "false";
        public const string LARGE_FALSE = "FALSE";
        /// <summary>
        /// GetShowStateBoolean returns false only for an exact match of NOT_SHOW_STATE; any other
        /// text, including SHOW_STATE, null or a misspelling, reads as shown.
        /// </summary>
        public const string SHOW_STATE = "表示";
        public const string NOT_SHOW_STATE = "非表示";

        // 禁止文字
        public const string PROHIBIT_CHAR = ".,$【】";
        public const int MAX_SYNONYMN_NAME_LEN = 128;

        // 各種符号ビット数
        public const int STRLEN_DATE_FORMAT = 14;

        // データ変換用(14桁、またはYYYY,MM,DDの結合)
        public const string DATE_FORMAT = "{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}";
        /// <summary>
        /// Each argument is zero-padded, the first to four digits and the rest to two. DATE_FORMAT
        /// therefore produces 4+2+2+2+2+2 = 14 characters, the length STRLEN_DATE_FORMAT records;
        /// this variant drops the last field and produces 12.
        /// </summary>
        public const string DATE_FORMAT_MINUTE = "{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}";
        public const string PASSWORD_FORMAT = "{0}{1}{2}";

        // 渡すときに必要なSQLパスワード
        public const string SPEC_PASSWORD = "SpecPassWord";


        // エンコーディング用
        public const string UTF8_ENCODING = "UTF-8";
        /// <summary>
        /// GetCutByteUnite measures and cuts text by its byte length in this encoding, in which
        /// many Japanese characters take two bytes and ASCII characters take one.
        /// </summary>
        public const string SHIFT_JIS_ENCODING = "shift_jis";

        // ファイル情報用
        public const string XML_VERSION = "1.0";

        // 属性名
        public const string ATTR_DATA_VERSION = "dataVersion";

        // 要素名(DBMS情報)
        public const string ELEMENT_DBMS_INFO = "DBMSInformation";

        // 要素名(接続情報)
        public const string ELEMENT_CONNECTION_INFO = "ConnectInformation";

        // 要素名(製品情報)
        public const string ELEMENT_PRODUCTION_INFO = "ProductInformation";

        // 属性
        public const string ATTR_SERVICE_NAME = "serviceName";      // サービス名称
        public const string ATTR_DATA_BASE = "database";            // データベース名称
        public const string ATTR_PRODUCT_TYPE = "type";             // 製品種別
        public const string ATTR_PRODUCT_VERSION = "version";       // バージョン
        public const string ATTR_FREAMEWORK_VERSION = "frameworkVersion"; // フレームワークバージョン

        // 要素名(テーブル情報)
        public const string ELEMENT_TABLE_INFORMATION = "TableInformation";

        // 要素名(カラム情報)
        public const string ELEMENT_COLUMN_INFORMATION = "ColumnInformation";

        // 要素名(データソース名)
        public const string ELEMENT_DATA_SOURCE_NAME = "DataSourceName";

        #region マスタ情報ファイル パス

        // 表示テーブル名文字列
        public const string STR_DB_TABLE_USER = "表示テーブル名";

        // 表示カラム名文字列
        public const string STR_DB_COLUMN_USER = "表示カラム名";

        // dbmsselectツールタブコントロールの幅
        public const int TAB_CONTROL_WIDTH = 150;

        // buttonpanelの標準の幅
        public const int DEFAULT_BUTTON_PANEL_WIDTH = 120;

        // カラム属性のidentity
        public const string STR_IDENTITY = "identity";
        /// <summary>
        /// GetRemoveIdentity searches for this longer form first, so an empty pair of parentheses
        /// before identity is removed too: int() identity becomes int, not int().
        /// </summary>
        public const string STR_IDENTITY_PARENTH = "() identity";

        #endregion

        #region SQL文作成用定数            

        // SQL原語
        public const string STR_SQL_SELECT = "SELECT";
        public const string STR_SQL_COUNT = "COUNT";
        /// <summary>
        /// GetJoinConditionStringOfSQL returns one of these four keywords for an EJoinType. INNER
        /// JOIN is also used for ERROR and for any unlisted value.
        /// </summary>
        public const string STR_SQL_EQUAL_JOINTYPE = "INNER JOIN";
        public const string STR_SQL_RIGHT_JOINTYPE = "RIGHT JOIN";
        public const string STR_SQL_LEFT_JOINTYPE = "LEFT JOIN";
        public const string STR_SQL_COMP_JOINTYPE = "FULL OUTER JOIN";
        public const string STR_SQL_BETWEEN = "BETWEEN";
        public const string STR_SQL_NOT_BETWEEN = "NOT BETWEEN";
        public const string STR_SQL_NOT = "NOT";
        /// <summary>
        /// SQL spellings of the not-greater and not-less comparisons. NOT_GREATER_THAN is &gt;= and
        /// NOT_LESS_THAN is &lt;=, the same pairing the display symbols ≧ and ≦ follow in the
        /// private constants below.
        /// </summary>
        public const string STR_SQL_NOT_GREATER_THAN = ">=";
        public const string STR_SQL_NOT_LESS_THAN = "<=";

        // コンテキストメニュー用
        public const string STR_CONTEXT_ORDER = "並べ替え";
        public const string STR_CONTEXT_REFER_COLUMN = "カラム一覧参照...";
        public const string STR_CONTEXT_REFER_DATA = "データ参照...";
        public const string STR_CONTEXT_REFER_INDEX = "インデックス情報参照...";
        public const string STR_CONTEXT_SERCH = "検索...";
        public const string STR_CONTEXT_REPLACE = "置換...";
        public const string STR_CONTEXT_ALIAS_NAME = "このテーブルを別名で追加する";

        // テーブル結合情報用

        // テーブル名の固有名に使用
        public const string SELECT_COLUMN = "{3}{0}{3}.{3}{1}{3}.{3}{2}{3}";

        /// <summary>
        /// SELECT_COLUMN above takes schema, table and column, with the quote character as {3}, so
        /// dbo, T, C and " give "dbo"."T"."C". This form takes the quote as {2}, so T, C and " give
        /// "T"."C". SDataSourceTable.GetColumnName and ShowColumnData choose between the two.
        /// </summary>
        public const string SELECT_COLUMN_NOSCHEMA = "{2}{0}{2}.{2}{1}{2}";

        // 検索時にユニークで検索を行う
        public const string DISTINCT = "DISTINCT({0})";

        // テーブル名の固有名
        public const string SELECT_TABLE = "{2}{0}{2}.{2}{1}{2}";

        // テーブル名の固有名（スキーマなし)
        public const string SELECT_TABLE_NOSCHEMA = "{1}{0}{1}";

        // テキスト用SQL
        public const string SELECT_TABLE_NOSCHEMA_TEXT = "{1}{0}{1} {1}{2}{1}";

        // SQL文（検索用）
        public const string SQL_CONTTENTS = "SELECT {0} FROM {1}";

        // SQL文（WHERE付き）
        public const string SQL_RE_CONTTENTS = "SELECT {0} FROM {1} WHERE {2}";

        // 文字列カラムの場合のSELECT用
        public const string RE_STRING_COLUMN_CONTENTS = "{0} LIKE '{1}%'";

        // 数字カラムの場合のSELECT用
        public const string RE_NUMERIC_COLUMN_CONTENTS = "{0} {1}";

        // 日付期間の場合のSELECT用
        public const string PERIOD_CONDISION_FORMAT = " BETWEEN {0} AND {1}";

        // 抽出項目カラム値プレビュー表示用
        // カラムデータの最大行数)
        public const int MAX_COLUMN_DATA_ROW = 30;

        // カラムデータが表示するものがない時
        public const string STR_NONE_COLUMN_DATA = "該当するデータがありません。";

        // 選択項目一覧プレビュー用
        // データグリッドビューに表示できる最大行数
        public const int MAX_PREVIEW_DATA_ROW = 50;

        // 抽出項目選択画面
        public const string BUTTON_CONTROL = "ボタン";
        public const string TEXT_EDIT = "テキストエディット";

        /// <summary>
        /// With dbo and T this yields dboスキーマのTテーブル: the schema and the table joined by fixed
        /// Japanese particles.
        /// </summary>
        public const string SEARCH_TARGET_FORMAT = "{0}スキーマの{1}テーブル";

        // 結合コンビコンボボックスに表示する文字列
        public const string STR_EQUAL_JOINTYPE = "等結合";
        /// <summary>
        /// GetBindConditionString and GetBindConditionType convert between EJoinType and these four
        /// labels by exact comparison, so any change to a label must keep both directions in step.
        /// </summary>
        public const string STR_RIGHT_JOINTYPE = "右結合";
        public const string STR_LEFT_JOINTYPE = "左結合";
        public const string STR_COMP_JOINTYPE = "完全結合";

        // 選択可能なカラム数
        public const int MAX_SELECT_COLUMN_NUM = 255;

        // 集計方法
        public const string STR_TOTAL_NONE = "指定なし";
        /// <summary>
        /// STR_TOTAL_NONE and STR_SORTORDER_NONE below share the same text, so a label alone does
        /// not tell which list it came from; each converter tests only its own set.
        /// </summary>
        public const string STR_TOTAL_COUNT = "件数";
        public const string STR_TOTAL_AVERAGE = "平均";
        public const string STR_TOTAL_MINIMUM = "最小";
        public const string STR_TOTAL_MAXIMUM = "最大";
        public const string STR_TOTAL_SUM = "合計";

        // 並び順
        public const string STR_SORTORDER_NONE = "指定なし";
        public const string STR_SORTORDER_ASCEND = "昇順";
        public const string STR_SORTORDER_DESCEND = "降順";

        // 並び順の値なし
        public const string STR_SORTBYNO_NONE = "-";

        // 今日、今月、今日
        public const string STR_NEXT_DAY = "明日";
        /// <summary>
        /// ConvertDatePatternType uses these as case labels in a switch, so they must remain const.
        /// GetDatePatternTypeString writes them into the condition XML through SDateComOpe, so
        /// editing a label changes how saved files read back.
        /// </summary>
        public const string STR_THIS_DAY = "今日";
        public const string STR_LAST_DAY = "前日";
        public const string STR_NEXT_MONTH = "来月";
        public const string STR_THIS_MONTH = "今月";
        public const string STR_LAST_MONTH = "前月";
        public const string STR_NEXT_YEAR = "来年";
        public const string STR_THIS_YEAR = "今年";
        public const string STR_LAST_YEAR = "前年";

        #endregion

        #region 変数指定用定数
        /// <summary>
        /// The bold brackets delimit the placeholder tokens built from the formats below, and
        /// STR_COLON is the separator inside them.
        /// </summary>
        public const char STR_BOLD_PRE_PARENTH = '【';
        public const char STR_BOLD_POST_PARENTH = '】';
        public const char STR_COLON = ':';
        public const char STR_C = 'C';
        public const char STR_D = 'D';
        public const char STR_V = 'V';

        // カラム名：{0}
        public const string STR_COLUMN_DATA_FORMAT = "【カラム名:{0}】";
        /// <summary>
        /// Formatting with X gives 【カラム名:X】. The prefix is that text up to the colon, so it can
        /// recognise a column token by its start without knowing the name.
        /// </summary>
        public const string STR_COLUMN_DATA_PREFIX = "【カラム名:";

        // 日付補助{年or月or日}:{0}
        public const string STR_DATE_DATA_FORMAT = "【日付補助{0}:{1}】";
        /// <summary>
        /// {0} is a unit label and {1} a value, so 年 and 3 give 【日付補助年:3】. The prefix stops before
        /// the unit, so it matches every unit.
        /// </summary>
        public const string STR_DATE_DATA_PREFIX = "【日付補助";

        // 変数{1,2,3～}
        public const string STR_VARIOUS_DATA_FORMAT = "【変数:{0}】";
        /// <summary>
        /// The prefix ends with a dollar sign that the format does not add. A token built from
        /// STR_VARIOUS_DATA_FORMAT therefore matches the prefix only when its argument itself
        /// starts with $, as in $1 giving 【変数:$1】.
        /// </summary>
        public const string STR_VARIOUS_DATA_PREFIX = "【変数:$";

        // カラム名
        public const string STR_COLUMN_NAME_FORMAT = "{3}{0}{3}.{3}{1}{3}.{3}{2}{3}";
        /// <summary>
        /// Same layouts as SELECT_COLUMN and SELECT_COLUMN_NOSCHEMA: the quote character is the
        /// last argument and wraps each name part.
        /// </summary>
        public const string STR_NO_SCHEMA_COLUMN_NAME_FORMAT = "{2}{0}{2}.{2}{1}{2}";

        // グローバル変数ボタンでないほうのコントロールの名称
        public const string STR_VARIABLE_CONTROL_NAME = "tbGlobal";

        #endregion
        #region カラム指定用定数

        // 比較演算子
        private const string STR_GREATER_THAN = "＞";
        /// <summary>
        /// Full-width operator symbols returned by GetComOpeString and GetCompareOperatorString and
        /// parsed back by ConvertComOpe. Equality alone uses the half-width STR_EQUAL.
        /// </summary>
        private const string STR_LESS_THAN = "＜";
        private const string STR_NOT_EQUAL = "≠";
        private const string STR_NOT_GREATER_THAN = "≧";
        private const string STR_NOT_LESS_THAN = "≦";

        /// <summary>
        /// Child element names that SDateComOpe writes and that its ReadXml dispatches on by exact
        /// name. Renaming one makes that child be skipped when files saved earlier are read.
        /// </summary>
        private const string ELEMENT_DATE_PATTERN = "DatePattern";
        public const string ELEMENT_VARIABLE_VALUE = "VariableValue";
        public const string ELEMENT_CONST_VALUE = "ConstValue";
        public const string ELEMENT_DATE_TYPE = "DataType";
        private const string ELEMENT_COLUMN_VALUE = "ColumnValue";
        private const string ELEMENT_COLUMN_ATTR_NAME = "ColumnAttrName";

        // 日付算術条件式
        public const string STR_DATE_METHOD_TYPE = "日付算術条件式";

        // 日付期間条件式
        public const string STR_PERIOD_METHOD_TYPE = "日付期間条件式";

        // 日付算術の単位
        public const string STR_YYYYMMDD = "YYYYMMDD";   // 年月日
        /// <summary>
        /// GetDateUnitString and ConvertDateUnit map EDateUnit members to these exact texts, and
        /// unrecognised text reads back as YYYYMMDD.
        /// </summary>
        public const string STR_YYYYMM = "YYYYMM";       // 年月
        public const string STR_YYYY = "YYYY";           // 年
        public const string STR_MMDD = "MMDD";           // 月日
        public const string STR_MM = "MM";               // 月
        public const string STR_DD = "DD";               // 日

        // 基準日付指定：カラム値
        private const string STR_COLUMN_VALUE = "カラム値";

        // 基準日付指定：日付指定
        public const string STR_CONST_VALUE = "日付指定";

        // 基準日付指定：日付定数
        private const string STR_DATE_PATTERN = "日付定数";

        // 基準日付指定：変数値
        public const string STR_VARIABLE = "変数値";

        /// <summary>
        /// These single-character labels are both the display units of GetCalOperatorUnitString and
        /// the only texts ConvertCalOperatorUnit recognises.
        /// </summary>
        public const string STR_YEAR = "年";
        public const string STR_MONTH = "月";
        public const string STR_DAY = "日";

        /// <summary>
        /// Attribute names for the year, month and day on both the ConstValue and VariableValue
        /// elements of SDateComOpe; the values are numbers written with int.ToString and read with
        /// int.Parse.
        /// </summary>
        public const string ATTR_YEAR = "year";
        public const string ATTR_MONTH = "month";
        public const string ATTR_DAY = "day";
        /// <summary>
        /// Display text of ECalOperator.NONE. ConvertCalOperator has no case for it and reaches
        /// NONE only through its initial value.
        /// </summary>
        public const string STR_NONE = "なし";
        /// <summary>
        /// Prefix for names given to blank result headers. The query routines append the smallest
        /// positive number not already taken, giving COLUMN1, COLUMN2 and so on.
        /// </summary>
        public const string STR_COLUMN = "COLUMN";

        #endregion
        #region 抽出条件値選択画面用定数
        // カラムリストの表示限度
        public const string STR_MAX_COUNT_FORMAT = "指定無し(最大{0}件)";
        /// <summary>
        /// STR_MAX_COUNT_FORMAT uses a plain {0} with no digit grouping, so formatting it with this
        /// value shows 指定無し(最大10000件).
        /// </summary>
        public const int MAX_PREVIEW_COUNT = 10000;

        #endregion

        #region 個別カラムデータ一覧用定数
        public const string GET_TABLE_INFO_MESSAGE_FORMAT = "{0}のテーブル情報を取得中です。";
        public const string GET_COLUMN_INFO_MESSAGE_FORMAT = "{0}の{1}のカラム情報を取得中です。";
        #endregion

        #region エラーメッセージ

        // SQLが指定されていない
        public const string STR_NOT_SELECT_SQL_SENTENCE = "SQL文を指定してください。";

        // 接続中
        public const string STR_CONNECT_DATABASE_MESSAGE = "データベースに接続中です。";

        // SQLの始まりがSELECTではない場合
        public const string STR_ERR_NON_SELECT_SENTENCE = "SQLはSELECTから始まるように指定してください。";

        // 取得テーブル数の上限
        public const string STR_LIMIT_MAX_TABLE = "選択可能なテーブル数の上限({0}個)を超えています。";

        // 取得カラム数の上限
        public const string STR_LIMIT_MAX_COLUMN = "選択可能なカラム数の上限({0}個)を超えています。";

        // テーブル結合情報取得数の上限
        public const string STR_LIMIT_MAX_COMBINE = "結合設定の上限({0}個)を超えています。";

        // キャンセルしました
        public const string STR_CONCEL = "キャンセルしました。";

        // 指定したテーブル、またはカラムがDBMS上に見つからない
        public const string ERR_NONE_TABLE_FORMAT = "次のテーブル、または、カラムがDBMS上に見つかりません。\n該当するテーブルの設定だけを解除して読み込みを続けますか？\n{0}";

        // データ抽出条件ファイルに指定したデータソース名とユーザの入力したパスワードのデータソール名が異なる
        public const string ERR_DIFF_DBMSNAME = "指定した抽出条件ファイルのデータソース名は、現在接続しているデータソース名と異なっています。\nこのまま読み込みを続けますか？";

        // 指定した抽出条件ファイルに格納されている情報に問題がある
        public const string ERR_READ_FILE_INFO = "問題が検出されたため抽出条件ファイルの読み込みを中止します。";

        // パスワード複合エラー
        public const string ERR_DECRYPT_PASSWORD = "問題が検出されたため抽出条件ファイルの読み込みを中止します。\n抽出条件ファイルに登録されているパスワードが正しくありません。";

        // カラム情報読み込みエラー
        public const string ERR_NONE_COLUMN_SELECT = "問題が検出されたため抽出条件ファイルの読み込みを中止しました。\n抽出条件ファイルに登録されているカラムデータが見つかりません。";

        // データソース情報読み込みエラー
        public const string ERR_NONE_DBMSNAME = "問題が検出されたため抽出条件ファイルの読み込みを中止しました。\n抽出条件ファイルに登録されているデータソース名が見つかりません。";

        // テーブル情報読み込みエラー
        public const string ERR_NONE_TABLE_SELECT = "問題が検出されたため抽出条件ファイルの読み込みを中止しました。\n抽出条件ファイルに登録されているテーブルが見つかりません。";

        // 抽出条件ファイル読み込みエラー
        public const string ERR_WRONG_EXTRACT_FILE = "問題が検出されたため抽出条件ファイルの読み込みを中止しました。\nデータ抽出設定のプロパティで抽出条件設定画面を開き、抽出条件ファイルの内容を確認してください。";

        //ファイルが指定されているパスに存在しない
        public const string ERR_NOT_EXIST_FILE_FORMAT = "抽出条件ファイルが見つかりません。\nファイル名およびファイルの保管場所が正しいか確認してください。\n抽出条件ファイル：{0}";

        //テーブル、カラムが存在しない
        public const string ERR_NO_TABLE_COLUMN = "存在しないテーブル、カラムが指定されています。\n抽出条件ファイルを開いて確認してください。";

        // 諸エラー
        public const string ERR_READ_EXTRACT = "問題が検出されたため抽出条件ファイルの読み込みを中止します。\n｛読み込みエラー｝";

        //NGワードが含まれています。
        public const string ERR_EXIST_NG_WORD_FORMAT = "NGワード({0})が含まれています。\nSQL文を確認してください。";

        // スペック講座実行エラーメッセージエラー文字列
        public const string ERR_SPECFILE_DIFF_DBMSNAME = "データソース名称が異なります。";
        public const string ERR_NONE_EXIST_TABLE = "存在しないテーブルがあります。";
        public const string ERR_NONE_EXIST_COLUMN = "存在しないカラムがあります。";

        // テーブル情報が取得できません。
        public const string ERR_EXCEPT_READTABLE_FORMAT = "問題が検出されたため、<{0}>のテーブル情報が取得できませんでした。\n{1}";

        // カラム情報が取得できません。
        public const string ERR_EXCEPT_READCOLUMN_FORMAT = "問題が検出されたため、<{0}:{1}>のカラム情報が取得できませんでした。\n{2}";


        // 変換に失敗しました。
        public const string ERR_CONV_TABLE_FORMAT = "{0}の{1}の変換に失敗しました。\n";
        #endregion

        #region 文字列検索、置換画面

        // 検索文字列が見つからなかった時に出力するメッセージ
        public const string MSG_END_SEARCH = "最後まで検索しました。";
        /// <summary>
        /// GetSqlSentenceData sleeps this many milliseconds between message pumps while it waits
        /// for a statement, so completion or cancel is noticed up to about half a second late.
        /// </summary>
        public const int SLEEP_TIME = 500;

        #endregion

        #region テーブル名、フィールドデータの長さ
        /// <summary>
        /// Per-DBMS table name length limits. FieldData_LimittedLength is used differently: it is a
        /// Shift_JIS byte limit that the query routines pass to GetCutByteUnite when the length
        /// flag is on.
        /// </summary>
        public const int TableNameLngthOracle = 30;
        public const int TableNameLngthSQLServer = 128;
        public const int TableNameLngthDB2 = 128;
        public const int TableNameLngthMsAccess = 64;
        public const int TableNameLngthMsPostgres = 63;
        public const int TableNameLngthMsMySql = 255;
        public const int FieldData_LimittedLength = 255;
        #endregion

        #region データ取得中メッセージ
        /// <summary>
        /// STR_INQUIRY_SQL_SENTENCE is shown while OutPutSqlSentenceData waits for the statement,
        /// and STR_SHOW_PREVIEW_MESSAGE while either routine reads rows. STR_GET_COLUMN_NAME is the
        /// waiting text ShowColumnData passes in.
        /// </summary>
        public const string STR_INQUIRY_SQL_SENTENCE = "SQL文を問い合わせています。";
        public const string STR_GET_COLUMN_NAME = "カラム名を取得しています。";
        public const string STR_GET_DATA_COUNT = "データ件数を確認中です。";
        public const string STR_SHOW_PREVIEW_MESSAGE = "データ取得中です。";
        #endregion

        #region データソーステーブルのXML要素、属性
        /// <summary>
        /// Element and attribute names for the SDataSourceTable XML. WriteXml sets all five
        /// attributes and ReadXml matches them case-sensitively, so these names fix the saved file
        /// format.
        /// </summary>
        private const string ELEMENT_DATASOURCE_TABLE = "DataSourceTable";
        private const string ATTR_SCHEMA_NAME = "schemaName";
        private const string ATTR_TABLE_NAME = "tableName";
        private const string ATTR_USER_TABLE_NAME = "userTableName";
        private const string ATTR_COLUMN_NAME = "columnName";
        private const string ATTR_USER_COLUMN_NAME = "userColumnName";
        #endregion
        #endregion

        #region 静的変数
        // システムディレクトリ
        public static string SystemDirectory = string.Empty;

        // ネイティブドライバを使用するかどうか
        public static bool IsNativeDriver = false;

        // 画面名称
        public static string TABLE_SELECT_FORM = "テーブル選択";
        /// <summary>
        /// Screen and mode names are static fields, not constants. GetFormType, GetFormTypeString,
        /// GetModeType and GetModeTypeString compare against whatever the fields hold at call time,
        /// so reassigning one changes both directions of the mapping.
        /// </summary>
        public static string TABLE_JOIN_FORM = "テーブル結合設定";
        public static string COLUMN_SELECT_FORM = "抽出項目の設定";
        public static string WHERE_CONDITION_FORM = "選択条件設定";
        public static string PREVIEW_INFORMATION_FORM = "内容確認";

        // モード名称
        public static string SQL_MODE = "SQLモード";
        public static string UI_MODE = "UIモード";

        // サブタイトルの背景色
        public static Color SubTitleBackColor
        {
            // A new Color is built on every read. FromArgb with three components gives full
            // opacity; here the result is mid gray, and the fore color below is white.
            get
            {
                return Color.FromArgb(128, 128, 128);
            }
        }

        // サブタイトルの文字色
        public static Color SubTitleForeColor
        {
            get
            {
                return Color.FromArgb(255, 255, 255);
            }
        }
        #endregion

        #region デリゲート
        // SQL文を別スレッドで発行する
        private delegate bool SqlPublication(CAdonetODBC cODBCAccess, string SqlSentence);
        #endregion

        #region 列挙体定義
        /// <summary>
        /// Chooses the connection path given to CAdonetODBC. Both query routines force ODBC_Win32
        /// when a registry value says so, and OutPutSqlSentenceData adds tilde handling only for
        /// Oracle.
        /// </summary>
        public enum EConnectType
        {
            Old,
            ODBC,
            Oracle,
            SQLServer,
            DB2,
            ODBC_Win32,
        }
        public enum EExtractType:uint
        {
            EXCUTE,
            COUNT,
        }
        public enum ERetValue
        {
            OK,
            CANCEL,
            NG
        };

        // テーブルのデータベースの種類
        public enum EDBType
        {
            // MicrosoftSQLServer
            SQL_SERVER,

            // Oracle
            ORACLE,

            // DB2
            DB2,

            // Access
            ACCESS,

            // MYSQL
            MYSQL,

            // PostgreSQL
            POSTGRES,

            // テキスト
            TEXT,

            /// <summary>
            /// GetDBType falls back to ETC for any name that matches none of the known DBMS
            /// strings, null included.
            /// </summary>
            ETC,
        }

        // 各テーブルに結合可能な手段
        public enum EJoinType
        {
            /// <summary>
            /// GetBindConditionType returns ERROR for unrecognised text, and
            /// SJoinCondition.IsNullOrEmpty treats it as an empty join. Both join string functions
            /// turn it into the equal join.
            /// </summary>
            ERROR,
            EQUAL, // 等結合
            RIGHT, // 右結合
            LEFT, // 左結合
            COMP, // 完全結合
        }

        // 集計方法
        public enum ETotalMethod
        {
            // 指定なし
            NONE,

            // 件数
            COUNT,

            // 平均
            AVERAGE,

            // 最小
            MINIMUM,

            // 最大
            MAXIMUM,

            // 合計
            SUM,
        };

        // 並び順
        public enum ESortOrder
        {
            // 指定なし
            NONE,

            // 昇順
            ASCEND,

            // 降順
            DESCEND,
        };

        // フォーム表示状態
        public enum EFormType
        {
            /// <summary>
            /// GetFormType and GetFormTypeString map these five steps one to one onto the five
            /// screen name fields, and both fall back to STEP1 and its name.
            /// </summary>
            STEP1,
            STEP2,
            STEP3,
            STEP4,
            STEP5,
        }

        // 今日、今月、今年
        public enum EConstantDay
        {
            /// <summary>
            /// This enum and the month and year enums convert to and from EDatePattern. A pattern
            /// outside the matching group, such as a month pattern given to the day converter,
            /// comes back as the THIS_ member.
            /// </summary>
            NEXT_DAY,
            THIS_DAY,
            LAST_DAY,
        }
        public enum EConstantMonth
        {
            NEXT_MONTH,
            THIS_MONTH,
            LAST_MONTH,
        }
        public enum EConstantYear
        {
            NEXT_YEAR,
            THIS_YEAR,
            LAST_YEAR,
        }

        // モードタイプ
        public enum EModeType
        {
            UI_MODE,
            SQL_MODE,
        }

        // 比較演算子
        public enum EComOpe
        {
            EQUAL,          // ＝
            NOT_EQUAL,      // ≠
            GREATER_THAN,   // ＞
            NOT_GREATER_THAN,   // ≧
            LESS_THAN,      // ＜
            NOT_LESS_THAN,  // ≦
        }

        // 日付算術条件に使用する演算子
        public enum ECalOperator
        {
            NONE,
            PLUS,
            MINUS,
        }

        // 日付算術の単位
        public enum ECalOperatorUnit
        {
            YEAR,   // 年
            MONTH,  // 月
            DAY,    // 日
        }

        //日付算術、又は日付期間条件を判別する用
        public enum EMethodType
        {
            DATE,
            PERIOD,
        }

        // 基準日付指定
        public enum ESpecificDateType
        {
            /// <summary>
            /// Stored in condition XML by its display text, not by number. ConvertSpecificDateType
            /// reads unknown text as COLUMN_VALUE, even though that is not the first member.
            /// </summary>
            CONST_VALUE,
            COLUMN_VALUE,
            VARIABLE,
            DATE_PATTERN
        }

        // 日付定数
        public enum EDatePattern
        {
            /// <summary>
            /// The XML keeps the label from GetDatePatternTypeString, not the numeric value, so
            /// reordering members leaves saved files readable. Adding a member needs a case in both
            /// converters.
            /// </summary>
            NEXT_YEAR,
            THIS_YEAR,
            LAST_YEAR,
            NEXT_MONTH,
            THIS_MONTH,
            LAST_MONTH,
            NEXT_DAY,
            THIS_DAY,
            LAST_DAY
        }

        // 日付算術条件でしカラム値使用するのか、定数を使用するのか
        public enum EDateCalculateType
        {
            SPECIFIC_VALUE,
            SPECIFIC_VARIABLE,
        }

        //結合条件のよく使われる単位
        public enum EDateUnit
        {

            YYYYMMDD,   // 年月日
            YYYYMM,     // 年月
            YYYY,       // 年
            MMDD,       // 月日
            MM,         // 月
            DD          // 日
        }

        // 入力タイプ
        public enum EInputType
        {
            Free, // フリー入力
            List, // リスト入力
            File, // ファイル入力
            Variable //変数入力
        }
        #endregion

        #region 共通関数

        // SQL文を発行する(別スレッド用)
        private static bool SQLPublicationForMultiThread(CAdonetODBC cODBCAccess, string SqlSentence)
        {
            // Runs on the worker started through BeginInvoke. The bool comes back only through
            // EndInvoke, which also raises again any exception thrown here.
            bool fIsSuccess = cODBCAccess.SQLPublication(SqlSentence);
            Application.DoEvents();
            return fIsSuccess;
        }

        // SQL文を実行し、取得したデータをデータテーブルに格納する
        public static bool GetSqlSentenceData(string SqlSentence, int nDataCount, string DialogMessage, SODBCConnectInfo sODBCConnectInfo, DataTable SqlSentenceData, List<string> ItemName)
        {
            // Runs SqlSentence and appends its columns and up to nDataCount rows to
            // SqlSentenceData, which the caller owns. Returns true only when the statement
            // finished and the rows were read without a cancel. A cancel during fetching returns
            // false with the rows read so far already in the table. Exceptions from opening,
            // executing or reading propagate after the connection is closed.
            bool fIsSuccess = false;
            int nRegistryValue = 0;
            // Each registry flag is read on every call and counts as set only when the value
            // exists and equals exactly 1. SODBCConnectInfo is a struct passed by value, so
            // forcing ODBC_Win32 changes only this call's copy, which CAdonetODBC receives, never
            // the caller's variable.
            if (CRegistry.GetLocalMachineValue("SOFTWARE\\FENTEREX\\DataNature Smart Server\\4.0.0.0\\", "ConnectOdbcType", out nRegistryValue) && 1 == nRegistryValue)
            {
                sODBCConnectInfo.ConnectType = EConnectType.ODBC_Win32;
            }
            // With this flag, DateTime values become text in the fixed yyyy-MM-dd HH:mm:ss pattern
            // instead of their culture-dependent ToString form. The next flag cuts strings to
            // FieldData_LimittedLength bytes.
            bool fUseDateFormat = false;
            if (CRegistry.GetLocalMachineValue("SOFTWARE\\FENTEREX\\DataNature Smart Server\\4.0.0.0\\", "UseDneDateFormat", out nRegistryValue) && nRegistryValue == 1)
            {
                fUseDateFormat = true;
            }
            bool fUseLimitLength = false;
            if (CRegistry.GetLocalMachineValue("SOFTWARE\\FENTEREX\\DataNature Smart Server\\4.0.0.0\\", "UseDneLimitLength", out nRegistryValue) && nRegistryValue == 1)
            {
                fUseLimitLength = true;
            }

            CAdonetODBC cODBCAccess = new CAdonetODBC(sODBCConnectInfo);
            using (CProgressDialog cProgressDialog = new CProgressDialog())
            {
                cProgressDialog.ProcessContents = DialogMessage;
                cProgressDialog.Style = ProgressBarStyle.Marquee;
                // Under the task-schedule action mode the dialog is created and shown but not
                // visible, so the polling and cancel checks below run the same way in both modes.
                cProgressDialog.Visible = CDBAException.ActionMode != CDBAException.EActionMode.TASK_SCHEDULE;
                cProgressDialog.Show();
                // OpenConnection sits inside try, so the finally closes the connection on every
                // exit. That includes an exception from opening itself and both early cancel
                // returns.
                try
                {
                    cODBCAccess.OpenConnection();

                    // SQL文を別スレッドで発行する
                    SqlPublication dSqlPublication = new SqlPublication(SQLPublicationForMultiThread);
                    // BeginInvoke runs the statement on a pool thread. Meanwhile this thread
                    // alternates between sleeping SLEEP_TIME and calling DoEvents, which keeps the
                    // dialog repainted and lets its cancel flag change. The loop ends on
                    // completion or on cancel.
                    IAsyncResult iAsyncResult = dSqlPublication.BeginInvoke(cODBCAccess, SqlSentence, null, null);
                    while (!iAsyncResult.IsCompleted && !cProgressDialog.IsCancel)
                    {
                        System.Threading.Thread.Sleep(SLEEP_TIME);
                        Application.DoEvents();
                    }
                    // A cancel here returns false at once without EndInvoke, so no result or
                    // exception from the statement is collected.
                    if (cProgressDialog.IsCancel)
                    {
                        return fIsSuccess;
                    }
                    // The loop has already seen completion, so EndInvoke does not wait; it
                    // rethrows any exception the worker raised.
                    dSqlPublication.EndInvoke(iAsyncResult);

                    // The bar switches from marquee to blocks with range 0 to nDataCount, the row
                    // cap, even if fewer rows arrive.
                    cProgressDialog.ProgressMinValue = 0;
                    cProgressDialog.ProgressValue = 0;
                    cProgressDialog.Style = ProgressBarStyle.Blocks;
                    cProgressDialog.ProgressMaxValue = nDataCount;
                    cProgressDialog.ProcessContents = STR_SHOW_PREVIEW_MESSAGE;

                    // 項目名を取得する
                    List<string> FieldNameList = new List<string>();
                    // A non-empty ItemName replaces the driver's field names. FieldNameList then
                    // refers to the caller's own list, so the renaming below edits ItemName in
                    // place.
                    if (0 < ItemName.Count)
                    {
                        FieldNameList = ItemName;
                    }
                    else
                    {
                        cODBCAccess.GetFieldName(FieldNameList);
                    }

                    // 空の項目名には重複しない名前を付ける
                    for (int nFieldIndex = 0; nFieldIndex < FieldNameList.Count; nFieldIndex++)
                    {
                        // A blank name gets COLUMN plus the smallest number not yet in the list,
                        // counting names assigned earlier in this loop. Headers "", COLUMN1, ""
                        // become COLUMN2, COLUMN1, COLUMN3.
                        if (FieldNameList[nFieldIndex].Length == 0)
                        {
                            int nColumnNo = 1;
                            while (FieldNameList.Contains(STR_COLUMN + nColumnNo.ToString()))
                            {
                                nColumnNo++;
                            }
                            FieldNameList[nFieldIndex] = STR_COLUMN + nColumnNo.ToString();
                        }
                    }

                    // 列を追加する(同名の列がある場合は空白を付加する)
                    for (int nFieldIndex = 0; nFieldIndex < FieldNameList.Count; nFieldIndex++)
                    {
                        // Column names must be unique in a DataTable, so a repeated name gets
                        // spaces appended until it fits. Headers ID, ID, ID become ID, "ID " and
                        // "ID  ", and the padded names are written back into FieldNameList.
                        while (SqlSentenceData.Columns.Contains(FieldNameList[nFieldIndex]))
                        {
                            FieldNameList[nFieldIndex] += STR_SPACE;
                        }
                        SqlSentenceData.Columns.Add(FieldNameList[nFieldIndex]);
                    }
                    if (cProgressDialog.IsCancel)
                    {
                        return fIsSuccess;
                    }

                    // 行データを取得する
                    List<object> RowDataList = new List<object>();
                    // Fetching stops at nDataCount rows or when GetNextRowDBData reports no
                    // further row, and the same RowDataList receives each row. Values are placed
                    // by position, so value i of the row lands in column i of the table.
                    for (int nRowIndex = 0; nRowIndex < nDataCount && cODBCAccess.GetNextRowDBData(RowDataList); nRowIndex++)
                    {
                        DataRow drNewRow = SqlSentenceData.NewRow();
                        for (int nColIndex = 0; nColIndex < RowDataList.Count; nColIndex++)
                        {
                            // The date flag applies only to DateTime values and the length flag
                            // only to strings. Everything else goes through ToString, which turns
                            // DBNull into an empty string. Every branch replaces NUL with a space.
                            if (RowDataList[nColIndex].GetType().Equals(typeof(DateTime)) && fUseDateFormat)
                            {
                                drNewRow[nColIndex] = ((DateTime)RowDataList[nColIndex]).ToString("yyyy-MM-dd HH:mm:ss").Replace(CHAR_NULL, CHAR_SPACE);
                            }
                            else if (fUseLimitLength && RowDataList[nColIndex].GetType().Equals(typeof(string)))
                            {
                                // With the length flag on, GetCutByteUnite cuts the string to 255
                                // Shift_JIS bytes before the NUL replacement.
                                drNewRow[nColIndex] = GetCutByteUnite(RowDataList[nColIndex].ToString(), FieldData_LimittedLength).Replace(CHAR_NULL, CHAR_SPACE);
                            }
                            else
                            {
                                drNewRow[nColIndex] = RowDataList[nColIndex].ToString().Replace(CHAR_NULL, CHAR_SPACE);
                            }
                        }
                        SqlSentenceData.Rows.Add(drNewRow);
                        // The index is zero-based, so after the first row the bar reads 0, and
                        // after the last row it reads one less than the number of rows added.
                        cProgressDialog.ProgressValue = nRowIndex;
                        // A cancel is noticed only after the current row is added, so that row
                        // stays in the table and fIsSuccess remains false.
                        if (cProgressDialog.IsCancel)
                        {
                            break;
                        }
                    }
                    if (!cProgressDialog.IsCancel)
                    {
                        fIsSuccess = true;
                    }
                }
                finally
                {
                    if (!fIsSuccess)
                    {
                        SqlSentenceData = null;
                    }
                    cODBCAccess.CloseConnection();
                }
            }
            Application.DoEvents();
            return fIsSuccess;
        }

        // SQL文を実行し、取得したデータをCSVファイルに出力する
        public static bool OutPutSqlSentenceData(string OutPutFilePath, string SqlSentence, int nDataCount, SODBCConnectInfo sODBCConnectInfo, List<string> ItemName, out int nOutPutCount)
        {
            // Streams the result of SqlSentence to OutPutFilePath as CSV: a header line, then up
            // to nDataCount rows, each field escaped by GetCsvRegularData and each line ending in
            // CRLF. nOutPutCount counts lines built, including the header, so 100 rows give 101.
            // File errors become a CDBAException carrying the writer's message.
            bool fIsSuccess = false;
            nOutPutCount = 0;
            int nRegistryValue = 0;
            // The same three registry flags as in GetSqlSentenceData are read again here, with the
            // same rule that only a value of 1 turns one on.
            if (CRegistry.GetLocalMachineValue("SOFTWARE\\FENTEREX\\DataNature Smart Server\\4.0.0.0\\", "ConnectOdbcType", out nRegistryValue) && 1 == nRegistryValue)
            {
                sODBCConnectInfo.ConnectType = EConnectType.ODBC_Win32;
            }
            bool fUseDateFormat = false;
            if (CRegistry.GetLocalMachineValue("SOFTWARE\\FENTEREX\\DataNature Smart Server\\4.0.0.0\\", "UseDneDateFormat", out nRegistryValue) && nRegistryValue == 1)
            {
                fUseDateFormat = true;
            }
            bool fUseLimitLength = false;
            if (CRegistry.GetLocalMachineValue("SOFTWARE\\FENTEREX\\DataNature Smart Server\\4.0.0.0\\", "UseDneLimitLength", out nRegistryValue) && nRegistryValue == 1)
            {
                fUseLimitLength = true;
            }

            CAdonetODBC cODBCAccess = new CAdonetODBC(sODBCConnectInfo);
            using (CProgressDialog cProgressDialog = new CProgressDialog())
            {
                cProgressDialog.ProcessContents = STR_INQUIRY_SQL_SENTENCE;
                cProgressDialog.Style = ProgressBarStyle.Marquee;
                cProgressDialog.Visible = CDBAException.ActionMode != CDBAException.EActionMode.TASK_SCHEDULE;
                cProgressDialog.Show();
                // Setting TopMost to false and then back to true after Show re-applies the topmost
                // state, so the dialog comes above other windows.
                cProgressDialog.TopMost = false;
                cProgressDialog.TopMost = true;

                cODBCAccess.OpenConnection();

                // SQL文を別スレッドで発行する
                SqlPublication dSqlPublication = new SqlPublication(SQLPublicationForMultiThread);
                IAsyncResult iAsyncResult = dSqlPublication.BeginInvoke(cODBCAccess, SqlSentence, null, null);
                // Unlike GetSqlSentenceData, this wait loop calls DoEvents back to back with no
                // sleep. The do form pumps messages at least once before the first test.
                do
                {
                    Application.DoEvents();
                } while (!iAsyncResult.IsCompleted && !cProgressDialog.IsCancel);
                // A cancel while the statement runs closes the connection and returns false before
                // the file is opened, so nothing is created or written and nOutPutCount stays 0.
                if (cProgressDialog.IsCancel)
                {
                    cODBCAccess.CloseConnection();
                    return fIsSuccess;
                }
                dSqlPublication.EndInvoke(iAsyncResult);

                cProgressDialog.ProcessContents = STR_SHOW_PREVIEW_MESSAGE;
                // The CSV writer is disposed at the end of this block, after the final write
                // below.
                using (CCsvOutputMngr cCsvOutputMngr = new CCsvOutputMngr())
                {
                    if (!cCsvOutputMngr.OpenFile(OutPutFilePath))
                    {
                        StringBuilder sbErrorMsg = new StringBuilder(1024);
                        cCsvOutputMngr.GetErrorMsg(sbErrorMsg);
                        throw new CDBAException(sbErrorMsg.ToString(), string.Empty);
                    }

                    StringBuilder sbOutPutData = new StringBuilder();

                    // 項目名を取得する
                    List<string> FieldNameList = new List<string>();
                    if (0 < ItemName.Count)
                    {
                        FieldNameList = ItemName;
                    }
                    else
                    {
                        cODBCAccess.GetFieldName(FieldNameList);
                    }
                    // Blank headers get COLUMN names as in GetSqlSentenceData, but duplicate names
                    // are not padded here. Names are joined with commas after escaping, so headers
                    // a,b and c give "a,b",c.
                    for (int nFieldIndex = 0; nFieldIndex < FieldNameList.Count; nFieldIndex++)
                    {
                        if (FieldNameList[nFieldIndex].Length == 0)
                        {
                            int nColumnNo = 1;
                            while (FieldNameList.Contains(STR_COLUMN + nColumnNo.ToString()))
                            {
                                nColumnNo++;
                            }
                            FieldNameList[nFieldIndex] = STR_COLUMN + nColumnNo.ToString();
                        }
                        if (nFieldIndex != 0)
                        {
                            sbOutPutData.Append(STR_CONMA);
                        }
                        sbOutPutData.Append(GetCsvRegularData(FieldNameList[nFieldIndex]));
                    }
                    sbOutPutData.Append(STR_CRLF);
                    // The header line is the first counted line, so nOutPutCount is 1 before any
                    // data row.
                    nOutPutCount = nOutPutCount + 1;

                    // 行データを出力する
                    List<object> RowDataList = new List<object>();
                    for (int nRowIndex = 0; nRowIndex < nDataCount && cODBCAccess.GetNextRowDBData(RowDataList); nRowIndex++)
                    {
                        // The cancel test runs after GetNextRowDBData has already read the next
                        // row, so that row is dropped. Rows built earlier still reach the file
                        // through the final write below.
                        if (cProgressDialog.IsCancel)
                        {
                            break;
                        }
                        for (int nColIndex = 0; nColIndex < RowDataList.Count; nColIndex++)
                        {
                            if (nColIndex != 0)
                            {
                                sbOutPutData.Append(STR_CONMA);
                            }
                            string ColumnData = string.Empty;
                            // DBNull becomes an empty, unquoted field, so a null between two
                            // values shows as two adjacent commas.
                            if (DBNull.Value != RowDataList[nColIndex])
                            {
                                if (RowDataList[nColIndex].GetType().Equals(typeof(DateTime)) && fUseDateFormat)
                                {
                                    ColumnData = ((DateTime)RowDataList[nColIndex]).ToString("yyyy-MM-dd HH:mm:ss").Replace(CHAR_NULL, CHAR_SPACE);
                                }
                                else if (RowDataList[nColIndex].GetType().Equals(typeof(string)))
                                {
                                    // The wave dash swap happens before the byte cut, so the cut
                                    // is measured on the replaced text. Unlike the DataTable path,
                                    // strings enter this branch whatever the length flag says.
                                    ColumnData = RowDataList[nColIndex].ToString();
                                    if (sODBCConnectInfo.ConnectType == EConnectType.Oracle)
                                    {
                                        ColumnData = ColumnData.Replace(CHAR_WAVE_DASH, CHAR_FULLWIDTH_TILDE);
                                    }
                                    if (fUseLimitLength)
                                    {
                                        ColumnData = GetCutByteUnite(ColumnData, FieldData_LimittedLength).Replace(CHAR_NULL, CHAR_SPACE);
                                    }
                                    else
                                    {
                                        ColumnData = ColumnData.Replace(CHAR_NULL, CHAR_SPACE);
                                    }
                                }
                                else
                                {
                                    ColumnData = RowDataList[nColIndex].ToString().Replace(CHAR_NULL, CHAR_SPACE);
                                }
                            }
                            sbOutPutData.Append(GetCsvRegularData(ColumnData));
                        }
                        sbOutPutData.Append(STR_CRLF);

                        // 一定量を超えたらファイルに書き出す
                        if (32000 < sbOutPutData.Length)
                        {
                            // The buffer is written once it passes 32000 characters, and always
                            // after a whole line, so a line is never split across writes. Setting
                            // Length to 0 empties the builder for reuse.
                            if (!cCsvOutputMngr.WriteBlockData(sbOutPutData.ToString()))
                            {
                                StringBuilder sbErrorMsg = new StringBuilder(1024);
                                cCsvOutputMngr.GetErrorMsg(sbErrorMsg);
                                throw new CDBAException(sbErrorMsg.ToString(), string.Empty);
                            }
                            sbOutPutData.Length = 0;
                        }
                        nOutPutCount = nOutPutCount + 1;
                    }
                    // This last write runs both on a normal end and after a cancel break, so a
                    // cancelled export leaves a partial file holding the lines built so far.
                    if (!cCsvOutputMngr.WriteBlockData(sbOutPutData.ToString()))
                    {
                        StringBuilder sbErrorMsg = new StringBuilder(1024);
                        cCsvOutputMngr.GetErrorMsg(sbErrorMsg);
                        throw new CDBAException(sbErrorMsg.ToString(), string.Empty);
                    }
                    sbOutPutData.Length = 0;
                }
                // Write failures throw before this point, so reaching it without a cancel means
                // every write succeeded.
                if (!cProgressDialog.IsCancel)
                {
                    fIsSuccess = true;
                }
            }
            Application.DoEvents();
            // The connection is closed only after the dialog has been disposed.
            cODBCAccess.CloseConnection();
            return fIsSuccess;
        }

        // CSV形式の項目データに変換する
        public static string GetCsvRegularData(string CsvColData)
        {
            // Quotes a field only when it holds a double quote, comma, CR or LF. CRLF pairs first
            // become a single space, so only a lone CR or LF still forces quoting. For example,
            // a,b gives "a,b", say "hi" gives "say ""hi""", and x CRLF y gives x y unquoted.
            // CsvColData must not be null.
            bool fIsExistDoubleQuote = false;
            if (-1 < CsvColData.IndexOf(STR_DOUBLE_QUOTE[0]))
            {
                fIsExistDoubleQuote = true;
            }
            if (CsvColData.Contains(STR_CRLF))
            {
                CsvColData = CsvColData.Replace(STR_CRLF, STR_SPACE);
            }
            if (fIsExistDoubleQuote ||
                -1 < CsvColData.IndexOf(STR_CONMA[0]) ||
                -1 < CsvColData.IndexOf(STR_CR[0]) ||
                -1 < CsvColData.IndexOf(STR_LF[0]))
            {
                // Inner quotes are doubled before wrapping, so the outer quotes added next are not
                // doubled.
                if (fIsExistDoubleQuote)
                {
                    CsvColData = CsvColData.Replace(STR_DOUBLE_QUOTE, STR_DOUBLE_DOUBLE_QUOTE);
                }
                CsvColData = STR_DOUBLE_QUOTE + CsvColData + STR_DOUBLE_QUOTE;
            }
            return CsvColData;
        }

        // デバッグモードかどうか
        public static bool IsDebugMode()
        {
            // True when a file named by STR_SECRET_DEBUG_FILE_NAME exists directly in the dba
            // folder. The check runs on every call, so adding or deleting the file takes effect at
            // once.
            bool fIsDebugMode = false;
            if (File.Exists(Path.Combine(GetDataSourceInformationDirectoryPath(), STR_SECRET_DEBUG_FILE_NAME)))
            {
                fIsDebugMode = true;
            }
            return fIsDebugMode;
        }

        // SQLデバッグ画面を表示する
        public static void ShowSQLDebugView(string strSQLSentence)
        {
            // ShowDialog blocks the caller until the window closes.
            CSQLDebugFrm cSQLDebugFrm = new CSQLDebugFrm(strSQLSentence);
            cSQLDebugFrm.ShowDialog();
        }

        // データソース情報ファイルのパスを取得する
        public static string GetDataSourceInformationFilePath(string DataSourceName)
        {
            // Each path helper creates its folder when it is missing, so calling one has the side
            // effect of creating the dba folder and any parents under SystemDirectory.
            // DataSourceName is used verbatim as the file name before .xml.
            string DirectoryPath = GetDataSourceInformationDirectoryPath();
            if (!Directory.Exists(DirectoryPath))
            {
                Directory.CreateDirectory(DirectoryPath);
            }
            return Path.Combine(DirectoryPath, DataSourceName + XML_FILE_EXT);
        }

        // システム情報ファイルのパスを取得する
        public static string GetSystemInformationFilePath()
        {
            // System information and filter words share the SystemInfo subfolder of the dba
            // folder.
            string DirectoryPath = Path.Combine(GetDataSourceInformationDirectoryPath(), STR_SYSTEM_INFO);
            if (!Directory.Exists(DirectoryPath))
            {
                Directory.CreateDirectory(DirectoryPath);
            }
            return Path.Combine(DirectoryPath, STR_SYSTEM_INFO + XML_FILE_EXT);
        }

        // ユーザ定義属性ファイルのパスを取得する
        public static string GetUserDefineAtrFilePath()
        {
            string DirectoryPath = GetDataSourceInformationDirectoryPath();
            if (!Directory.Exists(DirectoryPath))
            {
                Directory.CreateDirectory(DirectoryPath);
            }
            return Path.Combine(DirectoryPath, STR_USER_DEFINE_ATR + TXT_FILE_EXT);
        }

        // フィルタワードファイルのパスを取得する
        public static string GetFilterWordFilePath()
        {
            string DirectoryPath = Path.Combine(GetDataSourceInformationDirectoryPath(), STR_SYSTEM_INFO);
            if (!Directory.Exists(DirectoryPath))
            {
                Directory.CreateDirectory(DirectoryPath);
            }
            return Path.Combine(DirectoryPath, STR_FILTER_WORD + XML_FILE_EXT);
        }

        // データソース情報ディレクトリのパスを取得する
        public static string GetDataSourceInformationDirectoryPath()
        {
            // With SystemDirectory set to X this returns X\Info\dba. With the default empty string
            // it returns the relative path Info\dba, which resolves against the current directory.
            return Path.Combine(Path.Combine(SystemDirectory, STR_INFO_FOLDER_NAME), STR_DBA_FOLDER_NAME);
        }

        // 検索ダイアログを表示する
        public static void ShowSearchDialog(Form form, CReplaceDlg.Search delegateSearch)
        {
            // The search and replace dialogs exclude each other: the other one is closed first,
            // and the single instance comes from Instance. Show, with the form as owner, runs only
            // when the dialog is hidden, so repeated calls do not show it twice.
            CReplaceDlg.ReplaceDlgClose();
            CSearchDlg cSearchDlg = CSearchDlg.Instance(delegateSearch);
            if (!cSearchDlg.Visible)
            {
                cSearchDlg.Show(form);
            }
        }

        // 置換ダイアログを表示する
        public static void ShowReplaceDialog(Form form, CReplaceDlg.Search delegateSearch, CReplaceDlg.Replace delegateReplace, CReplaceDlg.AllReplace delegateAllReplace)
        {
            // Mirror of ShowSearchDialog with the roles of the two dialogs swapped.
            CSearchDlg.SearchDlgClose();
            CReplaceDlg cReplaceDlg = CReplaceDlg.Instance(delegateSearch, delegateReplace, delegateAllReplace);
            if (!cReplaceDlg.Visible)
            {
                cReplaceDlg.Show(form);
            }
        }

        // カラムタイプからidentityを取り除く
        public static string GetRemoveIdentity(string ColumnType)
        {
            // Cuts the type text at the first () identity, or failing that at the first identity,
            // then trims: int identity gives int and int() identity gives int. The match is
            // case-sensitive. A match at position 0 leaves the text unchanged, as does no match.
            string RemovedColumnType = ColumnType;
            int nIdentityIndex = ColumnType.IndexOf(STR_IDENTITY_PARENTH);
            if (nIdentityIndex < 0)
            {
                nIdentityIndex = ColumnType.IndexOf(STR_IDENTITY);
            }
            if (0 < nIdentityIndex && 0 < ColumnType.Length)
            {
                RemovedColumnType = ColumnType.Remove(nIdentityIndex, ColumnType.Length - nIdentityIndex).Trim();
            }
            return RemovedColumnType;
        }

        // カラムデータ一覧を表示し、選択されたデータを取得する
        public static string ShowColumnData(CShowColumnContentsFrm.SColumnContentsInfo sColumnContentsInfo)
        {
            // Queries up to MAX_COLUMN_DATA_ROW values of one column, shows them in a picker, and
            // returns the chosen value as a SQL literal padded with spaces. The result stays null
            // when the query fails or is cancelled, finds no rows, or the picker closes without
            // OK.
            string SelectedData = null;
            try
            {
                string ColumnName;
                string TableName;
                if (sColumnContentsInfo.fIsExistSchemaName)
                {
                    // Column and table names are wrapped in the DBMS quote character:
                    // schema.table.column and schema.table when a schema exists, table.column and
                    // table otherwise.
                    ColumnName = string.Format(SELECT_COLUMN, sColumnContentsInfo.SchemaName, sColumnContentsInfo.TableName, sColumnContentsInfo.ColumnName, sColumnContentsInfo.IcDBMS.Quotation);
                    TableName = string.Format(SELECT_TABLE, sColumnContentsInfo.SchemaName, sColumnContentsInfo.TableName, sColumnContentsInfo.IcDBMS.Quotation);
                }
                else
                {
                    ColumnName = string.Format(SELECT_COLUMN_NOSCHEMA, sColumnContentsInfo.TableName, sColumnContentsInfo.ColumnName, sColumnContentsInfo.IcDBMS.Quotation);
                    TableName = string.Format(SELECT_TABLE_NOSCHEMA, sColumnContentsInfo.TableName, sColumnContentsInfo.IcDBMS.Quotation);
                    // For the TEXT DBMS the table is a file name, and the part before its first
                    // dot becomes an alias. With quote q and sales.csv, the FROM part is
                    // qsales.csvq qsalesq and the column is qsalesq.qCq. A name like a.b.csv gets
                    // the alias a.
                    if (sColumnContentsInfo.IcDBMS.DBMSName == EDBType.TEXT.ToString())
                    {
                        // テキストの場合はファイル名の拡張子を除いた名前を別名にする
                        string[] FileNameParts = sColumnContentsInfo.TableName.Split(new char[] { '.' });
                        ColumnName = string.Format(SELECT_COLUMN_NOSCHEMA, FileNameParts[0], sColumnContentsInfo.ColumnName, sColumnContentsInfo.IcDBMS.Quotation);
                        TableName = string.Format(SELECT_TABLE_NOSCHEMA_TEXT, sColumnContentsInfo.TableName, sColumnContentsInfo.IcDBMS.Quotation, FileNameParts[0]);
                    }
                }
                // DISTINCT is added only when IcDBMS.CanDistinct accepts the column's attribute
                // name; without it, repeated values can take up the row limit.
                if (sColumnContentsInfo.IcDBMS.CanDistinct(sColumnContentsInfo.ColumnAttrName))
                {
                    ColumnName = string.Format(DISTINCT, ColumnName);
                }
                string SqlSentence = string.Format(SQL_CONTTENTS, ColumnName, TableName);
                DataTable dtColumnData = new DataTable();
                // The empty item list makes GetSqlSentenceData use the driver's field names, and
                // STR_GET_COLUMN_NAME is the waiting text shown meanwhile.
                if (GetSqlSentenceData(SqlSentence, MAX_COLUMN_DATA_ROW, STR_GET_COLUMN_NAME, sColumnContentsInfo.sODBCConnectInfo, dtColumnData, new List<string>()))
                {
                    if (0 < dtColumnData.Rows.Count)
                    {
                        using (CShowColumnContentsFrm cShowColumnContentsFrm = new CShowColumnContentsFrm(sColumnContentsInfo, dtColumnData))
                        {
                            if (DialogResult.OK == cShowColumnContentsFrm.ShowDialog())
                            {
                                SelectedData = cShowColumnContentsFrm.GetSelectedColumnData();
                                // When IcDBMS.IsBit reports a bit column, the value becomes 1 or 0
                                // through bool.TryParse, so True gives 1 and any unparsable text
                                // gives 0. Numeric columns stay as selected, and the remaining
                                // types are handled below.
                                if (sColumnContentsInfo.IcDBMS.IsBit(sColumnContentsInfo.ColumnAttrName))
                                {
                                    bool fBitValue;
                                    bool.TryParse(SelectedData, out fBitValue);
                                    if (fBitValue)
                                    {
                                        SelectedData = "1";
                                    }
                                    else
                                    {
                                        SelectedData = "0";
                                    }
                                }
                                else if (sColumnContentsInfo.eColumnType != CShowColumnContentsFrm.EColumnType.NUMERIC)
                                {
                                    if (sColumnContentsInfo.eColumnType == CShowColumnContentsFrm.EColumnType.DATE)
                                    {
                                        // Values of ten characters or more are read as year at
                                        // positions 0 to 3, month at 5 to 6 and day at 8 to 9, the
                                        // yyyy-MM-dd layout. The three integers go to
                                        // GetYYYYMMDDPeriodString, and shorter values pass through
                                        // unchanged. Non-digits at those positions make int.Parse
                                        // throw, which the catch below reports as a message.
                                        if (10 <= SelectedData.Length)
                                        {
                                            string Year = SelectedData.Substring(0, 4);
                                            string Month = SelectedData.Substring(5, 2);
                                            string Day = SelectedData.Substring(8, 2);
                                            SelectedData = sColumnContentsInfo.IcDBMS.GetYYYYMMDDPeriodString(int.Parse(Year), int.Parse(Month), int.Parse(Day));
                                        }
                                    }
                                    else if (sColumnContentsInfo.eColumnType == CShowColumnContentsFrm.EColumnType.ETC)
                                    {
                                        // For these types, numeric text stays bare and other text
                                        // is quoted with inner single quotes doubled, so 12.5
                                        // stays 12.5 and O'Brien becomes 'O''Brien'.
                                        double dNumericValue;
                                        if (!double.TryParse(SelectedData, out dNumericValue))
                                        {
                                            SelectedData = STR_SINGLE_QUOTE + SelectedData.Replace(STR_SINGLE_QUOTE, STR_SINGLE_QUOTE + STR_SINGLE_QUOTE) + STR_SINGLE_QUOTE;
                                        }
                                    }
                                    else
                                    {
                                        // Every other type, text columns included, is always
                                        // quoted, so 123 becomes '123'.
                                        SelectedData = STR_SINGLE_QUOTE + SelectedData.Replace(STR_SINGLE_QUOTE, STR_SINGLE_QUOTE + STR_SINGLE_QUOTE) + STR_SINGLE_QUOTE;
                                    }
                                }
                                // The literal is framed by single spaces, so abc selected from a
                                // text column becomes a space, then 'abc', then a space.
                                SelectedData = STR_SPACE + SelectedData + STR_SPACE;
                            }
                        }
                    }
                    else
                    {
                        // An empty result shows an information message with the asterisk icon
                        // instead of an empty picker.
                        new CDBAException(STR_NONE_COLUMN_DATA, DATA_EXTRACT_DEFINITION) { IconType = MessageBoxIcon.Asterisk }.OutPutMessage();
                    }
                }
            }
            catch (CDBAException cDBAException)
            {
                // CDBAException messages are shown as they are. Any other exception is wrapped
                // with the extraction settings screen name as caption and the original exception
                // attached.
                cDBAException.OutPutMessage();
            }
            catch (Exception ex)
            {
                new CDBAException(ex.Message, DATA_EXTRACT_DEFINITION) { Exception = ex }.OutPutMessage();
            }
            return SelectedData;
        }

        // インデックス情報を表示する
        public static void ShowIndexInfo(string SchemaName, string TableName, bool fIsExistSchemaName, SODBCConnectInfo sODBCConnectInfo)
        {
            // The finally closes the connection even when opening fails. A false
            // fIsExistSchemaName passes a null schema to GetIndexsInfo, and the result feeds a
            // modal form that is disposed on return.
            CAdonetODBC cODBCAccess = new CAdonetODBC(sODBCConnectInfo);
            try
            {
                cODBCAccess.OpenConnection();
                if (!fIsExistSchemaName)
                {
                    SchemaName = null;
                }
                using (CIndexInfoFrm cIndexInfoFrm = new CIndexInfoFrm(cODBCAccess.GetIndexsInfo(SchemaName, TableName)))
                {
                    cIndexInfoFrm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                new CDBAException(ex.Message, DATA_EXTRACT_DEFINITION) { Exception = ex }.OutPutMessage();
            }
            finally
            {
                cODBCAccess.CloseConnection();
            }
        }

        // データグリッドビューの行ヘッダに行番号を描画する
        public static void SetDataGridViewRowNo(DataGridView datagridview, DataGridViewRowPostPaintEventArgs e)
        {
            // Intended for a RowPostPaint handler. It draws the 1-based row number (row 0 shows
            // 1), right-aligned and vertically centred in the row header. The width is reduced by
            // 4 pixels, leaving a 4-pixel margin on the right.
            Rectangle rectHeader = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, datagridview.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), datagridview.RowHeadersDefaultCellStyle.Font, rectHeader, datagridview.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }

        // リストビューの項目を入れ替える
        public static void SwapListViewItem(ListView TargetListView, int nSwapFirstIndex, int nSwapSecondIndex)
        {
            // Swaps two items in place. The larger index is removed first, so the smaller index
            // still points at the right item. With A, B, C, D and indices 1 and 3: D comes out,
            // then B, leaving A, C; D goes in at 1 and B at 3, giving A, D, C, B. Any index out of
            // range makes the call do nothing.
            if (nSwapFirstIndex == nSwapSecondIndex)
            {
                return;
            }
            int nLargeIndex = nSwapFirstIndex;
            int nSmallIndex = nSwapSecondIndex;
            if (nSwapFirstIndex < nSwapSecondIndex)
            {
                nLargeIndex = nSwapSecondIndex;
                nSmallIndex = nSwapFirstIndex;
            }
            if (0 <= nSmallIndex && nLargeIndex < TargetListView.Items.Count)
            {
                ListViewItem LargeItem = TargetListView.Items[nLargeIndex];
                TargetListView.Items[nLargeIndex].Remove();
                ListViewItem SmallItem = TargetListView.Items[nSmallIndex];
                TargetListView.Items[nSmallIndex].Remove();
                TargetListView.Items.Insert(nSmallIndex, LargeItem);
                TargetListView.Items.Insert(nLargeIndex, SmallItem);
            }
        }

        // 中央に配置する位置を取得する
        public static Point GetCenterPosition(Size ParentSize, Size ChildSize)
        {
            // Integer division centres the child: a parent of 800 by 600 and a child of 200 by 100
            // give (300, 250). An odd gap rounds toward zero, and a child larger than its parent
            // gives negative coordinates.
            return new Point((ParentSize.Width - ChildSize.Width) / 2, (ParentSize.Height - ChildSize.Height) / 2);
        }

        // 指定した名前のスキーマノードを展開する
        public static TreeNode OpenSchemaNodeOfTargetName(TreeView OpenTreeView, string TargetName)
        {
            // Compares only the texts of top-level nodes, ignoring case. Every match is expanded
            // and the last one is returned; a null name or no match returns null.
            TreeNode OpenedNode = null;
            if (TargetName != null)
            {
                foreach (TreeNode vNode in OpenTreeView.Nodes)
                {
                    if (string.Compare(vNode.Text, TargetName, true) == 0)
                    {
                        vNode.Expand();
                        OpenedNode = vNode;
                    }
                }
            }
            return OpenedNode;
        }

        // 文字列を指定したバイト数で切り取る(全角文字の途中では切らない)
        public static string GetCutByteUnite(string stringValue, int nByteCnt)
        {
            // Cuts text to at most nByteCnt Shift_JIS bytes without splitting a double-byte
            // character. It decodes one byte more than the limit and drops the last resulting
            // character. aあb is 4 bytes, so with limit 3 the 4 bytes decode to aあb and dropping b
            // leaves aあ at 3 bytes. abあ with limit 3 decodes to abあ and leaves ab at 2 bytes. Text
            // within the limit is returned unchanged.
            Encoding encShiftJis = Encoding.GetEncoding(SHIFT_JIS_ENCODING);
            byte[] ValueBytes = encShiftJis.GetBytes(stringValue);
            string CutValue;
            if (nByteCnt < ValueBytes.Length)
            {
                CutValue = encShiftJis.GetString(ValueBytes, 0, nByteCnt + 1);
                CutValue = CutValue.Remove(CutValue.Length - 1);
            }
            else
            {
                CutValue = stringValue;
            }
            return CutValue;
        }

        // 接続情報を保存する
        public static void SaveConnectInfo(SODBCConnectInfo sODBCConnectInfo)
        {
            // Failures while writing are ignored, but GetSystemInformationFilePath runs before the
            // try, so an error creating its folder still propagates.
            string FilePath = GetSystemInformationFilePath();
            try
            {
                CSystemInformationFile.WriteConnectInformation(FilePath, sODBCConnectInfo);
            }
            catch
            {
            }
        }

        // メモリ情報を取得する
        public static string GetMemoryInfo()
        {
            // Produces six label:value lines joined by CRLF, in the order physical memory, paging
            // file, then virtual memory, each total before its free amount. This order differs
            // from the order of the out parameters.
            int TotalPhysical, AvailPhysical, TotalVirtual, AvailVirtual, TotalPageFile, AvailPageFile;
            SCSupportSystemInfo.GetMemorySize(out TotalPhysical, out AvailPhysical, out TotalVirtual, out AvailVirtual, out TotalPageFile, out AvailPageFile);
            return string.Format("{0}:{1}\r\n{2}:{3}\r\n{4}:{5}\r\n{6}:{7}\r\n{8}:{9}\r\n{10}:{11}",
                "物理メモリの容量", TotalPhysical,
                "物理メモリの空き容量", AvailPhysical,
                "ページングファイルサイズ", TotalPageFile,
                "ページングファイルの空きサイズ", AvailPageFile,
                "仮想メモリの容量", TotalVirtual,
                "仮想メモリの空き容量", AvailVirtual);
        }

        // DBMS名からデータベースの種類を取得する
        public static EDBType GetDBType(string DBName)
        {
            // Names are compared ignoring case, and the first match wins. DB2 is matched by its
            // prefix only, and anything unrecognised gives ETC.
            EDBType eDBType = EDBType.ETC;
            if (string.Compare(SQLSERVER, DBName, true) == 0)
            {
                eDBType = EDBType.SQL_SERVER;
            }
            else if (string.Compare(ORACLE, DBName, true) == 0)
            {
                eDBType = EDBType.ORACLE;
            }
            else if (string.Compare(DB2, 0, DBName, 0, DB2.Length, true) == 0)
            {
                eDBType = EDBType.DB2;
            }
            else if (string.Compare(ACCESS, DBName, true) == 0)
            {
                eDBType = EDBType.ACCESS;
            }
            // MariaDB's ODBC driver names the product "MariaDB"; it speaks the MySQL dialect.
            else if (string.Compare(MYSQL, DBName, true) == 0 || string.Compare("MariaDB", DBName, true) == 0)
            {
                eDBType = EDBType.MYSQL;
            }
            else if (string.Compare(POSTGRES, DBName, true) == 0)
            {
                eDBType = EDBType.POSTGRES;
            }
            else if (string.Compare(TEXT, DBName, true) == 0)
            {
                eDBType = EDBType.TEXT;
            }
            else
            {
                eDBType = EDBType.ETC;
            }
            return eDBType;
        }

        // 数値でない値をSQLの文字列項目に変換する
        public static string ConvertSQLItem(string Value)
        {
            // Text already wrapped in single quotes, or text that parses as a double, is left as
            // it is. Anything else is quoted with inner quotes doubled, so O'Brien becomes
            // 'O''Brien' while 42 and 'x' stay. Parsing follows the current culture's number
            // format.
            if (!Value.StartsWith(STR_SINGLE_QUOTE) || !Value.EndsWith(STR_SINGLE_QUOTE))
            {
                double dNumericValue;
                if (!double.TryParse(Value, out dNumericValue))
                {
                    Value = STR_SINGLE_QUOTE + Value.Replace(STR_SINGLE_QUOTE, STR_SINGLE_QUOTE + STR_SINGLE_QUOTE) + STR_SINGLE_QUOTE;
                }
            }
            return Value;
        }

        // SQLの文字列項目を通常の文字列に変換する
        public static string ConvertSQLItem2StringItem(string Value)
        {
            // Inverse of ConvertSQLItem for quoted text: 'O''Brien' becomes O'Brien. A lone quote
            // is left alone because at least two characters are required, and unquoted text is
            // returned unchanged.
            if (2 <= Value.Length && Value.StartsWith(STR_SINGLE_QUOTE) && Value.EndsWith(STR_SINGLE_QUOTE))
            {
                Value = Value.Remove(Value.Length - 1);
                Value = Value.Remove(0, 1);
                Value = Value.Replace(STR_SINGLE_QUOTE + STR_SINGLE_QUOTE, STR_SINGLE_QUOTE);
            }
            return Value;
        }

        // bool値を文字列に変換する
        public static string BoolValueToString(bool fValue)
        {
            if (fValue)
            {
                return SMALL_TRUE;
            }
            return SMALL_FALSE;
        }

        // 文字列をbool値に変換する
        public static bool StringtoBoolValue(string Value)
        {
            // Only null, false and FALSE give false; every other text, including False with a
            // capital F, gives true.
            bool fValue = true;
            if (Value == null)
            {
                fValue = false;
            }
            else if (SMALL_FALSE == Value || LARGE_FALSE == Value)
            {
                fValue = false;
            }
            return fValue;
        }

        // 表示状態の文字列を取得する
        public static string GetShowStateString(bool fShowState)
        {
            if (!fShowState)
            {
                return NOT_SHOW_STATE;
            }
            return SHOW_STATE;
        }

        // 表示状態の文字列からbool値を取得する
        public static bool GetShowStateBoolean(string Value)
        {
            bool fShowState = true;
            if (NOT_SHOW_STATE == Value)
            {
                fShowState = false;
            }
            return fShowState;
        }

        // 結合条件の表示文字列を取得する
        public static string GetBindConditionString(EJoinType eJoinType)
        {
            // ERROR and any unlisted value display as the equal join, so converting the label back
            // through GetBindConditionType yields EQUAL, not ERROR.
            string BindConditionString;
            switch (eJoinType)
            {
                case EJoinType.EQUAL:
                    BindConditionString = STR_EQUAL_JOINTYPE;
                    break;
                case EJoinType.RIGHT:
                    BindConditionString = STR_RIGHT_JOINTYPE;
                    break;
                case EJoinType.LEFT:
                    BindConditionString = STR_LEFT_JOINTYPE;
                    break;
                case EJoinType.COMP:
                    BindConditionString = STR_COMP_JOINTYPE;
                    break;
                default:
                    BindConditionString = STR_EQUAL_JOINTYPE;
                    break;
            }
            return BindConditionString;
        }

        // 結合条件のSQL文字列を取得する
        public static string GetJoinConditionStringOfSQL(EJoinType eJoinType)
        {
            string JoinConditionString;
            switch (eJoinType)
            {
                case EJoinType.EQUAL:
                    JoinConditionString = STR_SQL_EQUAL_JOINTYPE;
                    break;
                case EJoinType.RIGHT:
                    JoinConditionString = STR_SQL_RIGHT_JOINTYPE;
                    break;
                case EJoinType.LEFT:
                    JoinConditionString = STR_SQL_LEFT_JOINTYPE;
                    break;
                case EJoinType.COMP:
                    JoinConditionString = STR_SQL_COMP_JOINTYPE;
                    break;
                default:
                    JoinConditionString = STR_SQL_EQUAL_JOINTYPE;
                    break;
            }
            return JoinConditionString;
        }

        // 結合条件の表示文字列から結合条件を取得する
        public static EJoinType GetBindConditionType(string BindConditionString)
        {
            // Exact, case-sensitive comparisons against the four join labels. Any other text, null
            // included, gives ERROR.
            EJoinType eJoinType;
            if (string.Compare(BindConditionString, STR_EQUAL_JOINTYPE) == 0)
            {
                eJoinType = EJoinType.EQUAL;
            }
            else if (string.Compare(BindConditionString, STR_RIGHT_JOINTYPE) == 0)
            {
                eJoinType = EJoinType.RIGHT;
            }
            else if (string.Compare(BindConditionString, STR_LEFT_JOINTYPE) == 0)
            {
                eJoinType = EJoinType.LEFT;
            }
            else if (string.Compare(BindConditionString, STR_COMP_JOINTYPE) == 0)
            {
                eJoinType = EJoinType.COMP;
            }
            else
            {
                eJoinType = EJoinType.ERROR;
            }
            return eJoinType;
        }

        // 集計方法の表示文字列を取得する
        public static string GetTotalMethodString(ETotalMethod eTotalMethod)
        {
            // Every member has a label; the default only catches values outside the enum and gives
            // the none label.
            string TotalMethodString;
            switch (eTotalMethod)
            {
                case ETotalMethod.NONE:
                    TotalMethodString = STR_TOTAL_NONE;
                    break;
                case ETotalMethod.COUNT:
                    TotalMethodString = STR_TOTAL_COUNT;
                    break;
                case ETotalMethod.AVERAGE:
                    TotalMethodString = STR_TOTAL_AVERAGE;
                    break;
                case ETotalMethod.MAXIMUM:
                    TotalMethodString = STR_TOTAL_MAXIMUM;
                    break;
                case ETotalMethod.MINIMUM:
                    TotalMethodString = STR_TOTAL_MINIMUM;
                    break;
                case ETotalMethod.SUM:
                    TotalMethodString = STR_TOTAL_SUM;
                    break;
                default:
                    TotalMethodString = STR_TOTAL_NONE;
                    break;
            }
            return TotalMethodString;
        }

        // 集計方法の表示文字列から集計方法を取得する
        public static ETotalMethod GetTotalMethodType(string TotalMethodString)
        {
            // The none label is not tested because it falls through to NONE along with any unknown
            // text.
            ETotalMethod eTotalMethod;
            if (string.Compare(TotalMethodString, STR_TOTAL_COUNT) == 0)
            {
                eTotalMethod = ETotalMethod.COUNT;
            }
            else if (string.Compare(TotalMethodString, STR_TOTAL_AVERAGE) == 0)
            {
                eTotalMethod = ETotalMethod.AVERAGE;
            }
            else if (string.Compare(TotalMethodString, STR_TOTAL_MAXIMUM) == 0)
            {
                eTotalMethod = ETotalMethod.MAXIMUM;
            }
            else if (string.Compare(TotalMethodString, STR_TOTAL_MINIMUM) == 0)
            {
                eTotalMethod = ETotalMethod.MINIMUM;
            }
            else if (string.Compare(TotalMethodString, STR_TOTAL_SUM) == 0)
            {
                eTotalMethod = ETotalMethod.SUM;
            }
            else
            {
                eTotalMethod = ETotalMethod.NONE;
            }
            return eTotalMethod;
        }

        // 並び順の表示文字列を取得する
        public static string GetSortOrderString(ESortOrder eSortOrder)
        {
            string SortOrderString;
            switch (eSortOrder)
            {
                case ESortOrder.NONE:
                    SortOrderString = STR_SORTORDER_NONE;
                    break;
                case ESortOrder.ASCEND:
                    SortOrderString = STR_SORTORDER_ASCEND;
                    break;
                case ESortOrder.DESCEND:
                    SortOrderString = STR_SORTORDER_DESCEND;
                    break;
                default:
                    SortOrderString = STR_SORTORDER_NONE;
                    break;
            }
            return SortOrderString;
        }

        // 並び順の表示文字列から並び順を取得する
        public static ESortOrder GetSortOrderType(string SortOrderString)
        {
            // Only the ascend and descend labels are recognised; the none label and anything else
            // give NONE.
            ESortOrder eSortOrder;
            if (string.Compare(SortOrderString, STR_SORTORDER_ASCEND) == 0)
            {
                eSortOrder = ESortOrder.ASCEND;
            }
            else if (string.Compare(SortOrderString, STR_SORTORDER_DESCEND) == 0)
            {
                eSortOrder = ESortOrder.DESCEND;
            }
            else
            {
                eSortOrder = ESortOrder.NONE;
            }
            return eSortOrder;
        }

        // 画面名称からフォーム表示状態を取得する
        public static EFormType GetFormType(string FormTypeString)
        {
            // Compares against the current screen name fields. Unknown text gives STEP1, the same
            // result as the first screen's own name.
            EFormType eFormType = EFormType.STEP1;
            if (TABLE_SELECT_FORM == FormTypeString)
            {
                eFormType = EFormType.STEP1;
            }
            else if (TABLE_JOIN_FORM == FormTypeString)
            {
                eFormType = EFormType.STEP2;
            }
            else if (COLUMN_SELECT_FORM == FormTypeString)
            {
                eFormType = EFormType.STEP3;
            }
            else if (WHERE_CONDITION_FORM == FormTypeString)
            {
                eFormType = EFormType.STEP4;
            }
            else if (PREVIEW_INFORMATION_FORM == FormTypeString)
            {
                eFormType = EFormType.STEP5;
            }
            return eFormType;
        }

        // フォーム表示状態から画面名称を取得する
        public static string GetFormTypeString(EFormType eFormType)
        {
            string FormTypeString = TABLE_SELECT_FORM;
            switch (eFormType)
            {
                case EFormType.STEP1:
                    FormTypeString = TABLE_SELECT_FORM;
                    break;
                case EFormType.STEP2:
                    FormTypeString = TABLE_JOIN_FORM;
                    break;
                case EFormType.STEP3:
                    FormTypeString = COLUMN_SELECT_FORM;
                    break;
                case EFormType.STEP4:
                    FormTypeString = WHERE_CONDITION_FORM;
                    break;
                case EFormType.STEP5:
                    FormTypeString = PREVIEW_INFORMATION_FORM;
                    break;
            }
            return FormTypeString;
        }

        // モード名称からモードタイプを取得する
        public static EModeType GetModeType(string ModeTypeString)
        {
            // Only the exact UI mode name gives UI_MODE; every other string, null included, gives
            // SQL_MODE.
            EModeType eModeType = EModeType.SQL_MODE;
            if (UI_MODE == ModeTypeString)
            {
                eModeType = EModeType.UI_MODE;
            }
            return eModeType;
        }

        // モードタイプからモード名称を取得する
        public static string GetModeTypeString(EModeType eModeType)
        {
            string ModeTypeString = SQL_MODE;
            if (EModeType.UI_MODE == eModeType)
            {
                ModeTypeString = UI_MODE;
            }
            return ModeTypeString;
        }

        // 日の定数を日付定数に変換する
        public static EDatePattern ConvertDatePattern(EConstantDay eConstantDay)
        {
            // Maps NEXT and LAST to the matching day patterns and everything else to THIS_DAY. The
            // overloads for months and years follow the same shape, each with its own THIS_
            // default.
            EDatePattern eDatePattern = EDatePattern.THIS_DAY;
            if (EConstantDay.NEXT_DAY == eConstantDay)
            {
                eDatePattern = EDatePattern.NEXT_DAY;
            }
            else if (EConstantDay.LAST_DAY == eConstantDay)
            {
                eDatePattern = EDatePattern.LAST_DAY;
            }
            return eDatePattern;
        }

        // 日付定数を日の定数に変換する
        public static EConstantDay ConvertConstantDayFromDatePattern(EDatePattern eDatePattern)
        {
            // In this reverse direction only NEXT_DAY and LAST_DAY are kept, so a year or month
            // pattern passed here comes back as THIS_DAY.
            EConstantDay eConstantDay = EConstantDay.THIS_DAY;
            if (EDatePattern.NEXT_DAY == eDatePattern)
            {
                eConstantDay = EConstantDay.NEXT_DAY;
            }
            else if (EDatePattern.LAST_DAY == eDatePattern)
            {
                eConstantDay = EConstantDay.LAST_DAY;
            }
            return eConstantDay;
        }

        // 月の定数を日付定数に変換する
        public static EDatePattern ConvertDatePattern(EConstantMonth eConstantMonth)
        {
            EDatePattern eDatePattern = EDatePattern.THIS_MONTH;
            if (EConstantMonth.NEXT_MONTH == eConstantMonth)
            {
                eDatePattern = EDatePattern.NEXT_MONTH;
            }
            else if (EConstantMonth.LAST_MONTH == eConstantMonth)
            {
                eDatePattern = EDatePattern.LAST_MONTH;
            }
            return eDatePattern;
        }

        // 日付定数を月の定数に変換する
        public static EConstantMonth ConvertConstantMonthFromDatePattern(EDatePattern eDatePattern)
        {
            EConstantMonth eConstantMonth = EConstantMonth.THIS_MONTH;
            if (EDatePattern.NEXT_MONTH == eDatePattern)
            {
                eConstantMonth = EConstantMonth.NEXT_MONTH;
            }
            else if (EDatePattern.LAST_MONTH == eDatePattern)
            {
                eConstantMonth = EConstantMonth.LAST_MONTH;
            }
            return eConstantMonth;
        }

        // 年の定数を日付定数に変換する
        public static EDatePattern ConvertDatePattern(EConstantYear eConstantYear)
        {
            EDatePattern eDatePattern = EDatePattern.THIS_YEAR;
            if (EConstantYear.NEXT_YEAR == eConstantYear)
            {
                eDatePattern = EDatePattern.NEXT_YEAR;
            }
            else if (EConstantYear.LAST_YEAR == eConstantYear)
            {
                eDatePattern = EDatePattern.LAST_YEAR;
            }
            return eDatePattern;
        }

        // 日付定数を年の定数に変換する
        public static EConstantYear ConvertConstantYearFromDatePattern(EDatePattern eDatePattern)
        {
            EConstantYear eConstantYear = EConstantYear.THIS_YEAR;
            if (EDatePattern.NEXT_YEAR == eDatePattern)
            {
                eConstantYear = EConstantYear.NEXT_YEAR;
            }
            else if (EDatePattern.LAST_YEAR == eDatePattern)
            {
                eConstantYear = EConstantYear.LAST_YEAR;
            }
            return eConstantYear;
        }

        // 日付定数の文字列から日付定数を取得する
        public static EDatePattern ConvertDatePatternType(string ConstantDateString)
        {
            // Matches the nine labels exactly; null or unknown text gives THIS_DAY. Together with
            // GetDatePatternTypeString, this is how SDateComOpe stores and restores eDatePattern.
            EDatePattern eDatePattern = EDatePattern.THIS_DAY;
            switch (ConstantDateString)
            {
                case STR_NEXT_DAY:
                    eDatePattern = EDatePattern.NEXT_DAY;
                    break;
                case STR_THIS_DAY:
                    eDatePattern = EDatePattern.THIS_DAY;
                    break;
                case STR_LAST_DAY:
                    eDatePattern = EDatePattern.LAST_DAY;
                    break;
                case STR_NEXT_MONTH:
                    eDatePattern = EDatePattern.NEXT_MONTH;
                    break;
                case STR_THIS_MONTH:
                    eDatePattern = EDatePattern.THIS_MONTH;
                    break;
                case STR_LAST_MONTH:
                    eDatePattern = EDatePattern.LAST_MONTH;
                    break;
                case STR_NEXT_YEAR:
                    eDatePattern = EDatePattern.NEXT_YEAR;
                    break;
                case STR_THIS_YEAR:
                    eDatePattern = EDatePattern.THIS_YEAR;
                    break;
                case STR_LAST_YEAR:
                    eDatePattern = EDatePattern.LAST_YEAR;
                    break;
            }
            return eDatePattern;
        }

        // 日付定数の文字列を取得する
        public static string GetDatePatternTypeString(EDatePattern eDatePattern)
        {
            // Every member is listed, so only a value cast from outside the enum reaches the
            // initial NEXT_DAY label.
            string DatePatternString = STR_NEXT_DAY;
            switch (eDatePattern)
            {
                case EDatePattern.NEXT_DAY:
                    DatePatternString = STR_NEXT_DAY;
                    break;
                case EDatePattern.THIS_DAY:
                    DatePatternString = STR_THIS_DAY;
                    break;
                case EDatePattern.LAST_DAY:
                    DatePatternString = STR_LAST_DAY;
                    break;
                case EDatePattern.NEXT_MONTH:
                    DatePatternString = STR_NEXT_MONTH;
                    break;
                case EDatePattern.THIS_MONTH:
                    DatePatternString = STR_THIS_MONTH;
                    break;
                case EDatePattern.LAST_MONTH:
                    DatePatternString = STR_LAST_MONTH;
                    break;
                case EDatePattern.NEXT_YEAR:
                    DatePatternString = STR_NEXT_YEAR;
                    break;
                case EDatePattern.THIS_YEAR:
                    DatePatternString = STR_THIS_YEAR;
                    break;
                case EDatePattern.LAST_YEAR:
                    DatePatternString = STR_LAST_YEAR;
                    break;
            }
            return DatePatternString;
        }

        // 条件式の種類の文字列を取得する
        public static string GetMethodTypeString(EMethodType eMethodType)
        {
            // Unknown values give an empty string, and ConvertMethodType reads empty or unknown
            // text as DATE.
            string MethodTypeString = "";
            if (EMethodType.DATE == eMethodType)
            {
                MethodTypeString = STR_DATE_METHOD_TYPE;
            }
            else if (EMethodType.PERIOD == eMethodType)
            {
                MethodTypeString = STR_PERIOD_METHOD_TYPE;
            }
            return MethodTypeString;
        }

        // 条件式の種類の文字列から種類を取得する
        public static EMethodType ConvertMethodType(string MethodTypeString)
        {
            // Matches the two labels exactly; null or any other text keeps the initial DATE.
            EMethodType eMethodType = EMethodType.DATE;
            switch (MethodTypeString)
            {
                case STR_DATE_METHOD_TYPE:
                    eMethodType = EMethodType.DATE;
                    break;
                case STR_PERIOD_METHOD_TYPE:
                    eMethodType = EMethodType.PERIOD;
                    break;
            }
            return eMethodType;
        }

        // 日付単位の文字列を取得する
        public static string GetDateUnitString(EDateUnit eDateUnit)
        {
            // Round-trips with ConvertDateUnit. A value outside the enum gives an empty string,
            // which reads back as YYYYMMDD.
            string DateUnitString = "";
            switch (eDateUnit)
            {
                case EDateUnit.YYYYMMDD:
                    DateUnitString = STR_YYYYMMDD;
                    break;
                case EDateUnit.YYYYMM:
                    DateUnitString = STR_YYYYMM;
                    break;
                case EDateUnit.YYYY:
                    DateUnitString = STR_YYYY;
                    break;
                case EDateUnit.MMDD:
                    DateUnitString = STR_MMDD;
                    break;
                case EDateUnit.MM:
                    DateUnitString = STR_MM;
                    break;
                case EDateUnit.DD:
                    DateUnitString = STR_DD;
                    break;
            }
            return DateUnitString;
        }

        // 日付単位の文字列から日付単位を取得する
        public static EDateUnit ConvertDateUnit(string DateUnitString)
        {
            EDateUnit eDateUnit = EDateUnit.YYYYMMDD;
            switch (DateUnitString)
            {
                case STR_YYYYMMDD:
                    eDateUnit = EDateUnit.YYYYMMDD;
                    break;
                case STR_YYYYMM:
                    eDateUnit = EDateUnit.YYYYMM;
                    break;
                case STR_YYYY:
                    eDateUnit = EDateUnit.YYYY;
                    break;
                case STR_MMDD:
                    eDateUnit = EDateUnit.MMDD;
                    break;
                case STR_MM:
                    eDateUnit = EDateUnit.MM;
                    break;
                case STR_DD:
                    eDateUnit = EDateUnit.DD;
                    break;
            }
            return eDateUnit;
        }

        // 比較演算子の文字列を取得する
        public static string GetComOpeString(EComOpe eComOpe)
        {
            // Equality uses the half-width = while the other five use full-width symbols.
            // ConvertComOpe reverses this mapping, and unknown text there gives EQUAL.
            string ComOpeString = STR_EQUAL;
            switch (eComOpe)
            {
                case EComOpe.EQUAL:
                    ComOpeString = STR_EQUAL;
                    break;
                case EComOpe.GREATER_THAN:
                    ComOpeString = STR_GREATER_THAN;
                    break;
                case EComOpe.LESS_THAN:
                    ComOpeString = STR_LESS_THAN;
                    break;
                case EComOpe.NOT_EQUAL:
                    ComOpeString = STR_NOT_EQUAL;
                    break;
                case EComOpe.NOT_GREATER_THAN:
                    ComOpeString = STR_NOT_GREATER_THAN;
                    break;
                case EComOpe.NOT_LESS_THAN:
                    ComOpeString = STR_NOT_LESS_THAN;
                    break;
            }
            return ComOpeString;
        }

        // 比較演算子の文字列から比較演算子を取得する
        public static EComOpe ConvertComOpe(string ComOpeString)
        {
            EComOpe eComOpe = EComOpe.EQUAL;
            switch (ComOpeString)
            {
                case STR_EQUAL:
                    eComOpe = EComOpe.EQUAL;
                    break;
                case STR_GREATER_THAN:
                    eComOpe = EComOpe.GREATER_THAN;
                    break;
                case STR_LESS_THAN:
                    eComOpe = EComOpe.LESS_THAN;
                    break;
                case STR_NOT_EQUAL:
                    eComOpe = EComOpe.NOT_EQUAL;
                    break;
                case STR_NOT_GREATER_THAN:
                    eComOpe = EComOpe.NOT_GREATER_THAN;
                    break;
                case STR_NOT_LESS_THAN:
                    eComOpe = EComOpe.NOT_LESS_THAN;
                    break;
            }
            return eComOpe;
        }

        // 基準日付指定の文字列を取得する
        public static string GetSpecificDateTypeString(ESpecificDateType eSpecificDateType)
        {
            // COLUMN_VALUE and DATE_PATTERN use the private labels declared above. The result is
            // what SDateComOpe.WriteXml stores in its DataType element.
            string SpecificDateTypeString = "";
            switch (eSpecificDateType)
            {
                case ESpecificDateType.COLUMN_VALUE:
                    SpecificDateTypeString = STR_COLUMN_VALUE;
                    break;
                case ESpecificDateType.CONST_VALUE:
                    SpecificDateTypeString = STR_CONST_VALUE;
                    break;
                case ESpecificDateType.DATE_PATTERN:
                    SpecificDateTypeString = STR_DATE_PATTERN;
                    break;
                case ESpecificDateType.VARIABLE:
                    SpecificDateTypeString = STR_VARIABLE;
                    break;
            }
            return SpecificDateTypeString;
        }

        // 基準日付指定の文字列から基準日付指定を取得する
        public static ESpecificDateType ConvertSpecificDateType(string SpecificDateTypeString)
        {
            // Unknown or null text reads as COLUMN_VALUE, so a damaged DataType element makes the
            // condition refer to a column.
            ESpecificDateType eSpecificDateType = ESpecificDateType.COLUMN_VALUE;
            switch (SpecificDateTypeString)
            {
                case STR_COLUMN_VALUE:
                    eSpecificDateType = ESpecificDateType.COLUMN_VALUE;
                    break;
                case STR_CONST_VALUE:
                    eSpecificDateType = ESpecificDateType.CONST_VALUE;
                    break;
                case STR_DATE_PATTERN:
                    eSpecificDateType = ESpecificDateType.DATE_PATTERN;
                    break;
                case STR_VARIABLE:
                    eSpecificDateType = ESpecificDateType.VARIABLE;
                    break;
            }
            return eSpecificDateType;
        }

        // 日付算術の演算子の文字列を取得する
        public static string GetCalOperatorString(ECalOperator eCalOperator)
        {
            // NONE displays as なし and the others as + and -; the reverse conversion recognises
            // only + and -.
            string CalOperatorString = "";
            switch (eCalOperator)
            {
                case ECalOperator.NONE:
                    CalOperatorString = STR_NONE;
                    break;
                case ECalOperator.PLUS:
                    CalOperatorString = STR_PLUS;
                    break;
                case ECalOperator.MINUS:
                    CalOperatorString = STR_MINUS;
                    break;
            }
            return CalOperatorString;
        }

        // 日付算術の演算子の文字列から演算子を取得する
        public static ECalOperator ConvertCalOperator(string CalOperatorString)
        {
            ECalOperator eCalOperator = ECalOperator.NONE;
            switch (CalOperatorString)
            {
                case STR_PLUS:
                    eCalOperator = ECalOperator.PLUS;
                    break;
                case STR_MINUS:
                    eCalOperator = ECalOperator.MINUS;
                    break;
            }
            return eCalOperator;
        }

        // 日付算術の単位の文字列を取得する
        public static string GetCalOperatorUnitString(ECalOperatorUnit eCalOperatorUnit)
        {
            // Units return 年, 月 and 日. A value outside the enum gives an empty string, which
            // ConvertCalOperatorUnit reads back as YEAR.
            string CalOperatorUnitString = "";
            switch (eCalOperatorUnit)
            {
                case ECalOperatorUnit.YEAR:
                    CalOperatorUnitString = STR_YEAR;
                    break;
                case ECalOperatorUnit.MONTH:
                    CalOperatorUnitString = STR_MONTH;
                    break;
                case ECalOperatorUnit.DAY:
                    CalOperatorUnitString = STR_DAY;
                    break;
            }
            return CalOperatorUnitString;
        }

        // 日付算術の単位の文字列から単位を取得する
        public static ECalOperatorUnit ConvertCalOperatorUnit(string CalOperatorUnitString)
        {
            // Unknown text reads as YEAR, the first unit.
            ECalOperatorUnit eCalOperatorUnit = ECalOperatorUnit.YEAR;
            switch (CalOperatorUnitString)
            {
                case STR_YEAR:
                    eCalOperatorUnit = ECalOperatorUnit.YEAR;
                    break;
                case STR_MONTH:
                    eCalOperatorUnit = ECalOperatorUnit.MONTH;
                    break;
                case STR_DAY:
                    eCalOperatorUnit = ECalOperatorUnit.DAY;
                    break;
            }
            return eCalOperatorUnit;
        }

        // 比較演算子の文字列を取得する(該当なしは等号)
        public static string GetCompareOperatorString(EComOpe eComOpe)
        {
            // Same mapping as GetComOpeString, written with an explicit default instead of an
            // initial value; both return = for values outside the enum.
            string CompareOperatorString = "";
            switch (eComOpe)
            {
                case EComOpe.EQUAL:
                    CompareOperatorString = STR_EQUAL;
                    break;
                case EComOpe.GREATER_THAN:
                    CompareOperatorString = STR_GREATER_THAN;
                    break;
                case EComOpe.LESS_THAN:
                    CompareOperatorString = STR_LESS_THAN;
                    break;
                case EComOpe.NOT_EQUAL:
                    CompareOperatorString = STR_NOT_EQUAL;
                    break;
                case EComOpe.NOT_GREATER_THAN:
                    CompareOperatorString = STR_NOT_GREATER_THAN;
                    break;
                case EComOpe.NOT_LESS_THAN:
                    CompareOperatorString = STR_NOT_LESS_THAN;
                    break;
                default:
                    CompareOperatorString = STR_EQUAL;
                    break;
            }
            return CompareOperatorString;
        }
        #endregion

        #region 構造体宣言
        /// <summary>
        /// Plain holder of a data source's identifying strings plus one combined display string;
        /// nothing in this class fills or reads it.
        /// </summary>
        public struct SDataBaseInfo
        {
            // データソース名
            public string DataSourceName;

            // サービス名の保存
            public string ServiceName;

            // データベース名
            public string DataBaseName;

            // 製品タイプ
            public string ProductType;

            // バージョン
            public string ProductVersion;

            // 対象フレームワークのバージョン
            public string FrameworkVersion;

            // データベース情報を文字列化したもの
            public string DataBaseInfomationString;
        }

        /// <summary>
        /// A value type, so every call receives its own copy, and changes made inside a callee do
        /// not reach the caller; the ConnectType override in the query routines is one such change.
        /// This class sets only ConnectType and otherwise passes the whole set on to CAdonetODBC
        /// and CSystemInformationFile.
        /// </summary>
        public struct SODBCConnectInfo
        {
            // 利用する接続タイプ
            public EConnectType ConnectType;

            //データソース名(データベースODBCの登録)
            public string DataSourceName;

            //ユーザ名(データベースODBCの登録)
            public string UserName;

            //パスワード(データベースODBCの登録)
            public string PassWord;

            //ユーザ名(SQLServer)
            public string SqlUserName;

            //パスワード(SQLServer)
            public string SqlPassWord;

            //サーバー名(SQLServer)
            public string SqlServerName;

            //データーベース名(SQLServer)
            public string SqlDataBaseName;

            //ユーザ名(Oracle)
            public string OracleUserName;

            //パスワード(Oracle)
            public string OraclePassWord;

            //ホスト名(Oracle)
            public string OracleHostName;

            //ポート番号(Oracle)
            public string OraclePortNumber;

            //サービス名(Oracle)
            public string OracleServiceName;

            //ユーザ名(DB2)
            public string DB2UserName;
            //パスワード（DB2)
            public string DB2PassWord;
            //ホスト名(DB2)
            public string DB2ServerName;
            //データーベース名(DB2)
            public string DB2DataBaseName;

            // 情報を保存するかどうか
            public bool fIsSave;

            // オーナー名チェックボックスの状態       
            public bool fOwnerChecked;

            // データベースオーナー名
            public string OwnerName;
        }

        // テーブル名の構造体
        public struct STableName
        {
            // スキーマ名
            public string SchemaName;
            // テーブル名
            public string TableName;
            // テーブル別名
            public string TableAliasName;
            // テーブル名が同一かどうか
            public bool Compare(STableName sTableName)
            {
                // Uses string equality, which is ordinal and case-sensitive. All three parts must
                // match, and null equals only null, so a name with a null alias differs from one
                // with an empty alias.
                bool fIsSameTable = false;

                if (SchemaName == sTableName.SchemaName &&
                    TableName == sTableName.TableName && TableAliasName == sTableName.TableAliasName)
                {
                    fIsSameTable = true;
                }
                return fIsSameTable;
            }
        }

        /// <summary>
        /// One column of a data-source table, together with the display names for its table and
        /// column; the same fields are saved as the attributes of one XML element.
        /// </summary>
        public struct SDataSourceTable
        {
            public string SchemaName;
            public string TableName;

            // ユーザ表示名(default:SchemaName&TableName
            public string UserTableName;
            public string ColumnName;

            // ユーザ表示名(default:SchemaName&TableName
            public string UserColumnName;

            // カラム名を取得する
            public string GetColumnName(string Quotation)
            {
                // When the display table name equals the real one, the column is qualified by the
                // schema if present: dbo, T, C with quote " give "dbo"."T"."C". Otherwise a
                // non-empty display name such as X replaces both schema and table, giving "X"."C".
                // With no display name, the schema rule applies again.
                string strColumnName;
                if (TableName == UserTableName)
                {
                    if (!string.IsNullOrEmpty(SchemaName))
                    {
                        // テーブル名の固有名 スちアマ名.テーブル名.カラム名
                        // SELECT_COLUMN = "{3}{0}{3}.{3}{1}{3}.{3}{2}{3}";
                        strColumnName = string.Format(SELECT_COLUMN, SchemaName, TableName, ColumnName, Quotation);
                    }
                    else
                    {
                        strColumnName = string.Format(SELECT_COLUMN_NOSCHEMA, TableName, ColumnName, Quotation);
                    }
                }
                else if (!string.IsNullOrEmpty(UserTableName))
                {
                    // テーブルの指定を即尾ないでユーザ表示テーブル名で指定する
                    strColumnName = string.Format(SELECT_COLUMN_NOSCHEMA, UserTableName, ColumnName, Quotation);
                }
                else if (!string.IsNullOrEmpty(SchemaName))
                {
                    // テーブル名の固有名 スちアマ名.テーブル名.カラム名
                    // SELECT_COLUMN = "{3}{0}{3}.{3}{1}{3}.{3}{2}{3}";
                    strColumnName = string.Format(SELECT_COLUMN, SchemaName, TableName, ColumnName, Quotation);
                }
                else
                {
                    strColumnName = string.Format(SELECT_COLUMN_NOSCHEMA, TableName, ColumnName, Quotation);
                }
                return strColumnName;
            }

            // XMLファイルに書きこむ関数
            public XmlElement WriteXml(XmlDocument WriteXmlDocument, string DataSourceElement)
            {
                // The element name comes from the caller, so the same writer serves any parent.
                // All five attributes are set whatever their values.
                XmlElement xelNewNode = WriteXmlDocument.CreateElement(DataSourceElement);
                xelNewNode.SetAttribute(ATTR_SCHEMA_NAME, SchemaName);
                xelNewNode.SetAttribute(ATTR_TABLE_NAME, TableName);
                xelNewNode.SetAttribute(ATTR_USER_TABLE_NAME, UserTableName);
                xelNewNode.SetAttribute(ATTR_COLUMN_NAME, ColumnName);
                xelNewNode.SetAttribute(ATTR_USER_COLUMN_NAME, UserColumnName);
                return xelNewNode;
            }
            // XMLファイルから読み込む関数
            public void ReadXml(XmlNode DataSourceTableNode, ref SDataSourceTable sDataSourceTable)
            {
                // Writes into the struct passed by ref rather than into this instance;
                // SDateComOpe.ReadXml passes the same field it calls on. Absent attributes leave
                // fields as they were, and unknown ones are ignored.
                foreach (XmlAttribute vNode in DataSourceTableNode.Attributes)
                {
                    switch (vNode.Name)
                    {
                        case ATTR_SCHEMA_NAME:
                            // 属性
                            sDataSourceTable.SchemaName = vNode.Value;
                            break;
                        case ATTR_TABLE_NAME:
                            // 属性
                            sDataSourceTable.TableName = vNode.Value;
                            break;
                        case ATTR_USER_TABLE_NAME:
                            // 属性
                            sDataSourceTable.UserTableName = vNode.Value;
                            break;
                        case ATTR_COLUMN_NAME:
                            // 属性
                            sDataSourceTable.ColumnName = vNode.Value;
                            break;
                        case ATTR_USER_COLUMN_NAME:
                            // 属性
                            sDataSourceTable.UserColumnName = vNode.Value;
                            break;
                        default:
                            break;
                    }
                }
            }
        };

        /// <summary>
        /// テーブルの結合条件を保存する変数
        /// </summary>
        public struct SJoinCondition
        {
            // 結合条件の左側のスキーマ名
            public string FirstSchemaName;

            // 結合条件の左側のテーブル名
            public string FirstTableName;

            // 結合条件の左側のカラム名
            public string FirstColumnName;

            // 結合条件の右側のスキーマ名
            public string SecondSchemaName;

            // 結合条件の右側のテーブル名
            public string SecondTableName;

            // 結合条件の右側のカラム名
            public string SecondColumnName;

            //左側のテーブル別名
            public string FirstAliasTableName;

            //右側のテーブル別名
            public string SecondAliasTableName;

            // 結合条件(最後のテーブルの結合はない可能性もあるので、その場合は、EJoinType.ERRORを入れておくこと。
            public EJoinType eJoinType;

            // 結合条件の構造体がNullか空かどうかを判断する
            public bool IsNullOrEmpty()
            {
                // All six names and a real join type are required. A join between tables with no
                // schema name therefore counts as empty, as does a join whose type is ERROR.
                bool fIsNullOrEmpty = false;
                if (string.IsNullOrEmpty(FirstSchemaName) ||
                    string.IsNullOrEmpty(FirstTableName) ||
                    string.IsNullOrEmpty(FirstColumnName) ||
                    string.IsNullOrEmpty(SecondSchemaName) ||
                    string.IsNullOrEmpty(SecondTableName) ||
                    string.IsNullOrEmpty(SecondColumnName) ||
                    EJoinType.ERROR == eJoinType)
                {
                    fIsNullOrEmpty = true;
                }
                return fIsNullOrEmpty;
            }

            // 結合条件のスキーマ名とテーブル名が前回のものと同じかどうかを調べる
            public bool IsSameSchemaAndTable(SJoinCondition sJoinCondition)
            {
                // Compares table names, or aliases when this instance has them, in either
                // orientation, so a join of A to B matches one of B to A. The alias choice follows
                // only this instance's alias fields: when this side has an alias, the other side's
                // alias is compared even if it is null.
                bool fIsSameTable = false;

                string strFirstTableName = FirstTableName;
                string strFirstTargetTableName = sJoinCondition.FirstTableName;
                string strSecondTableName = SecondTableName;
                string strSecondTargetTableName = sJoinCondition.SecondTableName;

                if (null != FirstAliasTableName)
                {
                    strFirstTableName = FirstAliasTableName;
                    strFirstTargetTableName = sJoinCondition.FirstAliasTableName;
                }
                if (null != SecondAliasTableName)
                {
                    strSecondTableName = SecondAliasTableName;
                    strSecondTargetTableName = sJoinCondition.SecondAliasTableName;
                }
                if (FirstSchemaName == sJoinCondition.FirstSchemaName && strFirstTableName == strFirstTargetTableName)
                {
                    if (SecondSchemaName == sJoinCondition.SecondSchemaName && strSecondTableName == strSecondTargetTableName)
                    {
                        fIsSameTable = true;
                    }
                }
                else if (SecondSchemaName == sJoinCondition.FirstSchemaName && strSecondTableName == strFirstTargetTableName)
                {
                    if (FirstSchemaName == sJoinCondition.SecondSchemaName && strFirstTableName == strSecondTargetTableName)
                    {
                        fIsSameTable = true;
                    }
                }
                return fIsSameTable;
            }

        };

        public struct SSelectTable
        {
            // 利用ユーザ選択ユーザ名
            public string SchemaName;

            // 利用ユーザ選択テーブル名
            public string TableName;

            // 利用ユーザ選択テーブルタイプ
            public string TableType;

            // テーブル別名
            public string TableAliasName;

        };

        /// <summary>
        /// カラム一覧に表示する際に使用する構造体
        /// </summary>
        public struct SColumnSelectInfo
        {
            // サーマ名
            public string SchemaName;

            // テーブル名
            public string TableName;

            // カラム名
            public string ColumnName;

            // カラムタイプ
            public string AttributeName;

            // >主曜計算・集計方法
            public ETotalMethod eSumMethod;

            // 並び順
            public ESortOrder eSortOrder;

            // 並び順
            public int nSortByNo;

            // 別名設定
            public string SynonymnName;

            // テーブル別名
            public string TableAliasName;

            //カラム情報が有効かどうかを調べる(スキーマ、テーブル、カラム名のいずれかが入っていないか障害目)
            public bool IsNullOrEmpty()
            {
                // Only schema, table and column are required, so a column with no schema name
                // counts as empty.
                bool fIsNullOrEmpty = false;

                if (string.IsNullOrEmpty(SchemaName) ||
                    string.IsNullOrEmpty(TableName) ||
                    string.IsNullOrEmpty(ColumnName))
                {
                    fIsNullOrEmpty = true;
                }
                return fIsNullOrEmpty;
            }
        }

        /// <summary>
        /// 日付比較時の条件に使用する構造体
        /// </summary>
        public struct SDateComOpe
        {
            #region メンバ変数
            // 比較する基準日付を指定する方法
            public ESpecificDateType eDateType;

            // 日付指定(年)
            public int nYear;

            // 日付指定(月)
            public int nMonth;

            // 日付指定(日)
            public int nDay;

            //カラムをハンドリングする場合に使用するスキーマ、テーブル、カラム
            public SDataSourceTable sDataSourceTable;

            // カラムの属性名
            public string ColumnAttrName;

            // 変数値指定(年)
            public int nVariableYearIndex;

            // 変数値指定(月)
            public int nVariableMonthIndex;

            // 変数値指定(日)
            public int nVariableDayIndex;

            // 変数(年)
            public string VariableYear;

            // 変数(月)
            public string VariableMonth;

            // 変数(日)
            public string VariableDay;

            // 日付定数指定
            public EDatePattern eDatePattern;
            #endregion

            /// <summary>
            /// Writes all five children whatever eDateType says, so unused parts are saved with
            /// their current values. Each enum goes through its display-string converter, so the
            /// file holds labels, not enum numbers.
            /// </summary>
            public XmlElement WriteXml(XmlDocument WriteXmlDocument, string DateComOpeElement)
            {
                // 日付比較ノード
                XmlElement xelNewNode = WriteXmlDocument.CreateElement(DateComOpeElement);

                // 日付種別
                XmlElement xelDateTypeNode = WriteXmlDocument.CreateElement(ELEMENT_DATE_TYPE);
                xelDateTypeNode.InnerText = SCDBAccessCommon.GetSpecificDateTypeString(eDateType);
                xelNewNode.AppendChild(xelDateTypeNode);

                // カラム値の場合に使用する
                XmlElement xelColumnValueNode = WriteXmlDocument.CreateElement(ELEMENT_COLUMN_VALUE);
                // The nested table element uses ELEMENT_DATASOURCE_TABLE, the name ReadXml below
                // looks for inside ColumnValue.
                XmlElement xelDataSourceTableNode = sDataSourceTable.WriteXml(WriteXmlDocument, SCDBAccessCommon.ELEMENT_DATASOURCE_TABLE);
                xelColumnValueNode.AppendChild(xelDataSourceTableNode);

                // 属性名
                XmlElement xelColumAttrNameNode = WriteXmlDocument.CreateElement(ELEMENT_COLUMN_ATTR_NAME);
                xelColumAttrNameNode.InnerText = ColumnAttrName;
                xelColumnValueNode.AppendChild(xelColumAttrNameNode);
                xelNewNode.AppendChild(xelColumnValueNode);

                // 日付指定(年月日)ノード
                XmlElement xelConstValueNode = WriteXmlDocument.CreateElement(ELEMENT_CONST_VALUE);
                xelConstValueNode.SetAttribute(ATTR_YEAR, nYear.ToString());
                xelConstValueNode.SetAttribute(ATTR_MONTH, nMonth.ToString());
                xelConstValueNode.SetAttribute(ATTR_DAY, nDay.ToString());
                xelNewNode.AppendChild(xelConstValueNode);

                //変数指定(年月日)ノード
                XmlElement xelVariableValueNode = WriteXmlDocument.CreateElement(ELEMENT_VARIABLE_VALUE);
                xelVariableValueNode.SetAttribute(ATTR_YEAR, nVariableYearIndex.ToString());
                xelVariableValueNode.SetAttribute(ATTR_MONTH, nVariableMonthIndex.ToString());
                xelVariableValueNode.SetAttribute(ATTR_DAY, nVariableDayIndex.ToString());
                xelNewNode.AppendChild(xelVariableValueNode);

                // 日付定数指定ノード
                XmlElement xelDatePatternNode = WriteXmlDocument.CreateElement(ELEMENT_DATE_PATTERN);
                xelDatePatternNode.InnerText = GetDatePatternTypeString(eDatePattern);
                xelNewNode.AppendChild(xelDatePatternNode);

                return xelNewNode;
            }

            /// <summary>
            /// Reads into the struct passed by ref, dispatching on child element names. Unknown
            /// children are skipped, and missing ones leave fields unchanged, so a file without a
            /// DataType element keeps whatever eDateType held before.
            /// </summary>
            public void ReadXml(XmlNode DateComOpeNode, ref SDateComOpe sDateComOpe)
            {
                // 基準日付指定ノードを取得
                foreach (XmlNode vDateComOpeNode in DateComOpeNode.ChildNodes)
                {
                    switch (vDateComOpeNode.Name)
                    {
                        // 日付指定方法
                        case ELEMENT_DATE_TYPE:
                            sDateComOpe.eDateType = SCDBAccessCommon.ConvertSpecificDateType(vDateComOpeNode.InnerText);
                            break;

                        // カラム値基準
                        case ELEMENT_COLUMN_VALUE:
                            foreach (XmlNode vColumnValueNode in vDateComOpeNode.ChildNodes)
                            {
                                switch (vColumnValueNode.Name)
                                {
                                    case ELEMENT_DATASOURCE_TABLE:
                                        // Passes the nested field by ref, so the table values land
                                        // directly in sDateComOpe.
                                        sDateComOpe.sDataSourceTable.ReadXml(vColumnValueNode, ref sDateComOpe.sDataSourceTable);
                                        break;
                                    case ELEMENT_COLUMN_ATTR_NAME:
                                        sDateComOpe.ColumnAttrName = vColumnValueNode.InnerText;
                                        break;

                                }
                            }
                            break;

                        //日付指定(年月日)ノード
                        case ELEMENT_CONST_VALUE:
                            // A value that is not an integer makes int.Parse throw, and the empty
                            // catch ends this element's loop. Attributes read before the bad one
                            // are kept, and later ones stay at their previous values.
                            try
                            {
                                foreach (XmlAttribute xelAttribute in vDateComOpeNode.Attributes)
                                {
                                    switch (xelAttribute.Name)
                                    {
                                        case ATTR_YEAR:
                                            sDateComOpe.nYear = int.Parse(xelAttribute.Value);
                                            break;
                                        case ATTR_MONTH:
                                            sDateComOpe.nMonth = int.Parse(xelAttribute.Value);
                                            break;
                                        case ATTR_DAY:
                                            sDateComOpe.nDay = int.Parse(xelAttribute.Value);
                                            break;
                                    }
                                }
                            }
                            catch
                            {
                            }
                            break;

                        //変数指定(年月日)ノード
                        case ELEMENT_VARIABLE_VALUE:
                            try
                            {
                                foreach (XmlAttribute xelAttribute in vDateComOpeNode.Attributes)
                                {
                                    switch (xelAttribute.Name)
                                    {
                                        case ATTR_YEAR:
                                            sDateComOpe.nVariableYearIndex = int.Parse(xelAttribute.Value);
                                            break;
                                        case ATTR_MONTH:
                                            sDateComOpe.nVariableMonthIndex = int.Parse(xelAttribute.Value);
                                            break;
                                        case ATTR_DAY:
                                            sDateComOpe.nVariableDayIndex = int.Parse(xelAttribute.Value);
                                            break;
                                    }
                                }
                            }
                            catch
                            {
                            }
                            break;

                        // 日付定数指定ノード
                        case ELEMENT_DATE_PATTERN:
                            // Unknown label text reads as THIS_DAY.
                            sDateComOpe.eDatePattern = SCDBAccessCommon.ConvertDatePatternType(vDateComOpeNode.InnerText);
                            break;
                    }

                }
            }
        };
        #endregion;
    }
}
