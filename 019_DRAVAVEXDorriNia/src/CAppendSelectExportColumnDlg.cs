/*
 * A modal form that lists every column of the source file, then every column of the master file,
 * as checkable entries for choosing the output columns of a data append. SetCsvData reads both
 * files' column names and rebuilds the visible list together with m_listColumns, which holds one
 * CExportColumnProperty per entry at the same index. Entries that the current selection contains
 * are checked. ExportColumnProperty then turns the checked entries back into properties, in list
 * order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// データ連結の出力項目の選択ダイアログ（基ファイルとマスターファイルの項目をチェックで選ぶ）
    /// </summary>
    public class CAppendSelectExportColumnDlg : Form
    {
        public enum EReadErrorType
        {
            SUCCESS,
            SOURCE_ERROR,
            MASTER_ERROR,
        }

        private CheckedListBox m_lstColumns;
        /// <summary>
        /// Index i here describes item i of m_lstColumns; the getter relies on this to map checked
        /// indices back to properties.
        /// </summary>
        private List<CExportColumnProperty> m_listColumns = new List<CExportColumnProperty>();

        public string PathSource { get; set; }
        public string PathMaster { get; set; }

        /// <summary>チェックされた出力項目（一覧の順）</summary>
        public List<CExportColumnProperty> ExportColumnProperty
        {
            get
            {
                List<CExportColumnProperty> list = new List<CExportColumnProperty>();
                // Each checked entry's property goes through Clone, so the returned list holds the
                // clone results rather than the objects kept here.
                foreach (int i in m_lstColumns.CheckedIndices) list.Add((CExportColumnProperty)m_listColumns[i].Clone());
                return list;
            }
        }

        public CAppendSelectExportColumnDlg()
        {
            Text = "出力項目の選択";
            ClientSize = new Size(420, 360);
            StartPosition = FormStartPosition.CenterParent;
            // CheckOnClick lets a single click toggle the check, instead of one click to select
            // and a second to check.
            m_lstColumns = new CheckedListBox { Location = new Point(10, 10), Size = new Size(400, 300), CheckOnClick = true };
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(250, 320) };
            Button btnCancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Location = new Point(335, 320) };
            Controls.AddRange(new Control[] { m_lstColumns, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// 両ファイルの項目を読み、現在の出力項目にチェックを付ける
        /// </summary>
        public EReadErrorType SetCsvData(string strPathSource, CJobInfo.EColumnRecordExists eSource, string strPathMaster, CJobInfo.EColumnRecordExists eMaster, List<CExportColumnProperty> listCurrent)
        {
            CFileForMatching source = new CFileForMatching("", strPathSource, eSource == CJobInfo.EColumnRecordExists.EXISTS);
            if (!source.GetNameRecord()) return EReadErrorType.SOURCE_ERROR;
            CFileForMatching master = new CFileForMatching("", strPathMaster, eMaster == CJobInfo.EColumnRecordExists.EXISTS);
            if (!master.GetNameRecord()) return EReadErrorType.MASTER_ERROR;
            // Both collections are cleared together so that their indices stay aligned.
            m_lstColumns.Items.Clear();
            m_listColumns.Clear();
            // Source columns go in before master columns. For example, source A,B and master X
            // give the entries 基:A, 基:B and マスター:X at indices 0, 1 and 2.
            AddColumns(source.ColumnNames, CAppendInfo.EExportFileColumnKind.SOURCE, "基", listCurrent);
            AddColumns(master.ColumnNames, CAppendInfo.EExportFileColumnKind.MASTER, "マスター", listCurrent);
            return EReadErrorType.SUCCESS;
        }

        private void AddColumns(List<string> names, CAppendInfo.EExportFileColumnKind eKind, string strPrefix, List<CExportColumnProperty> listCurrent)
        {
            for (int i = 0; i < names.Count; i++)
            {
                // RelationalIndex is the column's position within its own file, not in the
                // combined list; X above gets MASTER and 0.
                CExportColumnProperty column = new CExportColumnProperty { ExportFileColumnKind = eKind, RelationalIndex = i };
                m_listColumns.Add(column);
                // An entry is checked when listCurrent holds a property with the same file kind
                // and column position; a null listCurrent leaves everything unchecked. Matching is
                // by position, not by name.
                bool fChecked = listCurrent != null && listCurrent.Exists(c => c.ExportFileColumnKind == eKind && c.RelationalIndex == i);
                m_lstColumns.Items.Add(string.Format("{0}:{1}", strPrefix, names[i]), fChecked);
            }
        }
    }
}
