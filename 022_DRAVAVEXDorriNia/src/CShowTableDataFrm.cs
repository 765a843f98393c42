/*
 * A form that shows the DataTable passed to its constructor in a read-only custom grid docked to
 * fill the window, with columns stretched to the width. It is kept out of the taskbar. Relase
 * detaches the table from the grid.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// @brief 選択したテーブルに存在するデータを表示するフォーム
    /// </summary>
    public class CShowTableDataFrm : Form
    {
        private IContainer components = null;
        private CCustomDataGridView dgvTableData;

        /// <summary>
        /// @brief コンストラクタ
        /// </summary>
        /// <param name="ShowTableData">テーブルに存在するデータを含むデータテーブルオブジェクト</param>
        public CShowTableDataFrm(DataTable ShowTableData)
        {
            InitializeComponent();
            // This must run after InitializeComponent, because the grid it sets up is created
            // there.
            Initialize(ShowTableData);
        }

        /// <summary>
        ///  @brief テーブルデータ表示フォームの初期化
        /// </summary>
        /// <param name="ShowTableData">テーブルに存在するデータを含むデータテーブルオブジェクト</param>
        private void Initialize(DataTable ShowTableData)
        {

            // 引数で受けたデータをDataGridView上に表示する
            dgvTableData.DataSource = ShowTableData;

            this.ShowInTaskbar = false;

            // Fill mode shares the grid width among all columns, so they widen or narrow as the
            // form is resized.
            this.dgvTableData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

        }

        /// @brief フォームリソースの開放
        public void Relase()
        {
            // Setting the source to null unbinds the grid so it drops its rows and columns; the
            // DataTable itself is not disposed.
            dgvTableData.DataSource = null;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            this.dgvTableData = new CCustomDataGridView();
            ((ISupportInitialize)(this.dgvTableData)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvTableData
            // 
            this.dgvTableData.AllowUserToAddRows = false;
            this.dgvTableData.AllowUserToDeleteRows = false;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgvTableData.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvTableData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTableData.Dock = DockStyle.Fill;
            this.dgvTableData.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgvTableData.FocusOnReadOnlyColumn = true;
            this.dgvTableData.Location = new Point(0, 0);
            this.dgvTableData.Name = "dgvTableData";
            this.dgvTableData.ReadOnly = true;
            this.dgvTableData.RowTemplate.Height = 21;
            this.dgvTableData.ShowEditingIcon = false;
            this.dgvTableData.Size = new Size(229, 315);
            this.dgvTableData.TabIndex = 1;
            // 
            // CShowTableDataFrm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(229, 315);
            this.Controls.Add(this.dgvTableData);
            this.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CShowTableDataFrm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CShowTableDataFrm";
            ((ISupportInitialize)(this.dgvTableData)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
