/*
 * Edits the processing chain of one output column, using the source-data manager, the create-data
 * manager and the column object passed to the constructor. The constructor sets up control ranges
 * and overlapping layouts, clears the settings of every processing type, loads the column's last
 * processing into the controls if there is one, and then refreshes the order list, preview, active
 * controls and buttons. The add, modify and delete handlers change m_cColumnData's processing list
 * directly and then repeat some or all of those refresh calls. OK closes the dialog with
 * DialogResult.OK only when the column has a name and at least one processing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public partial class SubMainForm : Form
    {
        /// <summary>
        /// Fixed integer positions, grouped by prefix: MAIN_TAB_ values run 0 to 6, SUB_CAL_TAB_
        /// values 0 to 2 and SUB_ITEM_TAB_ values 0 to 1, each group starting again at zero.
        /// </summary>
        private const int MAIN_TAB_CLEASING       = 0;
        private const int MAIN_TAB_CALCULATION    = 1;
        private const int MAIN_TAB_ITEM           = 2;
        private const int MAIN_TAB_RANKING        = 3;
        private const int MAIN_TAB_ASSIST         = 4;
        private const int MAIN_TAB_PERIOD         = 5;
        private const int MAIN_TAB_REPLACE        = 6;
        private const int SUB_CAL_TAB_NUM         = 0;
        private const int SUB_CAL_TAB_DATE        = 1;
        private const int SUB_CAL_TAB_TIME        = 2;
        private const int SUB_ITEM_TAB_DIVID      = 0;
        private const int SUB_ITEM_TAB_COMBINE    = 1;
        /// <summary>
        /// Composite format string whose {0} placeholder takes the upper bound, while the lower
        /// bound 2 is fixed in the text; string.Format with 10 gives "2～10分割".
        /// </summary>
        private const string CAPTION_RANK_RANGE_FORMAT = "2～{0}分割";
        /// <summary>
        /// Control fields; the constructor calls InitializeComponent before anything else, and
        /// every setup step after it reads or changes these fields.
        /// </summary>
        private System.Windows.Forms.GroupBox gbItemName;
        private System.Windows.Forms.Label lblProcessOrder;
        private System.Windows.Forms.ListView lvProcessOrder;
        private System.Windows.Forms.ColumnHeader chNo;
        private System.Windows.Forms.ColumnHeader chProcessName;
        private System.Windows.Forms.GroupBox gbSelectTarget;
        private System.Windows.Forms.TextBox tbSelectTarget;
        private System.Windows.Forms.Button btnSelectTarget;
        private System.Windows.Forms.TabControl tabProcessing;
        private System.Windows.Forms.TabPage tabpCleasing;
        private System.Windows.Forms.TabPage tabpCalculation;
        private System.Windows.Forms.TabPage tabpItem;
        private System.Windows.Forms.TabPage tabpRanking;
        private System.Windows.Forms.TabPage tabpAssist;
        private System.Windows.Forms.TabPage tabpPeriod;
        private System.Windows.Forms.TabPage tabpReplace;
        private System.Windows.Forms.TabControl tabCleasing;
        private System.Windows.Forms.TabPage tabpData;
        private System.Windows.Forms.GroupBox gbAdjustExpress;
        private System.Windows.Forms.TabPage tabpChangeDate;
        private System.Windows.Forms.Label lblTrim;
        private System.Windows.Forms.ComboBox cbLetterConvert;
        private System.Windows.Forms.ComboBox cbAjConvert;
        private System.Windows.Forms.ComboBox cbCharConvert;
        private System.Windows.Forms.ComboBox cbTrim;
        private System.Windows.Forms.Label lblCharConvert;
        private System.Windows.Forms.Label lblAjConvert;
        private System.Windows.Forms.Label lblLetterConvert;
        private System.Windows.Forms.GroupBox gbInvaldData;
        private System.Windows.Forms.RadioButton rbInvaldDataNone;
        private System.Windows.Forms.GroupBox gbAdjustDigit;
        private System.Windows.Forms.RadioButton rbInvaldDataSpecifyString;
        private System.Windows.Forms.RadioButton rbInvaldDataNull;
        private System.Windows.Forms.Panel plTop;
        private System.Windows.Forms.Button btnProcessAdd;
        private System.Windows.Forms.Button btnProcessModify;
        private System.Windows.Forms.Button btnProcessClear;
        private System.Windows.Forms.Button btnDeleteProcess;
        private System.Windows.Forms.CheckBox cbInsertCharAdjustDigit;
        private System.Windows.Forms.NumericUpDown nudInsertCharDigit;
        private System.Windows.Forms.GroupBox gbInsertChar;
        private System.Windows.Forms.ComboBox cbInsertCharAddPosition;
        private System.Windows.Forms.Label lblInsertCharAddPosition;
        private System.Windows.Forms.Label lblInsertCharDigit;
        private System.Windows.Forms.RadioButton rbInsertCharZero;
        private System.Windows.Forms.RadioButton rbInsertCharSpecifyChar;
        private System.Windows.Forms.RadioButton rbInsertCharSpace;
        private System.Windows.Forms.GroupBox gbChangeDate;
        private System.Windows.Forms.GroupBox gbSeparate;
        private System.Windows.Forms.Label lblCleasingConvert;
        private System.Windows.Forms.Label lblwo;
        private System.Windows.Forms.ComboBox cbChageDate;
        private System.Windows.Forms.ComboBox cbBaseDate;
        private System.Windows.Forms.CheckBox cbChangeDate;
        private System.Windows.Forms.Panel plChangeDate;
        private System.Windows.Forms.Label lblChangeDate;
        private System.Windows.Forms.RadioButton rbChangeDateNone;
        private System.Windows.Forms.RadioButton rbChangeDateYMD;
        private System.Windows.Forms.RadioButton rbChangeDateSlash;
        private System.Windows.Forms.Label lbChangeDate2;
        private System.Windows.Forms.Label lblNumeric2;
        private System.Windows.Forms.Label lblNumeric1;
        private System.Windows.Forms.TabControl tabCalculation;
        private System.Windows.Forms.TabPage tabpNumericCalculation;
        private System.Windows.Forms.TabPage tabpDateCalculation;
        private System.Windows.Forms.TabPage tabpTimeCalculation;
        private System.Windows.Forms.Label lbShowItemNameOfNumeric;
        private System.Windows.Forms.Button btnShowItemNameOfNumeric;
        private System.Windows.Forms.TextBox tbShowItemNameOfNumeric;
        private System.Windows.Forms.Label lblNumericCalculation;
        private System.Windows.Forms.Button btnNumericCalculationClear;
        private System.Windows.Forms.TextBox tbNumericCalculation;
        private System.Windows.Forms.Panel plNumericButton;
        private System.Windows.Forms.Button btn7;
        private System.Windows.Forms.Button btnPeriod;
        private System.Windows.Forms.Button btn0;
        private System.Windows.Forms.Button btn3;
        private System.Windows.Forms.Button btn2;
        private System.Windows.Forms.Button btn1;
        private System.Windows.Forms.Button btn6;
        private System.Windows.Forms.Button btn5;
        private System.Windows.Forms.Button btn4;
        private System.Windows.Forms.Button btn9;
        private System.Windows.Forms.Button btn8;
        private System.Windows.Forms.Button btnAddition;
        private System.Windows.Forms.Button btnSubtraction;
        private System.Windows.Forms.Button btnMultiplication;
        private System.Windows.Forms.Button btnDivision;
        private System.Windows.Forms.Button btnPostParentheses;
        private System.Windows.Forms.Button btnIf;
        private System.Windows.Forms.Button btnPreParentheses;
        private System.Windows.Forms.ListView lvSelectColumn;
        private System.Windows.Forms.ColumnHeader chExpress;
        private System.Windows.Forms.ColumnHeader chItemName;
        private System.Windows.Forms.ColumnHeader chType;
        private System.Windows.Forms.Label lblSelectColumn;
        private System.Windows.Forms.GroupBox gbNumericNotCalculation;
        private System.Windows.Forms.RadioButton rbNumericZero;
        private System.Windows.Forms.RadioButton rbNumericNull;
        private System.Windows.Forms.Button btnNumericAdd;
        private System.Windows.Forms.Panel plNumeric;
        private System.Windows.Forms.GroupBox gbDateItemA;
        private System.Windows.Forms.TextBox tbDateItemA;
        private System.Windows.Forms.GroupBox gbItemADataFormat;
        private System.Windows.Forms.RadioButton rbItemADate;
        private System.Windows.Forms.Button btnItemADateSelectTarget;
        private System.Windows.Forms.Label lblItemA;
        private System.Windows.Forms.ComboBox cbItemADateFormat;
        private System.Windows.Forms.RadioButton rbItemANumeric;
        private System.Windows.Forms.GroupBox gbDateItemB;
        private System.Windows.Forms.TextBox tbDateItemB;
        private System.Windows.Forms.GroupBox gbItemBDataFormat;
        private System.Windows.Forms.Label lblItemB;
        private System.Windows.Forms.ComboBox cbItemBDateFormat;
        private System.Windows.Forms.RadioButton rbItemBNumeric;
        private System.Windows.Forms.RadioButton rbItemBDate;
        private System.Windows.Forms.Button btnItemBDateSelectTarget;
        private System.Windows.Forms.GroupBox gbDateNotCalculation;
        private System.Windows.Forms.RadioButton rbDateZero;
        private System.Windows.Forms.RadioButton rbDateNull;
        private System.Windows.Forms.GroupBox gbSameDate;
        private System.Windows.Forms.RadioButton rbSameDateOne;
        private System.Windows.Forms.RadioButton rbSameDateZero;
        private System.Windows.Forms.GroupBox gbTimeNotCalculation;
        private System.Windows.Forms.RadioButton rbTimeZero;
        private System.Windows.Forms.RadioButton rbTimeNull;
        private System.Windows.Forms.GroupBox gbTimeFormat;
        private System.Windows.Forms.RadioButton rbHourFormat;
        private System.Windows.Forms.RadioButton rbTimeFormat;
        private System.Windows.Forms.GroupBox gbTimeItemB;
        private System.Windows.Forms.TextBox tbTimeItemB;
        private System.Windows.Forms.Button btnItemBTimeSelectTarget;
        private System.Windows.Forms.GroupBox gbTimeItemA;
        private System.Windows.Forms.TextBox tbTimeItemA;
        private System.Windows.Forms.Button btnItemATimeSelectTarget;
        private System.Windows.Forms.Label lblTimeCalculation;
        private System.Windows.Forms.RadioButton rbSecondFormat;
        private System.Windows.Forms.RadioButton rbMinuteFormat;
        private System.Windows.Forms.TabControl tabItemOperate;
        private System.Windows.Forms.TabPage tabpItemSeparate;
        private System.Windows.Forms.TabPage tabpItemCombine;
        private System.Windows.Forms.Button btnCombineAdd;
        private System.Windows.Forms.Button btnCombineDoubleQuote;
        private System.Windows.Forms.Button btnCombinePlus;
        private System.Windows.Forms.Label lblCombineItem;
        private System.Windows.Forms.ListView lvCombineItem;
        private System.Windows.Forms.ColumnHeader chCombineExpress;
        private System.Windows.Forms.ColumnHeader chCombineItemName;
        private System.Windows.Forms.ColumnHeader chCombineType;
        private System.Windows.Forms.Label lblShowItemCombine;
        private System.Windows.Forms.Button btnShowItemNameOfCombine;
        private System.Windows.Forms.TextBox tbShowItemCombine;
        private System.Windows.Forms.Label lblCombine;
        private System.Windows.Forms.Button btnCombineClear;
        private System.Windows.Forms.TextBox tbCombine;
        private System.Windows.Forms.Panel plCombine;
        private System.Windows.Forms.Label lblCombine1;
        private System.Windows.Forms.Label lblCombine2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox gbRankAutoSetting;
        private System.Windows.Forms.GroupBox gbRankType;
        private System.Windows.Forms.RadioButton rbRangeRank;
        private System.Windows.Forms.RadioButton rbAutoRank;
        private System.Windows.Forms.Label lblRankMinValue;
        private System.Windows.Forms.Label lblRankMaxValue;
        private System.Windows.Forms.Button btnRankDone;
        private System.Windows.Forms.NumericUpDown nudDividCount;
        private System.Windows.Forms.Label lblDividCount;
        private System.Windows.Forms.CheckBox cbMoreThan;
        private System.Windows.Forms.CheckBox cbLessThan;
        private System.Windows.Forms.Label lblRankDividCaption;
        private System.Windows.Forms.GroupBox gbAssist;
        private System.Windows.Forms.RadioButton rbAssistSpecify;
        private System.Windows.Forms.RadioButton rbAssistSystemDate;
        private System.Windows.Forms.RadioButton rbAssistBlank;
        private System.Windows.Forms.Panel plAssistExplain;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox gbReplaceSetting;
        private System.Windows.Forms.GroupBox gbNotReplace;
        private System.Windows.Forms.GroupBox gbReplaceMethod;
        private System.Windows.Forms.RadioButton rbAllReplace;
        private System.Windows.Forms.RadioButton rbPartReplace;
        private System.Windows.Forms.GroupBox gbMatch;
        private System.Windows.Forms.RadioButton rbCompleteMatch;
        private System.Windows.Forms.RadioButton rbPartMatch;
        private System.Windows.Forms.GroupBox gbReplaceRegistration;
        private System.Windows.Forms.RadioButton rbNotMatchSpecify;
        private System.Windows.Forms.RadioButton rbNotMatchNull;
        private System.Windows.Forms.RadioButton rbNotMatchNone;
        private System.Windows.Forms.Button btnReplaceExport;
        private System.Windows.Forms.Button btnReplaceImport;
        private System.Windows.Forms.Button btnReplacePartClear;
        private System.Windows.Forms.Button btnReplaceAllClear;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox gbSelectPeriodType;
        private System.Windows.Forms.ComboBox cbPeriodType;
        private System.Windows.Forms.Label lblPeriodType;
        private System.Windows.Forms.ComboBox cbPeriodDateFormat;
        private System.Windows.Forms.RadioButton rbPeriodNumericData;
        private System.Windows.Forms.RadioButton rbPeriodDateData;
        private System.Windows.Forms.ComboBox cbFirstWeek;
        private System.Windows.Forms.Label lblOneWeek;
        private System.Windows.Forms.ComboBox cbStartWeekDay;
        private System.Windows.Forms.Label lblStartWeekDay;
        private System.Windows.Forms.ComboBox cbExpressFormat;
        private System.Windows.Forms.Label lblExpressFormat;
        private System.Windows.Forms.CheckBox cbReflectCloseDay;
        private System.Windows.Forms.ComboBox cbCloseDay;
        private System.Windows.Forms.Label lblCloseDay;
        private System.Windows.Forms.ComboBox cbStartMonth;
        private System.Windows.Forms.Label lblStartMonth;
        private System.Windows.Forms.Label lblPeriodDataFormat;
        private System.Windows.Forms.Button btnPreviewClear;
        private System.Windows.Forms.GroupBox gbDividString;
        private System.Windows.Forms.Label lblDividStringTargetPos2;
        private System.Windows.Forms.Label lblDividStringTargetPos;
        private System.Windows.Forms.NumericUpDown nudDividStringTargetPos;
        private System.Windows.Forms.Button btnDividStringDeleteAll;
        private CCustomDataGridView dgvDividString;
        private System.Windows.Forms.Button btnDividStringDelete;
        private System.Windows.Forms.Label lblDividStringCount2;
        private System.Windows.Forms.NumericUpDown nudDividStringCount;
        private System.Windows.Forms.Label lblDividStringCount;
        private System.Windows.Forms.GroupBox gbStringTreatFullSizeChar;
        private System.Windows.Forms.RadioButton rbStringNotAdd;
        private System.Windows.Forms.RadioButton rbStringAddBackItem;
        private System.Windows.Forms.RadioButton rbStringAddFrontItem;
        private System.Windows.Forms.GroupBox gbDividDigit;
        private System.Windows.Forms.Label lblDividDigitExplain;
        private System.Windows.Forms.NumericUpDown nudDigitLength;
        private System.Windows.Forms.Label lblDigitLength;
        private System.Windows.Forms.NumericUpDown nudDigitStartPos;
        private System.Windows.Forms.Label lblDigitStartPos;
        private System.Windows.Forms.Panel pnlDividDigitBack;
        private System.Windows.Forms.HScrollBar hsbDividDigit;
        private CCustomPanel pnlDividDigitRange;
        private System.Windows.Forms.Label lblDigitRowNo;
        private System.Windows.Forms.NumericUpDown nudDigitRowNo;
        private System.Windows.Forms.GroupBox gbDigitTreatFullSizeChar;
        private System.Windows.Forms.RadioButton rbDigitAddBackItem;
        private System.Windows.Forms.RadioButton rbDigitAddPreItem;
        private System.Windows.Forms.GroupBox gbDividType;
        private System.Windows.Forms.RadioButton rbDividDigit;
        private System.Windows.Forms.RadioButton rbDividString;
        private System.Windows.Forms.Button btnRankAllDelete;
        private System.Windows.Forms.Button btnRankDelete;
        private CCustomDataGridView cdgvRankList;
        private CCustomDataGridView cdgvReplace;
        private CCustomTextBox tbRankMinValue;
        private CCustomTextBox tbRankMaxValue;
        private System.Windows.Forms.Label lblAssistWriteData;
        private System.Windows.Forms.Button btnRankExport;
        private System.Windows.Forms.Button btnRankImport;
        /// <summary>
        /// Preview grid; btnPreviewClear empties it by setting its row and column counts to zero.
        /// </summary>
        private CCustomDataGridView cdgvPreview;
        /// <summary>
        /// Set in ControlInitialize to a 300 ms interval and left disabled at start.
        /// </summary>
        private System.Windows.Forms.Timer tmScrollTimer;
        private System.Windows.Forms.OpenFileDialog ImportFileDialog;
        private System.Windows.Forms.SaveFileDialog ExportFileDialog;
        private CCustomTextBox tbItemName;
        private CCustomTextBox tbInsertCharSpecifyChar;
        private CCustomTextBox tbSpecifyString;
        private CCustomTextBox tbAssistSpecify;
        private CCustomTextBox tbReplaceSpecify;
        private System.Windows.Forms.DataGridViewTextBoxColumn DividCharColumn;
        private System.Windows.Forms.ComboBox cbAssistOrderDate;
        private System.Windows.Forms.RadioButton rbAssistTargetDate;
        private System.Windows.Forms.GroupBox gbSelectDateCalculation;
        private System.Windows.Forms.RadioButton rbAnotherDateItem;
        private System.Windows.Forms.RadioButton rbBothDateItem;
        private System.Windows.Forms.GroupBox gbNumericItemB;
        private System.Windows.Forms.ComboBox cbOperator;
        private System.Windows.Forms.TextBox tbSelectNumericValue;
        private System.Windows.Forms.Button btnSelectNumericValue;
        private System.Windows.Forms.Panel plNumericItemB;
        private System.Windows.Forms.Label lblOperator;
        private System.Windows.Forms.ComboBox cbDateSelectType;
        private System.Windows.Forms.GroupBox gbSelectInputValue;
        private System.Windows.Forms.NumericUpDown nudSelectInputValue;
        private System.Windows.Forms.ComboBox cbSelectInputValue;
        private System.Windows.Forms.GroupBox gbSelectNumericValue;
        private System.Windows.Forms.RadioButton rbFileRank;
        private System.Windows.Forms.GroupBox gbRankFileSetting;
        private CCustomTextBox tbFileRank;
        private System.Windows.Forms.Button btnFileRank;
        private System.Windows.Forms.Label lblFileRank;
        private System.Windows.Forms.OpenFileDialog RankFileDialog;
        private System.Windows.Forms.GroupBox gbReplaceFileSetting;
        private CCustomTextBox tbFileReplace;
        private System.Windows.Forms.Button btnFileReplace;
        private System.Windows.Forms.Label lblFileReplace;
        private System.Windows.Forms.GroupBox gbReplaceKind;
        private System.Windows.Forms.RadioButton rbFileReplace;
        private System.Windows.Forms.RadioButton rbManualReplace;
        private System.Windows.Forms.DataGridViewTextBoxColumn TargetColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReplaceColumn;
        private System.Windows.Forms.OpenFileDialog ReplaceFileDialog;

        private const string STR_FONTNAME = "MS Gothic";
        private const int INT_FONTSIZE = 16;
        /// <summary>
        /// References handed in by the constructor. m_cColumnData is the column being edited, and
        /// the add, modify and delete buttons change its processing list in place.
        /// </summary>
        private CDataProcessingInfo m_cDataProcessingInfo     = null;
        /// <summary>
        /// Source rows and columns: RowCount sets the upper limit of the start-row selector, and
        /// ColumnCount sets the length of SourceDataItemNameList.
        /// </summary>
        private CSourceDataMngr     m_cSourceDataMngr         = null;
        private CCreateDataMngr     m_cCreateDataMngr         = null;
        private CColumnData         m_cColumnData = null;

        /// <summary>
        /// Upper limit for CreateDataItemNameList: only created columns with an index below this
        /// value are listed.
        /// </summary>
        private int m_nCurrentCreateIndex = 0;
        private CLogClient m_cLogClient = null;

        /// <summary>
        /// State for the digit-split view. ControlInitialize reads m_nDividLineW right after
        /// InitLineRect, to size the range panel and set the scroll step, and resets
        /// m_strDividDigit to empty.
        /// </summary>
        private int m_nDividStartPos = -1;
        private int m_nDividEndPos = -1;
        private Point m_poiMouseDown = default(Point);
        private int m_nDividLineX = 0;
        private int m_nDividLineW = 0;
        private string m_strDividDigit = "";
        private List<List<string>> m_DividDigitStringList = new List<List<string>>();
        private bool m_fNoSelectClear = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Type and index pairs for the left and right items of the date and time calculations,
        /// plus a numeric right item for dates; each starts as NONE with index 0.
        /// </summary>
        private SCDefine.EColumnType m_eLeftDateItemType = SCDefine.EColumnType.NONE;
        private int m_nLeftDateItemIndex = 0;
        private SCDefine.EColumnType m_eRightDateItemType = SCDefine.EColumnType.NONE;
        private int m_nRightDateItemIndex = 0;
        private SCDefine.EColumnType m_eRightDateNumericItemType = SCDefine.EColumnType.NONE;
        private int m_nRightDateNumericItemIndex = 0;
        private SCDefine.EColumnType m_eLeftTimeItemType = SCDefine.EColumnType.NONE;
        private int m_nLeftTimeItemIndex = 0;
        private SCDefine.EColumnType m_eRightTimeItemType = SCDefine.EColumnType.NONE;
        private int m_nRightTimeItemIndex = 0;

        /// <summary>
        /// The order matters: controls must exist before ControlInitialize touches them, and the
        /// references must be stored before it reads m_cSourceDataMngr.RowCount and
        /// m_cColumnData.Name. Initialize then blanks the settings of every processing type before
        /// the last saved processing is loaded, so only that one shows filled-in values.
        /// </summary>
        public SubMainForm(CDataProcessingInfo cDataProcessingInfo, CSourceDataMngr cSourceDataMngr, CCreateDataMngr cCreateDataMngr, CColumnData cColumnData, int nCurrentCreateIndex, CLogClient cLogClient)
        {
            InitializeComponent();

            this.m_cDataProcessingInfo  = cDataProcessingInfo;
            this.m_cSourceDataMngr      = cSourceDataMngr;
            this.m_cCreateDataMngr      = cCreateDataMngr;
            this.m_cColumnData = cColumnData;

            this.m_nCurrentCreateIndex = nCurrentCreateIndex;

            this.m_cLogClient = cLogClient;

            ControlInitialize();
            Initialize();

            // Loads the newest processing into the controls: a column with 3 processings calls
            // SetProcessing(2), and a column with none keeps the blank settings.
            if( 0 < m_cColumnData.ProcessingCount ) {
                SetProcessing( m_cColumnData.ProcessingCount - 1 );
            }

            // Refresh sequence also used after add and delete: order list, then preview, then the
            // active processing controls, then the bottom buttons.
            UpdateProcessOrder();
            UpdatePreview();
            UpdateActiveProcessingControl();
            SetButtomControlState();
        }

        /// <summary>
        /// Sets control ranges, starting values, overlay positions and grid columns. This runs
        /// after the references are stored, because the row-number range and the fixed texts depend
        /// on them.
        /// </summary>
        private void ControlInitialize()
        {
            //------------------------
            // クレンジングタブ
            //------------------------
            // 文字挿入
            nudInsertCharDigit.Minimum = SCDefine.CHAR_DIGIT_MIN;
            // The character-insert digit count is limited to the SCDefine range.
            nudInsertCharDigit.Maximum = SCDefine.CHAR_DIGIT_MAX;

            // 項目の分割(文字列指定)
            gbDividString.Visible = false;
            // The string-split group is placed exactly over the digit-split group, so the two
            // share one spot and visibility decides which one shows; it starts hidden, so the
            // digit view appears first.
            gbDividString.Location = gbDividDigit.Location;

            // 置換
            cdgvReplace.TopLeftHeaderCell.Value = "No.";		// No列 ヘッダー値を指定

            //------------------------
            // 計算タブ
            //------------------------
            // 数値計算
            cdgvRankList.TopLeftHeaderCell.Value = "No.";		// No列 ヘッダー値を指定

            // The chained assignment runs from right to left, setting all three combo boxes to
            // their first entry; each must already hold at least one item, because setting
            // SelectedIndex to 0 on an empty ComboBox throws ArgumentOutOfRangeException.
            cbOperator.SelectedIndex = cbDateSelectType.SelectedIndex = cbSelectInputValue.SelectedIndex = 0;

            // Overlay layout: the numeric-value group sits on the input-value group and the
            // numeric item-B panel sits on the date item-B group; both overlays start hidden.
            gbSelectNumericValue.Location = gbSelectInputValue.Location;
            plNumericItemB.Location = gbDateItemB.Location;

            gbSelectNumericValue.Visible = plNumericItemB.Visible = false;

			//------------------------
			// ランキングタブ
			//------------------------
			// 数値ランク分け
            // ランク名称、以上の数値、以下の数値のTypeを設定する。
            cdgvRankList.AddColumn_TypeString("ランク名称", 256);
            // The name column is added first and then found by SCDefine.RANK_NAME_COLUMN, so the
            // RANK_ constants must match this add order: name, then 以上 (at or above), then 未満
            // (below).
            cdgvRankList.Columns[SCDefine.RANK_NAME_COLUMN].Width = 200;

            cdgvRankList.AddColumn_TypeNumeric("以上",	15,15,15,true);
            cdgvRankList.AddColumn_TypeNumeric("未満",	15,15,15,true);

            // 編集可能を初期化
            cdgvRankList.Columns[SCDefine.RANK_OVER_COLUMN].ReadOnly = false;
            // Both bound columns are made editable. Turning off AllowUserToAddRows removes the
            // grid's blank new row, so rank rows can only come from code.
            cdgvRankList.Columns[SCDefine.RANK_UNDER_COLUMN].ReadOnly = false;
            cdgvRankList.AllowUserToAddRows = false;

            // The file-rank settings share the auto-rank settings' position and stay hidden until
            // the file option is chosen.
            gbRankFileSetting.Left = gbRankAutoSetting.Left;
            gbRankFileSetting.Top = gbRankAutoSetting.Top;
            gbRankFileSetting.Visible = false;

            //DividDigit
            // 開始行番号
            nudDigitRowNo.Minimum = 1;
            // Row numbers are 1-based and limited by the source row count, for example 1 to 120
            // for 120 rows. With zero rows, setting Maximum to 0 makes NumericUpDown lower Minimum
            // to 0 as well.
            nudDigitRowNo.Maximum = m_cSourceDataMngr.RowCount;
            // Each split selector starts at its lowest allowed value, beginning with the first
            // data row.
            nudDigitRowNo.Value = nudDigitRowNo.Minimum;

            // 分割開始位置
            nudDigitStartPos.Minimum = SCDefine.QUOTE_START_MIN;
            nudDigitStartPos.Maximum = SCDefine.QUOTE_START_MAX;
            nudDigitStartPos.Value = nudDigitStartPos.Minimum;

            // 分割文字数
            nudDigitLength.Minimum = SCDefine.QUOTE_WIDTH_MIN;
            nudDigitLength.Maximum = SCDefine.QUOTE_WIDTH_MAX;
            nudDigitLength.Value = nudDigitLength.Minimum;

            // 分割個数
            nudDividStringCount.Minimum = SCDefine.QUOTE_DIVID_MIN_COUNT;			// 分割個数  Min
            nudDividStringCount.Maximum = SCDefine.QUOTE_DIVID_MAX_COUNT;			// 分割個数  Max	
            nudDividStringCount.Value = nudDividStringCount.Minimum;

            nudDividStringTargetPos.Minimum = SCDefine.QUOTE_USE_MIN_POS;		// 分割対象位置  Min
            nudDividStringTargetPos.Maximum = SCDefine.QUOTE_USE_MAX_POS;		// 分割対象位置  Max	
            nudDividStringTargetPos.Value = nudDividStringTargetPos.Minimum;

            // LUineの初期化
            InitLineRect();

            m_strDividDigit = string.Empty;

            // 画面位置、色  初期化
            pnlDividDigitRange.Location = new Point(0, 0);
            pnlDividDigitRange.BackColor = Color.White;
            pnlDividDigitBack.BackColor = Color.White;

            // 操作領域  Widthを設定
            pnlDividDigitRange.Width = m_nDividLineW * 256 + 10;
            pnlDividDigitRange.Height = pnlDividDigitBack.ClientRectangle.Height - hsbDividDigit.Height;

            // ScrollBarの設定
            hsbDividDigit.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            // The scroll range covers the whole panel width, one large step is one visible page
            // and one small step is one line width. A WinForms scroll bar can only reach Maximum -
            // LargeChange + 1, so with a 2058 px panel and a 400 px view the furthest value is
            // 1659.
            hsbDividDigit.Minimum = 0;
            hsbDividDigit.Maximum = pnlDividDigitRange.Width;
            hsbDividDigit.LargeChange = pnlDividDigitBack.ClientRectangle.Width;
            hsbDividDigit.SmallChange = m_nDividLineW;
            hsbDividDigit.Top = pnlDividDigitBack.ClientRectangle.Height - hsbDividDigit.Height;
			tmScrollTimer.Interval = 300;
			tmScrollTimer.Enabled = false;

			// Called only after the count and target-position selectors have their ranges and
			// starting values.
			UpdateDividStringTargetPos();

			//------------------------
			// other
			//------------------------
            // 固定文言
            tbItemName.Text = m_cColumnData.Name;
            // Shows the column's saved name and the display name of its saved target column.
            tbSelectTarget.Text = this.GetTargetColumnName( new SCDefine.CColumnInfo( m_cColumnData.TargetColumnType, m_cColumnData.TargetColumnIndex ) );

            // ファイル操作関連
            string strDir;
            // When the Public Documents folder can be resolved, the import, export and rank-file
            // dialogs open in its "cle" subfolder; otherwise they keep their default start folder.
            if (CCommonFile.GetDneSpecialFolder(CCommonFile.EDneSpecialFolder.PublicDoc, out strDir) == true)
            {
                ImportFileDialog.InitialDirectory = System.IO.Path.Combine(strDir, "cle");
                ExportFileDialog.InitialDirectory = System.IO.Path.Combine(strDir, "cle");
                RankFileDialog.InitialDirectory = System.IO.Path.Combine(strDir, "cle");
            }
        }

        /// <summary>
        /// Loops over every EProcessType value and clears the matching settings holder. Types for
        /// which GetProcessingProperty returns false are skipped.
        /// </summary>
        private void Initialize()
        {
            SCDefine.EProcessType[] aeProcessType = (SCDefine.EProcessType[])Enum.GetValues(typeof(SCDefine.EProcessType));
            foreach (SCDefine.EProcessType eProcessType in aeProcessType)
            {
                SubMainForm.CProcessingProperty cProcessProp;
                if (GetProcessingProperty(eProcessType, out cProcessProp))
                {
                    cProcessProp.Clear();
                }
            }
        }

        /// <summary>
        /// Selects the first row of the processing order list when it has any rows; the constructor
        /// has already filled the list through UpdateProcessOrder.
        /// </summary>
        private void SubMainForm_Load(object sender, EventArgs e)
        {
            if( 0 < this.lvProcessOrder.Items.Count ) {
                this.lvProcessOrder.Items[ 0 ].Selected = true;
            }
        }

        /// <summary>
        /// Builds a new list on every read, so position i always holds the name of source column i.
        /// </summary>
        private List<string> SourceDataItemNameList
        {
            get
            {
                List<string> cList = new List<string>();
                for (int i = 0; i < m_cSourceDataMngr.ColumnCount; i++)
                {
                    cList.Add(m_cSourceDataMngr.GetItemName(i));
                }
                return cList;
            }
        }

        /// <summary>
        /// Stops at whichever limit comes first, the created column count or m_nCurrentCreateIndex;
        /// with 5 created columns and index 3 it returns the names of columns 0, 1 and 2.
        /// </summary>
        private List<string> CreateDataItemNameList
        {
            get
            {
                List<string> cList = new List<string>();
                for (int i = 0; i < m_cCreateDataMngr.ColumnCount && i < m_nCurrentCreateIndex; i++)
                {
                    cList.Add(m_cCreateDataMngr.GetItemName(i));
                }
                return cList;
            }
        }

        /// <summary>
        /// Resets only the settings of the process type on the active tab. The column's saved
        /// processing list and the preview are left unchanged.
        /// </summary>
        private void btnProcessClear_Click(object sender, EventArgs e)
        {
            SCDefine.EProcessType eProcessType;
            if (this.GetActiveProcessType(out eProcessType))
            {
                SubMainForm.CProcessingProperty cProcessProp;
                if (GetProcessingProperty(eProcessType, out cProcessProp))
                {
                    cProcessProp.Clear();
                }
            }
        }

        /// <summary>
        /// The count limit is checked before the tab's settings are read, so a full column is
        /// refused even when those settings are valid. The new processing goes to the end of the
        /// list through AddProcessing.
        /// </summary>
        private void btnProcessAdd_Click(object sender, EventArgs e)
        {
            if ( m_cColumnData.ProcessingCount >= SCDefine.LIMIT_ROW_PROCCESS_COUNT )
            {
                CWarningMassage dlg = new CWarningMassage("これ以上、処理を追加することは出来ません。");
                dlg.ShowMessage();
                return;
            }

            VCProcessing cProcessing;
            // When the active tab cannot produce a processing, the handler returns without adding
            // anything and without a message of its own.
            if( !this.GetActiveProcessing( out cProcessing ) ) {
                return;
            }
            m_cColumnData.AddProcessing( cProcessing );

            this.UpdateProcessOrder();
            this.UpdatePreview();
            this.UpdateActiveProcessingControl();
            SetButtomControlState();
        }

        /// <summary>
        /// Replaces the processing at the selected row with one built from the active tab. The
        /// count limit is not checked, and only the order list and preview are refreshed.
        /// </summary>
        private void btnProcessModify_Click(object sender, EventArgs e)
        {
            int nProcessIndex;
            if (GetProcessOrderSelectIndex(out nProcessIndex) == false)
            {
                CWarningMassage dlg = new CWarningMassage("修正する処理を選択してください。");
                dlg.ShowMessage();
                return;
            }

            VCProcessing cProcessing;
            if (!this.GetActiveProcessing(out cProcessing))
            {
                return;
            }

            m_cColumnData.SetProcessing(nProcessIndex, cProcessing);
            this.UpdateProcessOrder();
            this.UpdatePreview();
        }

        /// <summary>
        /// Works on a copy of the current target. SelectTargetColumn updates it by reference, and
        /// the column data and text box change only when it returns true.
        /// </summary>
        private void btnSelectTarget_Click(object sender, EventArgs e)
        {
            SCDefine.CColumnInfo cColumnInfo = new SCDefine.CColumnInfo();

            cColumnInfo.ColumnType = m_cColumnData.TargetColumnType;
            cColumnInfo.Index      = m_cColumnData.TargetColumnIndex;
            
            if( this.SelectTargetColumn( ref cColumnInfo ) ) {
                this.tbSelectTarget.Text = this.GetTargetColumnName( cColumnInfo );

                m_cColumnData.TargetColumnType = cColumnInfo.ColumnType;
                m_cColumnData.TargetColumnIndex = cColumnInfo.Index;
                this.UpdateActiveProcessingControl();
                // A new target triggers a preview refresh only when processings exist; with an
                // empty list the preview is left as it is.
                if( this.lvProcessOrder.Items.Count > 0 ) {
                    this.UpdatePreview();
                }
            }
        }

        /// <summary>
        /// Clears only what is shown: rows first, then columns. The column's processings are
        /// untouched, and the next preview update fills the grid again.
        /// </summary>
        private void btnPreviewClear_Click(object sender, EventArgs e)
        {
            this.cdgvPreview.RowCount = 0;
            this.cdgvPreview.ColumnCount = 0;
        }

        /// <summary>
        /// Three checks must pass in turn before anything is removed: a row is selected,
        /// CanRemoveProcessing allows that index (the message asks the user to delete the
        /// processings added after it first), and the user confirms with OK.
        /// </summary>
        private void btnDeleteProcess_Click(object sender, EventArgs e)
        {
            int nProcessIndex;
            if (GetProcessOrderSelectIndex(out nProcessIndex) == false)
            {
                CWarningMassage dlg = new CWarningMassage("削除する処理を選択してください。");
                dlg.ShowMessage();
                return;
            }

            if( !CanRemoveProcessing( nProcessIndex ) ) {
                CWarningMassage dlg = new CWarningMassage("ここで削除することはできません。\r\nその後に追加してある処理を削除してから削除を行なってください。");
                dlg.ShowMessage();
                return;
            }

            CInformationMassage dlgInfo = new CInformationMassage("処理を削除しようとしています。\r\n削除してもよろしいですか？");
            if (dlgInfo.ShowMessage() != DialogResult.OK)
            {
                return;
            }

            // After the removal, the same four refresh calls as in add run, because the list
            // length and the active processing may both have changed.
            this.m_cColumnData.RemoveProcessing( nProcessIndex );

            this.UpdateProcessOrder();
            this.UpdatePreview();
            this.UpdateActiveProcessingControl();
            SetButtomControlState();
        }

        /// <summary>
        /// Checks the name first, then the processing count. A failed check shows a warning and
        /// leaves the dialog open, and only when both pass is DialogResult set to OK and the form
        /// closed.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.tbItemName.Text))
            {
                CWarningMassage dlg = new CWarningMassage("項目名称を入力してください。");
                dlg.ShowMessage();
            }
            else if (m_cColumnData.ProcessingCount == 0 )
            {
                CWarningMassage dlg = new CWarningMassage("処理を設定してください。");
                dlg.ShowMessage();
            }
            else
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
