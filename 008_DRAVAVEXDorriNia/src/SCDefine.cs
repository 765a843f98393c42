/*
 * Holds the shared definitions of the data-processing settings screens: numeric limits and ranges,
 * format strings that are filled with string.Format-style placeholders, dialog captions, message
 * and log texts, a small column-reference class, and enums whose members carry display texts. Most
 * enums are tagged with EnumDisplayNameConverter, so a control bound to one of them can show the
 * EnumDisplayName text instead of the member name. The only behaviour is WriteOperationLog, which
 * forwards to SCLog with a fixed log category. Several limits also appear as literal numbers
 * inside message texts, so the constant and its message have to be changed together.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace DRAVAVEX.DorriNia {
	/// <summary>
	///  FC定義ファイル：SCDefine
	/// </summary>
    public static class SCDefine {

        #region　定数

        // サイズ情報
        public const int BUFF_SIZE = 32000;

        /// <summary>
        /// An upper bound on rows, kept as a plain number with no other link in this class.
        /// </summary>
        public const int MAX_ROW_COUNT = 100;
        /// <summary>
        /// The message texts MSG_ERR_IS_CONTINUE_CREATE_COLUMN_MAX and
        /// MSG_ERR_WRONG_CREATE_COLUMN_MAX spell out 500 literally. If this value changes, those
        /// two texts no longer match it unless they are edited too.
        /// </summary>
        public const int MAX_COLUMN_COUNT = 500;

        /// <summary>
        /// Inclusive bounds 1 to 256. The upper bound equals MAX_CELL_BYTE_LENGTH, but the two are
        /// separate literals and are not tied together in code.
        /// </summary>
        public const int CHAR_DIGIT_MIN = 1;
        public const int CHAR_DIGIT_MAX = 256;

        /// <summary>
        /// Inclusive bounds 0 to 255. This range starts at zero, while CHAR_DIGIT starts at one,
        /// and its maximum is one less than CHAR_DIGIT_MAX.
        /// </summary>
        public const int QUOTE_START_MIN = 0;
        public const int QUOTE_START_MAX = 255;

        /// <summary>
        /// The width range allows 0 and reaches 256, one past QUOTE_START_MAX.
        /// </summary>
        public const int QUOTE_WIDTH_MIN = 0;
        public const int QUOTE_WIDTH_MAX = 256;

        /// <summary>
        /// Between 2 and 20 inclusive.
        /// </summary>
        public const int QUOTE_DIVID_MIN_COUNT = 2;
        public const int QUOTE_DIVID_MAX_COUNT = 20;

        /// <summary>
        /// Only positions 1 and 2 fall inside this range.
        /// </summary>
        public const int QUOTE_USE_MIN_POS = 1;
        public const int QUOTE_USE_MAX_POS = 2;

        /// <summary>
        /// MSG_ERR_QUOTATION_LIMIT states this 99 literally.
        /// </summary>
        public const int DIVID_STRING_MAX = 99;
        /// <summary>
        /// Filled with the upper bound to build a range label. For example, a {0} of 20 gives
        /// "1～20".
        /// </summary>
        public const string QUOTE_POSITION_FORMAT = "1～{0}";

        /// <summary>
        /// MSG_ERR_RANKING_LIMIT states the range 2 to 99 in words, matching these two bounds.
        /// </summary>
        public const int RANK_DIVID_MIN = 2;
        public const int RANK_DIVID_MAX = 99;

        /// <summary>
        /// Zero-based indexes of three separate columns, numbered 0, 1 and 2. Giving two of them
        /// the same number would make them read the same cell.
        /// </summary>
        public const int RANK_NAME_COLUMN = 0;
        public const int RANK_OVER_COLUMN = 1;
        public const int RANK_UNDER_COLUMN = 2;

        /// <summary>
        /// MSG_ERR_REPLACE_LIMIT and MSG_ERR_REPLACE_EXPORT_OVER state this 99 literally.
        /// </summary>
        public const int REPLACE_MAX = 99;
        /// <summary>
        /// Zero-based indexes of two separate columns, 0 and 1.
        /// </summary>
        public const int REPLACE_TARGET_COLUMN = 0;
        public const int REPLACE_REPLACE_COLUMN = 1;

        /// <summary>
        /// Zero is reserved as the invalid marker, so a valid identifier must differ from 0.
        /// </summary>
        public const int INVALID_ID = 0;

        public const int MAX_CELL_BYTE_LENGTH = 256;			// ※データ最大文字は変更されることがある

        /// <summary>
        /// MSG_ERR_CALCULATION_IF_LIMIT states this 10 literally.
        /// </summary>
        public const int LIMIT_IF_METHOD_COUNT = 10;			// ※上限数は変更されることがある

        /// <summary>
        /// MSG_ERR_LIMIT_ROW_PROCCESS_COUNT contains no number, so changing this value needs no
        /// edit to that message.
        /// </summary>
        public const int LIMIT_ROW_PROCCESS_COUNT = 10;         // ※上限数は変更されることがある

        // 文字列定義
        public const string STR_PRODUCT_NAME = "DataNature Smart";
        /// <summary>
        /// MSG_CAPTION_ERROR and MSG_CAPTION_NONE are both built from this constant at compile
        /// time, so renaming it changes both captions. The form titles below repeat the same text
        /// literally and would not change with it.
        /// </summary>
        public const string STR_FUNCTION_NAME = "データ加工設定";

        /// <summary>
        /// Wraps a value in square brackets. For example, "abc" gives "[abc]".
        /// </summary>
        public const string STR_SPEC_FILE_FORMAT = "[{0}]";

        // フォーム名用
        public const string STR_SOURCE_PREVIEW_FORM = "データ加工設定[基ファイルプレビュー]";
        public const string STR_OUTPUT_PREVIEW_FORM = "データ加工設定[出力ファイルプレビュー]";

        public const string STR_IF_METHOD_FORM = "データ加工設定[IF関数入力]";
        public const string STR_LUMP_FORM = "データ加工設定[一括設定]";
        public const string STR_OUTPUT_FORM = "データ加工設定[出力列の選択]";
        public const string STR_TARGET_ITEM_FORM = "データ加工設定[対象列の選択]";

        public const string STR_SUBMAIN_ADD_FORM = "データ加工設定[列の新規作成]";
        public const string STR_SUBMAIN_UPDATE_FORM = "データ加工設定[列の設定修正]";

        public const string STR_MYSELF_COLUMN_NAME = "作成中の列";

        /// <summary>
        /// Two separate extensions. The save-dialog filter below offers only ".clex" explicitly,
        /// plus an all-files entry.
        /// </summary>
        public const string STR_PROCESSING_FILE_EXT = ".clex";
        public const string STR_OLD_PROCESSING_FILE_EXT = ".cle";

        /// <summary>
        /// These two texts are also the display names of EColumnType.CREATOR and
        /// EColumnType.SOURCE, because the enum attributes reference them.
        /// </summary>
        public const string STR_CREATE_COLUMN = "生成列";
        public const string STR_SOURCE_COLUMN = "csv";

        public const string STR_CLEX_FILE = "データ加工条件ファイル";
        /// <summary>
        /// A folder name, kept separate from the file extensions above.
        /// </summary>
        public const string STR_CLEX_SAVE_FOLDER_NAME = "cle";

        /// <summary>
        /// Alternates description and pattern separated by '|', in the layout a WinForms
        /// FileDialog.Filter expects: two entries here, "*.clex" and "*.*".
        /// </summary>
        public const string STR_SAVE_DIALOG_FILTER = "データ加工条件ファイル(*.clex)|*.clex|すべてのファイル(*.*)|*.*";

        // 文字定義
        public const char CHAR_ZERO = '0';
        public const char CHAR_SPACE = ' ';
        /// <summary>
        /// This is the full-width ideographic space U+3000, not the ASCII space of CHAR_SPACE.
        /// </summary>
        public const char CHAR_FULL_SPACE = '　';
        public const char CHAR_COMMA = ',';
        public const char CHAR_TAB = '\t';
        /// <summary>
        /// The escape gives a plain double quote; '\"' and '"' are the same char.
        /// </summary>
        public const char CHAR_DOUBLE_QUOTE = '\"';

        // 項目名自動生成
        public const string STR_NEW_ITEM_NAME_FORMAT = "項目{0}";

        // 対象列名フォーマット
        public const string STR_TARGET_COLUMN_FORMAT = "{0} :({1})";

        // IF関数
        public const string STR_IF_METHOD_FORMAT = "if({0},{1},{2})";

        // DBVの項目名
        public const string STR_DBV_COLUMN_NO = "No.";
        /// <summary>
        /// Header texts for three rank columns, placed in the same order as the indexes
        /// RANK_NAME_COLUMN, RANK_OVER_COLUMN and RANK_UNDER_COLUMN.
        /// </summary>
        public const string STR_RANK_NAME_COLUMN = "ランク名称";
        public const string STR_RANK_MORE_THAN_COLUMN = "以上";
        public const string STR_RANK_LESS_THAN_COLUMN = "未満";

        // 処理種別
        public const string STR_CLEASING = "クレンジング";
        /// <summary>
        /// STR_CLEASING, STR_ITEM_QUOTATION, STR_RANKING and STR_PERIOD are also used as
        /// EProcessType display names. Editing those four strings changes both uses.
        /// </summary>
        public const string STR_NUM_CALCULATION = "計算式(数値計算)";
        public const string STR_DATE_CALCULATION = "計算式(日付計算)";
        public const string STR_TIME_CALCULATION = "計算式(時間計算)";
        public const string STR_ITEM_QUOTATION = "引用";
        public const string STR_ITEM_COMBINE = "項目結合";
        public const string STR_RANKING = "ランク設定";
        public const string STR_ASSIST = "補助項目設定";
        public const string STR_PERIOD = "期間設定";
        public const string STR_DATA_REPLACE = "データ置換設定";

        // フォーム共通メッセージ
        public const string MSG_CAPTION_ERROR = STR_FUNCTION_NAME + "エラー";
        public const string MSG_CAPTION_CONFIRM = "確認";
        /// <summary>
        /// Unlike MSG_CAPTION_ERROR, which appends a suffix, this caption is exactly the function
        /// name.
        /// </summary>
        public const string MSG_CAPTION_NONE = STR_FUNCTION_NAME;

        // DRAVAVEXBaseSettingForm用メッセージ
        public const string MSG_ERR_FILE_READ = "基ファイルが正常に読み込まれていない可能性があります。\r\n" +
                                                   "基ファイル情報設定が正しいかご確認ください。";

        /// <summary>
        /// These texts end in "\r\n", so any text joined after them starts on a new line.
        /// </summary>
        public const string MSG_ERR_NOT_NEW_COLUMN = "列の新規作成ができません。\r\n";
        public const string MSG_ERR_NOT_LUMP_FORM = "一括設定ができません。\r\n";
        public const string MSG_ERR_NOT_SHOW_PREVIEW = "基ファイルプレビューを表示できません。\r\n";
        public const string MSG_ERR_NOT_SELECT_TARGET = "対象列の選択画面を表示できません。\r\n";

        /// <summary>
        /// The three literals are joined at compile time into one constant, with a line break only
        /// after the first sentence.
        /// </summary>
        public const string MSG_ERR_NOT_READ_SOURCE_FILE = "基ファイルが正常に読み込まれていない可能性があります。\r\n" +
                                                            "基ファイル情報設定が正しいか、または、" +
                                                            "基ファイルを他のアプリケーションで開いていないか、ご確認ください。";

        /// <summary>
        /// Selection prompts, one for update and one for delete.
        /// </summary>
        public const string MSG_ERR_NO_SELECT_UPDATE_COLUMN = "修正する列を選択してください。";
        public const string MSG_ERR_NO_SELECT_DELETE_COLUMN = "削除する列を選択してください。";

        /// <summary>
        /// Fixed confirmation text with no placeholder.
        /// </summary>
        public const string MSG_CFM_DELETE_CREATE_COLUMN = "生成列を削除しようとしています。\r\n削除してもよろしいですか？";
        /// <summary>
        /// {0} takes a column number. For example, 3 gives "3列目も削除する必要があります。…".
        /// </summary>
        public const string MSG_CFM_DELETE_CREATE_COLUMN_FORMAT = "{0}列目も削除する必要があります。\r\n削除してもよろしいですか？";

        public const string MSG_CFM_SAVE_SUCCESS = "条件ファイルを保存しました。";
        public const string MSG_NONE_NOT_SAVE = "設定が保存されていません。\r\n条件ファイルを保存しますか？";
        // DRAVAVEXSubMainForm用メッセージ
        public const string MSG_ERR_IS_CONTINUE_CREATE_COLUMN_MAX = "生成列の上限(500列)を超えています。\r\n処理を続けますか？";
        public const string MSG_ERR_WRONG_CREATE_COLUMN_MAX = "生成列の上限(500列)を超えるため、設定を行えません。";

        public const string MSG_ERR_NONE_ITEM_NAME = "項目名称を入力してください。";
        public const string MSG_ERR_NONE_PROCESSING = "処理を設定してください。";

        public const string MSG_ERR_NO_SELECT_DELETE_PROCESSING = "削除する処理を選択してください。";
        public const string MSG_ERR_NO_SELECT_UPDATE_PROCESSING = "修正する処理を選択してください。";

        /// <summary>
        /// Refuses a delete and asks that later processes be deleted first.
        /// </summary>
        public const string MSG_ERR_NOT_DELETE_PROCESSING = "ここで削除することはできません。\r\nその後に追加してある処理を削除してから削除を行なってください。";
        public const string MSG_CFM_DELETE_PROCESSING = "処理を削除しようとしています。\r\n削除してもよろしいですか？";

        public const string MSG_ERR_COMMON_TARGET_COLUMN_NONE = "加工対象の項目を選択してください。";
        public const string MSG_ERR_LIMIT_ROW_PROCCESS_COUNT = "これ以上、処理を追加することは出来ません。";

        public const string MSG_ERR_CLEASING_INVALID_DATA_NONE = "無効データとする特定文字列を入力してください。";

        public const string MSG_ERR_CLEASING_INSERT_CHAR_NONE = "任意の文字を入力してください。";
        /// <summary>
        /// Asks for one half-width character, the input expected for the EInsertChar.SPECIFY
        /// option.
        /// </summary>
        public const string MSG_ERR_CLEASING_INSERT_CHAR_WRONG = "任意の文字の設定が正しくありません。\r\n半角1文字を指定してください。";

        // DRAVAVEXSubMainEditメッセージ
        public const string MSG_ERR_CALCULATION_NONE = "計算式を入力してください。";
        public const string MSG_ERR_CALCULATION_WRONG = "計算式の設定が正しくありません。\r\n設定内容を確認してください。";

        /// <summary>
        /// The 10 here is the value of LIMIT_IF_METHOD_COUNT, written literally.
        /// </summary>
        public const string MSG_ERR_CALCULATION_IF_LIMIT = "設定可能なIF関数の上限(10個)を超えています。";
        public const string MSG_ERR_BLANK_IF_METHOD = "IF関数の式を設定してください。";
        public const string MSG_ERR_WRONG_LOGIC_METHOD = "論理式の設定が正しくありません。\r\n設定内容を確認してください。";
        public const string MSG_ERR_WRONG_TRUE_METHOD = "論理式が真の場合の設定が正しくありません。\r\n設定内容を確認してください。";
        public const string MSG_ERR_WRONG_FALSE_METHOD = "論理式が偽の場合の設定が正しくありません。\r\n設定内容を確認してください。";

        /// <summary>
        /// Quotation messages; the limit text hard-codes 99, the value of DIVID_STRING_MAX.
        /// </summary>
        public const string MSG_ERR_QUOTATION_NONE_WIDTH = "分割幅を設定してください。";
        public const string MSG_ERR_QUOTATION_NONE_DIVID_CHAR = "分割文字を入力してください。";
        public const string MSG_ERR_QUOTATION_SAME_DIVID_CHAR = "同じ分割文字が複数入力されています。";
        public const string MSG_ERR_QUOTATION_LIMIT = "分割文字の登録数の上限(99個)を超えています。";

        public const string MSG_ERR_COMBINE_NONE = "結合内容を入力してください。";
        public const string MSG_ERR_COMBINE_WRONG = "結合内容の設定が正しくありません。\r\n設定内容を確認してください。";

        /// <summary>
        /// Paired empty, equal, reversed and malformed messages for the minimum and maximum values.
        /// </summary>
        public const string MSG_ERR_RANKING_NONE_MIN = "最小値を入力してください。";
        public const string MSG_ERR_RANKING_NONE_MAX = "最大値を入力してください。";
        public const string MSG_ERR_RANKING_MIN_EQUAL_MAX = "最小値、最大値の値が同じです。\r\n最上値には、最大値よりも小さい値を指定してください。";
        public const string MSG_ERR_RANKING_MIN_MORE_THAN_MAX = "最小値が、最大値を超えています。\r\n最大値よりも小さい値を指定してください。";
        public const string MSG_ERR_RANKING_WRONG_MIN = "最小値の設定が正しくありません。\r\n半角数値を指定してください。";
        public const string MSG_ERR_RANKING_WRONG_MAX = "最大値の設定が正しくありません。\r\n半角数値を指定してください。";

        public const string MSG_ERR_RANKING_NONE_NAME = "ランク名称を入力してください。";
        /// <summary>
        /// The 2 and 99 here match RANK_DIVID_MIN and RANK_DIVID_MAX.
        /// </summary>
        public const string MSG_ERR_RANKING_LIMIT = "ランクの範囲は、2行以上、99行以内で設定してください。";
        public const string MSG_ERR_RANKING_NONE_VALUE = "以上、未満の値を入力してください。";
        public const string MSG_ERR_RANKING_WRONG_VALUE = "以上、または、未満の設定が正しくありません。\r\n半角数値を指定してください。";
        /// <summary>
        /// The same equal and reversed checks as above, applied to the over and under columns of a
        /// rank row.
        /// </summary>
        public const string MSG_ERR_RANKING_OVER_EQUAL_UNDER = "以上、未満の値が同じです。\r\n以上には、未満よりも小さい値を指定してください。";
        public const string MSG_ERR_RANKING_OVER_MORE_THAN_UNDER = "以上の値が、未満の値を超えています。\r\n未満よりも小さい値を指定してください。";

        /// <summary>
        /// Callers in this module supply only the operation kind, summary and detail. The category
        /// and the final argument are fixed here, as the comment inside describes, so every call
        /// logs under the same category.
        /// </summary>
        public static void WriteOperationLog(CLogClient cLogClient, string strOperationKind, string strSummary, string strDetail)
        {
            // The log category is always CLEANSING. strSummary is passed for both of the two
            // text arguments that follow the operation kind, and the final argument is always
            // null.
            SCLog.WriteOperationLog(cLogClient, CLogInfo.EOpeLogCategory.CLEANSING, strOperationKind, strSummary, strSummary, strDetail, null);
        }

        public const string MSG_CFM_RANKING_EXPORT_OK = "ランク値のエクスポートが正常に終了しました。";
        /// <summary>
        /// Both texts hard-code 99, the limit shared with RANK_DIVID_MAX.
        /// </summary>
        public const string MSG_ERR_RANKING_EXPORT_OVER = "インポートしたランク名称が、登録数の上限(99個)を超えています。\r\n上限を超えたデータを無視して、処理を続けますか？";
        public const string MSG_ERR_RANKING_FILE_OVER = "指定したランク設定ファイルが、登録数の上限(99個)を超えています。\r\n上限を超えたデータを無視して、処理を続けますか？";
        public const string MSG_ERR_RANKFILE_NOT_EXISTS = "ランク設定ファイルが存在しません。";

        public const string MSG_ERR_ASSIST_SPECIFY_NONE = "書き込みデータを入力してください。";

        /// <summary>
        /// Replacement messages; the limit texts hard-code 99, the value of REPLACE_MAX.
        /// </summary>
        public const string MSG_ERR_REPLACE_NONE = "データ置換の登録設定を行ってください。";
        public const string MSG_ERR_REPLACE_LIMIT = "データ置換の登録数の上限(99個)を超えています。";
        public const string MSG_ERR_REPLACE_REPEAT_TARGET = "入力された対象文字列は既に登録されています。";
        public const string MSG_ERR_REPLACE_TARGET_EQUAL_REPLACE = "対象文字列と置換文字列が同じです。";
        public const string MSG_ERR_REPLACE_SPECIFY_NONE = "特定文字を入力してください。";
        public const string MSG_CFM_REPLACE_EXPORT_OK = "データ置換のエクスポートが正常に終了しました。";
        public const string MSG_ERR_REPLACE_EXPORT_OVER = "インポートした置換対象文字列が、登録数の上限(99個)を超えています。\r\n上限を超えたデータを無視して、処理を続けますか？";
        public const string MSG_ERR_REPLACEFILE_NOT_EXISTS = "データ置換設定ファイルが存在しません。";


        #region　FCLog.txt ログ用
        /// <summary>
        /// Ends in "\r\n", so the text written after the title starts on its own line.
        /// </summary>
        public const string LOG_TITLE = "【詳細ログ】\r\n";

        public const string LOG_NONE_EXIST_SOURCE_FILE = "指定された基ファイルが存在しません。";
        public const string LOG_NONE_EXIST_SPEC_FILE = "指定された条件ファイルが存在しません。";
        public const string LOG_ERR_LOAD_SPEC_FILE = "データ加工条件ファイルの読み込みに失敗しました。";

        /// <summary>
        /// Three status words: success, error and cancel.
        /// </summary>
        public const string LOG_STATUS_SUCCESS = "成功";
        public const string LOG_STATUS_ERROR = "エラー";
        public const string LOG_STATUS_CANCEL = "キャンセル";

        public const string LOG_SAVE_CLEX_FILE = "データ加工条件ファイルの保存";

        public const string LOG_RANK_IMPORT = "ランク設定インポート";
        public const string LOG_RANK_EXPORT = "ランク設定エクスポート";
        public const string LOG_RANKFILE_CHANGE = "ランク設定ファイルの変更";

        public const string LOG_REPLACE_IMPORT = "データ置換設定インポート";
        public const string LOG_REPLACE_EXPORT = "データ置換設定エクスポート";
        public const string LOG_REPLACEFILE_CHANGE = "データ置換設定ファイルの変更";

        #endregion

        // 背景色
        public static readonly Color ITEM_NAME_BACK_COLOR = SystemColors.Control;

        #endregion

        #region　列情報クラス

        /// <summary>
        ///  列情報クラス：CColumnInfo
        /// </summary>
        public class CColumnInfo {

            #region　プロパティ

            /// <summary>
            /// Says which kind of column Index refers to.
            /// </summary>
            public EColumnType ColumnType { get; set; }

            /// <summary>
            /// A column position read together with ColumnType. The class stores it without
            /// checking its range.
            /// </summary>
            public int Index { get; set; }

            #endregion

            #region　コンストラクタ

            /// <summary>
            /// NONE must be set explicitly because EColumnType.NONE is 3. Left unset, the property
            /// would hold default(EColumnType), which is SOURCE (0).
            /// </summary>
            public CColumnInfo() {
                this.ColumnType = EColumnType.NONE;
                this.Index = 0;
            }
            /// <summary>
            /// Stores both values as given, with no validation.
            /// </summary>
            public CColumnInfo(EColumnType eColumnType, int nIndex) {
                this.ColumnType = eColumnType;
                this.Index = nIndex;
            }

            #endregion
        }

        #endregion

        #region　列挙型　

        /// <summary>
        /// Only this enum and EEncodeType carry no display-name converter, so they are shown by
        /// their member names.
        /// </summary>
        public enum ENewLineCode {
            CRLF,
            CR,
            LF,
            AUTO
        }

        /// <summary>
        /// Each value is a Windows code page number matching its name: 932 Shift_JIS, 50220
        /// ISO-2022-JP, 51932 EUC-JP, 65001 UTF-8, 1201 UTF-16 big-endian and 1200 UTF-16
        /// little-endian. A cast to int can therefore be passed to Encoding.GetEncoding(int).
        /// </summary>
        public enum EEncodeType {
            SHIFT_JIS = 932,
            JIS = 50220,
            EUC = 51932,
            UTF8 = 65001,
            UTF16_BE = 1201,
            UTF16_LE = 1200
        }

		 /// <summary>
        /// 列挙型：EItemHeaderType
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EItemHeaderType
        {

            /// <summary>
            /// EnumDisplayNameConverter reads each EnumDisplayName text for display. The explicit
            /// values fix the integer behind each member, so renumbering changes any value stored
            /// or compared as an integer.
            /// </summary>
            [EnumDisplayName("項目名称行を指定して加工する")]
            ORDER = 0,

            [EnumDisplayName("一行目に項目名称行を追加して加工する")]
            ADD = 1,

            [EnumDisplayName("項目名称行なしのまま加工する")]
            NONE = 2
        }

        /// <summary>
        ///  列挙型：EInvalidData
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EInvalidData {

            /// <summary>
            /// NONE is 0, so default(EInvalidData) means no exclusion.
            /// </summary>
            [EnumDisplayName("無効データの排除を行わない")]
            NONE = 0,

            [EnumDisplayName("NULL文字を無効データとする")]
            NULL = 1,

            [EnumDisplayName("特定文字列を無効データとする")]
            SPECIFY = 2
        }

        /// <summary>
        ///  列挙型：ETrim
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum ETrim {

            /// <summary>
            /// FRONT_BACK is a separate member with its own value 3, not a combination of FRONT and
            /// BACK flags.
            /// </summary>
            [EnumDisplayName("トリミングを行わない")]
            NONE = 0,

            [EnumDisplayName("前の空白文字をカットする")]
            FRONT = 1,

            [EnumDisplayName("後の空白文字をカットする")]
            BACK = 2,

            [EnumDisplayName("前後の空白文字をカットする")]
            FRONT_BACK = 3,

            [EnumDisplayName("すべての空白文字をカットする")]
            ALL = 4
        }

        /// <summary>
        ///  列挙型：ECharConvert
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum ECharConvert {

            /// <summary>
            /// In this enum and the next two, NONE is 0, so each default value performs no
            /// conversion.
            /// </summary>
            [EnumDisplayName("変換しない")]
            NONE = 0,

            [EnumDisplayName("全角文字に変換")]
            FULL = 1,

            [EnumDisplayName("半角文字に変換")]
            HALF = 2
        }

        /// <summary>
        ///  列挙型：ELetterConvert
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum ELetterConvert {

            [EnumDisplayName("変換しない")]
            NONE = 0,

            [EnumDisplayName("大文字に変換")]
            UPPER = 1,

            [EnumDisplayName("小文字に変換")]
            LOWER = 2
        }

        /// <summary>
        ///  列挙型：EAngularJapaneseConvert
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EAngularJapaneseConvert {

            [EnumDisplayName("変換しない")]
            NONE = 0,

            [EnumDisplayName("ひらがなに変換")]
            HIRAGANA = 1,

            [EnumDisplayName("カタカナに変換")]
            KATAKANA = 2
        }

        /// <summary>
        ///  列挙型：EDisableCalculation
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EDisableCalculation {

            /// <summary>
            /// NULL is 0, so default(EDisableCalculation) is NULL, not ZERO.
            /// </summary>
            [EnumDisplayName("NULLとする")]
            NULL = 0,

            [EnumDisplayName("0とする")]
            ZERO = 1
        }

        /// <summary>
        ///  列挙型：EDivisionType
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EDivisionType {

            /// <summary>
            /// Two choices, by digit count or by character.
            /// </summary>
            [EnumDisplayName("桁数分割")]
            DIGIT = 0,

            [EnumDisplayName("文字分割")]
            CHARACTOR = 1
        }

        /// <summary>
        ///  列挙型：EInsertPosition
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EInsertPosition {

            [EnumDisplayName("前に追加")]
            FRONT = 0,

            [EnumDisplayName("後ろに追加")]
            BACK = 1
        }

        /// <summary>
        ///  列挙型：EInsertChar
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EInsertChar {

            /// <summary>
            /// SPECIFY means one half-width character, matching MSG_ERR_CLEASING_INSERT_CHAR_WRONG.
            /// </summary>
            [EnumDisplayName("0(ゼロ)")]
            ZERO = 0,

            [EnumDisplayName("スペース")]
            SPACE = 1,

            [EnumDisplayName("任意の文字(半角1文字)")]
            SPECIFY = 2
        }

        /// <summary>
        ///  列挙型：EProcessType
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EProcessType {

            /// <summary>
            /// These attributes take compile-time constants, so the referenced SCDefine strings
            /// serve directly as display names. Other members use literals that differ from the
            /// STR_ constants of the same topic.
            /// </summary>
            [EnumDisplayName(SCDefine.STR_CLEASING)]
            CLEANSING = 0,

            [EnumDisplayName("数値計算")]
            NUMERIC_CALCULATION = 1,

            [EnumDisplayName("日付計算")]
            DATE_CALCULATION = 2,

            [EnumDisplayName("時間計算")]
            TIME_CALCULATION = 3,

            [EnumDisplayName(SCDefine.STR_ITEM_QUOTATION)]
            QUOTE = 4,

            [EnumDisplayName("結合")]
            COMBINE = 5,

            [EnumDisplayName(SCDefine.STR_RANKING)]
            RANK = 6,

            [EnumDisplayName("補助項目")]
            ASSIST = 7,

            [EnumDisplayName(SCDefine.STR_PERIOD)]
            PERIOD = 8,

            [EnumDisplayName("データ置換")]
            REPLACE = 9
        }

        /// <summary>
        ///  列挙型：EAssistType
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EAssistType {

            /// <summary>
            /// Five members from 0 to 4; BLANK is the default.
            /// </summary>
            [EnumDisplayName("空白列を追加する")]
            BLANK = 0,

            [EnumDisplayName("システム日付を追加する")]
            SYSTEM_TIME = 1,

            [EnumDisplayName("通し番号を追加する")]
            CONSECUTIVE_NUMBER = 2,

            [EnumDisplayName("任意の文字を書き込んだ列を追加する")]
            SPECIFY = 3,

            [EnumDisplayName("指定日を追加する")]
            DATE = 4
        }

        /// <summary>
        ///  列挙型：EReplaceKind
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EReplaceKind {

            /// <summary>
            /// MANUAL is 0 and the default.
            /// </summary>
            [EnumDisplayName("手動設定")]
            MANUAL = 0,

            [EnumDisplayName("ファイル設定")]
            FILE = 1
        }

        /// <summary>
        ///  列挙型：EReplaceType
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EReplaceType {

            [EnumDisplayName("一致した部分を置換する")]
            SAME_PART = 0,

            [EnumDisplayName("全体を置換する")]
            ALL = 1
        }

        /// <summary>
        ///  列挙型：ESameCondition
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum ESameCondition {

            [EnumDisplayName("部分一致")]
            PART = 0,

            [EnumDisplayName("完全一致")]
            ALL = 1
        }

        /// <summary>
        ///  列挙型：ENotSame
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum ENotSame {

            [EnumDisplayName("何も処理をしない")]
            NONE = 0,

            [EnumDisplayName("NULL文字に置き換える")]
            NULL = 1,

            [EnumDisplayName("特定文字に置き換える")]
            SPECIFY = 2
        }

        /// <summary>
        ///  列挙型：EColumnType
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EColumnType {

            /// <summary>
            /// STR_SOURCE_COLUMN is referenced without the SCDefine prefix here, which is valid
            /// inside the class; both forms name the same constant.
            /// </summary>
            [EnumDisplayName(STR_SOURCE_COLUMN)]
            SOURCE = 0,

            [EnumDisplayName(SCDefine.STR_CREATE_COLUMN)]
            CREATOR = 1,

            [EnumDisplayName("自分自身")]
            MYSELF = 2,

            /// <summary>
            /// NONE is 3 rather than 0, which is why CColumnInfo's parameterless constructor sets
            /// it explicitly.
            /// </summary>
            [EnumDisplayName("無効")]
            NONE = 3
        }

        /// <summary>
        ///  列挙型：EDateCalculationType
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EDateCalculationType {

            [EnumDisplayName("日付項目同士の計算")]
            BOTH = 0,

            [EnumDisplayName("日付項目と数値の計算")]
            ANOTHER = 1
        }

        /// <summary>
        ///  列挙型：EDateCalculationItemType
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EDateCalculationItemType {

            /// <summary>
            /// Two ways of giving the amount in a date calculation.
            /// </summary>
            [EnumDisplayName("年月日数を指定する")]
            YEAR_MONTH_DAY = 0,

            [EnumDisplayName("数値項目を指定する")]
            NUMERIC = 1
        }

        /// <summary>
        ///  列挙型：EDateUnitType
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EDateUnitType {

            [EnumDisplayName("年")]
            YEAR = 0,

            [EnumDisplayName("月")]
            MONTH = 1,

            [EnumDisplayName("日")]
            DAY = 2
        }

        /// <summary>
        ///  列挙型：ESameDate
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum ESameDate {

            /// <summary>
            /// ZERO is 0, so the default maps to "0とする".
            /// </summary>
            [EnumDisplayName("0とする")]
            ZERO = 0,

            [EnumDisplayName("1とする")]
            ONE = 1
        }

        /// <summary>
        ///  列挙型：EOperator
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EOperator {

            [EnumDisplayName("プラス")]
            PLUS = 0,

            [EnumDisplayName("マイナス")]
            MINUS = 1
        }

        /// <summary>
        ///  列挙型：EAddDateSeparator
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EAddDateSeparator {

            /// <summary>
            /// NONE is 2, so the default value is SLASH, not NONE.
            /// </summary>
            [EnumDisplayName("スラッシュ(/)を付ける")]
            SLASH = 0,

            [EnumDisplayName("年月日を付ける")]
            YMD = 1,

            [EnumDisplayName("何も付け加えない")]
            NONE = 2
        }

        /// <summary>
        ///  列挙型：ERankType
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum ERankType {

            /// <summary>
            /// AUTO is 0 and the default.
            /// </summary>
            [EnumDisplayName("自動設定")]
            AUTO = 0,

            [EnumDisplayName("範囲設定")]
            MANUAL = 1,

            [EnumDisplayName("ファイル設定")]
            FILE = 2
        }

        /// <summary>
        ///  列挙型：EPartTearType
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EPartTearType {

            /// <summary>
            /// Two members, FRONT and BACK, both with values starting at 0.
            /// </summary>
            [EnumDisplayName("分割した前の項目に加える")]
            FRONT = 0,

            [EnumDisplayName("分割した後ろの項目に加える")]
            BACK = 1
        }

        /// <summary>
        ///  列挙型：EPartCharType
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EPartCharType {

            /// <summary>
            /// Unlike EPartTearType, this enum has NONE at 0, with FRONT and BACK at 1 and 2.
            /// </summary>
            [EnumDisplayName("分割文字は項目に加えない")]
            NONE = 0,

            [EnumDisplayName("分割文字を分割した文字の前の項目に加える")]
            FRONT = 1,

            [EnumDisplayName("分割文字を分割した文字の後の項目に加える")]
            BACK = 2
        }

        /// <summary>
        ///  列挙型：EPeriodType
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EPeriodType {

            /// <summary>
            /// Ten members numbered 0 to 9 in a continuous sequence.
            /// </summary>
            [EnumDisplayName("年度")]
            YEAR = 0,

            [EnumDisplayName("上期/下期")]
            HALF_YEAR = 1,

            [EnumDisplayName("四半期")]
            QUARTER_YEAR = 2,

            [EnumDisplayName("年月")]
            YEAR_MONTH = 3,

            [EnumDisplayName("月日")]
            MONTH_DAY = 4,

            [EnumDisplayName("月")]
            MONTH = 5,

            [EnumDisplayName("日")]
            DAY = 6,

            [EnumDisplayName("週")]
            WEEK = 7,

            [EnumDisplayName("曜日")]
            DAY_OF_THE_WEEK = 8,

            [EnumDisplayName("締め日")]
            CLOSE_DAY = 9
        }

        /// <summary>
        ///  列挙型：EMonth
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EMonth {

            /// <summary>
            /// Numbering starts at 1, so (int)EMonth.JANUARY is 1 and each month's value equals its
            /// calendar month number. default(EMonth) is 0, which names no member.
            /// </summary>
            [EnumDisplayName("1月")]
            JANUARY = 1,

            [EnumDisplayName("2月")]
            FEBRUARY = 2,

            [EnumDisplayName("3月")]
            MARCH = 3,

            [EnumDisplayName("4月")]
            APRIL = 4,

            [EnumDisplayName("5月")]
            MAY = 5,

            [EnumDisplayName("6月")]
            JUNE = 6,

            [EnumDisplayName("7月")]
            JULY = 7,

            [EnumDisplayName("8月")]
            AUGUST = 8,

            [EnumDisplayName("9月")]
            SEPTEMBER = 9,

            [EnumDisplayName("10月")]
            OCTOBER = 10,

            [EnumDisplayName("11月")]
            NOVEMBER = 11,

            [EnumDisplayName("12月")]
            DECEMBER = 12,

            /// <summary>
            /// Shares the value 12 with DECEMBER, so the two compare equal and a value of 12 cannot
            /// tell them apart. Reading it as an int gives the number of months in a year.
            /// </summary>
            [EnumDisplayName("")]
            TOTAL_MONTH_OF_YEAR = 12
        }

        /// <summary>
        ///  列挙型：EDateType
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EDateType {

            /// <summary>
            /// Twenty-eight members, 0 to 27, each shown by its pattern text. The comma after the
            /// last member is allowed by C#.
            /// </summary>
            [EnumDisplayName("yyyy/mm/dd")]
            YYYYMMDD = 0,

            [EnumDisplayName("yyyy/dd/mm")]
            YYYYDDMM = 1,

            [EnumDisplayName("mm/yyyy/dd")]
            MMYYYYDD = 2,

            [EnumDisplayName("mm/dd/yyyy")]
            MMDDYYYY = 3,

            [EnumDisplayName("dd/yyyy/mm")]
            DDYYYYMM = 4,

            [EnumDisplayName("dd/mm/yyyy")]
            DDMMYYYY = 5,

            [EnumDisplayName("yy/mm/dd")]
            YYMMDD = 6,

            [EnumDisplayName("yy/dd/mm")]
            YYDDMM = 7,

            [EnumDisplayName("mm/yy/dd")]
            MMYYDD = 8,

            [EnumDisplayName("mm/dd/yy")]
            MMDDYY = 9,

            [EnumDisplayName("dd/yy/mm")]
            DDYYMM = 10,

            [EnumDisplayName("dd/mm/yy")]
            DDMMYY = 11,

            [EnumDisplayName("yyyy/mm")]
            YYYYMM = 12,

            [EnumDisplayName("mm/yyyy")]
            MMYYYY = 13,

            [EnumDisplayName("yy/mm")]
            YYMM = 14,

            [EnumDisplayName("mm/yy")]
            MMYY = 15,

            [EnumDisplayName("mm/dd")]
            MMDD = 16,

            [EnumDisplayName("dd/mm")]
            DDMM = 17,

            [EnumDisplayName("yyyy")]
            YYYY = 18,

            [EnumDisplayName("yy")]
            YY = 19,

            [EnumDisplayName("mm")]
            MM = 20,

            [EnumDisplayName("dd")]
            DD = 21,

            [EnumDisplayName("ge/mm/dd")]
            GEMMDD = 22,

            [EnumDisplayName("ge/mm")]
            GEMM = 23,

            [EnumDisplayName("ge")]
            GE = 24,

            [EnumDisplayName("gee/mm/dd")]
            GEEMMDD = 25,

            [EnumDisplayName("gee/mm")]
            GEEMM = 26,

            [EnumDisplayName("gee")]
            GEE = 27,
        }

        /// <summary>
        ///  列挙型：EFirstWeekType
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EFirstWeekType {

            /// <summary>
            /// ONE is 0 and the default.
            /// </summary>
            [EnumDisplayName("1日")]
            ONE = 0,

            [EnumDisplayName("開始曜日")]
            START_WEEK = 1
        }

        /// <summary>
        ///  列挙型：EWeekFormat
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EWeekFormat {

            [EnumDisplayName("年単位")]
            YEAR = 0,

            [EnumDisplayName("月単位")]
            MONTH = 1
        }

        /// <summary>
        ///  列挙型：ETimeFormat
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum ETimeFormat {

            /// <summary>
            /// TIME is 0 and the default; the other three members give hour, minute and second
            /// units.
            /// </summary>
            [EnumDisplayName("時間表記")]
            TIME = 0,

            [EnumDisplayName("時間単位")]
            HOUR = 1,

            [EnumDisplayName("分単位")]
            MINUTE = 2,

            [EnumDisplayName("秒単位")]
            SECOND = 3
        }

        /// <summary>
        ///  列挙型：ETargetDateType
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum ETargetDateType {

            /// <summary>
            /// Members run from LAST_YEAR at 0 to NEXT_YEAR at 5.
            /// </summary>
            [EnumDisplayName("前年")]
            LAST_YEAR = 0,

            [EnumDisplayName("前月")]
            LAST_MONTH = 1,

            [EnumDisplayName("前日")]
            LAST_DAY = 2,

            [EnumDisplayName("明日")]
            NEXT_DAY = 3,

            [EnumDisplayName("来月")]
            NEXT_MONTH = 4,

            [EnumDisplayName("来年")]
            NEXT_YEAR = 5
        }

        #endregion

    }
}
