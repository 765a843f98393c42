/*
 * Holds the settings objects for cross-tab and list exports to Excel and runs the export itself
 * through the Infragistics workbook API. Each export method opens the workbook, resolves the start
 * cell, checks for empty data and for Excel's size limits, and then writes option rows, column
 * headers, data rows and total rows. Each writing step takes the next sheet row position and
 * returns the updated one, and the method then fits column widths and saves. The cell writers
 * fetch each value from CImportHelper, build and cache an Excel number format per sum item in
 * m_dicFormats, and hand back a CFormat for the caller to apply. Shared instance fields such as
 * m_StartCell, m_nMaxRow and m_nMaxCol are set early in each export and read by the steps that
 * follow.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;

using Infragistics.Documents.Excel;


namespace DRAVAVEX.DorriNia
{
	#region ＥＸＣＥＬ出力用クラス【CExcelProc】
	public partial class CExcelProc
	{
		#region 出力情報クラス：クロス【CCrossSetting】
		/// <summary>
		/// 出力情報
		/// </summary>
		public class CCrossSetting : CCommonSetting
		{
			/// <summary>
			/// 出力集計項目名リスト
			/// </summary>
			public List<string> OutputTargetData { get; set; }

			/// <summary>
			/// 行出力方法
			/// </summary>
			public CImportHelper.EPatCross PatCrossRow { get; set; }

			/// <summary>
			/// 列出力方法
			/// </summary>
			public CImportHelper.EPatCross PatCrossCol { get; set; }

			/// <summary>
			/// 行下限
			/// </summary>
			public UInt32 MaxRowFloor { get; set; }

			/// <summary>
			/// 列下限
			/// </summary>
			public UInt32 MaxColFloor { get; set; }

			/// <summary>
			/// 行集計欄
			/// </summary>
			public List<string> RowSumItemNameList { get; set; }

			/// <summary>
			/// 列集計欄
			/// </summary>
			public List<string> ColSumItemNameList { get; set; }

			/// <summary>
			/// 行集計欄
			/// </summary> 
			public List<string> RowTotalSumItemNameList { get; set; }

			/// <summary>
			/// 列集計欄
			/// </summary>
			public List<string> ColTotalSumItemNameList { get; set; }

			/// <summary>
			/// 行合計を表示する
			/// </summary>
			public bool ShowRowSum { get; set; }

			/// <summary>
			/// 列合計を表示する
			/// </summary>
			public bool ShowColSum { get; set; }

			/// <summary>
			/// 項目名を出力する
			/// </summary>
			public bool ColumnName { get; set; }

			/// <summary>
			///  階層出力方法
			/// </summary>
			public CHierarkySettingControl.EExportHierarkyKind CrossMethod { get; set; }


			/// <summary>
			/// 列階層表示数
			/// </summary>
			public int ColExpandCnt { get; set; }

			/// <summary>
			/// 行階層表示数
			/// </summary>
			public int RowExpandCnt { get; set; }


			/// <summary>
			/// 行継続出力
			/// </summary>
			public bool Continuation { get; set; }

			/// <summary>
			/// コンストラクタ
			/// </summary>
			public CCrossSetting() : base()
			{
				// Every cross setting starts with its own empty CAddInfo, so export code can read
				// its flags right away; the list properties of this class are not created here and
				// stay null until a caller sets them.
				this.AddInfo = new CAddInfo();
			}
		}
		#endregion

		#region 出力情報クラス：リスト【CListSetting】
		/// <summary>
		/// Settings for a list export; unlike the cross settings, the collection fields below are
		/// created empty together with the object.
		/// </summary>
		public class CListSetting : CCommonSetting
		{
			public int RefColumnIndex { get; set; }
			public CImportHelper.EPatList PatList;

			/// <summary>
			/// 重複を省く
			/// </summary>
			public bool OmitRepetition { get; set; }

			/// <summary>
			/// 列名一覧
			/// </summary>
			public List<string> ColumnItemName = new List<string>();

			public List<uint> RowTotalList = new List<uint>();

			public Dictionary<int, bool> RowTotalVisibleList = new Dictionary<int, bool>();

			public CListSetting() : base()
			{
				// AddInfo is created here because the list size check reads the AddInfo flags
				// directly, with no null test.
				this.AddInfo = new CAddInfo();
			}
		}
		#endregion

		#region 出力情報クラス【CCommonSetting】
		/// <summary>
		/// Base class for both export kinds. Its constructor sets nothing, so every reference-type
		/// member, OptionDictionary included, starts null; the list export reads
		/// OptionDictionary.Count, so that dictionary must be set first. CCrossSetting declares
		/// ColumnName again, which hides this member, so a CCommonSetting reference and a
		/// CCrossSetting reference to the same object read separate values.
		/// </summary>
		public class CCommonSetting
		{
			/// <summary>
			/// タイトル
			/// </summary>
			public string Title { get; set; }

			/// <summary>
			/// 表示モード
			/// </summary>
			public CImportHelper.EViewMode ViewMode { get; set; }

			/// <summary>
			/// 行数
			/// </summary>
			public UInt32 RowCount { get; set; }

			/// <summary>
			/// 列数
			/// </summary>
			public UInt32 ColCount { get; set; }

			/// <summary>
			/// 動作モード
			/// </summary>
			public SCOutputCommon.EExecuteMode ExecuteMode { get; set; }

			/// <summary>
			/// パス
			/// </summary>
			public string PathOutput;

			/// <summary>
			/// パスワード
			/// </summary>
			public string Password;

			/// <summary>
			/// ブック出力か
			/// </summary>
			public Boolean IsExportBook { get; set; }

			/// <summary>
			/// BOOK形式
			/// </summary>
			public SCExcelCommon.EWorkbookFormat WorkbookFormat { get; set; }

			/// <summary>
			/// 内容
			/// </summary>
			public SCOutputCommon.EExportExcelKind ExportExcelKind { get; set; }

			/// <summary>
			/// 罫線で囲む
			/// </summary>
			public Boolean Enclose { get; set; }

			/// <summary>
			/// 項目名を出力する
			/// </summary>
			public bool ColumnName { get; set; }

			/// <summary>
			/// テンプレートのパス
			/// </summary>
			public string ExcelTemplatePath { get; set; }

			/// <summary>
			/// シート名
			/// </summary>
			public string ExcelSheetName { get; set; }

			/// <summary>
			/// 書き出し開始位置
			/// </summary>
			public string StartCell { get; set; }

			/// <summary>
			/// 参照データ設定
			/// </summary>
			public CImportHelper.EJoinRefItem RefJoin1 { get; set; }
			public CImportHelper.EJoinRefItem RefJoin2 { get; set; }

			/// <summary>
			/// 付加情報設定
			/// </summary>
			public CAddInfo AddInfo { get; set; }

			/// <summary>
			/// オプション情報
			/// </summary>
			public Dictionary<string, string> OptionDictionary { get; set; }

			/// <summary>
			/// 項目リスト（ID、名称）
			/// </summary>
			public Dictionary<UInt32, string> DataItemList { get; set; }

			/// <summary>
			/// 行IDリスト
			/// </summary>
			public List<UInt32> RowIDList { get; set; }

			/// <summary>
			/// 列IDリスト
			/// </summary>
			public List<UInt32> ColIDList { get; set; }

			/// <summary>
			/// 行名リスト
			/// </summary>
			public List<string> RowNameList { get; set; }

			/// <summary>
			/// 列名リスト
			/// </summary>
			public List<string> ColNameList { get; set; }


			/// <summary>
			/// コンストラクタ
			/// </summary>
			public CCommonSetting()
			{
			}
		}
		#endregion

		#region 書式クラス【CFormat】
		/// <summary>
		/// 書式クラス
		/// </summary>
		public partial class CFormat
		{
			/// <summary>
			/// Plain public fields, so a cell writer can copy a format and then adjust single parts
			/// of it for one cell.
			/// </summary>
			public Color BackColor;
			public Color BorderColor;
			public Color TextColor;
			public bool Bold;
			public bool Italic;
			public string FontName;
			public int FontSize;
			public bool WrapText;
			public string FormatString;
			public CImportHelper.EHorizontalAlign HorizontalAlign;			// 横方向の配置
			public CImportHelper.EVirticalAlign VirticalAlign;					// 縦方向の配置
			public SCExcelCommon.ESpecialNumericDisplayForm SpecialNumericDisplayForm;


			/// <summary>
			/// These are starting values only; SetFormatString later replaces FormatString, and the
			/// cell writers replace the alignment with the one reported by the value source.
			/// </summary>
			public CFormat()
			{
				this.BackColor = Color.White;
				this.BorderColor = Color.Black;
				this.TextColor = Color.Black;
				this.Bold = false;
				this.Italic = false;
				this.FontName = string.Empty;
				this.FontSize = 0;
				this.WrapText = false;
				this.FormatString = string.Empty;
				this.HorizontalAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_DEFAULT;
				this.VirticalAlign = CImportHelper.EVirticalAlign.HSM_VALIGN_DEFAULT;

				// SpecialNumericDisplayForm must be set before SetFormatString is called, because
				// that method reads it to choose the negative-number section.
				SpecialNumericDisplayForm = SCExcelCommon.ESpecialNumericDisplayForm.NONE;
			}

			/// <summary>
			/// 数値の書式作成
			/// </summary>
			/// <param name="eDisplayCamma"></param>
			/// <param name="eDecimalPoint"></param>
			public void SetFormatString(CImportHelper.EDisplayCamma eDisplayCamma, CImportHelper.EDecimalPoint eDecimalPoint)
			{
				// The enum's numeric value is used directly as the count of decimal zeros. A
				// nonzero value takes this branch and builds the pattern in a loop, while zero
				// uses the fixed patterns below.
				if (eDecimalPoint != 0)
				{
					int index = (int)eDecimalPoint;
					// Example: a value of 2 gives "0.00", and with commas turned on it gives
					// "#,##0.00".
					string format = "0.";
					for (int i = 0; i < index; i++)
					{
						format += "0";
					}

					if (eDisplayCamma == CImportHelper.EDisplayCamma.DISPLAY_CAMMA_DO)
					{
						// The comma group is put in front of the whole pattern, so "0.00" becomes
						// "#,##0.00".
						format = "#,##" + format;
					}

					switch (this.SpecialNumericDisplayForm)
					{
						case SCExcelCommon.ESpecialNumericDisplayForm.MINUS_MARK_TYPE_PARENTHESIS:		// マイナスを括弧
							// This builds two sections split by a semicolon, positive first and
							// negative second, e.g. "#,##0.00;(#,##0.00)". Once a negative section
							// is given, Excel no longer adds its own minus sign.
							this.FormatString = string.Format("{0};({1})", format, format);
							break;
						case SCExcelCommon.ESpecialNumericDisplayForm.MINUS_MARK_TYPE_TRIANGLE_WHITE:		// マイナスを△
							// Same two-section form, with the triangle mark leading the negative
							// section.
							this.FormatString = string.Format("{0};△{1}", format, format);
							break;
						case SCExcelCommon.ESpecialNumericDisplayForm.MINUS_MARK_TYPE_TRIANGLE_BLACK:		// マイナスを▲
							this.FormatString = string.Format("{0};▲{1}", format, format);
							break;
						// Any other setting leaves a single section, so negative values keep
						// Excel's own minus sign.
						default:
							this.FormatString = format;
							break;
					}
				}
				else //小数点０
				{

					// With no decimals the patterns are fixed strings, and each mark is quoted as
					// literal text inside the negative section.
					if (eDisplayCamma == CImportHelper.EDisplayCamma.DISPLAY_CAMMA_DO)
					{
						switch (SpecialNumericDisplayForm)
						{
							case SCExcelCommon.ESpecialNumericDisplayForm.MINUS_MARK_TYPE_PARENTHESIS:		// マイナスを括弧
								// Shows -1234 as (1,234).
								this.FormatString = "#,##0;\"(\"#,##0\")\"";
								break;
							case SCExcelCommon.ESpecialNumericDisplayForm.MINUS_MARK_TYPE_TRIANGLE_WHITE:		// マイナスを△
								this.FormatString = "#,##0;\"△\"#,##0";
								break;
							case SCExcelCommon.ESpecialNumericDisplayForm.MINUS_MARK_TYPE_TRIANGLE_BLACK:		// マイナスを▲
								this.FormatString = "#,##0;\"▲\"#,##0";
								break;
							default:
								this.FormatString = "#,##0";
								break;
						}
					}
					else             //カンマ区切りなし
					{
						switch (SpecialNumericDisplayForm)
						{
							case SCExcelCommon.ESpecialNumericDisplayForm.MINUS_MARK_TYPE_PARENTHESIS:		// マイナスを括弧
								// Even without commas, "##0" always shows at least one digit, so
								// zero is displayed as 0.
								this.FormatString = "##0;\"(\"##0\")\"";
								break;
							case SCExcelCommon.ESpecialNumericDisplayForm.MINUS_MARK_TYPE_TRIANGLE_WHITE:		// マイナスを△
								this.FormatString = "##0;\"△\"##0";
								break;
							case SCExcelCommon.ESpecialNumericDisplayForm.MINUS_MARK_TYPE_TRIANGLE_BLACK:		// マイナスを▲
								this.FormatString = "##0;\"▲\"##0";
								break;
							default:
								this.FormatString = "##0";
								break;
						}
					}
				}
			}
		}
		#endregion

		#region 付加情報：プロパティ【CAddInfo】
		/// <summary>
		/// 付加情報をセットする
		/// </summary>
		public class CAddInfo
		{
			/// <summary>
			/// タイトルを表示する
			/// </summary>
			public bool TitleVisible { get; set; }

			/// <summary>
			/// データ情報表示する
			/// </summary>
			public bool DataInfoVisible { get; set; }

			/// <summary>
			/// 単位を表示する
			/// </summary>
			public bool UnitVisible { get; set; }

			/// <summary>
			/// タイトル
			/// </summary>
			public string Title { get; set; }

			/// <summary>
			/// データ情報
			/// </summary>
			public string DataInfo { get; set; }

			/// <summary>
			/// 単位
			/// </summary>
			public string Unit { get; set; }
		}
		#endregion


		#region ＥＸＣＥＬ出力【ExportExcel】
		/// <summary>
		/// Cross-tab export. Each step below moves n forward to the next free sheet row, and any
		/// failure or cancel returns early with its own code. Only the empty-data and over-limit
		/// paths save the file before returning; a cancel returns without saving.
		/// </summary>
		public SCOutputCommon.ERet ExportExcel(CCrossSetting cCrossSetting, CProgressDialog cProgressDialog)
		{
			uint n = 0;
			Workbook oWBCross = null;
			Worksheet wsHierarky = null;

			#region 事前準備
			CrossPrepare(cCrossSetting.ExportExcelKind);
			// The caller's CrossMethod is overwritten here, so this path always runs with
			// BELONGTO_TOTAL_TABLE, while LayerExportExcel forces NEW_SETTING.
			cCrossSetting.CrossMethod = CHierarkySettingControl.EExportHierarkyKind.BELONGTO_TOTAL_TABLE;
			#endregion

			#region ワークブックを開く
			// If the workbook cannot be opened, nothing is written or saved.
			if (!OpenWorkbook(cCrossSetting, out oWBCross, out wsHierarky))
			{
				return SCOutputCommon.ERet.ERR_OUTPUT;
			}
			// The workbook format is derived from PathOutput, and the row and column limits below
			// are derived from it in the same way.
			oWBCross.SetCurrentFormat(GetWorkbookFormat(cCrossSetting.PathOutput));
			#endregion

			#region 開始セルチェック
			// 開始セルチェック
			m_StartCell = CheckStartCell(wsHierarky, cCrossSetting.StartCell);
			#endregion

			// 出力データチェック。データ件数が0件なら、先頭セルに「データが0件です」と出力して終了する。
			if (cCrossSetting.RowCount == 0 && cCrossSetting.ColCount == 0)
			{
				// This runs only when both counts are zero. The message goes into the start cell
				// and the file is saved, so the caller still gets a workbook along with
				// ERR_NOT_EXIST_DATA.
				wsHierarky.Rows[m_StartCell.RowIndex].Cells[m_StartCell.ColumnIndex].Value = "データが0件です";
				oWBCross.Save(cCrossSetting.PathOutput);
				return SCOutputCommon.ERet.ERR_NOT_EXIST_DATA;
			}


			#region Excelの列行設定
			// Excelの列行設定
			m_nMaxCol = SCExcelCommon.GetExcelColSpec(GetWorkbookFormat(cCrossSetting.PathOutput));
			// Both limits are stored in shared fields before the size check runs.
			m_nMaxRow = SCExcelCommon.GetExcelRowSpec(GetWorkbookFormat(cCrossSetting.PathOutput));
			#endregion

			#region // 表のサイズチェック
			int maxCol = 0;
			int maxRow = 0;
			// maxCol and maxRow are passed by ref so that the check can fill them.
			if (!CheckCrossViewSizeForExcelType(cCrossSetting, ref maxCol, ref maxRow))
			{
				// The over-limit message goes to the sheet's first cell, row 0 column 0, not to
				// the start cell, and the file is saved before ERR_OVER_LIMIT is returned.
				wsHierarky.Rows[0].Cells[0].Value = "表のサイズがEXCELの上限を超えました。";
				oWBCross.Save(cCrossSetting.PathOutput);
				return SCOutputCommon.ERet.ERR_OVER_LIMIT;
			}
			#endregion

			#region オプション情報、列行情報（タイトル、行列名等）の設定
			// オプション情報、列行情報（タイトル、行列名等）の設定
			n = SetOptionInfo((uint)m_StartCell.RowIndex, wsHierarky, cCrossSetting);
			#endregion

			#region 列項目名列出力
			// Writes the column header rows starting at n and returns the new row position that
			// the data rows continue from.
			n = GetColumnItemNameBlock(cCrossSetting, n, oWBCross, wsHierarky);
			#endregion

			#region 進捗バー設定
			// Each progress block checks for cancel first; a cancel here returns ERR_CANCEL, and
			// this call does not save the output file.
			if (cProgressDialog != null)
			{
				if (cProgressDialog.IsCancel)
				{
					return SCOutputCommon.ERet.ERR_CANCEL;
				}
				cProgressDialog.Style = ProgressBarStyle.Blocks;
				// The bar counts data rows. The loop below reports the zero-based row index, so
				// the highest value it sets is RowCount - 1.
				cProgressDialog.ProgressMaxValue = (int)cCrossSetting.RowCount;
				cProgressDialog.ProgressMinValue = 0;
				cProgressDialog.ProcessContents = "データ行の出力";
			}
			#endregion

			#region 行合計 前行算出
			// 行合計　前行算出
			if (cCrossSetting.ShowRowSum && m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
			{
				// Totals go above the data when m_eRowTotalPosition is TOP. The bar switches to
				// Marquee because the total block reports no per-row progress.
				if (cProgressDialog != null)
				{
					if (cProgressDialog.IsCancel)
					{
						return SCOutputCommon.ERet.ERR_CANCEL;
					}
					cProgressDialog.Style = ProgressBarStyle.Marquee;
					cProgressDialog.ProcessContents = "合計行の出力";
				}
				n = GetRowTotalBlock(cCrossSetting, n, wsHierarky);
			}
			#endregion

			#region 行データ出力
			// 行データ出力
			for (uint i = 0; i < cCrossSetting.RowCount; i++)
			{
				// Each call writes data row i at sheet row n and returns the position for the next
				// call, so rows must be written strictly in order.
				n = GetRowLine(cCrossSetting, n, wsHierarky, i);
				if (cProgressDialog != null)
				{
					if (cProgressDialog.IsCancel)
					{
						return SCOutputCommon.ERet.ERR_CANCEL;
					}
					cProgressDialog.ProgressValue = (int)i;
				}
			}
			#endregion

			#region 行合計 後行算出
			// 行合計　後行算出
			if (cCrossSetting.ShowRowSum && m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR)
			{
				// REGULAR puts the total block after all data rows. Any position other than TOP or
				// REGULAR writes no total block, even when ShowRowSum is set.
				if (cProgressDialog != null)
				{
					if (cProgressDialog.IsCancel)
					{
						return SCOutputCommon.ERet.ERR_CANCEL;
					}
					cProgressDialog.Style = ProgressBarStyle.Marquee;
					cProgressDialog.ProcessContents = "合計行の出力";
				}
				n = GetRowTotalBlock(cCrossSetting, n, wsHierarky);
			}
			#endregion

			#region 列幅調整
			// 列幅調整
			if (cProgressDialog != null)
			{
				if (cProgressDialog.IsCancel)
				{
					return SCOutputCommon.ERet.ERR_CANCEL;
				}
				cProgressDialog.Style = ProgressBarStyle.Marquee;
				cProgressDialog.ProcessContents = "列幅調整中";
			}
			// Column widths are fitted only after every row has been written, so the fit also
			// covers the total rows.
			AutofitColumnsCross(wsHierarky, cCrossSetting);
			#endregion

			#region 保存[wsHierarky.Workbook.Save]
			if (cProgressDialog != null)
			{
				cProgressDialog.Style = ProgressBarStyle.Marquee;
				cProgressDialog.ProcessContents = "保存中";
				// The cancel button is hidden before saving, and no cancel check follows, so once
				// saving starts the export runs to the end.
				cProgressDialog.CancelButtonVisible = false;
			}

			oWBCross.Save(cCrossSetting.PathOutput);
			#endregion

			return SCOutputCommon.ERet.ERR_NONE;
		}
		#endregion

		#region Layerで動かすExcelアウトプットメソッド

		#region ＥＸＣＥＬ出力【LayerExportExcel】
		/// <summary>
		/// Hierarchical variant of the cross export. The steps run in the same order, but the
		/// header, total and data-row writers also receive unRowDepth and unColDepth.
		/// </summary>
		public SCOutputCommon.ERet LayerExportExcel(CCrossSetting cCrossSetting, UInt32 unRowDepth, UInt32 unColDepth, CProgressDialog cProgressDialog)
		{
			UInt32 n = 0;
			Workbook oWBCross = null;
			Worksheet wsHierarky = null;

			#region 事前準備
			CrossPrepare(cCrossSetting.ExportExcelKind);
			// Forces NEW_SETTING over whatever value the caller set.
			cCrossSetting.CrossMethod = CHierarkySettingControl.EExportHierarkyKind.NEW_SETTING;
			#endregion
	
			#region ワークブックを開く
			if (!OpenWorkbook(cCrossSetting, out oWBCross, out wsHierarky))
			{
				return SCOutputCommon.ERet.ERR_OUTPUT;
			}
			oWBCross.SetCurrentFormat(GetWorkbookFormat(cCrossSetting.PathOutput));
			#endregion

			#region 開始セルチェック
			// 開始セルチェック
			m_StartCell = CheckStartCell(wsHierarky, cCrossSetting.StartCell);
			#endregion

			// 出力データチェック。データ件数が0件なら、先頭セルに「データが0件です」と出力して終了する。
			if (cCrossSetting.RowCount == 0 && cCrossSetting.ColCount == 0)
			{
				wsHierarky.Rows[m_StartCell.RowIndex].Cells[m_StartCell.ColumnIndex].Value = "データが0件です";
				oWBCross.Save(cCrossSetting.PathOutput);
				return SCOutputCommon.ERet.ERR_NOT_EXIST_DATA;
			}

			#region Excelの列行設定
			// Excelの列行設定
			m_nMaxCol = SCExcelCommon.GetExcelColSpec(GetWorkbookFormat(cCrossSetting.PathOutput));
			m_nMaxRow = SCExcelCommon.GetExcelRowSpec(GetWorkbookFormat(cCrossSetting.PathOutput));
			#endregion

			#region // 表のサイズチェック
			int maxCol = 0;
			int maxRow = 0;
			if (!CheckCrossViewSizeForExcelType(cCrossSetting, ref maxCol, ref maxRow))
			{
				wsHierarky.Rows[0].Cells[0].Value = "表のサイズがEXCELの上限を超えました。";
				oWBCross.Save(cCrossSetting.PathOutput);
				return SCOutputCommon.ERet.ERR_OVER_LIMIT;
			}
			#endregion

			#region オプション情報、列行情報（タイトル、行列名等）の設定
			// オプション情報、列行情報（タイトル、行列名等）の設定
			n = SetOptionInfo((uint)m_StartCell.RowIndex, wsHierarky, cCrossSetting);
			#endregion

			#region 列項目名列出力
			n = GetLayerColumnItemNameBlock(cCrossSetting, n, unRowDepth, unColDepth, oWBCross, wsHierarky);
			#endregion

			#region 進捗バー設定
			if (cProgressDialog != null)
			{
				if (cProgressDialog.IsCancel)
				{
					return SCOutputCommon.ERet.ERR_CANCEL;
				}
				cProgressDialog.Style = ProgressBarStyle.Blocks;
				cProgressDialog.ProgressMaxValue = (int)cCrossSetting.RowCount;
				cProgressDialog.ProgressMinValue = 0;
				cProgressDialog.ProcessContents = "データ行の出力";
			}
			#endregion

			#region 行合計 前行算出
			// 行合計　前行算出
			if (cCrossSetting.ShowRowSum && m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
			{
				if (cProgressDialog != null)
				{
					if (cProgressDialog.IsCancel)
					{
						return SCOutputCommon.ERet.ERR_CANCEL;
					}
					cProgressDialog.Style = ProgressBarStyle.Marquee;
					cProgressDialog.ProcessContents = "合計行の出力";
				}
				n = GetLayerRowTotalBlock(cCrossSetting, n, unRowDepth, unColDepth, wsHierarky);
			}
			#endregion

			#region 行データ出力
			// 行データ出力
			for (uint i = 0; i < cCrossSetting.RowCount; i++)
			{
				n = GetLayerRowLine(cCrossSetting, n, unRowDepth, unColDepth, wsHierarky, i);
				if (cProgressDialog != null)
				{
					if (cProgressDialog.IsCancel)
					{
						return SCOutputCommon.ERet.ERR_CANCEL;
					}
					cProgressDialog.ProgressValue = (int)i;
					// DoEvents processes pending window messages between rows, so the dialog
					// repaints and a cancel click can set IsCancel before the next check. It runs
					// only when a dialog is supplied.
					Application.DoEvents();
				}
			}
			#endregion

			#region 階層が明細の場合は下に黒線を引く
			// 横階層で明細行の場合は下に黒線を引く
			if (cCrossSetting.PatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_REGULAR)
			{
				// For the regular row pattern, a bottom border is drawn on row n, the position
				// returned by the last row write, across unRowDepth cells beginning at the start
				// column. For example, start column 1 and depth 3 give columns 1, 2 and 3.
				int nColIndex = m_StartCell.ColumnIndex;   //各列１つ目の列に
				//階層数分ループして、各セルに黒線を引く
				for (int i = 0; i < unRowDepth; i++)
				{
					WriteBorderBottom(cCrossSetting.ExportExcelKind, wsHierarky.Rows[(int)n].Cells[nColIndex + i].CellFormat, Color.Black, CellBorderLineStyle.Default);
				}
			}
			#endregion

			#region 行合計 後行算出
			// 行合計　後行算出
			if (cCrossSetting.ShowRowSum && m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR)
			{
				if (cProgressDialog != null)
				{
					if (cProgressDialog.IsCancel)
					{
						return SCOutputCommon.ERet.ERR_CANCEL;
					}
					cProgressDialog.Style = ProgressBarStyle.Marquee;
					cProgressDialog.ProcessContents = "合計行の出力";
				}
				n = GetLayerRowTotalBlock(cCrossSetting, n, unRowDepth, unColDepth, wsHierarky);
			}
			#endregion

			#region 列幅調整
			// 列幅調整
			if (cProgressDialog != null)
			{
				if (cProgressDialog.IsCancel)
				{
					return SCOutputCommon.ERet.ERR_CANCEL;
				}
				cProgressDialog.Style = ProgressBarStyle.Marquee;
				cProgressDialog.ProcessContents = "列幅調整中";
			}
			AutofitColumnsCross(wsHierarky, cCrossSetting);
			#endregion


			#region 保存[wsHierarky.Workbook.Save]
			if (cProgressDialog != null)
			{
				cProgressDialog.Style = ProgressBarStyle.Marquee;
				cProgressDialog.ProcessContents = "保存中";
				cProgressDialog.CancelButtonVisible = false;
			}
		
			oWBCross.Save(cCrossSetting.PathOutput);
			#endregion

			return SCOutputCommon.ERet.ERR_NONE;
		}
		#endregion

		#endregion

		#region リスト用のメソッド群======================================================
		#region ＥＸＣＥＬ出力【ExportExcel】
		/// <summary>
		/// List export. The overall flow matches the cross export, but the size check is computed
		/// inline, and one list of flags is passed from the header block to every row write.
		/// </summary>
		public SCOutputCommon.ERet ExportExcel(CListSetting cListSetting, CProgressDialog cProgressDialog)
		{
			uint n = 0;
			Workbook oWBList = null;
			Worksheet wsList = null;

			#region 事前準備
			// ListPrepare receives the whole setting, whereas CrossPrepare receives only the
			// export kind.
			ListPrepare(cListSetting);
			#endregion

			#region ワークブックを開く
			if (!OpenWorkbook(cListSetting, out oWBList, out wsList))
			{
				return SCOutputCommon.ERet.ERR_OUTPUT;
			}
			wsList.Workbook.SetCurrentFormat(GetWorkbookFormat(cListSetting.PathOutput));
			#endregion

			#region 開始セルチェック
			// 開始セルチェック
			m_StartCell = CheckStartCell(wsList, cListSetting.StartCell);
			#endregion

			// 出力データチェック。データ件数が0件なら、先頭セルに「データが0件です」と出力して終了する。
			if (cListSetting.RowCount == 0 && cListSetting.ColCount == 0)
			{
				wsList.Rows[m_StartCell.RowIndex].Cells[m_StartCell.ColumnIndex].Value = "データが0件です";
				oWBList.Save(cListSetting.PathOutput);
				return SCOutputCommon.ERet.ERR_NOT_EXIST_DATA;
			}

			#region Excelの列行設定
			// Excelの列行設定
			m_nMaxCol = SCExcelCommon.GetExcelColSpec(GetWorkbookFormat(cListSetting.PathOutput));
			m_nMaxRow = SCExcelCommon.GetExcelRowSpec(GetWorkbookFormat(cListSetting.PathOutput));

			#endregion

			#region // 表のサイズチェック
			// The last used row is the start row, plus one row per option entry, plus one for each
			// visible title, data-info and unit line, plus one per data row. Example: start row 2,
			// 3 options, title and unit shown and 100 rows give 2 + 3 + 2 + 100 = 107.
			int maxRow = m_StartCell.RowIndex + cListSetting.OptionDictionary.Count +
				((cListSetting.AddInfo.TitleVisible) ? 1 : 0) +
				((cListSetting.AddInfo.DataInfoVisible) ? 1 : 0) +
				((cListSetting.AddInfo.UnitVisible) ? 1 : 0) +
				(int)cListSetting.RowCount;
			// The last column index is the start column plus ColCount - 1; start column 0 with 10
			// columns gives 9.
			int maxCol = m_StartCell.ColumnIndex + (int)cListSetting.ColCount - 1;
			// Both values are zero-based indexes compared with >=, so an index equal to the limit
			// counts as over the limit.
			if (maxRow >= m_nMaxRow || maxCol >= m_nMaxCol)
			{
				wsList.Rows[0].Cells[0].Value = "表のサイズがEXCELの上限を超えました。";
				oWBList.Save(cListSetting.PathOutput);
				return SCOutputCommon.ERet.ERR_OVER_LIMIT;
			}
			#endregion

			#region オプション情報、列行情報（タイトル、行列名等）の設定
			// オプション情報、列行情報（タイトル、行列名等）の設定
			n = SetOptionInfo((uint)m_StartCell.RowIndex, wsList, cListSetting);
			#endregion

			#region 列項目名列出力
			// 列項目名列出力
			List<bool> bolInherritList = new List<bool>();
			// bolInherritList is created empty and handed first to the header block and then to
			// every GetRowLine call. Anything the header step puts in it is therefore seen by each
			// row, so the header must be written first.
			n = GetColumnItemNameBlock(cListSetting, n, wsList, bolInherritList);
			#endregion

			#region 進捗バー設定
			if (cProgressDialog != null)
			{
				if (cProgressDialog.IsCancel)
				{
					return SCOutputCommon.ERet.ERR_CANCEL;
				}
				cProgressDialog.Style = ProgressBarStyle.Blocks;
				cProgressDialog.ProgressMaxValue = (int)cListSetting.RowCount;
				cProgressDialog.ProgressMinValue = 0;
				cProgressDialog.ProcessContents = "データ行の出力";
			}
			#endregion

			#region 行データ出力
			// 行データ出力
			for (uint i = 0; i < cListSetting.RowCount; i++)
			{
				n = GetRowLine(cListSetting, n, wsList, i, bolInherritList);
				if (cProgressDialog != null)
				{
					if (cProgressDialog.IsCancel)
					{
						return SCOutputCommon.ERet.ERR_CANCEL;
					}
					cProgressDialog.ProgressValue = (int)i;
				}
			}
			#endregion
			#region 最下行に黒線を引く
			// Gridの最下行に黒線を引く
			if (cListSetting.ExportExcelKind == SCOutputCommon.EExportExcelKind.DATA_FORMAT)
			{
				// The border goes on the row just above position n, under each of its ColCount
				// cells, and only for DATA_FORMAT exports.
				int nRow = (int)n - 1;
				int nCol = m_StartCell.ColumnIndex;
				for (int j = 0; j < cListSetting.ColCount; j++)
				{
					WriteBorderBottom(cListSetting.ExportExcelKind, wsList.Rows[nRow].Cells[nCol + j].CellFormat, Color.Black, CellBorderLineStyle.Default);
				}
			}
			#endregion

			#region 列幅調整
			// 列幅調整
			if (cProgressDialog != null)
			{
				if (cProgressDialog.IsCancel)
				{
					return SCOutputCommon.ERet.ERR_CANCEL;
				}
				cProgressDialog.Style = ProgressBarStyle.Marquee;
				cProgressDialog.ProcessContents = "列幅調整中";
			}
			// The list export uses its own fitting routine, separate from the cross export's.
			AutofitColumnsList(wsList, cListSetting);
			#endregion

			#region 保存[wsHierarky.Workbook.Save]
			if (cProgressDialog != null)
			{
				cProgressDialog.Style = ProgressBarStyle.Marquee;
				cProgressDialog.ProcessContents = "保存中";
				cProgressDialog.CancelButtonVisible = false;
			}
			
			oWBList.Save(cListSetting.PathOutput);
			#endregion

			return SCOutputCommon.ERet.ERR_NONE;
		}
		#endregion

		#region パスワード入設定
		/// <summary>
		/// An empty or null password counts as success and leaves the file untouched. Otherwise the
		/// file at strPath is opened through CExcelObject, which is disposed when the using block
		/// ends.
		/// </summary>
		public bool SetPassword(SCOutputCommon.EExecuteMode eExecuteMode, string strPath, string strPassword)
		{
			bool bResult = false;
			if (!string.IsNullOrEmpty(strPassword))
			{
				using (CExcelObject cSCExcel = new CExcelObject())
				{
					CExcelObject.ERetCode cReturn = cSCExcel.SetPassword(strPath, strPassword);
					if (cReturn != CExcelObject.ERetCode.SUCCESS)
					{
						// The message carries the return code and the exception's message. It is
						// kept in m_strErrorMessage, shown through ShowMsgBoxError with the
						// execute mode, and the method then returns false.
						m_strErrorMessage = string.Format("パスワードを設定できませんでした。\r\n\r\n{0}\r\n{1}", cReturn, cSCExcel.Exception.Message);
						this.ShowMsgBoxError(eExecuteMode, m_strErrorMessage, TITLE_MESSAGEBOX);
					}
					else
					{
						bResult = true;
					}
				}
			}
			else
			{
				bResult = true;
			}
			return bResult;
		}
		#endregion
		#endregion

		#region [おまけ。集計関連]
		/// <summary>
		/// 集計項目の書式をExcelの書式に変換して登録する
		/// </summary>
		public bool CheckSumItemFormatAndRegister(UInt32 idSumItem)
		{
			bool fRet = false;
			// Formats are cached per sum-item ID in m_dicFormats. A cached ID skips all the work
			// below, and a new ID gets its format built and added, so the method returns true
			// either way.
			fRet = m_dicFormats.ContainsKey(idSumItem);
			if (!fRet)
			{
				// The converted ID is used for the per-item lookups below, while the calculation
				// kind and the added-word text are read with the original ID.
				UInt32 idSumItem2 = CImportHelper.hsmComSumIDtoSumItemID(idSumItem);
				CImportHelper.ECompSumKind eCompSumKind = CImportHelper.hsmGetSumIDsCompSumKind(idSumItem);
				string strMarkCamma = "";
				int nDecimalPoint = 0;
				Boolean fPercent = false;
				Boolean fCamma = false;
				CImportHelper.EDecimalPoint eDecimalPoint = CImportHelper.EDecimalPoint.DECIMAL_POINT_ZERO;
				CImportHelper.EMinusMarkType eMinusMarkType = CImportHelper.EMinusMarkType.MINUS_MARK_TYPE_NONE;
				CImportHelper.EAddWordHandle eAddWordHandle = CImportHelper.EAddWordHandle.ADD_WORD_HANDLE_ADD_TO_NONE;

				// Gap and gap-ratio kinds take their decimals and minus mark from one shared ratio
				// setting. They are always shown as percentages, without commas or added words.
				if (eCompSumKind == CImportHelper.ECompSumKind.HSM_KINDSUM_GAPRATIO || eCompSumKind == CImportHelper.ECompSumKind.HSM_KINDSUM_GAP)
				{
					// 構成比の場合
					CImportHelper.hsmGetCompSumRatioForm(ref eDecimalPoint, ref eMinusMarkType);
					nDecimalPoint = (int)eDecimalPoint;
					fCamma = false;
					fPercent = true;
					eAddWordHandle = CImportHelper.EAddWordHandle.ADD_WORD_HANDLE_ADD_TO_NONE;
					strMarkCamma = "";
				}
				else
				{
					// 通常計算（通常集計、計算式）の場合
					nDecimalPoint = (int)CImportHelper.hsmGetSumItemDecimalPoint(idSumItem2);
					eMinusMarkType = CImportHelper.hsmGetSumItemMinusMarkType(idSumItem2);
					fCamma = (CImportHelper.hsmGetSumItemDisplayCamma(idSumItem2) == CImportHelper.EDisplayCamma.DISPLAY_CAMMA_DO) ? true : false;
					fPercent = (CImportHelper.hsmGetSumItemDisplayPercent(idSumItem2) == CImportHelper.EDisplayPercent.DISPLAY_PERCENT_DO) ? true : false;
					eAddWordHandle = CImportHelper.hsmGetSumItemAddWordHandle(idSumItem2);
					IntPtr strWord = IntPtr.Zero;
					// The added word comes back as a native ANSI string pointer; if the call
					// returns false, the word stays empty.
					if (CImportHelper.hsmGetSumItemAddWordString(idSumItem, out strWord))
					{
						strMarkCamma = Marshal.PtrToStringAnsi(strWord);
					}
				}


				// The format is built from four parts in order: [0] a word before the number, [1]
				// the minus mark, [2] the number pattern, [3] a word after the number. A true flag
				// marks a part that must be wrapped in quotes as literal text.
				bool[] bolMarkWidth = new bool[4] { false, false, false, false };
				string[] strMarkFormat = new string[4] { "", "", "", "" };

				if (eAddWordHandle == CImportHelper.EAddWordHandle.ADD_WORD_HANDLE_ADD_TO_HEAD)
				{
					strMarkFormat[0] = strMarkCamma;
					bolMarkWidth[0] = true;
				}
				else if (eAddWordHandle == CImportHelper.EAddWordHandle.ADD_WORD_HANDLE_ADD_TO_TAIL)
				{
					strMarkFormat[3] = strMarkCamma;
					bolMarkWidth[3] = true;
				}

				// Hyphen and red keep their marks unquoted, since "-" is displayed as is and
				// "[Red]" is a colour code. The parenthesis style gets its closing bracket later,
				// the triangles are quoted literals, and any value not listed leaves part 1 empty.
				switch (eMinusMarkType)
				{
					case CImportHelper.EMinusMarkType.MINUS_MARK_TYPE_NONE:			// ハイフン
						strMarkFormat[1] = "-";
						break;
					case CImportHelper.EMinusMarkType.MINUS_MARK_TYPE_RED:				// 赤字
						strMarkFormat[1] = "[Red]-";
						break;
					case CImportHelper.EMinusMarkType.MINUS_MARK_TYPE_PARENTHESIS:			// 括弧
						strMarkFormat[1] = "(";
						break;
					case CImportHelper.EMinusMarkType.MINUS_MARK_TYPE_TRIANGLE_WHITE:	// △
						strMarkFormat[1] = "△";
						bolMarkWidth[1] = true;
						break;
					case CImportHelper.EMinusMarkType.MINUS_MARK_TYPE_TRIANGLE_BLACK:	// ▲
						strMarkFormat[1] = "▲";
						bolMarkWidth[1] = true;
						break;
				}

				strMarkFormat[2] = "";
				// Example: commas on, 1 decimal and no percent give "#,##0.0"; commas off, 0
				// decimals and percent on give "0%", which Excel displays as the value times 100.
				if (fCamma)
				{
					strMarkFormat[2] += "#,##0";
				}
				else
				{
					strMarkFormat[2] += "0";
				}
				if (nDecimalPoint > 0)
				{
					strMarkFormat[2] += ".";
					for (int j = 0; j < nDecimalPoint; j++)
					{
						strMarkFormat[2] += "0";
					}
				}
				if (fPercent)
				{
					strMarkFormat[2] += "%";
				}
				// Part 2 is the number itself and is never quoted.
				bolMarkWidth[2] = false;

				string strMod = "\"";
				string strFormat = "";
				Boolean bolMark = false;

				// Two passes build the positive section (j = 0) and then, after a semicolon, the
				// negative section (j = 1); the minus mark, part 1, is left out of the positive
				// section.
				for (int j = 0; j < 2; j++)
				{
					bolMark = false;
					if (j == 1)
					{
						strFormat += ";";
					}

					for (int k = 0; k < bolMarkWidth.Length; k++)
					{
						if (!(k == 1 && j == 0))
						{
							// A quote is written each time the flag changes between parts, which
							// opens or closes a literal run; an open run is closed after the last
							// part.
							if (bolMark != bolMarkWidth[k])
							{
								strFormat += strMod;
								bolMark = bolMarkWidth[k];
							}

							strFormat += strMarkFormat[k];
							// For the parenthesis style, the closing bracket follows the number in
							// the negative section only.
							if (k == 2 && j == 1 && eMinusMarkType == CImportHelper.EMinusMarkType.MINUS_MARK_TYPE_PARENTHESIS)
							{
								strFormat += ")";
							}
						}
					}
					if (bolMark)
					{
						strFormat += strMod;
					}
				}

				// Worked example: tail word kg, hyphen minus, commas on and 1 decimal give
				// #,##0.0"kg";-#,##0.0"kg". A black triangle with no word, no commas and 0
				// decimals gives 0;"▲"0.
				m_dicFormats.Add(idSumItem, strFormat);
				fRet = true;
			}
			return fRet;
		}
		#endregion

		#region セルにデータをセットする【SetCellDataForCross】
		/// <summary>
		/// セルに集計値で埋める
		/// </summary>
		/// <param name="wsSheet"></param>
		/// <param name="unCellRow"></param>
		/// <param name="unCellCol"></param>
		/// <param name="unRowNo"></param>
		/// <param name="unColNo"></param>
		/// <param name="unRowElem"></param>
		/// <param name="unColElem"></param>
		/// <param name="cValueFormat"></param>
		/// <param name="fApplyFormat"></param>
		public void SetCellDataForCross(Worksheet wsSheet, uint unCellRow, uint unCellCol, uint unRowNo, uint unColNo, uint unRowElem, uint unColElem, ref CFormat cValueFormat, bool fApplyFormat)
		{
			double dblData = 0;
			UInt32 unIDSumItem = 0;
			string strFormat = "";
			CImportHelper.EHorizontalAlign eHorizontalAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT;
			// Whatever the caller passed in is replaced by m_cValueFormat.Clone(), and all later
			// changes go to that result. This method only fills cValueFormat; it never applies it
			// to the cell.
			cValueFormat = m_cValueFormat.Clone();
			// If the lookup fails, the cell is left unwritten and the caller gets the plain clone
			// back.
			if (CImportHelper.hsmCrossGetSumValueAndID(unRowNo, unColNo, unRowElem, unColElem, ref dblData, ref unIDSumItem, ref eHorizontalAlign))
			{
				// The format is registered first, so the TryGetValue below finds the ID.
				CheckSumItemFormatAndRegister(unIDSumItem);
				// A NaN value leaves the cell empty and keeps the clone's format string, but the
				// alignment is still taken from the lookup.
				if (!(double.IsNaN(dblData)))
				{
					wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].Value = dblData;
					if (fApplyFormat)
					{
						// With fApplyFormat false, the cloned format string is kept, so the value
						// is shown under the default format.
						m_dicFormats.TryGetValue(unIDSumItem, out strFormat);
						cValueFormat.FormatString = strFormat;
					}
				}
				cValueFormat.HorizontalAlign = eHorizontalAlign;
			}
		}
		#endregion

		#region セルにデータをセットする【SetCellDataForExpCross】
		/// <summary>
		/// セルに集計値で埋める
		/// </summary>
		/// <param name="wsSheet"></param>
		/// <param name="unCellRow"></param>
		/// <param name="unCellCol"></param>
		/// <param name="unRowNo"></param>
		/// <param name="unColNo"></param>
		/// <param name="unRowElem"></param>
		/// <param name="unColElem"></param>
		/// <param name="cValueFormat"></param>
		/// <param name="fApplyFormat"></param>
		public void SetCellDataForExpCross(Worksheet wsSheet, uint unCellRow, uint unCellCol, uint unRowNo, uint unColNo, uint unRowElem, uint unColElem, ref CFormat cValueFormat, bool fApplyFormat)
		{
			double dblData = 0;
			UInt32 unIDSumItem = 0;
			string strFormat = "";
			CImportHelper.EHorizontalAlign eHorizontalAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT;
			cValueFormat = m_cValueFormat.Clone();
			// Same steps as SetCellDataForCross, but the value comes from
			// hsmCrossExpGetSumValueAndID.
			if (CImportHelper.hsmCrossExpGetSumValueAndID(unRowNo, unColNo, unRowElem, unColElem, ref dblData, ref unIDSumItem, ref eHorizontalAlign))
			{
				CheckSumItemFormatAndRegister(unIDSumItem);
				if (!(double.IsNaN(dblData)))
				{
					wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].Value = dblData;
					if (fApplyFormat)
					{
						m_dicFormats.TryGetValue(unIDSumItem, out strFormat);
						cValueFormat.FormatString = strFormat;
					}
				}
				cValueFormat.HorizontalAlign = eHorizontalAlign;
			}
		}
		#endregion

		#region セルにデータをセットする【SetCellDataForList】
		/// <summary>
		/// セルに集計値で埋める
		/// </summary>
		/// <param name="wsSheet"></param>
		/// <param name="unCellRow"></param>
		/// <param name="unCellCol"></param>
		/// <param name="unRowNo"></param>
		/// <param name="unColNo"></param>
		/// <param name="cValueFormat"></param>
		/// <param name="fApplyFormat"></param>
		public void SetCellDataForList(Worksheet wsSheet, uint unCellRow, uint unCellCol, uint unRowNo, uint unColNo, ref CFormat cValueFormat, bool fApplyFormat, ref CImportHelper.ELinesType eRowType)
		{
			double dblData = 0;
			UInt32 unIDSumItem = 0;
			string strFormat = "";
			CImportHelper.EHorizontalAlign eHorizontalAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT;
			// List cells start from their column's own format, so unColNo must be a valid index
			// into m_ListColumnFormat.
			cValueFormat = m_ListColumnFormat[(int)unColNo].Clone();
			// 値取得
			if (CImportHelper.hsmListGetColValueAndID(unRowNo, unColNo, ref dblData, ref unIDSumItem, ref eHorizontalAlign, ref eRowType))
			{
				// eRowType is filled by the lookup; SetCellsBackColorForList takes the same kind
				// of value to colour total rows.
				CheckSumItemFormatAndRegister(unIDSumItem);
				if (!(Double.IsNaN(dblData)))
				{
					wsSheet.Rows[(int)(unCellRow)].Cells[(int)(unCellCol)].Value = dblData;
					if (fApplyFormat)
					{
						m_dicFormats.TryGetValue(unIDSumItem, out strFormat);
						cValueFormat.FormatString = strFormat;
					}
				}
				cValueFormat.HorizontalAlign = eHorizontalAlign;
			}
		}
		#endregion

		#region リストのセルの背景色を設定する【SetCellsBackColorForList】
		/// <summary>
		/// リストのセルの背景色を設定する
		/// </summary>
		/// <param name="wsSheet"></param>
		/// <param name="unCellRow"></param>
		/// <param name="unCellCol"></param>
		/// <param name="unRowNo"></param>
		/// <param name="unColNo"></param>
		/// <param name="cValueFormat"></param>
		/// <param name="eRowType"></param>
		/// <param name="fExpandClosed"></param>
		/// <param name="fApplyFormat"></param>
		public void SetCellsBackColorForList(Worksheet wsSheet, uint unCellRow, uint unCellCol, uint unRowNo, uint unColNo, ref CFormat cValueFormat, ref CImportHelper.ELinesType eRowType, Boolean fExpandClosed, bool fApplyFormat)
		{
			// Fontの書式チェック（適用する場合）
			if (fApplyFormat)
			{
				// 書式
				UInt32 unIDFormat = 0;
				// Set when a conditional format matched, so the total-row colours below are not
				// applied on top of it. With fApplyFormat false, nothing is changed and the cell
				// format is not written at all.
				Boolean bolMatch = false;
				// Conditions are checked only in data-view mode. A hit on the row or on this value
				// cell takes italic, bold and an optional background colour from that conditional
				// format.
				CImportHelper.ESumTable eSumTable = CImportHelper.ESumTable.SUMTABLE_LIST;

				// 条件書式のチェック（キューブ上では印刷用のみ実現する)
				if (CImportHelper.hsmGetViewMode(CImportHelper.ESumTable.SUMTABLE_LIST) == CImportHelper.EViewMode.HSM_MODE_DATAVIEW)
				{
					// 行合致
					if ((CImportHelper.ListGetHitConditionalFormatForRow(unRowNo, ref unIDFormat)) || (CImportHelper.ListGetHitConditionalFormatForSumValueCell(unRowNo, unColNo, ref unIDFormat)))
					{
						// 行合致（斜体）
						cValueFormat.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle(eSumTable, unIDFormat);
						// 行合致（太字）
						cValueFormat.Bold = CImportHelper.hsmGetBoldConditionalFormatStyle(eSumTable, unIDFormat);
						// 行合致（背景色）
						if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle(eSumTable, unIDFormat))
						{
							cValueFormat.BackColor = Color.FromArgb(CImportHelper.hsmGetBackColorConditionalFormatStyle(eSumTable, unIDFormat));
							// Text colour is recalculated from the new background unless the text
							// is red and differs from that background, so red text is kept only
							// while it stays distinct from the background.
							if (cValueFormat.TextColor.ToArgb() != Color.Red.ToArgb() || cValueFormat.TextColor.ToArgb() == cValueFormat.BackColor.ToArgb())
							{
								cValueFormat.TextColor = CCommon.ColorFromBackColor(cValueFormat.BackColor, true);
							}
						}
						bolMatch = true;
					}
				}

				if (!(bolMatch))
				{
					// Without a conditional hit, subtotal rows get a light colour only when
					// fExpandClosed is false, and grand-total rows always get their own colour;
					// detail rows keep the column's background.
					if (eRowType == CImportHelper.ELinesType.HSM_ELINETYPE_TOTAL)
					{
						// 中計行
						if (!(fExpandClosed))
						{
							// 閉じていれば背景色を薄いグレーにする
							cValueFormat.BackColor = CCommon.GetTotalColor(Color.White);
						}
					}
					else if (eRowType == CImportHelper.ELinesType.HSM_ELINETYPE_TOTALALL)
					{
						cValueFormat.BackColor = CCommon.GetALLTotalColor(Color.White);
					}
				}
				// The format is written with DATA_FORMAT, whatever kind of export is running.
				SetCellFormat(SCOutputCommon.EExportExcelKind.DATA_FORMAT, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat, cValueFormat);
			}
		}
		#endregion
	}
	#endregion
}
