/*
 * A user control that pairs a label with a spin box limited to 0–100 and exposes the spin value as
 * an integer transparency percentage.
 */
using System;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// 透過率 (0～100%) を選ぶ部品
	/// </summary>
	public class CWTransPercentPicker : UserControl
	{
		private readonly Label m_label = new Label();
		private readonly NumericUpDown m_spin = new NumericUpDown();

		public CWTransPercentPicker()
		{
			m_label.Text = "透過率(%)";
			m_label.AutoSize = true;
			m_label.Location = new System.Drawing.Point(0, 5);
			m_spin.Minimum = 0;
			m_spin.Maximum = 100;
			m_spin.Width = 50;
			m_spin.Location = new System.Drawing.Point(66, 2);
			Controls.Add(m_label);
			Controls.Add(m_spin);
		}

		/// <summary>透過率 (0 は不透明, 100 は透明)</summary>
		public int TransparentPercent
		{
			get { return (int)m_spin.Value; }
			// Values outside 0–100 are clamped rather than rejected, so 150 becomes 100 and -5
			// becomes 0.
			set { m_spin.Value = Math.Max(0, Math.Min(100, value)); }
		}
	}
}
