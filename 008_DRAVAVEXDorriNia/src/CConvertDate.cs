/*
 * Converts a date string taken from the data into a chosen target layout during matching: a four-
 * or two-digit Western year, month and day in one of several orders, or an era letter followed by
 * an era year, joined by slashes, by the 年/月/日 markers, or by nothing. The settings come from the
 * properties or from XML attributes through Read, and Write emits them back. Prepare must run
 * after any setting changes and before Processing, because it builds m_ConvertFormat, a composite
 * format string whose slots {0} to {3} are the era letter, year, month and day. Processing asks
 * the embedded CDateItem to split the input into year, month and day, fills in missing parts with
 * 1, and then ConvertDateItem adjusts the year and applies the cached format. Debug_TestMethod
 * runs a table of expected conversions and appends each mismatch to a report.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;

namespace DRAVAVEX.DorriNia
{
    // ================================================================
    /// <summary>
    /// マッチング時の日付変換パラメータ
    /// </summary>
    public class CConvertDate
    {
        /// <summary>
        /// Read matches cXmlReader.Name against these attribute names with an exact, case-sensitive
        /// string switch, and Write emits the same names, so renaming one stops previously written
        /// settings from loading into this class; those attributes would instead fall through to
        /// the date item.
        /// </summary>
        private const string XML_ATTR_IS_CONVERT_DATE = "isConvertDate";
        /// <summary>
        /// The value of this attribute is an EDateType member name as produced by Enum.ToString in
        /// Write, and Read turns it back into the enum with Enum.Parse.
        /// </summary>
        private const string XML_ATTR_CONVERT_DATE_TYPE = "convertDateType";
        /// <summary>
        /// The value of this attribute is an EAddDateSeparator member name, written with ToString
        /// and parsed back with Enum.Parse, so it round-trips in the same way as the date type.
        /// </summary>
        private const string XML_ATTR_ADD_DATE_SEPARATOR = "addDateSeparator";

        /// <summary>
        /// 元号の頭文字が入った配列(昔から).
        /// </summary>
        private readonly string[] EraNameOfLetterArray = new string[] { "M", "T", "S", "H", "R" };

        /// <summary>
        /// 元号の開始西暦配列(昔から).
        /// </summary>
        private readonly int[] EraNameStartYearArray = new int[] { 1868, 1912, 1926, 1989, 2019 };

        /// <summary>
        /// 元号の開始月配列(昔から).
        /// </summary>
        private readonly int[] EraNameStartMonthArray = new int[] { 1, 7, 12, 1, 5 };

        /// <summary>
        /// 元号の開始日配列(昔から).
        /// </summary>
        private readonly int[] EraNameStartDayArray = new int[] { 25, 30, 25, 8, 1 };

        // 日付変換実施
        private bool m_fIsConvertDate = false;
        /// <summary>
        /// データ時点の日付情報.
        /// </summary>
        private CDateItem m_cDateItem = new CDateItem();
        // 変換先データタイプ
        private SCDefine.EDateType m_eConvertDateType = SCDefine.EDateType.YYYYMMDD;
        // 日付区切り文字追加種別
        private SCDefine.EAddDateSeparator m_eAddDateSeparator = SCDefine.EAddDateSeparator.SLASH;

        /// <summary>
        /// 日付文字列フォーマット(加工用).
        /// </summary>
        private string m_ConvertFormat = string.Empty;

        // -----------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        // -----------------------------------------------------
        public CConvertDate() { }

        // -----------------------------------------------------
        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="cConvertDate">Copy　CConvertDate</param>
        // -----------------------------------------------------
        public CConvertDate(CConvertDate cConvertDate)
        {
            // The cached format string m_ConvertFormat is not copied here, so the copy needs
            // Prepare before Processing. The date item is copied into a new object.
            m_fIsConvertDate = cConvertDate.m_fIsConvertDate;
            // The date item is built through CDateItem's own copy constructor instead of sharing
            // the reference, so assigning a different DateItem on one instance later does not
            // change the other.
            m_cDateItem = new CDateItem(cConvertDate.m_cDateItem);
            // The enum fields are value types, so plain assignment gives the copy its own
            // independent setting.
            m_eConvertDateType = cConvertDate.m_eConvertDateType;
            m_eAddDateSeparator = cConvertDate.m_eAddDateSeparator;
        }

        /// <summary>
        /// 指定した日付情報を使用して加工するかどうかを取得及び設定します。
        /// </summary>
        public bool IsConvertDate
        {
            get
            {
                return m_fIsConvertDate;
            }
            // Setting this needs no Prepare call, because Processing reads the flag directly on
            // every call and returns the input unchanged while it is false.
            set
            {
                m_fIsConvertDate = value;
            }
        }
        /// <summary>
        /// 日付区切り文字追加種別を取得及び設定します。
        /// </summary>
        public SCDefine.EAddDateSeparator AddDateSeparator
        {
            get
            {
                return m_eAddDateSeparator;
            }
            // A new separator takes effect only after the next Prepare, because Processing formats
            // through m_ConvertFormat, which holds the separators from the last Prepare call.
            set
            {
                m_eAddDateSeparator = value;
            }
        }
        /// <summary>
        /// 変換先の日付種類を取得及び設定します。
        /// </summary>
        public SCDefine.EDateType ConvertDateType
        {
            get
            {
                return m_eConvertDateType;
            }
            // ConvertDateItem reads this field right away to decide on two-digit or era years, but
            // the field order and padding come from m_ConvertFormat. Call Prepare after setting it
            // so both agree; otherwise, for example, YYMMDD year handling would meet a {1:D4} slot
            // left over from YYYYMMDD.
            set
            {
                m_eConvertDateType = value;
            }
        }
        /// <summary>
        /// データ時点の日付情報を取得及び設定します。
        /// </summary>
        public CDateItem DateItem
        {
            get
            {
                return m_cDateItem;
            }
            // Prepare forwards to m_cDateItem.Prepare, so after assigning a different item you
            // must call Prepare again before Processing for the new item's parsing settings to be
            // readied.
            set
            {
                m_cDateItem = value;
            }
        }

        /// <summary>
        /// 準備
        /// </summary>
        public void Prepare()
        {
            // The date item is prepared first so that its own settings for splitting input strings
            // are ready. The rest of the method builds only this class's output format.
            m_cDateItem.Prepare();

            // If m_eConvertDateType matches no case below, the template stays empty. string.Format
            // then yields an empty string, m_ConvertFormat becomes just "{0}", and ConvertDateItem
            // prints only the era letter, which is empty for non-era types.
            string DateFormat = string.Empty;
            // Picks the order of the three fields. In each template {0}, {1} and {2} receive the
            // year, month and day formats and {3}, {4} and {5} their separators. Every field is
            // followed by its own separator, so the separator travels with its field when the
            // order changes.
            switch (m_eConvertDateType)
            {
                // Year-month-day order. It also serves the single-field types and the era types,
                // whose missing fields are blanked later by empty formats and separators.
                case SCDefine.EDateType.YYYYMMDD:
                case SCDefine.EDateType.YYMMDD:
                case SCDefine.EDateType.YYYYMM:
                case SCDefine.EDateType.YYMM:
                case SCDefine.EDateType.MMDD:
                case SCDefine.EDateType.YYYY:
                case SCDefine.EDateType.YY:
                case SCDefine.EDateType.MM:
                case SCDefine.EDateType.DD:
                case SCDefine.EDateType.GEMMDD:
                case SCDefine.EDateType.GEMM:
                case SCDefine.EDateType.GE:
                case SCDefine.EDateType.GEEMMDD:
                case SCDefine.EDateType.GEEMM:
                case SCDefine.EDateType.GEE:
                    {
                        // For YYYYMMDD with SLASH this expands to "{1:D4}/{2:D2}/{3:D2}" (the day
                        // separator is cleared), so 2012-07-18 becomes 2012/07/18. For GEMMDD with
                        // YMD it expands to "{1}年{2:D2}月{3:D2}日", and the leading era slot added
                        // at the end gives H4年07月18日 for an era year of 4.
                        DateFormat = "{0}{3}{1}{4}{2}{5}";
                    }
                    break;

                // Year-day-month order, used by the two full types and by DDMM, which has no year
                // printed.
                case SCDefine.EDateType.YYYYDDMM:
                case SCDefine.EDateType.YYDDMM:
                case SCDefine.EDateType.DDMM:
                    {
                        // For YYYYDDMM with SLASH this gives "{1:D4}/{3:D2}/{2:D2}", and the month
                        // separator is cleared because the month comes last, so 18 July 2012
                        // prints as 2012/18/07.
                        DateFormat = "{0}{3}{2}{5}{1}{4}";
                    }
                    break;

                case SCDefine.EDateType.MMYYYYDD:
                case SCDefine.EDateType.MMYYDD:
                case SCDefine.EDateType.MMYYYY:
                case SCDefine.EDateType.MMYY:
                    {
                        // Month-year-day order. MMYYYYDD with NONE gives "{2:D2}{1:D4}{3:D2}", so
                        // 2012-07-18 prints as 07201218.
                        DateFormat = "{1}{4}{0}{3}{2}{5}";
                    }
                    break;

                case SCDefine.EDateType.MMDDYYYY:
                case SCDefine.EDateType.MMDDYY:
                    {
                        // Month-day-year order. The year is last here, so with SLASH the year
                        // separator is removed, giving 07/18/2012.
                        DateFormat = "{1}{4}{2}{5}{0}{3}";
                    }
                    break;

                case SCDefine.EDateType.DDYYYYMM:
                case SCDefine.EDateType.DDYYMM:
                    {
                        // Day-year-month order. DDYYYYMM with YMD gives "{3:D2}日{1:D4}年{2:D2}月",
                        // so 2012-07-18 prints as 18日2012年07月.
                        DateFormat = "{2}{5}{0}{3}{1}{4}";
                    }
                    break;

                case SCDefine.EDateType.DDMMYYYY:
                case SCDefine.EDateType.DDMMYY:
                    {
                        // Day-month-year order. DDMMYYYY with SLASH gives 18/07/2012, and DDMMYY
                        // gives 18/07/12 after the year is cut to two digits.
                        DateFormat = "{2}{5}{1}{4}{0}{3}";
                    }
                    break;
            }

            string YearSeparatorFormat;
            string MonthSeparatorFormat;
            string DaySeparatorFormat;
            // The separators depend on both the separator kind and the date type, so a slash never
            // trails the last printed field and no marker follows a field that is not printed.
            GetYearMonthDaySeparatorFormat(out YearSeparatorFormat, out MonthSeparatorFormat, out DaySeparatorFormat);

            string YearFormat;
            string MonthFormat;
            string DayFormat;
            // These formats set the digits: D4 pads the Western year to four places, D2 pads the
            // month, the day and two-digit years to two, and an empty format removes the field
            // from the output altogether.
            GetYearMonthDayFormat(out YearFormat, out MonthFormat, out DayFormat);

            // The field formats are inserted as plain argument text, so their braces survive, and
            // the result is itself a composite format for ConvertDateItem. The "{0}" prefix puts
            // the era letter first. For example, GEEMMDD with YMD gives
            // "{0}{1:D2}年{2:D2}月{3:D2}日", and non-era types pass an empty letter into that slot.
            m_ConvertFormat = "{0}" + string.Format(DateFormat, YearFormat, MonthFormat, DayFormat, YearSeparatorFormat, MonthSeparatorFormat, DaySeparatorFormat);
        }

        /// <summary>
        /// 年、月、日区切り文字フォーマットを取得
        /// </summary>
        /// <param name="YearSeparatorFormat"></param>
        /// <param name="MonthSeparatorFormat"></param>
        /// <param name="DaySeparatorFormat"></param>
        private void GetYearMonthDaySeparatorFormat(out string YearSeparatorFormat, out string MonthSeparatorFormat, out string DaySeparatorFormat)
        {
            // All three start empty, so any separator kind without a case below behaves like NONE
            // and prints nothing between fields.
            DaySeparatorFormat = MonthSeparatorFormat = YearSeparatorFormat = string.Empty;

            // 区切り文字付きの場合の区切り文字を設定
            switch (m_eAddDateSeparator)
            {
                // The slash is first set after every field, and the last printed field's slash is
                // removed further down, so 2012/07/18 has no trailing slash.
                case SCDefine.EAddDateSeparator.SLASH:
                    {
                        YearSeparatorFormat = "/";
                        MonthSeparatorFormat = "/";
                        DaySeparatorFormat = "/";
                    }
                    break;

                // The 年, 月 and 日 markers follow their own fields and are kept even after the last
                // field, because the slash-only trimming below skips YMD. For example, YYYYMMDD
                // gives 2012年07月18日.
                case SCDefine.EAddDateSeparator.YMD:
                    {
                        YearSeparatorFormat = "年";
                        MonthSeparatorFormat = "月";
                        DaySeparatorFormat = "日";
                    }
                    break;

                case SCDefine.EAddDateSeparator.NONE:
                    {
                        // With NONE every separator is already empty, so the early return skips
                        // both trimming passes; YYYYMMDD then prints 20120718.
                        return;
                    }
            }

            // 区切り文字表示が必要かどうかを判断し、表示を消さなければならない部分を消す.
            // スラッシュ区切りでは末尾の項目の区切り文字をなしとする.
            if (m_eAddDateSeparator == SCDefine.EAddDateSeparator.SLASH)
            {
                // For slashes only, this clears the separator of whichever field is printed last
                // in the layout. The grouping must follow the templates chosen in Prepare: if a
                // type's field order changes there, it must move to the group for its new last
                // field here.
                switch (m_eConvertDateType)
                {
                    // The year is printed last in these types, or is the only Western or era field
                    // printed (YYYY, YY, GE, GEE), so its slash is removed.
                    case SCDefine.EDateType.MMDDYYYY:
                    case SCDefine.EDateType.DDMMYYYY:
                    case SCDefine.EDateType.MMDDYY:
                    case SCDefine.EDateType.DDMMYY:
                    case SCDefine.EDateType.MMYYYY:
                    case SCDefine.EDateType.MMYY:
                    case SCDefine.EDateType.YYYY:
                    case SCDefine.EDateType.YY:
                    case SCDefine.EDateType.GE:
                    case SCDefine.EDateType.GEE:
                        {
                            // For example, MMDDYYYY gives 07/18/2012 instead of 07/18/2012/.
                            YearSeparatorFormat = string.Empty;
                        }
                        break;

                    // The month is printed last in these layouts, or is the only field (MM); the
                    // era and month types GEMM and GEEMM end with the month too.
                    case SCDefine.EDateType.YYYYDDMM:
                    case SCDefine.EDateType.DDYYYYMM:
                    case SCDefine.EDateType.YYDDMM:
                    case SCDefine.EDateType.DDYYMM:
                    case SCDefine.EDateType.YYYYMM:
                    case SCDefine.EDateType.YYMM:
                    case SCDefine.EDateType.DDMM:
                    case SCDefine.EDateType.MM:
                    case SCDefine.EDateType.GEMM:
                    case SCDefine.EDateType.GEEMM:
                        {
                            // For example, YYYYMM with SLASH gives 2012/07, and DDMM gives 18/07.
                            MonthSeparatorFormat = string.Empty;
                        }
                        break;

                    // The day is printed last in these layouts, or is the only field (DD).
                    case SCDefine.EDateType.YYYYMMDD:
                    case SCDefine.EDateType.MMYYYYDD:
                    case SCDefine.EDateType.YYMMDD:
                    case SCDefine.EDateType.MMYYDD:
                    case SCDefine.EDateType.MMDD:
                    case SCDefine.EDateType.DD:
                    case SCDefine.EDateType.GEMMDD:
                    case SCDefine.EDateType.GEEMMDD:
                        {
                            // For example, GEMMDD gives H4/07/18 and MMYYYYDD gives 07/2012/18.
                            DaySeparatorFormat = string.Empty;
                        }
                        break;
                }
            }

            // This pass runs for both SLASH and YMD. It clears separators that belong to fields
            // the type does not print, because an empty field with a separator left over would
            // still emit its 月 or 日 marker.
            switch (m_eConvertDateType)
            {
                case SCDefine.EDateType.YYYY:
                case SCDefine.EDateType.YY:
                case SCDefine.EDateType.GE:
                case SCDefine.EDateType.GEE:
                    {
                        // For year-only types the year separator is the only one left. With YMD,
                        // YYYY gives 2012年 and GE gives H4年; with SLASH the year slash was already
                        // removed above, so the output is just 2012 or H4.
                        MonthSeparatorFormat = string.Empty;
                        DaySeparatorFormat = string.Empty;
                    }
                    break;

                case SCDefine.EDateType.YYYYMM:
                case SCDefine.EDateType.MMYYYY:
                case SCDefine.EDateType.YYMM:
                case SCDefine.EDateType.MMYY:
                case SCDefine.EDateType.GEMM:
                case SCDefine.EDateType.GEEMM:
                    {
                        // For year-and-month types the day marker is dropped, so YYYYMM with YMD
                        // gives 2012年07月 and not 2012年07月日.
                        DaySeparatorFormat = string.Empty;
                    }
                    break;

                case SCDefine.EDateType.MMDD:
                case SCDefine.EDateType.DDMM:
                    {
                        // No year is printed, so its marker is dropped, and MMDD with YMD gives
                        // 07月18日.
                        YearSeparatorFormat = string.Empty;
                    }
                    break;

                case SCDefine.EDateType.MM:
                    {
                        // Only the month is printed, so MM with YMD gives 07月.
                        YearSeparatorFormat = string.Empty;
                        DaySeparatorFormat = string.Empty;
                    }
                    break;

                case SCDefine.EDateType.DD:
                    {
                        // Only the day is printed, so DD with YMD gives 18日.
                        YearSeparatorFormat = string.Empty;
                        MonthSeparatorFormat = string.Empty;
                    }
                    break;
            }
        }

        /// <summary>
        /// 日付フォーマットを取得
        /// </summary>
        /// <param name="YearFormat"></param>
        /// <param name="MonthFormat"></param>
        /// <param name="DayFormat"></param>
        private void GetYearMonthDayFormat(out string YearFormat, out string MonthFormat, out string DayFormat)
        {
            // Out parameters must be assigned on every path. The year is then overwritten at once
            // with the default four-digit pattern, while month and day get their defaults further
            // down.
            DayFormat = MonthFormat = YearFormat = string.Empty;

            // By default the Western year is zero-padded to four digits in argument slot 1, so
            // year 2012 prints as 2012 and year 812 as 0812.
            YearFormat = "{1:D4}";
            switch (m_eConvertDateType)
            {
                // 年二桁表示の場合
                case SCDefine.EDateType.YYMMDD:
                // Two-digit year types: ConvertDateItem has already reduced the Western year to 0
                // to 99 for the YY types, and for the GEE types this pads the era year.
                case SCDefine.EDateType.YYDDMM:
                case SCDefine.EDateType.MMYYDD:
                case SCDefine.EDateType.MMDDYY:
                case SCDefine.EDateType.DDYYMM:
                case SCDefine.EDateType.DDMMYY:
                case SCDefine.EDateType.YYMM:
                case SCDefine.EDateType.MMYY:
                case SCDefine.EDateType.YY:
                case SCDefine.EDateType.GEEMMDD:
                case SCDefine.EDateType.GEEMM:
                case SCDefine.EDateType.GEE:
                    {
                        // D2 pads to two digits but never cuts the value: Western 2012 arrives
                        // here as 12, and era year 4 prints as 04 for GEE types, as in H04/07/18.
                        YearFormat = "{1:D2}";
                    }
                    break;

                // 年表示なし
                case SCDefine.EDateType.MMDD:
                // These types print no year field.
                case SCDefine.EDateType.DDMM:
                case SCDefine.EDateType.MM:
                case SCDefine.EDateType.DD:
                    {
                        // The year is still passed to string.Format in ConvertDateItem, but with
                        // no slot for it the value is ignored.
                        YearFormat = string.Empty;
                    }
                    break;

                // 元号年表示(桁数指定なし)
                case SCDefine.EDateType.GEMMDD:
                // Era year with no fixed width.
                case SCDefine.EDateType.GEMM:
                case SCDefine.EDateType.GE:
                    {
                        // A plain {1} prints the era year as it is, so 4 prints as "4" and 31 as
                        // "31"; this is what separates GE types from the padded GEE types.
                        YearFormat = "{1}";
                    }
                    break;
            }

            // By default the month is zero-padded to two digits in slot 2, so July prints as 07.
            MonthFormat = "{2:D2}";
            switch (m_eConvertDateType)
            {
                // 月表示なし
                case SCDefine.EDateType.YYYY:
                case SCDefine.EDateType.YY:
                case SCDefine.EDateType.DD:
                case SCDefine.EDateType.GE:
                case SCDefine.EDateType.GEE:
                    {
                        // These types print no month; the month used for the era-boundary check in
                        // ConvertDateItem is still passed but has no slot.
                        MonthFormat = string.Empty;
                    }
                    break;

                case SCDefine.EDateType.MM:
                    {
                    }
                    break;

                case SCDefine.EDateType.GEMMDD:
                    {
                    }
                    break;

                case SCDefine.EDateType.GEMM:
                    {
                    }
                    break;
            }

            // By default the day is zero-padded to two digits in slot 3.
            DayFormat = "{3:D2}";
            switch (m_eConvertDateType)
            {
                // 日表示なし
                case SCDefine.EDateType.YYYYMM:
                case SCDefine.EDateType.MMYYYY:
                case SCDefine.EDateType.YYMM:
                case SCDefine.EDateType.MMYY:
                case SCDefine.EDateType.YYYY:
                case SCDefine.EDateType.YY:
                case SCDefine.EDateType.MM:
                case SCDefine.EDateType.GEMM:
                case SCDefine.EDateType.GE:
                case SCDefine.EDateType.GEEMM:
                case SCDefine.EDateType.GEE:
                    {
                        // These types print no day. Processing still supplies a day (1 if the
                        // input lacks one) because IsDate and the era-boundary check need a full
                        // date.
                        DayFormat = string.Empty;
                    }
                    break;
            }
        }

        /// <summary>
        /// 日付文字列の加工
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public string Processing(string Value)
        {
            // While conversion is off, the input comes back exactly as given, and the date item is
            // not consulted at all.
            if (false == m_fIsConvertDate)
            {
                return Value;
            }

            // Null or empty input is returned as is, so a null value stays null and no parsing is
            // attempted.
            if (true == string.IsNullOrEmpty(Value))
            {
                return Value;
            }

            // This is the fallback result: if parsing fails, the date is invalid or an exception
            // occurs, the caller gets the original text back rather than an error.
            string RetValue = Value;

            try
            {
                // 年月日を取得する
                int nYear;
                int nMonth;
                int nDay;
                // CDateItem splits Value using its own settings (data type, column type and
                // numeric type). If it returns false, the input is returned unchanged. A part that
                // the source layout does not contain comes back as -1, which the next checks
                // detect.
                if (true == m_cDateItem.GetYearMonthDay(Value, out nYear, out nMonth, out nDay))
                {
                    // 欠けている部分は1で補う
                    if (-1 == nMonth)
                    {
                        // A missing month becomes 1, so a source that holds only a year still
                        // yields a complete date for validation and output.
                        nMonth = 1;
                    }
                    if (-1 == nDay)
                    {
                        // A missing day becomes 1. For example, YYYYMM input 201207 becomes
                        // 2012-07-01, which prints as 2012/07/01 for YYYYMMDD with SLASH or as 01
                        // for DD.
                        nDay = 1;
                    }

                    // 正しい日付かどうか
                    if (true == m_cDateItem.IsDate(nYear, nMonth, nDay))
                    {
                        // Only a date that m_cDateItem.IsDate accepts is formatted; otherwise the
                        // input is returned unchanged. The year passed on here is the full Western
                        // year, and any two-digit or era adjustment happens inside
                        // ConvertDateItem.
                        RetValue = ConvertDateItem(m_eConvertDateType, nYear, nMonth, nDay);
                    }
                }
            }
            catch
            {
                // Any exception thrown by parsing, validation or formatting is caught here, and
                // the original text is returned instead of the exception reaching the caller.
                RetValue = Value;
            }

            return RetValue;
        }

        /// <summary>
        /// Adjusts the year for two-digit or era output and fills m_ConvertFormat. The type
        /// parameter decides the year adjustment, while the field order and padding come from the
        /// format built by Prepare, so both must reflect the same setting.
        /// </summary>
        private string ConvertDateItem(SCDefine.EDateType eDateType, int nYear, int nMonth, int nDay)
        {
            // The era letter stays empty for non-era types, so the leading {0} slot of the format
            // prints nothing.
            string EraName = string.Empty;

            // Only the year changes here, and month and day pass through untouched. Types with no
            // case, such as YYYYMMDD, keep the full Western year.
            switch (eDateType)
            {
                // 西暦下二桁表示
                case SCDefine.EDateType.YYMMDD:
                case SCDefine.EDateType.YYDDMM:
                case SCDefine.EDateType.MMYYDD:
                case SCDefine.EDateType.MMDDYY:
                case SCDefine.EDateType.DDYYMM:
                case SCDefine.EDateType.DDMMYY:
                case SCDefine.EDateType.YYMM:
                case SCDefine.EDateType.MMYY:
                case SCDefine.EDateType.YY:
                    {
                        // Keeps the last two digits of the year: 2012 - (20 * 100) = 12, and 1999
                        // gives 99. The {1:D2} slot then pads single digits, so 2005 prints as 05.
                        nYear -= (nYear / 100) * 100;
                    }
                    break;

                // 元号表示
                case SCDefine.EDateType.GEMMDD:
                case SCDefine.EDateType.GEMM:
                case SCDefine.EDateType.GE:
                case SCDefine.EDateType.GEEMMDD:
                case SCDefine.EDateType.GEEMM:
                case SCDefine.EDateType.GEE:
                    {
                        // Scans the eras from newest to oldest, and the first era whose start date
                        // is on or before the input date wins. This relies on all four era arrays
                        // being the same length, aligned by index and sorted by start date.
                        for (int i = EraNameStartYearArray.Length - 1; 0 <= i; i--)
                        {
                            bool fHit = false;
                            // A later year is inside the era whatever the month and day are.
                            if (EraNameStartYearArray[i] < nYear)
                            {
                                fHit = true;
                            }
                            else if (EraNameStartYearArray[i] == nYear)
                            {
                                // In the start year itself, a later month is inside the era. In
                                // the start month, the start day itself counts as inside because
                                // of the <= comparison.
                                if (EraNameStartMonthArray[i] < nMonth)
                                {
                                    fHit = true;
                                }
                                else if (EraNameStartMonthArray[i] == nMonth)
                                {
                                    if (EraNameStartDayArray[i] <= nDay)
                                    {
                                        fHit = true;
                                    }
                                }
                            }

                            // If no era matches, because the date is before the first start date,
                            // the loop ends with EraName empty and the Western year unchanged, and
                            // that is what gets printed.
                            if (fHit)
                            {
                                // The era year counts the start year as year 1. For example,
                                // 1992-07-18 matches index 3 and gives 1992 - (1989 - 1) = 4, so
                                // the output reads H4. For 1989-01-07, index 3 fails because day 7
                                // is before day 8, and index 2 matches, giving 1989 - 1925 = 64
                                // with letter S.
                                nYear -= (EraNameStartYearArray[i] - 1);
                                EraName = EraNameOfLetterArray[i];
                                break;
                            }
                        }
                    }
                    break;
            }

            // The arguments fill slot 0 (era letter), 1 (year), 2 (month) and 3 (day), and slots
            // missing from the format are ignored. For example, GEMMDD with SLASH gives
            // "{0}{1}/{2:D2}/{3:D2}", which with ("H", 4, 7, 18) produces H4/07/18.
            string RetValue = string.Format(m_ConvertFormat, EraName, nYear, nMonth, nDay);
            return RetValue;
        }

        /// <summary>
        /// 属性情報の読み込み
        /// </summary>
        /// <param name="cXmlReader">XmlReader</param>
        /// <returns></returns>
        public bool Read(XmlReader cXmlReader)
        {
            // The result is true for this class's three attributes and otherwise whatever the date
            // item's Read reports for the attribute.
            bool fRet = true;

            // Called once per attribute while the reader is on that attribute, so Name and Value
            // are the attribute's own. Reading does not call Prepare, so the caller must call it
            // after all attributes are loaded.
            switch (cXmlReader.Name)
            {
                // 日付変換実施
                case XML_ATTR_IS_CONVERT_DATE:
                    {
                        // bool.Parse accepts "True" or "False" ignoring case and surrounding white
                        // space, which matches what Write produces. Any other text throws a
                        // FormatException, which is not caught here and reaches the caller.
                        IsConvertDate = bool.Parse(cXmlReader.Value);
                    }
                    break;

                // 変換先データタイプ
                case XML_ATTR_CONVERT_DATE_TYPE:
                    {
                        // Enum.Parse in this case-sensitive form accepts a member name or a
                        // numeric string. An unknown name throws an ArgumentException, which
                        // reaches the caller because nothing here catches it.
                        ConvertDateType = (SCDefine.EDateType)Enum.Parse(typeof(SCDefine.EDateType), cXmlReader.Value);
                    }
                    break;

                // 日付区切り文字追加種別
                case XML_ATTR_ADD_DATE_SEPARATOR:
                    {
                        // Parsed the same way as the date type; the separator affects output only
                        // after the next Prepare.
                        AddDateSeparator = (SCDefine.EAddDateSeparator)Enum.Parse(typeof(SCDefine.EAddDateSeparator), cXmlReader.Value);
                    }
                    break;

                // データ時点の日付情報
                default:
                    {
                        // Every other attribute name goes to the date item, so the date item's
                        // attribute names share this element and must differ from the three names
                        // above.
                        fRet = m_cDateItem.Read(cXmlReader);
                    }
                    break;
            }

            return fRet;
        }

        /// <summary>
        /// 属性情報の書き込み
        /// </summary>
        /// <param name="cXmlWriter">XmlWriter</param>
        public void Write(XmlWriter cXmlWriter)
        {
            // 日付変換実施
            cXmlWriter.WriteAttributeString(XML_ATTR_IS_CONVERT_DATE, string.Empty, IsConvertDate.ToString());
            // 変換先データタイプ
            cXmlWriter.WriteAttributeString(XML_ATTR_CONVERT_DATE_TYPE, string.Empty, ConvertDateType.ToString());
            // 日付区切り文字追加種別
            cXmlWriter.WriteAttributeString(XML_ATTR_ADD_DATE_SEPARATOR, string.Empty, AddDateSeparator.ToString());


            // データ時点の日付情報
            m_cDateItem.Write(cXmlWriter);
        }

        // ---------------------------
        // デバッグ用メソッド
        // ---------------------------
        public void Debug_TestMethod(StringBuilder debugString)
        {
            // The report starts with a blank line and the declaring type's full name, so results
            // from several classes written into the same builder can be told apart.
            debugString.AppendLine();
            debugString.Append(MethodBase.GetCurrentMethod().DeclaringType);
            debugString.AppendLine();

            // Conversion is switched on for this instance and stays on after the run, as do the
            // settings from the last helper call. Run this on an instance that is not in normal
            // use.
            m_fIsConvertDate = true;

            // Every EDateType value is taken in turn as the source layout of the input. Inside
            // each case, the helper calls cover target layouts, each with SLASH, YMD and NONE
            // separators.
            SCDefine.EDateType[] DateTypeArray = (SCDefine.EDateType[])Enum.GetValues(typeof(SCDefine.EDateType));
            foreach (SCDefine.EDateType eDateType in DateTypeArray)
            {
                // Values with an empty case, or no case at all, run no checks. The builder then
                // receives nothing for them, which looks the same as a value whose checks all
                // passed.
                switch (eDateType)
                {
                    // 年月日 yyyymmdd
                    case SCDefine.EDateType.YYYYMMDD:
                        {
                            // The helper arguments are: input text, expected output, source layout
                            // (set on the date item as NumericType), target layout, the date
                            // item's data type, and the separator. This group uses the NUMERIC
                            // input 20120718 in YYYYMMDD layout.
                            Debug_TestMethod("20120718", "2012/07/18", eDateType, SCDefine.EDateType.YYYYMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20120718", "2012年07月18日", eDateType, SCDefine.EDateType.YYYYMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            // With NONE the target layout equals the source here, so this case
                            // expects the input back digit for digit.
                            Debug_TestMethod("20120718", "20120718", eDateType, SCDefine.EDateType.YYYYMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            // Day and month are swapped in the target, so 20120718 is expected as
                            // 2012/18/07, with the month slash removed because the month comes
                            // last.
                            Debug_TestMethod("20120718", "2012/18/07", eDateType, SCDefine.EDateType.YYYYDDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20120718", "2012年18日07月", eDateType, SCDefine.EDateType.YYYYDDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20120718", "20121807", eDateType, SCDefine.EDateType.YYYYDDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20120718", "07/2012/18", eDateType, SCDefine.EDateType.MMYYYYDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20120718", "07月2012年18日", eDateType, SCDefine.EDateType.MMYYYYDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20120718", "07201218", eDateType, SCDefine.EDateType.MMYYYYDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            // These US-style orders put the year last, which checks that the year
                            // separator is the one trimmed for slashes while 年 is kept for YMD.
                            Debug_TestMethod("20120718", "07/18/2012", eDateType, SCDefine.EDateType.MMDDYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20120718", "07月18日2012年", eDateType, SCDefine.EDateType.MMDDYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20120718", "07182012", eDateType, SCDefine.EDateType.MMDDYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20120718", "18/2012/07", eDateType, SCDefine.EDateType.DDYYYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20120718", "18日2012年07月", eDateType, SCDefine.EDateType.DDYYYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20120718", "18201207", eDateType, SCDefine.EDateType.DDYYYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20120718", "18/07/2012", eDateType, SCDefine.EDateType.DDMMYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20120718", "18日07月2012年", eDateType, SCDefine.EDateType.DDMMYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20120718", "18072012", eDateType, SCDefine.EDateType.DDMMYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            // The two-digit targets check the hundreds subtraction in
                            // ConvertDateItem: 2012 must come out as 12 while month and day keep
                            // their padding.
                            Debug_TestMethod("20120718", "12/07/18", eDateType, SCDefine.EDateType.YYMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20120718", "12年07月18日", eDateType, SCDefine.EDateType.YYMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20120718", "120718", eDateType, SCDefine.EDateType.YYMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20120718", "12/18/07", eDateType, SCDefine.EDateType.YYDDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20120718", "12年18日07月", eDateType, SCDefine.EDateType.YYDDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20120718", "121807", eDateType, SCDefine.EDateType.YYDDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20120718", "07/12/18", eDateType, SCDefine.EDateType.MMYYDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20120718", "07月12年18日", eDateType, SCDefine.EDateType.MMYYDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20120718", "071218", eDateType, SCDefine.EDateType.MMYYDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20120718", "07/18/12", eDateType, SCDefine.EDateType.MMDDYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20120718", "07月18日12年", eDateType, SCDefine.EDateType.MMDDYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20120718", "071812", eDateType, SCDefine.EDateType.MMDDYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20120718", "18/12/07", eDateType, SCDefine.EDateType.DDYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20120718", "18日12年07月", eDateType, SCDefine.EDateType.DDYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20120718", "181207", eDateType, SCDefine.EDateType.DDYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20120718", "18/07/12", eDateType, SCDefine.EDateType.DDMMYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20120718", "18日07月12年", eDateType, SCDefine.EDateType.DDMMYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20120718", "180712", eDateType, SCDefine.EDateType.DDMMYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            // Year-and-month targets drop the day and its separator, checking the
                            // clearing in both separator passes.
                            Debug_TestMethod("20120718", "2012/07", eDateType, SCDefine.EDateType.YYYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20120718", "2012年07月", eDateType, SCDefine.EDateType.YYYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20120718", "201207", eDateType, SCDefine.EDateType.YYYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20120718", "07/2012", eDateType, SCDefine.EDateType.MMYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20120718", "07月2012年", eDateType, SCDefine.EDateType.MMYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20120718", "072012", eDateType, SCDefine.EDateType.MMYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20120718", "12/07", eDateType, SCDefine.EDateType.YYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20120718", "12年07月", eDateType, SCDefine.EDateType.YYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20120718", "1207", eDateType, SCDefine.EDateType.YYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20120718", "07/12", eDateType, SCDefine.EDateType.MMYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20120718", "07月12年", eDateType, SCDefine.EDateType.MMYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20120718", "0712", eDateType, SCDefine.EDateType.MMYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            // Month-and-day targets print no year, so no year marker may appear
                            // even with YMD.
                            Debug_TestMethod("20120718", "07/18", eDateType, SCDefine.EDateType.MMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20120718", "07月18日", eDateType, SCDefine.EDateType.MMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20120718", "0718", eDateType, SCDefine.EDateType.MMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20120718", "18/07", eDateType, SCDefine.EDateType.DDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20120718", "18日07月", eDateType, SCDefine.EDateType.DDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20120718", "1807", eDateType, SCDefine.EDateType.DDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            // For YYYY the SLASH and NONE results are the same, because the only
                            // slash, after the year, is removed in the slash pass.
                            Debug_TestMethod("20120718", "2012", eDateType, SCDefine.EDateType.YYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20120718", "2012年", eDateType, SCDefine.EDateType.YYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20120718", "2012", eDateType, SCDefine.EDateType.YYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20120718", "12", eDateType, SCDefine.EDateType.YY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20120718", "12年", eDateType, SCDefine.EDateType.YY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20120718", "12", eDateType, SCDefine.EDateType.YY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            // Single month and single day targets check that only one field and,
                            // for YMD, only its own marker are printed.
                            Debug_TestMethod("20120718", "07", eDateType, SCDefine.EDateType.MM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20120718", "07月", eDateType, SCDefine.EDateType.MM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20120718", "07", eDateType, SCDefine.EDateType.MM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20120718", "18", eDateType, SCDefine.EDateType.DD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20120718", "18日", eDateType, SCDefine.EDateType.DD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20120718", "18", eDateType, SCDefine.EDateType.DD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            // The era checks use a 1992 date, which falls after the index-3 start
                            // date, so the letter H and era year 4 are expected. GE types print 4
                            // without padding.
                            Debug_TestMethod("19920718", "H4/07/18", eDateType, SCDefine.EDateType.GEMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("19920718", "H4年07月18日", eDateType, SCDefine.EDateType.GEMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("19920718", "H40718", eDateType, SCDefine.EDateType.GEMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("19920718", "H4/07", eDateType, SCDefine.EDateType.GEMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("19920718", "H4年07月", eDateType, SCDefine.EDateType.GEMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("19920718", "H407", eDateType, SCDefine.EDateType.GEMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("19920718", "H4", eDateType, SCDefine.EDateType.GE, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("19920718", "H4年", eDateType, SCDefine.EDateType.GE, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("19920718", "H4", eDateType, SCDefine.EDateType.GE, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            // GEE types pad the era year with D2, so the same date is expected as
                            // H04 in every separator variant.
                            Debug_TestMethod("19920718", "H04/07/18", eDateType, SCDefine.EDateType.GEEMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("19920718", "H04年07月18日", eDateType, SCDefine.EDateType.GEEMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("19920718", "H040718", eDateType, SCDefine.EDateType.GEEMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("19920718", "H04/07", eDateType, SCDefine.EDateType.GEEMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("19920718", "H04年07月", eDateType, SCDefine.EDateType.GEEMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("19920718", "H0407", eDateType, SCDefine.EDateType.GEEMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("19920718", "H04", eDateType, SCDefine.EDateType.GEE, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("19920718", "H04年", eDateType, SCDefine.EDateType.GEE, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("19920718", "H04", eDateType, SCDefine.EDateType.GEE, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);
                        }
                        break;

                    // 年月日、西暦年下二桁 yymmdd
                    case SCDefine.EDateType.YYMMDD:
                        {
                            // The YYMMDD source gives 120718. The four-digit answers expect the
                            // date item to read the two-digit year 12 as 2012, since
                            // ConvertDateItem receives the year from GetYearMonthDay unchanged.
                            Debug_TestMethod("120718", "2012/07/18", eDateType, SCDefine.EDateType.YYYYMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("120718", "2012年07月18日", eDateType, SCDefine.EDateType.YYYYMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("120718", "20120718", eDateType, SCDefine.EDateType.YYYYMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("120718", "2012/18/07", eDateType, SCDefine.EDateType.YYYYDDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("120718", "2012年18日07月", eDateType, SCDefine.EDateType.YYYYDDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("120718", "20121807", eDateType, SCDefine.EDateType.YYYYDDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("120718", "07/2012/18", eDateType, SCDefine.EDateType.MMYYYYDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("120718", "07月2012年18日", eDateType, SCDefine.EDateType.MMYYYYDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("120718", "07201218", eDateType, SCDefine.EDateType.MMYYYYDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("120718", "07/18/2012", eDateType, SCDefine.EDateType.MMDDYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("120718", "07月18日2012年", eDateType, SCDefine.EDateType.MMDDYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("120718", "07182012", eDateType, SCDefine.EDateType.MMDDYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("120718", "18/2012/07", eDateType, SCDefine.EDateType.DDYYYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("120718", "18日2012年07月", eDateType, SCDefine.EDateType.DDYYYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("120718", "18201207", eDateType, SCDefine.EDateType.DDYYYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("120718", "18/07/2012", eDateType, SCDefine.EDateType.DDMMYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("120718", "18日07月2012年", eDateType, SCDefine.EDateType.DDMMYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("120718", "18072012", eDateType, SCDefine.EDateType.DDMMYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            // Two-digit source to two-digit target: the year passes through the
                            // hundreds subtraction, so 12 is expected either way.
                            Debug_TestMethod("120718", "12/07/18", eDateType, SCDefine.EDateType.YYMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("120718", "12年07月18日", eDateType, SCDefine.EDateType.YYMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("120718", "120718", eDateType, SCDefine.EDateType.YYMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("120718", "12/18/07", eDateType, SCDefine.EDateType.YYDDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("120718", "12年18日07月", eDateType, SCDefine.EDateType.YYDDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("120718", "121807", eDateType, SCDefine.EDateType.YYDDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("120718", "07/12/18", eDateType, SCDefine.EDateType.MMYYDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("120718", "07月12年18日", eDateType, SCDefine.EDateType.MMYYDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("120718", "071218", eDateType, SCDefine.EDateType.MMYYDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("120718", "07/18/12", eDateType, SCDefine.EDateType.MMDDYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("120718", "07月18日12年", eDateType, SCDefine.EDateType.MMDDYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("120718", "071812", eDateType, SCDefine.EDateType.MMDDYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("120718", "18/12/07", eDateType, SCDefine.EDateType.DDYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("120718", "18日12年07月", eDateType, SCDefine.EDateType.DDYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("120718", "181207", eDateType, SCDefine.EDateType.DDYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("120718", "18/07/12", eDateType, SCDefine.EDateType.DDMMYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("120718", "18日07月12年", eDateType, SCDefine.EDateType.DDMMYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("120718", "180712", eDateType, SCDefine.EDateType.DDMMYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("120718", "2012/07", eDateType, SCDefine.EDateType.YYYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("120718", "2012年07月", eDateType, SCDefine.EDateType.YYYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("120718", "201207", eDateType, SCDefine.EDateType.YYYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("120718", "07/2012", eDateType, SCDefine.EDateType.MMYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("120718", "07月2012年", eDateType, SCDefine.EDateType.MMYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("120718", "072012", eDateType, SCDefine.EDateType.MMYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("120718", "12/07", eDateType, SCDefine.EDateType.YYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("120718", "12年07月", eDateType, SCDefine.EDateType.YYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("120718", "1207", eDateType, SCDefine.EDateType.YYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("120718", "07/12", eDateType, SCDefine.EDateType.MMYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("120718", "07月12年", eDateType, SCDefine.EDateType.MMYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("120718", "0712", eDateType, SCDefine.EDateType.MMYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("120718", "07/18", eDateType, SCDefine.EDateType.MMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("120718", "07月18日", eDateType, SCDefine.EDateType.MMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("120718", "0718", eDateType, SCDefine.EDateType.MMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("120718", "18/07", eDateType, SCDefine.EDateType.DDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("120718", "18日07月", eDateType, SCDefine.EDateType.DDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("120718", "1807", eDateType, SCDefine.EDateType.DDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("120718", "2012", eDateType, SCDefine.EDateType.YYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("120718", "2012年", eDateType, SCDefine.EDateType.YYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("120718", "2012", eDateType, SCDefine.EDateType.YYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("120718", "12", eDateType, SCDefine.EDateType.YY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("120718", "12年", eDateType, SCDefine.EDateType.YY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("120718", "12", eDateType, SCDefine.EDateType.YY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("120718", "07", eDateType, SCDefine.EDateType.MM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("120718", "07月", eDateType, SCDefine.EDateType.MM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("120718", "07", eDateType, SCDefine.EDateType.MM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("120718", "18", eDateType, SCDefine.EDateType.DD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("120718", "18日", eDateType, SCDefine.EDateType.DD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("120718", "18", eDateType, SCDefine.EDateType.DD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            // These era checks switch the date item's data type to DATE and give
                            // slash-separated text, 1992/07/18, so they test that input path as
                            // well as the era lookup.
                            Debug_TestMethod("1992/07/18", "H4/07/18", eDateType, SCDefine.EDateType.GEMMDD, CDateItem.EDataType.DATE, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("1992/07/18", "H4年07月18日", eDateType, SCDefine.EDateType.GEMMDD, CDateItem.EDataType.DATE, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("1992/07/18", "H40718", eDateType, SCDefine.EDateType.GEMMDD, CDateItem.EDataType.DATE, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("1992/07/18", "H4/07", eDateType, SCDefine.EDateType.GEMM, CDateItem.EDataType.DATE, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("1992/07/18", "H4年07月", eDateType, SCDefine.EDateType.GEMM, CDateItem.EDataType.DATE, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("1992/07/18", "H407", eDateType, SCDefine.EDateType.GEMM, CDateItem.EDataType.DATE, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("1992/07/18", "H4", eDateType, SCDefine.EDateType.GE, CDateItem.EDataType.DATE, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("1992/07/18", "H4年", eDateType, SCDefine.EDateType.GE, CDateItem.EDataType.DATE, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("1992/07/18", "H4", eDateType, SCDefine.EDateType.GE, CDateItem.EDataType.DATE, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("1992/07/18", "H04/07/18", eDateType, SCDefine.EDateType.GEEMMDD, CDateItem.EDataType.DATE, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("1992/07/18", "H04年07月18日", eDateType, SCDefine.EDateType.GEEMMDD, CDateItem.EDataType.DATE, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("1992/07/18", "H040718", eDateType, SCDefine.EDateType.GEEMMDD, CDateItem.EDataType.DATE, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("1992/07/18", "H04/07", eDateType, SCDefine.EDateType.GEEMM, CDateItem.EDataType.DATE, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("1992/07/18", "H04年07月", eDateType, SCDefine.EDateType.GEEMM, CDateItem.EDataType.DATE, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("1992/07/18", "H0407", eDateType, SCDefine.EDateType.GEEMM, CDateItem.EDataType.DATE, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("1992/07/18", "H04", eDateType, SCDefine.EDateType.GEE, CDateItem.EDataType.DATE, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("1992/07/18", "H04年", eDateType, SCDefine.EDateType.GEE, CDateItem.EDataType.DATE, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("1992/07/18", "H04", eDateType, SCDefine.EDateType.GEE, CDateItem.EDataType.DATE, SCDefine.EAddDateSeparator.NONE, debugString);
                        }
                        // Era-layout sources share one empty block, so no input in those layouts
                        // is checked.
                        break;

                    // 年月日、元号 gemmdd
                    case SCDefine.EDateType.GEMMDD:

                    // 年月日、元号年二桁 geemmdd
                    case SCDefine.EDateType.GEEMMDD:
                        {

                        }
                        break;

                    // 年月 yyyymm
                    case SCDefine.EDateType.YYYYMM:
                        {
                            // The YYYYMM source has no day, so Processing fills it with 1 and
                            // every answer shows 01 wherever a day is printed, such as 2012/07/01.
                            Debug_TestMethod("201207", "2012/07/01", eDateType, SCDefine.EDateType.YYYYMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("201207", "2012年07月01日", eDateType, SCDefine.EDateType.YYYYMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("201207", "20120701", eDateType, SCDefine.EDateType.YYYYMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            // The filled-in day also moves with the field order, so YYYYDDMM
                            // expects 2012/01/07.
                            Debug_TestMethod("201207", "2012/01/07", eDateType, SCDefine.EDateType.YYYYDDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("201207", "2012年01日07月", eDateType, SCDefine.EDateType.YYYYDDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("201207", "20120107", eDateType, SCDefine.EDateType.YYYYDDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("201207", "07/2012/01", eDateType, SCDefine.EDateType.MMYYYYDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("201207", "07月2012年01日", eDateType, SCDefine.EDateType.MMYYYYDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("201207", "07201201", eDateType, SCDefine.EDateType.MMYYYYDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("201207", "07/01/2012", eDateType, SCDefine.EDateType.MMDDYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("201207", "07月01日2012年", eDateType, SCDefine.EDateType.MMDDYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("201207", "07012012", eDateType, SCDefine.EDateType.MMDDYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("201207", "01/2012/07", eDateType, SCDefine.EDateType.DDYYYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("201207", "01日2012年07月", eDateType, SCDefine.EDateType.DDYYYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("201207", "01201207", eDateType, SCDefine.EDateType.DDYYYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("201207", "01/07/2012", eDateType, SCDefine.EDateType.DDMMYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("201207", "01日07月2012年", eDateType, SCDefine.EDateType.DDMMYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("201207", "01072012", eDateType, SCDefine.EDateType.DDMMYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("201207", "12/07/01", eDateType, SCDefine.EDateType.YYMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("201207", "12年07月01日", eDateType, SCDefine.EDateType.YYMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("201207", "120701", eDateType, SCDefine.EDateType.YYMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("201207", "12/01/07", eDateType, SCDefine.EDateType.YYDDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("201207", "12年01日07月", eDateType, SCDefine.EDateType.YYDDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("201207", "120107", eDateType, SCDefine.EDateType.YYDDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("201207", "07/12/01", eDateType, SCDefine.EDateType.MMYYDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("201207", "07月12年01日", eDateType, SCDefine.EDateType.MMYYDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("201207", "071201", eDateType, SCDefine.EDateType.MMYYDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("201207", "07/01/12", eDateType, SCDefine.EDateType.MMDDYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("201207", "07月01日12年", eDateType, SCDefine.EDateType.MMDDYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("201207", "070112", eDateType, SCDefine.EDateType.MMDDYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("201207", "01/12/07", eDateType, SCDefine.EDateType.DDYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("201207", "01日12年07月", eDateType, SCDefine.EDateType.DDYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("201207", "011207", eDateType, SCDefine.EDateType.DDYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("201207", "01/07/12", eDateType, SCDefine.EDateType.DDMMYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("201207", "01日07月12年", eDateType, SCDefine.EDateType.DDMMYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("201207", "010712", eDateType, SCDefine.EDateType.DDMMYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("201207", "2012/07", eDateType, SCDefine.EDateType.YYYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("201207", "2012年07月", eDateType, SCDefine.EDateType.YYYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("201207", "201207", eDateType, SCDefine.EDateType.YYYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("201207", "07/2012", eDateType, SCDefine.EDateType.MMYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("201207", "07月2012年", eDateType, SCDefine.EDateType.MMYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("201207", "072012", eDateType, SCDefine.EDateType.MMYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("201207", "12/07", eDateType, SCDefine.EDateType.YYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("201207", "12年07月", eDateType, SCDefine.EDateType.YYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("201207", "1207", eDateType, SCDefine.EDateType.YYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("201207", "07/12", eDateType, SCDefine.EDateType.MMYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("201207", "07月12年", eDateType, SCDefine.EDateType.MMYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("201207", "0712", eDateType, SCDefine.EDateType.MMYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("201207", "07/01", eDateType, SCDefine.EDateType.MMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("201207", "07月01日", eDateType, SCDefine.EDateType.MMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("201207", "0701", eDateType, SCDefine.EDateType.MMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("201207", "01/07", eDateType, SCDefine.EDateType.DDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("201207", "01日07月", eDateType, SCDefine.EDateType.DDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("201207", "0107", eDateType, SCDefine.EDateType.DDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("201207", "2012", eDateType, SCDefine.EDateType.YYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("201207", "2012年", eDateType, SCDefine.EDateType.YYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("201207", "2012", eDateType, SCDefine.EDateType.YYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("201207", "12", eDateType, SCDefine.EDateType.YY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("201207", "12年", eDateType, SCDefine.EDateType.YY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("201207", "12", eDateType, SCDefine.EDateType.YY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("201207", "07", eDateType, SCDefine.EDateType.MM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("201207", "07月", eDateType, SCDefine.EDateType.MM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("201207", "07", eDateType, SCDefine.EDateType.MM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            // Even a day-only target prints the filled-in day 01, since the source
                            // never had one.
                            Debug_TestMethod("201207", "01", eDateType, SCDefine.EDateType.DD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("201207", "01日", eDateType, SCDefine.EDateType.DD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("201207", "01", eDateType, SCDefine.EDateType.DD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            // Era targets from a YYYYMM source use 199207 and expect H4 with month
                            // 07 and filled-in day 01. The era lookup sees July 1992, which is
                            // after the index-3 start.
                            Debug_TestMethod("199207", "H4/07/01", eDateType, SCDefine.EDateType.GEMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("199207", "H4年07月01日", eDateType, SCDefine.EDateType.GEMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("199207", "H40701", eDateType, SCDefine.EDateType.GEMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("199207", "H4/07", eDateType, SCDefine.EDateType.GEMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("199207", "H4年07月", eDateType, SCDefine.EDateType.GEMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("199207", "H407", eDateType, SCDefine.EDateType.GEMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("199207", "H4", eDateType, SCDefine.EDateType.GE, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("199207", "H4年", eDateType, SCDefine.EDateType.GE, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("199207", "H4", eDateType, SCDefine.EDateType.GE, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("199207", "H04/07/01", eDateType, SCDefine.EDateType.GEEMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("199207", "H04年07月01日", eDateType, SCDefine.EDateType.GEEMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("199207", "H040701", eDateType, SCDefine.EDateType.GEEMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("199207", "H04/07", eDateType, SCDefine.EDateType.GEEMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("199207", "H04年07月", eDateType, SCDefine.EDateType.GEEMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("199207", "H0407", eDateType, SCDefine.EDateType.GEEMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("199207", "H04", eDateType, SCDefine.EDateType.GEE, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("199207", "H04年", eDateType, SCDefine.EDateType.GEE, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("199207", "H04", eDateType, SCDefine.EDateType.GEE, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);
                        }
                        break;

                    // 年月、西暦年下二桁 yymm
                    case SCDefine.EDateType.YYMM:

                    // 月日 mmdd
                    case SCDefine.EDateType.MMDD:

                    // 西暦年 yyyy
                    case SCDefine.EDateType.YYYY:

                    // 西暦年下二桁 yy
                    case SCDefine.EDateType.YY:

                    // 月 mm
                    case SCDefine.EDateType.MM:

                    // 日 dd
                    case SCDefine.EDateType.DD:

                    // 年月、元号 gemm
                    case SCDefine.EDateType.GEMM:

                    // 年、元号 ge
                    case SCDefine.EDateType.GE:

                    // 年月、元号年二桁 geemm
                    case SCDefine.EDateType.GEEMM:

                    // 年、元号年二桁 gee
                    case SCDefine.EDateType.GEE:
                        {

                        }
                        // These source layouts share one empty block, so they run no checks.
                        break;

                    // 年日月 yyyyddmm
                    case SCDefine.EDateType.YYYYDDMM:
                        {
                            // The YYYYDDMM source puts the day before the month. The date item
                            // must read 20121807 as 18 July 2012, so every answer matches the
                            // YYYYMMDD block.
                            Debug_TestMethod("20121807", "2012/07/18", eDateType, SCDefine.EDateType.YYYYMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20121807", "2012年07月18日", eDateType, SCDefine.EDateType.YYYYMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20121807", "20120718", eDateType, SCDefine.EDateType.YYYYMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20121807", "2012/18/07", eDateType, SCDefine.EDateType.YYYYDDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20121807", "2012年18日07月", eDateType, SCDefine.EDateType.YYYYDDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20121807", "20121807", eDateType, SCDefine.EDateType.YYYYDDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20121807", "07/2012/18", eDateType, SCDefine.EDateType.MMYYYYDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20121807", "07月2012年18日", eDateType, SCDefine.EDateType.MMYYYYDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20121807", "07201218", eDateType, SCDefine.EDateType.MMYYYYDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20121807", "07/18/2012", eDateType, SCDefine.EDateType.MMDDYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20121807", "07月18日2012年", eDateType, SCDefine.EDateType.MMDDYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20121807", "07182012", eDateType, SCDefine.EDateType.MMDDYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20121807", "18/2012/07", eDateType, SCDefine.EDateType.DDYYYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20121807", "18日2012年07月", eDateType, SCDefine.EDateType.DDYYYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20121807", "18201207", eDateType, SCDefine.EDateType.DDYYYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20121807", "18/07/2012", eDateType, SCDefine.EDateType.DDMMYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20121807", "18日07月2012年", eDateType, SCDefine.EDateType.DDMMYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20121807", "18072012", eDateType, SCDefine.EDateType.DDMMYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20121807", "12/07/18", eDateType, SCDefine.EDateType.YYMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20121807", "12年07月18日", eDateType, SCDefine.EDateType.YYMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20121807", "120718", eDateType, SCDefine.EDateType.YYMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20121807", "12/18/07", eDateType, SCDefine.EDateType.YYDDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20121807", "12年18日07月", eDateType, SCDefine.EDateType.YYDDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20121807", "121807", eDateType, SCDefine.EDateType.YYDDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20121807", "07/12/18", eDateType, SCDefine.EDateType.MMYYDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20121807", "07月12年18日", eDateType, SCDefine.EDateType.MMYYDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20121807", "071218", eDateType, SCDefine.EDateType.MMYYDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20121807", "07/18/12", eDateType, SCDefine.EDateType.MMDDYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20121807", "07月18日12年", eDateType, SCDefine.EDateType.MMDDYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20121807", "071812", eDateType, SCDefine.EDateType.MMDDYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20121807", "18/12/07", eDateType, SCDefine.EDateType.DDYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20121807", "18日12年07月", eDateType, SCDefine.EDateType.DDYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20121807", "181207", eDateType, SCDefine.EDateType.DDYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20121807", "18/07/12", eDateType, SCDefine.EDateType.DDMMYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20121807", "18日07月12年", eDateType, SCDefine.EDateType.DDMMYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20121807", "180712", eDateType, SCDefine.EDateType.DDMMYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20121807", "2012/07", eDateType, SCDefine.EDateType.YYYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20121807", "2012年07月", eDateType, SCDefine.EDateType.YYYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20121807", "201207", eDateType, SCDefine.EDateType.YYYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20121807", "07/2012", eDateType, SCDefine.EDateType.MMYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20121807", "07月2012年", eDateType, SCDefine.EDateType.MMYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20121807", "072012", eDateType, SCDefine.EDateType.MMYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20121807", "12/07", eDateType, SCDefine.EDateType.YYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20121807", "12年07月", eDateType, SCDefine.EDateType.YYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20121807", "1207", eDateType, SCDefine.EDateType.YYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20121807", "07/12", eDateType, SCDefine.EDateType.MMYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20121807", "07月12年", eDateType, SCDefine.EDateType.MMYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20121807", "0712", eDateType, SCDefine.EDateType.MMYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20121807", "07/18", eDateType, SCDefine.EDateType.MMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20121807", "07月18日", eDateType, SCDefine.EDateType.MMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20121807", "0718", eDateType, SCDefine.EDateType.MMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20121807", "18/07", eDateType, SCDefine.EDateType.DDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20121807", "18日07月", eDateType, SCDefine.EDateType.DDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20121807", "1807", eDateType, SCDefine.EDateType.DDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20121807", "2012", eDateType, SCDefine.EDateType.YYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20121807", "2012年", eDateType, SCDefine.EDateType.YYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20121807", "2012", eDateType, SCDefine.EDateType.YYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20121807", "12", eDateType, SCDefine.EDateType.YY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20121807", "12年", eDateType, SCDefine.EDateType.YY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20121807", "12", eDateType, SCDefine.EDateType.YY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20121807", "07", eDateType, SCDefine.EDateType.MM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20121807", "07月", eDateType, SCDefine.EDateType.MM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20121807", "07", eDateType, SCDefine.EDateType.MM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("20121807", "18", eDateType, SCDefine.EDateType.DD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("20121807", "18日", eDateType, SCDefine.EDateType.DD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("20121807", "18", eDateType, SCDefine.EDateType.DD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            // The era checks for this source use 19921807, which should read as 18
                            // July 1992 and give the same H4 and H04 answers as the other sources.
                            Debug_TestMethod("19921807", "H4/07/18", eDateType, SCDefine.EDateType.GEMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("19921807", "H4年07月18日", eDateType, SCDefine.EDateType.GEMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("19921807", "H40718", eDateType, SCDefine.EDateType.GEMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("19921807", "H4/07", eDateType, SCDefine.EDateType.GEMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("19921807", "H4年07月", eDateType, SCDefine.EDateType.GEMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("19921807", "H407", eDateType, SCDefine.EDateType.GEMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("19921807", "H4", eDateType, SCDefine.EDateType.GE, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("19921807", "H4年", eDateType, SCDefine.EDateType.GE, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("19921807", "H4", eDateType, SCDefine.EDateType.GE, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("19921807", "H04/07/18", eDateType, SCDefine.EDateType.GEEMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("19921807", "H04年07月18日", eDateType, SCDefine.EDateType.GEEMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("19921807", "H040718", eDateType, SCDefine.EDateType.GEEMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("19921807", "H04/07", eDateType, SCDefine.EDateType.GEEMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("19921807", "H04年07月", eDateType, SCDefine.EDateType.GEEMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("19921807", "H0407", eDateType, SCDefine.EDateType.GEEMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("19921807", "H04", eDateType, SCDefine.EDateType.GEE, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("19921807", "H04年", eDateType, SCDefine.EDateType.GEE, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("19921807", "H04", eDateType, SCDefine.EDateType.GEE, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);
                        }
                        break;

                    // 年日月、西暦年下二桁 yyddmm
                    case SCDefine.EDateType.YYDDMM:

                    // 日月 ddmm
                    case SCDefine.EDateType.DDMM:
                        {

                        }
                        break;

                    // 月年日 mmyyyydd
                    case SCDefine.EDateType.MMYYYYDD:

                    // 月年日、西暦年下二桁 mmyydd
                    case SCDefine.EDateType.MMYYDD:

                    // 月年 mmyyyy
                    case SCDefine.EDateType.MMYYYY:

                    // 月年、西暦年下二桁 mmyy
                    case SCDefine.EDateType.MMYY:
                        {

                        }
                        break;

                    // 月日年 mmddyyyy
                    case SCDefine.EDateType.MMDDYYYY:

                    // 月日年、西暦年下二桁 mmddyy
                    case SCDefine.EDateType.MMDDYY:
                        {

                        }
                        break;

                    // 日年月 ddyyyymm
                    case SCDefine.EDateType.DDYYYYMM:

                    // 日年月、西暦年下二桁 ddyymm
                    case SCDefine.EDateType.DDYYMM:
                        {
                        }
                        break;

                    // 日月年 ddmmyyyy
                    case SCDefine.EDateType.DDMMYYYY:
                        {
                            // The DDMMYYYY source gives 18072012. After the date item splits it,
                            // the answers are identical to the YYYYMMDD group, so the input order
                            // affects only parsing.
                            Debug_TestMethod("18072012", "2012/07/18", eDateType, SCDefine.EDateType.YYYYMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("18072012", "2012年07月18日", eDateType, SCDefine.EDateType.YYYYMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("18072012", "20120718", eDateType, SCDefine.EDateType.YYYYMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("18072012", "2012/18/07", eDateType, SCDefine.EDateType.YYYYDDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("18072012", "2012年18日07月", eDateType, SCDefine.EDateType.YYYYDDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("18072012", "20121807", eDateType, SCDefine.EDateType.YYYYDDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("18072012", "07/2012/18", eDateType, SCDefine.EDateType.MMYYYYDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("18072012", "07月2012年18日", eDateType, SCDefine.EDateType.MMYYYYDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("18072012", "07201218", eDateType, SCDefine.EDateType.MMYYYYDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("18072012", "07/18/2012", eDateType, SCDefine.EDateType.MMDDYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("18072012", "07月18日2012年", eDateType, SCDefine.EDateType.MMDDYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("18072012", "07182012", eDateType, SCDefine.EDateType.MMDDYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("18072012", "18/2012/07", eDateType, SCDefine.EDateType.DDYYYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("18072012", "18日2012年07月", eDateType, SCDefine.EDateType.DDYYYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("18072012", "18201207", eDateType, SCDefine.EDateType.DDYYYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("18072012", "18/07/2012", eDateType, SCDefine.EDateType.DDMMYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("18072012", "18日07月2012年", eDateType, SCDefine.EDateType.DDMMYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("18072012", "18072012", eDateType, SCDefine.EDateType.DDMMYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("18072012", "12/07/18", eDateType, SCDefine.EDateType.YYMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("18072012", "12年07月18日", eDateType, SCDefine.EDateType.YYMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("18072012", "120718", eDateType, SCDefine.EDateType.YYMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("18072012", "12/18/07", eDateType, SCDefine.EDateType.YYDDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("18072012", "12年18日07月", eDateType, SCDefine.EDateType.YYDDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("18072012", "121807", eDateType, SCDefine.EDateType.YYDDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("18072012", "07/12/18", eDateType, SCDefine.EDateType.MMYYDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("18072012", "07月12年18日", eDateType, SCDefine.EDateType.MMYYDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("18072012", "071218", eDateType, SCDefine.EDateType.MMYYDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("18072012", "07/18/12", eDateType, SCDefine.EDateType.MMDDYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("18072012", "07月18日12年", eDateType, SCDefine.EDateType.MMDDYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("18072012", "071812", eDateType, SCDefine.EDateType.MMDDYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("18072012", "18/12/07", eDateType, SCDefine.EDateType.DDYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("18072012", "18日12年07月", eDateType, SCDefine.EDateType.DDYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("18072012", "181207", eDateType, SCDefine.EDateType.DDYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("18072012", "18/07/12", eDateType, SCDefine.EDateType.DDMMYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("18072012", "18日07月12年", eDateType, SCDefine.EDateType.DDMMYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("18072012", "180712", eDateType, SCDefine.EDateType.DDMMYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("18072012", "2012/07", eDateType, SCDefine.EDateType.YYYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("18072012", "2012年07月", eDateType, SCDefine.EDateType.YYYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("18072012", "201207", eDateType, SCDefine.EDateType.YYYYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("18072012", "07/2012", eDateType, SCDefine.EDateType.MMYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("18072012", "07月2012年", eDateType, SCDefine.EDateType.MMYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("18072012", "072012", eDateType, SCDefine.EDateType.MMYYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("18072012", "12/07", eDateType, SCDefine.EDateType.YYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("18072012", "12年07月", eDateType, SCDefine.EDateType.YYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("18072012", "1207", eDateType, SCDefine.EDateType.YYMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("18072012", "07/12", eDateType, SCDefine.EDateType.MMYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("18072012", "07月12年", eDateType, SCDefine.EDateType.MMYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("18072012", "0712", eDateType, SCDefine.EDateType.MMYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("18072012", "07/18", eDateType, SCDefine.EDateType.MMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("18072012", "07月18日", eDateType, SCDefine.EDateType.MMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("18072012", "0718", eDateType, SCDefine.EDateType.MMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("18072012", "18/07", eDateType, SCDefine.EDateType.DDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("18072012", "18日07月", eDateType, SCDefine.EDateType.DDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("18072012", "1807", eDateType, SCDefine.EDateType.DDMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("18072012", "2012", eDateType, SCDefine.EDateType.YYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("18072012", "2012年", eDateType, SCDefine.EDateType.YYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("18072012", "2012", eDateType, SCDefine.EDateType.YYYY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("18072012", "12", eDateType, SCDefine.EDateType.YY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("18072012", "12年", eDateType, SCDefine.EDateType.YY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("18072012", "12", eDateType, SCDefine.EDateType.YY, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("18072012", "07", eDateType, SCDefine.EDateType.MM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("18072012", "07月", eDateType, SCDefine.EDateType.MM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("18072012", "07", eDateType, SCDefine.EDateType.MM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("18072012", "18", eDateType, SCDefine.EDateType.DD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("18072012", "18日", eDateType, SCDefine.EDateType.DD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("18072012", "18", eDateType, SCDefine.EDateType.DD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            // The era inputs for this source use 18071992, which should read as 18
                            // July 1992.
                            Debug_TestMethod("18071992", "H4/07/18", eDateType, SCDefine.EDateType.GEMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("18071992", "H4年07月18日", eDateType, SCDefine.EDateType.GEMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("18071992", "H40718", eDateType, SCDefine.EDateType.GEMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("18071992", "H4/07", eDateType, SCDefine.EDateType.GEMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("18071992", "H4年07月", eDateType, SCDefine.EDateType.GEMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("18071992", "H407", eDateType, SCDefine.EDateType.GEMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("18071992", "H4", eDateType, SCDefine.EDateType.GE, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("18071992", "H4年", eDateType, SCDefine.EDateType.GE, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("18071992", "H4", eDateType, SCDefine.EDateType.GE, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("18071992", "H04/07/18", eDateType, SCDefine.EDateType.GEEMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("18071992", "H04年07月18日", eDateType, SCDefine.EDateType.GEEMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("18071992", "H040718", eDateType, SCDefine.EDateType.GEEMMDD, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("18071992", "H04/07", eDateType, SCDefine.EDateType.GEEMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("18071992", "H04年07月", eDateType, SCDefine.EDateType.GEEMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("18071992", "H0407", eDateType, SCDefine.EDateType.GEEMM, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);

                            Debug_TestMethod("18071992", "H04", eDateType, SCDefine.EDateType.GEE, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.SLASH, debugString);
                            Debug_TestMethod("18071992", "H04年", eDateType, SCDefine.EDateType.GEE, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.YMD, debugString);
                            Debug_TestMethod("18071992", "H04", eDateType, SCDefine.EDateType.GEE, CDateItem.EDataType.NUMERIC, SCDefine.EAddDateSeparator.NONE, debugString);
                        }
                        break;

                    // 日月年、西暦年下二桁 ddmmyy
                    case SCDefine.EDateType.DDMMYY:
                        {
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Runs one case: configures the date item and this object, rebuilds the format with
        /// Prepare, converts the value and logs a line only if the result differs from Answer. It
        /// overwrites this instance's settings, which stay set after the call.
        /// </summary>
        public void Debug_TestMethod(String Value, String Answer, SCDefine.EDateType eNumericType, SCDefine.EDateType eConvertDateType, CDateItem.EDataType eItemDateType, SCDefine.EAddDateSeparator eAddDateSeparator, StringBuilder debugString)
        {
            // The item data type says how the input text is written (NUMERIC digits or DATE text
            // with slashes in the tables above).
            m_cDateItem.DataType = eItemDateType;
            // ColumunType is set to EColumnType.MYSELF for every case, so all checks share that
            // column setting.
            m_cDateItem.ColumunType = SCDefine.EColumnType.MYSELF;
            // The source layout is given to the date item as NumericType, which tells
            // GetYearMonthDay how to split the input.
            m_cDateItem.NumericType = eNumericType;
            m_eConvertDateType = eConvertDateType;
            // The target layout and separator are set on the fields directly, skipping the
            // properties. Prepare must therefore run next to rebuild m_ConvertFormat.
            m_eAddDateSeparator = eAddDateSeparator;

            // 準備
            Prepare();

            // Processing uses m_fIsConvertDate from the outer method. If this helper is called
            // alone while the flag is false, every input is returned unchanged and every case
            // whose answer differs from its input is logged.
            string RetValue = Processing(Value);

            // Only mismatches are logged, so a report holding just the header means every case
            // that ran produced its expected text.
            if (Answer != RetValue)
            {
                // Each mismatch line holds the actual result, the expected result, the input, the
                // item data type, and the source and target layouts. The separator is not
                // included, so cases differing only in separator look alike apart from their
                // expected text.
                debugString.Append(string.Format("加工結果:{0} 加工予想:{1} データ:{2} ItemDateType:{3} 変換前データ:{4} 変換後データ:{5}", RetValue, Answer, Value, eItemDateType, eNumericType, eConvertDateType));
                debugString.AppendLine();
            }
        }
    }
}
