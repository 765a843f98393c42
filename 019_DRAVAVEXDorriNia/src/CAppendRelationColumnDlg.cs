/*
 * A modal form for choosing the key column of a data append: one column from the source file and
 * one from the master file. SetCsvData reads each file's column names through CFileForMatching,
 * fills the two drop-down lists and preselects the current indices. After the form closes, the
 * caller reads RelationIndex_Source and RelationIndex_Master. The source is read first, so when
 * both files fail the result is SOURCE_ERROR and the lists keep their earlier items.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// データ連結の関連付け項目の選択ダイアログ（基ファイルとマスターファイルのキー項目を1つずつ選ぶ）
    /// </summary>
    public class CAppendRelationColumnDlg : Form
    {
        /// <summary>
        /// Result of SetCsvData: SOURCE_ERROR or MASTER_ERROR names the file whose column names
        /// could not be read.
        /// </summary>
        public enum EReadErrorType
        {
            SUCCESS,
            SOURCE_ERROR,
            MASTER_ERROR,
        }

        private ComboBox m_cboSource;
        private ComboBox m_cboMaster;

        public string PathSource { get; set; }
        public string PathMaster { get; set; }

        /// <summary>基ファイルのキー項目（0から、未選択は -1）</summary>
        public int RelationIndex_Source
        {
            // Reads the list's current selection, so the value follows whatever SetCsvData or the
            // user last set.
            get { return m_cboSource.SelectedIndex; }
        }

        /// <summary>マスターファイルのキー項目（0から、未選択は -1）</summary>
        public int RelationIndex_Master
        {
            get { return m_cboMaster.SelectedIndex; }
        }

        public CAppendRelationColumnDlg()
        {
            Text = "関連付け項目の選択";
            ClientSize = new Size(420, 110);
            StartPosition = FormStartPosition.CenterParent;
            Label lblSource = new Label { Text = "基ファイル", Location = new Point(10, 13), AutoSize = true };
            // The DropDownList style allows no typed text, so the selected index is always a
            // listed column or -1.
            m_cboSource = new ComboBox { Location = new Point(110, 10), Width = 300, DropDownStyle = ComboBoxStyle.DropDownList };
            Label lblMaster = new Label { Text = "マスターファイル", Location = new Point(10, 43), AutoSize = true };
            m_cboMaster = new ComboBox { Location = new Point(110, 40), Width = 300, DropDownStyle = ComboBoxStyle.DropDownList };
            // Setting DialogResult on the buttons makes a click close the form with that result,
            // so no click handlers are needed.
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(250, 75) };
            Button btnCancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Location = new Point(335, 75) };
            Controls.AddRange(new Control[] { lblSource, m_cboSource, lblMaster, m_cboMaster, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// 両ファイルの項目を読み、現在のキー項目を選ぶ
        /// </summary>
        public EReadErrorType SetCsvData(string strPathSource, CJobInfo.EColumnRecordExists eSource, string strPathMaster, CJobInfo.EColumnRecordExists eMaster, int nIndexSource, int nIndexMaster)
        {
            // The flag tells the reader whether the file has a column-name record.
            CFileForMatching source = new CFileForMatching("", strPathSource, eSource == CJobInfo.EColumnRecordExists.EXISTS);
            if (!source.GetNameRecord()) return EReadErrorType.SOURCE_ERROR;
            CFileForMatching master = new CFileForMatching("", strPathMaster, eMaster == CJobInfo.EColumnRecordExists.EXISTS);
            // The master is read only after the source succeeds, and both failures return before
            // either list is cleared.
            if (!master.GetNameRecord()) return EReadErrorType.MASTER_ERROR;
            m_cboSource.Items.Clear();
            m_cboSource.Items.AddRange(source.ColumnNames.ToArray());
            m_cboMaster.Items.Clear();
            m_cboMaster.Items.AddRange(master.ColumnNames.ToArray());
            // An index past the end of the list becomes -1 (no selection). For example, index 5
            // with 3 columns gives -1, while index 2 selects the third column.
            m_cboSource.SelectedIndex = nIndexSource < m_cboSource.Items.Count ? nIndexSource : -1;
            m_cboMaster.SelectedIndex = nIndexMaster < m_cboMaster.Items.Count ? nIndexMaster : -1;
            return EReadErrorType.SUCCESS;
        }
    }
}
