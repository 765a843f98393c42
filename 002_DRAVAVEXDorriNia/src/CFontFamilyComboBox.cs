/*
 * Provides a drop-down list of installed font family names, plus static CreateFont helpers that
 * build a Font with its size clamped to 1–409 points and a chain of style fallbacks. The list
 * stays empty until InitComboBoxItem fills it. SelectedFontFamily and InitComboBoxItem both fall
 * back to the name of the control's own Font family when a name is not in the list.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	// フォント名コンボボックス
	public class CFontFamilyComboBox : ComboBox
	{
		private System.ComponentModel.IContainer components;

		// 選択されたフォントファミリ
		/// <summary>選択されたフォントファミリ</summary>
		public string SelectedFontFamily
		{
			get
			{
				// With the DropDownList style, Text is the text of the selected item, or empty
				// when nothing is selected.
				return Text;
			}
			set
			{
				// If the control's own family name is also missing from the list, IndexOf gives -1
				// and the selection is cleared.
				if (Items.IndexOf(value) == -1)
				{
					// DropDownListの一覧にない場合はデフォルトを設定する
					SelectedIndex = Items.IndexOf(Font.FontFamily.Name);
				}
				else
				{
					SelectedIndex = Items.IndexOf(value);
				}
			}
		}

		// フォントを作成する
		/// <summary>フォントを作成する</summary>
		/// <param name="strFontName">フォント名</param>
		/// <param name="dFontSize">フォントサイズ</param>
		/// <returns>fntFamilyに対応するフォント</returns>
		public static Font CreateFont(string strFontName, double dFontSize)
		{
			FontFamily fntFamily = null;

			// The catch takes any exception from the FontFamily constructor, for example an
			// unknown name, and uses the family of Control.DefaultFont.
			try
			{
				fntFamily = new FontFamily(strFontName);
			}
			catch
			{
				// 指定したフォント名が存在しない場合はデフォルト値を使用する
				fntFamily = new FontFamily(Control.DefaultFont.FontFamily.Name);
			}

			return CreateFont(fntFamily, dFontSize);
		}

		// フォントを作成する
		/// <summary>フォントを作成する</summary>
		/// <param name="fntFamily">フォントファミリ</param>
		/// <param name="dFontSize">フォントサイズ</param>
		/// <returns>fntFamilyに対応するフォント</returns>
		public static Font CreateFont(FontFamily fntFamily, double dFontSize)
		{
			const double FONTSIZE_MIN = 1.0;
			const double FONTSIZE_MAX = 409.0;

			Font fntRet = null;

			// A null family gives a null result and no clamping.
			if (fntFamily != null)
			{
				// フォントサイズの範囲外の値を指定した場合は、丸める
				if (dFontSize < FONTSIZE_MIN)
				{
					// Sizes are clamped to the range rather than rejected, e.g. 0.5 becomes 1.0
					// and 500 becomes 409.0.
					dFontSize = FONTSIZE_MIN;
				}
				else if (dFontSize > FONTSIZE_MAX)
				{
					dFontSize = FONTSIZE_MAX;
				}

				// 種類の優先順位は、Regular → Bold → Italic
				if (fntFamily.IsStyleAvailable(FontStyle.Regular))
				{
					// Regular is checked first, and Bold is used only when Regular is not
					// available.
					fntRet = new Font(fntFamily, (float)dFontSize);
				}
				else if (fntFamily.IsStyleAvailable(FontStyle.Bold))
				{
					fntRet = new Font(fntFamily, (float)dFontSize, FontStyle.Bold);
				}
				else
				{
					fntRet = new Font(fntFamily, (float)dFontSize, FontStyle.Italic);
				}
			}

			return fntRet;
		}

		// フォントを作成する
		/// <summary>フォントを作成する</summary>
		/// <param name="strFontName">フォント名</param>
		/// <param name="dFontSize">フォントサイズ</param>
		/// <param name="fsFontStyle">フォントタイプ</param>
		/// <returns>fntFamilyに対応するフォント</returns>
		public static Font CreateFont(string strFontName, double dFontSize, FontStyle fsFontStyle)
		{
			FontFamily fntFamily = null;

			try
			{
				fntFamily = new FontFamily(strFontName);
			}
			catch
			{
				// 指定したフォント名が存在しない場合はデフォルト値を使用する
				fntFamily = new FontFamily(Control.DefaultFont.FontFamily.Name);
			}

			return CreateFont(fntFamily, dFontSize, fsFontStyle);
		}

		// フォントを作成する
		/// <summary>フォントを作成する</summary>
		/// <param name="ffFontFamily">フォントファミリ</param>
		/// <param name="dFontSize">フォントサイズ</param>
		/// <param name="fsFontStyle">フォントタイプ</param>
		/// <returns>ffFontFamilyに対応するフォント</returns>
		public static Font CreateFont(FontFamily ffFontFamily, double dFontSize, FontStyle fsFontStyle)
		{
			const double FONTSIZE_MIN = 1.0;
			const double FONTSIZE_MAX = 409.0;

			Font fntRet = null;

			if (ffFontFamily != null)
			{
				// フォントサイズの範囲外の値を指定した場合は、丸める
				if (dFontSize < FONTSIZE_MIN)
				{
					dFontSize = FONTSIZE_MIN;
				}
				else if (dFontSize > FONTSIZE_MAX)
				{
					dFontSize = FONTSIZE_MAX;
				}

				// 種類の優先順位は、指定したもの → Regular → Bold → Italic
				if (ffFontFamily.IsStyleAvailable(fsFontStyle))
				{
					fntRet = new Font(ffFontFamily, (float)dFontSize, fsFontStyle);
				}
				else
				{
					// The size is already clamped here, so the second clamp in the called overload
					// changes nothing.
					fntRet = CreateFont(ffFontFamily, dFontSize);
				}
			}

			return fntRet;
		}

		// コンストラクタ
		public CFontFamilyComboBox()
		{
			InitializeComponent();

			// ドロップダウンリストに設定する
			DropDownStyle = ComboBoxStyle.DropDownList;

			Size = new Size(120, Height);

			DropDownWidth = 200;
			DropDownHeight = 200;
		}

		public void InitComboBoxItem()
		{
			//インストールされているフォント一覧を取得し、リストに格納
			List<string> FontNameList = new List<string>();
			foreach (System.Drawing.FontFamily family in System.Drawing.FontFamily.Families)
			{
				// Families can share a name, so only the first occurrence of each name is kept.
				if (FontNameList.IndexOf(family.Name) == -1)
				{
					FontNameList.Add(family.Name);
				}
			}

			// 文字列の大文字小文字を区別しない比較子を作成する
			System.StringComparer sc = System.StringComparer.Create(new System.Globalization.CultureInfo("ja-JP"), true);
			// Names are sorted with the ja-JP culture and case ignored, so Arial and arial end up
			// next to each other.
			FontNameList.Sort(sc);

			//リストのアイテムを追加する前に全アイテムを消去
			Items.Clear();

			// コンボボックスのアイテムを追加し、初期値を検索して設定する
			Items.AddRange(FontNameList.ToArray());
			// Selects the control's own font family, leaving no selection if that name is not in
			// the list.
			SelectedIndex = Items.IndexOf(Font.FontFamily.Name);
		}

		protected override void Dispose(bool disposing)
		{
			// The components container is created by InitializeComponent and released only on an
			// explicit dispose.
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
