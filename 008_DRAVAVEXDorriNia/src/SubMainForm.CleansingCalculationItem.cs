/*
 * Moves processing settings between model objects and the processing-settings tabs of the form,
 * with one group of methods for each processing kind: cleansing, numeric, date and time
 * calculation, division and combining. For each kind, a Set method loads a VCProcessing subclass
 * into the controls and returns false if the object is of another type. A Get method builds a new
 * object from the current control state, and an IsRight…Input method checks the controls and
 * reports a control to focus plus a message. Clear and Update methods reset or refresh that kind's
 * controls, and SetActiveProcessType picks the tab to show for a processing type. Column choices
 * for date and time calculation are held in m_e/m_n fields rather than in controls, so Set, Get
 * and Clear keep those fields and the name text boxes in step.
 */
namespace DRAVAVEX.DorriNia
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// 加工処理の細かい設定と表示、更新を担う
    /// </summary>
    public partial class SubMainForm : Form
    {
        /// <summary>
        /// 選択されている加工処理を加工設定タブにセットする
        /// </summary>
        /// <param name="vCProcessing">
        /// 設定対象となる加工処理のインスタンス
        /// </param>
        /// <returns></returns>
        private bool SetActiveProcessType(VCProcessing vCProcessing)
        {
            // Starts true and only the default branch for an unhandled process type turns it
            // false. The result therefore tells whether a tab exists for the type, not whether the
            // cast or sub-tab choice succeeded.
            bool bHit = true; //正常にセットできたかどうか示すフラグ

            switch (vCProcessing.ProcessType)
            {
                case SCDefine.EProcessType.CLEANSING:
                    {
                        // The first cleansing sub-tab is chosen up front, so any cleansing object
                        // that fails the cast or has a different name lands on index 0.
                        tabProcessing.SelectedIndex = MAIN_TAB_CLEASING;
                        tabCleasing.SelectedIndex = 0;
                        CCleansing cCleansing = vCProcessing as CCleansing;
                        if (null != cCleansing)
                        {
                            // Only an exact match of the processing name with this literal moves
                            // the view to the second cleansing sub-tab.
                            if ("(日付)" == cCleansing.GetProcessingName)
                            {
                                tabCleasing.SelectedIndex = 1;
                            }
                        }
                    }
                    break;
                // The three calculation types share the calculation main tab and differ only in
                // the sub-tab chosen.
                case SCDefine.EProcessType.NUMERIC_CALCULATION:
                    tabProcessing.SelectedIndex = MAIN_TAB_CALCULATION;
                    tabCalculation.SelectedIndex = SUB_CAL_TAB_NUM;
                    break;
                case SCDefine.EProcessType.DATE_CALCULATION:
                    tabProcessing.SelectedIndex = MAIN_TAB_CALCULATION;
                    tabCalculation.SelectedIndex = SUB_CAL_TAB_DATE;
                    break;
                case SCDefine.EProcessType.TIME_CALCULATION:
                    tabProcessing.SelectedIndex = MAIN_TAB_CALCULATION;
                    tabCalculation.SelectedIndex = SUB_CAL_TAB_TIME;
                    break;
                // Quote and combine share the item-operation main tab; quote maps to the division
                // sub-tab.
                case SCDefine.EProcessType.QUOTE:
                    tabProcessing.SelectedIndex = MAIN_TAB_ITEM;
                    tabItemOperate.SelectedIndex = SUB_ITEM_TAB_DIVID;
                    break;
                case SCDefine.EProcessType.COMBINE:
                    tabProcessing.SelectedIndex = MAIN_TAB_ITEM;
                    tabItemOperate.SelectedIndex = SUB_ITEM_TAB_COMBINE;
                    break;
                // Each of the remaining types has a single main tab and no sub-tab to choose.
                case SCDefine.EProcessType.ASSIST:
                    tabProcessing.SelectedIndex = MAIN_TAB_ASSIST;
                    break;
                case SCDefine.EProcessType.RANK:
                    tabProcessing.SelectedIndex = MAIN_TAB_RANKING;
                    break;
                case SCDefine.EProcessType.PERIOD:
                    tabProcessing.SelectedIndex = MAIN_TAB_PERIOD;
                    break;
                case SCDefine.EProcessType.REPLACE:
                    tabProcessing.SelectedIndex = MAIN_TAB_REPLACE;
                    break;
                default:
                    bHit = false;
                    break;
            }
            return bHit;
        }

        /// <summary>
        /// 整序設定のセット
        /// </summary>
        /// <param name="vCProcessing">
        /// 設定対象となる整序設定のインスタンス
        /// </param>
        /// <returns>
        /// セットが正常に行われたかどうか示すフラグ
        /// </returns>
        private bool SetCleansing(VCProcessing vCProcessing)
        {
            // Stays false when the object is not a CCleansing, and in that case no control is
            // touched.
            bool bHit = false; //正常にセットできたかどうか示すフラグ
            CCleansing cCleansing = vCProcessing as CCleansing;
            if (null != cCleansing)
            {
                // Each assignment goes through a form property whose setter writes into the
                // matching group of controls.
                this.AdjustExpress = cCleansing.AdjustExpress;
                this.InvalidData = cCleansing.InvalidData;
                this.AdjustDigit = cCleansing.AdjustDigit;
                this.ConvertDate = cCleansing.ConvertDate;

                bHit = true;
            }

            return bHit;
        }

        /// <summary>
        /// 整序設定のインスタンスを取得
        /// </summary>
        /// <returns>整序設定のインスタンス</returns>
        private VCProcessing GetCleansing()
        {
            // A new object is built on every call, so the result shares no instance with an object
            // earlier loaded by SetCleansing.
            CCleansing cCleansing = new CCleansing();

            cCleansing.AdjustExpress = this.AdjustExpress;
            cCleansing.InvalidData = this.InvalidData;
            cCleansing.AdjustDigit = this.AdjustDigit;
            cCleansing.ConvertDate = this.ConvertDate;

            return cCleansing;
        }

        /// <summary>
        /// 桁揃え設定取得・設定プロパティ
        /// </summary>
        private CAdjustExpress AdjustExpress
        {
            get
            {
                // Each combo box index is turned into its enum value through an SCExtend
                // converter, and the setter uses ToComboBoxIndex for the reverse. Both directions
                // must agree for a load-then-save round trip to keep the values.
                CAdjustExpress cAdjustExpress = new CAdjustExpress();
                cAdjustExpress.Trim = SCExtend.ToTrim(cbTrim.SelectedIndex);
                cAdjustExpress.CharConvert = SCExtend.ToCharConvert(cbCharConvert.SelectedIndex);
                cAdjustExpress.AngularJapaneseConvert = SCExtend.ToAngularJapaneseConvert(cbAjConvert.SelectedIndex);
                cAdjustExpress.LetterConvert = SCExtend.ToLetterConvert(cbLetterConvert.SelectedIndex);

                return cAdjustExpress;
            }
            set
            {
                // Writes the index for each enum value back into its combo box; the four
                // assignments do not depend on each other's order.
                cbTrim.SelectedIndex = SCExtend.ToComboBoxIndex(value.Trim);
                cbCharConvert.SelectedIndex = SCExtend.ToComboBoxIndex(value.CharConvert);
                cbAjConvert.SelectedIndex = SCExtend.ToComboBoxIndex(value.AngularJapaneseConvert);
                cbLetterConvert.SelectedIndex = SCExtend.ToComboBoxIndex(value.LetterConvert);
            }
        }

        /// <summary>
        /// 無効データの整序設定取得・設定プロパティ
        /// </summary>
        private CInvalidData InvalidData
        {
            get
            {
                CInvalidData cInvalidData = new CInvalidData();
                // NONE is the result when none of the three radio buttons is checked.
                cInvalidData.InvalidData = SCDefine.EInvalidData.NONE;
 
                if (rbInvaldDataNone.Checked)
                {
                    cInvalidData.InvalidData = SCDefine.EInvalidData.NONE;
                }
                else if (rbInvaldDataNull.Checked)
                {
                    cInvalidData.InvalidData = SCDefine.EInvalidData.NULL;
                }
                else if (rbInvaldDataSpecifyString.Checked)
                {
                    cInvalidData.InvalidData = SCDefine.EInvalidData.SPECIFY;
                    // The text box is read only for the SPECIFY choice; with the other choices
                    // InvalidString keeps the default that CInvalidData gives it.
                    cInvalidData.InvalidString = tbSpecifyString.Text;
                }

                return cInvalidData;
            }
            set
            {
                // An unrecognised value leaves the radio buttons as they were. The text box is
                // written only for SPECIFY, so for NONE or NULL it keeps any earlier text.
                switch(value.InvalidData)
                {
                    case SCDefine.EInvalidData.NONE :
                        rbInvaldDataNone.Checked = true;
                        break;
                    case SCDefine.EInvalidData.NULL :
                        rbInvaldDataNull.Checked = true;
                        break;
                    case SCDefine.EInvalidData.SPECIFY :
                        rbInvaldDataSpecifyString.Checked = true;
                        tbSpecifyString.Text = value.InvalidString;
                        break;
                    default :
                        break;
                }
            }
        }

        /// <summary>
        /// 桁数補正設定取得・設定プロパティ
        /// </summary>
        private CAdjustDigit AdjustDigit
        {
            get
            {
                CAdjustDigit cAdjustDigit = new CAdjustDigit();

                // Digit count and insert position are read whether or not adjustment is enabled,
                // so they are saved even while the check box is off.
                cAdjustDigit.AdjustDigit = cbInsertCharAdjustDigit.Checked;
                // NumericUpDown.Value is a decimal, and the cast drops any fractional part; for
                // example, 12.0 becomes 12.
                cAdjustDigit.DigitNumber = (int)nudInsertCharDigit.Value;
                cAdjustDigit.InsertPosition = SCExtend.ToInsertPosition(cbInsertCharAddPosition.SelectedIndex);
                // ZERO is what gets stored when adjustment is disabled, whichever insert-character
                // radio button is checked.
                cAdjustDigit.InsertChar = SCDefine.EInsertChar.ZERO;

                if (cAdjustDigit.AdjustDigit)
                {
                    if (rbInsertCharZero.Checked)
                    {
                        cAdjustDigit.InsertChar = SCDefine.EInsertChar.ZERO;
                    }
                    else if (rbInsertCharSpace.Checked)
                    {
                        cAdjustDigit.InsertChar = SCDefine.EInsertChar.SPACE;
                    }
                    else if (rbInsertCharSpecifyChar.Checked)
                    {
                        cAdjustDigit.InsertChar = SCDefine.EInsertChar.SPECIFY;
                        // Only the first character of the text is kept; for example, "ab" stores
                        // 'a'. With empty text DigitInsert is left unset. IsRightCleansingInput
                        // rejects both of these inputs.
                        if (!string.IsNullOrEmpty(tbInsertCharSpecifyChar.Text))
                        {
                            cAdjustDigit.DigitInsert = tbInsertCharSpecifyChar.Text[0];
                        }
                    }
                }

                return cAdjustDigit;
            }
            set
            {
                cbInsertCharAdjustDigit.Checked = value.AdjustDigit;
                // Digit counts outside 1 to 256, such as 0 or 300, load as 1 instead of being
                // written to the control as they are.
                if ((1 <= value.DigitNumber) && (value.DigitNumber <= 256))
                {
                    nudInsertCharDigit.Value = value.DigitNumber;
                }
                else
                {
                    nudInsertCharDigit.Value = 1;
                }
                cbInsertCharAddPosition.SelectedIndex = SCExtend.ToComboBoxIndex(value.InsertPosition);

                switch (value.InsertChar)
                {
                    case SCDefine.EInsertChar.ZERO:
                        rbInsertCharZero.Checked = true;
                        break;
                    case SCDefine.EInsertChar.SPACE:
                        rbInsertCharSpace.Checked = true;
                        break;
                    case SCDefine.EInsertChar.SPECIFY:
                        rbInsertCharSpecifyChar.Checked = true;
                        // The single stored character becomes a one-character string in the text
                        // box.
                        tbInsertCharSpecifyChar.Text = value.DigitInsert.ToString();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 日付変換設定取得・設定プロパティ
        /// </summary>
        private CConvertDate ConvertDate
        {
            get
            {
                CConvertDate cConvertDate = new CConvertDate();

                cConvertDate.IsConvertDate = cbChangeDate.Checked;
                // The base date refers to the item itself; the getter reads no column choice for
                // it.
                cConvertDate.DateItem.ColumunType = SCDefine.EColumnType.MYSELF;
                // Indices 0 to 21 are stored as a numeric date format, with the index cast
                // straight to EDateType. Any other index is kept as a raw ComboBoxIndex with DATE
                // data type. For example, index 5 gives NUMERIC with EDateType value 5, and index
                // 22 gives DATE with ComboBoxIndex 22. An index of -1 (no selection) also takes
                // the DATE branch.
                if ((0 <= cbBaseDate.SelectedIndex) && (cbBaseDate.SelectedIndex <= 21))
                {
                    cConvertDate.DateItem.DataType = CDateItem.EDataType.NUMERIC;
                    cConvertDate.DateItem.NumericType = (SCDefine.EDateType)cbBaseDate.SelectedIndex;
                }
                else
                {
                    cConvertDate.DateItem.DataType = CDateItem.EDataType.DATE;
                    cConvertDate.DateItem.ComboBoxIndex = cbBaseDate.SelectedIndex;
                }

                // The target format index is cast to EDateType with no range check, so the combo
                // box items must follow the enum order.
                cConvertDate.ConvertDateType = (SCDefine.EDateType)cbChageDate.SelectedIndex;

                // SLASH is the result when none of the separator radio buttons is checked.
                cConvertDate.AddDateSeparator = SCDefine.EAddDateSeparator.SLASH;
                if (rbChangeDateSlash.Checked)
                {
                    cConvertDate.AddDateSeparator = SCDefine.EAddDateSeparator.SLASH;
                }
                else if (rbChangeDateYMD.Checked)
                {
                    cConvertDate.AddDateSeparator = SCDefine.EAddDateSeparator.YMD;
                }
                else if (rbChangeDateNone.Checked)
                {
                    cConvertDate.AddDateSeparator = SCDefine.EAddDateSeparator.NONE;
                }

                return cConvertDate;
            }
            set
            {
                cbChangeDate.Checked = value.IsConvertDate;
                // Both branches restore the same combo box from different fields, matching the
                // getter's split at index 21. An unknown data type leaves the selection unchanged.
                switch (value.DateItem.DataType)
                {
                    case CDateItem.EDataType.NUMERIC:
                        cbBaseDate.SelectedIndex = (int)value.DateItem.NumericType;
                        break;
                    case CDateItem.EDataType.DATE:
                        cbBaseDate.SelectedIndex = value.DateItem.ComboBoxIndex;
                        break;
                    default:
                        break;
                }

                // Reverses the getter's cast: the enum value is used directly as the combo box
                // index.
                cbChageDate.SelectedIndex = (int)value.ConvertDateType;

                // There is no default branch, so an unrecognised separator leaves the radio
                // buttons unchanged.
                switch (value.AddDateSeparator)
                {
                    case SCDefine.EAddDateSeparator.SLASH:
                        rbChangeDateSlash.Checked = true;
                        break;
                    case SCDefine.EAddDateSeparator.YMD:
                        rbChangeDateYMD.Checked = true;
                        break;
                    case SCDefine.EAddDateSeparator.NONE :
                        rbChangeDateNone.Checked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// 整序設定に対する入力チェック
        /// </summary>
        private bool IsRightCleansingInput(out Control cControl, out string ErrorMessage)
        {
            // Only the first failing check is reported, because the two checks are joined by else
            // if. The digit check runs only when the invalid-data check passes.
            bool bRet = true;
            cControl = null;
            ErrorMessage = string.Empty;

            // An empty invalid-data string is rejected only while the specify-string option is
            // selected.
            if ( rbInvaldDataSpecifyString.Checked &&
                 string.IsNullOrEmpty(tbSpecifyString.Text) )
            {
                ErrorMessage = "無効データとする特定文字列を入力してください。";
                cControl = tbSpecifyString;
                bRet = false;
            }
            else if ( cbInsertCharAdjustDigit.Checked && 
                      rbInsertCharSpecifyChar.Checked )
            {
                // The focus target is set before the inner checks, so it is returned as
                // tbInsertCharSpecifyChar even when both inner checks pass and the result is true.
                cControl = tbInsertCharSpecifyChar;
                if ( string.IsNullOrEmpty(tbInsertCharSpecifyChar.Text) )
                {
                    ErrorMessage = "任意の文字を入力してください。";
                    bRet = false;
                }
                else if ( 1 != System.Text.Encoding.GetEncoding(932).GetByteCount(tbInsertCharSpecifyChar.Text) )
                {
                    ErrorMessage = "任意の文字の設定が正しくありません。\r\n半角1文字を指定してください。";
                    bRet = false;
                }
            }

            return bRet;
        }

        /// <summary>
        /// 整序処理の設定部の初期化
        /// </summary>
        private void CleansingClear()
        {
            // Resets all four groups that the getters above read: the four conversion combo boxes,
            // invalid data, digit adjustment and date conversion.
            cbTrim.SelectedIndex = 0;
            cbCharConvert.SelectedIndex = 0;
            cbAjConvert.SelectedIndex = 0;
            cbLetterConvert.SelectedIndex = 0;
            rbInvaldDataNone.Checked = true;
            tbSpecifyString.Text = string.Empty;
            cbInsertCharAdjustDigit.Checked = false;
            nudInsertCharDigit.Value = 1;
            cbInsertCharAddPosition.SelectedIndex = 0;
            rbInsertCharZero.Checked = true;
            tbInsertCharSpecifyChar.Text = string.Empty;
            cbChangeDate.Checked = false;
            cbBaseDate.SelectedIndex = 0;
            cbChageDate.SelectedIndex = 0;
            rbChangeDateSlash.Checked = true;

            // Called last so that it sees the reset control values.
            this.SetCleasingControlState();
        }

        /// <summary>
        /// 整序処理によって変化しうる部分の更新
        /// </summary>
        private void CleansingUpdate()
        {
            //現在表示されている情報に影響を与えない
        }

        /// <summary>
        /// 数値計算設定のセット
        /// </summary>
        /// <param name="vCProcessing">
        /// 設定対象となる数値計算設定のインスタンス
        /// </param>
        /// <returns>
        /// セットが正常に行われたかどうか示すフラグ
        /// </returns>
        private bool SetNumericCalculation(VCProcessing vCProcessing)
        {
            // Stays false when the object is not a CNumericCalculation, and the controls are then
            // left untouched.
            bool bHit = false; //正常にセットできたかどうか示すフラグ
            CNumericCalculation cNumericCalculation = vCProcessing as CNumericCalculation;
            if (null != cNumericCalculation)
            {
                tbNumericCalculation.Text = cNumericCalculation.CalculationFormula;

                // Only NULL and ZERO are handled; any other value leaves the radio buttons as they
                // were.
                switch (cNumericCalculation.DisableCalculation)
                {
                    case SCDefine.EDisableCalculation.NULL:
                        rbNumericNull.Checked = true;
                        break;
                    case SCDefine.EDisableCalculation.ZERO:
                        rbNumericZero.Checked = true;
                        break;
                }
                bHit = true;
            }

            return bHit;
        }

        /// <summary>
        /// 数値計算設定のインスタンスを取得
        /// </summary>
        /// <returns>数値計算設定のインスタンス</returns>
        private VCProcessing GetNumericCalculation()
        {
            CNumericCalculation cNumericCalculation = new CNumericCalculation();

            cNumericCalculation.CalculationFormula = tbNumericCalculation.Text;

            // If neither radio button is checked, DisableCalculation keeps the default that
            // CNumericCalculation gives it.
            if (rbNumericNull.Checked)
            {
                cNumericCalculation.DisableCalculation = SCDefine.EDisableCalculation.NULL;
            }
            else if (rbNumericZero.Checked)
            {
                cNumericCalculation.DisableCalculation = SCDefine.EDisableCalculation.ZERO;
            }

            return cNumericCalculation;
        }

        /// <summary>
        /// 数値計算設定に対する入力チェック
        /// </summary>
        private bool IsRightNumericCalculationInput(out Control cControl, out string ErrorMessage)
        {
            bool bRet = true;
            cControl = null;
            ErrorMessage = string.Empty;

            // The formula text box is returned as the focus target for every outcome, including
            // success.
            cControl = tbNumericCalculation;
            if (string.IsNullOrEmpty(tbNumericCalculation.Text))
            {
                ErrorMessage = "計算式を入力してください。";
                bRet = false;
            }
            else
            {
                // The checks stop at the first failure: empty text first, then whole-form syntax
                // through CCalculation.CheckWholeForm, then parsing with a throwaway CCalculation
                // instance.
                if (!CCalculation.CheckWholeForm(tbNumericCalculation.Text))
                {
                    ErrorMessage = "計算式の設定が正しくありません。\r\n設定内容を確認してください。";
                    bRet = false;
                }
                else
                {
                    CCalculation cCalcForCheck = new CCalculation();
                    if (SCProcessing.ERetValue.SUCCESS != cCalcForCheck.MethodAnalysis(tbNumericCalculation.Text))
                    {
                        //項目番号が数字でない、マイナスにするのに使用できない文字が入っているなどのエラー時
                        ErrorMessage = "計算式の設定が正しくありません。\r\n設定内容を確認してください。";
                        bRet = false;
                    }
                    else if (!cCalcForCheck.IsWithinSoureAndCreateColumn((int)m_cSourceDataMngr.ColumnCount, m_nCurrentCreateIndex, m_cColumnData.ProcessingCount))
                    {
                        //項目番号が存在しないものであった場合
                        ErrorMessage = "計算式の設定が正しくありません。\r\n設定内容を確認してください。";
                        bRet = false;
                    }
                    else if (SCDefine.LIMIT_IF_METHOD_COUNT < cCalcForCheck.IfMethodCount)
                    {
                        ErrorMessage = "設定可能なIF関数の上限(10個)を超えています。";
                        bRet = false;
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// 数値計算の設定部の初期化
        /// </summary>
        private void NumericCalculationClear()
        {
            // Also clears tbShowItemNameOfNumeric, which GetNumericCalculation does not read.
            tbNumericCalculation.Text = string.Empty;
            tbShowItemNameOfNumeric.Text = string.Empty;
            rbNumericNull.Checked = true;
        }

        /// <summary>
        /// 数値計算によって変化しうる部分の更新
        /// </summary>
        private void NumericCalculationUpdate()
        {
            //登録された新規項目名が選択項目に影響を与えるので更新する
            this.UpdateSourceAndCreateItemNameListView(ref lvSelectColumn, true);
        }

        /// <summary>
        /// 日付計算設定のセット
        /// </summary>
        /// <param name="vCProcessing">
        /// 設定対象となる日付計算設定のインスタンス
        /// </param>
        /// <returns>
        /// セットが正常に行われたかどうか示すフラグ
        /// </returns>
        private bool SetDateCalculation(VCProcessing vCProcessing)
        {
            bool bHit = false; //正常にセットできたかどうか示すフラグ
            CDateCalculation cDateCalculation = vCProcessing as CDateCalculation;
            if (null != cDateCalculation)
            {
                // Column type and index are held in fields because the text box shows only the
                // name resolved by GetTargetColumnName. GetDateCalculation reads the fields, not
                // the text.
                m_eLeftDateItemType = cDateCalculation.LeftDateItem.ColumunType;
                m_nLeftDateItemIndex = cDateCalculation.LeftDateItem.ItemIndex;
                tbDateItemA.Text = this.GetTargetColumnName(new SCDefine.CColumnInfo(m_eLeftDateItemType, m_nLeftDateItemIndex));
                // For a DATE item the format combo box keeps its current selection; only a numeric
                // item restores the format from NumericType.
                if (CDateItem.EDataType.DATE == cDateCalculation.LeftDateItem.DataType)
                {
                    rbItemADate.Checked = true;
                }
                else
                {
                    rbItemANumeric.Checked = true;
                    cbItemADateFormat.SelectedIndex = (int)cDateCalculation.LeftDateItem.NumericType;
                }

                // The right item is loaded in the same way as the left one.
                m_eRightDateItemType = cDateCalculation.RightDateItem.ColumunType;
                m_nRightDateItemIndex = cDateCalculation.RightDateItem.ItemIndex;
                tbDateItemB.Text = this.GetTargetColumnName(new SCDefine.CColumnInfo(m_eRightDateItemType, m_nRightDateItemIndex));
                if (CDateItem.EDataType.DATE == cDateCalculation.RightDateItem.DataType)
                {
                    rbItemBDate.Checked = true;
                }
                else
                {
                    rbItemBNumeric.Checked = true;
                    cbItemBDateFormat.SelectedIndex = (int)cDateCalculation.RightDateItem.NumericType;
                }

                cbOperator.SelectedIndex = (int)cDateCalculation.Operator;

                switch (cDateCalculation.DateCalculationType)
                {
                    case SCDefine.EDateCalculationType.BOTH:
                        rbBothDateItem.Checked = true;
                        break;
                    case SCDefine.EDateCalculationType.ANOTHER:
                        {
                            rbAnotherDateItem.Checked = true;
                            tbDateItemB.Text = this.GetTargetColumnName(new SCDefine.CColumnInfo(m_eRightDateItemType, m_nRightDateItemIndex));
                            // With ANOTHER and a NUMERIC item type, the saved right item holds the
                            // numeric-value column, so it is copied into the numeric-item fields.
                            // GetDateCalculation does the reverse in its ANOTHER and NUMERIC
                            // check.
                            if (SCDefine.EDateCalculationItemType.NUMERIC == cDateCalculation.DateCalculationItemType)
                            {
                                m_eRightDateNumericItemType = m_eRightDateItemType;
                                m_nRightDateNumericItemIndex = m_nRightDateItemIndex;
                                tbSelectNumericValue.Text = this.GetTargetColumnName(new SCDefine.CColumnInfo(m_eRightDateNumericItemType, m_nRightDateNumericItemIndex));
                            }
                        }
                        break;
                }

                // Both enum values are used directly as combo box indices, so the item order of
                // each combo box must match its enum.
                cbDateSelectType.SelectedIndex = (int)cDateCalculation.DateCalculationItemType;
                cbSelectInputValue.SelectedIndex = (int)cDateCalculation.DateUnitType;

                // A value outside the control's Minimum to Maximum range falls back to Minimum,
                // because NumericUpDown throws ArgumentOutOfRangeException for an out-of-range
                // Value.
                if ((nudSelectInputValue.Maximum >= cDateCalculation.DateCalculationValue) && (nudSelectInputValue.Minimum <= cDateCalculation.DateCalculationValue))
                {
                    nudSelectInputValue.Value = cDateCalculation.DateCalculationValue;
                }
                else
                {
                    nudSelectInputValue.Value =nudSelectInputValue.Minimum;
                }


                // Only the listed enum values are handled, here and in the next switch; others
                // leave the radio buttons unchanged.
                switch (cDateCalculation.SameDate)
                {
                    case SCDefine.ESameDate.ZERO:
                        rbSameDateZero.Checked = true;
                        break;
                    case SCDefine.ESameDate.ONE:
                        rbSameDateOne.Checked = true;
                        break;
                }

                switch (cDateCalculation.DisableCalculation)
                {
                    case SCDefine.EDisableCalculation.NULL:
                        rbDateNull.Checked = true;
                        break;
                    case SCDefine.EDisableCalculation.ZERO:
                        rbDateZero.Checked = true;
                        break;
                }

                bHit = true;
            }

            return bHit;
        }

        /// <summary>
        /// 日付計算設定のインスタンスを取得
        /// </summary>
        /// <returns>日付計算設定のインスタンス</returns>
        private VCProcessing GetDateCalculation()
        {
            CDateCalculation cDateCalculation = new CDateCalculation();

            // The column choice comes from the fields, not from the text boxes, which only show
            // the resolved names.
            cDateCalculation.LeftDateItem.ColumunType = m_eLeftDateItemType;
            cDateCalculation.LeftDateItem.ItemIndex = m_nLeftDateItemIndex;
            // When neither radio button is checked, DataType keeps the CDateItem default. The
            // format index is read only for a numeric item.
            if (rbItemADate.Checked)
            {
                cDateCalculation.LeftDateItem.DataType = CDateItem.EDataType.DATE;
            }
            else if (rbItemANumeric.Checked)
            {
                cDateCalculation.LeftDateItem.DataType = CDateItem.EDataType.NUMERIC;
                cDateCalculation.LeftDateItem.NumericType = (SCDefine.EDateType)cbItemADateFormat.SelectedIndex;
            }

            cDateCalculation.RightDateItem.ColumunType = m_eRightDateItemType;
            cDateCalculation.RightDateItem.ItemIndex = m_nRightDateItemIndex;
            if (rbItemBDate.Checked)
            {
                cDateCalculation.RightDateItem.DataType = CDateItem.EDataType.DATE;
            }
            else if (rbItemBNumeric.Checked)
            {
                cDateCalculation.RightDateItem.DataType = CDateItem.EDataType.NUMERIC;
                cDateCalculation.RightDateItem.NumericType = (SCDefine.EDateType)cbItemBDateFormat.SelectedIndex;
            }

            cDateCalculation.Operator = (SCDefine.EOperator)cbOperator.SelectedIndex;

            // ANOTHER is the result unless rbBothDateItem is checked.
            cDateCalculation.DateCalculationType = SCDefine.EDateCalculationType.ANOTHER;
            if (rbBothDateItem.Checked)
            {
                cDateCalculation.DateCalculationType = SCDefine.EDateCalculationType.BOTH;
            }

            cDateCalculation.DateCalculationItemType = (SCDefine.EDateCalculationItemType)cbDateSelectType.SelectedIndex;
            cDateCalculation.DateUnitType = (SCDefine.EDateUnitType)cbSelectInputValue.SelectedIndex;
            cDateCalculation.DateCalculationValue = (int)nudSelectInputValue.Value;

            // In this case the right item is overwritten with the numeric-value column, replacing
            // the column set above. For example, with right item column 3 and numeric-value column
            // 7, column 7 is saved, and SetDateCalculation later copies it into both sets of
            // fields.
            if ((SCDefine.EDateCalculationType.ANOTHER == cDateCalculation.DateCalculationType) &&
                (SCDefine.EDateCalculationItemType.NUMERIC == cDateCalculation.DateCalculationItemType))
            {
                cDateCalculation.RightDateItem.ColumunType = m_eRightDateNumericItemType;
                cDateCalculation.RightDateItem.ItemIndex = m_nRightDateNumericItemIndex;
            }

            // If neither same-date radio button is checked, SameDate keeps the CDateCalculation
            // default; the same holds for DisableCalculation below.
            if (rbSameDateZero.Checked)
            {
                cDateCalculation.SameDate = SCDefine.ESameDate.ZERO;
            }
            else if (rbSameDateOne.Checked)
            {
                cDateCalculation.SameDate = SCDefine.ESameDate.ONE;
            }

            if (rbDateNull.Checked)
            {
                cDateCalculation.DisableCalculation = SCDefine.EDisableCalculation.NULL;
            }
            else if (rbDateZero.Checked)
            {
                cDateCalculation.DisableCalculation = SCDefine.EDisableCalculation.ZERO;
            }

            return cDateCalculation;
        }

        /// <summary>
        /// 日付計算設定に対する入力チェック
        /// </summary>
        private bool IsRightDateCalculationInput(out Control cControl, out string ErrorMessage)
        {
            bool bRet = true;
            cControl = null;
            // The message is set up front and left in place even on success, so only the return
            // value tells whether the input passed.
            ErrorMessage = "加工対象の項目を選択してください。";

            // The checks are not chained with else, so when several fields are empty the last
            // failing one decides cControl. For example, with items A and B both empty under the
            // both-items option, tbDateItemB is returned.
            if (string.IsNullOrEmpty(tbDateItemA.Text))
            {
                cControl = tbDateItemA;
                bRet = false;

            }

            if (rbAnotherDateItem.Checked)
            {
                // Under the other-value option, a numeric column name is required only when the
                // selection type is not index 0.
                if (0 != cbDateSelectType.SelectedIndex)
                {
                    if (string.IsNullOrEmpty(tbSelectNumericValue.Text))
                    {
                        cControl = tbSelectNumericValue;
                        bRet = false;
                    }
                }
            }
            else
            {
                if (string.IsNullOrEmpty(tbDateItemB.Text))
                {
                    cControl = tbDateItemB;
                    bRet = false;
                }
            }

            return bRet;
        }

        /// <summary>
        /// 日付計算の設定部の初期化
        /// </summary>
        private void DateCalculationClear()
        {
            // Fields and name text boxes are cleared together, so the empty text boxes that
            // IsRightDateCalculationInput checks agree with the NONE column fields.
            m_eLeftDateItemType = SCDefine.EColumnType.NONE;
            m_nLeftDateItemIndex = 0;
            m_eRightDateItemType = SCDefine.EColumnType.NONE;
            m_nRightDateItemIndex = 0;
            tbDateItemA.Text = string.Empty;
            rbItemADate.Checked = true;
            cbItemADateFormat.SelectedIndex = 0;
            tbDateItemB.Text = string.Empty;
            rbItemBDate.Checked = true;
            cbItemBDateFormat.SelectedIndex = 0;
            cbOperator.SelectedIndex = 0;
            rbBothDateItem.Checked =true;
            cbDateSelectType.SelectedIndex = 0;
            cbSelectInputValue.SelectedIndex = 0;
            nudSelectInputValue.Value = 1;
            tbSelectNumericValue.Text = string.Empty;
            m_eRightDateNumericItemType = SCDefine.EColumnType.NONE;
            m_nRightDateNumericItemIndex = 0;
            rbSameDateZero.Checked = true;
            rbDateNull.Checked = true;

            // Called last so that it works on the reset values.
            this.SetDateCalculationControlState();
        }

        /// <summary>
        /// 日付計算によって変化しうる部分の更新
        /// </summary>
        private void DateCalculationUpdate()
        {
            //現在表示している部分に影響を及ぼす部分が無いので処理無し
        }

        /// <summary>
        /// 時刻計算設定のセット
        /// </summary>
        /// <param name="vCProcessing">
        /// 設定対象となる時刻計算設定のインスタンス
        /// </param>
        /// <returns>
        /// セットが正常に行われたかどうか示すフラグ
        /// </returns>
        private bool SetTimeCalculation(VCProcessing vCProcessing)
        {
            bool bHit = false; //正常にセットできたかどうか示すフラグ
            CTimeCalculation cTimeCalculation = vCProcessing as CTimeCalculation;
            if (null != cTimeCalculation)
            {
                // Time items are held in fields like the date items; the text boxes show only the
                // resolved names.
                m_eLeftTimeItemType = cTimeCalculation.LeftTimeItem.ColumunType;
                m_nLeftTimeItemIndex = cTimeCalculation.LeftTimeItem.ItemIndex;
                tbTimeItemA.Text = this.GetTargetColumnName(new SCDefine.CColumnInfo(m_eLeftTimeItemType, m_nLeftTimeItemIndex));

                m_eRightTimeItemType = cTimeCalculation.RightTimeItem.ColumunType;
                m_nRightTimeItemIndex = cTimeCalculation.RightTimeItem.ItemIndex;
                tbTimeItemB.Text = this.GetTargetColumnName(new SCDefine.CColumnInfo(m_eRightTimeItemType, m_nRightTimeItemIndex));

                // Format values outside the four listed leave the radio buttons as they were.
                switch (cTimeCalculation.TimeFormat)
                {
                    case SCDefine.ETimeFormat.TIME:
                        rbTimeFormat.Checked = true;
                        break;
                    case SCDefine.ETimeFormat.HOUR:
                        rbHourFormat.Checked = true;
                        break;
                    case SCDefine.ETimeFormat.MINUTE:
                        rbMinuteFormat.Checked = true;
                        break;
                    case SCDefine.ETimeFormat.SECOND:
                        rbSecondFormat.Checked = true;
                        break;
                }

                switch (cTimeCalculation.DisableCalculation)
                {
                    case SCDefine.EDisableCalculation.NULL:
                        rbTimeNull.Checked = true;
                        break;
                    case SCDefine.EDisableCalculation.ZERO:
                        rbTimeZero.Checked = true;
                        break;
                }

                bHit = true;
            }

            return bHit;
        }

        /// <summary>
        /// 時刻計算設定のインスタンスを取得
        /// </summary>
        /// <returns>時刻計算設定のインスタンス</returns>
        private VCProcessing GetTimeCalculation()
        {
            CTimeCalculation cTimeCalculation = new CTimeCalculation();

            cTimeCalculation.LeftTimeItem.ColumunType = m_eLeftTimeItemType;
            cTimeCalculation.LeftTimeItem.ItemIndex = m_nLeftTimeItemIndex;

            cTimeCalculation.RightTimeItem.ColumunType = m_eRightTimeItemType;
            cTimeCalculation.RightTimeItem.ItemIndex = m_nRightTimeItemIndex;

            // When none of the four format radio buttons is checked, TimeFormat keeps the
            // CTimeCalculation default.
            if (rbTimeFormat.Checked)
            {
                cTimeCalculation.TimeFormat = SCDefine.ETimeFormat.TIME;
            }
            else if (rbHourFormat.Checked)
            {
                cTimeCalculation.TimeFormat = SCDefine.ETimeFormat.HOUR;
            }
            else if (rbMinuteFormat.Checked)
            {
                cTimeCalculation.TimeFormat = SCDefine.ETimeFormat.MINUTE;
            }
            else if (rbSecondFormat.Checked)
            {
                cTimeCalculation.TimeFormat = SCDefine.ETimeFormat.SECOND;
            }

            if (rbTimeNull.Checked)
            {
                cTimeCalculation.DisableCalculation = SCDefine.EDisableCalculation.NULL;
            }
            else if (rbTimeZero.Checked)
            {
                cTimeCalculation.DisableCalculation = SCDefine.EDisableCalculation.ZERO;
            }

            return cTimeCalculation;
        }

        /// <summary>
        /// 時刻計算設定に対する入力チェック
        /// </summary>
        private bool IsRightTimeCalculationInput(out Control cControl, out string ErrorMessage)
        {
            bool bRet = true;
            cControl = null;
            // Both checks share one message. Because of the else if, item A is reported when both
            // items are empty.
            ErrorMessage = "加工対象の項目を選択してください。";

            if (string.IsNullOrEmpty(tbTimeItemA.Text))
            {
                cControl = tbTimeItemA;
                bRet = false;

            }
            else if (string.IsNullOrEmpty(tbTimeItemB.Text))
            {
                cControl = tbTimeItemB;
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// 時刻計算の設定部の初期化
        /// </summary>
        private void TimeCalculationClear()
        {
            m_eLeftTimeItemType = SCDefine.EColumnType.NONE;
            m_nLeftTimeItemIndex = 0;
            m_eRightTimeItemType = SCDefine.EColumnType.NONE;
            m_nRightTimeItemIndex = 0;
            tbTimeItemA.Text = string.Empty;
            tbTimeItemB.Text = string.Empty;
            rbTimeFormat.Checked = true;
            rbTimeNull.Checked = true;
        }

        /// <summary>
        /// 時刻計算によって変化しうる部分の更新
        /// </summary>
        private void TimeCalculationUpdate()
        {
            //現在表示している部分に影響を及ぼす部分が無いので処理無し
        }

        /// <summary>
        /// 分割設定のセット
        /// </summary>
        /// <param name="vCProcessing">
        /// 設定対象となる分割設定のインスタンス
        /// </param>
        /// <returns>
        /// セットが正常に行われたかどうか示すフラグ
        /// </returns>
        private bool SetQuotation(VCProcessing vCProcessing)
        {
            bool bHit = false; //正常にセットできたかどうか示すフラグ
            CQuotation cQuotation = vCProcessing as CQuotation;
            if (null != cQuotation)
            {
                // Only DIGIT and CHARACTOR are loaded. Any other division type leaves the division
                // controls unchanged, but UpdateDividDigitString still runs and the result is
                // still true.
                switch (cQuotation.DivisionType)
                {
                    case SCDefine.EDivisionType.DIGIT:
                        rbDividDigit.Checked = true;
                        // A start index outside 0 to 255 is not written, so the control keeps its
                        // previous value.
                        if ((0 <= cQuotation.DividDigit.StartIndex) && (cQuotation.DividDigit.StartIndex <= 255))
                        {
                            nudDigitStartPos.Value = cQuotation.DividDigit.StartIndex;
                        }
                        if ((0 <= cQuotation.DividDigit.StartIndex) && (cQuotation.DividDigit.StartIndex <= 256))
                        {
                            nudDigitLength.Value = cQuotation.DividDigit.Length;
                        }

                        // Only FRONT and BACK are handled; another value leaves the radio buttons
                        // unchanged.
                        switch (cQuotation.DividDigit.PartTearType)
                        {
                            case SCDefine.EPartTearType.FRONT:
                                rbDigitAddPreItem.Checked = true;
                                break;
                            case SCDefine.EPartTearType.BACK:
                                rbDigitAddBackItem.Checked = true;
                                break;
                        }
                        break;
                    case SCDefine.EDivisionType.CHARACTOR:
                        rbDividString.Checked = true;
                        List<string> lstDividString = cQuotation.DividString.GetDividStringList();
                        // One row more than the number of strings is allocated, leaving a blank
                        // last row that GetQuotation and IsRightQuotationInput skip. For example,
                        // three strings give RowCount 4, with rows 0 to 2 filled.
                        this.dgvDividString.RowCount = lstDividString.Count + 1;
                        for (int i = 0; i < lstDividString.Count; i++)
                        {
                            this.dgvDividString.Rows[i].Cells[0].Value = lstDividString[i];
                        }

                        switch (cQuotation.DividString.PartCharType)
                        {
                            case SCDefine.EPartCharType.NONE:
                                rbStringNotAdd.Checked = true;
                                break;
                            case SCDefine.EPartCharType.FRONT:
                                rbStringAddFrontItem.Checked = true;
                                break;
                            case SCDefine.EPartCharType.BACK:
                                rbStringAddBackItem.Checked = true;
                                break;
                        }

                        nudDividStringCount.Value = cQuotation.DividString.DividCount;
                        nudDividStringTargetPos.Value = cQuotation.DividString.UseIndex;
                        break;
                }

                // Runs after the controls are filled, for either division type, so it sees the
                // loaded values.
                this.UpdateDividDigitString();
                bHit = true;
            }

            return bHit;
        }

        /// <summary>
        /// 分割設定のインスタンスを取得
        /// </summary>
        /// <returns>分割設定のインスタンス</returns>
        private VCProcessing GetQuotation()
        {
            CQuotation cQuotation = new CQuotation();

            // If neither division radio button is checked, the new object keeps its default
            // DivisionType and no division settings are read.
            if (rbDividDigit.Checked)
            {
                cQuotation.DivisionType = SCDefine.EDivisionType.DIGIT;
                cQuotation.DividDigit.StartIndex = (int)nudDigitStartPos.Value;
                cQuotation.DividDigit.Length = (int)nudDigitLength.Value;
                if (rbDigitAddPreItem.Checked)
                {
                    cQuotation.DividDigit.PartTearType = SCDefine.EPartTearType.FRONT;
                }
                else if (rbDigitAddBackItem.Checked)
                {
                    cQuotation.DividDigit.PartTearType = SCDefine.EPartTearType.BACK;
                }
            }
            else if (rbDividString.Checked)
            {
                cQuotation.DivisionType = SCDefine.EDivisionType.CHARACTOR;
                List<string> lstDividString = new List<string>();
                // Reads every row except the last, which is kept blank; each cell value is
                // converted through ConvertStringFromObject.
                for (int i = 0; i < (this.dgvDividString.RowCount - 1); i++)
                {
                    lstDividString.Add(this.ConvertStringFromObject(this.dgvDividString.Rows[i].Cells[0].Value));
                }
                cQuotation.DividString.SetDividStringList(lstDividString);
                if (rbStringNotAdd.Checked)
                {
                    cQuotation.DividString.PartCharType = SCDefine.EPartCharType.NONE;
                }
                else if (rbStringAddFrontItem.Checked)
                {
                    cQuotation.DividString.PartCharType = SCDefine.EPartCharType.FRONT;
                }
                else if (rbStringAddBackItem.Checked)
                {
                    cQuotation.DividString.PartCharType = SCDefine.EPartCharType.BACK;
                }
                cQuotation.DividString.DividCount = (int)nudDividStringCount.Value;
                cQuotation.DividString.UseIndex = (int)nudDividStringTargetPos.Value;
            }

            return cQuotation;
        }

        /// <summary>
        /// 分割設定に対する入力チェック
        /// </summary>
        private bool IsRightQuotationInput(out Control cControl, out string ErrorMessage)
        {
            // Failures return at once, so bRet only ever carries the success value.
            bool bRet = true;
            cControl = null;
            ErrorMessage = string.Empty;

            if (rbDividDigit.Checked)
            {
                // A width of 0 is the only digit setting rejected here; the start position is not
                // checked.
                if (0 == nudDigitLength.Value)
                {
                    cControl = pnlDividDigitBack;
                    ErrorMessage = "分割幅を設定してください。";
                    return false;
                }
            }
            else if (rbDividString.Checked)
            {
                // The count excludes the trailing blank row. RowCount 1 means no strings and
                // fails, RowCount 100 means 99 strings and passes, and RowCount 101 means 100
                // strings and fails.
                if (1 > (dgvDividString.RowCount - 1))
                {
                    cControl = dgvDividString;
                    ErrorMessage = "分割文字を入力してください。";
                    return false;
                }
                else if (99 < (dgvDividString.RowCount - 1))
                {
                    cControl = dgvDividString;
                    ErrorMessage = "分割文字の登録数の上限(99個)を超えています。";
                    return false;
                }
                else
                {
                    // Duplicates are found with List.Contains, using default case-sensitive string
                    // equality, and the first repeat ends the loop. For example, "-", "/", "-"
                    // fails at the third row.
                    List<string> lstInputDividString = new List<string>();
                    for (int i = 0; i < (dgvDividString.RowCount - 1); i++)
                    {
                        string sDividString = this.ConvertStringFromObject(dgvDividString.Rows[i].Cells[0].Value);
                        //重複値チェック
                        if (lstInputDividString.Contains(sDividString))
                        {
                            cControl = dgvDividString;
                            ErrorMessage = "同じ分割文字が複数入力されています。";
                            return false;
                        }
                        lstInputDividString.Add(sDividString);
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// 分割設定部の初期化
        /// </summary>
        private void QuotationClear()
        {
            rbDividDigit.Checked = true;
            // Each numeric control goes to its own Minimum, which lies inside its range by
            // definition.
            nudDigitRowNo.Value = nudDigitRowNo.Minimum;
            nudDigitStartPos.Value = nudDigitStartPos.Minimum;
            nudDigitLength.Value = nudDigitLength.Minimum;
            rbDigitAddPreItem.Checked = true;

            rbStringNotAdd.Checked = true;
            // Rows.Clear followed by RowCount 1 leaves exactly the one blank row that stands for
            // an empty list.
            dgvDividString.Rows.Clear();
            dgvDividString.RowCount = 1;
            nudDividStringCount.Value = nudDividStringCount.Minimum;
            nudDividStringTargetPos.Value = nudDividStringTargetPos.Minimum;

            // Run last so that it sees the cleared settings.
            this.UpdateDividDigitString();
        }

        /// <summary>
        /// 分割処理によって変化しうる部分の更新
        /// </summary>
        private void QuotationUpdate()
        {
            this.UpdateDividDigitString();
        }

        /// <summary>
        /// 結合設定のセット
        /// </summary>
        /// <param name="vCProcessing">
        /// 設定対象となる結合設定のインスタンス
        /// </param>
        /// <returns>
        /// セットが正常に行われたかどうか示すフラグ
        /// </returns>
        private bool SetCombine(VCProcessing vCProcessing)
        {
            bool bHit = false; //正常にセットできたかどうか示すフラグ
            CCombine cCombine = vCProcessing as CCombine;
            if (null != cCombine)
            {
                // The combine text is stored as it is; the checking is done in
                // IsRightCombineInput.
                tbCombine.Text = cCombine.ItemCombineMethod;
                bHit = true;
            }

            return bHit;
        }

        /// <summary>
        /// 結合設定のインスタンスを取得
        /// </summary>
        /// <returns>結合設定のインスタンス</returns>
        private VCProcessing GetCombine()
        {
            CCombine cCombine = new CCombine();

            cCombine.ItemCombineMethod = tbCombine.Text;

            return cCombine;
        }

        /// <summary>
        /// 結合設定に対する入力チェック
        /// </summary>
        private bool IsRightCombineInput(out Control cControl, out string ErrorMessage)
        {
            bool bRet = true;
            cControl = null;
            ErrorMessage = string.Empty;

            //未入力チェック
            if (string.IsNullOrEmpty(tbCombine.Text))
            {
                cControl = tbCombine;
                ErrorMessage = "結合内容を入力してください。";
                bRet = false;
            }
            else
            {
                // A throwaway CCombine is filled only to call IsRightCombineMethod, which checks
                // the text against the source and created column counts. It is not the object that
                // GetCombine later returns.
                CCombine cCombineForCheck = new CCombine();
                cCombineForCheck.ItemCombineMethod = tbCombine.Text;

                //結合内容の整合性をチェック
                if (!cCombineForCheck.IsRightCombineMethod(m_cSourceDataMngr.ColumnCount, m_cCreateDataMngr.ColumnCount))
                {
                    cControl = tbCombine;
                    ErrorMessage = "結合内容の設定が正しくありません。\r\n設定内容を確認してください。";
                    bRet = false;
                }
            }

            return bRet;
        }
    }
}
