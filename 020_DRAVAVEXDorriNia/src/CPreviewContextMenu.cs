/*
 * Builds a one-item context menu that copies the selected rows of the ListView it was opened on to
 * the clipboard as tab-separated text, one line per row.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// プロパティ一覧（ListView）の右クリックメニュー：選択行をクリップボードにコピーする
	/// </summary>
	class CPreviewContextMenu
	{
		public enum EMode
		{
			ClientMode,
			ServerMode,
		}

		private readonly EMode m_eMode;
		private readonly ContextMenuStrip m_ContextMenuStrip = new ContextMenuStrip();
		public ContextMenuStrip ContextMenuStrip { get { return m_ContextMenuStrip; } }
		public EMode Mode { get { return m_eMode; } }

		public CPreviewContextMenu(EMode eMode)
		{
			m_eMode = eMode;
			m_ContextMenuStrip.Items.Add("コピー(&C)", null, MenuCopy_Click);
		}

		private void MenuCopy_Click(object sender, EventArgs e)
		{
			// SourceControl is the control the menu was opened on, which lets one menu serve
			// several lists; a non-ListView source or an empty selection copies nothing.
			ListView lv = m_ContextMenuStrip.SourceControl as ListView;
			if (lv == null || lv.SelectedItems.Count == 0) return;
			StringBuilder sb = new StringBuilder();
			foreach (ListViewItem item in lv.SelectedItems)
			{
				for (int i = 0; i < item.SubItems.Count; i++)
				{
					// A tab goes only between sub-items, so a row "a","b" becomes "a\tb" plus a
					// newline.
					if (i > 0) sb.Append('\t');
					sb.Append(item.SubItems[i].Text);
				}
				sb.AppendLine();
			}
			Clipboard.SetText(sb.ToString());
		}
	}
}
