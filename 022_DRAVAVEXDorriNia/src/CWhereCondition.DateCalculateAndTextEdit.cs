/*
 * Builds, reads back and edits date-calculation WHERE conditions in the condition dialog, and
 * handles caret tracking, text insertion, column-name conversion and find/replace in the condition
 * editor. GetDateCalculateString turns the date-calculation controls into a readable preview, and
 * CreateDateCalculateRelationalOperationInfo turns the same controls into a
 * CSQLDateRelationalOperation. SetRelationalOperationInfo does the reverse, filling either the
 * period tab or the calculation tab from such an object. Column references travel as 【カラム名:...】
 * tokens that CSQLInformationMngr.AnalysisColumnData parses and the main form's SchemaMngr maps
 * between user-facing and database names. The focus handlers share m_ActiveTextBox and
 * m_ActiveRichTextBox, which SetSelectedText reads to decide where inserted text goes.
 */
#region プレリュード

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
#endregion

#region インポート

using System.Xml.Serialization;

#endregion

namespace DRAVAVEX.DorriNia
{
    public partial class CWhereCondition : Form
    {
        #region メソッド
        #region Private
        /// <summary>
        /// 日付の計算条件式を作成する
        /// </summary>
        /// <returns></returns>
        private string GetDateCalculateString()
        {
            // The preview is built by plain concatenation in a fixed order: target column,
            // comparison operator, base date, then the optional plus/minus term.
            string strExample;

            // An empty box or the STR_COLUMN_TEXTBOX placeholder both count as "no target column",
            // and the whole preview is then the empty string.
            if (STR_COLUMN_TEXTBOX != tbDateCalculateTargetColumn.Text && "" != tbDateCalculateTargetColumn.Text)
            {
                strExample = tbDateCalculateTargetColumn.Text;

                // The combo's SelectedIndex is cast straight to EComOpe, so the combo items must
                // be listed in the enum's order for the preview to show the chosen operator.
                strExample += SCDBAccessCommon.GetCompareOperatorString((SCDBAccessCommon.EComOpe)cbDateCalculateOperator.SelectedIndex);

                switch (cbStandardDate.SelectedIndex)
                {
                    // The base-date switch compares SelectedIndex with ESpecificDateType values,
                    // so cbStandardDate must list its choices in that enum's order; an index
                    // matching no case (such as -1) adds nothing.
                    case (int)SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
                        // Only the enabled year, month and day boxes are written. For example,
                        // year 2020 and month 4 enabled with day disabled gives "...2020年4月".
                        if (nudCalculateDateYear.Enabled)
                        {
                            strExample += nudCalculateDateYear.Value.ToString() + "年";
                        }
                        if (nudCalculateDateMonth.Enabled)
                        {
                            strExample += nudCalculateDateMonth.Value.ToString() + "月";
                        }
                        if (nudCalculateDateDay.Enabled)
                        {
                            strExample += nudCalculateDateDay.Value.ToString() + "日";
                        }
                        break;
                    case (int)SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
                        // The base column follows the same placeholder rule as the target column.
                        // Here a missing column abandons the entire preview rather than just this
                        // part.
                        if (STR_COLUMN_TEXTBOX != tbDateCalculateColumn.Text && "" != tbDateCalculateColumn.Text)
                        {
                            strExample += tbDateCalculateColumn.Text;
                        }
                        else
                        {
                            return "";
                        }
                        break;
                    case (int)SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:
                        // The fixed pattern is shown by its display text only; the pattern value
                        // itself is resolved from that text when the operation object is built.
                        strExample += cbCalculateFixPattern.Text;
                        break;
                    case (int)SCDBAccessCommon.ESpecificDateType.VARIABLE:
                        if (cbStandardYearVariable.Enabled)
                        {
                            // Variables are shown one-based: SelectedIndex 0 is formatted as 1
                            // through STR_VARIABLE_FORMAT, while the operation object stores the
                            // raw zero-based index.
                            strExample += string.Format(STR_VARIABLE_FORMAT, cbStandardYearVariable.SelectedIndex + 1) + "年";
                        }
                        if (cbStandardMonthVariable.Enabled)
                        {
                            strExample += string.Format(STR_VARIABLE_FORMAT, cbStandardMonthVariable.SelectedIndex + 1) + "月";
                        }
                        if (cbStandardDayVariable.Enabled)
                        {
                            strExample += string.Format(STR_VARIABLE_FORMAT, cbStandardDayVariable.SelectedIndex + 1) + "日";
                        }
                        break;
                }

                // Index 0 of cbCalOperator means "no calculation", and a hidden combo also
                // suppresses the term, so the amount and unit appear only when a plus or minus is
                // both chosen and visible.
                if (0 != cbCalOperator.SelectedIndex && cbCalOperator.Visible)
                {
                    strExample += cbCalOperator.Text;

                    // Index 0 of cbCalculateDate selects a fixed number plus unit text; any other
                    // index selects a variable, formatted one-based like the base-date variables.
                    if (0 == cbCalculateDate.SelectedIndex)
                    {
                        strExample += nudCalculateDateConstValue.Value.ToString() + cbCalculateDateConstValueUnit.Text;
                    }
                    else
                    {
                        strExample += string.Format(STR_VARIABLE_FORMAT, cbCalculateDateVariable.SelectedIndex + 1) + cbCalculateDateVariableUnit.Text;
                    }
                }
            }
            else
            {
                strExample = "";
            }

            return strExample;
        }

        /// <summary>
        /// Reads the date-calculation tab into a new operation object and returns false if either
        /// column reference cannot be resolved. The out parameter is assigned first, so callers get
        /// a non-null object even when false is returned, but it may then be only partly filled.
        /// </summary>
        private bool CreateDateCalculateRelationalOperationInfo(out CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            cSQLDateRelationalOperation = new CSQLDateRelationalOperation();

            #region 内部変数
            SCDBAccessCommon.SDataSourceTable sDataSourceTable;
            string strSchemaName = "";
            string strUserTableName = "";
            string strUserColumnName = "";
            string strTableName;
            string strColumnName;
            #endregion

            #region カラムが指定されているかのチェック

            // The box text is wrapped in a 【カラム名:...】 token so the shared parser can split it into
            // schema, user table and user column. GetDBColumnName then maps the user names to
            // database names, and either step failing stops the method.
            if (!CSQLInformationMngr.AnalysisColumnData(new StringBuilder("【カラム名:" + tbDateCalculateTargetColumn.Text +
                                                      "】"), m_cMainFrm.SchemaMngr.IsExistSchemaName,
                                           m_cMainFrm.SchemaMngr.DBMS.Quotation, ref strSchemaName,
                                           ref strUserTableName, ref strUserColumnName) ||
                !m_cMainFrm.SchemaMngr.GetDBColumnName(strSchemaName, strUserTableName, strUserColumnName, out strTableName,
                                                       out strColumnName))
            {
                return false;
            }

            // The source record keeps both the database names and the user-facing names, so
            // SetRelationalOperationInfo can later map them back for display.
            sDataSourceTable = new SCDBAccessCommon.SDataSourceTable();
            sDataSourceTable.SchemaName = strSchemaName;
            sDataSourceTable.TableName = strTableName;
            sDataSourceTable.ColumnName = strColumnName;
            sDataSourceTable.UserTableName = strUserTableName;
            sDataSourceTable.UserColumnName = strUserColumnName;

            string strColumnAttrName = "";
            // The return value of GetColumnAttrName is not checked, so the attribute name stays ""
            // whenever nothing is written to it.
            m_cMainFrm.SchemaMngr.GetColumnAttrName(strSchemaName, strTableName, strColumnName, ref strColumnAttrName);
            cSQLDateRelationalOperation.LeftColumnAttrName = strColumnAttrName;

            // When the DBMS has no schema concept, the schema is stored as null instead of the
            // empty string the parser leaves.
            if (!m_cMainFrm.SchemaMngr.IsExistSchemaName)
            {
                sDataSourceTable.SchemaName = null;
            }

            cSQLDateRelationalOperation.LeftColumnInfo = sDataSourceTable;
            #endregion

            #region 日付演算の場合の設定値を表すインスタンス

            // The method type is always DATE here, which is what sends SetRelationalOperationInfo
            // to the calculation-tab branch later.
            cSQLDateRelationalOperation.MethodType = SCDBAccessCommon.EMethodType.DATE;

            // Each case maps an index to the enum member with the same value. Any other index,
            // such as -1 with nothing selected, leaves DateUnit at its default.
            switch (cbDateCalculateUnit.SelectedIndex)
            {
                case (int)SCDBAccessCommon.EDateUnit.YYYYMMDD:
                    cSQLDateRelationalOperation.DateUnit = SCDBAccessCommon.EDateUnit.YYYYMMDD;
                    break;
                case (int)SCDBAccessCommon.EDateUnit.YYYYMM:
                    cSQLDateRelationalOperation.DateUnit = SCDBAccessCommon.EDateUnit.YYYYMM;
                    break;
                case (int)SCDBAccessCommon.EDateUnit.YYYY:
                    cSQLDateRelationalOperation.DateUnit = SCDBAccessCommon.EDateUnit.YYYY;
                    break;
                case (int)SCDBAccessCommon.EDateUnit.MMDD:
                    cSQLDateRelationalOperation.DateUnit = SCDBAccessCommon.EDateUnit.MMDD;
                    break;
                case (int)SCDBAccessCommon.EDateUnit.MM:
                    cSQLDateRelationalOperation.DateUnit = SCDBAccessCommon.EDateUnit.MM;
                    break;
                case (int)SCDBAccessCommon.EDateUnit.DD:
                    cSQLDateRelationalOperation.DateUnit = SCDBAccessCommon.EDateUnit.DD;
                    break;
            }

            // The operator is mapped the same way; an unmatched index leaves Operation at its
            // default.
            switch (cbDateCalculateOperator.SelectedIndex)
            {
                case (int)SCDBAccessCommon.EComOpe.EQUAL:
                    cSQLDateRelationalOperation.Operation = SCDBAccessCommon.EComOpe.EQUAL;
                    break;
                case (int)SCDBAccessCommon.EComOpe.NOT_EQUAL:
                    cSQLDateRelationalOperation.Operation = SCDBAccessCommon.EComOpe.NOT_EQUAL;
                    break;
                case (int)SCDBAccessCommon.EComOpe.GREATER_THAN:
                    cSQLDateRelationalOperation.Operation = SCDBAccessCommon.EComOpe.GREATER_THAN;
                    break;
                case (int)SCDBAccessCommon.EComOpe.NOT_GREATER_THAN:
                    cSQLDateRelationalOperation.Operation = SCDBAccessCommon.EComOpe.NOT_GREATER_THAN;
                    break;
                case (int)SCDBAccessCommon.EComOpe.LESS_THAN:
                    cSQLDateRelationalOperation.Operation = SCDBAccessCommon.EComOpe.LESS_THAN;
                    break;
                case (int)SCDBAccessCommon.EComOpe.NOT_LESS_THAN:
                    cSQLDateRelationalOperation.Operation = SCDBAccessCommon.EComOpe.NOT_LESS_THAN;
                    break;
            }

            // A fresh struct is filled for the base date. Fields that do not belong to the chosen
            // date type keep their default values.
            SCDBAccessCommon.SDateComOpe sStartDateComOpe = new SCDBAccessCommon.SDateComOpe();

            switch (cbStandardDate.SelectedIndex)
            {
                case (int)SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:
                    sStartDateComOpe.eDateType = SCDBAccessCommon.ESpecificDateType.DATE_PATTERN;
                    // The pattern is recovered by parsing the combo's display text, not its index.
                    sStartDateComOpe.eDatePattern = SCDBAccessCommon.ConvertDatePatternType(cbCalculateFixPattern.Text);
                    break;
                case (int)SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:

                    sStartDateComOpe.eDateType = SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE;

                    #region カラムが指定されているかのチェック

                    // The schema, table and column locals are reused and still hold the target
                    // column's values when passed by ref. A second column that fails to resolve
                    // makes the whole method return false.
                    if (CSQLInformationMngr.AnalysisColumnData(new StringBuilder("【カラム名:" + tbDateCalculateColumn.Text +
                                                          "】"), m_cMainFrm.SchemaMngr.IsExistSchemaName,
                                               m_cMainFrm.SchemaMngr.DBMS.Quotation, ref strSchemaName,
                                               ref strUserTableName, ref strUserColumnName) &&
                        m_cMainFrm.SchemaMngr.GetDBColumnName(strSchemaName, strUserTableName, strUserColumnName,
                                                              out strTableName, out strColumnName))
                    {
                        sDataSourceTable = new SCDBAccessCommon.SDataSourceTable();
                        sDataSourceTable.SchemaName = strSchemaName;
                        sDataSourceTable.TableName = strTableName;
                        sDataSourceTable.ColumnName = strColumnName;
                        sDataSourceTable.UserTableName = strUserTableName;
                        sDataSourceTable.UserColumnName = strUserColumnName;

                        strColumnAttrName = "";
                        m_cMainFrm.SchemaMngr.GetColumnAttrName(strSchemaName, strTableName, strColumnName, ref strColumnAttrName);
                        sStartDateComOpe.ColumnAttrName = strColumnAttrName;

                        if (!m_cMainFrm.SchemaMngr.IsExistSchemaName)
                        {
                            sDataSourceTable.SchemaName = null;
                        }

                        sStartDateComOpe.sDataSourceTable = sDataSourceTable;
                    }
                    else
                    {
                        return false;
                    }

                    #endregion

                    break;
                case (int)SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
                    sStartDateComOpe.eDateType = SCDBAccessCommon.ESpecificDateType.CONST_VALUE;
                    // The decimal values of the NumericUpDown controls are truncated to int; all
                    // three are stored even when a box is disabled and missing from the preview.
                    sStartDateComOpe.nYear = (int)nudCalculateDateYear.Value;
                    sStartDateComOpe.nMonth = (int)nudCalculateDateMonth.Value;
                    sStartDateComOpe.nDay = (int)nudCalculateDateDay.Value;

                    break;
                case (int)SCDBAccessCommon.ESpecificDateType.VARIABLE:
                    sStartDateComOpe.eDateType = SCDBAccessCommon.ESpecificDateType.VARIABLE;
                    // The raw zero-based indexes are stored, so -1 is kept when a variable combo
                    // has nothing selected.
                    sStartDateComOpe.nVariableYearIndex = cbStandardYearVariable.SelectedIndex;
                    sStartDateComOpe.nVariableMonthIndex = cbStandardMonthVariable.SelectedIndex;
                    sStartDateComOpe.nVariableDayIndex = cbStandardDayVariable.SelectedIndex;
                    break;
            }

            cSQLDateRelationalOperation.StartDateComOpe = sStartDateComOpe;

            // The indexes are fixed: 0 is NONE, 1 is PLUS and 2 is MINUS.
            // SetRelationalOperationInfo relies on the reverse cast, so this order and the enum's
            // must agree.
            switch (cbCalOperator.SelectedIndex)
            {
                case 1:
                    cSQLDateRelationalOperation.CalOperator = SCDBAccessCommon.ECalOperator.PLUS;
                    break;
                case 2:
                    cSQLDateRelationalOperation.CalOperator = SCDBAccessCommon.ECalOperator.MINUS;
                    break;
                case 0:
                    cSQLDateRelationalOperation.CalOperator = SCDBAccessCommon.ECalOperator.NONE;
                    break;
            }

            // The calculation type is recorded even when CalOperator is NONE; readers must check
            // CalOperator before using these values.
            switch (cbCalculateDate.SelectedIndex)
            {
                case (int)SCDBAccessCommon.EDateCalculateType.SPECIFIC_VALUE:
                    cSQLDateRelationalOperation.CalOpeDateType = SCDBAccessCommon.ESpecificDateType.CONST_VALUE;

                    cSQLDateRelationalOperation.OperatorValue = (int)nudCalculateDateConstValue.Value;
                    // The unit comes from SelectedValue rather than SelectedIndex, so the combo's
                    // bound values must be ECalOperatorUnit values. SetRelationalOperationInfo
                    // matches them back through CItemSet.Value.
                    cSQLDateRelationalOperation.CalOperatorUnit = (SCDBAccessCommon.ECalOperatorUnit)cbCalculateDateConstValueUnit.SelectedValue;
                    break;
                case (int)SCDBAccessCommon.EDateCalculateType.SPECIFIC_VARIABLE:
                    cSQLDateRelationalOperation.CalOpeDateType = SCDBAccessCommon.ESpecificDateType.VARIABLE;
                    cSQLDateRelationalOperation.OperatorVariableIndex = cbCalculateDateVariable.SelectedIndex;
                    cSQLDateRelationalOperation.CalOperatorUnit = (SCDBAccessCommon.ECalOperatorUnit)cbCalculateDateVariableUnit.SelectedValue;
                    break;
            }
            #endregion

            return true;
        }

        /// <summary>
        /// 期間計算、日付演算の比較情報をコントロールにセットする
        /// </summary>
        /// <returns></returns>
        private bool SetRelationalOperationInfo(CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // These locals receive the user table and column names from each GetColumnName call in
            // turn; each call overwrites the previous result.
            string strUserTableName = "";
            string strUserColumnName = "";

            // PERIOD objects fill the period tab (start and end dates). Anything else, including
            // the DATE objects built above, fills the calculation tab.
            if (SCDBAccessCommon.EMethodType.PERIOD == cSQLDateRelationalOperation.MethodType)
            {
                // Database names are translated back to user names before display. On failure the
                // method returns false, and controls already set stay changed.
                if (!m_cMainFrm.SchemaMngr.GetColumnName(cSQLDateRelationalOperation.LeftColumnInfo.SchemaName
                                             , cSQLDateRelationalOperation.LeftColumnInfo.TableName
                                             , cSQLDateRelationalOperation.LeftColumnInfo.ColumnName
                                             , out strUserTableName
                                             , out strUserColumnName))
                {
                    return false;
                }

                tbDatePeriodTargetColumn.Text = m_cSQLInformationMngr.CreateSelectColumnName(cSQLDateRelationalOperation.LeftColumnInfo.SchemaName, strUserTableName
                                                        , strUserColumnName).ToString();

                // Enum values are cast straight to combo indexes, the mirror of how
                // CreateDateCalculateRelationalOperationInfo reads them, so combo order and enum
                // order must match.
                cbDatePeriodOperator.SelectedIndex = (int)cSQLDateRelationalOperation.Operation;
                cbDatePeriodUnit.SelectedIndex = (int)cSQLDateRelationalOperation.DateUnit;

                //開始年月日
                cbStartDate.SelectedIndex = (int)cSQLDateRelationalOperation.StartDateComOpe.eDateType;

                switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
                {
                    case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:
                        // The pattern's integer value is taken modulo 3 to pick the combo index.
                        // For example, a pattern value of 4 selects index 1.
                        cbLeftFixPattern.SelectedIndex = (int)cSQLDateRelationalOperation.StartDateComOpe.eDatePattern % 3;

                        break;
                    case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
                        if (m_cMainFrm.SchemaMngr.GetColumnName(cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.SchemaName
                                                , cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.TableName
                                                , cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.ColumnName
                                                , out strUserTableName
                                                , out strUserColumnName))
                        {
                            tbLeftColumn.Text = m_cSQLInformationMngr.CreateSelectColumnName(cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.SchemaName, strUserTableName
                                                          , strUserColumnName).ToString();
                        }
                        else
                        {
                            return false;
                        }

                        break;
                    case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
                        nudLeftYear.Value = cSQLDateRelationalOperation.StartDateComOpe.nYear;
                        nudLeftMonth.Value = cSQLDateRelationalOperation.StartDateComOpe.nMonth;
                        nudLeftDay.Value = cSQLDateRelationalOperation.StartDateComOpe.nDay;

                        break;
                    case SCDBAccessCommon.ESpecificDateType.VARIABLE:
                        // A stored variable index is used only if it is below the combo's item
                        // count; otherwise the selection is cleared to -1. The index is not
                        // checked against a lower bound.
                        if (cSQLDateRelationalOperation.StartDateComOpe.nVariableYearIndex < cbLeftYearVariable.Items.Count)
                        {
                            cbLeftYearVariable.SelectedIndex = cSQLDateRelationalOperation.StartDateComOpe.nVariableYearIndex;
                        }
                        else
                        {
                            cbLeftYearVariable.SelectedIndex = -1;
                        }

                        if (cSQLDateRelationalOperation.StartDateComOpe.nVariableMonthIndex < cbLeftMonthVariable.Items.Count)
                        {
                            cbLeftMonthVariable.SelectedIndex = cSQLDateRelationalOperation.StartDateComOpe.nVariableMonthIndex;
                        }
                        else
                        {
                            cbLeftMonthVariable.SelectedIndex = -1;
                        }

                        if (cSQLDateRelationalOperation.StartDateComOpe.nVariableDayIndex < cbLeftDayVariable.Items.Count)
                        {
                            cbLeftDayVariable.SelectedIndex = cSQLDateRelationalOperation.StartDateComOpe.nVariableDayIndex;
                        }
                        else
                        {
                            cbLeftDayVariable.SelectedIndex = -1;
                        }

                        break;
                }

                //終了年月日
                cbEndDate.SelectedIndex = (int)cSQLDateRelationalOperation.EndDateComOpe.eDateType;

                // The end date is restored with the same rules as the start date, using the
                // right-hand controls.
                switch (cSQLDateRelationalOperation.EndDateComOpe.eDateType)
                {
                    case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:
                        cbRightFixPattern.SelectedIndex = (int)cSQLDateRelationalOperation.EndDateComOpe.eDatePattern % 3;

                        break;
                    case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
                        if (m_cMainFrm.SchemaMngr.GetColumnName(cSQLDateRelationalOperation.EndDateComOpe.sDataSourceTable.SchemaName
                                                , cSQLDateRelationalOperation.EndDateComOpe.sDataSourceTable.TableName
                                                , cSQLDateRelationalOperation.EndDateComOpe.sDataSourceTable.ColumnName
                                                , out strUserTableName
                                                , out strUserColumnName))
                        {
                            tbRightColumn.Text = m_cSQLInformationMngr.CreateSelectColumnName(cSQLDateRelationalOperation.EndDateComOpe.sDataSourceTable.SchemaName, strUserTableName
                                                           , strUserColumnName).ToString();
                        }
                        else
                        {
                            return false;
                        }
                        break;
                    case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
                        nudRightYear.Value = cSQLDateRelationalOperation.EndDateComOpe.nYear;
                        nudRightMonth.Value = cSQLDateRelationalOperation.EndDateComOpe.nMonth;
                        nudRightDay.Value = cSQLDateRelationalOperation.EndDateComOpe.nDay;

                        break;
                    case SCDBAccessCommon.ESpecificDateType.VARIABLE:
                        if (cSQLDateRelationalOperation.EndDateComOpe.nVariableYearIndex < cbRightYearVariable.Items.Count)
                        {
                            cbRightYearVariable.SelectedIndex = cSQLDateRelationalOperation.EndDateComOpe.nVariableYearIndex;
                        }
                        else
                        {
                            cbRightYearVariable.SelectedIndex = -1;
                        }

                        if (cSQLDateRelationalOperation.EndDateComOpe.nVariableMonthIndex < cbRightMonthVariable.Items.Count)
                        {
                            cbRightMonthVariable.SelectedIndex = cSQLDateRelationalOperation.EndDateComOpe.nVariableMonthIndex;
                        }
                        else
                        {
                            cbRightMonthVariable.SelectedIndex = -1;
                        }

                        if (cSQLDateRelationalOperation.EndDateComOpe.nVariableDayIndex < cbRightDayVariable.Items.Count)
                        {
                            cbRightDayVariable.SelectedIndex = cSQLDateRelationalOperation.EndDateComOpe.nVariableDayIndex;
                        }
                        else
                        {
                            cbRightDayVariable.SelectedIndex = -1;
                        }
                        break;
                }

                // The period tab is brought to the front only after all of its controls are set,
                // and the preview is then rebuilt from those controls.
                tabPutAssist.SelectedTab = tabpDatePeriod;

                tbDatePeriodExample.Text = GetDatePeriodString();
            }
            else
            {
                if (!m_cMainFrm.SchemaMngr.GetColumnName(cSQLDateRelationalOperation.LeftColumnInfo.SchemaName
                                             , cSQLDateRelationalOperation.LeftColumnInfo.TableName
                                             , cSQLDateRelationalOperation.LeftColumnInfo.ColumnName
                                             , out strUserTableName
                                             , out strUserColumnName))
                {
                    return false;
                }

                // CreateSelectColumnName rebuilds the display form of the column from the schema
                // and the user names just looked up.
                tbDateCalculateTargetColumn.Text = m_cSQLInformationMngr.CreateSelectColumnName(cSQLDateRelationalOperation.LeftColumnInfo.SchemaName,
                    strUserTableName, strUserColumnName).ToString();

                cbDateCalculateOperator.SelectedIndex = (int)cSQLDateRelationalOperation.Operation;
                cbDateCalculateUnit.SelectedIndex = (int)cSQLDateRelationalOperation.DateUnit;
                cbStandardDate.SelectedIndex = (int)cSQLDateRelationalOperation.StartDateComOpe.eDateType;

                // This mirrors the base-date switch in GetDateCalculateString and
                // CreateDateCalculateRelationalOperationInfo, so the three must stay in step when
                // a date type is added.
                switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
                {
                    case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:
                        cbCalculateFixPattern.SelectedIndex = (int)cSQLDateRelationalOperation.StartDateComOpe.eDatePattern % 3;

                        break;
                    case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
                        if (m_cMainFrm.SchemaMngr.GetColumnName(cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.SchemaName
                                                , cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.TableName
                                                , cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.ColumnName
                                                , out strUserTableName
                                                , out strUserColumnName))
                        {
                            tbDateCalculateColumn.Text = m_cSQLInformationMngr.CreateSelectColumnName(cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.SchemaName
                                                                  , strUserTableName, strUserColumnName).ToString();
                        }
                        else
                        {
                            return false;
                        }

                        break;
                    case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
                        nudCalculateDateYear.Value = cSQLDateRelationalOperation.StartDateComOpe.nYear;
                        nudCalculateDateMonth.Value = cSQLDateRelationalOperation.StartDateComOpe.nMonth;
                        nudCalculateDateDay.Value = cSQLDateRelationalOperation.StartDateComOpe.nDay;

                        break;
                    case SCDBAccessCommon.ESpecificDateType.VARIABLE:
                        if (cSQLDateRelationalOperation.StartDateComOpe.nVariableYearIndex < cbStandardYearVariable.Items.Count)
                        {
                            cbStandardYearVariable.SelectedIndex = cSQLDateRelationalOperation.StartDateComOpe.nVariableYearIndex;
                        }
                        else
                        {
                            cbStandardYearVariable.SelectedIndex = -1;
                        }

                        if (cSQLDateRelationalOperation.StartDateComOpe.nVariableMonthIndex < cbStandardMonthVariable.Items.Count)
                        {
                            cbStandardMonthVariable.SelectedIndex = cSQLDateRelationalOperation.StartDateComOpe.nVariableMonthIndex;
                        }
                        else
                        {
                            cbStandardMonthVariable.SelectedIndex = -1;
                        }

                        if (cSQLDateRelationalOperation.StartDateComOpe.nVariableDayIndex < cbStandardDayVariable.Items.Count)
                        {
                            cbStandardDayVariable.SelectedIndex = cSQLDateRelationalOperation.StartDateComOpe.nVariableDayIndex;
                        }
                        else
                        {
                            cbStandardDayVariable.SelectedIndex = -1;
                        }
                        break;
                }

                // The enum is cast back to the combo index (NONE 0, PLUS 1, MINUS 2), the reverse
                // of the switch in CreateDateCalculateRelationalOperationInfo.
                cbCalOperator.SelectedIndex = (int)cSQLDateRelationalOperation.CalOperator;

                // The amount type and unit are restored only when there is a calculation. With
                // NONE, the amount controls keep whatever they held before.
                if (cSQLDateRelationalOperation.CalOperator != SCDBAccessCommon.ECalOperator.NONE)
                {
                    switch (cSQLDateRelationalOperation.CalOpeDateType)
                    {
                        case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
                            // Index 0 of cbCalculateDate is the fixed-value choice, matching the
                            // test in GetDateCalculateString.
                            cbCalculateDate.SelectedIndex = 0;

                            // The selection is cleared first so that, if no item's Value equals
                            // the stored unit, the combo is left with nothing selected instead of
                            // a stale unit.
                            cbCalculateDateConstValueUnit.SelectedIndex = -1;

                            for (int i = 0; i < cbCalculateDateConstValueUnit.Items.Count; ++i)
                            {
                                if (((CItemSet)cbCalculateDateConstValueUnit.Items[i]).Value == (int)cSQLDateRelationalOperation.CalOperatorUnit)
                                {
                                    cbCalculateDateConstValueUnit.SelectedIndex = i;
                                    break;
                                }
                            }

                            break;
                        case SCDBAccessCommon.ESpecificDateType.VARIABLE:
                            cbCalculateDate.SelectedIndex = 1;

                            cbCalculateDateVariableUnit.SelectedIndex = -1;

                            for (int i = 0; i < cbCalculateDateVariableUnit.Items.Count; ++i)
                            {
                                if (((CItemSet)cbCalculateDateVariableUnit.Items[i]).Value == (int)cSQLDateRelationalOperation.CalOperatorUnit)
                                {
                                    cbCalculateDateVariableUnit.SelectedIndex = i;
                                    break;
                                }
                            }
                            break;
                    }
                }

                // The preview is rebuilt last, from the controls just set, so it reflects the
                // restored condition rather than the previous one.
                tabPutAssist.SelectedTab = tabpDateCalculate;

                tbDateCalculateExample.Text = GetDateCalculateString();
            }

            return true;
        }

        /// <summary>
        /// 個別Textboxの追加時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbColumn_Enter(object sender, EventArgs e)
        {

            // テキストボックス取得
            System.Windows.Forms.TextBox cTextbox = sender as System.Windows.Forms.TextBox;
            // The sender may not be a TextBox, in which case the as-cast yields null and the event
            // is ignored.
            if (null != cTextbox)
            {
                // The placeholder is cleared on entry so the user types into an empty box;
                // tbColumn_Leave puts it back if the box is left empty.
                if (cTextbox.Text == STR_COLUMN_TEXTBOX)
                {
                    cTextbox.Text = "";
                }
                // Only m_ActiveTextBox is set here. SetSelectedText checks the text box before the
                // rich text box, so this box takes precedence even if m_ActiveRichTextBox is still
                // set.
                m_ActiveTextBox = cTextbox; // キャレットがあるものを記録
            }
        }

        /// <summary>
        /// 個別Textboxの変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbColumn_Leave(object sender, EventArgs e)
        {

            // テキストボックス取得
            System.Windows.Forms.TextBox cTextbox = sender as System.Windows.Forms.TextBox;

            // Restoring the placeholder keeps the "empty or placeholder" test in
            // GetDateCalculateString consistent, since either value means no column.
            if (null != cTextbox && cTextbox.Text == "")
            {
                cTextbox.Text = STR_COLUMN_TEXTBOX;
            }
        }


        /// <summary>
        /// 最後にキャレットがあったコントロールに選択されたテキストを設定する
        /// </summary>
        /// <param name="SelectedText"></param>
        private void SetSelectedText(string SelectedText)
        {
            // A null string does nothing. When neither target field is set, nothing is inserted
            // either.
            if (null != SelectedText)
            {
                if (null != m_ActiveTextBox)
                {
                    // サンプル？
                    if (tbDatePeriodExample == m_ActiveTextBox
                        || tbDatePeriodTargetColumn == m_ActiveTextBox
                        || tbRightColumn == m_ActiveTextBox
                        || tbLeftColumn == m_ActiveTextBox
                        || tbDateCalculateExample == m_ActiveTextBox
                        || tbDateCalculateTargetColumn == m_ActiveTextBox
                        || tbDateCalculateColumn == m_ActiveTextBox)
                    {
                        m_ActiveTextBox.Text = SelectedText;
                    }
                    else
                    {
                        m_ActiveTextBox.SelectedText = SelectedText;
                    }
                    // Focus goes back to the target so the user can keep typing where the text was
                    // inserted.
                    m_ActiveTextBox.Focus();
                }
                else if (null != m_ActiveRichTextBox)
                {
                    // 配置テーブル？
                    if (0x3010 == SelectedText[0])
                    {
                        // Text whose first character is 0x3010 is written in blue with a space
                        // before and after. The spaces are written to scrtbWhereCondition, while
                        // the text goes to m_ActiveRichTextBox.
                        scrtbWhereCondition.SelectedText = " ";
                        m_ActiveRichTextBox.SelectionColor = Color.Blue;
                        m_ActiveRichTextBox.SelectedText = SelectedText;
                        // The colour is reset to black after the insert, so text typed afterwards
                        // is not blue.
                        m_ActiveRichTextBox.SelectionColor = Color.Black;
                        scrtbWhereCondition.SelectedText = " ";
                    }
                    else
                    {
                        m_ActiveRichTextBox.SelectionColor = Color.Black;
                        m_ActiveRichTextBox.SelectedText = SelectedText;
                    }
                    m_ActiveRichTextBox.Focus();
                }
            }
        }

        /// <summary>
        /// 最後にキャレットがあったコントロールを取得する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetActiveControl(object sender, EventArgs e)
        {
            // The direct cast throws if this handler is attached to a control that is not a
            // TextBox. Clearing the rich text box keeps only one insertion target active.
            m_ActiveTextBox = (System.Windows.Forms.TextBox)sender;
            m_ActiveRichTextBox = null;
        }

        /// <summary>
        /// 変数テキストボックス変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbGlobal_Leave(object sender, EventArgs e)
        {
            try
            {
                // The variable number is read from the control's name after the "tbGlobal" prefix.
                // For example, "tbGlobal3" gives index 3.
                int nIndex = int.Parse(((System.Windows.Forms.TextBox)sender).Name.Remove(0, "tbGlobal".Length));
                string strNewValue = ((System.Windows.Forms.TextBox)sender).Text;
                // The box's text is written to the common variable with that index when focus
                // leaves the box.
                m_cMainFrm.VariableMngr.SetCommonVariableValue(nIndex, strNewValue);
            }
            catch
            {
                //数値以外の入力に備えて
            }
        }
        #endregion

        #region Private
        /// <summary>
        /// 最後にキャレットがあったコントロールを取得する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void scrtbWhereCondition_Enter(object sender, EventArgs e)
        {
            // This is the mirror of GetActiveControl: the rich text box becomes the only target
            // for SetSelectedText.
            m_ActiveTextBox = null;
            m_ActiveRichTextBox = (System.Windows.Forms.RichTextBox)sender;
        }


        /// <summary>
        /// ③ユーザーが設定したカラム名をデータベースのカラム名に変換
        /// </summary>
        /// <param name="WhereCondtitionString"></param>
        /// <returns></returns>
        private string ConvertDBColumnNameFromUserColumnName(string WhereCondtitionString)
        {

            // Copies the text character by character, rewriting each column token to use database
            // names and turning each '\n' into "\r\n".
            StringBuilder WhereCondtitionStringAddQuad = new StringBuilder();

            for (int i = 0; i < WhereCondtitionString.Length; i++)
            {
                // A token starts wherever "【カラム名:" matches at position i. The scan then moves
                // forward to the first '】' after that point.
                if (0 == string.Compare(WhereCondtitionString, i, "【カラム名:", 0, "【カラム名:".Length))
                {
                    int nNowPosition = i;
                    int nStartBracketPosition = nNowPosition;
                    int nEndBracketPosition = nNowPosition;

                    // After the inner loop, i rests on the closing '】', so the outer loop's i++
                    // resumes just past the token.
                    i++;

                    for (; i < WhereCondtitionString.Length; i++)
                    {
                        if ('】' == WhereCondtitionString[i])
                        {
                            nEndBracketPosition = i;
                            break;
                        }
                    }

                    string strSchemaName = "";
                    string strUserTableName = "";
                    string strUserColumnName = "";
                    string strTableName;
                    string strColumnName;

                    // The substring covers the whole token including both brackets. For example,
                    // if "【カラム名:T.C】" starts at 10 and '】' is at 20, then 11 characters are
                    // passed.
                    if (CSQLInformationMngr.AnalysisColumnData(new
                            StringBuilder(WhereCondtitionString.Substring(nStartBracketPosition
                                , (nEndBracketPosition - nStartBracketPosition + 1))),
                            m_cMainFrm.SchemaMngr.IsExistSchemaName,
                            m_cMainFrm.SchemaMngr.DBMS.Quotation,
                            ref strSchemaName,
                            ref strUserTableName,
                            ref strUserColumnName) &&
                        m_cMainFrm.SchemaMngr.GetDBColumnName(strSchemaName, strUserTableName,
                            strUserColumnName, out strTableName, out strColumnName))
                    {
                        // The token is rebuilt with every part wrapped in the DBMS quotation mark.
                        // For example, with quotation '"', no schema, table T and column C, the
                        // result is 【カラム名:"T"."C"】.
                        StringBuilder Temp = new StringBuilder();

                        if (m_cMainFrm.SchemaMngr.IsExistSchemaName)
                        {
                            Temp.Append(m_cMainFrm.SchemaMngr.DBMS.Quotation);
                            Temp.Append(strSchemaName);
                            Temp.Append(m_cMainFrm.SchemaMngr.DBMS.Quotation);
                            Temp.Append(".");
                        }
                        Temp.Append(m_cMainFrm.SchemaMngr.DBMS.Quotation);
                        // Both branches of this test append the same text, because the user table
                        // name is used only when it differs from the database table name.
                        Temp.Append(strUserTableName == strTableName ? strTableName : strUserTableName);
                        Temp.Append(m_cMainFrm.SchemaMngr.DBMS.Quotation);
                        Temp.Append(".");
                        Temp.Append(m_cMainFrm.SchemaMngr.DBMS.Quotation);
                        Temp.Append(strColumnName);
                        Temp.Append(m_cMainFrm.SchemaMngr.DBMS.Quotation);

                        // Only a token that resolves is written back; otherwise nothing is
                        // appended for the token's characters.
                        WhereCondtitionStringAddQuad.Append("【カラム名:" + Temp + "】");
                    }
                }
                else if ('\n' == WhereCondtitionString[i])
                {
                    // Each bare '\n' becomes "\r\n". A '\r' already in the input is copied as it
                    // is by the branch below.
                    WhereCondtitionStringAddQuad.Append("\r\n");
                }
                else
                {
                    WhereCondtitionStringAddQuad.Append(WhereCondtitionString[i]);
                }
            }

            return (WhereCondtitionStringAddQuad.ToString());
        }

        /// <summary>
        /// ④データベースのカラム名をユーザーが設定したカラム名に変換
        /// </summary>
        /// <param name="WhereCondtitionString"></param>
        /// <returns></returns>
        private string ConvertUserColumnNameFromDBColumnName(string WhereCondtitionString)
        {
            // Null and empty input both give "", which also keeps the loop from running on null.
            if (string.IsNullOrEmpty(WhereCondtitionString))
            {
                return ("");
            }

            StringBuilder WhereCondtitionStringExcludeQuad = new StringBuilder();

            for (int i = 0; i < WhereCondtitionString.Length; i++)
            {
                // The token scan works as in ConvertDBColumnNameFromUserColumnName, but without
                // the newline conversion and without the database-name lookup.
                if (0 == string.Compare(WhereCondtitionString, i, "【カラム名:", 0, "【カラム名:".Length))
                {
                    int nNowPosition = i;
                    int nStartBracketPosition = nNowPosition;
                    int nEndBracketPosition = nNowPosition;

                    i++;

                    for (; i < WhereCondtitionString.Length; i++)
                    {
                        if ('】' == WhereCondtitionString[i])
                        {
                            nEndBracketPosition = i;
                            break;
                        }
                    }

                    string strSchemaName = "";
                    string strUserTableName = "";
                    string strUserColumnName = "";

                    if (CSQLInformationMngr.AnalysisColumnData(new StringBuilder(WhereCondtitionString.Substring(nStartBracketPosition
                        , (nEndBracketPosition - nStartBracketPosition + 1))), m_cMainFrm.SchemaMngr.IsExistSchemaName
                        , m_cMainFrm.SchemaMngr.DBMS.Quotation, ref strSchemaName, ref strUserTableName,
                        ref strUserColumnName))
                    {
                        string strColumnName;
                        string strTableName;

                        // The return value is not checked; strTableName is whatever GetDBTableName
                        // writes to its out parameter.
                        m_cMainFrm.SchemaMngr.GetDBTableName(strSchemaName, strUserTableName, out strTableName);

                        // GetColumnName's fourth argument receives the name that
                        // SetRelationalOperationInfo uses as the user table name, and the fifth
                        // overwrites strUserColumnName. The rebuilt token therefore reads schema,
                        // user table, user column.
                        if (m_cMainFrm.SchemaMngr.GetColumnName(strSchemaName, strTableName,
                            strUserColumnName, out strColumnName, out strUserColumnName))
                        {
                            StringBuilder Temp = new StringBuilder();

                            if (m_cMainFrm.SchemaMngr.IsExistSchemaName)
                            {
                                Temp.Append(m_cMainFrm.SchemaMngr.DBMS.Quotation);
                                Temp.Append(strSchemaName);
                                Temp.Append(m_cMainFrm.SchemaMngr.DBMS.Quotation);
                                Temp.Append(".");
                            }
                            Temp.Append(m_cMainFrm.SchemaMngr.DBMS.Quotation);
                            Temp.Append(strColumnName);
                            Temp.Append(m_cMainFrm.SchemaMngr.DBMS.Quotation);
                            Temp.Append(".");
                            Temp.Append(m_cMainFrm.SchemaMngr.DBMS.Quotation);
                            Temp.Append(strUserColumnName);
                            Temp.Append(m_cMainFrm.SchemaMngr.DBMS.Quotation);

                            WhereCondtitionStringExcludeQuad.Append("【カラム名:" + Temp + "】");
                        }
                    }
                }
                else
                {
                    // Text outside tokens is copied unchanged; only the tokens are rewritten.
                    WhereCondtitionStringExcludeQuad.Append(WhereCondtitionString[i]);
                }
            }

            return (WhereCondtitionStringExcludeQuad.ToString());
        }


        /// <summary>
        /// テキストを全置換する
        /// </summary>
        /// <param name="sReplaceInfo"></param>
        /// <returns></returns>
        private int TextEditAllReplace(SCSearchCommon.SReplaceInfo sReplaceInfo)
        {
            // Works on a copy of the editor text for searching, and upper-cases both the copy and
            // the search word when case is ignored, so "abc" matches "ABC".
            string strSearchWord = sReplaceInfo.SearchWord;
            string sabun = scrtbWhereCondition.Text;
            if (SCSearchCommon.EUpperLowerCase.IGNORE == sReplaceInfo.eUpperLowerCase)
            {
                sabun = sabun.ToUpper();
                strSearchWord = strSearchWord.ToUpper();
            }
            int nStart = 0;
            int nSearchIndex;
            int nCount = 0;
            // Each match is replaced in the editor, then the copy is refreshed, because every
            // replacement shifts the positions after it.
            while (-1 != (nSearchIndex = sabun.IndexOf(strSearchWord, nStart)))
            {
                scrtbWhereCondition.SelectionStart = nSearchIndex;
                scrtbWhereCondition.SelectionLength = strSearchWord.Length;
                scrtbWhereCondition.SelectedText = sReplaceInfo.ReplaceWord;

                // 検索開始位置を移動
                scrtbWhereCondition.SelectionStart = nSearchIndex;
                scrtbWhereCondition.SelectionLength = sReplaceInfo.ReplaceWord.Length;
                // The next search starts just past the inserted text, so a replacement that
                // contains the search word is not matched again. For example, replacing "A" with
                // "b" in "a-a" finds 0 then 2 and counts 2.
                nStart = nSearchIndex + scrtbWhereCondition.SelectionLength;
                nCount++;
                sabun = scrtbWhereCondition.Text;
                if (SCSearchCommon.EUpperLowerCase.IGNORE == sReplaceInfo.eUpperLowerCase)
                {
                    sabun = sabun.ToUpper();
                }
            }
            // The number of replacements is reported in an information message box.
            CDBAException cExce = new
                        CDBAException(string.Format("{0}件の置換を完了しました。", nCount), "データ抽出設定");
            cExce.IconType = MessageBoxIcon.Information;
            cExce.OutPutMessage();
            // After the pass the caret is placed at the start for downward search and at the end
            // otherwise, so a following search in that direction covers the whole text.
            if (SCSearchCommon.EDirect.DOWN == sReplaceInfo.eDirect)
            {
                scrtbWhereCondition.SelectionStart = 0;
            }
            else
            {
                scrtbWhereCondition.SelectionStart = scrtbWhereCondition.Text.Length;
            }

            scrtbWhereCondition.SelectionLength = 0;
            // The method always returns -1, whatever the number of replacements.
            return -1;
        }

        /// <summary>
        /// テキスト置換処理
        /// </summary>
        /// <param name="sReplaceInfo"></param>
        /// <returns></returns>
        private int TextEditReplace(SCSearchCommon.SReplaceInfo sReplaceInfo)
        {
            // Records whether the current selection was replaced here, so the found match is not
            // replaced a second time in the same call.
            bool binit = false;
            //既に１行選択されてるか？されていたら置換して置く
            if (0 < scrtbWhereCondition.SelectionLength)
            {
                string searchword = sReplaceInfo.SearchWord;
                string stext = scrtbWhereCondition.SelectedText;
                if (SCSearchCommon.EUpperLowerCase.IGNORE == sReplaceInfo.eUpperLowerCase)
                {
                    stext = stext.ToUpper();
                    searchword = searchword.ToUpper();
                }

                if (searchword == stext)
                {
                    scrtbWhereCondition.SelectedText = sReplaceInfo.ReplaceWord;
                    binit = true;
                //up検索だったら前に戻す
                    if (SCSearchCommon.EDirect.UP == sReplaceInfo.eDirect)
                    {
                        // For upward search the selection is moved back over the inserted text, so
                        // the following search starts before it and does not find it again.
                        scrtbWhereCondition.SelectionStart -= sReplaceInfo.ReplaceWord.Length;
                        scrtbWhereCondition.SelectionLength = sReplaceInfo.ReplaceWord.Length;
                    }
                }
            }

            int nSearchIndex;
            // TextEditSearch is treated as returning the match position, or -1 when there is none.
            nSearchIndex = TextEditSearch(sReplaceInfo);

            if (-1 != nSearchIndex // 見つかった
                && (false == binit)//この時見つかっていない場合にのみ行う
                )
            {
                // The replacement is written into the current selection, which at this point is
                // whatever TextEditSearch left selected.
                scrtbWhereCondition.SelectedText = sReplaceInfo.ReplaceWord;

                // The inserted text is selected and searched past again, so the returned index is
                // the next match after the replacement, or -1.
                scrtbWhereCondition.SelectionStart = nSearchIndex;
                scrtbWhereCondition.SelectionLength = sReplaceInfo.ReplaceWord.Length;
                nSearchIndex = TextEditSearch(sReplaceInfo);
            }

            return (nSearchIndex);
        }
        #endregion
        #endregion

    }

}
