/*
 * Dialog offering every column of the source and the append file as checkable rows, pre-checked
 * from the setting's current output columns. m_listColumns holds one column object per row in the
 * same order, so a checked row index finds its column directly. ExportColumnProperty turns the
 * checked rows into fresh copies numbered from 1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ファイル統合の出力項目の選択ダイアログ（基ファイルと連結用ファイルの項目をチェックで選ぶ）
    /// </summary>
    public class CFileAppendSelectExportColumnDlg : Form
    {
        private CheckedListBox m_lstColumns;
        private List<CExportColumnPropertyForFileAppend> m_listColumns = new List<CExportColumnPropertyForFileAppend>();

        /// <summary>チェックされた出力項目（一覧の順、No は1から）</summary>
        public List<CExportColumnPropertyForFileAppend> ExportColumnProperty
        {
            get
            {
                List<CExportColumnPropertyForFileAppend> list = new List<CExportColumnPropertyForFileAppend>();
                // Checked indices come in row order, so source columns precede append columns in
                // the result.
                foreach (int i in m_lstColumns.CheckedIndices)
                {
                    CExportColumnPropertyForFileAppend column = new CExportColumnPropertyForFileAppend(m_listColumns[i]);
                    // Example: checking rows 0 and 3 yields No 1 and No 2.
                    column.No = list.Count + 1;
                    list.Add(column);
                }
                return list;
            }
        }

        public CFileAppendSelectExportColumnDlg(CFileAppendInfo cFileAppendInfo)
        {
            Text = "出力項目の選択";
            ClientSize = new Size(420, 360);
            StartPosition = FormStartPosition.CenterParent;
            m_lstColumns = new CheckedListBox { Location = new Point(10, 10), Size = new Size(400, 300), CheckOnClick = true };
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(250, 320) };
            Button btnCancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Location = new Point(335, 320) };
            Controls.AddRange(new Control[] { m_lstColumns, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;

            // Source columns are added first, then append columns; this order fixes the row
            // indices and the output numbering.
            AddColumns(cFileAppendInfo.Columns_PathSource, CFileAppendInfo.EExportFileColumnKind.SOURCE, cFileAppendInfo.ExportColumnProperty);
            AddColumns(cFileAppendInfo.Columns_PathAppend, CFileAppendInfo.EExportFileColumnKind.APPEND, cFileAppendInfo.ExportColumnProperty);
        }

        private void AddColumns(List<string> names, CFileAppendInfo.EExportFileColumnKind eKind, List<CExportColumnPropertyForFileAppend> listCurrent)
        {
            // A null name list adds no rows.
            if (names == null) return;
            for (int i = 0; i < names.Count; i++)
            {
                CExportColumnPropertyForFileAppend column = new CExportColumnPropertyForFileAppend { ExportFileColumnKind = eKind, ColumnIndex = i, ColumnName = names[i] };
                m_listColumns.Add(column);
                // The pre-check matches kind and column position only, not name, so a column that
                // moved within the file loses or gains its check.
                bool fChecked = listCurrent != null && listCurrent.Exists(c => c.ExportFileColumnKind == eKind && c.ColumnIndex == i);
                // Row text is the kind's display text, a colon, then the column name.
                m_lstColumns.Items.Add(string.Format("{0}:{1}", CCommon.GetEnumMessage(eKind, typeof(CFileAppendInfo.EExportFileColumnKind)), names[i]), fChecked);
            }
        }
    }
}
