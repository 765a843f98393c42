/*
 * Edits a print-settings object for a hierarchical cross-total table. The constructor builds the
 * attachment grid and then copies the object's values into the option panels. btnOK_Click writes
 * the panel values back onto that same object. Five values make this round trip: row/column name
 * fixing, chart output type, and total row/column coloring. The attachment grid's rows are filled
 * with fixed defaults on every open.
 */
using System;
using System.Data;
using System.Windows.Forms;

///////////////////////////////////////////////////////////////////////////////
namespace DRAVAVEX.DorriNia 
{
    ///////////////////////////////////////////////////////////////////////////
    public partial class CHierarkyCrossTotalTableSettingDlg : Form 
    {
        /// <summary>
        /// Applied through RowTemplate in InitControl before any rows are added, so it replaces the
        /// designer's template height of 21.
        /// </summary>
        private const int DATAGRID_ROWS_HEIGHT = 20;

        // 印刷設定情報 (プレビューのもの。OK で書き戻す)
        private CPrintSettingInfo m_PrintSettingInfo;

        /// <summary>
        /// The order matters. InitControl does not touch m_PrintSettingInfo, but SetSettingData
        /// dereferences it, so the field must be assigned between the two calls.
        /// </summary>
        public CHierarkyCrossTotalTableSettingDlg(CPrintSettingInfo cPrintSettingInfo)
        {
            InitializeComponent();

            InitControl();
            m_PrintSettingInfo = cPrintSettingInfo;
            SetSettingData();
        }
        
        /// <summary>
        /// The designer gives btnOK DialogResult.OK, so the dialog closes after this handler runs.
        /// Changes land directly on the object the caller passed in. Cancel never runs this, so
        /// that object keeps its loaded values.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // 行名称固定・列名称固定 (「する」が 0)
            m_PrintSettingInfo.IsFixRowItemName = (this.cOptionPanel1.Value == 0);
            // Both name-fixing panels use 0 for "する" and 1 for "しない", the reverse of
            // SetSettingData's mapping. For example, selecting "しない" gives Value 1, which is
            // stored as false.
            m_PrintSettingInfo.IsFixColItemName = (this.cOptionPanel2.Value == 0);
            // グラフ出力 (0 しない, 1 する, 2 グラフのみ は EPrintChartType の値)
            m_PrintSettingInfo.PrintChartType_Crosss = (CImportHelper.EPrintChartType)this.opnlExportChartDetails.Value;
            // 合計行・合計列の色付け
            m_PrintSettingInfo.IsColoringTotalRow = this.cCrossCalcDisplaySettingControl1.IsColoringTotalRow;
            m_PrintSettingInfo.IsColoringTotalCol = this.cCrossCalcDisplaySettingControl1.IsColoringTotalCol;
        }

        // 印刷設定情報をコントロールに設定する
        private void SetSettingData()
        {
            this.cOptionPanel1.Value = m_PrintSettingInfo.IsFixRowItemName ? 0 : 1;
            this.cOptionPanel2.Value = m_PrintSettingInfo.IsFixColItemName ? 0 : 1;
            // The enum value is cast straight to the panel value, so 0, 1 and 2 must stay aligned
            // with the Value of opExportChartDetails1, 2 and 3.
            this.opnlExportChartDetails.Value = (int)m_PrintSettingInfo.PrintChartType_Crosss;
            //グラフ出力不可の場合はグラフ非表示のみ選択できるようにする
            if (CImportHelper.hsmIsShowChart(CImportHelper.ESumTable.SUMTABLE_CROSS) == false)
            {
                // When charts are unavailable, any stored type is forced to 0 and the other two
                // options are disabled. Pressing OK then saves 0; for example, a stored 2 becomes
                // 0.
                this.opnlExportChartDetails.Value = 0;
                this.opExportChartDetails2.Enabled = false;
                this.opExportChartDetails3.Enabled = false;
            }
            this.cCrossCalcDisplaySettingControl1.IsColoringTotalRow = m_PrintSettingInfo.IsColoringTotalRow;
            this.cCrossCalcDisplaySettingControl1.IsColoringTotalCol = m_PrintSettingInfo.IsColoringTotalCol;
        }
        private void dgvExtraInfomation_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
        {
            // Committing as soon as the cell turns dirty makes a combo-box choice raise
            // CellValueChanged immediately, not only when focus leaves the cell.
            if (dgvExtraInfomation.IsCurrentCellDirty)
            {
                dgvExtraInfomation.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        public void dgvExtraInfomation_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A negative column index would throw when indexing Columns, so it returns early.
            if (0 > e.ColumnIndex) return;
            if (dgvExtraInfomation.Columns[e.ColumnIndex].Name == "dgvcolDisplayPosition")
            {

            }
        }

        /// <summary>
        /// InitControl attaches this to CellClick, not CellContentClick, so it runs for a click
        /// anywhere in the cell. The RowIndex check skips the header row, which reports -1.
        /// </summary>
        private void dgvExtraInfomation_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (0 > e.ColumnIndex) return;
            if (dgvExtraInfomation.Columns[e.ColumnIndex].Name == "dgvcolFontButton")
            {
                if (e.RowIndex >= 0)
                {
                    //選択行・列正常
                    SCMessageBoxWrapper.ShowMsgBoxInformation(string.Format("Row{0} Col{1} がクリックされました。", e.RowIndex, e.ColumnIndex));
                }
            }
        }

        private void btnOption_Click(object sender, EventArgs e)
        {
            // The list-option dialog's result is not read; the using block disposes it after it
            // closes.
            using (CListOptionDlg dlg = new CListOptionDlg())
            {
                dlg.ShowDialog();
            }
        }

        private void btnSort_Click(object sender, EventArgs e)
        {
            // The grid itself is handed over, so any reordering happens on its rows in place.
            CAttachmentSortDlg.ShowSortDialog(dgvExtraInfomation);
        }

        // リソースなどを使用するすべてのクリーンアップ関数
        protected override void Dispose(bool disposing)
        {
            // base.Dispose runs on both branches. The finally block ensures it still runs if
            // components.Dispose throws.
            if ((disposing) && (components != null))
            {
                try
                {
                    components.Dispose();
                }
                finally
                {
                    // ベースの解放
                    base.Dispose(disposing);
                }
            }
            else
            {
                // ベースの解放
                base.Dispose(disposing);
            }
        }

        /// 子クラス変数初期化
        private void InitControl()
        {
            this.Text = "階層クロス集計表設定";
            // Only these two font-family combos get their items filled here.
            cboxFontReferenceCol.InitComboBoxItem();
            cFontFamilyComboBox2.InitComboBoxItem();

            dgvExtraInfomation.RowHeadersVisible = false;
            dgvExtraInfomation.AllowUserToResizeRows = false;
            dgvExtraInfomation.AllowUserToAddRows = false;
            // Must be set before SetDataGridViewRows adds rows, because each Rows.Add() takes its
            // height from the template.
            dgvExtraInfomation.RowTemplate.Height = DATAGRID_ROWS_HEIGHT;

            dgvExtraInfomation.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvExtraInfomation.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            //列設定
            dgvExtraInfomation.Columns.Clear();
            // Column 0 holds the item name. It is read-only because SetDataGridViewRows fills it
            // from a fixed list.
            dgvExtraInfomation.AddColumn_TypeString("対象アイテム", CImportHelper.CELLDATA_MAXLEN);
            dgvExtraInfomation.Columns[0].Width = 130;
            dgvExtraInfomation.Columns[0].ReadOnly = true;

            //コンボボックスデータテーブルを用意
            DataTable tblDisplayPosition = new DataTable("tblDisplayPosition");
            tblDisplayPosition.Columns.Add("Position", typeof(string));
            tblDisplayPosition.Columns.Add("Value", typeof(int));
            // The grid cell stores the int in "Value" (ValueMember) and shows the string in
            // "Position". A cell value of 1 therefore displays "上部左側".
            tblDisplayPosition.Rows.Add(new object[] { "なし", 0 });
            tblDisplayPosition.Rows.Add(new object[] { "上部左側", 1});
            tblDisplayPosition.Rows.Add(new object[] { "上部中央", 2});
            tblDisplayPosition.Rows.Add(new object[] { "上部右側", 3});
            tblDisplayPosition.Rows.Add(new object[] { "下部左側", 4});
            tblDisplayPosition.Rows.Add(new object[] { "下部中央", 5});
            tblDisplayPosition.Rows.Add(new object[] { "下部右側", 6});

            //↓DataTable tblDisplayPositionのメリット。リテラルと真値が分離させられる
            DataGridViewComboBoxColumn dgvColDisplayPosition = new DataGridViewComboBoxColumn();
            dgvColDisplayPosition.Name = "dgvcolDisplayPosition";
            dgvColDisplayPosition.HeaderText = "表示位置";
            dgvColDisplayPosition.DataPropertyName = "tblDisplayPosition";

            dgvColDisplayPosition.DataSource = tblDisplayPosition;
            dgvColDisplayPosition.ValueMember="Value";
            dgvColDisplayPosition.DisplayMember="Position";

            // With display style Nothing, the drop-down button is not drawn until the cell is
            // edited.
            dgvColDisplayPosition.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            dgvColDisplayPosition.Width = 80;
            dgvExtraInfomation.Columns.Add(dgvColDisplayPosition);

            
            //コンボボックスデータテーブルを用意
            DataTable tblTargetPage = new DataTable("tblTargetPage");
            tblTargetPage.Columns.Add("TargetPage", typeof(string));
            tblTargetPage.Columns.Add("Value", typeof(int));
            tblTargetPage.Rows.Add(new object[] { "全ページ", 0 });
            tblTargetPage.Rows.Add(new object[] { "先頭ページ", 1});

            //↓DataTable tblTargetPageのメリット。リテラルと真値が分離させられる
            DataGridViewComboBoxColumn dgvColTargetPage = new DataGridViewComboBoxColumn();
            dgvColTargetPage.Name = "dgvcolTargetPage";
            dgvColTargetPage.HeaderText = "対象ページ";
            dgvColTargetPage.DataPropertyName = "tblTargetPage";

            dgvColTargetPage.DataSource = tblTargetPage;
            dgvColTargetPage.ValueMember="Value";
            dgvColTargetPage.DisplayMember="TargetPage";
            
            dgvColTargetPage.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            dgvColTargetPage.Width = 80;
            dgvExtraInfomation.Columns.Add(dgvColTargetPage);



            dgvExtraInfomation.CellValueChanged += new DataGridViewCellEventHandler(dgvExtraInfomation_CellValueChanged);
            dgvExtraInfomation.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvExtraInfomation_CurrentCellDirtyStateChanged);
            // This handler is attached to CellClick even though its name refers to content clicks.
            dgvExtraInfomation.CellClick += new DataGridViewCellEventHandler(dgvExtraInfomation_CellContentClick);

            //コンボボックスデータテーブルを用意
            DataTable tblStringControl = new DataTable("tblStringControl");
            tblStringControl.Columns.Add("StringControl", typeof(string));
            tblStringControl.Columns.Add("Value", typeof(int));
            tblStringControl.Rows.Add(new object[] { "制御なし", 0 });
            tblStringControl.Rows.Add(new object[] { "折り返して全体を表示", 1});
            tblStringControl.Rows.Add(new object[] { "縮小して全体を表示", 2});

            //↓DataTable tblStringControlのメリット。リテラルと真値が分離させられる
            DataGridViewComboBoxColumn dgvColStringControl = new DataGridViewComboBoxColumn();
            dgvColStringControl.Name = "dgvcolStringControl";
            dgvColStringControl.HeaderText = "文字の制御";
            dgvColStringControl.DataPropertyName = "tblStringControl";

            dgvColStringControl.DataSource = tblStringControl;
            dgvColStringControl.ValueMember="Value";
            dgvColStringControl.DisplayMember="StringControl";

            dgvColStringControl.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            dgvColStringControl.Width = 150;
            dgvExtraInfomation.Columns.Add(dgvColStringControl);


            DataGridViewButtonColumn dgvColFontButton = new DataGridViewButtonColumn();
            dgvColFontButton.Name = "dgvcolFontButton";
            dgvColFontButton.HeaderText = "";
            // Every row's button shows the column Text "フォント..." rather than a per-cell value.
            dgvColFontButton.UseColumnTextForButtonValue = true;
            dgvColFontButton.Text = "フォント...";
            dgvColFontButton.Width = 70;

            dgvExtraInfomation.Columns.Add(dgvColFontButton);

            //行設定
            SetDataGridViewRows();
            dgvExtraInfomation.AddColumn_BlankAdjust();

            // Clearing the current cell means no cell is highlighted when the dialog opens.
            dgvExtraInfomation.CurrentCell = null;
        }

        /// データグリッド各アイテム行生成
        private void SetDataGridViewRows()
        {
            // There is one grid row per entry, and the array order fixes the row index used below.
            string[] tmpItem = new string[7]
            {
                "対象データ",
                "単位",
                "数値条件",
                "改ページ対象項目",
                "集計表コメント",
                "階層名",
                "任意指定"
            };

            dgvExtraInfomation.Rows.Clear();
            //行列設定
            for (int iRow = 0; iRow < tmpItem.Length; iRow++)
            {
                // Rows were just cleared and AllowUserToAddRows is false, so each added row lands
                // at index iRow with no placeholder row in the way.
                dgvExtraInfomation.Rows.Add();

                //アイテムを設定
                dgvExtraInfomation.Rows[iRow].Cells[0].Value = tmpItem[iRow];

                // Through each column's ValueMember, 1 selects "上部左側", "先頭ページ" and "折り返して全体を表示"
                // respectively.
                dgvExtraInfomation.Rows[iRow].Cells["dgvcolDisplayPosition"].Value = 1;
                dgvExtraInfomation.Rows[iRow].Cells["dgvcolTargetPage"].Value = 1;
                dgvExtraInfomation.Rows[iRow].Cells["dgvcolStringControl"].Value = 1;
            }
        }
    } // end of public class CHierarkyCrossTotalTableSettingDlg : Form 
    ///////////////////////////////////////////////////////////////////////////
}
///////////////////////////////////////////////////////////////////////////////
