/*
 * Implements a modal settings dialog for a simple cross-tabulation table, built on a Windows Forms
 * Form. The constructor builds the controls, configures the font lists and the extra-information
 * grid, and then copies the passed print settings into the controls. The OK handler copies the
 * row/column name fixing, the chart output mode and the total row/column coloring flags back into
 * that same settings object. Cancel leaves the object untouched. The extra-information grid is
 * filled with fixed rows, and its sort and option buttons open other dialogs that receive the grid
 * or nothing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 単純クロス集計表の設定ダイアログ
    /// </summary>
    public class CCrossTotalTableSettingDlg : Form
    {
        /// <summary>
        /// 付加情報のDataGridView行の高さ
        /// </summary>
        private const int DATAGRID_ROWS_HEIGHT = 20;

        #region Windows フォーム デザイナで生成されたコード
        private IContainer components = null;
        private Button btnOK;
        private Button btnCancel;
        private TabControl tabControl1;
        private TabPage tpDetails;
        private TabPage tpModification;
        private TabPage tpAttachment;
        private COptionPanel opnlExportChartDetails;
        private CSelOption opExportChartDetails3;
        private CSelOption opExportChartDetails2;
        private CSelOption opExportChartDetails1;
        private Label lblExportChartDetails;
        private COptionPanel cOptionPanel3;
        private CSelOption cSelOption3;
        private CSelOption cSelOption7;
        private TabControl tabControl2;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private COptionPanel cOptionPanel4;
        private CSelOption cSelOption11;
        private CSelOption cSelOption12;
        private CSelOption cSelOption13;
        private Label label8;
        private COptionPanel cOptionPanel5;
        private CSelOption cSelOption14;
        private CSelOption cSelOption15;
        private CSelOption cSelOption16;
        private Label label10;
        private Label lblRefCol;
        private Label label11;
        private CPrintFontSettingControl cPrintFontSettingControl1;
        private CFontSizeComboBox cboxFontSizeRefCol;
        private Label lblFontSizeRefCol;
        private CFontFamilyComboBox cboxFontReferenceCol;
        private Label lblFontRefCol;
        private CPrintLineSettingControl cPrintLineSettingControl1;
        private Label label7;
        private CPrintLineSettingControl cPrintLineSettingControl2;
        private Label label9;
        private Label label13;
        private CPrintLineSettingControl cPrintLineSettingControl3;
        private CPrintFontSettingControl cPrintFontSettingControl2;
        private Label label14;
        private CPrintFontSettingControl cPrintFontSettingControl3;
        private Label label17;
        private Label label19;
        private CPrintLineSettingControl cPrintLineSettingControl5;
        private Label label18;
        private CPrintLineSettingControl cPrintLineSettingControl4;
        private CCustomDataGridView dgvExtraInfomation;
        private Button btnSort;
        private Button btnOption;
        private COptionPanel cOptionPanel1;
        private CSelOption cSelOption6;
        private CSelOption cSelOption10;
        private Label label1;
        private COptionPanel cOptionPanel2;
        private CSelOption cSelOption4;
        private CSelOption cSelOption5;
        private Label label2;
        /// <summary>
        /// Carries the total row and total column coloring flags; SetSettingData fills them and
        /// btnOK_Click reads them back.
        /// </summary>
        private CCrossCalcDisplaySettingControl cCrossCalcDisplaySettingControl1;
        private COptionPanel cOptionPanel6;
        private CSelOption cSelOption9;
        private CSelOption cSelOption17;
        private CSelOption cSelOption18;
        private Label label3;
        private CSelOption cSelOption1;
        private TabPage tabPage1;
        private Label label4;
        private CPrintLineSettingControl cPrintLineSettingControl6;
        private Label label5;
        private CPrintLineSettingControl cPrintLineSettingControl7;
        private CFontSizeComboBox cFontSizeComboBox1;
        private Label label6;
        private CFontFamilyComboBox cFontFamilyComboBox1;
        private Label label12;
        private CPrintFontSettingControl cPrintFontSettingControl4;
        private Label label15;
        private Label label16;
        #endregion

        /// <summary>
        /// 印刷設定情報 (プレビューのもの。OK で書き戻す)
        /// </summary>
        private CPrintSettingInfo m_PrintSettingInfo;

        /// <summary>
        /// The settings object is stored before SetSettingData runs, because SetSettingData reads
        /// it at once; a null argument makes that first read throw a NullReferenceException.
        /// </summary>
        public CCrossTotalTableSettingDlg(CPrintSettingInfo cPrintSettingInfo)
        {
            InitializeComponent();
            // Runs after InitializeComponent, so its grid and font settings replace the designer
            // values for the same properties.
            InitControl();
            m_PrintSettingInfo = cPrintSettingInfo;
            // Must stay last: earlier steps would overwrite the values it loads into the controls.
            SetSettingData();
        }

        /// <summary>
        /// OKボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // 行名称固定・列名称固定 (「する」が 0)
            m_PrintSettingInfo.IsFixRowItemName = (this.cOptionPanel1.Value == 0);
            // Runs only for OK; btnOK has DialogResult.OK, so the form closes after this handler
            // returns. The Cancel button never writes back, so every change made in the dialog is
            // then dropped.
            m_PrintSettingInfo.IsFixColItemName = (this.cOptionPanel2.Value == 0);
            // グラフ出力 (0 しない, 1 する, 2 グラフのみ は EPrintChartType の値)
            m_PrintSettingInfo.PrintChartType_Crosss = (CImportHelper.EPrintChartType)this.opnlExportChartDetails.Value;
            // 合計行・合計列の色付け
            m_PrintSettingInfo.IsColoringTotalRow = this.cCrossCalcDisplaySettingControl1.IsColoringTotalRow;
            m_PrintSettingInfo.IsColoringTotalCol = this.cCrossCalcDisplaySettingControl1.IsColoringTotalCol;
        }

        /// <summary>
        /// 印刷設定情報をコントロールに設定する
        /// </summary>
        private void SetSettingData()
        {
            // Reverse of the mapping in btnOK_Click: true selects panel value 0 and false selects
            // 1, so opening and pressing OK round-trips each flag unchanged.
            this.cOptionPanel1.Value = m_PrintSettingInfo.IsFixRowItemName ? 0 : 1;
            this.cOptionPanel2.Value = m_PrintSettingInfo.IsFixColItemName ? 0 : 1;
            // The panel values 0, 1 and 2 match the Value properties of opExportChartDetails1, 2
            // and 3, so the stored chart type selects one of those options by its integer value.
            this.opnlExportChartDetails.Value = (int)m_PrintSettingInfo.PrintChartType_Crosss;
            //グラフ出力不可の場合はグラフ非表示のみ選択できるようにする
            if (CImportHelper.hsmIsShowChart(CImportHelper.ESumTable.SUMTABLE_CROSS) == false)
            {
                // Overrides the stored chart type. If the user then presses OK, btnOK_Click writes
                // the chart type for value 0 back, even when the setting had been 1 or 2.
                this.opnlExportChartDetails.Value = 0;
                // Disabling the two chart options leaves value 0 as the only choice the user can
                // pick.
                this.opExportChartDetails2.Enabled = false;
                this.opExportChartDetails3.Enabled = false;
            }
            this.cCrossCalcDisplaySettingControl1.IsColoringTotalRow = m_PrintSettingInfo.IsColoringTotalRow;
            this.cCrossCalcDisplaySettingControl1.IsColoringTotalCol = m_PrintSettingInfo.IsColoringTotalCol;
        }

        /// <summary>
        /// dgvExtraInfomation_CurrentCellDirtyStateChanged
        /// UIの初期状態で列挙型のコンボボックスの編集後の値を見ることができるように，コミットする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvExtraInfomation_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
        {
            // A DataGridView normally commits a combo-box cell edit only when the cell loses
            // focus. Committing on the dirty notification makes CellValueChanged fire as soon as
            // an item is picked.
            if (dgvExtraInfomation.IsCurrentCellDirty)
            {
                dgvExtraInfomation.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// dgvExtraInfomation_CellValueChanged
        /// 付加情報のセルが変更された時に発生する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void dgvExtraInfomation_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Column index -1 is the row-header area. The handler does nothing beyond this guard.
            if (0 > e.ColumnIndex)
            {
                return;
            }
        }

       /// <summary>
       /// dgvExtraInfomation_CellContentClick
       /// 付加情報のセルがクリックされた時に発生する。用途は，フォントボタンのクリック。
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
       private void dgvExtraInfomation_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Without this guard, Columns[-1] below would throw when a row-header cell is clicked.
            if (0 > e.ColumnIndex)
            {
                return;
            }
            // This handler is wired to CellClick, not CellContentClick, so a click anywhere in the
            // button cell counts. RowIndex -1 is the column header, and the check skips it.
            if (dgvExtraInfomation.Columns[e.ColumnIndex].Name == "dgvcolFontButton" && 0 <=  e.RowIndex)
            {
                // Reports the zero-based row and column indexes of the clicked font cell.
                SCMessageBoxWrapper.ShowMsgBoxInformation(string.Format("Row{0} Col{1} がクリックされました。", e.RowIndex, e.ColumnIndex));
            }
        }

        /// <summary>
        /// btnOption_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOption_Click(object sender, System.EventArgs e)
        {
            // The using block disposes the option dialog when ShowDialog returns. Its DialogResult
            // is ignored, so nothing here reads values back from it.
            using (CCrossOptionDlg dlg = new CCrossOptionDlg())
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// btnSort_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSort_Click(object sender, System.EventArgs e)
        {
            // The sort dialog receives the grid itself and works on its rows directly.
            CAttachmentSortDlg.ShowSortDialog(dgvExtraInfomation);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and only if the designer created
            // it.
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpDetails = new System.Windows.Forms.TabPage();
            this.cCrossCalcDisplaySettingControl1 = new DRAVAVEX.DorriNia.CCrossCalcDisplaySettingControl();
            this.cOptionPanel2 = new DRAVAVEX.DorriNia.COptionPanel();
            this.cSelOption4 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption5 = new DRAVAVEX.DorriNia.CSelOption();
            this.label2 = new System.Windows.Forms.Label();
            this.cOptionPanel1 = new DRAVAVEX.DorriNia.COptionPanel();
            this.cSelOption6 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption10 = new DRAVAVEX.DorriNia.CSelOption();
            this.label1 = new System.Windows.Forms.Label();
            this.opnlExportChartDetails = new DRAVAVEX.DorriNia.COptionPanel();
            this.opExportChartDetails3 = new DRAVAVEX.DorriNia.CSelOption();
            this.opExportChartDetails2 = new DRAVAVEX.DorriNia.CSelOption();
            this.opExportChartDetails1 = new DRAVAVEX.DorriNia.CSelOption();
            this.lblExportChartDetails = new System.Windows.Forms.Label();
            this.tpModification = new System.Windows.Forms.TabPage();
            this.cOptionPanel6 = new DRAVAVEX.DorriNia.COptionPanel();
            this.cSelOption9 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption17 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption18 = new DRAVAVEX.DorriNia.CSelOption();
            this.label3 = new System.Windows.Forms.Label();
            this.cPrintLineSettingControl2 = new DRAVAVEX.DorriNia.CPrintLineSettingControl();
            this.label7 = new System.Windows.Forms.Label();
            this.cOptionPanel5 = new DRAVAVEX.DorriNia.COptionPanel();
            this.cSelOption14 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption15 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption16 = new DRAVAVEX.DorriNia.CSelOption();
            this.label10 = new System.Windows.Forms.Label();
            this.cOptionPanel4 = new DRAVAVEX.DorriNia.COptionPanel();
            this.cSelOption1 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption11 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption12 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption13 = new DRAVAVEX.DorriNia.CSelOption();
            this.label8 = new System.Windows.Forms.Label();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label13 = new System.Windows.Forms.Label();
            this.cPrintLineSettingControl3 = new DRAVAVEX.DorriNia.CPrintLineSettingControl();
            this.label9 = new System.Windows.Forms.Label();
            this.cPrintLineSettingControl1 = new DRAVAVEX.DorriNia.CPrintLineSettingControl();
            this.cboxFontSizeRefCol = new DRAVAVEX.DorriNia.CFontSizeComboBox();
            this.lblFontSizeRefCol = new System.Windows.Forms.Label();
            this.cboxFontReferenceCol = new DRAVAVEX.DorriNia.CFontFamilyComboBox();
            this.lblFontRefCol = new System.Windows.Forms.Label();
            this.cPrintFontSettingControl1 = new DRAVAVEX.DorriNia.CPrintFontSettingControl();
            this.lblRefCol = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.cPrintLineSettingControl6 = new DRAVAVEX.DorriNia.CPrintLineSettingControl();
            this.label5 = new System.Windows.Forms.Label();
            this.cPrintLineSettingControl7 = new DRAVAVEX.DorriNia.CPrintLineSettingControl();
            this.cFontSizeComboBox1 = new DRAVAVEX.DorriNia.CFontSizeComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cFontFamilyComboBox1 = new DRAVAVEX.DorriNia.CFontFamilyComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cPrintFontSettingControl4 = new DRAVAVEX.DorriNia.CPrintFontSettingControl();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.label19 = new System.Windows.Forms.Label();
            this.cPrintLineSettingControl5 = new DRAVAVEX.DorriNia.CPrintLineSettingControl();
            this.label18 = new System.Windows.Forms.Label();
            this.cPrintLineSettingControl4 = new DRAVAVEX.DorriNia.CPrintLineSettingControl();
            this.cPrintFontSettingControl3 = new DRAVAVEX.DorriNia.CPrintFontSettingControl();
            this.label17 = new System.Windows.Forms.Label();
            this.cPrintFontSettingControl2 = new DRAVAVEX.DorriNia.CPrintFontSettingControl();
            this.label14 = new System.Windows.Forms.Label();
            this.cOptionPanel3 = new DRAVAVEX.DorriNia.COptionPanel();
            this.cSelOption3 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption7 = new DRAVAVEX.DorriNia.CSelOption();
            this.tpAttachment = new System.Windows.Forms.TabPage();
            this.btnSort = new System.Windows.Forms.Button();
            this.btnOption = new System.Windows.Forms.Button();
            this.dgvExtraInfomation = new DRAVAVEX.DorriNia.CCustomDataGridView();
            this.tabControl1.SuspendLayout();
            this.tpDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cOptionPanel2)).BeginInit();
            this.cOptionPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cOptionPanel1)).BeginInit();
            this.cOptionPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opnlExportChartDetails)).BeginInit();
            this.opnlExportChartDetails.SuspendLayout();
            this.tpModification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cOptionPanel6)).BeginInit();
            this.cOptionPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cOptionPanel5)).BeginInit();
            this.cOptionPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cOptionPanel4)).BeginInit();
            this.cOptionPanel4.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cOptionPanel3)).BeginInit();
            this.cOptionPanel3.SuspendLayout();
            this.tpAttachment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExtraInfomation)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(547, 458);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(639, 459);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tpDetails);
            this.tabControl1.Controls.Add(this.tpModification);
            this.tabControl1.Controls.Add(this.tpAttachment);
            this.tabControl1.Location = new System.Drawing.Point(10, 10);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(715, 442);
            this.tabControl1.TabIndex = 0;
            // 
            // tpDetails
            // 
            this.tpDetails.Controls.Add(this.cCrossCalcDisplaySettingControl1);
            this.tpDetails.Controls.Add(this.cOptionPanel2);
            this.tpDetails.Controls.Add(this.label2);
            this.tpDetails.Controls.Add(this.cOptionPanel1);
            this.tpDetails.Controls.Add(this.label1);
            this.tpDetails.Controls.Add(this.opnlExportChartDetails);
            this.tpDetails.Controls.Add(this.lblExportChartDetails);
            this.tpDetails.Location = new System.Drawing.Point(4, 24);
            this.tpDetails.Name = "tpDetails";
            this.tpDetails.Padding = new System.Windows.Forms.Padding(3);
            this.tpDetails.Size = new System.Drawing.Size(707, 414);
            this.tpDetails.TabIndex = 0;
            this.tpDetails.Text = "集計（明細モード）";
            this.tpDetails.UseVisualStyleBackColor = true;
            // 
            // cCrossCalcDisplaySettingControl1
            // 
            this.cCrossCalcDisplaySettingControl1.Location = new System.Drawing.Point(14, 54);
            this.cCrossCalcDisplaySettingControl1.Name = "cCrossCalcDisplaySettingControl1";
            this.cCrossCalcDisplaySettingControl1.Size = new System.Drawing.Size(406, 270);
            this.cCrossCalcDisplaySettingControl1.TabIndex = 13;
            // 
            // cOptionPanel2
            // 
            this.cOptionPanel2.Controls.Add(this.cSelOption4);
            this.cOptionPanel2.Controls.Add(this.cSelOption5);
            this.cOptionPanel2.Location = new System.Drawing.Point(90, 33);
            this.cOptionPanel2.Name = "cOptionPanel2";
            this.cOptionPanel2.Size = new System.Drawing.Size(112, 29);
            this.cOptionPanel2.TabIndex = 12;
            this.cOptionPanel2.Value = 0;
            // 
            // cSelOption4
            // 
            this.cSelOption4.AutoSize = true;
            this.cSelOption4.Location = new System.Drawing.Point(62, 5);
            this.cSelOption4.Name = "cSelOption4";
            this.cSelOption4.Size = new System.Drawing.Size(54, 19);
            this.cSelOption4.TabIndex = 1;
            this.cSelOption4.Text = "しない";
            this.cSelOption4.Value = 1;
            // 
            // cSelOption5
            // 
            this.cSelOption5.AutoSize = true;
            this.cSelOption5.Checked = true;
            this.cSelOption5.Location = new System.Drawing.Point(5, 5);
            this.cSelOption5.Name = "cSelOption5";
            this.cSelOption5.Size = new System.Drawing.Size(44, 19);
            this.cSelOption5.TabIndex = 0;
            this.cSelOption5.TabStop = true;
            this.cSelOption5.Text = "する";
            this.cSelOption5.Value = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 15);
            this.label2.TabIndex = 11;
            this.label2.Text = "列名称固定：";
            // 
            // cOptionPanel1
            // 
            this.cOptionPanel1.Controls.Add(this.cSelOption6);
            this.cOptionPanel1.Controls.Add(this.cSelOption10);
            this.cOptionPanel1.Location = new System.Drawing.Point(90, 6);
            this.cOptionPanel1.Name = "cOptionPanel1";
            this.cOptionPanel1.Size = new System.Drawing.Size(112, 29);
            this.cOptionPanel1.TabIndex = 10;
            this.cOptionPanel1.Value = 0;
            // 
            // cSelOption6
            // 
            this.cSelOption6.AutoSize = true;
            this.cSelOption6.Location = new System.Drawing.Point(62, 5);
            this.cSelOption6.Name = "cSelOption6";
            this.cSelOption6.Size = new System.Drawing.Size(54, 19);
            this.cSelOption6.TabIndex = 1;
            this.cSelOption6.Text = "しない";
            this.cSelOption6.Value = 1;
            // 
            // cSelOption10
            // 
            this.cSelOption10.AutoSize = true;
            this.cSelOption10.Checked = true;
            this.cSelOption10.Location = new System.Drawing.Point(5, 5);
            this.cSelOption10.Name = "cSelOption10";
            this.cSelOption10.Size = new System.Drawing.Size(44, 19);
            this.cSelOption10.TabIndex = 0;
            this.cSelOption10.TabStop = true;
            this.cSelOption10.Text = "する";
            this.cSelOption10.Value = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 15);
            this.label1.TabIndex = 9;
            this.label1.Text = "行名称固定：";
            // 
            // opnlExportChartDetails
            // 
            this.opnlExportChartDetails.Controls.Add(this.opExportChartDetails3);
            this.opnlExportChartDetails.Controls.Add(this.opExportChartDetails2);
            this.opnlExportChartDetails.Controls.Add(this.opExportChartDetails1);
            this.opnlExportChartDetails.Location = new System.Drawing.Point(85, 350);
            this.opnlExportChartDetails.Name = "opnlExportChartDetails";
            this.opnlExportChartDetails.Size = new System.Drawing.Size(467, 29);
            this.opnlExportChartDetails.TabIndex = 8;
            this.opnlExportChartDetails.Value = 0;
            // 
            // opExportChartDetails3
            // 
            this.opExportChartDetails3.AutoSize = true;
            this.opExportChartDetails3.Location = new System.Drawing.Point(237, 5);
            this.opExportChartDetails3.Name = "opExportChartDetails3";
            this.opExportChartDetails3.Size = new System.Drawing.Size(237, 19);
            this.opExportChartDetails3.TabIndex = 2;
            this.opExportChartDetails3.Text = "グラフのみ出力する（集計表は出力しない）";
            this.opExportChartDetails3.Value = 2;
            // 
            // opExportChartDetails2
            // 
            this.opExportChartDetails2.AutoSize = true;
            this.opExportChartDetails2.Location = new System.Drawing.Point(62, 5);
            this.opExportChartDetails2.Name = "opExportChartDetails2";
            this.opExportChartDetails2.Size = new System.Drawing.Size(190, 19);
            this.opExportChartDetails2.TabIndex = 1;
            this.opExportChartDetails2.Text = "する（集計表にグラフを添付する）";
            this.opExportChartDetails2.Value = 1;
            // 
            // opExportChartDetails1
            // 
            this.opExportChartDetails1.AutoSize = true;
            this.opExportChartDetails1.Checked = true;
            this.opExportChartDetails1.Location = new System.Drawing.Point(5, 5);
            this.opExportChartDetails1.Name = "opExportChartDetails1";
            this.opExportChartDetails1.Size = new System.Drawing.Size(54, 19);
            this.opExportChartDetails1.TabIndex = 0;
            this.opExportChartDetails1.TabStop = true;
            this.opExportChartDetails1.Text = "しない";
            this.opExportChartDetails1.Value = 0;
            // 
            // lblExportChartDetails
            // 
            this.lblExportChartDetails.AutoSize = true;
            this.lblExportChartDetails.Location = new System.Drawing.Point(19, 355);
            this.lblExportChartDetails.Name = "lblExportChartDetails";
            this.lblExportChartDetails.Size = new System.Drawing.Size(68, 15);
            this.lblExportChartDetails.TabIndex = 7;
            this.lblExportChartDetails.Text = "グラフ出力：";
            // 
            // tpModification
            // 
            this.tpModification.Controls.Add(this.cOptionPanel6);
            this.tpModification.Controls.Add(this.label3);
            this.tpModification.Controls.Add(this.cPrintLineSettingControl2);
            this.tpModification.Controls.Add(this.label7);
            this.tpModification.Controls.Add(this.cOptionPanel5);
            this.tpModification.Controls.Add(this.label10);
            this.tpModification.Controls.Add(this.cOptionPanel4);
            this.tpModification.Controls.Add(this.label8);
            this.tpModification.Controls.Add(this.tabControl2);
            this.tpModification.Controls.Add(this.cOptionPanel3);
            this.tpModification.Location = new System.Drawing.Point(4, 22);
            this.tpModification.Name = "tpModification";
            this.tpModification.Padding = new System.Windows.Forms.Padding(3);
            this.tpModification.Size = new System.Drawing.Size(707, 416);
            this.tpModification.TabIndex = 2;
            this.tpModification.Text = "表の修飾";
            this.tpModification.UseVisualStyleBackColor = true;
            // 
            // cOptionPanel6
            // 
            this.cOptionPanel6.Controls.Add(this.cSelOption9);
            this.cOptionPanel6.Controls.Add(this.cSelOption17);
            this.cOptionPanel6.Controls.Add(this.cSelOption18);
            this.cOptionPanel6.Location = new System.Drawing.Point(55, 365);
            this.cOptionPanel6.Name = "cOptionPanel6";
            this.cOptionPanel6.Size = new System.Drawing.Size(231, 24);
            this.cOptionPanel6.TabIndex = 9;
            this.cOptionPanel6.Value = 0;
            // 
            // cSelOption9
            // 
            this.cSelOption9.AutoSize = true;
            this.cSelOption9.Location = new System.Drawing.Point(147, 5);
            this.cSelOption9.Name = "cSelOption9";
            this.cSelOption9.Size = new System.Drawing.Size(49, 19);
            this.cSelOption9.TabIndex = 2;
            this.cSelOption9.Text = "任意";
            this.cSelOption9.Value = 2;
            // 
            // cSelOption17
            // 
            this.cSelOption17.AutoSize = true;
            this.cSelOption17.Location = new System.Drawing.Point(94, 5);
            this.cSelOption17.Name = "cSelOption17";
            this.cSelOption17.Size = new System.Drawing.Size(49, 19);
            this.cSelOption17.TabIndex = 1;
            this.cSelOption17.Text = "標準";
            this.cSelOption17.Value = 1;
            // 
            // cSelOption18
            // 
            this.cSelOption18.AutoSize = true;
            this.cSelOption18.Checked = true;
            this.cSelOption18.Location = new System.Drawing.Point(5, 5);
            this.cSelOption18.Name = "cSelOption18";
            this.cSelOption18.Size = new System.Drawing.Size(85, 19);
            this.cSelOption18.TabIndex = 0;
            this.cSelOption18.TabStop = true;
            this.cSelOption18.Text = "集計表準拠";
            this.cSelOption18.Value = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 372);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 15);
            this.label3.TabIndex = 8;
            this.label3.Text = "行高さ：";
            // 
            // cPrintLineSettingControl2
            // 
            this.cPrintLineSettingControl2.Location = new System.Drawing.Point(105, 320);
            this.cPrintLineSettingControl2.Name = "cPrintLineSettingControl2";
            this.cPrintLineSettingControl2.Size = new System.Drawing.Size(529, 25);
            this.cPrintLineSettingControl2.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(58, 328);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 15);
            this.label7.TabIndex = 2;
            this.label7.Text = "外枠：";
            // 
            // cOptionPanel5
            // 
            this.cOptionPanel5.Controls.Add(this.cSelOption14);
            this.cOptionPanel5.Controls.Add(this.cSelOption15);
            this.cOptionPanel5.Controls.Add(this.cSelOption16);
            this.cOptionPanel5.Location = new System.Drawing.Point(90, 386);
            this.cOptionPanel5.Name = "cOptionPanel5";
            this.cOptionPanel5.Size = new System.Drawing.Size(175, 29);
            this.cOptionPanel5.TabIndex = 7;
            this.cOptionPanel5.Value = 0;
            // 
            // cSelOption14
            // 
            this.cSelOption14.AutoSize = true;
            this.cSelOption14.Location = new System.Drawing.Point(115, 5);
            this.cSelOption14.Name = "cSelOption14";
            this.cSelOption14.Size = new System.Drawing.Size(49, 19);
            this.cSelOption14.TabIndex = 2;
            this.cSelOption14.Text = "任意";
            this.cSelOption14.Value = 2;
            // 
            // cSelOption15
            // 
            this.cSelOption15.AutoSize = true;
            this.cSelOption15.Location = new System.Drawing.Point(62, 5);
            this.cSelOption15.Name = "cSelOption15";
            this.cSelOption15.Size = new System.Drawing.Size(49, 19);
            this.cSelOption15.TabIndex = 1;
            this.cSelOption15.Text = "上下";
            this.cSelOption15.Value = 1;
            // 
            // cSelOption16
            // 
            this.cSelOption16.AutoSize = true;
            this.cSelOption16.Checked = true;
            this.cSelOption16.Location = new System.Drawing.Point(5, 5);
            this.cSelOption16.Name = "cSelOption16";
            this.cSelOption16.Size = new System.Drawing.Size(54, 19);
            this.cSelOption16.TabIndex = 0;
            this.cSelOption16.TabStop = true;
            this.cSelOption16.Text = "しない";
            this.cSelOption16.Value = 0;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(13, 392);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(78, 15);
            this.label10.TabIndex = 6;
            this.label10.Text = "段組み表示：";
            // 
            // cOptionPanel4
            // 
            this.cOptionPanel4.Controls.Add(this.cSelOption1);
            this.cOptionPanel4.Controls.Add(this.cSelOption11);
            this.cOptionPanel4.Controls.Add(this.cSelOption12);
            this.cOptionPanel4.Controls.Add(this.cSelOption13);
            this.cOptionPanel4.Location = new System.Drawing.Point(55, 344);
            this.cOptionPanel4.Name = "cOptionPanel4";
            this.cOptionPanel4.Size = new System.Drawing.Size(275, 21);
            this.cOptionPanel4.TabIndex = 5;
            this.cOptionPanel4.Value = 0;
            // 
            // cSelOption1
            // 
            this.cSelOption1.AutoSize = true;
            this.cSelOption1.Location = new System.Drawing.Point(206, 6);
            this.cSelOption1.Name = "cSelOption1";
            this.cSelOption1.Size = new System.Drawing.Size(49, 19);
            this.cSelOption1.TabIndex = 3;
            this.cSelOption1.Text = "任意";
            this.cSelOption1.Value = 3;
            // 
            // cSelOption11
            // 
            this.cSelOption11.AutoSize = true;
            this.cSelOption11.Location = new System.Drawing.Point(147, 5);
            this.cSelOption11.Name = "cSelOption11";
            this.cSelOption11.Size = new System.Drawing.Size(49, 19);
            this.cSelOption11.TabIndex = 2;
            this.cSelOption11.Text = "自動";
            this.cSelOption11.Value = 2;
            // 
            // cSelOption12
            // 
            this.cSelOption12.AutoSize = true;
            this.cSelOption12.Location = new System.Drawing.Point(94, 5);
            this.cSelOption12.Name = "cSelOption12";
            this.cSelOption12.Size = new System.Drawing.Size(49, 19);
            this.cSelOption12.TabIndex = 1;
            this.cSelOption12.Text = "標準";
            this.cSelOption12.Value = 1;
            // 
            // cSelOption13
            // 
            this.cSelOption13.AutoSize = true;
            this.cSelOption13.Checked = true;
            this.cSelOption13.Location = new System.Drawing.Point(5, 5);
            this.cSelOption13.Name = "cSelOption13";
            this.cSelOption13.Size = new System.Drawing.Size(85, 19);
            this.cSelOption13.TabIndex = 0;
            this.cSelOption13.TabStop = true;
            this.cSelOption13.Text = "集計表準拠";
            this.cSelOption13.Value = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 351);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(43, 15);
            this.label8.TabIndex = 4;
            this.label8.Text = "列幅：";
            // 
            // tabControl2
            // 
            this.tabControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Location = new System.Drawing.Point(55, 37);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(636, 279);
            this.tabControl2.TabIndex = 1;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.label13);
            this.tabPage5.Controls.Add(this.cPrintLineSettingControl3);
            this.tabPage5.Controls.Add(this.label9);
            this.tabPage5.Controls.Add(this.cPrintLineSettingControl1);
            this.tabPage5.Controls.Add(this.cboxFontSizeRefCol);
            this.tabPage5.Controls.Add(this.lblFontSizeRefCol);
            this.tabPage5.Controls.Add(this.cboxFontReferenceCol);
            this.tabPage5.Controls.Add(this.lblFontRefCol);
            this.tabPage5.Controls.Add(this.cPrintFontSettingControl1);
            this.tabPage5.Controls.Add(this.lblRefCol);
            this.tabPage5.Controls.Add(this.label11);
            this.tabPage5.Location = new System.Drawing.Point(4, 24);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(628, 251);
            this.tabPage5.TabIndex = 0;
            this.tabPage5.Text = "行項目";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(21, 162);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(75, 15);
            this.label13.TabIndex = 13;
            this.label13.Text = "横区切り線：";
            // 
            // cPrintLineSettingControl3
            // 
            this.cPrintLineSettingControl3.Location = new System.Drawing.Point(91, 156);
            this.cPrintLineSettingControl3.Name = "cPrintLineSettingControl3";
            this.cPrintLineSettingControl3.Size = new System.Drawing.Size(531, 30);
            this.cPrintLineSettingControl3.TabIndex = 14;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(21, 134);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 15);
            this.label9.TabIndex = 11;
            this.label9.Text = "縦区切り線：";
            // 
            // cPrintLineSettingControl1
            // 
            this.cPrintLineSettingControl1.Location = new System.Drawing.Point(91, 128);
            this.cPrintLineSettingControl1.Name = "cPrintLineSettingControl1";
            this.cPrintLineSettingControl1.Size = new System.Drawing.Size(531, 30);
            this.cPrintLineSettingControl1.TabIndex = 12;
            // 
            // cboxFontSizeRefCol
            // 
            this.cboxFontSizeRefCol.FormattingEnabled = true;
            this.cboxFontSizeRefCol.Location = new System.Drawing.Point(370, 100);
            this.cboxFontSizeRefCol.Name = "cboxFontSizeRefCol";
            this.cboxFontSizeRefCol.SelectedFontSize = 9D;
            this.cboxFontSizeRefCol.Size = new System.Drawing.Size(50, 23);
            this.cboxFontSizeRefCol.TabIndex = 5;
            this.cboxFontSizeRefCol.Text = "9";
            // 
            // lblFontSizeRefCol
            // 
            this.lblFontSizeRefCol.AutoSize = true;
            this.lblFontSizeRefCol.Location = new System.Drawing.Point(324, 103);
            this.lblFontSizeRefCol.Name = "lblFontSizeRefCol";
            this.lblFontSizeRefCol.Size = new System.Drawing.Size(48, 15);
            this.lblFontSizeRefCol.TabIndex = 4;
            this.lblFontSizeRefCol.Text = "サイズ：";
            // 
            // cboxFontReferenceCol
            // 
            this.cboxFontReferenceCol.DropDownHeight = 200;
            this.cboxFontReferenceCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxFontReferenceCol.DropDownWidth = 200;
            this.cboxFontReferenceCol.FormattingEnabled = true;
            this.cboxFontReferenceCol.IntegralHeight = false;
            this.cboxFontReferenceCol.Location = new System.Drawing.Point(172, 100);
            this.cboxFontReferenceCol.Name = "cboxFontReferenceCol";
            this.cboxFontReferenceCol.SelectedFontFamily = "";
            this.cboxFontReferenceCol.Size = new System.Drawing.Size(140, 23);
            this.cboxFontReferenceCol.TabIndex = 3;
            // 
            // lblFontRefCol
            // 
            this.lblFontRefCol.AutoSize = true;
            this.lblFontRefCol.Location = new System.Drawing.Point(122, 103);
            this.lblFontRefCol.Name = "lblFontRefCol";
            this.lblFontRefCol.Size = new System.Drawing.Size(52, 15);
            this.lblFontRefCol.TabIndex = 2;
            this.lblFontRefCol.Text = "フォント：";
            // 
            // cPrintFontSettingControl1
            // 
            this.cPrintFontSettingControl1.Location = new System.Drawing.Point(91, 6);
            this.cPrintFontSettingControl1.Name = "cPrintFontSettingControl1";
            this.cPrintFontSettingControl1.Size = new System.Drawing.Size(501, 88);
            this.cPrintFontSettingControl1.TabIndex = 1;
            // 
            // lblRefCol
            // 
            this.lblRefCol.AutoSize = true;
            this.lblRefCol.Location = new System.Drawing.Point(29, 103);
            this.lblRefCol.Name = "lblRefCol";
            this.lblRefCol.Size = new System.Drawing.Size(67, 15);
            this.lblRefCol.TabIndex = 1;
            this.lblRefCol.Text = "参照項目：";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(37, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(55, 15);
            this.label11.TabIndex = 0;
            this.label11.Text = "列名称：";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.cPrintLineSettingControl6);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.cPrintLineSettingControl7);
            this.tabPage1.Controls.Add(this.cFontSizeComboBox1);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.cFontFamilyComboBox1);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.cPrintFontSettingControl4);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(628, 253);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "列項目";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 162);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 15);
            this.label4.TabIndex = 13;
            this.label4.Text = "横区切り線：";
            // 
            // cPrintLineSettingControl6
            // 
            this.cPrintLineSettingControl6.Location = new System.Drawing.Point(91, 156);
            this.cPrintLineSettingControl6.Name = "cPrintLineSettingControl6";
            this.cPrintLineSettingControl6.Size = new System.Drawing.Size(531, 30);
            this.cPrintLineSettingControl6.TabIndex = 14;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 134);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 15);
            this.label5.TabIndex = 11;
            this.label5.Text = "縦区切り線：";
            // 
            // cPrintLineSettingControl7
            // 
            this.cPrintLineSettingControl7.Location = new System.Drawing.Point(91, 128);
            this.cPrintLineSettingControl7.Name = "cPrintLineSettingControl7";
            this.cPrintLineSettingControl7.Size = new System.Drawing.Size(531, 30);
            this.cPrintLineSettingControl7.TabIndex = 12;
            // 
            // cFontSizeComboBox1
            // 
            this.cFontSizeComboBox1.FormattingEnabled = true;
            this.cFontSizeComboBox1.Location = new System.Drawing.Point(370, 100);
            this.cFontSizeComboBox1.Name = "cFontSizeComboBox1";
            this.cFontSizeComboBox1.SelectedFontSize = 9D;
            this.cFontSizeComboBox1.Size = new System.Drawing.Size(50, 23);
            this.cFontSizeComboBox1.TabIndex = 5;
            this.cFontSizeComboBox1.Text = "9";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(324, 103);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 15);
            this.label6.TabIndex = 4;
            this.label6.Text = "サイズ：";
            // 
            // cFontFamilyComboBox1
            // 
            this.cFontFamilyComboBox1.DropDownHeight = 200;
            this.cFontFamilyComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cFontFamilyComboBox1.DropDownWidth = 200;
            this.cFontFamilyComboBox1.FormattingEnabled = true;
            this.cFontFamilyComboBox1.IntegralHeight = false;
            this.cFontFamilyComboBox1.Location = new System.Drawing.Point(172, 100);
            this.cFontFamilyComboBox1.Name = "cFontFamilyComboBox1";
            this.cFontFamilyComboBox1.SelectedFontFamily = "";
            this.cFontFamilyComboBox1.Size = new System.Drawing.Size(140, 23);
            this.cFontFamilyComboBox1.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(122, 103);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(52, 15);
            this.label12.TabIndex = 2;
            this.label12.Text = "フォント：";
            // 
            // cPrintFontSettingControl4
            // 
            this.cPrintFontSettingControl4.Location = new System.Drawing.Point(91, 6);
            this.cPrintFontSettingControl4.Name = "cPrintFontSettingControl4";
            this.cPrintFontSettingControl4.Size = new System.Drawing.Size(501, 88);
            this.cPrintFontSettingControl4.TabIndex = 1;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(29, 103);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(67, 15);
            this.label15.TabIndex = 1;
            this.label15.Text = "参照項目：";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(37, 20);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(55, 15);
            this.label16.TabIndex = 0;
            this.label16.Text = "列名称：";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.label19);
            this.tabPage6.Controls.Add(this.cPrintLineSettingControl5);
            this.tabPage6.Controls.Add(this.label18);
            this.tabPage6.Controls.Add(this.cPrintLineSettingControl4);
            this.tabPage6.Controls.Add(this.cPrintFontSettingControl3);
            this.tabPage6.Controls.Add(this.label17);
            this.tabPage6.Controls.Add(this.cPrintFontSettingControl2);
            this.tabPage6.Controls.Add(this.label14);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(628, 253);
            this.tabPage6.TabIndex = 1;
            this.tabPage6.Text = "集計項目";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(21, 224);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(75, 15);
            this.label19.TabIndex = 6;
            this.label19.Text = "横区切り線：";
            // 
            // cPrintLineSettingControl5
            // 
            this.cPrintLineSettingControl5.Location = new System.Drawing.Point(91, 218);
            this.cPrintLineSettingControl5.Name = "cPrintLineSettingControl5";
            this.cPrintLineSettingControl5.Size = new System.Drawing.Size(531, 30);
            this.cPrintLineSettingControl5.TabIndex = 7;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(21, 196);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(75, 15);
            this.label18.TabIndex = 4;
            this.label18.Text = "横区切り線：";
            // 
            // cPrintLineSettingControl4
            // 
            this.cPrintLineSettingControl4.Location = new System.Drawing.Point(91, 190);
            this.cPrintLineSettingControl4.Name = "cPrintLineSettingControl4";
            this.cPrintLineSettingControl4.Size = new System.Drawing.Size(531, 30);
            this.cPrintLineSettingControl4.TabIndex = 5;
            // 
            // cPrintFontSettingControl3
            // 
            this.cPrintFontSettingControl3.Location = new System.Drawing.Point(91, 96);
            this.cPrintFontSettingControl3.Name = "cPrintFontSettingControl3";
            this.cPrintFontSettingControl3.Size = new System.Drawing.Size(501, 88);
            this.cPrintFontSettingControl3.TabIndex = 3;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(41, 113);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(55, 15);
            this.label17.TabIndex = 2;
            this.label17.Text = "集計値：";
            // 
            // cPrintFontSettingControl2
            // 
            this.cPrintFontSettingControl2.Location = new System.Drawing.Point(91, 6);
            this.cPrintFontSettingControl2.Name = "cPrintFontSettingControl2";
            this.cPrintFontSettingControl2.Size = new System.Drawing.Size(501, 88);
            this.cPrintFontSettingControl2.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(25, 18);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(71, 15);
            this.label14.TabIndex = 0;
            this.label14.Text = "数値データ：";
            // 
            // cOptionPanel3
            // 
            this.cOptionPanel3.Controls.Add(this.cSelOption3);
            this.cOptionPanel3.Controls.Add(this.cSelOption7);
            this.cOptionPanel3.Location = new System.Drawing.Point(9, 10);
            this.cOptionPanel3.Name = "cOptionPanel3";
            this.cOptionPanel3.Size = new System.Drawing.Size(187, 20);
            this.cOptionPanel3.TabIndex = 0;
            this.cOptionPanel3.Value = 0;
            // 
            // cSelOption3
            // 
            this.cSelOption3.AutoSize = true;
            this.cSelOption3.Location = new System.Drawing.Point(94, 5);
            this.cSelOption3.Name = "cSelOption3";
            this.cSelOption3.Size = new System.Drawing.Size(73, 19);
            this.cSelOption3.TabIndex = 1;
            this.cSelOption3.Text = "印刷設定";
            this.cSelOption3.Value = 1;
            // 
            // cSelOption7
            // 
            this.cSelOption7.AutoSize = true;
            this.cSelOption7.Checked = true;
            this.cSelOption7.Location = new System.Drawing.Point(5, 5);
            this.cSelOption7.Name = "cSelOption7";
            this.cSelOption7.Size = new System.Drawing.Size(85, 19);
            this.cSelOption7.TabIndex = 0;
            this.cSelOption7.TabStop = true;
            this.cSelOption7.Text = "集計表準拠";
            this.cSelOption7.Value = 0;
            // 
            // tpAttachment
            // 
            this.tpAttachment.Controls.Add(this.btnSort);
            this.tpAttachment.Controls.Add(this.btnOption);
            this.tpAttachment.Controls.Add(this.dgvExtraInfomation);
            this.tpAttachment.Location = new System.Drawing.Point(4, 22);
            this.tpAttachment.Name = "tpAttachment";
            this.tpAttachment.Padding = new System.Windows.Forms.Padding(3);
            this.tpAttachment.Size = new System.Drawing.Size(707, 416);
            this.tpAttachment.TabIndex = 3;
            this.tpAttachment.Text = "表の付加情報";
            this.tpAttachment.UseVisualStyleBackColor = true;
            // 
            // btnSort
            // 
            this.btnSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSort.Location = new System.Drawing.Point(596, 196);
            this.btnSort.Name = "btnSort";
            this.btnSort.Size = new System.Drawing.Size(86, 23);
            this.btnSort.TabIndex = 2;
            this.btnSort.Text = "並び替え...";
            this.btnSort.UseVisualStyleBackColor = true;
            this.btnSort.Click += new System.EventHandler(this.btnSort_Click);
            // 
            // btnOption
            // 
            this.btnOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOption.Location = new System.Drawing.Point(504, 196);
            this.btnOption.Name = "btnOption";
            this.btnOption.Size = new System.Drawing.Size(86, 23);
            this.btnOption.TabIndex = 1;
            this.btnOption.Text = "任意指定...";
            this.btnOption.UseVisualStyleBackColor = true;
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // dgvExtraInfomation
            // 
            this.dgvExtraInfomation.AllowUserToDeleteRows = false;
            this.dgvExtraInfomation.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvExtraInfomation.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvExtraInfomation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvExtraInfomation.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvExtraInfomation.Location = new System.Drawing.Point(19, 17);
            this.dgvExtraInfomation.Name = "dgvExtraInfomation";
            this.dgvExtraInfomation.RowTemplate.Height = 21;
            this.dgvExtraInfomation.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvExtraInfomation.ShowEditingIcon = false;
            this.dgvExtraInfomation.Size = new System.Drawing.Size(663, 142);
            this.dgvExtraInfomation.TabIndex = 0;
            // 
            // CCrossTotalTableSettingDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(734, 493);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CCrossTotalTableSettingDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "単純クロス集計表設定";
            this.tabControl1.ResumeLayout(false);
            this.tpDetails.ResumeLayout(false);
            this.tpDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cOptionPanel2)).EndInit();
            this.cOptionPanel2.ResumeLayout(false);
            this.cOptionPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cOptionPanel1)).EndInit();
            this.cOptionPanel1.ResumeLayout(false);
            this.cOptionPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opnlExportChartDetails)).EndInit();
            this.opnlExportChartDetails.ResumeLayout(false);
            this.opnlExportChartDetails.PerformLayout();
            this.tpModification.ResumeLayout(false);
            this.tpModification.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cOptionPanel6)).EndInit();
            this.cOptionPanel6.ResumeLayout(false);
            this.cOptionPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cOptionPanel5)).EndInit();
            this.cOptionPanel5.ResumeLayout(false);
            this.cOptionPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cOptionPanel4)).EndInit();
            this.cOptionPanel4.ResumeLayout(false);
            this.cOptionPanel4.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cOptionPanel3)).EndInit();
            this.cOptionPanel3.ResumeLayout(false);
            this.cOptionPanel3.PerformLayout();
            this.tpAttachment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvExtraInfomation)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// InitControl
        /// </summary>
        private void InitControl()
        {
            //画面タイトル
            this.Text = "単純クロス集計表設定";

            //****************************
            //「表の修飾」タブ
            //****************************
            //フォントコンボボックスの設定
            this.cboxFontReferenceCol.InitComboBoxItem();
            // Both font-family combos are filled here, one on the row-item tab and one on the
            // column-item tab; the designer leaves their SelectedFontFamily empty.
            this.cFontFamilyComboBox1.InitComboBoxItem();

            //****************************
            //「表の付加情報」タブ
            //****************************
            dgvExtraInfomation.RowHeadersVisible = false;
            dgvExtraInfomation.AllowUserToResizeRows = false;
            dgvExtraInfomation.AllowUserToAddRows = false;
            // Replaces the designer's row template height of 21 with 20; only rows added after
            // this point use it.
            dgvExtraInfomation.RowTemplate.Height = DATAGRID_ROWS_HEIGHT;
            dgvExtraInfomation.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Replaces the designer's header WrapMode of True, so header text stays on one line.
            dgvExtraInfomation.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            // Clears the columns so the grid is built from scratch in this order: 0 target item, 1
            // display position, 2 target page, 3 text control, 4 font button. SetDataGridViewRows
            // depends on indexes 1 to 3, and the click handler depends on the button column's
            // name.
            dgvExtraInfomation.Columns.Clear();

            //列「対象アイテム」
            dgvExtraInfomation.AddColumn_TypeString("対象アイテム", CImportHelper.CELLDATA_MAXLEN);
            dgvExtraInfomation.Columns[0].Width = 130;
            // The item labels in column 0 are fixed text that the user cannot edit.
            dgvExtraInfomation.Columns[0].ReadOnly = true;

            //列「表示位置」
            DataTable tblDisplayPosition = new DataTable("tblDisplayPosition");
            tblDisplayPosition.Columns.Add("Position", typeof(string));
            tblDisplayPosition.Columns.Add("Value", typeof(int));

            // The integer in Value is what the cell stores; DisplayMember shows the matching text,
            // so a cell value of 3 displays 上部右側.
            tblDisplayPosition.Rows.Add(new object[] { "なし", 0 });
            tblDisplayPosition.Rows.Add(new object[] { "上部左側", 1 });
            tblDisplayPosition.Rows.Add(new object[] { "上部中央", 2 });
            tblDisplayPosition.Rows.Add(new object[] { "上部右側", 3 });
            tblDisplayPosition.Rows.Add(new object[] { "下部左側", 4 });
            tblDisplayPosition.Rows.Add(new object[] { "下部中央", 5 });
            tblDisplayPosition.Rows.Add(new object[] { "下部右側", 6 });

            DataGridViewComboBoxColumn ColEnum2 = new DataGridViewComboBoxColumn();
            ColEnum2.Name = "dgvcolDisplayPosition";
            ColEnum2.HeaderText = "表示位置";
            ColEnum2.DataPropertyName = "tblDisplayPosition";
            ColEnum2.DataSource = tblDisplayPosition;
            ColEnum2.ValueMember = "Value";
            ColEnum2.DisplayMember = "Position";
            // With DisplayStyle Nothing, no drop-down button is drawn until the cell is edited.
            // EditOnEnter then opens the editor as soon as the cell is entered.
            ColEnum2.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            ColEnum2.Width = 80;
            dgvExtraInfomation.Columns.Add(ColEnum2);

            //列「対象ページ」
            DataTable tblTargetPage = new DataTable("tblTargetPage");
            tblTargetPage.Columns.Add("TargetPage", typeof(string));
            tblTargetPage.Columns.Add("Value", typeof(int));

            // Only 0 and 1 are valid values here; a cell holding any other integer has no matching
            // list item to display.
            tblTargetPage.Rows.Add(new object[] { "全ページ", 0 });
            tblTargetPage.Rows.Add(new object[] { "先頭ページ", 1 });

            DataGridViewComboBoxColumn ColEnum3 = new DataGridViewComboBoxColumn();
            ColEnum3.Name = "dgvcolTargetPage";
            ColEnum3.HeaderText = "対象ページ";
            ColEnum3.DataPropertyName = "tblTargetPage";
            ColEnum3.DataSource = tblTargetPage;
            ColEnum3.ValueMember = "Value";
            ColEnum3.DisplayMember = "TargetPage";
            ColEnum3.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            ColEnum3.Width = 80;
            dgvExtraInfomation.Columns.Add(ColEnum3);

            // The grid handlers are attached here rather than in InitializeComponent, so they run
            // once per dialog construction.
            this.dgvExtraInfomation.CellValueChanged += new DataGridViewCellEventHandler(dgvExtraInfomation_CellValueChanged);
            this.dgvExtraInfomation.CurrentCellDirtyStateChanged += new EventHandler(this.dgvExtraInfomation_CurrentCellDirtyStateChanged);
            // Routes every cell click to the handler, which itself filters down to the font button
            // column.
            this.dgvExtraInfomation.CellClick += new DataGridViewCellEventHandler(dgvExtraInfomation_CellContentClick);

            DataTable tblStringControl = new DataTable("tblStringControl");
            tblStringControl.Columns.Add("StringControl", typeof(string));
            tblStringControl.Columns.Add("Value", typeof(int));

            // Value 0 means no text control; a cell value of 2 displays 縮小して全体を表示.
            tblStringControl.Rows.Add(new object[] { "制御なし", 0 });
            tblStringControl.Rows.Add(new object[] { "折り返して全体を表示", 1 });
            tblStringControl.Rows.Add(new object[] { "縮小して全体を表示", 2 });

            DataGridViewComboBoxColumn ColEnum4 = new DataGridViewComboBoxColumn();
            ColEnum4.Name = "dgvcolStringControl";
            ColEnum4.HeaderText = "文字の制御";
            ColEnum4.DataPropertyName = "tblStringControl";
            ColEnum4.DataSource = tblStringControl;
            ColEnum4.ValueMember = "Value";
            ColEnum4.DisplayMember = "StringControl";
            ColEnum4.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            ColEnum4.Width = 150;
            dgvExtraInfomation.Columns.Add(ColEnum4);

            //列「フォントボタン」
            DataGridViewButtonColumn BtnCol = new DataGridViewButtonColumn();
            BtnCol.Name = "dgvcolFontButton";
            BtnCol.HeaderText = "";
            // UseColumnTextForButtonValue puts the same caption on every row's button instead of
            // reading a cell value.
            BtnCol.UseColumnTextForButtonValue = true;
            BtnCol.Text = "フォント...";
            BtnCol.Width = 70;
            dgvExtraInfomation.Columns.Add(BtnCol);

            // Rows are added only after all five columns exist, so every cell index written in
            // SetDataGridViewRows is present.
            SetDataGridViewRows();
            dgvExtraInfomation.AddColumn_BlankAdjust();
            // Clearing the current cell leaves no cell selected or in edit mode when the dialog
            // first opens.
            dgvExtraInfomation.CurrentCell = null;
        }

        /// <summary>
        /// SetDataGridViewRows
        /// </summary>
        private void SetDataGridViewRows()
        {
            // The six item names become the six grid rows, in this order.
            string[] strDummyTargetItem = { "対象データ", "単位", "数値条件", "強調表示", "集計表コメント", "任意指定"} ; 
            // Clearing first makes each added row's index equal iIdx in the loop below.
            dgvExtraInfomation.Rows.Clear();

            for (int iIdx=0; iIdx < strDummyTargetItem.Length; iIdx++)
            {
                // Rows.Add() appends one empty row built from the row template, so it gets the
                // template height set in InitControl.
                dgvExtraInfomation.Rows.Add();

                dgvExtraInfomation.Rows[iIdx].Cells[0].Value = strDummyTargetItem[iIdx];
                // Value 1 selects 上部左側 in the display position column.
                dgvExtraInfomation.Rows[iIdx].Cells[1].Value = 1;
                // Value 1 selects 先頭ページ in the target page column.
                dgvExtraInfomation.Rows[iIdx].Cells[2].Value = 1;
                // Value 1 selects 折り返して全体を表示 in the text control column.
                dgvExtraInfomation.Rows[iIdx].Cells[3].Value = 1;
            }
         }
    }
}
