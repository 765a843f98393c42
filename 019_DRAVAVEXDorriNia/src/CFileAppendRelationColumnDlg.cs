/*
 * Dialog that lists a file append setting's relations as "source ← append" rows and lets the user
 * delete them. The constructor builds a new CFileAppendRelationInfo from the caller's, and all
 * deletes go to that object. The caller reads it through FileAppendRelationInfo after OK. FillList
 * rebuilds the rows from it after each change, one row per relation in list order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ファイル統合の関連付け項目のダイアログ（関連付けの一覧を示し、選んだものを削除できる。OKのとき一覧を返す）
    /// </summary>
    public class CFileAppendRelationColumnDlg : Form
    {
        private ListBox m_lstRelations;
        private CFileAppendRelationInfo m_cFileAppendRelationInfo;

        public CFileAppendRelationInfo FileAppendRelationInfo
        {
            get { return m_cFileAppendRelationInfo; }
        }

        public CFileAppendRelationColumnDlg(CFileAppendInfo cFileAppendInfo)
        {
            m_cFileAppendRelationInfo = new CFileAppendRelationInfo(cFileAppendInfo.FileAppendRelationInfo);
            Text = "関連付け項目";
            ClientSize = new Size(420, 300);
            StartPosition = FormStartPosition.CenterParent;
            m_lstRelations = new ListBox { Location = new Point(10, 10), Size = new Size(400, 240) };
            Button btnDelete = new Button { Text = "削除", Location = new Point(10, 260) };
            btnDelete.Click += (s, e) =>
            {
                // Rows match FileAppendRelation entries by position because FillList adds them in
                // the same order; -1 means nothing is selected.
                int n = m_lstRelations.SelectedIndex;
                if (n < 0) return;
                m_cFileAppendRelationInfo.FileAppendRelation.RemoveAt(n);
                // The list is rebuilt so that rows and indices stay aligned after the removal.
                FillList();
            };
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(250, 260) };
            Button btnCancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Location = new Point(335, 260) };
            Controls.AddRange(new Control[] { m_lstRelations, btnDelete, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            FillList();
        }

        private void FillList()
        {
            m_lstRelations.Items.Clear();
            foreach (CFileAppendRelation r in m_cFileAppendRelationInfo.FileAppendRelation)
            {
                // The source name is shown only when the stored index fits the name list; for
                // example, index 2 with three names shows the third. Otherwise NewColumnName is
                // shown, and the append side falls back to an empty string.
                string strSource = (r.RelationalName_PathSource != null && r.RelationalIndex_PathSource >= 0 && r.RelationalIndex_PathSource < r.RelationalName_PathSource.Count)
                    ? r.RelationalName_PathSource[r.RelationalIndex_PathSource] : r.NewColumnName;
                string strAppend = (r.RelationalName_PathAppend != null && r.RelationalIndex_PathAppend >= 0 && r.RelationalIndex_PathAppend < r.RelationalName_PathAppend.Count)
                    ? r.RelationalName_PathAppend[r.RelationalIndex_PathAppend] : "";
                m_lstRelations.Items.Add(string.Format("{0} ← {1}", strSource, strAppend));
            }
        }
    }
}
