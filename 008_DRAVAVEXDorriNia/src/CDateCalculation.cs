/*
 * Computes either a shifted date or a numeric difference between two items, driven by enum
 * settings kept on a DateCalculation XML element with LeftItem and RightItem children. In ANOTHER
 * mode, the left item supplies a date, and an offset in years, months or days comes either from a
 * fixed value or from the right item's column. In every other mode, both items are turned into
 * numbers by CDateItem and subtracted, optionally plus one. When no result can be computed, the
 * disableCalculation setting picks "0", empty text or a FAILED status. The column bookkeeping
 * methods list and renumber the creator columns the two items point at.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace DRAVAVEX.DorriNia
{
    public class CDateCalculation : VCProcessing
    {
        //--------------------------------------------------------------------------
        #region XML格納先
        //--------------------------------------------------------------------------
        private const string XML_ELEMENT = "DateCalculation";
        private const string XML_ATTR_SAME_DATE = "sameDate";
        private const string XML_ATTR_DISABLE_CALCULATION = "disableCalculation";
        private const string XML_ATTR_DATE_OPERATOR = "operator";
        private const string XML_ATTR_DATE_CALCULATION_TYPE = "calculationType";
        private const string XML_ATTR_DATE_CALCULATION_ITEM_TYPE = "calculationItemType";
        private const string XML_ATTR_DATE_CALCULATION_VALUE = "calculationValue";
        private const string XML_ATTR_DATE_UNIT_TYPE = "dateUnitType";
        //--------------------------------------------------------------------------
        private const string XML_ELEMENT_LEFT_ITEM = "LeftItem";
        private const string XML_ELEMENT_RIGHT_ITEM = "RightItem";
        #endregion

        //--------------------------------------------------------------------------
        #region メンバー
        //--------------------------------------------------------------------------
        private CDateItem m_cLeftDateItem = new CDateItem();
        /// <summary>
        /// Supplies the date in ANOTHER mode and the first operand of the subtraction otherwise.
        /// </summary>
        public CDateItem LeftDateItem
        {
            get { return (m_cLeftDateItem); }
            set { m_cLeftDateItem = value; }
        }
        private CDateItem m_cRightDateItem = new CDateItem();
        /// <summary>
        /// Second operand of the subtraction. In ANOTHER mode only its column type and index are
        /// used, and only when the offset is read from a column.
        /// </summary>
        public CDateItem RightDateItem
        {
            get { return (m_cRightDateItem); }
            set { m_cRightDateItem = value; }
        }
        //--------------------------------------------------------------------------
        private SCDefine.ESameDate m_eSameDate = SCDefine.ESameDate.ZERO;
        /// <summary>
        /// ZERO gives left minus right and ONE adds one to that difference; any other value makes
        /// Processing return FAILED.
        /// </summary>
        public SCDefine.ESameDate SameDate
        {
            get { return (m_eSameDate); }
            set { m_eSameDate = value; }
        }
        private SCDefine.EDisableCalculation m_eDisableCalculation = SCDefine.EDisableCalculation.NULL;
        /// <summary>
        /// Fallback used when no result can be computed: ZERO gives "0", NULL gives empty text, and
        /// any other value makes Processing return FAILED.
        /// </summary>
        public SCDefine.EDisableCalculation DisableCalculation
        {
            get { return (m_eDisableCalculation); }
            set { m_eDisableCalculation = value; }
        }
        //--------------------------------------------------------------------------
        private SCDefine.EOperator m_eOperator = SCDefine.EOperator.PLUS;
        /// <summary>
        /// Used only in ANOTHER mode, where MINUS negates the offset before it is added.
        /// </summary>
        public SCDefine.EOperator Operator
        {
            get { return (m_eOperator); }
            set { m_eOperator = value; }
        }
        private SCDefine.EDateCalculationType m_eDateCalculationType = SCDefine.EDateCalculationType.BOTH;
        /// <summary>
        /// ANOTHER shifts a date; every other value takes the subtraction path in Processing.
        /// </summary>
        public SCDefine.EDateCalculationType DateCalculationType
        {
            get { return (m_eDateCalculationType); }
            set { m_eDateCalculationType = value; }
        }
        private SCDefine.EDateCalculationItemType m_eDateCalculationItemType = SCDefine.EDateCalculationItemType.YEAR_MONTH_DAY;
        /// <summary>
        /// YEAR_MONTH_DAY takes the offset from DateCalculationValue; any other value parses it
        /// from the right item's column.
        /// </summary>
        public SCDefine.EDateCalculationItemType DateCalculationItemType
        {
            get { return (m_eDateCalculationItemType); }
            set { m_eDateCalculationItemType = value; }
        }
        private int m_nValue = 0;
        /// <summary>
        /// Fixed offset for ANOTHER mode; Read sets it to 0 when the attribute is not an integer.
        /// </summary>
        public int DateCalculationValue
        {
            get { return (m_nValue); }
            set { m_nValue = value; }
        }
        private SCDefine.EDateUnitType m_eDateUnitType = SCDefine.EDateUnitType.YEAR;
        /// <summary>
        /// Unit of the offset; a value other than YEAR, MONTH or DAY leaves the date unchanged.
        /// </summary>
        public SCDefine.EDateUnitType DateUnitType
        {
            get { return (m_eDateUnitType); }
            set { m_eDateUnitType = value; }
        }
        #endregion

        public CDateCalculation()
        {
        }
        public CDateCalculation(CDateCalculation cDateCalculation)
        {
            // The date items are copied from the source instance into new objects.
            m_cLeftDateItem = new CDateItem(cDateCalculation.m_cLeftDateItem);
            m_cRightDateItem = new CDateItem(cDateCalculation.m_cRightDateItem);
            // The remaining settings are enums and an int, so plain assignment copies them.
            m_eSameDate = cDateCalculation.m_eSameDate;
            m_eDisableCalculation = cDateCalculation.m_eDisableCalculation;
            m_eOperator = cDateCalculation.m_eOperator;
            m_eDateCalculationType = cDateCalculation.m_eDateCalculationType;
            m_eDateCalculationItemType = cDateCalculation.m_eDateCalculationItemType;
            m_nValue = cDateCalculation.m_nValue;
            m_eDateUnitType = cDateCalculation.m_eDateUnitType;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// 実行処理中で使用されているRCnm列番号を取得する
        /// </summary>
        /// <param name="UsedCreateIndexList">使用されているRCnm列一覧</param>
        /// <returns>RCnmの使用状態</returns>
        //--------------------------------------------------------------------------
        override public bool GetUsedCreateIndex(out List<int> UsedCreateIndexList)
        {
            // Only items whose column type is CREATOR are listed, whatever the calculation mode,
            // and an index shared by both items appears once.
            UsedCreateIndexList = new List<int>();
            if (m_cLeftDateItem.ColumunType == SCDefine.EColumnType.CREATOR)
            {
                if (!UsedCreateIndexList.Contains(m_cLeftDateItem.ItemIndex))
                {
                    UsedCreateIndexList.Add(m_cLeftDateItem.ItemIndex);
                }
            }
            if (m_cRightDateItem.ColumunType == SCDefine.EColumnType.CREATOR)
            {
                if (!UsedCreateIndexList.Contains(m_cRightDateItem.ItemIndex))
                {
                    UsedCreateIndexList.Add(m_cRightDateItem.ItemIndex);
                }
            }

            bool bRetValue = false;
            if (0 < UsedCreateIndexList.Count) { bRetValue = true; }

            return (bRetValue);
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// RCnmの列を削除した場合、DeleteCreateIndexListを基にして実行中で使用され
        /// ているRCnmの列番号を調整する。
        /// </summary>
        /// <param name="DeleteCreateIndexList">削除したRCnmの列番号</param>
        //--------------------------------------------------------------------------
        override public void AdjustDeleteCreateColumn(List<int> DeleteCreateIndexList)
        {
            // Each creator item's index drops by the number of deleted indices strictly below it.
            // For example, index 5 with deleted [1, 3, 5] becomes 3, because the equal index 5 is
            // not counted.
            if (m_cLeftDateItem.ColumunType == SCDefine.EColumnType.CREATOR)
            {
                int nCount = 0;
                foreach (int RetItemIndex in DeleteCreateIndexList)
                {
                    if (RetItemIndex < m_cLeftDateItem.ItemIndex)
                    {
                        nCount++;
                    }
                }

                if (0 < nCount)
                {
                    m_cLeftDateItem.ItemIndex -= nCount;
                }
            }

            // The right item is adjusted against the same list, counted on its own.
            if (m_cRightDateItem.ColumunType == SCDefine.EColumnType.CREATOR)
            {
                int nCount = 0;
                foreach (int RetItemIndex in DeleteCreateIndexList)
                {
                    if (RetItemIndex < m_cRightDateItem.ItemIndex)
                    {
                        nCount++;
                    }
                }

                if (0 < nCount)
                {
                    m_cRightDateItem.ItemIndex -= nCount;
                }
            }
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// 処理がスレッド化可能かどうかをチェックする。
        /// </summary>
        /// <returns>true:可能 false:不可</returns>
        //--------------------------------------------------------------------------
        public override bool CanThread()
        {
            return (false);
        }

        #region 列挙子
        //--------------------------------------------------------------------------
        override public SCDefine.EProcessType ProcessType { get { return (SCDefine.EProcessType.DATE_CALCULATION); } }
        #endregion 列挙子

        #region 処理実行
        //--------------------------------------------------------------------------
        /// <summary>
        /// 処理を実行する前に必要であれば、これを呼んで下さい。
        /// </summary>
        /// <param name="cExecuteInfo">実行情報</param>
        //--------------------------------------------------------------------------
        override public void Prepare(CExecuteInfo cExecuteInfo)
        {
            // Runs the base preparation first, then each date item's own preparation, since
            // Processing reads through both items afterwards.
            Prepare();
            m_cLeftDateItem.Prepare();
            m_cRightDateItem.Prepare();
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// 日付計算処理
        /// </summary>
        /// <param name="cExecuteInfo">実行情報</param>
        /// <param name="Value">対象値</param>
        /// <param name="RetValue">戻り値</param>
        /// <returns>ERetValue</returns>
        //--------------------------------------------------------------------------
        override public SCProcessing.ERetValue Processing(CExecuteInfo cExecuteInfo, String Value, out String RetValue)
        {
            // The status stays SUCCESS unless a setting falls outside the handled values; a result
            // that cannot be computed is reported through the fallback text instead.
            SCProcessing.ERetValue eRetValue = SCProcessing.ERetValue.SUCCESS;
            RetValue = String.Empty;
            // True once a result has been computed. The finally block substitutes the fallback
            // whenever it is still false, including after an exception.
            bool bDefault = false;
            try
            {
                if (SCDefine.EDateCalculationType.ANOTHER == m_eDateCalculationType)
                {
                    #region 年月日
                    int nYear;
                    int nMonth;
                    int nDay;
                    // GetYearMonthDay reads the left item's date; when it fails, nothing is
                    // computed and the fallback applies.
                    if (m_cLeftDateItem.GetYearMonthDay(cExecuteInfo, Value, out nYear, out nMonth, out nDay))
                    {
                        bDefault = true;
                        // An impossible date such as month 13 makes the constructor throw, which
                        // also ends in the fallback.
                        DateTime cDateTime = new DateTime(nYear, nMonth, nDay);

                        int nNumeric = 0;
                        if (m_eDateCalculationItemType == SCDefine.EDateCalculationItemType.YEAR_MONTH_DAY)
                        {
                            nNumeric = m_nValue;
                        }
                        else
                        {
                            // An out-of-range column index leaves the text empty, which then fails
                            // to parse below.
                            String sNumeric = String.Empty;
                            switch (m_cRightDateItem.ColumunType)
                            {
                                case SCDefine.EColumnType.CREATOR:
                                    if (m_cRightDateItem.ItemIndex < cExecuteInfo.CreateColumn.Length)
                                    {
                                        sNumeric = cExecuteInfo.CreateColumn[m_cRightDateItem.ItemIndex];
                                    }
                                    break;
                                case SCDefine.EColumnType.SOURCE:
                                    if (m_cRightDateItem.ItemIndex < cExecuteInfo.ResouceColumn.Count)
                                    {
                                        sNumeric = cExecuteInfo.ResouceColumn[m_cRightDateItem.ItemIndex];
                                    }
                                    break;
                                case SCDefine.EColumnType.MYSELF:
                                    sNumeric = Value;
                                    break;
                            }
                            // A non-integer offset still lets the date be computed with 0, but
                            // bDefault is now false, so the finally block replaces that computed
                            // text with the fallback.
                            if (!Int32.TryParse(sNumeric, out nNumeric))
                            {
                                bDefault = false;
                            }
                        }

                        // Negating the offset lets the same Add calls handle both directions, so
                        // minus 7 months becomes AddMonths(-7).
                        if (m_eOperator == SCDefine.EOperator.MINUS)
                        {
                            nNumeric = nNumeric * (-1);
                        }

                        // DateTime clamps the day when it does not exist in the target month:
                        // 2012/01/31 plus one month gives 2012/02/29, and 2012/02/29 plus one year
                        // gives 2013/02/28. A result outside DateTime's range throws and leads to
                        // the fallback.
                        switch (m_eDateUnitType)
                        {
                            case SCDefine.EDateUnitType.YEAR:
                                cDateTime = cDateTime.AddYears(nNumeric);
                                break;
                            case SCDefine.EDateUnitType.MONTH:
                                cDateTime = cDateTime.AddMonths(nNumeric);
                                break;
                            case SCDefine.EDateUnitType.DAY:
                                cDateTime = cDateTime.AddDays(nNumeric);
                                break;
                        }

                        // Formatted with a four-digit year and two-digit month and day, so
                        // 2012/07/11 plus 7 months gives "2013/02/11".
                        RetValue = String.Format("{0:D4}/{1:D2}/{2:D2}", cDateTime.Year, cDateTime.Month, cDateTime.Day);
                    }
                    #endregion
                }
                else
                {
                    #region 数値型であるはす
                    int nLeftNumeric;
                    int nRightNumeric;
                    // Both items must convert, or the fallback applies. Because && stops early,
                    // the right item is not converted when the left one fails.
                    if (m_cLeftDateItem.ConvertNumericValue(cExecuteInfo, Value, out nLeftNumeric) &&
                        m_cRightDateItem.ConvertNumericValue(cExecuteInfo, Value, out nRightNumeric))
                    {
                        bDefault = true;
                        // The debug cases expect "0" when both sides hold the same date with ZERO,
                        // and "1" with ONE.
                        switch (m_eSameDate)
                        {
                            case SCDefine.ESameDate.ZERO:
                                RetValue = (nLeftNumeric - nRightNumeric).ToString();
                                break;
                            case SCDefine.ESameDate.ONE:
                                RetValue = ((nLeftNumeric - nRightNumeric) + 1).ToString();
                                break;
                            default:
                                // An unhandled SameDate leaves RetValue empty, and because
                                // bDefault is already true, no fallback replaces it.
                                eRetValue = SCProcessing.ERetValue.FAILED;
                                break;
                        }
                    }
                    #endregion
                }
            }
            catch
            {
                bDefault = false;
            }
            finally
            {
                // Runs after success, failure and exceptions alike, and keeps a result that was
                // already computed.
                if (!bDefault)
                {
                    #region デフォルト値
                    switch (m_eDisableCalculation)
                    {
                        case SCDefine.EDisableCalculation.ZERO:
                            // Gives the text "0".
                            RetValue = ("" + 0).ToString();
                            break;
                        case SCDefine.EDisableCalculation.NULL:
                            RetValue = String.Empty;
                            break;
                        default:
                            // An unhandled setting returns FAILED and leaves RetValue as it was.
                            // That is empty, unless the ANOTHER path had already written a date
                            // before its offset failed to parse.
                            eRetValue = SCProcessing.ERetValue.FAILED;
                            break;
                    }
                    #endregion
                }
            }

            return (eRetValue);
        }
        #endregion 処理実行

        #region XML入出力
        //--------------------------------------------------------------------------
        /// <summary>
        /// タスクファイル(xml)から情報を読込む
        /// </summary>
        /// <param name="cXmlReader">読込む</param>
        //--------------------------------------------------------------------------
        override public void Read(XmlReader cXmlReader)
        {
            // Acts only on a DateCalculation element, and unknown attributes are skipped. The enum
            // attributes go through Enum.Parse, which throws on a name that is not a member;
            // nothing here catches it.
            if (cXmlReader.NodeType == XmlNodeType.Element &&
                cXmlReader.Name == XML_ELEMENT)
            {
                if (cXmlReader.HasAttributes)
                {
                    for (int i = 0; i < cXmlReader.AttributeCount; ++i)
                    {
                        cXmlReader.MoveToAttribute(i);
                        switch (cXmlReader.Name)
                        {
                            case XML_ATTR_SAME_DATE:
                                {
                                    m_eSameDate = (SCDefine.ESameDate)Enum.Parse(typeof(SCDefine.ESameDate), cXmlReader.Value);
                                }
                                break;

                            case XML_ATTR_DISABLE_CALCULATION:
                                {
                                    m_eDisableCalculation = (SCDefine.EDisableCalculation)Enum.Parse(typeof(SCDefine.EDisableCalculation), cXmlReader.Value);
                                }
                                break;

                            case XML_ATTR_DATE_OPERATOR:
                                {
                                    m_eOperator = (SCDefine.EOperator)Enum.Parse(typeof(SCDefine.EOperator), cXmlReader.Value);
                                }
                                break;

                            case XML_ATTR_DATE_CALCULATION_TYPE:
                                {
                                    m_eDateCalculationType = (SCDefine.EDateCalculationType)Enum.Parse(typeof(SCDefine.EDateCalculationType), cXmlReader.Value);
                                }
                                break;

                            case XML_ATTR_DATE_CALCULATION_ITEM_TYPE:
                                {
                                    m_eDateCalculationItemType = (SCDefine.EDateCalculationItemType)Enum.Parse(typeof(SCDefine.EDateCalculationItemType), cXmlReader.Value);
                                }
                                break;

                            case XML_ATTR_DATE_CALCULATION_VALUE:
                                {
                                    if (!Int32.TryParse(cXmlReader.Value, out m_nValue)) { m_nValue = 0; }
                                }
                                break;

                            case XML_ATTR_DATE_UNIT_TYPE:
                                {
                                    m_eDateUnitType = (SCDefine.EDateUnitType)Enum.Parse(typeof(SCDefine.EDateUnitType), cXmlReader.Value);
                                }
                                break;

                            default:
                                break;

                        }
                    }
                    // After the attributes, the reader moves forward until it has passed both a
                    // LeftItem and a RightItem element to the matching CDateItem.Read; if one is
                    // missing, it reads on to the end of the input. This happens only inside the
                    // attribute branch, and Write always emits attributes, so its own output
                    // reaches this loop.
                    bool bLeft = false;
                    bool bRight = false;
                    while (cXmlReader.Read())
                    {
                        if (cXmlReader.NodeType == XmlNodeType.Element)
                        {
                            if (cXmlReader.Name == XML_ELEMENT_LEFT_ITEM)
                            {
                                m_cLeftDateItem.Read(cXmlReader);
                                bLeft = true;
                            }
                            else if (cXmlReader.Name == XML_ELEMENT_RIGHT_ITEM)
                            {
                                m_cRightDateItem.Read(cXmlReader);
                                bRight = true;
                            }
                        }
                        if (bLeft && bRight)
                        {
                            break;
                        }
                    }
                    cXmlReader.MoveToElement();
                }
            }
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// タスクファイル(xml)へ情報を出力する
        /// </summary>
        /// <param name="cXmlWriter">出力する</param>
        //--------------------------------------------------------------------------
        override public void Write(XmlWriter cXmlWriter)
        {
            // Attributes must come before the child elements, because XmlWriter does not allow
            // attributes after element content. Each enum is written by name, matching the
            // Enum.Parse calls in Read.
            cXmlWriter.WriteStartElement(XML_ELEMENT);
            cXmlWriter.WriteAttributeString(XML_ATTR_SAME_DATE, String.Empty, m_eSameDate.ToString());
            cXmlWriter.WriteAttributeString(XML_ATTR_DISABLE_CALCULATION, String.Empty, m_eDisableCalculation.ToString());

            cXmlWriter.WriteAttributeString(XML_ATTR_DATE_OPERATOR, String.Empty, m_eOperator.ToString());
            cXmlWriter.WriteAttributeString(XML_ATTR_DATE_CALCULATION_TYPE, String.Empty, m_eDateCalculationType.ToString());
            cXmlWriter.WriteAttributeString(XML_ATTR_DATE_CALCULATION_ITEM_TYPE, String.Empty, m_eDateCalculationItemType.ToString());
            cXmlWriter.WriteAttributeString(XML_ATTR_DATE_CALCULATION_VALUE, String.Empty, m_nValue.ToString());
            cXmlWriter.WriteAttributeString(XML_ATTR_DATE_UNIT_TYPE, String.Empty, m_eDateUnitType.ToString());
            {
                // Each date item writes into its own wrapper element, which Read finds by name.
                cXmlWriter.WriteStartElement(XML_ELEMENT_LEFT_ITEM);
                m_cLeftDateItem.Write(cXmlWriter);
                cXmlWriter.WriteEndElement();

                cXmlWriter.WriteStartElement(XML_ELEMENT_RIGHT_ITEM);
                m_cRightDateItem.Write(cXmlWriter);
                cXmlWriter.WriteEndElement();
            }
            cXmlWriter.WriteEndElement();
        }
        #endregion XML入出力

        #region デバッグ用コード
        //--------------------------------------------------------------------------
        /// <summary>
        /// デバッグ用コード
        /// </summary>
        /// <param name="debugString">デバッグ用文字列</param>
        //--------------------------------------------------------------------------
        override public void Debug_TestMethod(StringBuilder debugString)
        {
            // Runs a fixed sequence of cases on this instance and changes fields between them, so
            // each case builds on the settings left by earlier ones. A mismatch appends one line
            // to debugString.
            debugString.AppendLine();
            debugString.Append(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
            debugString.AppendLine();

            //テストの都合上ここで設定。
            m_eDateCalculationType = SCDefine.EDateCalculationType.BOTH;

            CExecuteInfo cExecuteInfo = SCProcessing.Debug_GetCExecuteInfo();

            // Both sides read the passed value, so the same date on each side is expected to give
            // 0, or 1 with ONE.
            m_cLeftDateItem.ColumunType = SCDefine.EColumnType.MYSELF;
            m_cRightDateItem.ColumunType = SCDefine.EColumnType.MYSELF;
            m_eSameDate = SCDefine.ESameDate.ZERO;
            Prepare(cExecuteInfo);
            Debug_TestMethod(cExecuteInfo, "2012/07/11", "0", debugString);

            m_eSameDate = SCDefine.ESameDate.ONE;
            Prepare(cExecuteInfo);
            Debug_TestMethod(cExecuteInfo, "2012/07/11", "1", debugString);

            // The left item reads created column 0 and the right item reads resource column 0, so
            // the expected results depend on the data from Debug_GetCExecuteInfo.
            m_cLeftDateItem.ColumunType = SCDefine.EColumnType.CREATOR;
            m_cRightDateItem.ColumunType = SCDefine.EColumnType.SOURCE;
            m_cLeftDateItem.ItemIndex = 0;
            m_cRightDateItem.ItemIndex = 0;
            m_eSameDate = SCDefine.ESameDate.ZERO;
            Prepare(cExecuteInfo);
            Debug_TestMethod(cExecuteInfo, "2012/07/11", "0", debugString);

            m_eSameDate = SCDefine.ESameDate.ONE;
            Prepare(cExecuteInfo);
            Debug_TestMethod(cExecuteInfo, "2012/07/11", "1", debugString);

            // With index 10 on both sides, these cases expect the NULL fallback of empty text.
            m_cLeftDateItem.ItemIndex = 10;
            m_cRightDateItem.ItemIndex = 10;
            m_eDisableCalculation = SCDefine.EDisableCalculation.NULL;
            m_eSameDate = SCDefine.ESameDate.ZERO;
            Prepare(cExecuteInfo);
            Debug_TestMethod(cExecuteInfo, "2012/07/11", "", debugString);

            m_eSameDate = SCDefine.ESameDate.ONE;
            Prepare(cExecuteInfo);
            Debug_TestMethod(cExecuteInfo, "2012/07/11", "", debugString);

            m_eDisableCalculation = SCDefine.EDisableCalculation.NULL;
            Prepare(cExecuteInfo);
            Debug_TestMethod(cExecuteInfo, "文字列", "", debugString);

            // A value that is not a date, with the ZERO fallback, is expected to give "0".
            m_eDisableCalculation = SCDefine.EDisableCalculation.ZERO;
            Prepare(cExecuteInfo);
            Debug_TestMethod(cExecuteInfo, "文字列", "0", debugString);

            // From here the left item takes its date from the passed value, while the right item
            // keeps SOURCE from above.
            m_cLeftDateItem.ColumunType = SCDefine.EColumnType.MYSELF;

            // A fixed offset of 1 in each unit turns 2012/07/11 into 2013/07/11, 2012/08/11 and
            // 2012/07/12.
            m_eDateCalculationType = SCDefine.EDateCalculationType.ANOTHER;
            m_eDateCalculationItemType = SCDefine.EDateCalculationItemType.YEAR_MONTH_DAY;
            m_eOperator = SCDefine.EOperator.PLUS;
            m_nValue = 1;
            m_eDateUnitType = SCDefine.EDateUnitType.YEAR;
            Prepare(cExecuteInfo);
            Debug_TestMethod(cExecuteInfo, "2012/07/11", "2013/07/11", debugString);

            m_eDateUnitType = SCDefine.EDateUnitType.MONTH;
            Prepare(cExecuteInfo);
            Debug_TestMethod(cExecuteInfo, "2012/07/11", "2012/08/11", debugString);

            m_eDateUnitType = SCDefine.EDateUnitType.DAY;
            Prepare(cExecuteInfo);
            Debug_TestMethod(cExecuteInfo, "2012/07/11", "2012/07/12", debugString);

            m_eDisableCalculation = SCDefine.EDisableCalculation.NULL;
            Prepare(cExecuteInfo);
            Debug_TestMethod(cExecuteInfo, "文字列", "", debugString);

            m_eDisableCalculation = SCDefine.EDisableCalculation.ZERO;
            Prepare(cExecuteInfo);
            Debug_TestMethod(cExecuteInfo, "文字列", "0", debugString);


            // With the offset negated, each unit lands one year, month or day earlier.
            m_eOperator = SCDefine.EOperator.MINUS;
            m_eDateUnitType = SCDefine.EDateUnitType.YEAR;
            Prepare(cExecuteInfo);
            Debug_TestMethod(cExecuteInfo, "2012/07/11", "2011/07/11", debugString);

            m_eDateUnitType = SCDefine.EDateUnitType.MONTH;
            Prepare(cExecuteInfo);
            Debug_TestMethod(cExecuteInfo, "2012/07/11", "2012/06/11", debugString);

            m_eDateUnitType = SCDefine.EDateUnitType.DAY;
            Prepare(cExecuteInfo);
            Debug_TestMethod(cExecuteInfo, "2012/07/11", "2012/07/10", debugString);

            m_eDisableCalculation = SCDefine.EDisableCalculation.NULL;
            Prepare(cExecuteInfo);
            Debug_TestMethod(cExecuteInfo, "文字列", "", debugString);

            m_eDisableCalculation = SCDefine.EDisableCalculation.ZERO;
            Prepare(cExecuteInfo);
            Debug_TestMethod(cExecuteInfo, "文字列", "0", debugString);

            // The offset now comes from resource column 7 of the test data, and the expected dates
            // imply that column holds 7; for example, 2012/07/11 plus 7 months is 2013/02/11.
            m_eDateCalculationItemType = SCDefine.EDateCalculationItemType.NUMERIC;
            m_cRightDateItem.ItemIndex = 7;
            m_eOperator = SCDefine.EOperator.PLUS;
            m_eDateUnitType = SCDefine.EDateUnitType.YEAR;
            Prepare(cExecuteInfo);
            Debug_TestMethod(cExecuteInfo, "2012/07/11", "2019/07/11", debugString);

            m_eDateUnitType = SCDefine.EDateUnitType.MONTH;
            Prepare(cExecuteInfo);
            Debug_TestMethod(cExecuteInfo, "2012/07/11", "2013/02/11", debugString);

            m_eDateUnitType = SCDefine.EDateUnitType.DAY;
            Prepare(cExecuteInfo);
            Debug_TestMethod(cExecuteInfo, "2012/07/11", "2012/07/18", debugString);

            m_eDisableCalculation = SCDefine.EDisableCalculation.NULL;
            Prepare(cExecuteInfo);
            Debug_TestMethod(cExecuteInfo, "文字列", "", debugString);

            m_eDisableCalculation = SCDefine.EDisableCalculation.ZERO;
            Prepare(cExecuteInfo);
            Debug_TestMethod(cExecuteInfo, "文字列", "0", debugString);


            // Minus 7 months from 2012/07/11 crosses into the previous year, giving 2011/12/11.
            m_eOperator = SCDefine.EOperator.MINUS;
            m_eDateUnitType = SCDefine.EDateUnitType.YEAR;
            Prepare(cExecuteInfo);
            Debug_TestMethod(cExecuteInfo, "2012/07/11", "2005/07/11", debugString);

            m_eDateUnitType = SCDefine.EDateUnitType.MONTH;
            Prepare(cExecuteInfo);
            Debug_TestMethod(cExecuteInfo, "2012/07/11", "2011/12/11", debugString);

            m_eDateUnitType = SCDefine.EDateUnitType.DAY;
            Prepare(cExecuteInfo);
            Debug_TestMethod(cExecuteInfo, "2012/07/11", "2012/07/04", debugString);

            m_eDisableCalculation = SCDefine.EDisableCalculation.NULL;
            Prepare(cExecuteInfo);
            Debug_TestMethod(cExecuteInfo, "文字列", "", debugString);

            m_eDisableCalculation = SCDefine.EDisableCalculation.ZERO;
            Prepare(cExecuteInfo);
            Debug_TestMethod(cExecuteInfo, "文字列", "0", debugString);

            // CDateItem's own tests run last, on an item built from 2012.
            CDateItem cDateItem = new CDateItem(2012);
            cDateItem.Debug_TestMethod(debugString);
        }
        /// <summary>
        /// Runs Processing once and ignores its status. When the result differs from the expected
        /// one, it reports the value, the expected and actual results, and the left column type.
        /// </summary>
        public void Debug_TestMethod(CExecuteInfo cExecuteInfo, string Value, string Answer, StringBuilder debugString)
        {
            string RetValue;
            Processing(cExecuteInfo, Value, out RetValue);
            if (Answer != RetValue)
            {
                debugString.Append(String.Format("Value:{0} 予想結果:{1} 実行結果:{2} ColumunType:{3}", Value, Answer, RetValue, m_cLeftDateItem.ColumunType));
                debugString.AppendLine();
            }
        }
        #endregion デバッグ用コード
    }
}
