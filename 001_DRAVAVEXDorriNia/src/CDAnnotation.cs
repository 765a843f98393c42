/*
 * A fixed-size modal dialog with a multi-line text box and OK and Cancel buttons; the buttons set
 * DialogResult and close the form, and Enter and Esc map to them through AcceptButton and
 * CancelButton.
 */
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// 注釈の入力ダイアログ
	/// </summary>
	public class CDAnnotation : Form
	{
		private readonly TextBox m_text = new TextBox();
		private readonly Button m_buttonOK = new Button();
		private readonly Button m_buttonCancel = new Button();

		public CDAnnotation()
		{
			Text = "注釈";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(320, 140);
			// AcceptsReturn is left false, so Enter in the box presses OK instead of adding a
			// line.
			m_text.Multiline = true;
			m_text.SetBounds(12, 12, 296, 80);
			m_buttonOK.Text = "OK";
			m_buttonOK.DialogResult = DialogResult.OK;
			m_buttonOK.SetBounds(152, 102, 75, 26);
			m_buttonCancel.Text = "キャンセル";
			m_buttonCancel.DialogResult = DialogResult.Cancel;
			m_buttonCancel.SetBounds(233, 102, 75, 26);
			AcceptButton = m_buttonOK;
			CancelButton = m_buttonCancel;
			Controls.Add(m_text);
			Controls.Add(m_buttonOK);
			Controls.Add(m_buttonCancel);
		}
	}
}
