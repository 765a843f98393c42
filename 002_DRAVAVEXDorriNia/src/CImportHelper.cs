/*
 * Declares the enumerations that CImportHelper uses for import, cleansing, date handling,
 * aggregation, display settings and error results. None of the members holds logic or state.
 * Members written without a value take the previous value plus one, so reordering or inserting
 * members renumbers everything after them. Several enums skip to 101, 201, 301 or to large
 * bit-patterned constants, and some are uint because a member exceeds int.MaxValue. Enums marked
 * with TypeConverter(typeof(EnumDisplayNameConverter)) carry Japanese user-facing text in
 * EnumDisplayName attributes, including the structure-check error messages and the file-type
 * filter strings.
 */
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
    public partial class CImportHelper
    {
        /// <summary>エラー項目の種別</summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EChkStructInfoError
        {
            /// <summary>正常に完了しました</summary>
            [EnumDisplayName("正常に完了しました。")]
            CHK_STRUCT_INF_ERR_SUCCESS = 0,

            /// <summary>GetSourceDataColNum に失敗</summary>
            [EnumDisplayName("システム上の問題が検出されたため、データ定義完了処理に失敗しました。\r\nGetSourceDataColNum に失敗")]
            CHK_STRUCT_INF_ERR_GetSourceDataColNum = 1,

            /// <summary>GetFLDID に失敗</summary>
            [EnumDisplayName("システム上の問題が検出されたため、データ定義完了処理に失敗しました。\r\nGetFLDID に失敗")]
            CHK_STRUCT_INF_ERR_GetFLDID = 2,

            /// <summary>GetDataSpec に失敗</summary>
            [EnumDisplayName("システム上の問題が検出されたため、データ定義完了処理に失敗しました。\r\nGetDataSpec に失敗")]
            CHK_STRUCT_INF_ERR_GetDataSpec = 3,

            /// <summary>GetDateOptionalForm に失敗</summary>
            [EnumDisplayName("システム上の問題が検出されたため、データ定義完了処理に失敗しました。\r\nGetDateOptionalForm に失敗")]
            CHK_STRUCT_INF_ERR_GetDateOptionalForm = 4,

            /// <summary>GetDateTypeInfo に失敗</summary>
            [EnumDisplayName("システム上の問題が検出されたため、データ定義完了処理に失敗しました。\r\nGetDateTypeInfo に失敗")]
            CHK_STRUCT_INF_ERR_GetDateTypeInfo = 5,

            /// <summary>日付型の任意書式が定義されていない項目があります</summary>
            [EnumDisplayName("日付型の任意書式が定義されていない項目があります。\r\n任意書式を設定してください。")]
            CHK_STRUCT_INF_ERR_NULL_DateOptionalForm = 6,

            /// <summary>GetTimeTypeInfo に失敗</summary>
            [EnumDisplayName("システム上の問題が検出されたため、データ定義完了処理に失敗しました。\r\nGetTimeTypeInfo に失敗")]
            CHK_STRUCT_INF_ERR_GetTimeTypeInfo = 7,

            /// <summary>時間型の任意書式が定義されていない項目があります</summary>
            [EnumDisplayName("時間型の任意書式が定義されていない項目があります。\r\n任意書式を定義してください。")]
            CHK_STRUCT_INF_ERR_NULL_TimeOptionalForm = 8,

            /// <summary>項目属性がボタン項目となるデータが１つ以上必要です</summary>
            [EnumDisplayName("項目属性が分析項目となるデータが１つ以上必要です。")]
            CHK_STRUCT_INF_ERR_ZERO_DATA_ATR_BUTTON = 9,

            /// <summary>データが0件のため、処理を継続できません</summary>
            [EnumDisplayName("データが0件のため、処理を継続できません。")]
            CHK_STRUCT_INF_ERR_ZERO_RECORD_COUNT = 10,

            /// <summary>データファイルを取り込んでいないため、処理を継続できません</summary>
            [EnumDisplayName("データファイルが読み込まれていないため、処理を継続できません。")]
            CHK_STRUCT_INF_ERR_NOT_READ_SRCDATA = 11,

            /// <summary>ボタン項目数の取得に失敗</summary>
            [EnumDisplayName("分析項目数の取得に失敗しました。")]
            CHK_STRUCT_INF_ERR_GET_DATASPEC_ATR_BUTTON = 12,

            /// <summary>数値項目数の取得に失敗</summary>
            [EnumDisplayName("数値項目数の取得に失敗しました。")]
            CHK_STRUCT_INF_ERR_GET_DATASPEC_ATR_NUMBER = 13,

            /// <summary>ボタン項目が一定以上あり、処理を継続できない</summary>
            [EnumDisplayName("分析項目が最大値64個を超えて指定されています。\r\n項目属性を変更して分析項目数を減らしてください。")]
            CHK_STRUCT_INF_ERR_OVER_BTN_MAXCNT = 14,

            /// <summary>数値項目が一定以上あり、処理を継続できない</summary>
            [EnumDisplayName("数値項目が最大値64個を超えて指定されています。\r\n項目属性を変更して分析項目数を減らしてください。")]
            CHK_STRUCT_INF_ERR_OVER_NUM_MAXCNT = 15,
        }

        /// <summary>データクレンジング種別</summary>
        public enum ECleansingType
        {
            /// <summary>クレンジングを行わない</summary>
            CLEANSING_TYPE_DEFAULT = -1,

            /// <summary>
            /// The four cleansing kinds count up from 0, after the -1 default that means no
            /// cleansing. RANK is therefore a real choice at 0 and not an unset marker, and a value
            /// &gt;= 0 means some cleansing kind is chosen.
            /// </summary>
            CLEANSING_TYPE_RANK = 0,
            CLEANSING_TYPE_CALCULATION = 1,
            CLEANSING_TYPE_QUOTATION = 2,
            CLEANSING_TYPE_UNION = 3,
        }

        /// <summary>日付条件の比較日付種別</summary>
        public enum ECmpDateOfDateCndTmp
        {
            /// <summary>
            /// Values are explicit and grouped. THIS_YEAR, THIS_MONTH and THIS_DAY are 268435456,
            /// 268435457 and 268435458 (0x10000000 to 0x10000002), so the members of one group
            /// differ only in the lowest bits.
            /// </summary>
            CMPDATE_THIS_YEAR = 268435456,  // 今年？
            CMPDATE_THIS_MONTH = 268435457,  // 今月？
            CMPDATE_THIS_DAY = 268435458,  // 今日？
            /// <summary>
            /// The fiscal members sit 16777216 (0x01000000) above their calendar counterparts:
            /// 268435456 + 16777216 = 285212672 for THIS_FISCALYEAR.
            /// </summary>
            CMPDATE_THIS_FISCALYEAR = 285212672,  // 今年度？

            CMPDATE_THIS_FISCALMONTH = 285212673,  // 今月度？
            /// <summary>
            /// The LATEST group repeats the same layout from 536870912 (0x20000000), with year,
            /// month and day at offsets 0, 1 and 2.
            /// </summary>
            CMPDATE_LATEST_YEAR = 536870912,  // 最新年
            CMPDATE_LATEST_MONTH = 536870913,  // 最新月
            CMPDATE_LATEST_DAY = 536870914,  // 最新日
            /// <summary>
            /// LATEST_FISCALYEAR is 536870912 + 16777216 = 553648128, the same fiscal offset as in
            /// the THIS group.
            /// </summary>
            CMPDATE_LATEST_FISCALYEAR = 553648128,  // 最新年度

            CMPDATE_LATEST_FISCALMONTH = 553648129,  // 最新月度
            /// <summary>
            /// The FIXED group starts at 805306368 (0x30000000), and FIXED_FISCALYEAR is 805306368
            /// + 16777216 = 822083584.
            /// </summary>
            CMPDATE_FIXED_YEAR = 805306368,  // 指定年
            CMPDATE_FIXED_MONTH = 805306369,  // 指定月
            CMPDATE_FIXED_DAY = 805306370,  // 指定日
            CMPDATE_FIXED_FISCALYEAR = 822083584,  // 指定年度

            CMPDATE_FIXED_FISCALMONTH = 822083585,  // 指定月度
        }

        /// <summary>比較演算子</summary>
        public enum ECmpOperator
        {
            /// <summary>
            /// Operators start at 1, so default(ECmpOperator), which is 0, is not a named member.
            /// An uninitialised field of this type matches none of the six operators.
            /// </summary>
            CMPOPE_EQUAL = 1,  // 等しい
            CMPOPE_NOTEQUAL = 2,  // 等しくない
            CMPOPE_GREATER = 3,  // より大きい
            CMPOPE_GREATEREQUAL = 4,  // 以上
            CMPOPE_LESS = 5,  // より小さい
            CMPOPE_LESSEQUAL = 6,  // 以下
        };

        /// <summary>累積値（合計）算出方式の構成集計表示区分</summary>
        public enum ECompSumCalcType : int
        {
            /// <summary>
            /// These view states are consecutive from 0 to 4. The same five names appear in
            /// ECompSumKind with one-bit values, so a cast between the two enums does not carry a
            /// member across: TARGET is 1 here but 128 there.
            /// </summary>
            HSM_VIEWSTAT_BASE = 0,  // 基準値
            HSM_VIEWSTAT_TARGET = 1,  // 比較値
            HSM_VIEWSTAT_COMPGAP = 2,  // 構成割合差
            HSM_VIEWSTAT_GAPRATIO = 3,  // 増減比（率）
            HSM_VIEWSTAT_GAINLOSS = 4,  // 増減差（額）
        };

        /// <summary>
        /// Each non-zero member is a distinct power of two (64, 128, 256, 512, 1024), so their bits
        /// never overlap. The enum has no Flags attribute, so ToString on an OR of two members
        /// prints the number rather than the member names.
        /// </summary>
        public enum ECompSumKind : uint
        {
            HSM_KINDSUM_UNKNOWN = 0,  // 不明
            HSM_KINDSUM_BASE = 64,  // 基準値
            HSM_KINDSUM_TARGET = 128,  // 比較値
            HSM_KINDSUM_GAP = 256,  // 構成割合差
            HSM_KINDSUM_GAPRATIO = 512,  // 増減比（率）
            HSM_KINDSUM_GAINLOSS = 1024,  // 増減差（額）
        };


       /// <summary>
       /// The uint base is required because TERM members such as 2415919117 and 2684354583 exceed
       /// int.MaxValue (2147483647), and an int-based enum would not compile.
       /// </summary>
       public enum ECompSumType : uint
        {
            /// <summary>
            /// Below 0x10000000, the members count 1 through 27 in declaration order while the top
            /// hex digit varies. For example, 805306369 - 0x30000000 = 1, 1342177284 - 0x50000000 =
            /// 4 and 2684354583 - 0xA0000000 = 23.
            /// </summary>
            HSM_CSUM_UNKNOWN = 0,  // 不明（指定なし、またはエラー）
            HSM_CSUM_ITEM_BETWEEN_ITEMS = 805306369,  // 項目間

            /// <summary>
            /// Members are not declared in numeric order, because LASTYEAR is 268435458 and
            /// BETWEEN_ITEMS above it is 805306369. Enum.GetValues returns them sorted by unsigned
            /// value, not in the order written here.
            /// </summary>
            HSM_CSUM_ITEM_LASTYEAR = 268435458,  // 同月（年間）
            HSM_CSUM_ITEM_LASTMONTH = 268435459,  // 同日（パターン(1)）
            /// <summary>
            /// HALF through LASTMONTH_WEEK are consecutive, from 1342177284 to 1342177290.
            /// </summary>
            HSM_CSUM_ITEM_LASTYEAR_HALF = 1342177284,  // 半期
            HSM_CSUM_ITEM_LASTYEAR_QUARTER = 1342177285,  // 四半期
            HSM_CSUM_ITEM_LASTYEAR_MONTH = 1342177286,  // 月間
            HSM_CSUM_ITEM_LASTYEAR_YWEEK = 1342177287,  // 同年同週

            HSM_CSUM_ITEM_LASTYEAR_MWEEK = 1342177288,  // 同月同週
            HSM_CSUM_ITEM_LASTMONTH_DAY = 1342177289,  // 同週
            HSM_CSUM_ITEM_LASTMONTH_WEEK = 1342177290,  // 同曜日
            /// <summary>
            /// SAMEMONTH and THISMONTH are 268435467 and 268435468. They continue the running count
            /// at 11 and 12 on the same top digit as LASTYEAR.
            /// </summary>
            HSM_CSUM_ITEM_LASTYEAR_SAMEMONTH = 268435467,  // 同日(パターン(3))
            HSM_CSUM_ITEM_LASTYEAR_THISMONTH = 268435468,  // 同月(年間)

            /// <summary>
            /// These two values are above int.MaxValue, so casting them to int yields negative
            /// numbers.
            /// </summary>
            HSM_CSUM_TERM_LASTYEAR_MONTH = 2415919117,  // 月間累積
            HSM_CSUM_TERM_LASTYEAR_DAY = 2415919118,  // 年間日数

            /// <summary>
            /// Each value is written as 536870912 + n and folded by the compiler. PREVIOUSYEAR is
            /// therefore 536870927 and PREVMONTH_SAMEWEEK is 536870934.
            /// </summary>
            HSM_CSUM_ITEM_PREVIOUSYEAR = 536870912 + 15,  // 前年
            HSM_CSUM_ITEM_PREVIOUSSEASON = 536870912 + 16,  // 前季
            HSM_CSUM_ITEM_PREVIOUSMONTH = 536870912 + 17,  // 前月
            HSM_CSUM_ITEM_PREVIOUSWEEK = 536870912 + 18,  // 前週
            HSM_CSUM_ITEM_PREVIOUSDAY = 536870912 + 19,  // 前日

            HSM_CSUM_ITEM_PREVYEAR_SAMESEASON = 536870912 + 20,  // 前年同季
            HSM_CSUM_ITEM_PREVYEAR_SAMEWEEK = 536870912 + 21,  // 前年同週
            HSM_CSUM_ITEM_PREVMONTH_SAMEWEEK = 536870912 + 22,  // 前月同週

            /// <summary>
            /// The TERM_PREVIOUS series runs from 2684354583 to 2684354587, which is 0xA0000000
            /// plus 23 to 27.
            /// </summary>
            HSM_CSUM_TERM_PREVIOUSYEAR = 2684354583,  // 前年累積
            HSM_CSUM_TERM_PREVIOUSYEAR_MONTH = 2684354584,  // 前年月間累積
            HSM_CSUM_TERM_PREVIOUSMONTH = 2684354585,  // 前月累積
            HSM_CSUM_TERM_PREVIOUSHALF = 2684354586,  // 前半期累積
            HSM_CSUM_TERM_PREVIOUSQUARTER = 2684354587  // 前四半期累積
        }



        /// <summary>条件指定で使用する比較方式の種別を指定する</summary>
        public enum ECompareType : uint
        {
            /// <summary>
            /// UNKNOWN is 0, so a default-initialised value reads as not specified. The four real
            /// match kinds are 1 to 4.
            /// </summary>
            HSM_SRCH_TYPE_UNKNOWN = 0,  // 不明（指定なし、またはエラー）
            HSM_SRCH_TYPE_COMPLETE = 1,  // 完全（等しい、異なる）
            HSM_SRCH_TYPE_FORWARD = 2,  // 前方（前方一致）
            HSM_SRCH_TYPE_REAR = 3,  // 後方（後方一致）
            HSM_SRCH_TYPE_FREE = 4,  // 自由（部分一致）
        }

        /// <summary>条件付き書式作成に際しての比較タイプ</summary>
        public enum ECondFormatCmpType : int
        {
            /// <summary>
            /// SIMPLEVAL, RANGEVAL and BLANK are 16, 17 and 18. All three have 0x10 set, and
            /// NOTDEFINE is 0.
            /// </summary>
            HSM_CFCMPT_NOTDEFINE = 0x00000000,
            HSM_CFCMPT_SIMPLEVAL = 0x00000010,
            HSM_CFCMPT_RANGEVAL = 0x00000011,
            HSM_CFCMPT_BLANK = 0x00000012,
        }

        /// <summary>条件付き書式作成に際しての条件タイプ</summary>
        public enum ECondFormatType : int
        {
            /// <summary>
            /// EXPRESSION (1) and COMPARE (0x10, which is 16) use separate bits. COMPARE has the
            /// same number as HSM_CFCMPT_SIMPLEVAL, but the two enums are distinct types.
            /// </summary>
            HSM_CNDTYP_NOTDEFINE = 0x00000000,
            HSM_CNDTYP_EXPRESSION = 0x00000001,
            HSM_CNDTYP_COMPARE = 0x00000010,
        }

        /// <summary>
        /// The enum has no explicit base type, so it is int. SUMTOTAL is fixed at 1 and
        /// CONTINUATION takes 2.
        /// </summary>
        public enum ECountCndType
        {
            CNTCNDTYP_SUMTOTAL = 1,  // 集計値計数
            CNTCNDTYP_CONTINUATION,  // 集計値継続計数
        }

        /// <summary>一時ファイル作成メイン入口処理異常終了コード</summary>
        public enum ECreateTmpFileErr
        {
            /// <summary>
            /// Normal completion is CREATE_TMPFILE_ERR_NONE with value 1, so success is tested
            /// against that member and not against 0, which is the unset value.
            /// </summary>
            CREATE_TMPFILE_ERR_DEFAULT = 0,  // 初期値（本機能では未設定状態で返すことは無い）
            CREATE_TMPFILE_ERR_NONE,  // 正常終了
            /// <summary>
            /// CANCEL is 2, and the failure codes start after it.
            /// </summary>
            CREATE_TMPFILE_ERR_CANCEL,  // 入力キャンセル
        	/// <summary>
        	/// From here the values are implicit: PARAMETER 3, TMPFILE_CREATE 4, GET_DATA 5 and
        	/// GET_SIZE 6. Adding a member above any of these renumbers everything after it.
        	/// </summary>
        	CREATE_TMPFILE_ERR_PARAMETER,  // 引数エラー
	        CREATE_TMPFILE_ERR_TMPFILE_CREATE,  // 一時ファイル作成失敗
	        CREATE_TMPFILE_ERR_GET_DATA,  // getData失敗
	        CREATE_TMPFILE_ERR_GET_SIZE,  // getSize失敗

	        /// <summary>
	        /// FILE_OPEN continues at 7, followed by FILESIZE_ZERO at 8 through LINE_TOO_LONG at
	        /// 16.
	        /// </summary>
	        CREATE_TMPFILE_ERR_FILE_OPEN,  // データファイルオープン失敗/SV専用
            CREATE_TMPFILE_ERR_FILESIZE_ZERO,  // ファイルサイズゼロ
            CREATE_TMPFILE_ERR_FILE_NOT_FOUND,  // 指定[エクスローラの]ファイルが見つからない
            CREATE_TMPFILE_ERR_ACCESS_DENIED,  // 指定[エクスローラの]ファイルへのアクセスが拒否された
            CREATE_TMPFILE_ERR_ACCESS_VIOLATION,  // アクセス違反
            CREATE_TMPFILE_ERR_DISK_FULL,  // ディスクの空き容量不足
	        CREATE_TMPFILE_ERR_BUFFER_OVERFLOW,  // バッファオーバーフロー
	        CREATE_TMPFILE_ERR_FILE_READ,  // データファイルリードエラー
            CREATE_TMPFILE_ERR_FILE_WRITE,  // 一時ファイル書込エラー
            CREATE_TMPFILE_ERR_LINE_TOO_LONG,  // 行長すぎ

	        /// <summary>
	        /// FLDID_CREATE is 17, FLDID_CONVERT 18, FILE_TYPE 19 and OTHERS 20, which is the
	        /// highest value.
	        /// </summary>
	        CREATE_TMPFILE_ERR_FLDID_CREATE,  // 一時ファイルのフィールドID作成エラー
	        CREATE_TMPFILE_ERR_FLDID_CONVERT,  // 一時ファイルのフィールド変換エラー/SV専用
	        CREATE_TMPFILE_ERR_FILE_TYPE,  // データ集計システムで扱わない種別のデータファイル
	        CREATE_TMPFILE_ERR_OTHERS,  // その他
        }

        /// <summary>2次元集計方向</summary>
        public enum ECrossDir
        {
            /// <summary>
            /// ROW, COL and ROWCOL are 0, 1 and 2 here, while EDrillDownDir numbers the same three
            /// directions from 1. A direct cast of HSM_ROW therefore gives 0, which is no
            /// EDrillDownDir member.
            /// </summary>
            HSM_ROW = 0,
            HSM_COL = 1,  // 列軸
            HSM_ROWCOL = 2,  // （行＋列）
        }

        /// <summary>
        /// エラーコード
        /// </summary>
        public enum ECsvManipulationErrorCode
        {
            /// <summary>
            /// SUCCESS is 0, and the others follow as 1 to 4. EndOfFile (3) is a code of its own,
            /// so a result other than SUCCESS can mean the end of the file was reached rather than
            /// a fault in the data.
            /// </summary>
            SUCCESS,                //成功
            INVALID_SourceFileType, //無効なソースファイルタイプが指定された
            FAILED_FileOpen,        //CSVファイルのオープンに失敗した
            EndOfFile,              //ファイル終端に達した
            INVALID_FieldCount,     //フィールド数に異常があった
        }


        /// <summary>データ項目属性</summary>
        public enum EDataAttribute
        {
            /// <summary>
            /// DEFAULT is -1 so that 0 can be a real attribute. The values 0, 1 and 2 match
            /// HSM_ATRB_BTN, NUM and REF in EItemAtrb, and INVALID is 3.
            /// </summary>
            DATA_ATR_DEFAULT = -1,  // デフォルト値（未設定）
            DATA_ATR_BUTTON = 0,  // 分析項目
            DATA_ATR_NUMBER,  // 数値項目
            DATA_ATR_REFERENCE,  // 参照項目
            DATA_ATR_INVALID  // 無効（使用不可）
        }

        /// <summary>データ項目値属性</summary>
        public enum EDataItemType : uint
        {
            /// <summary>
            /// Values are bit patterns. The base kind sits in the 0x000F0000 nibble (STRING 1, DATE
            /// 2, TIME 3, DIGIT 4), VIRTUAL sets 0x10000000, and virtual members combine these with
            /// a low sub-index.
            /// </summary>
            HSM_ITMTYP_UNKNOWN = 0,
            HSM_ITMTYP_STRING = 0x00010000,  // 文字型
            HSM_ITMTYP_DATE = 0x00020000,  // 日付型
            HSM_ITMTYP_TIME = 0x00030000,  // 時間型
            HSM_ITMTYP_DIGIT = 0x00040000,  // 数値型
            HSM_ITMTYP_VIRTUAL = 0x10000000,  // 仮想型
            /// <summary>
            /// For example, VDATE is 0x10000000 | 0x00020000 = 0x10020000, and VDT_YEAR adds
            /// sub-index 1 to give 0x10020001. Masking any VDT member with 0x000F0000 returns the
            /// DATE value 0x00020000.
            /// </summary>
            HSM_ITMTYP_VDATE = 0x10020000,  // 仮想日付
            HSM_ITMTYP_VTIME = 0x10030000,  // 仮想時間
            HSM_ITMTYP_VDT_YEAR = 0x10020001,  // 仮想日付項目(年間日付)
            HSM_ITMTYP_VDT_SYEAR = 0x10020002,  // 仮想日付項目(年度日付)
            HSM_ITMTYP_VDT_SHALF = 0x10020003,  // 仮想日付項目(年度半期)
            HSM_ITMTYP_VDT_SQUARTER = 0x10020004,  // 仮想日付項目(年度四半期)
            HSM_ITMTYP_VDT_MONTH = 0x10020005,  // 仮想日付項目(月間日付)
            HSM_ITMTYP_VDT_SMONTH = 0x10020006,  // 仮想日付項目(月度日付)
            HSM_ITMTYP_VDT_YWEEK = 0x10020007,  // 仮想日付項目(年間週別)
            HSM_ITMTYP_VDT_MWEEK = 0x10020008,  // 仮想日付項目(月間週別)
            HSM_ITMTYP_VDT_DAY = 0x10020009,  // 仮想日付項目(同日)
            HSM_ITMTYP_VDT_WEEKDAY = 0x1002000A,  // 仮想日付項目(同週)
            /// <summary>
            /// The virtual time members follow the same scheme on TIME: 0x10030000 plus sub-index 1
            /// to 4 for AMPM, HOUR, MINUTE and SECOND.
            /// </summary>
            HSM_ITMTYP_VTM_AMPM = 0x10030001,  // 仮想時刻項目(AM／PM)
            HSM_ITMTYP_VTM_HOUR = 0x10030002,  // 仮想時刻項目(時間)
            HSM_ITMTYP_VTM_MINUTE = 0x10030003,  // 仮想時刻項目(分)
            HSM_ITMTYP_VTM_SECOND = 0x10030004,  // 仮想時刻項目(秒)
        }

        /// <summary>データ項目種別</summary>
        public enum EDataKind : int
        {
            /// <summary>
            /// -1 marks unset, SOURCE is 0 and CLEANSING takes 1.
            /// </summary>
            DATA_KIND_DEFAULT = -1,  // デフォルト値（未設定）
            DATA_KIND_SOURCE = 0,  // 取込データ
            DATA_KIND_CLEANSING  // クレンジングデータ
        }

        /// <summary>データレコードスぺック構造体の値を取得するためのメンバ</summary>
        public enum EDataSpecMenber : int
        {
            /// <summary>
            /// The first four values (0 to 3) equal STRING, NUMBER, DATE and TIME in EDataType. The
            /// attribute members continue at 4 to 7, so ATR_BUTTON is 4 here while DATA_ATR_BUTTON
            /// is 0 in EDataAttribute.
            /// </summary>
            DATASPEC_TYPE_STRING = 0,  // 文字型
            DATASPEC_TYPE_NUMBER,  // 数値型
            DATASPEC_TYPE_DATE,  // 日付型
            DATASPEC_TYPE_TIME,  // 時間型
            DATASPEC_ATR_BUTTON,  // ボタン項目
            DATASPEC_ATR_NUMBER,  // 数値項目
            DATASPEC_ATR_REFERENCE,  // 参照項目
            DATASPEC_ATR_INVALID  // 無効項目
        }

        /// <summary>
        /// データタイプ
        /// </summary>
        public enum EDataType
        {
            /// <summary>
            /// -1 means unset, and the real types run from 0 to 3.
            /// </summary>
            DATA_TYPE_DEFAULT = -1,   // デフォルト値（未設定）
            DATA_TYPE_STRING = 0,     // 文字型
            DATA_TYPE_NUMBER,   // 数値型
            DATA_TYPE_DATE,     // 日付型
            DATA_TYPE_TIME      // 時間型
        }

        /// <summary>日付集計時に日付データの存在しない項目を考慮するか否かのフラグ</summary>
        public enum EDateConsider : int
        {
            /// <summary>
            /// -1 means unset, NONE is 0 and DO is 1.
            /// </summary>
            DATE_CONSIDER_DEFAULT = -1,  // デフォルト値（未設定）
            DATE_CONSIDER_NONE = 0,  // 考慮しない
            DATE_CONSIDER_DO  // 考慮する
        }


        /// <summary>データ内日付項目の基準を指定する</summary>
        public enum EDateCriterion
        {
            /// <summary>
            /// The enum starts at 1, so 0 is not a member, and LATEST takes 2.
            /// </summary>
            DATECRITERION_SYSTEM = 1,  // システム日
            DATECRITERION_LATEST  // 直近
        }

        /// <summary>日付データ書式</summary>
        public enum EDateDataForm : int
        {
            /// <summary>
            /// The plain forms run from 0 (YYYY_MM_DD) to 22 (MM_YY). The fiscal-year, half and
            /// quarter forms restart at 101, and the week forms at 201.
            /// </summary>
            DATE_DATA_FORM_DEFAULT = -1,  // デフォルト値（未設定）
            DATE_DATA_FORM_YYYY_MM_DD = 0,  // yyyymmdd
            DATE_DATA_FORM_YY_MM_DD,  // yymmdd
            DATE_DATA_FORM_GGGE_MM_DD,  // ggeemmdd
            DATE_DATA_FORM_GE_MM_DD,  // gemmdd
            /// <summary>
            /// YYYY_MM is 4 here but DATE_DISPLAY_FORM_YYYY_MM is 6 in EDateDisplayForm. A
            /// data-form value therefore cannot be reused as a display form by casting.
            /// </summary>
            DATE_DATA_FORM_YYYY_MM,  // yyyymm

            DATE_DATA_FORM_YY_MM,  // yymm
            DATE_DATA_FORM_GGGE_MM,  // ggeemm
            DATE_DATA_FORM_GE_MM,  // gemm
            DATE_DATA_FORM_MM_DD,  // mmdd
            /// <summary>
            /// YYYY is 9, YY 10, GGGE 11, GE 12, MM 13 and DD 14.
            /// </summary>
            DATE_DATA_FORM_YYYY,  // yyyy

            DATE_DATA_FORM_YY,  // yy
            DATE_DATA_FORM_GGGE,  // ggee
            DATE_DATA_FORM_GE,  // ge
            DATE_DATA_FORM_MM,  // mm
            DATE_DATA_FORM_DD,  // dd

            /// <summary>
            /// The reordered forms continue at 15 (YYYY_DD_MM) through 22 (MM_YY).
            /// </summary>
            DATE_DATA_FORM_YYYY_DD_MM,  // yyyyddmm
            DATE_DATA_FORM_YY_DD_MM,  // yyddmm
            DATE_DATA_FORM_MM_DD_YYYY,  // mmddyyyy
            DATE_DATA_FORM_MM_DD_YY,  // mmddyy
            DATE_DATA_FORM_DD_MM_YYYY,  // ddmmyyyy

            DATE_DATA_FORM_DD_MM_YY,  // ddmmyy
            DATE_DATA_FORM_MM_YYYY,  // mmyyyy
            DATE_DATA_FORM_MM_YY,  // mmyy
            /// <summary>
            /// The fiscal-year forms are YYYY 101, YY 102, GGGE 103 and GE 104, and the members
            /// after them keep counting up.
            /// </summary>
            DATE_DATA_FORM_YYYY_FISCALYEAR = 101,  // 年度(yyyy)
            DATE_DATA_FORM_YY_FISCALYEAR,  // 年度(yy)

            DATE_DATA_FORM_GGGE__FISCALYEAR,  // 年度(ggee)
            DATE_DATA_FORM_GE_FISCALYEAR,  // 年度(ge)
            /// <summary>
            /// The HALF forms take 105 to 108, and the QUARTER forms take 109 to 112.
            /// </summary>
            DATE_DATA_FORM_YYYY_HALF,  // 半期(yyyy)
            DATE_DATA_FORM_YY_HALF,  // 半期(yy)
            DATE_DATA_FORM_GGGE_HALF,  // 半期(ggee)

            DATE_DATA_FORM_GE_HALF,  // 半期(ge)
            DATE_DATA_FORM_YYYY_QUARTER,  // 四半期(yyyy)
            DATE_DATA_FORM_YY_QUARTER,  // 四半期(yy)
            DATE_DATA_FORM_GGGE_QUARTER,  // 四半期(ggee)
            DATE_DATA_FORM_GE_QUARTER,  // 四半期(ge)
            /// <summary>
            /// The week forms restart at 201, so MONTH_WEEK is 202 and DAY_OF_WEEK is 203.
            /// </summary>
            DATE_DATA_FORM_YEAR_WEEK = 201,  // 週(年)
            DATE_DATA_FORM_MONTH_WEEK,  // 週(月)
            DATE_DATA_FORM_DAY_OF_WEEK  // 週(曜日)
        }

        /// <summary>集計日付遅延設定状態</summary>
        public enum EDateDelayStatus
        {
        	/// <summary>
        	/// OFF is 0, ON_SLEEP 1 and ON_ACTIVATE 2.
        	/// </summary>
        	EDATEDELAY_OFF = 0,		// 遅延設定解除
	        EDATEDELAY_ON_SLEEP,		// 遅延設定中、取込日前は休眠状態
	        EDATEDELAY_ON_ACTIVATE	// 取込日遅延設定中
        }

        /// <summary>日付データ区切り記号</summary>
        public enum EDateDelimiter : int
        {
            /// <summary>
            /// -1 means unset, then SLASH 0, DOT 1, HYPHEN 2, DATE 3 and NONE 4.
            /// </summary>
            DATE_DELIMITER_DEFAULT = -1,  // デフォルト値（未設定）
            DATE_DELIMITER_SLASH = 0,  // 「/」と区切り
            DATE_DELIMITER_DOT,  // 「.」と区切り
            DATE_DELIMITER_HYPHEN,  // 「-」と区切り
            DATE_DELIMITER_DATE,  // 「年月日」で区切り
            DATE_DELIMITER_NONE  // 区切り記号を表示しない
        }
        /// <summary>日付データ書式</summary>
        public enum EDateDisplayForm : int
        {
            /// <summary>
            /// Display forms use numeric bands: 0 to 12 for day and month forms, 101 to 112 for
            /// half and quarter, 201 to 206 for year-week, 301 to 306 for year-month-week, and 401
            /// to 403 for the remaining week forms.
            /// </summary>
            DATE_DISPLAY_FORM_DEFAULT = -1,  // デフォルト値（未設定）
            DATE_DISPLAY_FORM_YYYY_MM_DD = 0,  // yyyymmdd
            DATE_DISPLAY_FORM_YY_MM_DD,  // yymmdd
            DATE_DISPLAY_FORM_GGGEE_MM_DD,  // ggeemmdd
            DATE_DISPLAY_FORM_GGGE_MM_DD,  // ggemmdd
            DATE_DISPLAY_FORM_GEE_MM_DD,  // gemmdd
            DATE_DISPLAY_FORM_GE_MM_DD,  // gemmdd
            DATE_DISPLAY_FORM_YYYY_MM,  // yyyymm
            DATE_DISPLAY_FORM_YY_MM,  // yymm
            DATE_DISPLAY_FORM_GGGEE_MM,  // ggeemm
            DATE_DISPLAY_FORM_GGGE_MM,  // ggemm
            DATE_DISPLAY_FORM_GEE_MM,  // gemm
            DATE_DISPLAY_FORM_GE_MM,  // gemm
            DATE_DISPLAY_FORM_MM_DD,  // mmdd
            /// <summary>
            /// Here HALF runs from 101 to 106 and QUARTER from 107 to 112. In EDateDataForm, by
            /// contrast, the 101 band starts with fiscal-year forms.
            /// </summary>
            DATE_DISPLAY_FORM_YYYY_HALF = 101,  // 半期(yyyy)
            DATE_DISPLAY_FORM_YY_HALF,  // 半期(yy)
            DATE_DISPLAY_FORM_GGGEE_HALF,  // 半期(ggee)
            DATE_DISPLAY_FORM_GGGE_HALF,  // 半期(gge)
            DATE_DISPLAY_FORM_GEE_HALF,  // 半期(ge)
            DATE_DISPLAY_FORM_GE_HALF,  // 半期(ge)
            DATE_DISPLAY_FORM_YYYY_QUARTER,  // 四半期(yyyy)
            DATE_DISPLAY_FORM_YY_QUARTER,  // 四半期(yy)
            DATE_DISPLAY_FORM_GGGEE_QUARTER,  // 四半期(ggee)
            DATE_DISPLAY_FORM_GGGE_QUARTER,  // 四半期(gge)
            DATE_DISPLAY_FORM_GEE_QUARTER,  // 四半期(ge)
            DATE_DISPLAY_FORM_GE_QUARTER,  // 四半期(ge)
            /// <summary>
            /// The year-week forms take 201 to 206, in the same era order as the half and quarter
            /// bands.
            /// </summary>
            DATE_DISPLAY_FORM_YYYY_WEEK = 201,  // 週(yyyy)
            DATE_DISPLAY_FORM_YY_WEEK,  // 週(yy)
            DATE_DISPLAY_FORM_GGGEE_WEEK,  // 週(ggee)
            DATE_DISPLAY_FORM_GGGE_WEEK,  // 週(gge)
            DATE_DISPLAY_FORM_GEE_WEEK,  // 週(ge)
            DATE_DISPLAY_FORM_GE_WEEK,  // 週(ge)
            /// <summary>
            /// The year-month-week forms take 301 to 306.
            /// </summary>
            DATE_DISPLAY_FORM_YYYY_MM_WEEK = 301,  // 週(yyyymm)
            DATE_DISPLAY_FORM_YY_MM_WEEK,  // 週(yymm)
            DATE_DISPLAY_FORM_GGGEE_MM_WEEK,  // 週(ggeemm)
            DATE_DISPLAY_FORM_GGGE_MM_WEEK,  // 週(ggemm)
            DATE_DISPLAY_FORM_GEE_MM_WEEK,  // 週(gemm)
            DATE_DISPLAY_FORM_GE_MM_WEEK,  // 週(gemm)
            /// <summary>
            /// MONTH_WEEK is 401, MONTH_DAY_OF_WEEK 402 and DAY_OF_WEEK 403.
            /// </summary>
            DATE_DISPLAY_FORM_MONTH_WEEK = 401,  // 週(mm)
            DATE_DISPLAY_FORM_MONTH_DAY_OF_WEEK,  // 週(月内週曜日)
            DATE_DISPLAY_FORM_DAY_OF_WEEK  // 週(曜日)
        }

        /// <summary>集計表表示日付項目表記書式種別選択値</summary>
        public enum EDateDisplayFormType : int
        {
            /// <summary>
            /// SAME_DATAFORM is 0. 4AD 1, 2AD 2, WAREKI_AC 3 and WAREKI_CC 4 equal the same-named
            /// EDateFormType members, and OPTION_FORM 5 has no counterpart there.
            /// </summary>
            DATE_DISPLAY_FORM_TYPE_DEFAULT = -1,  // デフォルト値（未設定）
            DATE_DISPLAY_FORM_TYPE_SAME_DATAFORM = 0,  // クリーンシングデータに合わせる
            DATE_DISPLAY_FORM_TYPE_4AD,  // 西暦紀元4桁
            DATE_DISPLAY_FORM_TYPE_2AD,  // 西暦紀元2桁
            DATE_DISPLAY_FORM_TYPE_WAREKI_AC,  // 和暦元号略称
            DATE_DISPLAY_FORM_TYPE_WAREKI_CC,  // 和暦元号正式
            DATE_DISPLAY_FORM_TYPE_OPTION_FORM  // 任意書式
        }

        /// <summary>日付データ書式種別</summary>
        public enum EDateFormType : int
        {
            /// <summary>
            /// AUTO is 0, and the members 1 to 4 line up numerically with EDateDisplayFormType.
            /// </summary>
            DATE_FORM_TYPE_DEFAULT = -1,  // デフォルト値（未設定）
            DATE_FORM_TYPE_AUTO = 0,  // 自動認識
            DATE_FORM_TYPE_4AD,  // 西暦紀元4桁
            DATE_FORM_TYPE_2AD,  // 西暦紀元2桁
            DATE_FORM_TYPE_WAREKI_AC,  // 和暦（元号略称）
            DATE_FORM_TYPE_WAREKI_CC  // 和暦（元号正式）
        }

        /// <summary>@brief 曜日：日曜日から土曜日の値指定</summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EDaysOfTheWeek
        {
            /// <summary>日曜日</summary>
            [EnumDisplayName("日曜日")]
            WDAYS_SUNDAY = 1,

            /// <summary>月曜日</summary>
            [EnumDisplayName("月曜日")]
            WDAYS_MONDAY,

            /// <summary>火曜日</summary>
            [EnumDisplayName("火曜日")]
            WDAYS_TUESDAY,

            /// <summary>水曜日</summary>
            [EnumDisplayName("水曜日")]
            WDAYS_WEDNESDAY,

            /// <summary>木曜日</summary>
            [EnumDisplayName("木曜日")]
            WDAYS_THURSDAY,

            /// <summary>金曜日</summary>
            [EnumDisplayName("金曜日")]
            WDAYS_FRIDAY,

            /// <summary>土曜日</summary>
            [EnumDisplayName("土曜日")]
            WDAYS_SATURDAY,
        }

        /// <summary>数値データ小数点位置</summary>
        public enum EDecimalPoint : int
        {
            /// <summary>
            /// Each member's value equals its number of decimal places, from 0 to 5, and -1 marks
            /// unset.
            /// </summary>
            DECIMAL_POINT_DEFAULT = -1,      // デフォルト値（未設定）
            DECIMAL_POINT_ZERO = 0,               // 小数点以下0桁
            DECIMAL_POINT_FIRST = 1,              // 小数点以下1桁
            DECIMAL_POINT_SECOND = 2,             // 小数点以下2桁
            DECIMAL_POINT_THIRD = 3,              // 小数点以下3桁
            DECIMAL_POINT_FOURTH = 4,              // 小数点以下4桁
            DECIMAL_POINT_FIFTH = 5                 // 小数点以下5桁
        }

        /// <summary>標準クロス設定する時の、デフォルトの項目ボタンの並び順</summary>
        public enum EDefaultBtnOrderType : int
        {
            /// <summary>
            /// The three orders are fixed explicitly at 0, 1 and 2.
            /// </summary>
            DEF_BTN_ORDER_DATAAPP = 0,               // データアップした順（速い）
            DEF_BTN_ORDER_BTNNAME = 1,               // 項目属性名順（遅い）
            DEF_BTN_ORDER_EXTDATA = 2                 // 指定（実績データ）順（普通）
        }

        /// <summary>定義期間種別</summary>
        public enum EDefineTerm
        {
            /// <summary>
            /// Halves are 0 and 1, quarters 2 to 5, and weekdays 6 to 12 starting from Monday.
            /// SUNDAY is last here (12), while EDelayWeeks and EDaysOfTheWeek begin with Sunday.
            /// </summary>
            HSM_EDEFTERM_1STHALF = 0,

            HSM_EDEFTERM_2NDHALF = 1,
            HSM_EDEFTERM_1STQUARTER = 2,
            HSM_EDEFTERM_2NDQUARTER = 3,
            HSM_EDEFTERM_3RDQUARTER = 4,
            HSM_EDEFTERM_4THQUARTER = 5,
            HSM_EDEFTERM_MONDAY = 6,
            HSM_EDEFTERM_TUESDAY = 7,
            HSM_EDEFTERM_WEDNESDAY = 8,
            HSM_EDEFTERM_THUSDAY = 9,
            HSM_EDEFTERM_FRIDAY = 10,
            HSM_EDEFTERM_SATURDAY = 11,
            HSM_EDEFTERM_SUNDAY = 12
        }

        /// <summary>
        /// 集計日付遅延曜日を示す値
        /// </summary>
        public enum EDelayWeeks
        {
            /// <summary>
            /// SUN is 0 through SAT 6, the same numbering as System.DayOfWeek, whereas
            /// EDaysOfTheWeek counts Sunday as 1.
            /// </summary>
            EDELAYWEEK_SUN = 0,
            EDELAYWEEK_MON,
            EDELAYWEEK_TUE,
            EDELAYWEEK_WED,
            EDELAYWEEK_THU,
            EDELAYWEEK_FRI,
            EDELAYWEEK_SAT
        }

        /// <summary>数値データカンマ表示区切りの有無</summary>
        public enum EDisplayCamma : int
        {
            /// <summary>
            /// -1 marks unset, 0 means off and 1 means on. The percent and zero flags below follow
            /// the same layout.
            /// </summary>
            DISPLAY_CAMMA_DEFAULT = -1,  // デフォルト値（未設定）
            DISPLAY_CAMMA_NONE = 0,  // 表示しない
            DISPLAY_CAMMA_DO  // 表示する
        }

        /// <summary>数値データパーセント表示の有無</summary>
        public enum EDisplayPercent : int
        {
            /// <summary>
            /// Same layout: -1 unset, NONE 0, DO 1.
            /// </summary>
            DISPLAY_PERCENT_DEFAULT = -1,  // デフォルト値（未設定）
            DISPLAY_PERCENT_NONE = 0,  // 表示しない
            DISPLAY_PERCENT_DO  // 表示する
        }

        /// <summary>数値データ0値表示の有無</summary>
        public enum EDisplayZero : int
        {
            /// <summary>
            /// Same layout: -1 unset, NONE 0, DO 1.
            /// </summary>
            DISPLAY_ZERO_DEFAULT = -1,  // デフォルト値（未設定）
            DISPLAY_ZERO_NONE = 0,  // 「0」を表示しない
            DISPLAY_ZERO_DO  // 「0」を表示する
        }

        /// <summary>数値データ間データ分割法式</summary>
        public enum EDividedMethod : int
        {
            /// <summary>
            /// -1 means unset, DIGIT is 0 and STRING is 1.
            /// </summary>
            DIVIDED_METHOD_DEFAULT = -1,  // デフォルト値（未設定）
            DIVIDED_METHOD_DIGIT = 0,  // 桁数でスルーする
            DIVIDED_METHOD_STRING  // 区切り文字列指定でスルーする
        }

        /// <summary>数値データ間データ分割に伴う区切り文字列入力処理</summary>
        public enum EDividedStringProcess : int
        {
            /// <summary>
            /// -1 means unset, then ADD_NONE 0, ADD_BEFORE 1 and ADD_AFTER 2.
            /// </summary>
            DIVIDED_STRING_PROCESS_DEFAULT = -1,  // デフォルト値（未設定）
            DIVIDED_STRING_PROCESS_ADD_NONE = 0,  // 区切りを入れない
            DIVIDED_STRING_PROCESS_ADD_BEFORE,  // 文字列の前で区切る
            DIVIDED_STRING_PROCESS_ADD_AFTER  // 文字列の後ろで区切る
        }

        /// <summary>ドリルダウン指定方向</summary>
        public enum EDrillDownDir : uint
        {
            /// <summary>
            /// The enum is uint and starts at 1: ROW 1, COL 2, ROWCOL 3. Value 0 is not a member.
            /// </summary>
            DD_ROW = 1,  // 行項目ドリルダウン指定
            DD_COL,  // 列項目ドリルダウン指定
            DD_ROWCOL,  // （行＋列）ドリルダウン指定
        }

        /// <summary>エラーメッセージ取得エラー項目の種別</summary>
        public enum EErrorCode_cdDeleteErrorMessage
        {
            /// <summary>
            /// Each error enum here starts SUCCESS at 0, and names repeat across the types with
            /// different numbers. FILE_NOT_FOUND is 3 here, 2 in EErrorCode_cdDoDataCleaning and 1
            /// in EErrorCode_cdshowMainSet.
            /// </summary>
            SUCCESS = 0,          // 正常終了
            ERROR,           // 異常終了(それ以外)
            FOLDER_NOT_FOUND,// スペックファイルフォルダがありません
            FILE_NOT_FOUND,  // 削除対象のエラーログファイルが存在しない
        }

        /// <summary>データのクレンジング処理 異常終了エラーコード</summary>
        public enum EErrorCode_cdDoDataCleaning
        {
            /// <summary>
            /// CANCEL is 1 and FILE_NOT_FOUND is 2.
            /// </summary>
            SUCCESS = 0,          // 正常終了
            CANCEL,          // 異常終了(キャンセルされた)
            FILE_NOT_FOUND,// 異常終了（クレンジングデータファイルが取得できなかった）
        }

        /// <summary>
        /// エクスポートで使用する エラーコード  
        /// </summary>
        public enum EErrorCode_cdGetErrorMessage
        {
            /// <summary>
            /// ERROR is 1 and FOLDER_NOT_FOUND is 2, the same numbers as in
            /// EErrorCode_cdDeleteErrorMessage.
            /// </summary>
            SUCCESS = 0,          // 正常終了
            ERROR,           // 異常終了(それ以外)
            FOLDER_NOT_FOUND,// 異常終了(指定されたフォルダが存在しない)
        };

        ///<summary>
        ///save/load 用のエラーコード
        ///</summary>
        public enum EErrorCode_cdshowMainSet
        {
            /// <summary>
            /// FILE_NOT_FOUND comes before OTHER here, so the catch-all code is 2.
            /// </summary>
            SUCCESS = 0,          // 正常終了
            FILE_NOT_FOUND,  // 異常終了(ファイルなし)
            OTHER,           // 異常終了(それ以外)
        }


        /// <summary>表示設定種別</summary>
        public enum EExpressKind
        {
            /// <summary>
            /// CROSS is 0 and LIST is 1.
            /// </summary>
            EXPRESS_KIND_CROSS = 0,  // クロス集計表
            EXPRESS_KIND_LIST  // リスト集計表
        }

        /// <summary>
        /// ファイル種別
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EExtFilter
        {
            /// <summary>
            /// Each display string pairs a description and a wildcard pattern separated by '|', and
            /// several patterns are joined with ';', as in the Excel and Access entries. XDSF is 0.
            /// </summary>
            [EnumDisplayName("オリジナルファイル(*.xdsf)|*.xdsf")]
            EEXTFILTER_XDSF = 0,

            [EnumDisplayName("カンマ区切りテキストファイル(*.csv)|*.csv")]
            EEXTFILTER_CSV,

            [EnumDisplayName("タブ区切りテキストファイル(*.txt)|*.txt")]
            EEXTFILTER_TXT,

            /// <summary>
            /// FIXTXT (3) shares the *.txt pattern with TXT (2), and UTF8CSV (8) shares *.csv with
            /// CSV (1), so a file extension alone does not tell these members apart.
            /// </summary>
            [EnumDisplayName("固定長テキストファイル(*.txt)|*.txt")]
            EEXTFILTER_FIXTXT,

            /// <summary>
            /// EXCEL is 4 and accepts both .xls and .xlsx, while XLSX (6) accepts only .xlsx.
            /// </summary>
            [EnumDisplayName("Excelブックファイル(*.xls,*.xlsx)|*.xls;*.xlsx")]
            EEXTFILTER_EXCEL,

            [EnumDisplayName("MS-Accessデータベース(*.mdb,*.accdb)|*.mdb;*.accdb")]
            EEXTFILTER_ACCDB,

            [EnumDisplayName("Excelブックファイル(*.xlsx)|*.xlsx")]
            EEXTFILTER_XLSX,

            [EnumDisplayName("抽出条件ファイル(*.ecox)|*.ecox")]
            EEXTFILTER_ECOX,

            [EnumDisplayName("カンマ区切りUTF-8テキストファイル(*.csv)|*.csv")]
            EEXTFILTER_UTF8CSV,

            [EnumDisplayName("テンプレートファイル(*.dtmx)|*.dtmx")]
            EEXTFILTER_DTM,

            [EnumDisplayName("パラメータファイル(*.xdnp)|*.xdnp")]
            EEXTFILTER_XDNP,

            [EnumDisplayName("HTMLファイル(*.html)|*.html")]
            EEXTFILTER_HTML,

            /// <summary>
            /// ALL is the last member, with value 12.
            /// </summary>
            [EnumDisplayName("すべてのファイル(*.*)|*.*")]
            EEXTFILTER_ALL,
        }
        /// <summary>帳票出力列単位集計可能有無表示値</summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EFeedPageColumnKind : int
        {
            /// <summary>しない</summary>
            [EnumDisplayName("しない")]
            FEED_PAGE_COLUMN_KIND_NONE = 0,

            /// <summary>する</summary>
            [EnumDisplayName("する")]
            FEED_PAGE_COLUMN_KIND_DO
        }

        /// <summary>帳票出力グループ単位集計可能有無表示値</summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EFeedPageGroupKind : int
        {
            /// <summary>しない</summary>
            [EnumDisplayName("しない")]
            FEED_PAGE_GROUP_KIND_NONE = 0,

            /// <summary>する</summary>
            [EnumDisplayName("する")]
            FEED_PAGE_GROUP_KIND_DO
        }

        /// <summary>アドオンファイル作成時の拡張子の種別</summary>
        public enum EFileFilterType : int
        {
            /// <summary>
            /// SOURECEDATA is 0 and ADDSOURECE is 1.
            /// </summary>
            EFFILTER_TYPE_SOURECEDATA = 0, //取込データ用
            EFFILTER_TYPE_ADDSOURECE  //アドオンファイル
        }

        /// <summary>将来予測処理エラー</summary>
        public enum EForecastError : uint
        {
            /// <summary>
            /// SUCCESS is 0, and the error codes follow from 1 (FAILED_SETTING) to 6
            /// (MATTEROF_UNKNOWN).
            /// </summary>
            HSM_FCERR_SUCCESS = 0,

            /// <summary>設定エラー</summary>
            HSM_FCERR_FAILED_SETTING,

            /// <summary>将来予測対象期間内有効レコードなし</summary>
            HSM_FCERR_NOTARGET_RECORDS,

            /// <summary>実行可能な過去年度数以下</summary>
            HSM_FCERR_FISYEARS_LESSMIN,

            /// <summary>実績年度のデータなし</summary>     
            HSM_FCERR_NODATA_CURRNTYEAR,

            /// <summary>メモリ不足</summary>
            HSM_FCERR_BAD_ALLOC,

            /// <summary>不明なエラー</summary>
            HSM_FCERR_MATTEROF_UNKNOWN,
            /// <summary>
            /// BOTTOM takes 7, one past the last described code.
            /// </summary>
            HSM_FCERR_BOTTOM
        }

        /// <summary>グラフ表示状態</summary>
        public enum EGraphDisp
        {
            /// <summary>
            /// NON is 0, and the six display modes run from 1 to 6.
            /// </summary>
            GRAPHDISP_NON = 0,  // グラフ非表示
            GRAPHDISP_FLOAT,  // グラフ浮動表示
            GRAPHDISP_FULL,  // グラフ全体表示
            GRAPHDISP_TOP,  // 上配置表示
            GRAPHDISP_BOTTOM,  // 下配置表示
            GRAPHDISP_LEFT,  // 左配置表示
            GRAPHDISP_RIGHT  // 右配置表示
        }

        /// <summary>水平方向配置書式</summary>
        public enum EHorizontalAlign : int
        {
            /// <summary>
            /// -1 means unset, then LEFT 0, CENTER 1 and RIGHT 2.
            /// </summary>
            HSM_HALIGN_DEFAULT = -1,      // デフォルト値（未設定）
            HSM_HALIGN_LEFT = 0,          // 左詰
            HSM_HALIGN_CENTER = 1,        // 中央
            HSM_HALIGN_RIGHT = 2          // 右詰
        }

        /// <summary>アイコン書式</summary>
        public enum EIconType : uint
        {
            /// <summary>
            /// NONE is 0, and the ten shapes run from 1 (PLUS) to 10 (STAR).
            /// </summary>
            IT_NONE = 0,  // アイコン表示しない
            IT_PLUS,  // ＋
            IT_X,  // ×
            IT_TRIANGLE,  // 三角形
            IT_SQUARE,  // 四角形
            IT_CIRCLE,  // 丸
            IT_DIAMOND,  // 菱型
            IT_UPSIDEDOWNTRIANGLE,  // 逆三角形
            IT_PENTAGON,  // 五角形
            IT_HEXAGON,  // 六角形
            IT_STAR  // 星
        };


        /// <summary>項目属性</summary>
        public enum EItemAtrb : uint
        {
            /// <summary>
            /// Value 3 is skipped, so KEY is 4 and SUM is 5.
            /// </summary>
            HSM_ATRB_BTN = 0,  // ボタン項目
            HSM_ATRB_NUM = 1,  // 数値項目
            HSM_ATRB_REF = 2,  // 参照項目
            HSM_ATRB_KEY = 4,  // キー項目
            HSM_ATRB_SUM = 5,  // 集計側ユーザー任意
            /// <summary>
            /// 0xFFFFFFFF is uint.MaxValue, which needs the uint base type. In an int enum this
            /// literal would not compile.
            /// </summary>
            HSM_ATRB_NONE = 0xFFFFFFFF  // 属性なし（未取得）
        }


        /// <summary>参照項目結合位置</summary>
        public enum EJoinRefItem
        {
            /// <summary>
            /// TOP is 0, BOTTOM 1, LEFT 2 and RIGHT 3.
            /// </summary>
            HSM_REFJOIN_TOP = 0,  // 集計結果位置上側
            HSM_REFJOIN_BOTTOM,  // 集計結果位置下側
            HSM_REFJOIN_LEFT,  // 集計結果位置左側
            HSM_REFJOIN_RIGHT  // 集計結果位置右側
        }

        /// <summary>集計軸ラベル書式指定値</summary>
        public enum EKindDispForm
        {
            /// <summary>
            /// ROWITEM is 0 through SUMVALUE at 3.
            /// </summary>
            HSM_KDF_ROWITEM = 0,		// 行軸ラベル書式
            HSM_KDF_COLITEM,			// 列軸ラベル書式
            HSM_KDF_SUMITEM,			// 集計項目ラベル書式
            HSM_KDF_SUMVALUE			// 集計値ラベル書式
        }

        /// <summary>集計値計算方法</summary>
        public enum EKindofSum : uint
        {
            /// <summary>
            /// UNKNOWN 0 and TOTAL 1 are explicit, and the rest count up to AMULT at 12.
            /// </summary>
            KINDSUM_UNKNOWN = 0,  // 不明
            KINDSUM_TOTAL = 1,  // 合計
            KINDSUM_AVRG,  // 平均
            KINDSUM_VCNT,  // 値・計数
            KINDSUM_TCUM,  // 累積値
            KINDSUM_RATIO,  // 集計構成比
            KINDSUM_RCUM,  // 累積構成比
            KINDSUM_WAVRG,  // 加重平均
            KINDSUM_MAX,  // 最大値
            KINDSUM_MIN,  // 最小値
            KINDSUM_LATEST,  // 最新値
            KINDSUM_ABS,  // 変化量
            KINDSUM_AMULT,  // 変化率
            /// <summary>
            /// ALL is uint.MaxValue, far from the 0 to 12 run, so a range check such as value &lt;=
            /// KINDSUM_AMULT excludes it.
            /// </summary>
            KINDSUM_ALL = 0xFFFFFFFF  // 合計、平均、計数を一つにまとめて表示
        };

        /// <summary>ラベル種別</summary>
        public enum ELabelKind
        {
            /// <summary>
            /// HIERARCHY_LABEL_ALL (0x03) equals STANDARD | HIERARCHY_LABEL (0x01 | 0x02)
            /// numerically.
            /// </summary>
            LK_STANDARD = 0x01,
            LK_HIERARCHY_LABEL = 0x02,
            LK_HIERARCHY_LABEL_ALL = 0x03,
        };

        /// <summary>凡例表示位置指定値</summary>
        public enum ELegendLocation : uint
        {
            /// <summary>
            /// The enum starts at 1, with TOP 1 through RIGHT 4, and 0 has no name.
            /// </summary>
            LC_TOP = 1,  //上
            LC_BOTTOM = 2,  //下
            LC_LEFT = 3,  //左
            LC_RIGHT = 4   //右
        };


        /// <summary>表示制限種別</summary>
        public enum ELimitType : uint
        {
            /// <summary>
            /// MAXCOUNT is 1 and IDENTITEM is 2, so 0 is not a member.
            /// </summary>
            LT_MAXCOUNT = 1,  // 上位（件数）
            LT_IDENTITEM = 2  // 指定（件数）
        }
    }
}
