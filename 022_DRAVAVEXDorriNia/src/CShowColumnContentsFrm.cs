/*
 * Shows one column's values in a read-only grid and, in GETCOLUMN mode, lets the user pick one to
 * return. The constructor binds the given DataTable and shows the OK button only for GETCOLUMN,
 * while SHOWONLY leaves a single close button. Callers show the form as a dialog and, after OK,
 * read GetSelectedColumnData, which takes the first cell of the current row and writes dates in a
 * fixed pattern.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static DRAVAVEX.DorriNia.SCDBAccessCommon;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// カラムデータ一覧（列の値の一覧を表示し、条件に使う値を選択する）
    /// Written from its callers (SCDBAccessCommon.ShowColumnData, CWhereCondition, CColumnSelectFrm, CTableJoinFrm).
    /// </summary>
    public class CShowColumnContentsFrm : Form
    {
        /// <summary>列の型（選択値の書式を決める）</summary>
        public enum EColumnType { NUMERIC, DATE, STRING, ETC }

        /// <summary>表示のみ / 値を取得する</summary>
        public enum EColumnContentsMode { SHOWONLY, GETCOLUMN }

        /// <summary>表示する列の情報</summary>
        public struct SColumnContentsInfo
        {
            public string SchemaName;
            public string TableName;
            public string ColumnName;
            public string ColumnAttrName;
            public bool fIsExistSchemaName;
            public EColumnType eColumnType;
            public EColumnContentsMode eColumnContentsMode;
            public VCDBMS IcDBMS;
            public SODBCConnectInfo sODBCConnectInfo;
            public string OutputFileDefaultDirectory;
        }

        private readonly DataGridView dgvColumnData = new DataGridView();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();
        private readonly SColumnContentsInfo m_sInfo;

        public CShowColumnContentsFrm(SColumnContentsInfo sColumnContentsInfo, DataTable dtColumnData)
        {
            m_sInfo = sColumnContentsInfo;
            Text = "カラムデータ一覧 - " + sColumnContentsInfo.TableName + "." + sColumnContentsInfo.ColumnName;
            ClientSize = new Size(360, 400);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            MaximizeBox = false;

            // The grid fills the top 350 of the 400-pixel client height, leaving the strip below
            // for the two buttons placed at y 362.
            dgvColumnData.Dock = DockStyle.Top;
            dgvColumnData.Height = 350;
            dgvColumnData.ReadOnly = true;
            dgvColumnData.AllowUserToAddRows = false;
            dgvColumnData.AllowUserToDeleteRows = false;
            dgvColumnData.RowHeadersVisible = false;
            dgvColumnData.MultiSelect = false;
            dgvColumnData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvColumnData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvColumnData.DataSource = dtColumnData;
            // A double-click on a data row accepts like OK, but only while OK is shown. The header
            // row has RowIndex -1 and is ignored, and setting DialogResult closes a modally shown
            // form.
            dgvColumnData.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0 && btnOK.Visible) { DialogResult = DialogResult.OK; } };

            bool fGet = sColumnContentsInfo.eColumnContentsMode == EColumnContentsMode.GETCOLUMN;
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Visible = fGet;
            btnOK.SetBounds(180, 362, 80, 26);
            // Without OK, the one remaining button reads as a plain close and still returns
            // Cancel.
            btnCancel.Text = fGet ? "キャンセル" : "閉じる";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(270, 362, 80, 26);

            Controls.Add(dgvColumnData);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>選択された値（選択がなければ null）</summary>
        public string GetSelectedColumnData()
        {
            // An empty table has no current row, so the caller gets null and must treat it as no
            // selection.
            if (dgvColumnData.CurrentRow == null || dgvColumnData.CurrentRow.Index < 0)
            {
                return null;
            }
            // Only column 0 is read, so the value to hand back must be the table's first column.
            object value = dgvColumnData.CurrentRow.Cells[0].Value;
            if (value is DateTime)
            {
                // The "/" and ":" in a custom format are replaced by the current culture's date
                // and time separators; all fields are zero-padded on a 24-hour clock.
                return ((DateTime)value).ToString("yyyy/MM/dd HH:mm:ss");
            }
            // Other values use Convert.ToString, so numbers follow the current culture and a null
            // value becomes an empty string.
            return Convert.ToString(value);
        }
    }
}
