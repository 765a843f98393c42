/*
 * Exports a list table to a delimited text file, the clipboard, an HTML page, an HTML page that
 * holds a chart image, a chart image file, or an Excel workbook, reading cells through
 * CImportHelper and SCOutputCommon calls. Every export except the chart image first calls
 * PrepareList. PrepareList loads the counts, column names and attributes, column class IDs,
 * per-column row-total visibility, the total position pattern and the total rows into fields, and
 * the row writers then read those fields. The text and clipboard exports share one loop that joins
 * decorated cells with Delimiter. The HTML export builds a CSS block whose numbered class names
 * must match the ones GetRowLine puts on cells, while the Excel export packs the same fields into
 * a CListSetting for CExcelProc.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	/// <summary>リストの出力を管理するクラス
	/// </summary>
	public class CListOutputMngr : VCOutputMngr
	{
		/// <summary>列項目名リスト
		/// </summary>
		private List<string> m_ColumnItemNameList = new List<string>();
		/// <summary>行合計の表示・非表示フラグリスト
		/// </summary>
		private Dictionary<int,bool> m_RowTotalVisibleList = new Dictionary<int,bool>();
		/// <summary>行合計クラスIDリスト
		/// </summary>
		private List<uint> m_RowTotalList = new List<uint>();
		/// <summary>文字列/手入力クラスにおいて色を適用したクラスIDと背景色の辞書
		/// <para>Key:クラスID,Value:背景色</para>
		/// </summary>
		private Dictionary<int,Color> m_HtmlStrongBackColorList = new Dictionary<int,Color>();

		/// <summary>列項目名の属性リスト
		/// </summary>
		private List<CImportHelper.EItemAtrb> m_ItemAtrbList = new List<CImportHelper.EItemAtrb>();

		/// <summary>列ID
		/// </summary>
		private List<uint> ColumnIDList = new List<uint>();

		/// <summary>PAT区分
		/// </summary>
		private CImportHelper.EPatList m_ePatList;

		/// <summary>ＴＡＢＬＥで定義した参照項目のCLASSID列インデックス
		/// </summary>
		private int m_nRefColumnIndex;

		/// <summary>先頭参照の付加位置
		/// </summary>
		private CImportHelper.EJoinRefItem m_eJoin1;

		/// <summary>２個以上の参照の付加位置
		/// </summary>
		private CImportHelper.EJoinRefItem m_eJoin2;

		/// <summary>繰返し省略のフラグ
		/// </summary>
		public bool OmitRepetition
		{
			// Every row writer in this class passes this value unchanged to
			// ListGetColDataStringAndColor, and the Excel path receives it through CListSetting.
			get;
			set;
		}

		/// <summary>ｈｔｍｌの列幅自動調整のフラグ
		/// </summary>
		public bool TableScroll
		{
			get;
			set;
		}

		/// <summary>リストの出力管理クラスのインスタンスを生成します
		/// </summary>
		public CListOutputMngr()
			: base()
		{
			// ViewMode is set here and not reassigned in this class. It decides whether
			// PrepareList loads total rows and whether OutPutToHTML builds rows with GetRowLine or
			// GetRowLineDataView.
			Initialize();
		}

		/// <summary>クラスの初期化メソッド
		/// </summary>
		private void Initialize()
		{
			ViewMode = CImportHelper.hsmGetViewMode(CImportHelper.ESumTable.SUMTABLE_LIST);
		}

		/// <summary>オプション形式の情報を取得します
		/// </summary>
		/// <param name="Title">タイトル</param>
		/// <param name="TargetData">対象データ</param>
		/// <param name="Unit">単位</param>
		/// <param name="OptionDictionary">オプション情報の辞書</param>
		/// <returns>成功したらTrue</returns>
		private bool GetOptionInfo(out string Title,out string TargetData, out string Unit, out Dictionary<string,string> OptionDictionary)
		{
			// The method always returns true. The out values start empty, so a missing unit or a
			// skipped aided type leaves empty strings rather than null.
			bool retBool = true;
			Title = TargetData = Unit = string.Empty;
			OptionDictionary = new Dictionary<string,string>();

			// Unit is read only when the call succeeds and returns a non-zero pointer. The pointer
			// is read as a null-terminated ANSI string, and the length in lRetUnitLen is not used.
			IntPtr csLengthPtr = IntPtr.Zero;
			Int32 lRetUnitLen = 0;
			if (CImportHelper.hsmGetUsedUnitAdjustString(CImportHelper.ESumTable.SUMTABLE_LIST,
				out csLengthPtr, ref lRetUnitLen)
				&& (IntPtr.Zero != csLengthPtr))
			{
				// 単位
				Unit = Marshal.PtrToStringAnsi(csLengthPtr);
			}
			string TableName, WriteInfo;
			// Each EAidedType value is visited once. Inside the switch, continue moves on to the
			// next value without adding an entry, and values with no case here are skipped by the
			// default branch.
			foreach (CImportHelper.EAidedType eAidType in Enum.GetValues(typeof(CImportHelper.EAidedType)))
			{
				TableName = WriteInfo = string.Empty;
				switch (eAidType)
				{
					case CImportHelper.EAidedType.AIDEDTYPE_TABLE:
					{
						// The table entry records how many option rows are listed: one for each of
						// the five visibility flags that is set. For example, with ViewModeVisible
						// and ViewTitleVisible on and the rest off, the value is "2". The entry is
						// skipped entirely unless IsListOption is set.
						if (!IsListOption) continue;
						Int32 nOptionCount = 0;

						if (ViewModeVisible) nOptionCount++;
						if (SumKeyCountVisible) nOptionCount++;
						if (SumKeyPositionVisible) nOptionCount++;
						if (ViewTitleVisible) nOptionCount++;
						if (TargetDataVisible) nOptionCount++;

						GetTableInformation(CImportHelper.ESumTable.SUMTABLE_LIST, eAidType, out TableName, out WriteInfo);
						// Dictionary.Add throws ArgumentException if two aided types return the
						// same TableName, so each type must map to a distinct key.
						OptionDictionary.Add(TableName, nOptionCount.ToString());
						break;
					}
					case CImportHelper.EAidedType.AIDEDTYPE_VIEWMODE:
					{
						if (!ViewModeVisible) continue;
						GetTableInformation(CImportHelper.ESumTable.SUMTABLE_LIST, eAidType, out TableName, out WriteInfo);
						OptionDictionary.Add(TableName, WriteInfo);
						break;
					}
					case CImportHelper.EAidedType.AIDEDTYPE_SUMKEY_COUNT:
					{
						if (!SumKeyCountVisible) continue;
						GetTableInformation(CImportHelper.ESumTable.SUMTABLE_LIST, eAidType, out TableName, out WriteInfo);
						OptionDictionary.Add(TableName, WriteInfo);
						break;
					}
					case CImportHelper.EAidedType.AIDEDTYPE_SUMKEY_POSITION:
					{
						if (!SumKeyPositionVisible) continue;
						GetTableInformation(CImportHelper.ESumTable.SUMTABLE_LIST, eAidType, out TableName, out WriteInfo);
						OptionDictionary.Add(TableName, WriteInfo);
						break;
					}
					case CImportHelper.EAidedType.AIDEDTYPE_TITLE:
					{
						GetTableInformation(CImportHelper.ESumTable.SUMTABLE_LIST, eAidType, out TableName, out WriteInfo);
						// Title is captured before the visibility test. This way
						// GetListSettingInstance still gets it for AddInfo when the title is not
						// listed as an option.
						Title = WriteInfo;
						if (!ViewTitleVisible) continue;
						OptionDictionary.Add(TableName, WriteInfo);
						break;
					}
					case CImportHelper.EAidedType.AIDEDTYPE_TGTDATA:
					{
						GetTableInformation(CImportHelper.ESumTable.SUMTABLE_LIST, eAidType, out TableName, out WriteInfo);
						// TargetData is captured before the visibility test, for the same reason
						// as Title.
						TargetData = WriteInfo;
						if (!TargetDataVisible) continue;
						OptionDictionary.Add(TableName, WriteInfo);
						break;
					}
					default: continue;
				}
			}
			return retBool;
		}

		/// <summary>出力準備処理
		/// </summary>
		/// <returns>成功したらTrue</returns>
		private bool PrepareList()
		{
			// This must run before any writer reads the fields, and it is rerun at the start of
			// each export. Callers ignore the return value and instead test whether both counts
			// are zero, which is the state both early failure paths leave.
			bool retBool = true;

			// Title is refreshed on every call, and a zero pointer leaves it empty.
			IntPtr csLengthPtr = CImportHelper.hsmRefPtrTitleString(CImportHelper.ESumTable.SUMTABLE_LIST);
			Title = string.Empty;
			if (IntPtr.Zero != csLengthPtr)
			{
				Title = Marshal.PtrToStringAnsi(csLengthPtr);
			}

			uint unColCount = 0;
			uint unRowCount = 0;
			if (! CImportHelper.ListGetDisplayItemsCount(ref unColCount))
			{
				m_unRowCount = 0;
				m_unColCount = 0;
				retBool = false;
				return retBool;
			}
			if (! CImportHelper.ListGetDisplayRowCount(ref unRowCount))
			{
				m_unRowCount = 0;
				m_unColCount = 0;
				retBool = false;
				return retBool;
			}
			// The counts are stored only after both queries succeed. Either failure leaves both at
			// zero, which every writer treats as no data.
			m_unRowCount = unRowCount;
			m_unColCount = unColCount;

			// 列項目名
			m_ColumnItemNameList.Clear();
			m_ItemAtrbList.Clear();
			// If a name cannot be read, the name list is emptied and the loop stops, while the
			// counts stay non-zero. The writers are bounded by the name list's Count, so they then
			// emit empty rows instead of the no-data message. A zero pointer on success skips both
			// the name and its attribute, which keeps those two lists the same length.
			for (uint unColLoop = 0; unColLoop < m_unColCount; ++unColLoop)
			{
				CImportHelper.EItemAtrb eItemAtrb = 0;
				if (! CImportHelper.ListGetColItemName(unColLoop, out csLengthPtr, ref eItemAtrb))
				{
					retBool = false;
					m_ColumnItemNameList.Clear();
					break;
				}
				if (IntPtr.Zero != csLengthPtr)
				{
					m_ColumnItemNameList.Add(Marshal.PtrToStringAnsi(csLengthPtr));
					m_ItemAtrbList.Add(eItemAtrb);
				}
			}

			// CLASSID
			this.ColumnIDList.Clear();
			for (uint unLoop = 0; unLoop < m_unColCount; ++unLoop)
			{
				CImportHelper.EItemAtrb eItemAtrb = 0;
				// The call's result is ignored, so a column whose ID is not returned is recorded
				// as uint.MaxValue. ColumnIDList therefore always holds m_unColCount entries in
				// column order, and IndexOf on it gives a column index.
				uint unColClassId = uint.MaxValue;
				CImportHelper.ListGetColItemId(unLoop, ref unColClassId, ref eItemAtrb);
				this.ColumnIDList.Add(unColClassId);
			}

			// 階層情報
			uint unHierarchyCount = CImportHelper.ListGetHierarchyCount();
			// The array is sized from the reported count. If ListGetHierarchy returns zero or
			// less, nothing is copied into tmpHierarchyList.
			uint[] arrHierarchy = new uint[unHierarchyCount];
			List<uint> tmpHierarchyList = new List<uint>();
			if (0 < CImportHelper.ListGetHierarchy(arrHierarchy, unHierarchyCount))
			{
				tmpHierarchyList.AddRange(arrHierarchy);
			}

			// 行合計
			m_RowTotalVisibleList.Clear();
			// Every hierarchy level except the last is mapped: the key is the column index of that
			// level's class ID and the value is the display-total flag of level unLoop + 1. For
			// example, hierarchy [A, B, C] with ColumnIDList [B, A, C] gives {1: flag(1), 0:
			// flag(2)}, and C gets no entry. Writing unLoop + 1 < count also stops a count of 0
			// from wrapping in unsigned arithmetic.
			for (uint unLoop = 0; unLoop + 1 < unHierarchyCount; ++unLoop)
			{
				if (this.ColumnIDList.Contains(tmpHierarchyList[(int)unLoop]))
				{
					m_RowTotalVisibleList.Add(
						this.ColumnIDList.IndexOf(tmpHierarchyList[(int)unLoop]),
						(CImportHelper.ListGetFlagDisplayTotal(unLoop + 1)));
				}
			}
			// CLASSIDがColumnIDListに含まれていないものは除く
			for (Int32 tmp = tmpHierarchyList.Count - 1; 0 <= tmp; --tmp)
			{
				if (!this.ColumnIDList.Contains(tmpHierarchyList[tmp]))
				{
					tmpHierarchyList.RemoveAt(tmp);
					unHierarchyCount -= 1;
				}
			}

			// In every writer, only HSM_PATLIST_REGULAR makes m_RowTotalVisibleList apply. Under
			// any other pattern, every column is treated as visible for totals.
			m_ePatList= CImportHelper.ListGetTotalPosition();

			// Total rows are loaded only in sum view. In other modes m_RowTotalList keeps whatever
			// it held before, which starts as an empty list.
			if (CImportHelper.EViewMode.HSM_MODE_SUMVIEW == this.ViewMode)
			{
				m_RowTotalList = SCOutputCommon.GetRowTotalList();
			}

			return retBool;
		}

		/// <summary>列項目名文字列を取得します
		/// </summary>
		/// <param name="ColumnItemNameBlock">列項目名文字列出力ハンドル</param>
		private void GetColumnItemNameBlock(StringBuilder ColumnItemNameBlock)
		{
			// Writes one header line: Delimiter goes between names but not before the first, each
			// name is decorated with Enclose, and the line ends with Environment.NewLine. With no
			// names, only the newline is written.
			for (Int32 lLoop = 0; lLoop < m_ColumnItemNameList.Count; lLoop++)
			{
				if (lLoop != 0)
				{
					ColumnItemNameBlock.Append(Delimiter);
				}
				// 列項目名加工
				ColumnItemNameBlock.Append(
					DecorateCellData(
						m_ColumnItemNameList[lLoop],
						Enclose
					)
				);
			}
			ColumnItemNameBlock.Append(Environment.NewLine);
		}

		/// <summary>カスケーディングスタイルシートの内容を作成します
		/// </summary>
		/// <returns>style要素の内容文字列</returns>
		private string CreateCascadingStyleSheetString()
		{
			// OutPutToHTML inlines this style element when no CssFilePath is given. Column classes
			// are numbered from 1 with CLASS_COLUMN_FORMAT and conditional-format classes from 1
			// with CLASS_STRING_FORMAT, and GetRowLine uses the same numbering. As a side effect
			// this method refills m_HtmlStrongBackColorList, which GetRowLine reads afterwards.
			StringBuilder CascadingStyleSheetString = new StringBuilder();
			CascadingStyleSheetString.AppendLine("<style TYPE=\"text/css\">");
			CascadingStyleSheetString.AppendLine("<!--");

			// テーブルのスタイルシート出力
			CascadingStyleSheetString.AppendLine("table.List,td");
			CascadingStyleSheetString.AppendLine("{");
			CascadingStyleSheetString.AppendLine("\tborder : 1px #000000 solid;");
			CascadingStyleSheetString.AppendLine("\tborder-collapse : collapse;");
			CascadingStyleSheetString.AppendLine("}");

			// ボタンＣＬＡＳＳのスタイルシート出力
			CFormat ButtomItemCFormat = new CFormat();
			// Each fixed class sets only a background colour here, and SetCascadingStyleSheetTag
			// then derives the text colour from it.
			ButtomItemCFormat.BackColor = SCOutputCommon.ListButtomItemColor;
			ButtomItemCFormat.TagName = "td.ButtonItem";
			SetCascadingStyleSheetTag(
				CascadingStyleSheetString,
				ButtomItemCFormat
			);

			// 集計値ＣＬＡＳＳのスタイルシート出力
			CFormat SumItemCFormat = new CFormat();
			SumItemCFormat.BackColor = SCOutputCommon.ListSumItemColor;
			SumItemCFormat.TagName = "td.SumItem";
			SetCascadingStyleSheetTag(
				CascadingStyleSheetString,
				SumItemCFormat
			);

			// 参照ＣＬＡＳＳのスタイルシート出力
			CFormat RefItemCFormat = new CFormat();
			RefItemCFormat.BackColor = SCOutputCommon.ListRefItemColor;
			RefItemCFormat.TagName = "td.RefItem";
			SetCascadingStyleSheetTag(
				CascadingStyleSheetString,
				RefItemCFormat
			);

			// 各Column(列)ＣＬＡＳＳのスタイルシート出力
			IntPtr csPtrFontName = IntPtr.Zero;
			// This loop runs to m_unColCount, not the name list's Count, so a rule is written for
			// every column index the data source reports.
			for (Int32 lLoop = 0; lLoop < m_unColCount; lLoop++)
			{
				CImportHelper.EItemAtrb eItemAtrb = 0;
				uint unClassId = uint.MaxValue;
				// The attribute decides which class ID and data attribute the font and alignment
				// queries use. Reference, button and key columns query as buttons, and number
				// columns as numbers. Sum columns query as numbers under the ID from
				// hsmSumIDtoNumID, and the original sum ID is kept in unOwnerId for alignment. Any
				// other attribute queries with -1.
				CImportHelper.ListGetColItemId((uint)lLoop, ref unClassId, ref eItemAtrb);
				// In this class, -1 cast to an enum means "not set", and SetCascadingStyleSheetTag
				// writes no alignment for that value.
				CImportHelper.EDataAttribute eDataAtrb = (CImportHelper.EDataAttribute)(-1);
				uint unOwnerId = 0;
				switch (eItemAtrb)
				{
					case CImportHelper.EItemAtrb.HSM_ATRB_REF:
					case CImportHelper.EItemAtrb.HSM_ATRB_BTN:
						eDataAtrb = CImportHelper.EDataAttribute.DATA_ATR_BUTTON;
						break;
					case CImportHelper.EItemAtrb.HSM_ATRB_NUM:
						eDataAtrb = CImportHelper.EDataAttribute.DATA_ATR_NUMBER;
						break;
					case CImportHelper.EItemAtrb.HSM_ATRB_SUM:
						eDataAtrb = CImportHelper.EDataAttribute.DATA_ATR_NUMBER;
						unOwnerId = unClassId;
						unClassId = CImportHelper.hsmSumIDtoNumID(unClassId);

						break;
					case CImportHelper.EItemAtrb.HSM_ATRB_KEY:
						eDataAtrb = CImportHelper.EDataAttribute.DATA_ATR_BUTTON;
						break;
					default:
						eDataAtrb = (CImportHelper.EDataAttribute)(-1);
						break;
				}

				CFormat cColumnFormat = new CFormat();
				// lLoop + 1 gives 1-based class numbers. GetRowLine and GetRowLineDataView add the
				// same number to column lLoop's cell, so column 0 carries class number 1.
				cColumnFormat.TagName = "td." + string.Format(CLASS_COLUMN_FORMAT, lLoop + 1);
				CImportHelper.ListGetDispFormFontName(unClassId, eDataAtrb, out csPtrFontName);
				if (csPtrFontName != IntPtr.Zero)
				{
					cColumnFormat.FontName = Marshal.PtrToStringAnsi(csPtrFontName);
				}

				double dSize = 0;
				if (CImportHelper.ListGetDispFormFontSize(unClassId, eDataAtrb, ref dSize))
				{
					// The size is truncated to int, so 10.5 becomes 10. A failed query leaves
					// FontSize at the CFormat default, and SetCascadingStyleSheetTag writes only
					// sizes above zero.
					cColumnFormat.FontSize = (int)dSize;
				}

				CImportHelper.EHorizontalAlign eAlign = ((CImportHelper.EHorizontalAlign)(-1));

				// Number and sum columns take their horizontal alignment from
				// hsmGetSumItemHorizontalAlign with unOwnerId, which is still 0 for a plain number
				// column. Other columns use the display-form alignment and keep -1, meaning no
				// text-align, when that query fails.
				if (eDataAtrb != CImportHelper.EDataAttribute.DATA_ATR_NUMBER)
				{
					if (CImportHelper.ListGetDispFormHAlign(unClassId, eDataAtrb, ref eAlign))
					{
						cColumnFormat.HorizontalAlign = eAlign;
					}
				}
				else
				{
					cColumnFormat.HorizontalAlign = CImportHelper.hsmGetSumItemHorizontalAlign(unOwnerId);
				}

				CImportHelper.EVirticalAlign eVirAlign = ((CImportHelper.EVirticalAlign)(-1));
				if (CImportHelper.ListGetDispFormVAlign(unClassId, eDataAtrb, ref eVirAlign))
				{
					cColumnFormat.VirticalAlign = eVirAlign;
				}

				this.SetCascadingStyleSheetTag(CascadingStyleSheetString, cColumnFormat);
			}

			// 行合計ＣＬＡＳＳのスタイルシート出力
			CFormat RowTotalItemCFormat = new CFormat();
			// Row-total and grand-total classes each derive their background from white through
			// their own CCommon call.
			RowTotalItemCFormat.BackColor = CCommon.GetTotalColor(Color.White);
			RowTotalItemCFormat.TagName = "td.RowTotal";
			SetCascadingStyleSheetTag(
				CascadingStyleSheetString,
				RowTotalItemCFormat
			);

			//総合計ＣＬＡＳＳのスタイルシート出力
			CFormat AllTotalItemCFormat = new CFormat();
			AllTotalItemCFormat.BackColor = CCommon.GetALLTotalColor(Color.White);
			AllTotalItemCFormat.TagName = "td.AllTotal";
			SetCascadingStyleSheetTag(
				CascadingStyleSheetString,
				AllTotalItemCFormat
			);

			// 条件付き書式ＣＬＡＳＳのスタイルシート出力
			uint unCount = CImportHelper.hsmGetCountConditionalFormat(CImportHelper.ESumTable.SUMTABLE_LIST);
			m_HtmlStrongBackColorList.Clear();
			// Conditional formats are numbered 1 to unCount inclusive, and only active ones get a
			// rule. GetRowLine uses the number returned by its hit queries as this same class
			// number.
			for (uint unLoop = 1; unLoop < unCount + 1; unLoop++)
			{
				if (CImportHelper.hsmIsActiveConditionalFormat(CImportHelper.ESumTable.SUMTABLE_LIST, unLoop))
				{
					CFormat cFormat = new CFormat();
					cFormat.TagName = ("td." + string.Format(CLASS_STRING_FORMAT, unLoop));
					cFormat.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_LIST, unLoop);
					cFormat.Bold = CImportHelper.hsmGetBoldConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_LIST, unLoop);
					// Only formats with a background colour are recorded, so GetRowLine's red-text
					// check applies just to those. Color.FromArgb takes the returned integer as a
					// packed ARGB value.
					if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_LIST, unLoop))
					{
						cFormat.BackColor = Color.FromArgb(CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_LIST, unLoop));
						m_HtmlStrongBackColorList.Add((int)unLoop, cFormat.BackColor);
					}
					SetCascadingStyleSheetTag(
						CascadingStyleSheetString,
						cFormat
					);
				}
			}
			// td.RedColor is written after all other classes. With equal selector specificity, the
			// later CSS rule wins, so a cell that also carries a column or format class shows red
			// text and keeps its other background.
			CascadingStyleSheetString.AppendLine("td.RedColor");
			CascadingStyleSheetString.AppendLine("{");
			string csColor = System.Drawing.ColorTranslator.ToHtml(Color.Red).ToString();
			CascadingStyleSheetString.AppendLine("\t" + string.Format(CSS_COLOR_FORMAT, csColor));
			CascadingStyleSheetString.AppendLine("}");


			CascadingStyleSheetString.AppendLine("-->");
			CascadingStyleSheetString.Append("</style>");

			return CascadingStyleSheetString.ToString();
		}

		/// <summary>カスケーディングスタイルシートのCLASSタグを設定
		/// </summary>
		/// <param name="CascadingStyleSheetString">CSSを作成するStringBuilder</param>
		/// <param name="cFormat">設定値</param>
		private void SetCascadingStyleSheetTag(StringBuilder CascadingStyleSheetString, CFormat cFormat)
		{
			// Writes one rule block for cFormat.TagName. Font family, size, italic, bold, border
			// colour and the two alignments are written only when set, but color and
			// background-color are always written.
			CascadingStyleSheetString.AppendLine(cFormat.TagName);
			CascadingStyleSheetString.AppendLine("{");
			if (!string.IsNullOrEmpty(cFormat.FontName))
			{
				CascadingStyleSheetString.AppendLine("\t" + string.Format(CSS_FONT_FAMILY, cFormat.FontName));
			}

			// フォントサイズ
			if (0 < cFormat.FontSize)
			{
				CascadingStyleSheetString.AppendLine("\t" + string.Format(CSS_FONT_SIZE_FORMAT, cFormat.FontSize));
			}

			// フォント斜体
			if (cFormat.Italic)
			{
				CascadingStyleSheetString.AppendLine("\tfont-style : italic;");
			}

			// フォント太字
			if (cFormat.Bold)
			{
				CascadingStyleSheetString.AppendLine("\tfont-weight : bold;");
			}

			// The text colour is computed from the background by CCommon.ColorFromBackColor, so
			// every rule pairs the two. ColorTranslator.ToHtml returns a #RRGGBB string, or a
			// colour name for named colours.
			string csBackColor = System.Drawing.ColorTranslator.ToHtml(cFormat.BackColor).ToString();
			Color textColor = CCommon.ColorFromBackColor(cFormat.BackColor, true);
			string csForeColor = System.Drawing.ColorTranslator.ToHtml(textColor).ToString();

			// フォント文字色
			CascadingStyleSheetString.AppendLine("\t" + string.Format(CSS_COLOR_FORMAT, csForeColor));

			// セルの背景色
			CascadingStyleSheetString.AppendLine("\t" + string.Format(CSS_BACK_COLOR_FORMAT, csBackColor));

			// テーブル枠の色
			if (System.Drawing.Color.Black != cFormat.BorderColor)
			{
				// Color equality in System.Drawing also compares the known-colour identity. A
				// black built with FromArgb therefore compares unequal to Color.Black and still
				// writes a border rule.
				CascadingStyleSheetString.AppendLine("\t" + string.Format(CSS_TABLE_BORDER_COLOR_FORMAT, System.Drawing.ColorTranslator.ToHtml(cFormat.BorderColor).ToString()));
			}

			// 行内配置(HorizontalAlign)
			if ((CImportHelper.EHorizontalAlign)(-1) != cFormat.HorizontalAlign)
			{
				switch (cFormat.HorizontalAlign)
				{
					case CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER:
					{
						CascadingStyleSheetString.AppendLine("\ttext-align : center;");
						break;
					}
					case CImportHelper.EHorizontalAlign.HSM_HALIGN_LEFT:
					{
						CascadingStyleSheetString.AppendLine("\ttext-align : left;");
						break;
					}
					case CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT:
					{
						CascadingStyleSheetString.AppendLine("\ttext-align : right;");
						break;
					}
					default: break;
				}
			}

			// 行内配置(VirticalAlign)
			if ((CImportHelper.EVirticalAlign)(-1) != cFormat.VirticalAlign)
			{
				// HSM_VALIGN_CENTER maps to the CSS value middle, and unhandled values write
				// nothing.
				switch (cFormat.VirticalAlign)
				{
					case CImportHelper.EVirticalAlign.HSM_VALIGN_TOP:
					{
						CascadingStyleSheetString.AppendLine("\tvertical-align : top;");
						break;
					}
					case CImportHelper.EVirticalAlign.HSM_VALIGN_CENTER:
					{
						CascadingStyleSheetString.AppendLine("\tvertical-align : middle;");
						break;
					}
					case CImportHelper.EVirticalAlign.HSM_VALIGN_BOTTOM:
					{
						CascadingStyleSheetString.AppendLine("\tvertical-align : bottom;");
						break;
					}
					default: break;
				}
			}
			CascadingStyleSheetString.AppendLine("}");
		}

		/// <summary>列項目名を取得します
		/// </summary>
		/// <param name="cTable">Tableオブジェクト</param>
		private void GetColumnItemNameBlock(CTable cTable)
		{
			// Builds the HTML header row with one cell per read column name. Sum and number
			// columns get the sum class and key columns the reference class. Reference columns get
			// the button class in data view and the reference class otherwise, and other
			// attributes fall back to the button class.
			CTableRow	cTableRow = new CTableRow();
			for (uint lLoop = 0; lLoop < m_ColumnItemNameList.Count; lLoop++)
			{
				CTableCell cTableCell = new CTableCell(
					m_ColumnItemNameList[(int)lLoop],
					1, 1, CTableCell.ECellType.DATA, true
				);

				CImportHelper.EItemAtrb eItemAtrb = 0;
				uint unColClassId = uint.MaxValue;
				// The attribute is queried again by index here rather than taken from
				// m_ItemAtrbList. The result is not checked, so eItemAtrb stays 0 if the call does
				// not set it.
				CImportHelper.ListGetColItemId(lLoop, ref unColClassId, ref eItemAtrb);

				switch (eItemAtrb)
				{
					case CImportHelper.EItemAtrb.HSM_ATRB_BTN:
					{
						cTableCell.AddClassName(CLASS_BUTTON_ITEM);
						break;
					}
					case CImportHelper.EItemAtrb.HSM_ATRB_NUM:
					case CImportHelper.EItemAtrb.HSM_ATRB_SUM:
					{
						cTableCell.AddClassName(CLASS_SUM_ITEM);
						break;
					}
					case CImportHelper.EItemAtrb.HSM_ATRB_REF:
					{
						if (CImportHelper.EViewMode.HSM_MODE_DATAVIEW == this.ViewMode)
						{
							cTableCell.AddClassName(CLASS_BUTTON_ITEM);
						}
						else
						{
							cTableCell.AddClassName(CLASS_REF_ITEM);
						}
						break;
					}
					case CImportHelper.EItemAtrb.HSM_ATRB_KEY:
					{
						cTableCell.AddClassName(CLASS_REF_ITEM);
						break;
					}
					default:
						cTableCell.AddClassName(CLASS_BUTTON_ITEM);
						break;
				}
				cTableRow.Add(cTableCell);
			}
			cTable.Add(cTableRow);
		}

		/// <summary>指定行のﾃﾞｰﾀ出力を出力します
		/// </summary>
		/// <param name="cTable">Tableオブジェクト</param>
		/// <param name="unTargetRow">指定行位置</param>
		private void GetRowLine(CTable cTable, UInt32 unTargetRow)
		{
			// Builds one sum-view HTML row. eAlign, cDataColor and eLinesType are passed by ref
			// for each column in turn, so a column whose call does not set them sees the values
			// left by the previous column.
			CImportHelper.EHorizontalAlign eAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER;
			String csData = String.Empty;
			Color cDataColor = Color.White;

			// 展開ｾﾙが存在するかチェック
			bool bOverheadCell = false;
			UInt32 unLevel = 0;
			bool bUndefined = false;
			bool bTail = false;

			// First pass: the row counts as having an overhead cell if any column is expandable,
			// undefined and not the tail. In such a row, a total line type alone does not add the
			// row-total class.
			for (UInt32 unLoop = 0; unLoop < m_ColumnItemNameList.Count; unLoop++)
			{
				if (CImportHelper.ListIsExpandableCell(unTargetRow, unLoop, ref unLevel,
					ref bUndefined,
					ref bTail))
				{
					if ((bUndefined)&&(!bTail))
					{
						bOverheadCell = true;
						break;
					}
				}
			}
			// 列合計
			bool bRowTotal = m_RowTotalList.Contains(unTargetRow);

			// クロス集計の行ごとの列データを作成、行単位出力
			CTableRow cTableRow = new CTableRow();
			CImportHelper.ELinesType eLinesType = CImportHelper.ELinesType.HSM_ELINETYPE_NORMAL;

			for (Int32 lLoop = 0; lLoop < m_ColumnItemNameList.Count; lLoop++)
			{
				// Per-column total visibility applies only in the regular pattern, and & combines
				// it with the row flag. For example, with bRowTotal true and
				// m_RowTotalVisibleList[2] false, column 2 is fetched with false.
				bool Visible = true;
				if (this.m_RowTotalVisibleList.ContainsKey(lLoop)
					&& CImportHelper.EPatList.HSM_PATLIST_REGULAR == m_ePatList)
				{
					Visible = this.m_RowTotalVisibleList[lLoop];
				}

				if (SCOutputCommon.ListGetColDataStringAndColor(
					unTargetRow, (UInt32)lLoop, bRowTotal & Visible, OmitRepetition,
					out csData, ref eAlign, ref cDataColor,
					ref eLinesType ))
				{
					// In a regular-pattern total row, a hidden column's text is blanked when
					// ListIsSameDataOverheadCell reports it.
					if (CImportHelper.ListIsSameDataOverheadCell(unTargetRow, (uint)lLoop)
						&& CImportHelper.EPatList.HSM_PATLIST_REGULAR == m_ePatList && bRowTotal && !Visible)
					{
						csData = string.Empty;
					}

					// The column's reference button class ID is mapped to its index in
					// ColumnIDList, which is -1 when absent, and the joins for the first and later
					// references are fetched. These three fields are overwritten for every column,
					// so they end up holding the last column's values, and GetListSettingInstance
					// passes those to Excel.
					uint nClassId = CImportHelper.hsmGetListManyRefBtnClsId((uint)lLoop);
					this.m_nRefColumnIndex = ColumnIDList.IndexOf(nClassId);
					m_eJoin1 = CImportHelper.hsmGetJointPosManyRefItem((CImportHelper.ESumTable.SUMTABLE_LIST), 0,  nClassId);
					m_eJoin2 = CImportHelper.hsmGetJointPosManyRefItem((CImportHelper.ESumTable.SUMTABLE_LIST), 1,  nClassId);

					// Reference text is appended only in the column the reference maps to and only
					// to non-empty text. The row must also be a non-total row or use the regular
					// pattern, and grand-total lines never get it. CRLF in the combined text
					// becomes <br> so the line breaks show in HTML.
					if (m_nRefColumnIndex == lLoop && csData != String.Empty)
					{
						if (false == bRowTotal || CImportHelper.EPatList.HSM_PATLIST_REGULAR == m_ePatList)
						{
							string csRefData = string.Empty;
							string csRefName = string.Empty;

							if (eLinesType != CImportHelper.ELinesType.HSM_ELINETYPE_TOTALALL)
							{
								if (SCOutputCommon.ListGetColRefDataString(unTargetRow, (uint)lLoop, out csRefData, out csRefName))
								{
									csData = SCOutputCommon.GetReferAddString(csData, csRefData, csRefName, m_eJoin1, m_eJoin2);

									csData = csData.Replace("\r\n", "<br>");
								}
							}
						}
					}

					// 列項目名加工
					CTableCell cTableCell = new CTableCell(
						csData,
						1, 1, CTableCell.ECellType.DATA, true );
					// The class number is lLoop + 1, matching the column rules from
					// CreateCascadingStyleSheetString.
					cTableCell.AddClassName(string.Format(CLASS_COLUMN_FORMAT, lLoop + 1));

					uint unCfCount = 0;
					// Because of ||, the row-level hit is tested first. When it hits, the cell
					// query is skipped and unCfCount keeps the row's format number.
					if (CImportHelper.ListGetHitConditionalFormatForRow(unTargetRow, ref unCfCount)
						|| CImportHelper.ListGetHitConditionalFormatForSumValueCell(unTargetRow, (uint)lLoop, ref unCfCount))
					{
						// The red class is added only when the format has a recorded background
						// and red data differs from it. For a format without a recorded
						// background, red data adds nothing here, but the format class is added in
						// every case.
						if (m_HtmlStrongBackColorList.ContainsKey((Int32)unCfCount))
						{
							if (cDataColor.ToArgb() == Color.Red.ToArgb())
							{
								if (cDataColor.ToArgb() != m_HtmlStrongBackColorList[(Int32)unCfCount].ToArgb())
								{
									cTableCell.AddClassName(CLASS_RED_COLOR);
								}
							}
						}
						cTableCell.AddClassName(string.Format(CLASS_STRING_FORMAT, unCfCount));
					}
					else
					{
						// With no format hit, a row total, or a total line outside overhead rows,
						// gets the row-total class, and a grand-total line gets the total class.
						// Red data adds the red class independently of both.
						if ((!bOverheadCell && eLinesType == CImportHelper.ELinesType.HSM_ELINETYPE_TOTAL)
							|| bRowTotal)
						{
							cTableCell.AddClassName(CLASS_ROW_TOTAL);
						}
						else if (eLinesType == CImportHelper.ELinesType.HSM_ELINETYPE_TOTALALL)
						{
							cTableCell.AddClassName(CLASS_TOTAL);
						}

						if (cDataColor.ToArgb() == Color.Red.ToArgb())
						{
							cTableCell.AddClassName(CLASS_RED_COLOR);
						}
					}

					cTableRow.Add(cTableCell);
				}
				else
				{
					// 表示しない場合
					CTableCell cTableCell = new CTableCell(
						String.Empty, 1, 1, CTableCell.ECellType.DATA, false );
					// Cells that are not returned still take a position as empty cells. They get
					// total classes from eLinesType only, not from bRowTotal.
					if ((!bOverheadCell && eLinesType == CImportHelper.ELinesType.HSM_ELINETYPE_TOTAL))
					{
						cTableCell.AddClassName(CLASS_ROW_TOTAL);
					}
					else if (eLinesType == CImportHelper.ELinesType.HSM_ELINETYPE_TOTALALL)
					{
						cTableCell.AddClassName(CLASS_TOTAL);
					}

					cTableRow.Add(cTableCell);
				}
			}

			cTable.Add(cTableRow);
		}

		/// <summary>指定行（ﾃﾞｰﾀﾋﾞｭｰﾓｰﾄﾞ）のﾃﾞｰﾀ出力を出力します
		/// </summary>
		/// <param name="cTable">Tableオブジェクト</param>
		/// <param name="unTargetRow">指定行位置</param>
		private void GetRowLineDataView(CTable cTable, UInt32 unTargetRow)
		{
			// Data-view version of GetRowLine, without the overhead check, per-column total
			// visibility, reference text or conditional formats. Each cell gets its 1-based column
			// class, plus the red class for red data.
			CImportHelper.EHorizontalAlign eAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER;
			String csData = String.Empty;
			Color cDataColor = Color.White;

			bool bRowTotal = m_RowTotalList.Contains(unTargetRow);

			// クロス集計の行ごとの列データを作成、行単位出力
			CTableRow cTableRow = new CTableRow();
			CImportHelper.ELinesType eLinesType = CImportHelper.ELinesType.HSM_ELINETYPE_NORMAL;
			for (Int32 lLoop = 0; lLoop < m_ColumnItemNameList.Count; lLoop++)
			{
				if (SCOutputCommon.ListGetColDataStringAndColor(
					unTargetRow, (UInt32)lLoop, bRowTotal, OmitRepetition,
					out csData, ref eAlign, ref cDataColor,
					ref eLinesType ))
				{
					// 列項目名加工
					CTableCell cTableCell = new CTableCell(
						csData,
						1, 1, CTableCell.ECellType.DATA, true );
					cTableCell.AddClassName(string.Format(CLASS_COLUMN_FORMAT, lLoop + 1));

					if (cDataColor.ToArgb() == Color.Red.ToArgb())
					{
						cTableCell.AddClassName(CLASS_RED_COLOR);
					}

					cTableRow.Add(cTableCell);
				}
				else
				{
					// 表示しない場合
					CTableCell cTableCell = new CTableCell(
						String.Empty, 1, 1, CTableCell.ECellType.DATA, false );
					cTableRow.Add(cTableCell);
				}
			}

			cTable.Add(cTableRow);
		}

		/// <summary>Excel出力用の列挙ｸﾗｽの情報を作成する メンバ変数使って
		/// </summary>
		/// <returns>コマンド引数制御クラス</returns>
		private CExcelProc.CListSetting GetListSettingInstance(
			string OutputFilePath
		)
		{
			// Copies the state loaded by PrepareList, plus the base output options, into a
			// CListSetting. The column names are copied into a new list, while m_RowTotalList and
			// m_RowTotalVisibleList are passed as the same instances. The reference index and
			// joins are whatever GetRowLine last left in those fields.
			CExcelProc.CListSetting cmdExpControl = new CExcelProc.CListSetting();
			cmdExpControl.ViewMode = this.ViewMode;
			cmdExpControl.ExecuteMode = this.ExecuteMode;
			cmdExpControl.Title = this.Title;
			cmdExpControl.RowCount = m_unRowCount;
			cmdExpControl.ColCount = m_unColCount;
			cmdExpControl.RowTotalList = m_RowTotalList;
			cmdExpControl.RowTotalVisibleList = m_RowTotalVisibleList;
			cmdExpControl.PatList = m_ePatList;
			cmdExpControl.ColumnItemName = new List<string>(m_ColumnItemNameList);
			cmdExpControl.OmitRepetition = this.OmitRepetition;
			cmdExpControl.Enclose = Enclose;
			cmdExpControl.ExportExcelKind = ExportExcelKind;
			cmdExpControl.ExcelTemplatePath = ExcelTemplatePath;
			cmdExpControl.ExcelSheetName = ExcelSheetName;
			cmdExpControl.StartCell = StartCell;
			cmdExpControl.IsExportBook = IsExportBook;
			cmdExpControl.PathOutput = OutputFilePath;
			cmdExpControl.Password = Password;
			cmdExpControl.RefColumnIndex = m_nRefColumnIndex;
			cmdExpControl.RefJoin1 = m_eJoin1;
			cmdExpControl.RefJoin2 = m_eJoin2;

			cmdExpControl.AddInfo.DataInfoVisible = this.AddDataInfoVisible;
			cmdExpControl.AddInfo.UnitVisible = this.AddUnitVisible;
			cmdExpControl.AddInfo.TitleVisible = this.AddTitleVisible;
			// OptionDictionary defaults to empty and is replaced only when added info or list
			// options are requested. Because GetOptionInfo always returns true, that branch always
			// takes its values.
			cmdExpControl.OptionDictionary = new Dictionary<string, string>();

			if (this.IsAddInfo || this.IsListOption)
			{
				string Title,TargetData, Unit;
				Dictionary<string, string> OptionDictionary;
				if (this.GetOptionInfo(out Title, out TargetData, out Unit, out OptionDictionary))
				{
					cmdExpControl.AddInfo.Title = Title;
					cmdExpControl.AddInfo.DataInfo = TargetData;
					cmdExpControl.AddInfo.Unit = Unit;
					cmdExpControl.OptionDictionary = OptionDictionary;
				}
			}
			return cmdExpControl;
		}

		/// <summary>処理結果をテキストファイルに出力します
		/// </summary>
		/// <param name="OutputFilePath">テキスト出力先ﾌｧｲﾙﾊﾟｽ</param>
		/// <returns>処理結果</returns>
		public SCOutputCommon.ERet OutPutToFile(string OutputFilePath)
		{
			// Writes the list as delimited text in STR_ENCODE_TYPE encoding, overwriting any
			// existing file. The steps run in order: PrepareList, create the directory, open the
			// dialog and writer, then write table information, the header line and one line per
			// row. After each block the buffer is written out and cleared by setting Length to 0.
			SCOutputCommon.ERet eRetValue = SCOutputCommon.ERet.ERR_NONE;

			PrepareList();

			if (!Directory.Exists(Path.GetDirectoryName(OutputFilePath)))
			{
				Directory.CreateDirectory(Path.GetDirectoryName(OutputFilePath));
			}

			// 実行中ダイアログ表示
			using (CProgressDialog cFrmProgress = new CProgressDialog())
			{
				cFrmProgress.Visible = ShowProgressDialog;
				cFrmProgress.Show(this.OwnerForm);

				StringBuilder OutputString = new StringBuilder(LINE_LENGTH);

				using (StreamWriter strWriter = new StreamWriter(OutputFilePath, false, Encoding.GetEncoding(STR_ENCODE_TYPE)))
				{
					// 出力テキストが作成できなかった場合はメッセージ出して、終了
					if (m_unRowCount == 0 && m_unColCount == 0)
					{
						// Both counts at zero is PrepareList's failure state. The message text is
						// written into the file itself, and ERR_NOT_EXIST_DATA is returned.
						strWriter.Write(ERROR_ZERO_DATA);
						eRetValue = SCOutputCommon.ERet.ERR_NOT_EXIST_DATA;
						return eRetValue;
					}

					// テーブル情報の文字列を取得する
					if (WriteTextTableInformation(OutputString, GetOptionInfo, IsListOption))
					{
						// GetOptionInfo is passed as a delegate. The buffer is written only when
						// WriteTextTableInformation returns true.
						strWriter.Write(OutputString);
						OutputString.Length = 0;
					}

					// 列項目名処理
					GetColumnItemNameBlock(OutputString);
					strWriter.Write(OutputString);
					OutputString.Length = 0;

					// Cancel is checked after the header and after each row. Returning inside the
					// using blocks disposes the writer, so the file keeps the lines written so
					// far.
					if (cFrmProgress.IsCancel) 
					{
						eRetValue = SCOutputCommon.ERet.ERR_CANCEL;
						return eRetValue;
					}

					// ﾌﾟﾛｸﾞﾚｽﾊﾞｰ
					cFrmProgress.Style = ProgressBarStyle.Blocks;
					// ProgressValue is set to the zero-based row index after each row, so its last
					// value is m_unRowCount - 1.
					cFrmProgress.ProgressMaxValue = (Int32)m_unRowCount;
					cFrmProgress.ProgressMinValue = 0;
					cFrmProgress.ProcessContents = "データ行の出力";

					// ﾃﾞｰﾀ行処理
					CImportHelper.EHorizontalAlign eAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER;
					string csData = string.Empty;
					Color cDataColor = Color.White;
					CImportHelper.ELinesType eLinesType = CImportHelper.ELinesType.HSM_ELINETYPE_NORMAL;

					for (UInt32 unRowLoop = 0; unRowLoop < m_unRowCount; unRowLoop++)
					{
						// 列合計
						bool bRowTotal = m_RowTotalList.Contains(unRowLoop);

						// クロス集計の行ごとの列データを作成、行単位出力
						for (UInt32 unColLoop = 0; unColLoop < m_ColumnItemNameList.Count; unColLoop++)
						{
							// Delimiter is appended before the data call, so a cell that is not
							// returned still leaves an empty field and later columns stay aligned.
							// For example, with three columns and the middle one missing, the line
							// is a, Delimiter, Delimiter, c.
							if (unColLoop != 0)
							{
								OutputString.Append(Delimiter);
							}

							bool Visible = true;
							if (this.m_RowTotalVisibleList.ContainsKey((Int32)unColLoop)
								&& CImportHelper.EPatList.HSM_PATLIST_REGULAR == m_ePatList)
							{
								Visible = this.m_RowTotalVisibleList[(Int32)unColLoop];
							}

							if (SCOutputCommon.ListGetColDataStringAndColor(
								unRowLoop, unColLoop, bRowTotal & Visible, OmitRepetition,
								out csData, ref eAlign, ref cDataColor,
								ref eLinesType ))
							{
								// 列項目名加工
								switch (m_ItemAtrbList[(Int32)unColLoop])
								{
									// Only button, key and reference columns honour Enclose, and
									// every other attribute is decorated with enclosing turned
									// off.
									case CImportHelper.EItemAtrb.HSM_ATRB_BTN:
									case CImportHelper.EItemAtrb.HSM_ATRB_KEY:
									case CImportHelper.EItemAtrb.HSM_ATRB_REF:
										OutputString.Append(
											DecorateCellData(
												csData,
												Enclose
											)
										);
										break;
									default:
										OutputString.Append(
											DecorateCellData(
												csData,
												false
											)
										);
										break;
								}
							}
						}
						OutputString.Append(Environment.NewLine);
						strWriter.Write(OutputString);
						OutputString.Length = 0;

						if (cFrmProgress.IsCancel) 
						{
							eRetValue = SCOutputCommon.ERet.ERR_CANCEL;
							return eRetValue;
						}
						cFrmProgress.ProgressValue = (Int32)unRowLoop;
					}

					// After the last row, the dialog switches to an indeterminate style with no
					// cancel button while the writer is being closed.
					cFrmProgress.Style = ProgressBarStyle.Marquee;
					cFrmProgress.ProcessContents = "出力中";
					cFrmProgress.CancelButtonVisible = false;
				}
			}

			return eRetValue;
		}

		/// <summary>クリップボードに処理結果を出力します
		/// </summary>
		/// <returns>処理結果</returns>
		public SCOutputCommon.ERet OutPutToClipBoard()
		{
			// Uses the same text layout as OutPutToFile, but the whole text is built in one
			// StringBuilder and set on the clipboard only after the last row. Cancelling therefore
			// leaves the clipboard unchanged. With no data, the message text goes to the clipboard
			// instead, and the catch rethrows the exception unchanged.
			SCOutputCommon.ERet eRetValue = SCOutputCommon.ERet.ERR_NONE;

			try
			{
				// ﾘｽﾄ出力情報の取得
				PrepareList();

				// 出力テキストが作成できなかった場合はメッセージ出して、終了
				if (m_unRowCount == 0 && m_unColCount == 0)
				{
					//文字列をクリップボードにコピーする
					Clipboard.SetText(ERROR_ZERO_DATA);
					eRetValue = SCOutputCommon.ERet.ERR_NOT_EXIST_DATA;
					return eRetValue;
				}

				// 実行中ダイアログ表示
				using (CProgressDialog cFrmProgress = new CProgressDialog())
				{
					cFrmProgress.Visible = ShowProgressDialog;
					cFrmProgress.Show(this.OwnerForm);

					StringBuilder OutputString = new StringBuilder(LINE_LENGTH);

					// テーブル情報の文字列を取得する
					WriteTextTableInformation(OutputString, GetOptionInfo, IsListOption);

					// 列項目名処理
					GetColumnItemNameBlock(OutputString);

					if (cFrmProgress.IsCancel)
					{
						eRetValue = SCOutputCommon.ERet.ERR_CANCEL;
						return eRetValue;
					}

					// ﾌﾟﾛｸﾞﾚｽﾊﾞｰ
					cFrmProgress.Style = ProgressBarStyle.Blocks;
					cFrmProgress.ProgressMaxValue = (Int32)m_unRowCount;
					cFrmProgress.ProgressMinValue = 0;
					cFrmProgress.ProcessContents = "データ行の出力";

					// ﾃﾞｰﾀ行処理
					CImportHelper.EHorizontalAlign eAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER;
					string csData = string.Empty;
					Color cDataColor = Color.White;
					CImportHelper.ELinesType eLinesType = CImportHelper.ELinesType.HSM_ELINETYPE_NORMAL;

					for (UInt32 unRowLoop = 0; unRowLoop < m_unRowCount; unRowLoop++)
					{
						// 列合計
						bool bRowTotal = m_RowTotalList.Contains(unRowLoop);

						// クロス集計の行ごとの列データを作成、行単位出力
						for (UInt32 unColLoop = 0; unColLoop < m_ColumnItemNameList.Count; unColLoop++)
						{
							if (unColLoop != 0)
							{
								OutputString.Append(Delimiter);
							}

							bool Visible = true;
							if (this.m_RowTotalVisibleList.ContainsKey((Int32)unColLoop)
								&& CImportHelper.EPatList.HSM_PATLIST_REGULAR == m_ePatList)
							{
								Visible = this.m_RowTotalVisibleList[(Int32)unColLoop];
							}

							if (SCOutputCommon.ListGetColDataStringAndColor(
								unRowLoop, unColLoop, bRowTotal & Visible, OmitRepetition,
								out csData, ref eAlign, ref cDataColor,
								ref eLinesType))
							{
								// 列項目名加工
								switch (m_ItemAtrbList[(Int32)unColLoop])
								{
									case CImportHelper.EItemAtrb.HSM_ATRB_BTN:
									case CImportHelper.EItemAtrb.HSM_ATRB_KEY:
									case CImportHelper.EItemAtrb.HSM_ATRB_REF:
										OutputString.Append(
											DecorateCellData(
												csData,
												Enclose
											)
										);
										break;
									default:
										OutputString.Append(
											DecorateCellData(
												csData,
												false
											)
										);
										break;
								}
							}
						}
						OutputString.Append(Environment.NewLine);

						if (cFrmProgress.IsCancel)
						{
							eRetValue = SCOutputCommon.ERet.ERR_CANCEL;
							return eRetValue;
						}
						cFrmProgress.ProgressValue = (Int32)unRowLoop;
					}
					cFrmProgress.Style = ProgressBarStyle.Marquee;
					cFrmProgress.ProcessContents = "出力中";
					cFrmProgress.CancelButtonVisible = false;

					//文字列をクリップボードにコピーする
					Clipboard.SetText(OutputString.ToString());

				}
			}
			catch
			{
				throw;
			}

			return eRetValue;
		}

		/// <summary>処理結果をHTMLへ出力します
		/// </summary>
		/// <param name="OutputFilePath">テキスト出力先ﾌｧｲﾙﾊﾟｽ</param>
		/// <returns>処理結果</returns>
		public SCOutputCommon.ERet OutPutToHTML(string OutputFilePath)
		{
			// Writes an HTML page: an inline style when CssFilePath is empty and otherwise a link,
			// then table information, the header row and one row per data row, each followed by
			// WriteTable. Sum view builds rows with GetRowLine and every other view with
			// GetRowLineDataView.
			SCOutputCommon.ERet eRetValue = SCOutputCommon.ERet.ERR_NONE;

			PrepareList();

			if (!Directory.Exists(Path.GetDirectoryName(OutputFilePath)))
			{
				Directory.CreateDirectory(Path.GetDirectoryName(OutputFilePath));
			}

			// 出力テキストが作成できなかった場合はメッセージ出して、終了
			if (m_unRowCount == 0 && m_unColCount == 0)
			{
				// The no-data page is written through CHtml.WriteHTML, before any writer is
				// opened.
				CHtml cOutputHtml = new CHtml();
				cOutputHtml.AddBodyString(ERROR_ZERO_DATA);
				cOutputHtml.WriteHTML(OutputFilePath);
				eRetValue = SCOutputCommon.ERet.ERR_NOT_EXIST_DATA;
				return eRetValue;
			}

			// 実行中ダイアログ表示
			using (CProgressDialog cFrmProgress = new CProgressDialog())
			{
				cFrmProgress.Visible = ShowProgressDialog;
				cFrmProgress.Show(this.OwnerForm);

				using (StreamWriter strWriter = new StreamWriter(OutputFilePath, false, Encoding.GetEncoding(STR_ENCODE_TYPE)))
				{
					CHtml cOutputHtml = new CHtml();
					// With a linked CSS file, CreateCascadingStyleSheetString is not called, so
					// m_HtmlStrongBackColorList is not refilled and GetRowLine reads whatever it
					// last held.
					if(string.IsNullOrEmpty(this.CssFilePath))
					{
						cOutputHtml.AddHeader(CreateCascadingStyleSheetString());
					}
					else
					{
						cOutputHtml.CSSLinkPath = CssFilePath;
					}
					cOutputHtml.SetBodyClassName(CLASS_LIST);
					cOutputHtml.StartHTML(strWriter);

					// テーブル情報の文字列を取得する
					WriteHtmlTableInformation(strWriter, GetOptionInfo, IsListOption);


					CTable cOutputTable = new CTable();
					cOutputTable.SetClassName(CLASS_LIST);
					cOutputTable.StartTable(strWriter);

					// 列項目名処理
					GetColumnItemNameBlock(cOutputTable);


					// A cancel returns before EndTable and EndHTML, so the file has no closing
					// tags, though using still disposes the writer.
					if (cFrmProgress.IsCancel)
					{
						eRetValue = SCOutputCommon.ERet.ERR_CANCEL;
						return eRetValue;
					}

					// ﾌﾟﾛｸﾞﾚｽﾊﾞｰ
					cFrmProgress.Style = System.Windows.Forms.ProgressBarStyle.Blocks;
					cFrmProgress.ProgressMaxValue = (Int32)m_unRowCount;
					cFrmProgress.ProgressMinValue = 0;
					cFrmProgress.ProcessContents = "データ行の出力";

					// ﾃﾞｰﾀ行処理
					if (CImportHelper.EViewMode.HSM_MODE_SUMVIEW == this.ViewMode)
					{
						for (UInt32 unRowLoop = 0; unRowLoop < m_unRowCount; unRowLoop++)
						{
							GetRowLine(cOutputTable, unRowLoop);
							cOutputTable.WriteTable(strWriter);

							if (cFrmProgress.IsCancel)
							{
								eRetValue = SCOutputCommon.ERet.ERR_CANCEL;
								return eRetValue;
							}
							cFrmProgress.ProgressValue = (Int32)unRowLoop;
						}
					}
					else
					{
						for (UInt32 unRowLoop = 0; unRowLoop < m_unRowCount; unRowLoop++)
						{
							GetRowLineDataView(cOutputTable, unRowLoop);
							cOutputTable.WriteTable(strWriter);

							if (cFrmProgress.IsCancel)
							{
								eRetValue = SCOutputCommon.ERet.ERR_CANCEL;
								return eRetValue;
							}
							cFrmProgress.ProgressValue = (Int32)unRowLoop;
						}
					}
					// The table is closed before the page.
					cOutputTable.EndTable(strWriter);

					cOutputHtml.EndHTML(strWriter);

					cFrmProgress.Style = ProgressBarStyle.Marquee;
					cFrmProgress.ProcessContents = "出力中";
					cFrmProgress.CancelButtonVisible = false;
				}
			}

			return eRetValue;
		}

		/// <summary>処理結果をグラフが張り付いたHTMLに出力します
		/// </summary>
		/// <param name="OutputFilePath">テキスト出力先ﾌｧｲﾙﾊﾟｽ</param>
		/// <param name="strSrc">画像ファイル名</param>
		/// <returns>処理結果</returns>

		public SCOutputCommon.ERet OutPutToHTMLforChart(string OutputFilePath, string strSrc)
		{
			// Writes an HTML page with the table information and an image element for strSrc in
			// place of the table. Unlike OutPutToHTML, it creates no directory, shows no progress
			// dialog and writes no inline CSS, so a style sheet appears only when CssFilePath is
			// set.
			SCOutputCommon.ERet eRetValue = SCOutputCommon.ERet.ERR_NONE;
			try
			{
				PrepareList();

				// 出力テキストが作成できなかった場合はメッセージ出して、終了
				if (m_unRowCount == 0 && m_unColCount == 0)
				{
					CHtml cOutputHtml = new CHtml();
					cOutputHtml.AddBodyString(ERROR_ZERO_DATA);
					cOutputHtml.WriteHTML(OutputFilePath);
					eRetValue = SCOutputCommon.ERet.ERR_NOT_EXIST_DATA;
					return eRetValue;
				}

				using (StreamWriter strWriter = new StreamWriter(OutputFilePath, false, Encoding.GetEncoding(STR_ENCODE_TYPE)))
				{
					CHtml cOutputHtml = new CHtml();

					if (!string.IsNullOrEmpty(this.CssFilePath))
					{
						cOutputHtml.CSSLinkPath = CssFilePath;
					}


					cOutputHtml.SetBodyClassName(CLASS_LIST);
					cOutputHtml.StartHTML(strWriter);

					// テーブル情報の文字列を取得する
					WriteHtmlTableInformation(strWriter, GetOptionInfo, IsListOption);

					// 画像ファイル名:グラフを挿入する
					CImage ImageList = new CImage(strSrc);
					ImageList.SetClassName(CLASS_LIST);
					ImageList.WriteHTML(strWriter);

					cOutputHtml.EndHTML(strWriter);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}

			return eRetValue;
		}

		/// <summary>処理結果をChartとして出力します
		/// </summary>
		/// <param name="OutputFilePath">テキスト出力先ﾌｧｲﾙﾊﾟｽ</param>
		/// <param name="nWidth">画像の横幅（ピクセル）</param>
		/// <param name="nHeight">画像の縦幅（ピクセル）</param>
		/// <param name="eImageFormat">画像フォーマット</param>
		/// <returns>処理結果</returns>
		public SCOutputCommon.ERet OutPutToChart(string OutputFilePath,
			Int32 nWidth, Int32 nHeight,
			System.Drawing.Imaging.ImageFormat eImageFormat)
		{
			// PrepareList is not called here. The chart instance is sized, drawn and then saved,
			// in that order, and the result stays ERR_NONE unless a call throws.
			SCOutputCommon.ERet eRetValue = SCOutputCommon.ERet.ERR_NONE;

			if (!Directory.Exists(Path.GetDirectoryName(OutputFilePath)))
			{
				Directory.CreateDirectory(Path.GetDirectoryName(OutputFilePath));
			}

			CChartMngrNoWindow cChart = CChartMngrNoWindow.GetInstance(false);
			cChart.SetListChartSize(nWidth, nHeight);
			cChart.DrawListChart();
			cChart.SaveListChartImageTo(OutputFilePath, eImageFormat);

			return eRetValue;
		}

		/// <summary>Excelに出力します
		/// </summary>
		/// <param name="OutputFilePath">出力テキストパス</param>
		/// <returns>SCOutputCommon.ERetのメッセージの返り値</returns>
		public SCOutputCommon.ERet OutPutToExcel(string OutputFilePath)
		{
			SCOutputCommon.ERet eRetValue = SCOutputCommon.ERet.ERR_NONE;

			PrepareList();

			if (!Directory.Exists(Path.GetDirectoryName(OutputFilePath)))
			{
				Directory.CreateDirectory(Path.GetDirectoryName(OutputFilePath));
			}

			// ｴｸｾﾙ出力
			CExcelProc xlProc = new CExcelProc();

			// This runs after PrepareList, so the settings carry freshly loaded counts and lists.
			CExcelProc.CListSetting cmdExpControl = this.GetListSettingInstance(OutputFilePath);

			using (CProgressDialog cFrmProgress = new CProgressDialog())
			{
				cFrmProgress.Visible = ShowProgressDialog;
				cFrmProgress.Show(this.OwnerForm);
				eRetValue = xlProc.ExportExcel(cmdExpControl, cFrmProgress);
				// Results above ERR_NOT_EXIST_DATA are returned at once, and the exporter's
				// message is copied only for ERR_OUTPUT. ERR_NOT_EXIST_DATA and lower values go on
				// to the password step.
				if (SCOutputCommon.ERet.ERR_NOT_EXIST_DATA < eRetValue)
				{
					if (eRetValue == SCOutputCommon.ERet.ERR_OUTPUT)
					{
						ErrorMessage = xlProc.ErrorMessage;
					}
					return eRetValue;
				}
				else
				{
					// ﾊﾟｽﾜｰﾄﾞ設定
					if (!cmdExpControl.IsExportBook && !xlProc.SetPassword(cmdExpControl.ExecuteMode, cmdExpControl.PathOutput, cmdExpControl.Password))
					{
						eRetValue = SCOutputCommon.ERet.ERR_OUTPUT;
						ErrorMessage = xlProc.ErrorMessage;
					}
				}
			}
			return eRetValue;
		}
	}
}
