/*
 * Builds a CLumpSetting from the dialog's current state: each combo box index becomes its enum
 * value, and the indices chosen in the move list become the rows to process.
 */
#region Imports

using System.Windows.Forms;

#endregion


namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// 一括設定画面
	/// </summary>
	public partial class LumpSettingForm : Form
	{
		#region 値の取得

		/// <summary>
		/// 画面が保持する情報を取得する
		/// </summary>
		/// <returns>一括設定情報</returns>
		public CLumpSetting GetLumpSetting()
		{
			CLumpSetting Setting = new CLumpSetting();
			Setting.Trim = cbTrim.SelectedIndex.ToTrim();
			Setting.CharConvert = cbCharConvert.SelectedIndex.ToCharConvert();
			Setting.AjConvert = cbAjConvert.SelectedIndex.ToAngularJapaneseConvert();
			Setting.LetterConvert = cbLetterConvert.SelectedIndex.ToLetterConvert();
			// Replaces the default empty list with the control's selected indices; the OK button
			// stays disabled while none are selected.
			Setting.SourceDataIndexList = MoveListViewUserControl.SelectedListViewIndex;

			return Setting;
		}

		#endregion
	}
}
