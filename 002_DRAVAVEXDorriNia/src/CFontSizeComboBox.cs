/*
 * Provides an editable font-size box whose list holds standard sizes up to a limit set by
 * InitComboBoxItem. Enter saves the current text, and Validating checks the typed value against
 * the saved text. Validating trims the input and restores the saved text when the input is empty,
 * not numeric or outside 1 to the limit. Otherwise it keeps one decimal and rounds it to .0 or .5.
 * The limit set by InitComboBoxItem is shared by the SelectedFontSize setter and Validating.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	// フォントサイズコンボボックス
	public class CFontSizeComboBox : ComboBox
	{
		const double FONTSIZE_MIN = 1.0;
		/// <summary>
		/// This is only the default limit, and InitComboBoxItem(double) can replace it with a
		/// larger or smaller one.
		/// </summary>
		const double FONTSIZE_MAX = 72.0;

		private System.ComponentModel.IContainer components;

		// 選択されたフォントサイズ
		/// <summary>選択されたフォントサイズ</summary>
		public double SelectedFontSize
		{
			get
			{
				double dValue = 0.0;

				// Reads the list item when one is selected and the text matches it; otherwise
				// the typed text is parsed, and text that fails to parse gives 0.
				if ((SelectedIndex != -1) && (Text == Items[SelectedIndex].ToString()))
				{
					// 項目が選択されている場合
					double.TryParse(Items[SelectedIndex].ToString(), System.Globalization.NumberStyles.Any, null, out dValue);
					return dValue;
				}
				else
				{
					// ユーザーが入力した値が使用される場合
					double.TryParse(Text, System.Globalization.NumberStyles.Any, null, out dValue);
					return dValue;
				}
			}
			set
			{
				// The range check uses the limit from InitComboBoxItem, so with a limit of 72 a
				// value of 100 shows the control's own Font.Size instead.
				if (value >= FONTSIZE_MIN && value <= m_dFontSizeMax)
				{
					// 表示をリセットするためにNullをセットしている
					Text = null;
					Text = value.ToString();
				}
				else
				{
					Text = null;
					Text = Font.Size.ToString();
				}
			}
		}

		// 以前のテキスト
		string m_strPreText = "";

		// フォントサイズの上限 
		private double m_dFontSizeMax = FONTSIZE_MAX;

		// コンストラクタ
		public CFontSizeComboBox()
		{
			InitializeComponent();

			// コンボボックスのスタイルを設定する
			DropDownStyle = ComboBoxStyle.DropDown;

			// サイズの設定
			Size = new Size(50, Height);

			//フォーカスが入った時のイベント処理
			this.Enter += new System.EventHandler(this.CFontSizeComboBox_Enter);

			//コンポーネントの値を検索して適切な値に調整する
			this.Validating += new System.ComponentModel.CancelEventHandler(this.CFontSizeComboBox_Validating);
		}

		// コンボボックスのアイテムを初期化する
		public void InitComboBoxItem()
		{
			// Uses the default limit of 72, so every standard size is listed.
			InitComboBoxItem(FONTSIZE_MAX);
		}

		// コンボボックスのアイテムを初期化する
		/// <summary>コンボボックスのアイテムを初期化する</summary>
		/// <param name="dMaxSize">上限</param>
		public void InitComboBoxItem(double dMaxSize)
		{
			Items.Clear();

			// 定番のフォントサイズを初期値として追加している
			double[] dDefaultValue = { 6.0, 8.0, 9.0, 10.0, 11.0, 12.0, 14.0, 16.0, 18.0, 20.0, 22.0, 24.0, 26.0, 28.0, 36.0, 48.0, 72.0 };
			for (int ii = 0; ii < dDefaultValue.Length; ++ii)
			{
				// The array is ascending, so the first size above the limit ends the loop, e.g. a
				// limit of 20 lists the ten sizes from 6 to 20.
				if (dMaxSize < dDefaultValue[ii])
				{
					break;
				}
				Items.Add(dDefaultValue[ii]);
			}

			// 初期値をセット
			Text = Font.Size.ToString();
			// Text is assigned directly rather than through SelectedFontSize, so the initial
			// Font.Size is not checked against the new limit.
			m_dFontSizeMax = dMaxSize;
		}

		private void CFontSizeComboBox_Enter(object sender, EventArgs e)
		{
			// The text saved here is what Validating restores for rejected input.
			m_strPreText = Text;
		}

		private void CFontSizeComboBox_Validating(object sender, CancelEventArgs e)
		{
			double dValue = 0.0;
			int iValue = 0;
			StringBuilder cStr = null;

			// 値の前後に空白が入っている場合
			Text = Text.Trim();

			// 何も入っていない場合
			if (Text == "")
			{
				// Validating never sets e.Cancel, so focus always moves on and bad input is only
				// replaced.
				Text = m_strPreText;
				return;
			}

			// 入力値が数字ではない場合
			if (CCommon.IsNumeric(Text) == false)
			{
				Text = m_strPreText;
				return;
			}

			// 入力値を数値に変換する
			double.TryParse(Text, System.Globalization.NumberStyles.Any, null, out dValue);

			// 範囲外の場合は以前の値に戻す
			if (dValue < FONTSIZE_MIN || dValue > m_dFontSizeMax)
			{
				// The range is checked on the full parsed value before any rounding, e.g. 72.9
				// with a limit of 72 is rejected.
				Text = m_strPreText;
				return;
			}

			// 小数点以下の計算
			iValue = Text.IndexOf('.');
			if (iValue != -1)
			{
				cStr = new StringBuilder(Text);
				// A bare trailing point gets a 0 appended, e.g. 12. becomes 12.0, while longer
				// fractions are cut to one digit, e.g. 12.37 becomes 12.3.
				if ((iValue + 1) == Text.Length)
				{
					// 小数点表記で1文字のみだった場合
					cStr = new StringBuilder(cStr.ToString() + "0");
				}
				else if ((iValue + 2) < Text.Length)
				{
					// 小数点表記で2文字以上あった場合
					cStr.Length = iValue + 2;
				}

				// 小数点第1位の値を調整(0.5単位に丸めている)
				if (cStr[cStr.Length - 1] != '5')
				{
					// A tenths digit above 5 becomes .5, e.g. 12.7 gives 12.5, and a digit below 5
					// drops the fraction, e.g. 12.3 gives 12.
					if (cStr[cStr.Length - 1] > '5')
					{
						cStr.Length = iValue; 
						cStr = new StringBuilder(cStr.ToString() + ".5");
					}
					else
					{
						cStr.Length = iValue;
					}
				}

				// A value that is already .5 is written back unchanged, e.g. 12.5 stays 12.5.
				Text = cStr.ToString();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}
}
