/*
 * Sets up the condition-entry screen, which runs embedded inside the main window rather than as
 * its own top-level window. The constructor builds the SQL information manager from the main
 * form's schema and variable managers, gathers the twenty global text boxes and check boxes into
 * lists, and fills the variable, operator and date-unit combo boxes. InitializeDatePeriod and
 * InitializeDateCalculate then reset the two date sections; their index selections rely on those
 * combo boxes having been filled in the constructor first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static DRAVAVEX.DorriNia.SCDBAccessCommon;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// データ選択条件設定画面（STEP4）: the constructor, fields, constants and the two
    /// initialisers its other pieces call, written from those callers and its Designer.
    /// </summary>
    public partial class CWhereCondition
    {
        private const string STR_COLUMNSELECT_COMBOBOX_ITEM = "（抽出カラム）";
        private const string STR_COLUMN_TEXTBOX = "（カラムを選択）";
        private const string STR_CONST_VALUE = "定数";
        private const string STR_COLUMN_VALUE = "カラム値";
        private const string STR_DATE_PATTERN = "日付定数";
        private const string STR_SPECIFIC_VALUE = "指定値";
        /// <summary>
        /// {0} gets the variable number, so 3 gives 【変数:$3】.
        /// </summary>
        private const string STR_VARIABLE_FORMAT = "【変数:${0}】";
        private const string STR_INPUT_FORMAT = " {0} ";
        private const string STR_DATE_PRECISION = "精度";
        private const string STR_CONDITION_DEFINE = "条件式定義";
        private const string STR_INPUT_ITEM_ASSIST = "項目入力補助";
        private const string STR_STANDARD_DATE = "基準日";
        private const string STR_CALCULATE_DATE = "計算値";
        private const string STR_PERIOD_START_DATE = "開始日";
        private const string STR_PERIOD_END_DATE = "終了日";
        private const string MSG_NONE_COLUMN_SETTING = "対象カラムが設定されていません。";
        private const string MSG_NO_USE_COLUMN_TYPE = "このデータ型のカラムは条件式に使用できません。";
        private const string MSG_NO_USE_SUM_METHOD = "集計方法が設定されたカラムは条件式に使用できません。";
        private const string MSG_CLEAR = "条件式の内容をクリアしてもよろしいですか？";
        private readonly int TEXTBOX_MAX_LENGTH = 64000;
        private readonly int HEIGHT_RIGHT_SIDE = 150;

        /// <summary>
        /// The order must match the EDateUnit values, because an EDateUnit cast to int is used as
        /// the list index: YYYYMMDD gives 0, which is 年月日.
        /// </summary>
        private static readonly string[] DATE_UNIT_ITEMS = { "年月日", "年月", "年", "月日", "月", "日" };

        private CMainFrm m_cMainFrm;
        private CSQLInformationMngr m_cSQLInformationMngr;
        /// <summary>他のフォームからの抽出ファイル更新要求</summary>
        public bool UpdateExtract { get; set; }

        private List<string> m_ButtonPanelSchemaName = new List<string>();
        private List<string> m_ButtonPanelTableName = new List<string>();
        private List<string> m_SelectedColumnSchemaName = new List<string>();
        private List<string> m_SelectedColumnTableName = new List<string>();
        private List<ETotalMethod> m_SelectedColumnTotalMethod = new List<ETotalMethod>();
        private CButtonPanel m_ShowButtonPanel;
        private CButtonPanel m_SelectedColumnButtonPanel;
        private int m_nShowButtonIndex = -1;
        private int m_nSearchTargetIndex = -1;
        private bool m_fExistColumnSelectItem;
        private TextBox m_ActiveTextBox;
        private RichTextBox m_ActiveRichTextBox;
        private Point m_ContextMenuPoint;
        private bool m_fShowData;
        private bool m_fIndexInfo;
        private Dictionary<string, CSQLDateRelationalOperation> m_SQLDateRelationList = new Dictionary<string, CSQLDateRelationalOperation>();
        private int m_nSQLDateRelationID;
        /// <summary>
        /// The number of entries here sets how many variable items each variable combo box gets.
        /// </summary>
        private List<TextBox> m_tbGlobal = new List<TextBox>();
        private List<CheckBox> m_lchkGlobal = new List<CheckBox>();

        public CWhereCondition(CMainFrm cMainFrm)
        {
            InitializeComponent();
            m_cMainFrm = cMainFrm;
            m_cSQLInformationMngr = new CSQLInformationMngr(cMainFrm.SchemaMngr, cMainFrm.VariableMngr);

            // TopLevel false and no border let this form sit as a child control inside another
            // container; WinForms refuses to add a top-level form to a Controls collection.
            this.AutoScaleMode = AutoScaleMode.Dpi;
            TopLevel = false;
            FormBorderStyle = FormBorderStyle.None;
            AutoScroll = true;

            // Both lists must be filled before the combo loop below, which takes its item count
            // from m_tbGlobal.Count.
            m_tbGlobal.AddRange(new TextBox[] { tbGlobal01, tbGlobal02, tbGlobal03, tbGlobal04, tbGlobal05, tbGlobal06, tbGlobal07, tbGlobal08, tbGlobal09, tbGlobal10,
                tbGlobal11, tbGlobal12, tbGlobal13, tbGlobal14, tbGlobal15, tbGlobal16, tbGlobal17, tbGlobal18, tbGlobal19, tbGlobal20 });
            m_lchkGlobal.AddRange(new CheckBox[] { chkGlobal01, chkGlobal02, chkGlobal03, chkGlobal04, chkGlobal05, chkGlobal06, chkGlobal07, chkGlobal08, chkGlobal09, chkGlobal10,
                chkGlobal11, chkGlobal12, chkGlobal13, chkGlobal14, chkGlobal15, chkGlobal16, chkGlobal17, chkGlobal18, chkGlobal19, chkGlobal20 });

            foreach (ComboBox cb in new ComboBox[] { cbLeftYearVariable, cbLeftMonthVariable, cbLeftDayVariable, cbRightYearVariable, cbRightMonthVariable, cbRightDayVariable,
                cbStandardYearVariable, cbStandardMonthVariable, cbStandardDayVariable, cbCalculateDateVariable })
            {
                cb.Items.Clear();
                // With twenty text boxes, each combo box gets 【変数:$1】 through 【変数:$20】, in that
                // order.
                for (int i = 1; i <= m_tbGlobal.Count; i++)
                {
                    cb.Items.Add(string.Format(STR_VARIABLE_FORMAT, i));
                }
            }
            foreach (ComboBox cb in new ComboBox[] { cbDatePeriodOperator, cbDateCalculateOperator })
            {
                cb.Items.Clear();
                // Enum.GetValues returns members sorted by value, so item positions follow the
                // EComOpe values. Using (int)EComOpe.EQUAL as an index later depends on those
                // values running 0, 1, 2 and so on without gaps.
                foreach (EComOpe eComOpe in Enum.GetValues(typeof(EComOpe)))
                {
                    cb.Items.Add(GetCompareOperatorString(eComOpe));
                }
            }
            cbDatePeriodUnit.Items.AddRange(DATE_UNIT_ITEMS);
            cbDateCalculateUnit.Items.AddRange(DATE_UNIT_ITEMS);
            InitializePutAssist();
        }

        /// <summary>日付期間比較の入力を初期状態に戻す</summary>
        private void InitializeDatePeriod()
        {
            tbDatePeriodTargetColumn.Text = STR_COLUMN_TEXTBOX;
            tbLeftColumn.Text = STR_COLUMN_TEXTBOX;
            tbRightColumn.Text = STR_COLUMN_TEXTBOX;
            // Each combo box is selected by casting an enum to int, so its items must be in that
            // enum's value order.
            cbDatePeriodOperator.SelectedIndex = (int)EComOpe.EQUAL;
            cbDatePeriodUnit.SelectedIndex = (int)EDateUnit.YYYYMMDD;
            cbStartDate.SelectedIndex = (int)ESpecificDateType.CONST_VALUE;
            cbEndDate.SelectedIndex = (int)ESpecificDateType.CONST_VALUE;
            DateTime today = DateTime.Today;
            // The year is clamped to the control's Minimum and Maximum because assigning an
            // out-of-range Value throws ArgumentOutOfRangeException. The right control gets the
            // same value, bounded by the left control's range.
            nudLeftYear.Value = nudRightYear.Value = Math.Max(nudLeftYear.Minimum, Math.Min(nudLeftYear.Maximum, today.Year));
            nudLeftMonth.Value = nudRightMonth.Value = today.Month;
            nudLeftDay.Value = nudRightDay.Value = today.Day;
            foreach (ComboBox cb in new ComboBox[] { cbLeftYearVariable, cbLeftMonthVariable, cbLeftDayVariable, cbRightYearVariable, cbRightMonthVariable, cbRightDayVariable,
                cbLeftFixPattern, cbRightFixPattern })
            {
                // This is guarded because SelectedIndex 0 on an empty list throws. The fix-pattern
                // boxes are not filled by the constructor, so they may still be empty here.
                if (0 < cb.Items.Count) cb.SelectedIndex = 0;
            }
        }

        /// <summary>日付計算の入力を初期状態に戻す</summary>
        private void InitializeDateCalculate()
        {
            tbDateCalculateTargetColumn.Text = STR_COLUMN_TEXTBOX;
            tbDateCalculateColumn.Text = STR_COLUMN_TEXTBOX;
            cbDateCalculateOperator.SelectedIndex = (int)EComOpe.EQUAL;
            cbDateCalculateUnit.SelectedIndex = (int)EDateUnit.YYYYMMDD;
            cbStandardDate.SelectedIndex = (int)ESpecificDateType.CONST_VALUE;
            // This picks the last operator item, whatever the list holds; on an empty list the
            // index is -1, which only clears the selection.
            cbCalOperator.SelectedIndex = cbCalOperator.Items.Count - 1;
            DateTime today = DateTime.Today;
            // The same clamp as the period year keeps today's year inside the control's range.
            nudCalculateDateYear.Value = Math.Max(nudCalculateDateYear.Minimum, Math.Min(nudCalculateDateYear.Maximum, today.Year));
            nudCalculateDateMonth.Value = today.Month;
            nudCalculateDateDay.Value = today.Day;
            foreach (ComboBox cb in new ComboBox[] { cbStandardYearVariable, cbStandardMonthVariable, cbStandardDayVariable, cbCalculateDateVariable, cbCalculateFixPattern })
            {
                // The guard skips boxes with no items, which avoids the exception SelectedIndex 0
                // would raise.
                if (0 < cb.Items.Count) cb.SelectedIndex = 0;
            }
        }
    }
}
