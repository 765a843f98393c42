/*
 * Maps a step's local progress onto the shared dialog. A caller sets InnerInitialValue, InnerRange
 * and Denominator, and on every hundredth loop value Update reports InnerInitialValue + InnerRange
 * × change ÷ Denominator, clamped to the dialog's range. It then pumps messages and returns false
 * once the user cancels.
 */
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	public class CSortProgressWrapper
	{
		private CProgressDialog m_cProgressDialog;

		public int InnerInitialValue { get; set; }
		public int InnerRange { get; set; }
		public long Denominator { get; set; }
		public int ProgressValue
		{
			get
			{
				return m_cProgressDialog.ProgressValue;
			}
			set
			{
				int nValue = value;
				if (m_cProgressDialog.ProgressMaxValue < nValue)
				{
					nValue = m_cProgressDialog.ProgressMaxValue;
				}
				else if (nValue < m_cProgressDialog.ProgressMinValue)
				{
					nValue = m_cProgressDialog.ProgressMinValue;
				}
				m_cProgressDialog.ProgressValue = nValue;
			}
		}

		public CSortProgressWrapper(CProgressDialog cProgressDialog)
		{
			m_cProgressDialog = cProgressDialog;
		}

		/// <summary>
		/// Start 250, range 500, denominator 1000 and change 400 give 450; loop values 1 to 99
		/// return true without touching the dialog.
		/// </summary>
		public bool Update(long lLoopValue, long lChangeValue)
		{
			bool RetValue = true;
			if (0 == lLoopValue % 100)
			{
				this.ProgressValue = (int)(this.InnerInitialValue + this.InnerRange * lChangeValue / Denominator);
				Application.DoEvents();
				//キャンセル処理
				if (m_cProgressDialog.IsCancel)
				{
					RetValue = false;
				}
			}
			return RetValue;
		}
	}
}
