/*
 * Turns a date value into a period label: a fiscal year, half or quarter, a year-month, month-day,
 * month or day, a week number, a weekday name or a closing-day month. It also keeps the settings
 * for this in a Period XML element. Processing asks the CDateItem field to pull year, month and
 * day out of the input string and passes them through the item's ConvertReviseDate. It then hands
 * the result to ConvertPeriod, which picks the label by the period type field. Read and Write
 * share the Period element with that CDateItem, which receives every attribute this class does not
 * name. When a date was extracted but the conversion fails or throws, the input string is handed
 * back as the result.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Schema;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Settings are plain instance fields that ConvertPeriod reads on every call, so setting a
    /// property takes effect on the next Processing call. Debug_TestMethod overwrites the same
    /// fields and leaves the last check's values in place.
    /// </summary>
    public class CPeriod : VCProcessing
    {
        #region 固定値

        private const int BUNDLE_MIN = 1;
        private const int BUNDLE_MAX = 31;

        public const int MONTH_LAST_DAY = 32;

        /// <summary>
        /// Days per month, with January at index 0. February is fixed at 28, so this table does not
        /// reflect leap years.
        /// </summary>
        private readonly int[] ManthDayArray =
        {
            31, // 1月
            28, // 2月
            31, // 3月
            30, // 4月
            31, // 5月
            30, // 6月
            31, // 7月
            31, // 8月
            30, // 9月
            31, // 10月
            30, // 11月
            31  // 12月
        };

        #endregion

        #region 構造体

        /// <summary>
        /// Supplies the year, month and day for each input through GetYearMonthDay and
        /// ConvertReviseDate. It also owns every XML attribute of the Period element that this
        /// class does not name.
        /// </summary>
        private CDateItem m_cDateItem = new CDateItem();
        /// <summary>
        /// Selects the label that ConvertPeriod produces; a value with no case there makes the
        /// conversion return FAILED.
        /// </summary>
        private SCDefine.EPeriodType m_ePeriodType = SCDefine.EPeriodType.YEAR;

        /// <summary>
        /// First month of the fiscal year, read by the YEAR, HALF_YEAR and QUARTER_YEAR labels and
        /// by week numbering in the YEAR week format. That week format builds a DateTime from it,
        /// so a value outside 1 to 12 throws there and Processing reports FAILED.
        /// </summary>
        private int m_nStartMonth = 1;
        /// <summary>
        /// A day of month strictly greater than this value counts toward the next month. With 11,
        /// the 11th stays in its month and the 12th moves on; a value of 0 moves every day, and 31
        /// or more moves none.
        /// </summary>
        private int m_nCloseDay = 1;
        /// <summary>
        /// Turns the closing-day shift on for YEAR, HALF_YEAR and QUARTER_YEAR. CLOSE_DAY always
        /// applies the shift, and every other type ignores both closing-day fields.
        /// </summary>
        private bool m_fUseCloseDay = false;

        /// <summary>
        /// Decides whether WEEK labels count weeks inside the date's month (MONTH) or from the
        /// start of the fiscal year (YEAR).
        /// </summary>
        private SCDefine.EWeekFormat m_eWeekFormat = SCDefine.EWeekFormat.YEAR;
        /// <summary>
        /// Only Monday changes the week start that GetFirstDayOfMonth computes; every other day is
        /// treated as Sunday.
        /// </summary>
        private DayOfWeek m_eStartWeek = DayOfWeek.Sunday;
        /// <summary>
        /// With ONE, the days before the first start weekday form week 1 and the later weeks shift
        /// up by one. Any other value starts week 1 on the first start weekday and files the
        /// earlier days under the previous month or fiscal year.
        /// </summary>
        private SCDefine.EFirstWeekType m_eFirstWeek = SCDefine.EFirstWeekType.ONE;

        #endregion

        #region 定数

        /// <summary>
        /// Names of the element and attributes used by Read and Write. An attribute that matches
        /// none of these is handed to the date item, so renaming one sends values already saved
        /// under the old name to the wrong reader.
        /// </summary>
        private const string XML_ELEMENT = "Period";
        private const string XML_ATTR_PERIOD_TYPE = "periodType";
        private const string XML_ATTR_START_MONTH = "startMonth";
        private const string XML_ATTR_CLOSE_DAY = "closeDay";
        private const string XML_ATTR_USE_CLOSE_DAY = "useCloseDay";
        private const string XML_ATTR_WEEK_FORMAT = "weekFormat";
        private const string XML_ATTR_START_WEEK = "startWeek";
        private const string XML_ATTR_FIRST_WEEK = "firstWeek";

        #endregion

        #region コンストラクタ

        public CPeriod()
        {

        }

        /// <summary>
        /// Builds the copy's date item with its own constructor, so the new period gets a separate
        /// CDateItem object rather than sharing the source's. The remaining fields are values and
        /// enums.
        /// </summary>
        public CPeriod(CPeriod cPeriod)
        {
            m_cDateItem = new CDateItem(cPeriod.m_cDateItem);
            m_ePeriodType = cPeriod.m_ePeriodType;
            m_nStartMonth = cPeriod.m_nStartMonth;
            m_nCloseDay = cPeriod.m_nCloseDay;
            m_fUseCloseDay = cPeriod.m_fUseCloseDay;
            m_eWeekFormat = cPeriod.m_eWeekFormat;
            m_eStartWeek = cPeriod.m_eStartWeek;
            m_eFirstWeek = cPeriod.m_eFirstWeek;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// Replacing the date item also changes what Read and Write handle, because both delegate
        /// the unnamed attributes to whatever object is set here.
        /// </summary>
        public CDateItem DateItem
        {
            get { return m_cDateItem; }
            set { m_cDateItem = value; }
        }

        public SCDefine.EPeriodType PeriodType
        {
            get { return m_ePeriodType; }
            set { m_ePeriodType = value; }
        }

        public int StartMonth
        {
            get { return m_nStartMonth; }
            set { m_nStartMonth = value; }
        }

        public int CloseDay
        {
            get { return m_nCloseDay; }
            set { m_nCloseDay = value; }
        }

        public bool UseCloseDay
        {
            get { return m_fUseCloseDay; }
            set { m_fUseCloseDay = value; }
        }

        public SCDefine.EWeekFormat WeekFormat
        {
            get { return m_eWeekFormat; }
            set { m_eWeekFormat = value; }
        }

        public DayOfWeek StartWeek
        {
            get { return m_eStartWeek; }
            set { m_eStartWeek = value; }
        }

        public SCDefine.EFirstWeekType FirstWeek
        {
            get { return m_eFirstWeek; }
            set { m_eFirstWeek = value; }
        }

        #endregion

        #region 制御関数

        /// <summary>
        /// Builds the label for one date from the instance settings. The date first gets the
        /// closing-day shift when it applies, then the period type selects the format. The method
        /// returns FAILED only for a period type with no case. An invalid date in the WEEK or
        /// DAY_OF_THE_WEEK cases, or a bad start month in the yearly week format, throws from a
        /// DateTime constructor instead; Processing catches that.
        /// </summary>
        private SCProcessing.ERetValue ConvertPeriod(int nYear, int nMonth, int nDay, out string RetValue)
        {
            SCProcessing.ERetValue eRetValue = SCProcessing.ERetValue.SUCCESS;
            RetValue = String.Empty;

            // Day of month of the first start weekday; only the WEEK case sets and reads it.
            int nFirst = 0;
            
            // The inner switch limits the shift to the fiscal and closing-day types, so
            // m_fUseCloseDay set with a type such as MONTH has no effect. The shift runs before
            // the main switch because the fiscal year, half and quarter are all worked out from
            // the shifted month.
            if (m_fUseCloseDay || SCDefine.EPeriodType.CLOSE_DAY == m_ePeriodType)
            {
                switch (m_ePeriodType)
                {
                    case SCDefine.EPeriodType.YEAR:
                    case SCDefine.EPeriodType.HALF_YEAR:
                    case SCDefine.EPeriodType.QUARTER_YEAR:
                    case SCDefine.EPeriodType.CLOSE_DAY:
                    {
                        // Only a day past the close day moves; the close day itself stays. The
                        // CLOSE_DAY checks show this with close day 11: July 11 gives 2012年07月 and
                        // July 12 gives 2012年08月.
                        if (m_nCloseDay < nDay)
                        {
                            // December rolls into January of the next year: with close day 11,
                            // 2012-12-12 becomes year 2013, month 1.
                            if (12 == nMonth)
                            {
                                nYear++;
                                nMonth = 1;
                            }
                            else
                            {
                                nMonth++;
                            }
                        }
                    }
                    break;
                }
            }

            // Each case only sets RetValue; only the default case changes the return code.
            switch (m_ePeriodType)
            {
                case SCDefine.EPeriodType.YEAR:
                {
                    // Months before the start month belong to the fiscal year that began in the
                    // previous calendar year. With start month 8, July 2012 gives 2011年度. With the
                    // closing shift on and close day 11, the 12th of July becomes August and gives
                    // 2012年度.
                    if (nMonth < m_nStartMonth)
                    {
                        nYear--;
                    }

                    // The D2 format sets a minimum of two digits, so a four-digit year prints
                    // unchanged.
                    RetValue = String.Format("{0:D2}年度", nYear);
                }
                break;
                case SCDefine.EPeriodType.HALF_YEAR:
                {
                    // Adding 12 to an early month makes nMonth minus the start month the 0-based
                    // month of the fiscal year, 0 to 11 when the start month is 1 to 12. Example:
                    // start month 8 and July give year 2011, month 19 and offset 11.
                    if (nMonth < m_nStartMonth)
                    {
                        nYear--;
                        nMonth+=12;
                    }

                    // Offsets 0 to 5 are the first half and 6 to 11 the second, so offset 11 gives
                    // 2011下期.
                    RetValue = String.Format("{0:D2}{1}", nYear, ((nMonth - m_nStartMonth) < 6) ? "上期" : "下期");
                }
                break;
                case SCDefine.EPeriodType.QUARTER_YEAR:
                {
                    // Uses the same fiscal offset as the half-year case. Integer division by 3
                    // maps offsets 0–2, 3–5, 6–8 and 9–11 to quarters 1 to 4. Example: start month
                    // 8 and July 2012 give offset 11, so 11 / 3 + 1 = 4 and the label is
                    // 2011第4四半期.
                    if (nMonth < m_nStartMonth)
                    {
                        nYear--;
                        nMonth += 12;
                    }

                    RetValue = String.Format("{0:D2}第{1}四半期", nYear, ((nMonth - m_nStartMonth) / 3) + 1);
                }
                break;
                case SCDefine.EPeriodType.YEAR_MONTH:
                {
                    // This case and the three after it use no fiscal or closing shift; months and
                    // days are zero-padded to two digits, so July prints as 07.
                    RetValue = String.Format("{0:D2}年{1:D2}月", nYear, nMonth);
                }
                break;
                case SCDefine.EPeriodType.MONTH_DAY:
                {
                    RetValue = String.Format("{0:D2}月{1:D2}日", nMonth, nDay);
                }
                break;
                case SCDefine.EPeriodType.MONTH:
                {
                    RetValue = String.Format("{0:D2}月", nMonth);
                }
                break;
                case SCDefine.EPeriodType.DAY:
                {
                    RetValue = String.Format("{0:D2}日", nDay);
                }
                break;
                case SCDefine.EPeriodType.WEEK:
                {
                    // The WEEK case uses the unshifted date; a date that does not exist makes this
                    // constructor throw.
                    DateTime cConvertDate = new DateTime(nYear,nMonth,nDay);
                    int nWeekCount = 1;
                    switch (m_eWeekFormat)
                    {
                        case SCDefine.EWeekFormat.MONTH:
                        {
                            // In the month format, nFirst is the first start weekday of the date's
                            // own month. For July 2012 it is 1 with Sunday and 2 with Monday.
                            nFirst = GetFirstDayOfMonth(nYear, nMonth, m_eStartWeek);
                            DateTime cFirstDateTime = new DateTime(nYear, nMonth, nFirst);
                            // With ONE, the days before that first start weekday make up week 1.
                            if (cConvertDate < cFirstDateTime && m_eFirstWeek == SCDefine.EFirstWeekType.ONE)
                            {
                                nWeekCount = 1;
                            }
                            else
                            {
                                // This branch is reached only when the first week type is not ONE.
                                // The early days then count as the last week of the previous
                                // month, so the month steps back (January goes to December of the
                                // previous year) and the first start weekday is recomputed there.
                                if (cConvertDate < cFirstDateTime)
                                {
                                    nMonth--;
                                    if (nMonth == 0)
                                    {
                                        nMonth = 12;
                                        nYear--;
                                    }
                                    nFirst = GetFirstDayOfMonth(nYear, nMonth, m_eStartWeek);
                                    cFirstDateTime = new DateTime(nYear, nMonth, nFirst);
                                }
                                // Counts whole weeks since the first start weekday, plus one. The
                                // difference is never negative, because the start was moved back
                                // whenever the date came earlier.
                                nWeekCount = (cConvertDate - cFirstDateTime).Days / 7 + 1;

                                // When the month does not begin on the start weekday, ONE has
                                // already used week 1 for the leading partial week, so full weeks
                                // count from 2. Example with a Monday start and 2012-07-12: the
                                // first Monday is the 2nd, 10 / 7 + 1 = 2, then 3, giving 07月03週.
                                if (m_eFirstWeek == SCDefine.EFirstWeekType.ONE && 1 < nFirst)
                                {
                                    nWeekCount++;
                                }
                            }

                            // nMonth may be the previous month here, so the label names the month
                            // whose weeks the date was counted in.
                            RetValue = String.Format("{0:D2}月{1:D2}週", nMonth, nWeekCount);
                        }
                        break;
                        case SCDefine.EWeekFormat.YEAR:
                        {
                            // In the year format, weeks count from the first start weekday of the
                            // start month in the date's calendar year.
                            nFirst = GetFirstDayOfMonth(nYear, m_nStartMonth, m_eStartWeek);
                            DateTime cFirstDateTime = new DateTime(nYear, m_nStartMonth, nFirst);
                            // A date is week 1 here only when it falls inside the start month
                            // itself, before its first start weekday, and ONE is set. A date in an
                            // earlier month belongs to the previous fiscal year and goes to the
                            // branch below.
                            if (cConvertDate < cFirstDateTime && cConvertDate.Month == cFirstDateTime.Month && m_eFirstWeek == SCDefine.EFirstWeekType.ONE)
                            {
                                nWeekCount = 1;
                            }
                            else
                            {
                                // The date precedes this year's fiscal start, so counting restarts
                                // from the first start weekday of the start month one year
                                // earlier. With start month 7, February 2013 counts from July
                                // 2012.
                                if (cConvertDate < cFirstDateTime)
                                {
                                    nYear--;
                                    nFirst = GetFirstDayOfMonth(nYear, m_nStartMonth, m_eStartWeek);
                                    cFirstDateTime = new DateTime(nYear, m_nStartMonth, nFirst);
                                }
                                // Example with a Sunday start, start month 8, ONE and 2012-07-01:
                                // August 2012 begins after the date, so counting uses August 7,
                                // 2011, and 329 days / 7 + 1 = 48.
                                nWeekCount = (cConvertDate - cFirstDateTime).Days / 7 + 1;

                                // This is the same partial-week rule as in the month format. In
                                // the example above nFirst is 7, so 48 becomes 49 and the label is
                                // 49週.
                                if (m_eFirstWeek == SCDefine.EFirstWeekType.ONE && 1 < nFirst)
                                {
                                    nWeekCount++;
                                }
                            }

                            // The year format has no zero padding, so week 7 prints as 7週.
                            RetValue = String.Format("{0}週", nWeekCount);
                        }
                        break;
                    }
                }
                break;
                case SCDefine.EPeriodType.DAY_OF_THE_WEEK:
                {
                    // Gives the weekday name of the unshifted date through the ToJapaneseDay
                    // extension on DayOfWeek; the checks expect 日曜日 through 土曜日.
                    DateTime cConvertDate = new DateTime(nYear,nMonth,nDay);
                    RetValue = cConvertDate.DayOfWeek.ToJapaneseDay();
                }
                break;
                case SCDefine.EPeriodType.CLOSE_DAY:
                {
                    // Uses the same format as YEAR_MONTH, but after the closing shift, which
                    // always applies to this type. With close day 11, 2012-12-12 gives 2013年01月.
                    RetValue = String.Format("{0:D2}年{1:D2}月", nYear, nMonth);
                }
                break;
                default:
                {
                    // RetValue stays empty here; Processing replaces it with the input.
                    eRetValue = SCProcessing.ERetValue.FAILED;
                }
                break;
            }

            return eRetValue;
        }

        /// <summary>
        /// Returns the day of month, 1 to 7, of the first Sunday of the given month, or of the
        /// first Monday when eStartDayOfWeek is Monday. A month outside 1 to 12 throws from the
        /// DateTime constructor.
        /// </summary>
        private int GetFirstDayOfMonth(int nYear, int nMonth, DayOfWeek eStartDayOfWeek)
        {
            DateTime cTimeData = new DateTime(nYear, nMonth, 1);
            // DayOfWeek numbers Sunday as 0 up to Saturday as 6, so this counts days to the next
            // Sunday. A Sunday 1st gives 1, a Friday 1st (June 2012) gives 3, and a Monday 1st
            // gives 7.
            int nRet = ((7-(int)cTimeData.DayOfWeek) % 7) + 1;

            if (eStartDayOfWeek == DayOfWeek.Monday)
            {
                // The first Monday is one day after the first Sunday, except when that Sunday is
                // the 7th. In that case the month began on a Monday, and 8 wraps to 1.
                nRet++;
                if (8 == nRet)
                {
                    nRet = 1;     
                }
            }
            return nRet;
        }

        /// <summary>
        /// Checks whether the date parts are enough for the current period type, treating -1 in a
        /// part as not given. WEEK, DAY_OF_THE_WEEK and CLOSE_DAY need all three parts, and the
        /// fiscal types and YEAR_MONTH need year and month. MONTH_DAY needs month and day, MONTH
        /// and DAY need only their own part, and any other type fails.
        /// </summary>
        private bool IsConvert(int nYear, int nMonth, int nDay)
        {
            bool bRet = true;

            switch (m_ePeriodType)
            {
                case SCDefine.EPeriodType.WEEK:
                case SCDefine.EPeriodType.DAY_OF_THE_WEEK:
                case SCDefine.EPeriodType.CLOSE_DAY:
                {
                    if (!(-1 != nYear && -1 != nMonth && -1 != nDay))
                    {
                        bRet = false;
                    }
                }
                break;
                case SCDefine.EPeriodType.YEAR:
                case SCDefine.EPeriodType.HALF_YEAR:
                case SCDefine.EPeriodType.QUARTER_YEAR:
                case SCDefine.EPeriodType.YEAR_MONTH:
                {
                    if (-1 == nYear || -1 == nMonth)
                    {
                        bRet = false;
                    }
                }
                break;
                case SCDefine.EPeriodType.MONTH_DAY:
                {
                    if (-1 == nMonth || -1 == nDay)
                    {
                        bRet = false;
                    }
                }
                break;
                case SCDefine.EPeriodType.MONTH:
                {
                        if (-1 == nMonth)
                    {
                        bRet = false;
                    }
                }
                break;
                case SCDefine.EPeriodType.DAY:
                {
                    if (-1 == nDay)
                    {
                        bRet = false;
                    }
                }
                break;
                default:
                {
                    bRet = false;
                }
                break;
            }

            //内容変更
            if (bRet == true)
            {
                // A missing month or day becomes 1 so that a partial date can still go to IsDate.
                // The parameters are local copies, so this changes nothing for the caller. The
                // year is passed as it came, -1 included, for types that do not need it.
                if (-1 == nMonth)
                {
                    nMonth = 1;
                }

                if (-1 == nDay)
                {
                    nDay = 1;
                }

                bRet = m_cDateItem.IsDate(nYear, nMonth, nDay);
            }

            return bRet;
        }

        #endregion

        #region ·VU_VBIT_Puコンポーネントクラス

        public override bool CanThread()
        {
            return false;
        }

        /// <summary>
        /// プロセスタイプ
        /// </summary>
        public override SCDefine.EProcessType ProcessType
        {
            get { return SCDefine.EProcessType.PERIOD; }
        }

        /// <summary>
        /// 処理準備
        /// </summary>
        /// <param name="cExecuteInfo">実行情報型</param>
        public override void Prepare(CExecuteInfo cExecuteInfo)
        {
            // The class's own preparation runs first, then the date item's. The self-test repeats
            // this before every check, after changing the settings.
            Prepare();

            m_cDateItem.Prepare();
        }

        /// <summary>
        /// 処理実行
        /// </summary>
        /// <param name="cExecuteInfo">実行情報型</param>
        /// <param name="Value">変換前対象文字列</param>
        /// <returns>変換後文字列</returns>
        public override SCProcessing.ERetValue Processing(CExecuteInfo cExecuteInfo, string Value, out string RetValue)
        {
            // The result starts as FAILED, so any exit that does not reach ConvertPeriod reports
            // failure.
            SCProcessing.ERetValue eRetValue = SCProcessing.ERetValue.FAILED;
            RetValue = String.Empty;

            try
            {
                int nYear = 0;
                int nMonth = 0;
                int nDay = 0;

                // If the date item cannot extract a date, this returns at once with RetValue still
                // empty. On this path the step after the try block that puts the input back is not
                // reached.
                if (!m_cDateItem.GetYearMonthDay(cExecuteInfo, Value, out nYear, out nMonth, out nDay))
                {
                    return eRetValue;
                }

                int nConvertYear = 0;
                int nConvertMonth = 0;
                int nConvertDay = 0;
                // ConvertPeriod works on the values this call produces, not on the ones extracted
                // above.
                m_cDateItem.ConvertReviseDate(nYear, nMonth, nDay, out nConvertYear, out nConvertMonth, out nConvertDay);

                eRetValue = ConvertPeriod(nConvertYear, nConvertMonth, nConvertDay, out RetValue);
            }
            catch
            {
                // Any exception becomes FAILED, such as an impossible date in the WEEK case or a
                // start month outside 1 to 12 in yearly week numbering.
                eRetValue = SCProcessing.ERetValue.FAILED;
            }

            if (SCProcessing.ERetValue.SUCCESS != eRetValue)
            {
                // After a failed conversion or an exception, the caller receives the input string
                // unchanged rather than an empty label.
                RetValue = Value;
            }
            
            return eRetValue;
        }

        /// <summary>
        /// XMLファイル読み込み
        /// </summary>
        /// <param name="cXmlReader">XMLファイルリーダー</param>
        public override void Read(XmlReader cXmlReader)
        {
            // Acts only when the reader sits on a Period start element; on any other node the
            // settings stay as they were.
            if (XmlNodeType.Element == cXmlReader.NodeType
                && XML_ELEMENT == cXmlReader.Name)
            {
                if (cXmlReader.HasAttributes)
                {
                    // Attributes are visited by index, so their order in the file does not matter;
                    // each case sees the reader positioned on its attribute.
                    for (int nIndex = 0; nIndex < cXmlReader.AttributeCount; nIndex++)
                    {
                        cXmlReader.MoveToAttribute(nIndex);
                        switch (cXmlReader.Name)
                        {
                            case XML_ATTR_PERIOD_TYPE:
                            {
                                // Enum.Parse throws on a name that is not a member, and nothing
                                // here catches it, so a bad value ends the read with an exception.
                                // A numeric string is accepted even when it matches no named
                                // member.
                                m_ePeriodType = (SCDefine.EPeriodType)(Enum.Parse(typeof(SCDefine.EPeriodType), cXmlReader.Value));
                            }
                            break;
                            case XML_ATTR_START_MONTH:
                            {
                                int nValue;
                                // An unparsable start month or close day becomes 0 instead of
                                // throwing. A start month of 0 later makes yearly week numbering
                                // fail, and a close day of 0 shifts every date to the next month.
                                if (!int.TryParse(cXmlReader.Value, out nValue))
                                {
                                    nValue = 0;
                                }
                                m_nStartMonth = nValue;
                            }
                            break;
                            case XML_ATTR_CLOSE_DAY:
                            {
                                int nValue;
                                if (!int.TryParse(cXmlReader.Value, out nValue))
                                {
                                    nValue = 0;
                                }
                                m_nCloseDay = nValue;
                            }
                            break;
                            case XML_ATTR_USE_CLOSE_DAY:
                            {
                                // Boolean.Parse accepts True or False in any letter case and
                                // throws on anything else; this matches what Write emits.
                                m_fUseCloseDay = Boolean.Parse(cXmlReader.Value);
                            }
                            break;
                            case XML_ATTR_WEEK_FORMAT:
                            {
                                m_eWeekFormat = (SCDefine.EWeekFormat)(Enum.Parse(typeof(SCDefine.EWeekFormat), cXmlReader.Value));
                            }
                            break;
                            case XML_ATTR_START_WEEK:
                            {
                                // DayOfWeek names parse the same way; only Monday changes the
                                // conversion, and any other value behaves like Sunday.
                                m_eStartWeek = (DayOfWeek)(Enum.Parse(typeof(DayOfWeek), cXmlReader.Value));
                            }
                            break;
                            case XML_ATTR_FIRST_WEEK:
                            {
                                m_eFirstWeek = (SCDefine.EFirstWeekType)(Enum.Parse(typeof(SCDefine.EFirstWeekType), cXmlReader.Value));
                            }
                            break;
                            default:
                            {
                                // Every attribute this class does not name goes to the date item
                                // while the reader is positioned on it, so the settings of both
                                // objects live on the same element.
                                m_cDateItem.Read(cXmlReader);
                            }
                            break;
                        }
                    }
                    // Moves the reader from the last attribute back to the element, so the
                    // caller's next read continues from there.
                    cXmlReader.MoveToElement();
                }
            }
        }

        /// <summary>
        /// XMLファイル出力
        /// </summary>
        /// <param name="cXmlWriter">XMLファイルライター</param>
        public override void Write(XmlWriter cXmlWriter)
        {
            cXmlWriter.WriteStartElement(XML_ELEMENT);
            // The date item's attributes are written into the same Period element before this
            // class's own; Read sends them back to it through its default case.
            m_cDateItem.Write(cXmlWriter);
            // Enums are written by name and the flag as True or False, which is the form that
            // Enum.Parse and Boolean.Parse in Read take back.
            cXmlWriter.WriteAttributeString(XML_ATTR_PERIOD_TYPE, String.Empty, m_ePeriodType.ToString());
            cXmlWriter.WriteAttributeString(XML_ATTR_START_MONTH, String.Empty, m_nStartMonth.ToString());
            cXmlWriter.WriteAttributeString(XML_ATTR_CLOSE_DAY, String.Empty, m_nCloseDay.ToString());
            cXmlWriter.WriteAttributeString(XML_ATTR_USE_CLOSE_DAY, String.Empty, m_fUseCloseDay.ToString());
            cXmlWriter.WriteAttributeString(XML_ATTR_WEEK_FORMAT, String.Empty, m_eWeekFormat.ToString());
            cXmlWriter.WriteAttributeString(XML_ATTR_START_WEEK, String.Empty, m_eStartWeek.ToString());
            cXmlWriter.WriteAttributeString(XML_ATTR_FIRST_WEEK, String.Empty, m_eFirstWeek.ToString());
            cXmlWriter.WriteEndElement();
        }
        #endregion

        #region ·VU_VBIT_Debugコンポーネントクラス

        /// <summary>
        /// 単体テスト用メソッド
        /// </summary>
        public override void Debug_TestMethod(StringBuilder debugString)
        {
            // Runs the built-in checks, appending the class name and then one line per mismatch to
            // debugString; nothing after the header means every check passed.
            debugString.AppendLine();
            debugString.Append(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
            debugString.AppendLine();

            CExecuteInfo cExecuteInfo = SCProcessing.Debug_GetCExecuteInfo();
            m_cDateItem.DataType = CDateItem.EDataType.NUMERIC;
            m_cDateItem.ColumunType = SCDefine.EColumnType.MYSELF;


            // Every EPeriodType value is tried in turn, and a type without a case below only sets
            // m_ePeriodType. The loop rewrites the instance settings and never restores them, so
            // afterwards the object holds the last check's configuration.
            SCDefine.EPeriodType[] arrAllPeriodType = (SCDefine.EPeriodType[])Enum.GetValues(typeof(SCDefine.EPeriodType));
            foreach (SCDefine.EPeriodType ePeriodType in arrAllPeriodType)
            {
                m_ePeriodType = ePeriodType;
                switch (ePeriodType)
                {
                    case SCDefine.EPeriodType.YEAR:
                    {
                        m_nStartMonth = 7;
                        m_nCloseDay = 11;
                        m_fUseCloseDay = false;
                        // With start month 7, July is the first fiscal month whatever the closing
                        // shift does, so all four combinations give 2012年度.
                        Debug_TestMethod(cExecuteInfo, "20120712", "2012年度", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_nCloseDay = 12;
                        m_fUseCloseDay = false;
                        Debug_TestMethod(cExecuteInfo, "20120712", "2012年度", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_nCloseDay = 11;
                        m_fUseCloseDay = true;
                        Debug_TestMethod(cExecuteInfo, "20120712", "2012年度", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_nCloseDay = 12;
                        m_fUseCloseDay = true;
                        Debug_TestMethod(cExecuteInfo, "20120712", "2012年度", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_nStartMonth = 8;
                        m_nCloseDay = 11;
                        m_fUseCloseDay = false;
                        // Start month 8 moves July to the previous fiscal year. Only the closing
                        // shift with close day 11 pushes the 12th into August, so only that check
                        // below expects 2012年度.
                        Debug_TestMethod(cExecuteInfo, "20120712", "2011年度", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_nCloseDay = 12;
                        m_fUseCloseDay = false;
                        Debug_TestMethod(cExecuteInfo, "20120712", "2011年度", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_nCloseDay = 11;
                        m_fUseCloseDay = true;
                        Debug_TestMethod(cExecuteInfo, "20120712", "2012年度", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_nCloseDay = 12;
                        m_fUseCloseDay = true;
                        Debug_TestMethod(cExecuteInfo, "20120712", "2011年度", SCProcessing.ERetValue.SUCCESS, debugString);
                    }
                    break;
                    case SCDefine.EPeriodType.HALF_YEAR:
                    {
                        m_nStartMonth = 6;
                        m_fUseCloseDay = false;
                        m_nCloseDay = 11;
                        // With start month 6, July is offset 1 and December offset 6, so they fall
                        // in the first and second half. The closing shift only moves them to
                        // offsets 2 and 7, which keeps the halves.
                        Debug_TestMethod(cExecuteInfo, "20120712", "2012上期", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "2012下期", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_nCloseDay = 12;
                        Debug_TestMethod(cExecuteInfo, "20120712", "2012上期", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "2012下期", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_fUseCloseDay = true;
                        m_nCloseDay = 11;
                        Debug_TestMethod(cExecuteInfo, "20120712", "2012上期", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "2012下期", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_nCloseDay = 12;
                        Debug_TestMethod(cExecuteInfo, "20120712", "2012上期", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "2012下期", SCProcessing.ERetValue.SUCCESS, debugString);

                        m_nStartMonth = 7;
                        m_fUseCloseDay = false;
                        m_nCloseDay = 11;
                        // With start month 7, December is offset 5 and falls in the first half.
                        // The close day 11 shift makes it January 2013, which is offset 6 of
                        // fiscal 2012, hence 2012下期 further down.
                        Debug_TestMethod(cExecuteInfo, "20120712", "2012上期", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "2012上期", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_nCloseDay = 12;
                        Debug_TestMethod(cExecuteInfo, "20120712", "2012上期", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "2012上期", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_fUseCloseDay = true;
                        m_nCloseDay = 11;
                        Debug_TestMethod(cExecuteInfo, "20120712", "2012上期", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "2012下期", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_nCloseDay = 12;
                        Debug_TestMethod(cExecuteInfo, "20120712", "2012上期", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "2012上期", SCProcessing.ERetValue.SUCCESS, debugString);

                        m_nStartMonth = 8;
                        m_fUseCloseDay = false;
                        m_nCloseDay = 11;
                        // With start month 8, July is offset 11 of fiscal 2011; close day 11 with
                        // the shift on turns it into August, offset 0 of 2012. December is offset
                        // 4, or 5 when shifted, so it stays in the first half either way.
                        Debug_TestMethod(cExecuteInfo, "20120712", "2011下期", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "2012上期", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_nCloseDay = 12;
                        Debug_TestMethod(cExecuteInfo, "20120712", "2011下期", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "2012上期", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_fUseCloseDay = true;
                        m_nCloseDay = 11;
                        Debug_TestMethod(cExecuteInfo, "20120712", "2012上期", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "2012上期", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_nCloseDay = 12;
                        Debug_TestMethod(cExecuteInfo, "20120712", "2011下期", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "2012上期", SCProcessing.ERetValue.SUCCESS, debugString);
                    }
                    break;
                    case SCDefine.EPeriodType.QUARTER_YEAR:
                    {
                        m_nStartMonth = 6;
                        m_nCloseDay = 11;
                        m_fUseCloseDay = false;
                        // With start month 6, June 12 is offset 0, quarter 1, whether shifted or
                        // not. December is offset 6, or 7 when shifted into January 2013, which is
                        // quarter 3 either way.
                        Debug_TestMethod(cExecuteInfo, "20120612", "2012第1四半期", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_nCloseDay = 12;
                        m_fUseCloseDay = false;
                        Debug_TestMethod(cExecuteInfo, "20120612", "2012第1四半期", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_nCloseDay = 11;
                        m_fUseCloseDay = true;
                        Debug_TestMethod(cExecuteInfo, "20120612", "2012第1四半期", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_nCloseDay = 12;
                        m_fUseCloseDay = true;
                        Debug_TestMethod(cExecuteInfo, "20120612", "2012第1四半期", SCProcessing.ERetValue.SUCCESS, debugString);

                        m_nCloseDay = 11;
                        m_fUseCloseDay = false;
                        Debug_TestMethod(cExecuteInfo, "20121212", "2012第3四半期", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_nCloseDay = 12;
                        m_fUseCloseDay = false;
                        Debug_TestMethod(cExecuteInfo, "20121212", "2012第3四半期", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_nCloseDay = 11;
                        m_fUseCloseDay = true;
                        Debug_TestMethod(cExecuteInfo, "20121212", "2012第3四半期", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_nCloseDay = 12;
                        m_fUseCloseDay = true;
                        Debug_TestMethod(cExecuteInfo, "20121212", "2012第3四半期", SCProcessing.ERetValue.SUCCESS, debugString);

                        // With start month 7, July 12 stays in quarter 1, because the shift only
                        // moves it to offset 1.
                        m_nStartMonth = 7;
                        m_nCloseDay = 11;
                        m_fUseCloseDay = false;
                        Debug_TestMethod(cExecuteInfo, "20120712", "2012第1四半期", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_nCloseDay = 12;
                        m_fUseCloseDay = false;
                        Debug_TestMethod(cExecuteInfo, "20120712", "2012第1四半期", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_nCloseDay = 11;
                        m_fUseCloseDay = true;
                        Debug_TestMethod(cExecuteInfo, "20120712", "2012第1四半期", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_nCloseDay = 12;
                        m_fUseCloseDay = true;
                        Debug_TestMethod(cExecuteInfo, "20120712", "2012第1四半期", SCProcessing.ERetValue.SUCCESS, debugString);

                        m_nStartMonth = 8;
                        m_nCloseDay = 11;
                        m_fUseCloseDay = false;
                        // With start month 8, July is offset 11, quarter 4 of fiscal 2011. The
                        // exception is close day 11 with the shift on, which moves it to August,
                        // quarter 1 of 2012.
                        Debug_TestMethod(cExecuteInfo, "20120712", "2011第4四半期", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_nCloseDay = 12;
                        m_fUseCloseDay = false;
                        Debug_TestMethod(cExecuteInfo, "20120712", "2011第4四半期", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_nCloseDay = 11;
                        m_fUseCloseDay = true;
                        Debug_TestMethod(cExecuteInfo, "20120712", "2012第1四半期", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_nCloseDay = 12;
                        m_fUseCloseDay = true;
                        Debug_TestMethod(cExecuteInfo, "20120712", "2011第4四半期", SCProcessing.ERetValue.SUCCESS, debugString);
                    }
                    break;
                    case SCDefine.EPeriodType.YEAR_MONTH:
                    {
                        // These types ignore the fiscal and closing settings left by the previous
                        // cases, so the expected labels follow the raw date.
                        Debug_TestMethod(cExecuteInfo, "20121212", "2012年12月", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120712", "2012年07月", SCProcessing.ERetValue.SUCCESS, debugString);
                    }
                    break;
                    case SCDefine.EPeriodType.MONTH_DAY:
                    {
                        Debug_TestMethod(cExecuteInfo, "20121212", "12月12日", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120712", "07月12日", SCProcessing.ERetValue.SUCCESS, debugString);
                    }
                    break;
                    case SCDefine.EPeriodType.MONTH:
                    {
                        Debug_TestMethod(cExecuteInfo, "20121212", "12月", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120712", "07月", SCProcessing.ERetValue.SUCCESS, debugString);
                    }
                    break;
                    case SCDefine.EPeriodType.DAY:
                    {
                        Debug_TestMethod(cExecuteInfo, "20121225", "25日", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120712", "12日", SCProcessing.ERetValue.SUCCESS, debugString);
                    }
                    break;
                    case SCDefine.EPeriodType.WEEK:
                    {
                        m_nStartMonth = 6;
                        m_eWeekFormat = SCDefine.EWeekFormat.YEAR;
                        m_eStartWeek = DayOfWeek.Sunday;
                        m_eFirstWeek = SCDefine.EFirstWeekType.ONE;
                        // Sunday start, start month 6, ONE: the first Sunday of June 2012 is the
                        // 3rd. July 1 is 28 days later, 28 / 7 + 1 = 5, plus 1 for the partial
                        // week, giving 6週.
                        Debug_TestMethod(cExecuteInfo, "20120701", "6週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120712", "7週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "29週", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_eFirstWeek = SCDefine.EFirstWeekType.START_WEEK;
                        // Without ONE the partial-week increment is dropped, so each label is one
                        // lower.
                        Debug_TestMethod(cExecuteInfo, "20120701", "5週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120712", "6週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "28週", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_eStartWeek = DayOfWeek.Monday;
                        m_eFirstWeek = SCDefine.EFirstWeekType.ONE;
                        // With a Monday start, the first Monday of June 2012 is the 4th. July 1 is
                        // 27 days on, 27 / 7 + 1 = 4, plus 1 for ONE, giving 5週.
                        Debug_TestMethod(cExecuteInfo, "20120701", "5週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120712", "7週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "29週", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_eFirstWeek = SCDefine.EFirstWeekType.START_WEEK;
                        Debug_TestMethod(cExecuteInfo, "20120701", "4週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120712", "6週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "28週", SCProcessing.ERetValue.SUCCESS, debugString);

                        m_eWeekFormat = SCDefine.EWeekFormat.MONTH;
                        m_eStartWeek = DayOfWeek.Sunday;
                        m_eFirstWeek = SCDefine.EFirstWeekType.ONE;
                        // July 2012 begins on a Sunday, so nFirst is 1 and ONE adds nothing: July
                        // 1 is week 1 and July 12 is week 2.
                        Debug_TestMethod(cExecuteInfo, "20120701", "07月01週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120712", "07月02週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "12月03週", SCProcessing.ERetValue.SUCCESS, debugString);
                        // December 2012 begins on a Saturday. With ONE, the 1st alone is week 1
                        // and the 12th is week 3; without ONE, the 12th is week 2.
                        m_eFirstWeek = SCDefine.EFirstWeekType.START_WEEK;
                        Debug_TestMethod(cExecuteInfo, "20120701", "07月01週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120712", "07月02週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "12月02週", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_eStartWeek = DayOfWeek.Monday;
                        m_eFirstWeek = SCDefine.EFirstWeekType.ONE;
                        Debug_TestMethod(cExecuteInfo, "20120701", "07月01週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120712", "07月03週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "12月03週", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_eFirstWeek = SCDefine.EFirstWeekType.START_WEEK;
                        // A Monday start without ONE puts July 1, which is before the first
                        // Monday, into June. Counting from June 4 gives 27 / 7 + 1 = 4, so the
                        // label is 06月04週.
                        Debug_TestMethod(cExecuteInfo, "20120701", "06月04週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120712", "07月02週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "12月02週", SCProcessing.ERetValue.SUCCESS, debugString);

                        m_nStartMonth = 7;
                        m_eWeekFormat = SCDefine.EWeekFormat.YEAR;
                        m_eStartWeek = DayOfWeek.Sunday;
                        m_eFirstWeek = SCDefine.EFirstWeekType.ONE;
                        // With start month 7, July 2012 begins on a Sunday, so Sunday counting
                        // starts on the 1st. December 12 is 164 days later, 164 / 7 + 1 = 24, with
                        // no partial week for ONE to add.
                        Debug_TestMethod(cExecuteInfo, "20120701", "1週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120712", "2週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "24週", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_eFirstWeek = SCDefine.EFirstWeekType.START_WEEK;
                        Debug_TestMethod(cExecuteInfo, "20120701", "1週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120712", "2週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "24週", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_eStartWeek = DayOfWeek.Monday;
                        m_eFirstWeek = SCDefine.EFirstWeekType.ONE;
                        Debug_TestMethod(cExecuteInfo, "20120701", "1週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120712", "3週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "25週", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_eFirstWeek = SCDefine.EFirstWeekType.START_WEEK;
                        // Monday start without ONE: July 1 precedes the first Monday, July 2, so
                        // counting restarts from July 4, 2011. That is 363 days earlier, and 363 /
                        // 7 + 1 = 52.
                        Debug_TestMethod(cExecuteInfo, "20120701", "52週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120712", "2週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "24週", SCProcessing.ERetValue.SUCCESS, debugString);

                        m_eWeekFormat = SCDefine.EWeekFormat.MONTH;
                        m_eStartWeek = DayOfWeek.Sunday;
                        m_eFirstWeek = SCDefine.EFirstWeekType.ONE;
                        Debug_TestMethod(cExecuteInfo, "20120701", "07月01週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120712", "07月02週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "12月03週", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_eFirstWeek = SCDefine.EFirstWeekType.START_WEEK;
                        Debug_TestMethod(cExecuteInfo, "20120701", "07月01週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120712", "07月02週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "12月02週", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_eStartWeek = DayOfWeek.Monday;
                        m_eFirstWeek = SCDefine.EFirstWeekType.ONE;
                        Debug_TestMethod(cExecuteInfo, "20120701", "07月01週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120712", "07月03週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "12月03週", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_eFirstWeek = SCDefine.EFirstWeekType.START_WEEK;
                        Debug_TestMethod(cExecuteInfo, "20120701", "06月04週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120712", "07月02週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "12月02週", SCProcessing.ERetValue.SUCCESS, debugString);

                        m_nStartMonth = 8;
                        m_eWeekFormat = SCDefine.EWeekFormat.YEAR;
                        m_eStartWeek = DayOfWeek.Sunday;
                        m_eFirstWeek = SCDefine.EFirstWeekType.ONE;
                        Debug_TestMethod(cExecuteInfo, "20120701", "49週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120712", "50週", SCProcessing.ERetValue.SUCCESS, debugString);
                        // December 12 counts from August 5, 2012: 129 days / 7 + 1 = 19, plus 1
                        // for ONE because August began mid-week, giving 20週.
                        Debug_TestMethod(cExecuteInfo, "20121212", "20週", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_eFirstWeek = SCDefine.EFirstWeekType.START_WEEK;
                        Debug_TestMethod(cExecuteInfo, "20120701", "48週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120712", "49週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "19週", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_eStartWeek = DayOfWeek.Monday;
                        m_eFirstWeek = SCDefine.EFirstWeekType.ONE;
                        Debug_TestMethod(cExecuteInfo, "20120701", "48週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120712", "50週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "20週", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_eFirstWeek = SCDefine.EFirstWeekType.START_WEEK;
                        Debug_TestMethod(cExecuteInfo, "20120701", "48週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120712", "50週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "19週", SCProcessing.ERetValue.SUCCESS, debugString);

                        m_eWeekFormat = SCDefine.EWeekFormat.MONTH;
                        m_eStartWeek = DayOfWeek.Sunday;
                        m_eFirstWeek = SCDefine.EFirstWeekType.ONE;
                        Debug_TestMethod(cExecuteInfo, "20120701", "07月01週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120712", "07月02週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "12月03週", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_eFirstWeek = SCDefine.EFirstWeekType.START_WEEK;
                        Debug_TestMethod(cExecuteInfo, "20120701", "07月01週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120712", "07月02週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "12月02週", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_eStartWeek = DayOfWeek.Monday;
                        m_eFirstWeek = SCDefine.EFirstWeekType.ONE;
                        Debug_TestMethod(cExecuteInfo, "20120701", "07月01週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120712", "07月03週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "12月03週", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_eFirstWeek = SCDefine.EFirstWeekType.START_WEEK;
                        Debug_TestMethod(cExecuteInfo, "20120701", "06月04週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120712", "07月02週", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20121212", "12月02週", SCProcessing.ERetValue.SUCCESS, debugString);
                    }
                    break;
                    case SCDefine.EPeriodType.DAY_OF_THE_WEEK:
                    {
                        // July 1, 2012 is a Sunday, and the eighth check confirms that the names
                        // wrap after Saturday.
                        Debug_TestMethod(cExecuteInfo, "20120701", "日曜日", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120702", "月曜日", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120703", "火曜日", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120704", "水曜日", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120705", "木曜日", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120706", "金曜日", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120707", "土曜日", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120708", "日曜日", SCProcessing.ERetValue.SUCCESS, debugString);
                    }
                    break;
                    case SCDefine.EPeriodType.CLOSE_DAY:
                    {
                        m_nCloseDay = 11;
                        // Close day 11 moves the 12th and 13th into August; close day 12 moves
                        // only the 13th; close day 13 moves none, since a day must be strictly
                        // past the close day.
                        Debug_TestMethod(cExecuteInfo, "20120711", "2012年07月", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120712", "2012年08月", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120713", "2012年08月", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_nCloseDay = 12;
                        Debug_TestMethod(cExecuteInfo, "20120711", "2012年07月", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120712", "2012年07月", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120713", "2012年08月", SCProcessing.ERetValue.SUCCESS, debugString);
                        m_nCloseDay = 13;
                        Debug_TestMethod(cExecuteInfo, "20120711", "2012年07月", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120712", "2012年07月", SCProcessing.ERetValue.SUCCESS, debugString);
                        Debug_TestMethod(cExecuteInfo, "20120713", "2012年07月", SCProcessing.ERetValue.SUCCESS, debugString);
                    }
                    break;
                }
            }
        }

        public void Debug_TestMethod(CExecuteInfo cExecuteInfo, string Value, string Answer, SCProcessing.ERetValue eAnswerRetValue, StringBuilder debugString)
        {
            // Runs one check: it prepares, converts Value and compares the result with the
            // expected code and label. A label mismatch is recorded only when both codes are
            // SUCCESS. When both are the same failure code, nothing is recorded and the label is
            // not compared.
            Prepare(cExecuteInfo);
            string RetValue;
            SCProcessing.ERetValue eRetValue = Processing(cExecuteInfo, Value, out RetValue);
            if (eRetValue == eAnswerRetValue && eRetValue == SCProcessing.ERetValue.SUCCESS)
            {
                if (Answer != RetValue)
                {
                    debugString.Append(String.Format("【結果エラー】PeriodType:{0} Value:{1} 予想結果:{2} 実行結果:{3} 年度開始月:{4} 締め日:{5} 締め日の反映:{6} 表示形式:{7} 開始曜日:{8} 第1週目:{9}",
                            m_ePeriodType, Value, Answer, RetValue, m_nStartMonth, m_nCloseDay, m_fUseCloseDay, m_eWeekFormat, m_eStartWeek, m_eFirstWeek));
                    debugString.AppendLine();
                }
            }
            else if (eRetValue != eAnswerRetValue)
            {
                // The return code goes in as placeholder 10, after the ten values shared with the
                // result-error line.
                debugString.Append(String.Format("【実行エラー{10}】PeriodType:{0} Value:{1} 予想結果:{2} 実行結果:{3} 年度開始月:{4} 締め日:{5} 締め日の反映:{6} 表示形式:{7} 開始曜日:{8} 第1週目:{9}",
                        m_ePeriodType, Value, Answer, RetValue, m_nStartMonth, m_nCloseDay, m_fUseCloseDay, m_eWeekFormat, m_eStartWeek, m_eFirstWeek, eRetValue));
                debugString.AppendLine();
            }
        }
        #endregion
    }
}
