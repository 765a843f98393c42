/*
 * Shows a CSpecLegend in the controls of a user control and reads it back. The LegendSpec setter
 * spreads visibility, frame, location, size rate and font onto check boxes, radio buttons, a
 * spinner and two font combo boxes, and the getter builds a fresh CSpecLegend from them.
 * RestoreDefault goes through that setter, and the legend check box enables or disables the panel
 * holding the other settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia {
	/// <summary>
	/// 凡例に関するグラフ仕様設定コントロールを提供します。
	/// </summary>
	/// <seealso cref="DRAVAVEX.DorriNia.CSpecLegend"/>
	[Browsable(false)]
	internal partial class CWSpecLegend : UserControl {
		/// <summary>
		/// 初期化します。
		/// </summary>
		public CWSpecLegend() {
			this.InitializeComponent();
			// The combo boxes exist only after InitializeComponent, so their items are filled
			// after it.
			this.cmbFontFamilyItemAxis.InitComboBoxItem();
			this.cmbFontSizeItemAxis.InitComboBoxItem();
		}

		/// <summary>
		/// ユーザー設定値を取得または設定します。
		/// </summary>
		/// <value><see cref="DRAVAVEX.DorriNia.CSpecLegend"/>値。</value>
		public CSpecLegend LegendSpec {
			get {
				CSpecLegend ls = new CSpecLegend();

				ls.Visible = this.checkBoxShowLegend.Checked;
				ls.VisibleFrame = this.checkBoxShowFrame.Checked;
				// If no radio button is checked, Location keeps the value a new CSpecLegend starts
				// with.
				if (this.radioButtonTop.Checked) {
					ls.Location = CSpecLegend.ELegendLocation.LC_TOP;
				} else if (this.radioButtonBottom.Checked) {
					ls.Location = CSpecLegend.ELegendLocation.LC_BOTTOM;
				} else if (this.radioButtonLeft.Checked) {
					ls.Location = CSpecLegend.ELegendLocation.LC_LEFT;
				} else if (this.radioButtonRight.Checked) {
					ls.Location = CSpecLegend.ELegendLocation.LC_RIGHT;
				}
				ls.SizeRate = (int)this.spinSizeRate.Value;
				ls.Font = CCommon.CreateFont(this.cmbFontFamilyItemAxis.SelectedFontFamily, (float)this.cmbFontSizeItemAxis.SelectedFontSize);
				return ls;
			}
			set {
				this.checkBoxShowLegend.Checked = value.Visible;
				this.checkBoxShowFrame.Checked = value.VisibleFrame;
				// A location outside these four cases leaves the radio buttons as they were.
				switch (value.Location) {
				case CSpecLegend.ELegendLocation.LC_TOP:
					this.radioButtonTop.Checked = true;
					break;
				case CSpecLegend.ELegendLocation.LC_BOTTOM:
					this.radioButtonBottom.Checked = true;
					break;
				case CSpecLegend.ELegendLocation.LC_LEFT:
					this.radioButtonLeft.Checked = true;
					break;
				case CSpecLegend.ELegendLocation.LC_RIGHT:
					this.radioButtonRight.Checked = true;
					break;
				}
				// NumericUpDown throws ArgumentOutOfRangeException if SizeRate lies outside 5 to
				// 95.
				this.spinSizeRate.Value = value.SizeRate;
				// value.Font must not be null; it is split into family name and size for the two
				// combo boxes.
				this.cmbFontFamilyItemAxis.SelectedFontFamily = value.Font.FontFamily.Name;
				this.cmbFontSizeItemAxis.SelectedFontSize = value.Font.Size;
			}
		}

		/// <summary>
		/// <see cref="DRAVAVEX.DorriNia.CWSpecLegend.LegendSpec"/>の設定値を既定値に戻します。
		/// </summary>
		/// <remarks>
		/// <see cref="DRAVAVEX.DorriNia.CWSpecLegend.LegendSpec"/>
		/// </remarks>
		public void RestoreDefault() {
			this.LegendSpec = new CSpecLegend();
		}

		/// <summary>
		/// 各コントロールの値が正しいかどうかを検証します。
		/// </summary>
		/// <param name="message">
		/// 検証結果が偽の場合、エラーメッセージを受け取る文字列。
		/// </param>
		/// <returns>
		/// 検証結果。正当であれば true、正当でなければ false
		/// 。
		/// </returns>
		public bool ValidateSettings(out string message) {
			// Nothing is checked; the result is always true with an empty message.
			message = "";
			return true;
		}

		private void checkBoxShowLegend_CheckedChanged(object sender, EventArgs e) {
			// Unchecking disables the whole panel, but its values stay and are still read by
			// LegendSpec.
			this.panelControl.Enabled = this.checkBoxShowLegend.Checked;
		}
	}
}
