/*
 * Dialog for a data-matching relation's filter: a master file column and a condition string. The
 * combo holds （なし） at index 0 followed by the master file's column names, so combo index equals
 * column index plus one. FilterIndex undoes that shift. The master's names are read on demand if
 * they are not yet loaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// データ結合のリレーションの絞り込み条件ダイアログ（マスターファイルの項目と条件の文字列）
    /// </summary>
    public class CFilterSettingDlg : Form
    {
        private ComboBox m_cboItem;
        private TextBox m_txtCondition;

        /// <summary>絞り込み項目（マスターファイルの項目番号、0から。なしは -1）</summary>
        public int FilterIndex
        {
            // Example: the third entry, index 2, gives column 1, and （なし） gives -1.
            get { return m_cboItem.SelectedIndex - 1; }
        }

        /// <summary>絞り込み条件</summary>
        public string FilterString
        {
            get { return m_txtCondition.Text; }
        }

        public CFilterSettingDlg(CDataMatchingInfo cDataMatchingInfo, CDataMatchingRelation cRelation)
        {
            Text = "絞り込み条件";
            ClientSize = new Size(420, 110);
            StartPosition = FormStartPosition.CenterParent;
            Label lblItem = new Label { Text = "項目", Location = new Point(10, 13), AutoSize = true };
            m_cboItem = new ComboBox { Location = new Point(90, 10), Width = 320, DropDownStyle = ComboBoxStyle.DropDownList };
            Label lblCondition = new Label { Text = "条件", Location = new Point(10, 43), AutoSize = true };
            // A null stored condition shows as empty.
            m_txtCondition = new TextBox { Location = new Point(90, 40), Width = 320, Text = cRelation.FilterCondition ?? "" };
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(250, 75) };
            Button btnCancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Location = new Point(335, 75) };
            Controls.AddRange(new Control[] { lblItem, m_cboItem, lblCondition, m_txtCondition, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;

            m_cboItem.Items.Add("（なし）");
            CFileForMatching cMaster = cDataMatchingInfo.GetMasterFileInfo(cRelation.MasterFileID);
            if (cMaster != null)
            {
                // If this read fails, the list stays empty and only （なし） can be chosen.
                if (!cMaster.ItemNameLoaded) cMaster.GetNameRecord();
                m_cboItem.Items.AddRange(cMaster.ColumnNames.ToArray());
            }
            // The stored index is shifted into combo positions: -1 selects （なし） and 4 selects
            // index 5. A value outside the list, for example beyond the master's columns, also
            // falls back to （なし）.
            int n = cRelation.FilterByItem + 1;
            m_cboItem.SelectedIndex = (n >= 0 && n < m_cboItem.Items.Count) ? n : 0;
        }
    }
}
