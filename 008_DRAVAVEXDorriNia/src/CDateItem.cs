/*
 * Turns one configured date field into a day count, or into year, month and day parts. The caller
 * sets the column source, data type and numeric layout, either directly or through Read, and then
 * calls Prepare, which works out the substring offsets for fixed-width numeric layouts and the
 * can-convert flag. ConvertNumericValue takes the raw string from the row context. It splits the
 * string either as free text with separators or an era prefix (DATE) or by fixed offsets
 * (NUMERIC), fills in missing parts, widens two-digit years, validates the date and counts days.
 * Write and Read keep only the settings as XML attributes, not the Prepare results.
 */
using System;
using System.Text;
using System.Xml;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 日付変換データクラス
    /// </summary>
    public class CDateItem
    {
        // データ種別
        [System.ComponentModel.TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EDataType
        {
            /// <summary>
            /// DATE text goes to GetDateOfString when it starts with a digit and to
            /// GetDateOfEraName otherwise; this is the default type.
            /// </summary>
            [EnumDisplayName("日付データ")]
            DATE,
            /// <summary>
            /// NUMERIC text must be all digits and exactly as long as the NumericType name, and is
            /// cut into fields by the offsets Prepare sets.
            /// </summary>
            [EnumDisplayName("数値データ")]
            NUMERIC
        }

        // 以下、年月日XMLファイル用

        private const int YEAR_INDEX = 0;                     // 年インデックス
        private const int MONTH_INDEX = 1;                    // 月インデックス
        private const int DAY_INDEX = 2;                      // 日インデックス
        private const int DATE_COUNT = 3;                     // 年月日の配置

        /// <summary>
        /// Chooses where GetDateString reads the text: the passed value (MYSELF), ResouceColumn at
        /// ItemIndex (SOURCE) or CreateColumn at ItemIndex (CREATOR); any other type makes
        /// conversion fail.
        /// </summary>
        public SCDefine.EColumnType ColumunType          // 項目種別を取得、変更
        {
            get { return m_eColumunType; }
            set { m_eColumunType = value; }
        }
        /// <summary>
        /// The default NONE makes every conversion fail in GetDateString until a source type is
        /// set.
        /// </summary>
        private SCDefine.EColumnType m_eColumunType = SCDefine.EColumnType.NONE;          // 項目種別

        /// <summary>
        /// Index into ResouceColumn or CreateColumn, ignored for MYSELF; an index out of range
        /// makes GetDateString return false instead of throwing.
        /// </summary>
        public int ItemIndex                             // 項目インデックスを取得、変更
        {
            get { return m_nItemIndex; }
            set { m_nItemIndex = value; }
        }
        private int m_nItemIndex;                             // 項目インデックス

        /// <summary>
        /// Copied, read from XML and written to XML, but no conversion step in this class reads it.
        /// </summary>
        public int ComboBoxIndex                         // コンボボックスインデックスを取得、変更
        {
            get { return m_nComboBoxIndex; }
            set { m_nComboBoxIndex = value; }
        }

        /// <summary>
        /// Changing this after Prepare leaves the flag and NUMERIC offsets from the old setting, so
        /// call Prepare again before converting.
        /// </summary>
        public EDataType DataType // データ種別を取得、変更
        {
            get { return m_eDataType; }
            set { m_eDataType = value; }
        }
        private EDataType m_eDataType = EDataType.DATE;          // データ種別

        /// <summary>
        /// The name of the enum value doubles as the layout template: Prepare takes its length as
        /// the required input length, so YYMMDD requires 6 characters and YYYY requires 4.
        /// </summary>
        public SCDefine.EDateType NumericType            // 項目の配置を取得、変更
        {
            get { return m_eNumericType; }
            set { m_eNumericType = value; }
        }
        private SCDefine.EDateType m_eNumericType = SCDefine.EDateType.YYYYMMDD;          // 数値データの場合の年月日の配置

        /// <summary>
        /// Reference year used to fill a missing year and to set the two-digit-year window in
        /// ConvertReviseDate; it is readonly, so an instance keeps the year it was built with even
        /// if used after the year changes.
        /// </summary>
        private readonly int m_nNowYear;                          // 現在の年

        /// <summary>
        /// Days per month, indexed by month - 1; February is 28 here and IsDate adds one day in
        /// leap years.
        /// </summary>
        private readonly int[] ManthDayArray = new int[]     // 月末日
		{
            31,                                         // 1月(31日)
	        28,                                         // 2月(28日)
            31,                                         // 3月(31日)
            30,                                         // 4月(30日)
            31,                                         // 5月(31日)
            30,                                         // 6月(30日)
            31,                                         // 7月(31日)
            31,                                         // 8月(31日)
            30,                                         // 9月(30日)
            31,                                         // 10月(31日)
            30,                                         // 11月(30日)
            31                                          // 12月(31日)
        };

        /// <summary>
        /// Subtracted by month - 1 in DayCountCalculation; together with the leap-year step there,
        /// it turns a count up to the end of the year into the count just before day 1 of the
        /// month.
        /// </summary>
        private readonly int[] DayOfYearArray = new int[]    // 一年の残り日数
        {
            366,                                        // 1月
            335,                                        // 2月
            307,                                        // 3月
            276,                                        // 4月
            246,                                        // 5月
            215,                                        // 6月
            185,                                        // 7月
            154,                                        // 8月
            123,                                        // 9月
            93,                                         // 10月
            62,                                         // 11月
            32                                          // 12月
        };

        // 以下、元号利用時ファイル用

        private readonly string[] EraNameArray = new string[]     // 元号文字
        {
            "明治", 
	        "大正",
            "昭和",
            "平成",
            "令和"
        };

        /// <summary>
        /// Parallel by index to EraNameArray and EraNameStartYearArray; it is compared with the
        /// upper-cased first character, so "h24年" matches index 3 just as 平成 does.
        /// </summary>
        private readonly char[] EraNameOfLetterArray = new char[] // 元号アルファベット
        {
	        'M',
	        'T',
	        'S',
	        'H',
	        'R'
        };

        /// <summary>
        /// First Gregorian year of the era at the same index; era year n maps to start + n - 1, so
        /// 平成24 gives 1989 + 23 = 2012.
        /// </summary>
        private readonly int[] EraNameStartYearArray = new int[] // 各元号の開始年
        {
            1868,
            1912,
            1926,
            1989,
            2019
        };

        // 旧数値変換用変数

        private int m_nComboBoxIndex = 0;
        /// <summary>
        /// Set by Prepare; it is false only when a NUMERIC item has a layout the switch there does
        /// not handle, and both public entry points then return false at once.
        /// </summary>
        private bool m_fCanConvert = true;
        /// <summary>
        /// Required length of a NUMERIC value, taken from the layout name; it is 0 until Prepare
        /// runs, so an unprepared NUMERIC item rejects every non-empty value in GetDateOfNumeric.
        /// </summary>
        private int m_nNumericTypeLen = 0;
        /// <summary>
        /// Start offset and length of each field inside a NUMERIC value; a length of 0 means the
        /// layout has no such field, which then stays -1 until ConvertReviseDate fills it.
        /// </summary>
        private int m_nYearIndex = 0;
        private int m_nYearLen = 0;
        private int m_nMonthIndex = 0;
        private int m_nMonthLen = 0;
        private int m_nDayIndex = 0;
        private int m_nDayLen = 0;

        /// <summary>
        /// Attribute names shared by Read and Write; renaming one stops Read from recognising files
        /// written with the old name and makes it return false.
        /// </summary>
        private const string XML_ATTR_ITEM_TYPE = "itemType";
        private const string XML_ATTR_ITEM_INDEX = "itemIndex";
        private const string XML_ATTR_DATA_TYPE = "dataType";
        private const string XML_ATTR_NUMERIC_TYPE = "numericType";
        private const string XML_ATTR_COMBOBOX_INDEX = "comboBoxIndex";

        public CDateItem()
        {
            // The reference year comes from the clock at construction time.
            m_nNowYear = System.DateTime.Now.Year;
        }

        /// <summary>
        /// A fixed reference year keeps filled-in years and the two-digit-year window independent
        /// of the clock, which the year-less test cases rely on.
        /// </summary>
        public CDateItem(int nYear)
        {
            m_nNowYear = nYear;
        }

        /// <summary>
        /// Copies the settings and the reference year but not the Prepare results, so the copy
        /// starts with the can-convert flag true and zero offsets and must be prepared before
        /// NUMERIC use.
        /// </summary>
        public CDateItem(CDateItem cDateItem)
        {
            m_eColumunType = cDateItem.m_eColumunType;
            m_nItemIndex = cDateItem.m_nItemIndex;
            m_eDataType = cDateItem.m_eDataType;
            m_eNumericType = cDateItem.m_eNumericType;
            m_nComboBoxIndex = cDateItem.m_nComboBoxIndex;
            m_nNowYear = cDateItem.m_nNowYear;
        }

        /// <summary>
        /// データの種類に合わせて、事前計算を行う
        /// </summary>
        public void Prepare()
        {
            // Reset first so that a layout that failed before does not keep blocking conversion
            // after it is changed; for DATE nothing more is needed.
            m_fCanConvert = true;

            if (EDataType.NUMERIC == m_eDataType)
            {
                // Length of the enum name: YYYYMMDD gives 8, MMDD gives 4, DD gives 2.
                m_nNumericTypeLen = m_eNumericType.ToString().Length;
                switch (m_eNumericType)
                {
                    // The offsets follow the letters of the name: in YYYYMMDD the year is
                    // characters 0-3, the month 4-5 and the day 6-7, so 20120711 gives 2012, 7 and
                    // 11.
                    case SCDefine.EDateType.YYYYMMDD:
                        m_nYearIndex = 0;
                        m_nYearLen = 4;
                        m_nMonthIndex = 4;
                        m_nMonthLen = 2;
                        m_nDayIndex = 6;
                        m_nDayLen = 2;
                        break;
                    case SCDefine.EDateType.YYYYDDMM:
                        // The day comes before the month here, so 20121107 gives day 11 and month
                        // 7.
                        m_nYearIndex = 0;
                        m_nYearLen = 4;
                        m_nMonthIndex = 6;
                        m_nMonthLen = 2;
                        m_nDayIndex = 4;
                        m_nDayLen = 2;
                        break;
                    case SCDefine.EDateType.MMYYYYDD:
                        m_nYearIndex = 2;
                        m_nYearLen = 4;
                        m_nMonthIndex = 0;
                        m_nMonthLen = 2;
                        m_nDayIndex = 6;
                        m_nDayLen = 2;
                        break;
                    case SCDefine.EDateType.MMDDYYYY:
                        m_nYearIndex = 4;
                        m_nYearLen = 4;
                        m_nMonthIndex = 0;
                        m_nMonthLen = 2;
                        m_nDayIndex = 2;
                        m_nDayLen = 2;
                        break;
                    case SCDefine.EDateType.DDYYYYMM:
                        m_nYearIndex = 2;
                        m_nYearLen = 4;
                        m_nMonthIndex = 6;
                        m_nMonthLen = 2;
                        m_nDayIndex = 0;
                        m_nDayLen = 2;
                        break;
                    case SCDefine.EDateType.DDMMYYYY:
                        m_nYearIndex = 4;
                        m_nYearLen = 4;
                        m_nMonthIndex = 2;
                        m_nMonthLen = 2;
                        m_nDayIndex = 0;
                        m_nDayLen = 2;
                        break;
                    // The two-digit year read here is widened later by ConvertReviseDate, so
                    // 120711 becomes 2012-07-11 under the current-year window.
                    case SCDefine.EDateType.YYMMDD:
                        m_nYearIndex = 0;
                        m_nYearLen = 2;
                        m_nMonthIndex = 2;
                        m_nMonthLen = 2;
                        m_nDayIndex = 4;
                        m_nDayLen = 2;
                        break;
                    case SCDefine.EDateType.YYDDMM:
                        m_nYearIndex = 0;
                        m_nYearLen = 2;
                        m_nMonthIndex = 4;
                        m_nMonthLen = 2;
                        m_nDayIndex = 2;
                        m_nDayLen = 2;
                        break;
                    case SCDefine.EDateType.MMYYDD:
                        m_nYearIndex = 2;
                        m_nYearLen = 2;
                        m_nMonthIndex = 0;
                        m_nMonthLen = 2;
                        m_nDayIndex = 4;
                        m_nDayLen = 2;
                        break;
                    case SCDefine.EDateType.MMDDYY:
                        m_nYearIndex = 4;
                        m_nYearLen = 2;
                        m_nMonthIndex = 0;
                        m_nMonthLen = 2;
                        m_nDayIndex = 2;
                        m_nDayLen = 2;
                        break;
                    case SCDefine.EDateType.DDYYMM:
                        m_nYearIndex = 2;
                        m_nYearLen = 2;
                        m_nMonthIndex = 4;
                        m_nMonthLen = 2;
                        m_nDayIndex = 0;
                        m_nDayLen = 2;
                        break;
                    case SCDefine.EDateType.DDMMYY:
                        m_nYearIndex = 4;
                        m_nYearLen = 2;
                        m_nMonthIndex = 2;
                        m_nMonthLen = 2;
                        m_nDayIndex = 0;
                        m_nDayLen = 2;
                        break;
                    // Layouts without a day set its length to 0; GetDateOfNumeric then leaves the
                    // day at -1 and ConvertReviseDate turns it into 1, so 201201 counts as
                    // 2012-01-01.
                    case SCDefine.EDateType.YYYYMM:
                        m_nYearIndex = 0;
                        m_nYearLen = 4;
                        m_nMonthIndex = 4;
                        m_nMonthLen = 2;
                        m_nDayIndex = 0;
                        m_nDayLen = 0;
                        break;
                    case SCDefine.EDateType.MMYYYY:
                        m_nYearIndex = 2;
                        m_nYearLen = 4;
                        m_nMonthIndex = 0;
                        m_nMonthLen = 2;
                        m_nDayIndex = 0;
                        m_nDayLen = 0;
                        break;
                    case SCDefine.EDateType.YYYY:
                        m_nYearIndex = 0;
                        m_nYearLen = 4;
                        m_nMonthIndex = 0;
                        m_nMonthLen = 0;
                        m_nDayIndex = 0;
                        m_nDayLen = 0;
                        break;
                    case SCDefine.EDateType.YYMM:
                        m_nYearIndex = 0;
                        m_nYearLen = 2;
                        m_nMonthIndex = 2;
                        m_nMonthLen = 2;
                        m_nDayIndex = 0;
                        m_nDayLen = 0;
                        break;
                    case SCDefine.EDateType.MMYY:
                        m_nYearIndex = 2;
                        m_nYearLen = 2;
                        m_nMonthIndex = 0;
                        m_nMonthLen = 2;
                        m_nDayIndex = 0;
                        m_nDayLen = 0;
                        break;
                    // Layouts without a year set its length to 0, so the year comes from
                    // m_nNowYear in ConvertReviseDate.
                    case SCDefine.EDateType.MMDD:
                        m_nYearIndex = 0;
                        m_nYearLen = 0;
                        m_nMonthIndex = 0;
                        m_nMonthLen = 2;
                        m_nDayIndex = 2;
                        m_nDayLen = 2;
                        break;
                    case SCDefine.EDateType.DDMM:
                        m_nYearIndex = 0;
                        m_nYearLen = 0;
                        m_nMonthIndex = 2;
                        m_nMonthLen = 2;
                        m_nDayIndex = 0;
                        m_nDayLen = 2;
                        break;
                    case SCDefine.EDateType.YY:
                        m_nYearIndex = 0;
                        m_nYearLen = 2;
                        m_nMonthIndex = 0;
                        m_nMonthLen = 0;
                        m_nDayIndex = 0;
                        m_nDayLen = 0;
                        break;
                    case SCDefine.EDateType.MM:
                        m_nYearIndex = 0;
                        m_nYearLen = 0;
                        m_nMonthIndex = 0;
                        m_nMonthLen = 2;
                        m_nDayIndex = 0;
                        m_nDayLen = 0;
                        break;
                    case SCDefine.EDateType.DD:
                        m_nYearIndex = 0;
                        m_nYearLen = 0;
                        m_nMonthIndex = 0;
                        m_nMonthLen = 0;
                        m_nDayIndex = 0;
                        m_nDayLen = 2;
                        break;
                    // Any layout value not handled above turns off conversion until Prepare runs
                    // again with a handled one.
                    default:
                        m_fCanConvert = false;
                        break;
                }
            }
        }

        /// <summary>
        /// 日付データ列を日数に変換
        /// </summary>
        /// <param name="cExecuteInfo"></param>
        /// <param name="Value"></param>
        /// <param name="nDayCount"></param>
        /// <returns></returns>
        public bool ConvertNumericValue(CExecuteInfo cExecuteInfo, string Value, out int nDayCount)
        {
            // The steps are GetDateString for the raw text, the string overload of GetYearMonthDay
            // to split, fill and validate it, and DayCountCalculation; each step runs only if the
            // one before succeeded, and nDayCount stays 0 on any failure.
            bool b = true;
            nDayCount = 0;

            // 変換可能フラグ
            if (!m_fCanConvert)
            {
                // Checked before GetDateString, so cExecuteInfo is not touched when the layout is
                // unsupported.
                return false;
            }

            // 日付（文字列型）
            string strDate = string.Empty;

            // 日付文字列を取得する
            b = GetDateString(cExecuteInfo, Value, out strDate);

            // 年月日を取得する
            int year = -1;
            int month = -1;
            int day = -1;
            if (b)
            {
                // This overload also fills missing parts and runs IsDate, so DayCountCalculation
                // only ever sees a month of 1 to 12 and a valid day.
                b = GetYearMonthDay(strDate, out year, out month, out day);
            }

            // 日数を算出する
            if (b)
            {
                // For example, 2012/07/11 yields 734694 and 2012/01/01 yields 734502.
                b = DayCountCalculation(year, month, day, out nDayCount);
            }

            return b;
        }

        /// <summary>
        /// 入力文字列から年月日を抽出する。
        /// </summary>
        /// <param name="cExecuteInfo"></param>
        /// <param name="Value"></param>
        /// <param name="nYear"></param>
        /// <param name="nMonth"></param>
        /// <param name="nDay"></param>
        /// <returns>true:成功 false:失敗</returns>
        public bool GetYearMonthDay(CExecuteInfo cExecuteInfo, string Value, out int nYear, out int nMonth, out int nDay)
        {
            // Same first half as ConvertNumericValue, but it returns the parts instead of a day
            // count; the outputs stay -1 only when failure comes before parsing, since the string
            // overload revises them even on failure.
            bool b = true;
            nDay = nMonth = nYear = -1;

            // 変換可能フラグ
            if (!m_fCanConvert)
            {
                return false;
            }

            // 日付（文字列型）
            string strDate = string.Empty;

            // 日付文字列を取得する
            b = GetDateString(cExecuteInfo, Value, out strDate);

            // 年月日を取得
            if (b)
            {
                b = GetYearMonthDay(strDate, out nYear, out nMonth, out nDay);
            }

            return (b);
        }

        /// <summary>
        /// 日付（文字列型）から年月日を抽出する。
        /// </summary>
        /// <param name="DateString"></param>
        /// <param name="nYear"></param>
        /// <param name="nMonth"></param>
        /// <param name="nDay"></param>
        /// <returns>true:成功 false:失敗</returns>
        public bool GetYearMonthDay(string DateString, out int nYear, out int nMonth, out int nDay)
        {
            // Shared by both public entry points; it does not check m_fCanConvert itself, so a
            // direct call relies on Prepare having set up NUMERIC offsets.
            bool b = true;
            nDay = nMonth = nYear = -1;

            // データチェック
            if (string.IsNullOrEmpty(DateString))
            {
                // Null or empty input fails before DateString[0] is read.
                return false;
            }

            // 日付（文字列型）から年月日を抽出する

            if (b)
            {
                switch (m_eDataType)
                {
                    case EDataType.DATE:
                        // 日付データ
                        if (char.IsDigit(DateString[0]))
                        {
                            b = GetDateOfString(DateString, out nYear, out nMonth, out nDay);
                        }
                        else
                        {
                            b = GetDateOfEraName(DateString, out nYear, out nMonth, out nDay);
                        }
                        break;
                    case EDataType.NUMERIC:
                        // 数値データ
                        b = GetDateOfNumeric(DateString, out nYear, out nMonth, out nDay);
                        break;
                }
            }

            // 年月日データを取得し修正する
            ConvertReviseDate(nYear, nMonth, nDay, out nYear, out nMonth, out nDay);

            // 日付チェック
            if (b)
            {
                // Validated after ConvertReviseDate so that filled-in defaults and widened years
                // are checked too; 20121311 fails here on month 13.
                b = IsDate(nYear, nMonth, nDay);
            }

            return (b);
        }

        /// <summary>
        /// 加工対象の列の日付データ（文字列型）を取得する
        /// </summary>
        /// <param name="cExecuteInfo"></param>
        /// <param name="Value"></param>
        /// <param name="DateString"></param>
        /// <returns></returns>
        private bool GetDateString(CExecuteInfo cExecuteInfo, string Value, out string DateString)
        {
            // Value is used only for MYSELF; the other types read the row context and ignore it.
            bool b = true;
            DateString = string.Empty;

            switch (ColumunType)
            {
                case SCDefine.EColumnType.MYSELF:
                    DateString = Value;
                    break;
                case SCDefine.EColumnType.SOURCE:
                    // ResouceColumn is a List, hence Count; CreateColumn below is an array, hence
                    // Length.
                    if (0 <= m_nItemIndex && m_nItemIndex < cExecuteInfo.ResouceColumn.Count)
                    {
                        DateString = cExecuteInfo.ResouceColumn[m_nItemIndex];
                    }
                    else
                    {
                        // An index outside the row's columns fails the conversion instead of
                        // throwing.
                        b = false;
                    }
                    break;
                case SCDefine.EColumnType.CREATOR:
                    if (0 <= m_nItemIndex && m_nItemIndex < cExecuteInfo.CreateColumn.Length)
                    {
                        DateString = cExecuteInfo.CreateColumn[m_nItemIndex];
                    }
                    else
                    {
                        b = false;
                    }
                    break;
                default:
                    // NONE and any other column type cannot supply text.
                    b = false;
                    break;
            }

            return b;
        }

        /// <summary>
        /// 日付データ（文字列）タイプから年月日を取得する
        /// </summary>
        /// <param name="DateString"></param>
        /// <param name="nYear"></param>
        /// <param name="nMonth"></param>
        /// <param name="nDay"></param>
        /// <returns></returns>
        private bool GetDateOfString(string DateString, out int nYear, out int nMonth, out int nDay)
        {
            // Splits the text into up to three runs of digits and stores them as year, month and
            // day in that order; each separator must follow a run of digits, and fields that are
            // not reached stay -1.
            bool b = true;
            nDay = nMonth = nYear = -1;

            // データチェック
            if (string.IsNullOrEmpty(DateString))
            {
                return false;
            }

            // Number of fields stored so far; it selects which output the next run of digits
            // fills.
            int nCount = 0;                     // 数値データカウント
            StringBuilder NumericString = new StringBuilder();

            // b is part of the loop condition, so scanning stops as soon as a TryParse fails or a
            // misplaced separator is found.
            for (int i = 0; i < DateString.Length && b; i++)
            {
                // A run too long to fit in an int, such as 2012071120120711, fails the
                // conversion.
                if (char.IsDigit(DateString[i]))
                {
                    NumericString.Append(DateString[i]);
                }
                else if (0 < NumericString.Length && nCount < 3)
                {
                    // 区切り文字までの数値を年、月、日の順に取得する
                    switch (nCount++)
                    {
                        // For 2012年07月11日, 2012 is stored at 年, 7 at 月 and 11 at 日.
                        case 0:
                            b = int.TryParse(NumericString.ToString(), out nYear);
                            break;
                        case 1:
                            b = int.TryParse(NumericString.ToString(), out nMonth);
                            break;
                        case 2:
                            b = int.TryParse(NumericString.ToString(), out nDay);
                            break;
                    }

                    // The buffer is cleared so the next run of digits starts empty.
                    NumericString.Length = 0;
                    // Returning at the third separator means nothing after it is examined, which
                    // is how a value with extra trailing characters still succeeds.
                    if (nCount >= 3)
                    {
                        // 年月日の取得が終わった
                        return b;
                    }
                }
                else
                {
                    // A non-digit with no digits before it, such as the second 年 in 2012年年07月,
                    // fails the parse.
                    b = false; // 数値に変換出来ないデータなので、失敗
                }
            }

            if (0 < NumericString.Length && nCount == 3)
            {
                b = false;      // 残りが有って、年月日が終わっている場合はエラー
            }
            else if (b && 0 < NumericString.Length && nCount < 3)
            {
                // Trailing digits with no final separator become the next field: 2012/07/11 reads
                // 11 as the day, and 2012 alone sets only the year.
                switch (nCount++)
                {
                    case 0:
                        b = int.TryParse(NumericString.ToString(), out nYear);
                        break;
                    case 1:
                        b = int.TryParse(NumericString.ToString(), out nMonth);
                        break;
                    case 2:
                        b = int.TryParse(NumericString.ToString(), out nDay);
                        break;                   
                }
                NumericString.Length = 0;
            }
            return b;
        }

        /// <summary>
        /// 日付データ（文字列）タイプの元号から年月日を取得する
        /// </summary>
        /// <param name="DateString">日付データ</param>
        /// <param name="nYear">年</param>
        /// <param name="nMonth">月</param>
        /// <param name="nDay">日</param>
        /// <returns></returns>
        private bool GetDateOfEraName(string DateString, out int nYear, out int nMonth, out int nDay)
        {
            // b starts false, so an unrecognised era returns false with all outputs still -1.
            bool b = false;
            nDay = nMonth = nYear = -1;

            // データチェック
            if (string.IsNullOrEmpty(DateString))
            {
                return b;
            }

            // 文字列の最初の文字だけを大文字にする
            char cTop = char.ToUpper(DateString[0]);

            // Length of the matched prefix: the full era name, or 1 when only the letter matched.
            int nEraNameLen = 0;
            bool bfEraName = false;
            int nEraIndex;

            // Each index tries the kanji name first and then its letter before moving on to the
            // next era; the first match wins and leaves nEraIndex on that era.
            for (nEraIndex = 0; nEraIndex < this.EraNameArray.Length; nEraIndex++)
            {
                if (DateString.StartsWith(this.EraNameArray[nEraIndex], StringComparison.OrdinalIgnoreCase))
                {
                    // 元号が一致した
                    nEraNameLen = this.EraNameArray[nEraIndex].Length;
                    bfEraName = true;
                    break;
                }
                else if (this.EraNameOfLetterArray[nEraIndex] == cTop)
                {
                    // アルファベットが一致した
                    nEraNameLen = 1;
                    bfEraName = true;
                    break;
                }
            }

            if (bfEraName)
            {
                int nCount = 0;
                StringBuilder NumericString = new StringBuilder();

                // 元年 right after the era means year 1: the start year itself is stored and counted
                // as the year field, so the next run is read as the month, and 平成元年5月5日 gives
                // 1989/5/5.
                if (string.Compare(DateString, nEraNameLen, "元年", 0, "元年".Length) == 0)
                {
                    nEraNameLen += "元年".Length;
                    nYear = this.EraNameStartYearArray[nEraIndex];
                    nCount++;
                }

                // Unlike GetDateOfString, digits after the last separator are never stored, so a
                // field is read only when a non-digit follows it; H24.8.15 leaves the day at -1.
                for (int i = nEraNameLen; i < DateString.Length; i++)
                {
                    if (char.IsDigit(DateString[i]))
                    {
                        NumericString.Append(DateString[i]);
                    }
                    else if (0 < NumericString.Length && nCount < 3)
                    {
                        // 区切り文字までの数値を年、月、日の順に取得する
                        switch (nCount++)
                        {
                            case 0:
                                nYear = int.Parse(NumericString.ToString());
                                // Era year n becomes start + n - 1: 昭和64 gives 1926 + 63 = 1989,
                                // the same year as 平成1.
                                nYear = nYear + (this.EraNameStartYearArray[nEraIndex] - 1);
                                break;
                            case 1:
                                nMonth = int.Parse(NumericString.ToString());
                                break;
                            case 2:
                                nDay = int.Parse(NumericString.ToString());
                                break;
                        }

                        NumericString.Length = 0;
                        if (nCount >= 3)
                        {
                            // 年月日の取得が終わった
                            return true;
                        }
                    }
                    else
                    {
                        // 数値に変換出来ないデータなので、失敗
                        return false;
                    }
                }
                // Reached when fewer than three fields ended in a separator; the parts found so
                // far count as success, so 平成24年 gives only the year.
                b = true;
            }

            return b;
        }

        /// <summary>
        /// 日付データ（数値文字列）タイプから年月日を取得する
        /// </summary>
        /// <param name="DateString"></param>
        /// <param name="nYear"></param>
        /// <param name="nMonth"></param>
        /// <param name="nDay"></param>
        /// <returns></returns>
        private bool GetDateOfNumeric(string DateString, out int nYear, out int nMonth, out int nDay)
        {
            bool b = false;
            nDay = nMonth = nYear = -1;

            // データチェック
            if (string.IsNullOrEmpty(DateString))
            {
                return false;
            }

            // The length must match the layout name exactly, so 2012071120120711 fails here under
            // YYYYMMDD.
            if (m_nNumericTypeLen != DateString.Length)
            {
                // 日付データの長さが異なる
                return b;
            }

            // Rejecting non-digits here lets the int.Parse calls below see only short runs of
            // digits, which cannot fail.
            for ( int i = 0; i < DateString.Length; i++ )
            {
                if ( false == char.IsDigit(DateString[i]) )
                {
                    // 数字以外の文字が含まれている
                    return b;
                }
            }

            // A field with length 0 is not part of the layout and stays -1.
            if ( 0 < m_nYearLen )
            {
                nYear = int.Parse(DateString.Substring(m_nYearIndex, m_nYearLen));
            }
            if ( 0 < m_nMonthLen )
            {
                nMonth = int.Parse(DateString.Substring(m_nMonthIndex, m_nMonthLen));
            }
            if ( 0 < m_nDayLen )
            {
                nDay = int.Parse(DateString.Substring(m_nDayIndex, m_nDayLen));
            }

            return true;
        }

        /// <summary>
        /// 日数を算出する
        /// </summary>
        /// <param name="nYear"></param>
        /// <param name="nMonth"></param>
        /// <param name="nDay"></param>
        /// <param name="nDayCount"></param>
        /// <returns></returns>
        private bool DayCountCalculation(int nYear, int nMonth, int nDay, out int nDayCount)
        {
            // Counts days so that 0001-01-01 is 0: for year 1 the steps give 365 - 366 + 1 = 0.
            nDayCount = 0;

            // Days from the start of year 1 to the end of nYear: 365 per year plus the leap days
            // up to and including nYear; for 2012 that is 734380 + 503 - 20 + 5 = 734868.
            nDayCount = 365 * nYear + nYear / 4 - nYear / 100 + nYear / 400;
            // Steps back to just before the month starts: for July 734868 - 185 = 734683, and
            // adding day 11 then gives 734694.
            nDayCount = nDayCount - DayOfYearArray[nMonth - 1];
            // In a leap year the count up to the end of the year includes 29 February, which comes
            // after January and February, so one day is taken back for those months; 2012-01-01
            // gives 734868 - 366 - 1 + 1 = 734502.
            if (true == IsLeapYear(nYear) && nMonth < 3)
            {
                nDayCount = nDayCount - 1;
            }

            // 計算日数に入力された月日分の日数を加える
            nDayCount += nDay;

            // Always returns true; validity is left to IsDate, which the callers run first.
            return true;
        }

        /// <summary>
        /// 年月日情報を修正する
        /// </summary>
        /// <param name="nYear"></param>
        /// <param name="nMonth"></param>
        /// <param name="nDay"></param>
        /// <param name="nReviseYear"></param>
        /// <param name="nReviseMonth"></param>
        /// <param name="nReviseDay"></param>
        public void ConvertReviseDate(int nYear, int nMonth, int nDay, out int nReviseYear, out int nReviseMonth, out int nReviseDay)
        {
            // -1 marks a part the parser did not find, and the fills below give it the reference
            // year, month 1 or day 1, so 2012/07 counts as 2012-07-01 and MMDD 0711 uses
            // m_nNowYear.
            nReviseYear = nYear;
            nReviseMonth = nMonth;
            nReviseDay = nDay;

            // 年月日の補正をかける
            if (-1 == nReviseYear)
            {
                nReviseYear = m_nNowYear;
            }
            if (-1 == nReviseMonth)
            {
                nReviseMonth = 1;
            }
            if (-1 == nReviseDay)
            {
                nReviseDay = 1;
            }

            // Years below 100, including four-digit input such as YYYY 0012, are put in a window
            // that ends 20 years after m_nNowYear.
            if (100 > nReviseYear)
            {
                // The reference year is rounded down to a multiple of 1000: 2024 gives 2000.
                int nHighRankYear = m_nNowYear - m_nNowYear % 1000;

                if (m_nNowYear + 20 < nReviseYear + nHighRankYear)
                {
                    // With m_nNowYear 2024, 50 gives 2050, which is above 2044, so it becomes
                    // 1950.
                    nReviseYear = nReviseYear + nHighRankYear - 100;
                }
                else
                {
                    // With m_nNowYear 2024, 12 gives 2012, which is within 2044, so it is kept.
                    nReviseYear = nReviseYear + nHighRankYear;
                }
            }
        }

        /// <summary>
        /// 年月日が日付として成立するかをチェックする。
        /// </summary>
        /// <param name="nYear"></param>
        /// <param name="nMonth"></param>
        /// <param name="nDay"></param>
        /// <returns></returns>
        public bool IsDate(int nYear, int nMonth, int nDay)
        {
            // Accepts years 2 to 9999, months 1 to 12 and days from 1 to the length of the month,
            // with 29 February only in leap years.
            bool b = false;
            if (1 < nYear && nYear < 10000)
            {
                if (1 <= nMonth && 12 >= nMonth)
                {
                    // The month range check above keeps this index within 0 to 11.
                    int nManthDay = ManthDayArray[nMonth - 1];
                    if (2 == nMonth && true == IsLeapYear(nYear))
                    {
                        nManthDay = nManthDay + 1;
                    }
                    // nManthDay + 1 > nDay means nDay <= nManthDay; 20120700 fails on day 0 and
                    // 20120732 on day 32.
                    if (0 < nDay && nManthDay + 1 > nDay)
                    {
                        b = true;
                    }
                }
            }

            return b;
        }

        /// <summary>
        /// 対象の年が閏年であるかチャックを行う
        /// </summary>
        /// <param name="nYear"></param>
        /// <returns></returns>
        public static bool IsLeapYear(int nYear)
        {
            bool b = false;
            // && binds tighter than ||, so this reads as divisible by 4 and not by 100, or
            // divisible by 400: 1900 is not a leap year, 2000 is.
            if (0 == nYear % 4 && 0 != nYear % 100 || 0 == nYear % 400)
            {// 閏年
                b = true;
            }

            return b;
        }

        #region XMLファイル入出力

        /// <summary>
        /// XmlReaderによるファイル読込
        /// </summary>
        /// <param name="cXmlReader">XML読込用</param>
        public bool Read(XmlReader cXmlReader)
        {
            // Applies the attributes of the current element in any order; attributes that are
            // missing keep their current values, and Prepare is not called here.
            bool b = true;
            for (int i = 0; i < cXmlReader.AttributeCount; i++)
            {
                // Moving by index leaves the reader on an attribute node once the loop ends.
                cXmlReader.MoveToAttribute(i);
                switch (cXmlReader.Name)
                {
                    case XML_ATTR_ITEM_TYPE:
                        // Enum.Parse throws when the text is not a member name, rather than
                        // returning false.
                        ColumunType = (SCDefine.EColumnType)Enum.Parse(typeof(SCDefine.EColumnType), cXmlReader.Value);// 項目種別
                        break;
                    case XML_ATTR_ITEM_INDEX:
                        int nItemIndex;
                        if (!int.TryParse(cXmlReader.Value, out nItemIndex))
                        {
                            // Text that is not an integer falls back to index 0.
                            nItemIndex = 0;
                        }
                        ItemIndex = nItemIndex;// 項目番号
                        break;
                    case XML_ATTR_DATA_TYPE:
                        DataType = (EDataType)Enum.Parse(typeof(EDataType), cXmlReader.Value);// 数値データか
                        break;
                    case XML_ATTR_NUMERIC_TYPE:
                        NumericType = (SCDefine.EDateType)Enum.Parse(typeof(SCDefine.EDateType), cXmlReader.Value);// 年月日配置
                        break;
                    case XML_ATTR_COMBOBOX_INDEX:
                        int nComboBoxIndex;
                        if (!int.TryParse(cXmlReader.Value, out nComboBoxIndex))
                        {
                            nComboBoxIndex = 0;
                        }
                        ComboBoxIndex = nComboBoxIndex;// コンボボックスインデックス
                        break;
                    default:
                        // An unknown attribute makes the result false, but the remaining
                        // attributes are still applied.
                        b = false;
                        break;
                }
            }

            return b;
        }

        /// <summary>
        /// XmlWriterによるファイル書込
        /// </summary>
        /// <param name="cXmlWriter">XML書込用</param>
        public void Write(XmlWriter cXmlWriter)
        {
            // Writes the five settings under the names Read expects, with enums as member names,
            // so the output can be read back; the Prepare results are not written.
            cXmlWriter.WriteAttributeString(XML_ATTR_ITEM_TYPE, string.Empty, this.ColumunType.ToString());
            cXmlWriter.WriteAttributeString(XML_ATTR_ITEM_INDEX, string.Empty, this.ItemIndex.ToString());
            cXmlWriter.WriteAttributeString(XML_ATTR_DATA_TYPE, string.Empty, this.DataType.ToString());
            cXmlWriter.WriteAttributeString(XML_ATTR_NUMERIC_TYPE, string.Empty, this.NumericType.ToString());
            cXmlWriter.WriteAttributeString(XML_ATTR_COMBOBOX_INDEX, string.Empty, this.ComboBoxIndex.ToString());
        }

        #endregion

        /// <summary>
        /// テストメソッド
        /// </summary>
        /// <param name="debugString"></param>
        public void Debug_TestMethod(StringBuilder debugString)
        {
            // Overwrites this item's settings with test values and leaves the last of them in
            // place, and only failed cases are appended to debugString.
            debugString.AppendLine();
            debugString.Append(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
            debugString.AppendLine();

            // With MYSELF the test string is converted directly, so cExecuteInfo is only passed
            // along.
            CExecuteInfo cExecuteInfo = SCProcessing.Debug_GetCExecuteInfo();
            // 数値変換テスト
            ColumunType = SCDefine.EColumnType.MYSELF;
            ItemIndex = 0;
            DataType = EDataType.NUMERIC;
            NumericType = SCDefine.EDateType.YYYYMMDD;
            Prepare();
            // 734694 and 734502 are the day counts of 2012-07-11 and 2012-01-01.
            Debug_TestMethod(cExecuteInfo, "20120711", true, 734694, debugString);
            Debug_TestMethod(cExecuteInfo, "20120101", true, 734502, debugString);
            NumericType = SCDefine.EDateType.YYYYMM;
            Prepare();
            Debug_TestMethod(cExecuteInfo, "201201", true, 734502, debugString);
            NumericType = SCDefine.EDateType.YYYYDDMM;
            Prepare();
            Debug_TestMethod(cExecuteInfo, "20121107", true, 734694, debugString);
            Debug_TestMethod(cExecuteInfo, "20120101", true, 734502, debugString);
            NumericType = SCDefine.EDateType.YYYY;
            Prepare();
            Debug_TestMethod(cExecuteInfo, "2012", true, 734502, debugString);
            NumericType = SCDefine.EDateType.YYMMDD;
            Prepare();
            Debug_TestMethod(cExecuteInfo, "120711", true, 734694, debugString);
            Debug_TestMethod(cExecuteInfo, "120101", true, 734502, debugString);
            NumericType = SCDefine.EDateType.YYMM;
            Prepare();
            Debug_TestMethod(cExecuteInfo, "1201", true, 734502, debugString);
            NumericType = SCDefine.EDateType.YYDDMM;
            Prepare();
            Debug_TestMethod(cExecuteInfo, "121107", true, 734694, debugString);
            Debug_TestMethod(cExecuteInfo, "120101", true, 734502, debugString);
            NumericType = SCDefine.EDateType.YY;
            Prepare();
            Debug_TestMethod(cExecuteInfo, "12", true, 734502, debugString);
            NumericType = SCDefine.EDateType.MMYYYYDD;
            Prepare();
            Debug_TestMethod(cExecuteInfo, "07201211", true, 734694, debugString);
            Debug_TestMethod(cExecuteInfo, "01201201", true, 734502, debugString);
            NumericType = SCDefine.EDateType.MMYYYY;
            Prepare();
            Debug_TestMethod(cExecuteInfo, "012012", true, 734502, debugString);
            NumericType = SCDefine.EDateType.MMYYDD;
            Prepare();
            Debug_TestMethod(cExecuteInfo, "071211", true, 734694, debugString);
            Debug_TestMethod(cExecuteInfo, "011201", true, 734502, debugString);
            NumericType = SCDefine.EDateType.MMYY;
            Prepare();
            Debug_TestMethod(cExecuteInfo, "0112", true, 734502, debugString);
            NumericType = SCDefine.EDateType.MMDDYYYY;
            Prepare();
            Debug_TestMethod(cExecuteInfo, "07112012", true, 734694, debugString);
            Debug_TestMethod(cExecuteInfo, "01012012", true, 734502, debugString);
            NumericType = SCDefine.EDateType.MMDDYY;
            Prepare();
            Debug_TestMethod(cExecuteInfo, "071112", true, 734694, debugString);
            Debug_TestMethod(cExecuteInfo, "010112", true, 734502, debugString);
            // Layouts without a year take m_nNowYear, so these expected counts hold only when the
            // reference year is 2012.
            NumericType = SCDefine.EDateType.MMDD;
            Prepare();
            Debug_TestMethod(cExecuteInfo, "0711", true, 734694, debugString);
            Debug_TestMethod(cExecuteInfo, "0101", true, 734502, debugString);
            NumericType = SCDefine.EDateType.MM;
            Prepare();
            Debug_TestMethod(cExecuteInfo, "01", true, 734502, debugString);
            NumericType = SCDefine.EDateType.DDYYYYMM;
            Prepare();
            Debug_TestMethod(cExecuteInfo, "11201207", true, 734694, debugString);
            Debug_TestMethod(cExecuteInfo, "01201201", true, 734502, debugString);
            NumericType = SCDefine.EDateType.DDYYMM;
            Prepare();
            Debug_TestMethod(cExecuteInfo, "111207", true, 734694, debugString);
            Debug_TestMethod(cExecuteInfo, "011201", true, 734502, debugString);
            NumericType = SCDefine.EDateType.DDMMYYYY;
            Prepare();
            Debug_TestMethod(cExecuteInfo, "11072012", true, 734694, debugString);
            Debug_TestMethod(cExecuteInfo, "01012012", true, 734502, debugString);
            NumericType = SCDefine.EDateType.DDMMYY;
            Prepare();
            Debug_TestMethod(cExecuteInfo, "110712", true, 734694, debugString);
            Debug_TestMethod(cExecuteInfo, "010112", true, 734502, debugString);
            NumericType = SCDefine.EDateType.DDMM;
            Prepare();
            Debug_TestMethod(cExecuteInfo, "0101", true, 734502, debugString);
            NumericType = SCDefine.EDateType.DD;
            Prepare();
            Debug_TestMethod(cExecuteInfo, "01", true, 734502, debugString);
            NumericType = SCDefine.EDateType.YYYYMMDD;
            Prepare();
            Debug_TestMethod(cExecuteInfo, "20120011", false, 734694, debugString);
            Debug_TestMethod(cExecuteInfo, "20121311", false, 734694, debugString);
            Debug_TestMethod(cExecuteInfo, "20120700", false, 734694, debugString);
            Debug_TestMethod(cExecuteInfo, "20120732", false, 734694, debugString);
            // Under YYYYMMDD this 16-character value fails the length check before any parsing.
            Debug_TestMethod(cExecuteInfo, "2012071120120711", false, 734694, debugString);
            // Three characters against the required eight, so it fails the length check.
            Debug_TestMethod(cExecuteInfo, "文字列", false, 734694, debugString);

            // 日付抽出テスト（通常マッチング）
            DataType = EDataType.DATE;
            // For DATE, Prepare only resets the flag; the NUMERIC offsets from above remain but
            // are not used.
            Prepare();
            Debug_TestMethod(cExecuteInfo, "2012/07/11", true, 734694, debugString);
            Debug_TestMethod(cExecuteInfo, "2012/01/01", true, 734502, debugString);
            Debug_TestMethod(cExecuteInfo, "2012/01", true, 734502, debugString);
            Debug_TestMethod(cExecuteInfo, "2012", true, 734502, debugString);
            Debug_TestMethod(cExecuteInfo, "2012-07-11", true, 734694, debugString);
            Debug_TestMethod(cExecuteInfo, "2012-01-01", true, 734502, debugString);
            Debug_TestMethod(cExecuteInfo, "2012-01", true, 734502, debugString);
            Debug_TestMethod(cExecuteInfo, "2012", true, 734502, debugString);
            Debug_TestMethod(cExecuteInfo, "2012.07.11", true, 734694, debugString);
            Debug_TestMethod(cExecuteInfo, "2012.01.01", true, 734502, debugString);
            Debug_TestMethod(cExecuteInfo, "2012年07月11日", true, 734694, debugString);
            Debug_TestMethod(cExecuteInfo, "2012年01月01日", true, 734502, debugString);
            Debug_TestMethod(cExecuteInfo, "2012年01月", true, 734502, debugString);
            Debug_TestMethod(cExecuteInfo, "2012年", true, 734502, debugString);
            Debug_TestMethod(cExecuteInfo, "平成24年07月11日", true, 734694, debugString);
            Debug_TestMethod(cExecuteInfo, "平成24年01月01日", true, 734502, debugString);
            Debug_TestMethod(cExecuteInfo, "2012年07月11日00", true, 734694, debugString);// 末尾の数字が無視されている
            Debug_TestMethod(cExecuteInfo, "2012年年07月11日", false, 734694, debugString);
            // 明和 matches neither an era name nor an era letter, so GetDateOfEraName returns false.
            Debug_TestMethod(cExecuteInfo, "明和22年07月11日", false, 734694, debugString);

            // 日付抽出元号変換テスト（通常マッチング）
            Debug_TestMethod("平成24年8月1日", 2012, 8, 1, debugString);
            Debug_TestMethod("H24年8月1日", 2012, 8, 1, debugString);
            Debug_TestMethod("昭和54年10月3日", 1979, 10, 3, debugString);
            Debug_TestMethod("S54年10月3日", 1979, 10, 3, debugString);
            Debug_TestMethod("昭和63年5月5日", 1988, 5, 5, debugString);
            // 昭和64 and 平成1 both map to 1989 because each era year n is start + n - 1.
            Debug_TestMethod("昭和64年5月5日", 1989, 5, 5, debugString);
            Debug_TestMethod("平成1年5月5日", 1989, 5, 5, debugString);
            Debug_TestMethod("大正10年10月3日", 1921, 10, 3, debugString);
            Debug_TestMethod("T10年10月3日", 1921, 10, 3, debugString);
            Debug_TestMethod("明治36年10月3日", 1903, 10, 3, debugString);
            Debug_TestMethod("M36年10月3日", 1903, 10, 3, debugString);
        }
        private void Debug_TestMethod(CExecuteInfo cExecuteInfo, string Value, bool fAnswer, int nAnswer, StringBuilder debugString)
        {
            int nResult;
            // A case is reported when the success flag differs, or when both succeed with
            // different counts; the count is not compared when failure was expected.
            bool fResult = ConvertNumericValue(cExecuteInfo, Value, out nResult);

            // 評価 予測した戻り値（true,false）と一致しないか、true:成功の場合は結果が一致しないと報告する
            if (fAnswer != fResult || (fResult && nResult != nAnswer))
            {
                debugString.Append(string.Format("[ConvertNumericValue] NumericType:{0} Value:{1} 予想戻り値:{2} 実行戻り値:{3} 予想結果:{4} 実行結果:{5}",
                                                NumericType, Value, fAnswer, fResult, nAnswer, nResult));
                debugString.AppendLine();
            }
        }
        private void Debug_TestMethod(string Value, int nAnswerYear, int nAnswerMonth, int nAnswerDay, StringBuilder debugString)
        {
            int nResultYear;
            int nResultMonth;
            int nResultDay;
            // The return value is ignored and only the three parts are compared.
            GetDateOfEraName(Value, out nResultYear, out nResultMonth, out nResultDay);

            // 評価 予想した年月日と結果が一致しない場合は報告する
            if (nAnswerYear != nResultYear || nAnswerMonth != nResultMonth || nAnswerDay != nResultDay)
            {
                debugString.Append(string.Format("[GetDateOfEraName] 変換元文字列:{0} 予想年月日:{1}/{2}/{3} 結果年月日:{4}/{5}/{6}",
                                                Value, nAnswerYear, nAnswerMonth, nAnswerDay, nResultYear, nResultMonth, nResultDay));
                debugString.AppendLine();
            }
        }
    }
}
