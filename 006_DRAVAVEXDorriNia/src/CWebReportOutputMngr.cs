/*
 * Produces and reads back a binary report part file from the current state of a cross (two-way) or
 * list summary table exposed through CImportHelper, optionally as graph data. WritePartFile runs
 * three steps in a fixed order. GetHeaderInfo fills the member header objects. WriteDataPartFile
 * writes one data block per slicing button (and per drill-down node for cross tables and list
 * graphs) into a per-instance temporary file and stores the slicing offsets back into those
 * headers. WriteHeaderPartFile lays out the header sections, writes them and appends the temporary
 * data behind them. State passes between these steps through fields: the sum-item counts found
 * while reading the cross header size every cross data block, the writer delegate picked per call
 * fixes the cross block format, and m_cChartSpec from the graph header steers graph output.
 * ReadPartFile parses the headers of an existing part file, and Dispose removes the temporary
 * folder.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Threading;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// Owns a randomly named working folder created in the constructor. Dispose() deletes the
	/// folder with all files inside it. The finalizer path does not, so the folder remains on disk
	/// unless Dispose() is called explicitly.
	/// </summary>
	public class CWebReportOutputMngr : IDisposable
	{
		#region メンバ、列挙型、クラスなど
		// 最大行バッファ数
		private const int LINE_LENGTH = 2048;
		/// <summary>
		/// Written as the Version of the common, cross, list and graph headers, so every header
		/// produced by this class carries the same value.
		/// </summary>
		private const int NOW_VERSION = 1000001;

		/// <summary>
		/// The header objects are filled by the Get*HeaderInfo methods, receive their slicing data
		/// from WriteDataPartFile, are serialized by WriteHeaderPartFile and are overwritten in
		/// place by ReadPartFile. GetHeaderInfo(out ...) hands out these same member objects.
		/// </summary>
		CCommonHeaderInfo m_cCommonHeaderInfo = new CCommonHeaderInfo();
		CViewHeaderInfo m_cViewHeaderInfo = new CViewHeaderInfo();
		CListHeaderInfo m_cListHeaderInfo = new CListHeaderInfo();
		CGraphHeaderInfo m_cGraphHeaderInfo = new CGraphHeaderInfo();
		/// <summary>
		/// Replaced in GetGraphHeaderInfo by the chart manager's spec for the current cross or list
		/// table. WriteHeaderPartFile passes it to the graph header writer, and WriteViewGraphData
		/// reads its RowColSwitched flag, so the header step has to run before either of them.
		/// </summary>
		CChartSpec	m_cChartSpec = new CChartSpec();		// グラフの動作に必要な情報

		/// <summary>
		/// Per-instance folder path ending in a directory separator; set once in Initial and
		/// removed by Dispose(true).
		/// </summary>
		private string m_TemporaryFolderPath = null;
		/// <summary>
		/// Receives every data block written by WriteDataPartFile; WriteHeaderPartFile copies its
		/// whole content behind the headers. The list writers additionally create a sibling file
		/// whose name is this path with '_' appended.
		/// </summary>
		private string m_TemporaryFilePath = null;
		/// <summary>
		/// With '_' appended, this path serves as a scratch target: the graph header is written
		/// there once so that its size is known before the real section layout is computed.
		/// </summary>
		private string m_GraphTemporaryFilePath = null;
		/// <summary>
		/// Number of row sum item names found by GetNumericInfo. It is copied into every
		/// CViewDelegateData so that WriteViewData knows how many sum lines each row item spans.
		/// These four counts stay at zero unless the cross table header has been read in this
		/// instance.
		/// </summary>
		private uint m_unRowSumCount = 0;
		private uint m_unColumnSumCount = 0;
		/// <summary>
		/// Row and column total sum name counts from GetTotalInfo. WriteViewData treats zero as one
		/// when it lays out the total lines and cells.
		/// </summary>
		private uint m_unRowTotalSumCount = 0;
		private uint m_unColumnTotalSumCount = 0;
		/// <summary>
		/// Set at the end of the first Dispose call of either kind, so later calls skip the folder
		/// deletion.
		/// </summary>
		private bool m_fDisposed = false;
		/// <summary>
		/// Picked in the cross branch of WriteDataPartFile: WriteViewData for tables,
		/// WriteViewGraphData for graphs. MoveColumnHierarchy and MoveRowHierarchy invoke it for
		/// each drill-down node, so it must be assigned before they run; until then it is null.
		/// </summary>
		private dWriteViewData m_dWriteViewDataMethod = null;
		/// <summary>
		/// Writes one cross block at lStartPos in the open stream and returns the stream position
		/// after it. The callers store that position as the block's end and use the difference as
		/// its size.
		/// </summary>
		private delegate long dWriteViewData(FileStream cFileStream, long lStartPos, SCPartFile.CViewDelegateData cViewDelegateData);

		/// <summary>
		/// Hold the data object built by the last WriteListData/WriteListDataForDataList or
		/// WriteViewData call. After a run with several slices or drill-down nodes, they therefore
		/// describe only the last block written. GetListData and GetViewData return them.
		/// </summary>
		private CListData m_cListData = null;			// リスト集計データ
		private CViewData m_cViewData = null;			// クロス集計データ

		/// <summary>進捗ダイアログ表示有無</summary>
		public bool ShowProgressDialog { get; set; }

		#endregion

		#region パブリックメソッド

		/// <summary>
		/// Sets up the working folder under the server temporary folder supplied by CCommonFile.
		/// </summary>
		public CWebReportOutputMngr()
		{
			Initial(CCommonFile.GetServerTemporaryFolder());
		}

		/// <summary>
		/// Builds a folder of the form &lt;temp&gt;/App/dnaOutputProc/&lt;random name&gt;/ and
		/// derives the two temporary file paths inside it; nothing is written to those files here.
		/// </summary>
		private void Initial(string TemporaryFolderPath)
		{
			string targetPath = Path.Combine(TemporaryFolderPath, "App", "dnaOutputProc");

			// テンポラリフォルダ生成
			// アプリ毎に作成したフォルダを割り当てる
			do{
				// Random names are retried until no directory of that name exists. The trailing
				// separator makes GetDirectoryName return the folder itself rather than its
				// parent.
				m_TemporaryFolderPath = Path.Combine(targetPath, Path.GetRandomFileName() )+ Path.DirectorySeparatorChar;
			}while( Directory.Exists( Path.GetDirectoryName(m_TemporaryFolderPath) ));
			
			// CreateDirectory also creates the App and dnaOutputProc levels when they do not yet
			// exist.
			Directory.CreateDirectory( Path.GetDirectoryName(m_TemporaryFolderPath) );

			// Both files live inside the per-instance folder and are deleted together with it by
			// Dispose().
			m_TemporaryFilePath = Path.Combine(m_TemporaryFolderPath, "WebRepTemp.tmp");
			m_GraphTemporaryFilePath = Path.Combine(m_TemporaryFolderPath, "Graph.tmp");

			// 初期状態では進捗ダイアログ表示なし
			ShowProgressDialog = false;
		}

		/// <summary>
		/// Finalizer path: Dispose(false) skips the folder deletion, so only an explicit Dispose()
		/// removes the working folder.
		/// </summary>
		~CWebReportOutputMngr()
		{
			Dispose( false );
		}

		public void Dispose()
		{
			// Dispose(bool disposing) を呼び出し
			Dispose( true );

			// GC.SuppressFinalize() メソッドを呼び出して、他のガベージコレクション呼び出しによるファイナライズ処理を無効化する
			GC.SuppressFinalize( this );
		}

		/// <summary>
		/// With fDisposing false nothing is deleted. With true, the folder and all its files are
		/// removed once. If Directory.Delete throws, the exception reaches the caller and
		/// m_fDisposed stays false, because the assignment below is never reached.
		/// </summary>
		protected virtual void Dispose(bool fDisposing)
		{
			if ( !m_fDisposed)
			{
				if ( fDisposing )
				{
					if (m_TemporaryFolderPath != null)
					{
						// 処理の終了直後はテンポラリフォルダが使用中となっており削除できない場合があるため、
						// 0.5秒待機してから削除を行う
						Thread.Sleep(500);
						// テンポラリフォルダ内のファイルごと削除する
						System.IO.Directory.Delete(m_TemporaryFolderPath, true);
					}
				}
			}
			// Reached on both the explicit and the finalizer path, so any later call returns
			// without touching the folder.
			m_fDisposed = true;
		}

		// タイトル情報を取得（クロス、リスト）
		void GetTitleInfo( CTitle cTitle, CImportHelper.ESumTable eSumTable )
		{
			// Native strings are read as ANSI. A zero pointer keeps whatever Name the title
			// already had instead of clearing it; the font name below follows the same rule.
			IntPtr IPbyUniPtr = CImportHelper.hsmRefPtrTitleString(eSumTable);
			if (IPbyUniPtr != IntPtr.Zero)
			{
				cTitle.Name = Marshal.PtrToStringAnsi(IPbyUniPtr);
			}

			IntPtr strPtr = CImportHelper.hsmGetTitleFontName(eSumTable);
			if (strPtr != IntPtr.Zero)
			{
				cTitle.FontName = Marshal.PtrToStringAnsi(strPtr);
			}
			// The font size is truncated to int, and the native alignment code is mapped through
			// the ToHorizontalAlign extension.
			cTitle.FontSize = (int)CImportHelper.hsmGetTitleFontSize(eSumTable);
			cTitle.Horizotal = ((int)CImportHelper.hsmGetTitleHAlign(eSumTable)).ToHorizontalAlign();
		}

		// 条件付き集計書式を取得
		void GetConditionFormatInfo( List<CConditionFormat> ConditionFormatList, CImportHelper.ESumTable eSumTable )
		{
			// Condition formats are numbered from 1, so the loop runs from 1 to the count
			// inclusive. Inactive formats are skipped but keep their numbering: with three formats
			// of which 1 and 3 are active, the list receives entries with No=1 and No=3. Entries
			// are appended to the list passed in, which is not cleared here.
			uint unSelectedTabNo = CImportHelper.hsmGetCountConditionalFormat(eSumTable);
			for (uint unLoop = 1; unLoop < unSelectedTabNo + 1; ++unLoop)
			{
				if (CImportHelper.hsmIsActiveConditionalFormat(eSumTable, unLoop)) {
					CConditionFormat cConditionFormat = new CConditionFormat();
					cConditionFormat.No = (int)unLoop;
					cConditionFormat.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle(eSumTable, unLoop);
					cConditionFormat.Bold = CImportHelper.hsmGetBoldConditionalFormatStyle(eSumTable, unLoop);
					cConditionFormat.BackColorEnable = CImportHelper.hsmGetUseBackColorConditionalFormatStyle(eSumTable, unLoop);
					// The background color is stored whether or not BackColorEnable is set; the
					// flag is kept next to it.
					cConditionFormat.BackColor = System.Drawing.Color.FromArgb(CImportHelper.hsmGetBackColorConditionalFormatStyle(eSumTable, unLoop));
					ConditionFormatList.Add(cConditionFormat);
				}
			}
		}

		// クロスの総計行、総計列の総計項目名を取得
		void GetTotalItemName(CImportHelper.ECrossDir eCrossDir, uint unLevel, out String ToralItemName)
		{
			// When the native lookup reports failure, the literal fallback label in the else
			// branch is used instead of leaving the name empty.
			IntPtr IPbyUniPtr = IntPtr.Zero;
			if(CImportHelper.hsmCrossGetTotalItemName(eCrossDir, unLevel, out IPbyUniPtr))
			{
				ToralItemName = Marshal.PtrToStringAnsi(IPbyUniPtr);
			}
			else
			{
				ToralItemName = "合計";
			}
		}

		// クロス表示形式情報取得
		void GetViewItemInfo(CViewHeaderInfo cViewHeaderInfo, uint unRowDepth, uint unColDepth)
		{
			// Two-call pattern: a null buffer returns the number of row hierarchy levels, then a
			// buffer of that size receives the item ID of each level.
			uint	unHierarchyCount = CImportHelper.CrossGetRowHierarchy(null, 0);
			uint[] unHierarchyID = new uint[unHierarchyCount];
			CImportHelper.CrossGetRowHierarchy(unHierarchyID, unHierarchyCount);

			// 行階層項目名の取得
			StringBuilder sbRowLayerItemName = new StringBuilder();
			// Only the first unRowDepth levels are named. Names are joined with tabs, and a level
			// whose name pointer is zero adds nothing at all. With depth 3 and a missing middle
			// name, the result holds two tab-separated names.
			for (uint unLoop = 0; unLoop < unHierarchyCount && unLoop < unRowDepth; unLoop++)
			{
				IntPtr DataItemName = CImportHelper.GetDataItemName(unHierarchyID[unLoop]);
				if (DataItemName != IntPtr.Zero)
				{
					if (0 < sbRowLayerItemName.Length)
					{
						sbRowLayerItemName.Append('\t');
					}
					sbRowLayerItemName.Append(Marshal.PtrToStringAnsi(DataItemName));
				}
			}
			cViewHeaderInfo.RowLayerItemName = sbRowLayerItemName.ToString();
			// 行階層項目書式
			IntPtr pwcFontName = CImportHelper.CrossGetDispFormFontName(CImportHelper.EKindDispForm.HSM_KDF_ROWITEM);
			// The font name keeps its previous value when the pointer is zero; the size, both
			// alignments and the background color are always overwritten.
			if (pwcFontName != IntPtr.Zero)
			{
				cViewHeaderInfo.RowItemFormat.FontName = Marshal.PtrToStringAnsi(pwcFontName);
			}
			cViewHeaderInfo.RowItemFormat.FontSize = (int)CImportHelper.CrossGetDispFormFontSize(CImportHelper.EKindDispForm.HSM_KDF_ROWITEM);
			cViewHeaderInfo.RowItemFormat.Horizotal = ((int)CImportHelper.CrossGetDispFormHAlign(CImportHelper.EKindDispForm.HSM_KDF_ROWITEM)).ToHorizontalAlign();
			cViewHeaderInfo.RowItemFormat.Vertical = ((int)CImportHelper.CrossGetDispFormVAlign(CImportHelper.EKindDispForm.HSM_KDF_ROWITEM)).ToVerticalAlign();
			cViewHeaderInfo.RowItemFormat.BackColor = System.Drawing.Color.FromArgb(CImportHelper.CrossGetDispFormBgcolor(CImportHelper.EKindDispForm.HSM_KDF_ROWITEM));

			// 列階層項目名の取得
			unHierarchyCount = CImportHelper.CrossGetColumnHierarchy(null, unHierarchyCount);
			uint[] unColHierarchyID = new uint[unHierarchyCount];
			CImportHelper.CrossGetColumnHierarchy(unColHierarchyID, unHierarchyCount);
			// Reuses the row builder for the column names after truncating it to empty.
			sbRowLayerItemName.Length = 0;
			for (uint unLoop = 0; unLoop < unHierarchyCount && unLoop < unColDepth; unLoop++)
			{
				IntPtr DataItemName = CImportHelper.GetDataItemName(unColHierarchyID[unLoop]);
				if (DataItemName != IntPtr.Zero)
				{
					if (0 < sbRowLayerItemName.Length)
					{
						sbRowLayerItemName.Append('\t');
					}
					sbRowLayerItemName.Append(Marshal.PtrToStringAnsi(DataItemName));
				}
			}
			cViewHeaderInfo.ColumnLayerItemName = sbRowLayerItemName.ToString();
			// 列階層項目書式
			pwcFontName = CImportHelper.CrossGetDispFormFontName(CImportHelper.EKindDispForm.HSM_KDF_COLITEM);
			if (pwcFontName != IntPtr.Zero)
			{
				cViewHeaderInfo.ColumnItemFormat.FontName = Marshal.PtrToStringAnsi(pwcFontName);
			}
			cViewHeaderInfo.ColumnItemFormat.FontSize = (int)CImportHelper.CrossGetDispFormFontSize(CImportHelper.EKindDispForm.HSM_KDF_COLITEM);
			cViewHeaderInfo.ColumnItemFormat.Horizotal = ((int)CImportHelper.CrossGetDispFormHAlign(CImportHelper.EKindDispForm.HSM_KDF_COLITEM)).ToHorizontalAlign();
			cViewHeaderInfo.ColumnItemFormat.Vertical = ((int)CImportHelper.CrossGetDispFormVAlign(CImportHelper.EKindDispForm.HSM_KDF_COLITEM)).ToVerticalAlign();
			cViewHeaderInfo.ColumnItemFormat.BackColor = System.Drawing.Color.FromArgb(CImportHelper.CrossGetDispFormBgcolor(CImportHelper.EKindDispForm.HSM_KDF_COLITEM));
		}

		// クロス集計項目情報取得
		void GetNumericInfo(CViewHeaderInfo cViewHeaderInfo)
		{
			StringBuilder sbRowSumItemName = new StringBuilder();

			// 行合計項目名の取得
			sbRowSumItemName.Length = 0;
			// Asks SCOutputCommon for row sum item names by index, starting at 0, until it returns
			// an empty string. The index reached becomes m_unRowSumCount. With names A and B, the
			// result is 'A<tab>B' and the count is 2; with none, the string is empty and the count
			// 0.
			m_unRowSumCount = 0;
			string strSumItemName;
			while(string.Empty != (strSumItemName = SCOutputCommon.GetRowSumItemName(m_unRowSumCount)))
			{
				if (0 < sbRowSumItemName.Length)
				{
					sbRowSumItemName.Append('\t');
				}
				sbRowSumItemName.Append(strSumItemName);
				++m_unRowSumCount;
			}
			cViewHeaderInfo.RowSumItemName = sbRowSumItemName.ToString();

			// 列合計項目名の取得
			sbRowSumItemName.Length = 0;
			// Same scan for column sum item names. m_unColumnSumCount ends as the number of names
			// found, which is zero when the first lookup is already empty.
			m_unColumnSumCount = 0;
			while(string.Empty != (strSumItemName = SCOutputCommon.GetColumnSumItemName(m_unColumnSumCount)))
			{
				if (0 < sbRowSumItemName.Length)
				{
					sbRowSumItemName.Append('\t');
				}
				sbRowSumItemName.Append(strSumItemName);
				++m_unColumnSumCount;
			}
			cViewHeaderInfo.ColumnSumItemName = sbRowSumItemName.ToString();

			// 集計項目書式
			IntPtr pwcFontName = CImportHelper.CrossGetDispFormFontName(CImportHelper.EKindDispForm.HSM_KDF_SUMVALUE);
			// Formatting of the sum item header cells, read with the same pattern as the row and
			// column item formats in GetViewItemInfo.
			if (pwcFontName != IntPtr.Zero)
			{
				cViewHeaderInfo.SumItemFormat.FontName = Marshal.PtrToStringAnsi(pwcFontName);
			}
			cViewHeaderInfo.SumItemFormat.FontSize = (int)CImportHelper.CrossGetDispFormFontSize(CImportHelper.EKindDispForm.HSM_KDF_SUMVALUE);
			cViewHeaderInfo.SumItemFormat.Horizotal = ((int)CImportHelper.CrossGetDispFormHAlign(CImportHelper.EKindDispForm.HSM_KDF_SUMVALUE)).ToHorizontalAlign();
			cViewHeaderInfo.SumItemFormat.Vertical = ((int)CImportHelper.CrossGetDispFormVAlign(CImportHelper.EKindDispForm.HSM_KDF_SUMVALUE)).ToVerticalAlign();
			cViewHeaderInfo.SumItemFormat.BackColor = System.Drawing.Color.FromArgb(CImportHelper.CrossGetDispFormBgcolor(CImportHelper.EKindDispForm.HSM_KDF_SUMVALUE));
			
			// 集計値書式
			pwcFontName = CImportHelper.CrossGetValuesCellFontName();
			// Font of the value cells themselves, stored separately from the sum item header
			// format; the size is assigned even when the name pointer is zero.
			if (pwcFontName != IntPtr.Zero)
			{
				cViewHeaderInfo.SumValueFontName = Marshal.PtrToStringAnsi(pwcFontName);
			}
			cViewHeaderInfo.SumValueFontSize = (int)CImportHelper.CrossGetValuesCellFontSize();
		}

		// クロス集計項目情報取得
		void GetTotalInfo(CViewHeaderInfo cViewHeaderInfo)
		{
			StringBuilder sbRowSumItemName = new StringBuilder();

			// 行総計表示情報取得
			cViewHeaderInfo.RowTotalVisible = CImportHelper.hsmCrossGetFlagShowTotal(CImportHelper.ECrossDir.HSM_ROW);
			// Visibility and position of the total row are read first. Its sum item names are then
			// counted into m_unRowTotalSumCount with the same empty-string stop rule as in
			// GetNumericInfo.
			cViewHeaderInfo.RowTotalPosition = CImportHelper.CrossGetTotalPosition(CImportHelper.ECrossDir.HSM_ROW);

			// 行総計行合計項目名取得
			sbRowSumItemName.Length = 0;
			m_unRowTotalSumCount = 0;
			string strSumItemName;
			while (string.Empty != (strSumItemName = SCOutputCommon.GetRowTotalSumItemName(m_unRowTotalSumCount)))
			{
				if (0 < sbRowSumItemName.Length)
				{
					sbRowSumItemName.Append('\t');
				}
				sbRowSumItemName.Append(strSumItemName);
				++m_unRowTotalSumCount;
			}
			cViewHeaderInfo.RowTotalSumItemName = sbRowSumItemName.ToString();

			// 列総計表示情報取得
			cViewHeaderInfo.ColumnTotalVisible = CImportHelper.hsmCrossGetFlagShowTotal(CImportHelper.ECrossDir.HSM_COL);
			// The column total follows the same steps and fills m_unColumnTotalSumCount.
			cViewHeaderInfo.ColumnTotalPosition = CImportHelper.CrossGetTotalPosition(CImportHelper.ECrossDir.HSM_COL);

			// 列総計行合計項目名取得
			sbRowSumItemName.Length = 0;
			m_unColumnTotalSumCount = 0;
			while (string.Empty != (strSumItemName = SCOutputCommon.GetColumnTotalSumItemName(m_unColumnTotalSumCount)))
			{
				if (0 < sbRowSumItemName.Length)
				{
					sbRowSumItemName.Append('\t');
				}
				sbRowSumItemName.Append(strSumItemName);
				++m_unColumnTotalSumCount;
			}
			cViewHeaderInfo.ColumnTotalSumItemName = sbRowSumItemName.ToString();
		}

		// リスト項目情報取得
		void GetListItemInfo(CListHeaderInfo cListHeaderInfo)
		{
			// The displayed column count sets ItemCount and bounds both loops. Names are joined
			// with tabs. A column whose name lookup fails or returns a zero pointer adds no entry,
			// so ItemName can hold fewer names than ItemCount.
			uint unDisplayItemCount = 0;
			CImportHelper.ListGetDisplayItemsCount(ref unDisplayItemCount);
			cListHeaderInfo.ItemCount = (int)unDisplayItemCount;

			IntPtr pwcItemName = IntPtr.Zero;
			CImportHelper.EItemAtrb eColumnItemAttribute = 0;
			StringBuilder sbItemName = new StringBuilder();
			for (uint unLoop = 0; unLoop < unDisplayItemCount; unLoop++)
			{
				// 項目名取得
				if (CImportHelper.ListGetColItemName(unLoop, out pwcItemName, ref eColumnItemAttribute))
				{
					if (pwcItemName != IntPtr.Zero)
					{
						if (0 < sbItemName.Length)
						{
							sbItemName.Append('\t');
						}
						sbItemName.Append(Marshal.PtrToStringAnsi(pwcItemName));
					}
				}
			}
			cListHeaderInfo.ItemName = sbItemName.ToString();

			// 項目ID
			cListHeaderInfo.ItemNameID.Clear();

			// The view mode decides below how items without an attribute are treated.
			CImportHelper.EViewMode eViewMode = CImportHelper.hsmGetViewMode(CImportHelper.ESumTable.SUMTABLE_LIST);
			for (uint unLoop = 0; unLoop < unDisplayItemCount; unLoop++)
			{
				// 項目ID取得
				CImportHelper.EItemAtrb eItemAttribute = 0;
				// uint.MaxValue stays as the ID if the native lookup does not fill it. Each column
				// appends one ID and one CListItemFormat in display order, and WriteListData later
				// indexes ListItemFormatList by column number.
				uint unItemId = uint.MaxValue;
				CImportHelper.ListGetColItemId(unLoop, ref unItemId, ref eItemAttribute);
				cListHeaderInfo.ItemNameID.Add( unItemId );

				CListItemFormat cItemFormat = new CListItemFormat();

				// リストの項目属性取得
				CImportHelper.EDataAttribute eListItemAttribute = unchecked((CImportHelper.EDataAttribute)(-1));
				uint unSumItemId = 0;
				// Maps the native item attribute to the stored attribute and background color. An
				// item without an attribute counts as a button in data-view mode and as a
				// reference otherwise. An unknown attribute is stored as -1 with the button color.
				switch (eItemAttribute)
				{
				case CImportHelper.EItemAtrb.HSM_ATRB_NONE:
					if (eViewMode == CImportHelper.EViewMode.HSM_MODE_DATAVIEW)
					{
						eListItemAttribute = CImportHelper.EDataAttribute.DATA_ATR_BUTTON;
						cItemFormat.BackColor = SCOutputCommon.ListButtomItemColor;
					}
					else
					{
						eListItemAttribute = CImportHelper.EDataAttribute.DATA_ATR_REFERENCE;
						cItemFormat.BackColor = SCOutputCommon.ListRefItemColor;
					}
					break;
				case CImportHelper.EItemAtrb.HSM_ATRB_BTN:
					eListItemAttribute = CImportHelper.EDataAttribute.DATA_ATR_BUTTON;
					cItemFormat.BackColor = SCOutputCommon.ListButtomItemColor;
					break;
				case CImportHelper.EItemAtrb.HSM_ATRB_NUM:
					eListItemAttribute = CImportHelper.EDataAttribute.DATA_ATR_NUMBER;
					cItemFormat.BackColor = SCOutputCommon.ListSumItemColor;
					unSumItemId = unItemId;
					break;
				// For sum items, unSumItemId keeps the sum ID for the horizontal alignment lookup
				// below. unItemId is converted to the underlying numeric item ID, which the font
				// and vertical alignment lookups use.
				case CImportHelper.EItemAtrb.HSM_ATRB_SUM:
					eListItemAttribute = CImportHelper.EDataAttribute.DATA_ATR_NUMBER;
					cItemFormat.BackColor = SCOutputCommon.ListSumItemColor;
					unSumItemId = unItemId;
					unItemId = CImportHelper.hsmSumIDtoNumID(unItemId);
					break;
				case CImportHelper.EItemAtrb.HSM_ATRB_REF:
					eListItemAttribute = CImportHelper.EDataAttribute.DATA_ATR_REFERENCE;
					cItemFormat.BackColor = SCOutputCommon.ListRefItemColor;
					break;
				default:
					eListItemAttribute = unchecked((CImportHelper.EDataAttribute)(-1));
					cItemFormat.BackColor = SCOutputCommon.ListButtomItemColor;
					break;
				}
				cItemFormat.ItemAttr = ((int)eListItemAttribute).ToItemAttr();

				// リスト項目書式
				IntPtr pwcFontName = IntPtr.Zero;
				CImportHelper.ListGetDispFormFontName(unItemId, eListItemAttribute, out pwcFontName);
				if(pwcFontName != IntPtr.Zero)
				{
					cItemFormat.FontName = Marshal.PtrToStringAnsi(pwcFontName);
				}
				double dFontSize = 0.0;
				CImportHelper.ListGetDispFormFontSize(unItemId, eListItemAttribute, ref dFontSize);
				cItemFormat.FontSize = (int)dFontSize;
				// Numeric columns (number and sum attributes) take their horizontal alignment from
				// the sum item setting; all other columns take it from their display format.
				CImportHelper.EHorizontalAlign eHorizontalAlign = unchecked((CImportHelper.EHorizontalAlign)(-1));
				if(eListItemAttribute != CImportHelper.EDataAttribute.DATA_ATR_NUMBER)
				{
					// 集計項目以外は表示アトリビュートで取得
					CImportHelper.ListGetDispFormHAlign(unItemId, eListItemAttribute, ref eHorizontalAlign);
				}
				else
				{
					// 集計項目のときは横位置を集計値アトリビュートで取得
					eHorizontalAlign = CImportHelper.hsmGetSumItemHorizontalAlign(unSumItemId);
				}
				cItemFormat.Horizotal = ((int)eHorizontalAlign).ToHorizontalAlign();
				// Vertical alignment is assigned only when the native call reports success;
				// otherwise the format keeps its default value.
				CImportHelper.EVirticalAlign eVirticalAlign = unchecked((CImportHelper.EVirticalAlign)(-1));
				if(CImportHelper.ListGetDispFormVAlign(unItemId, eListItemAttribute, ref eVirticalAlign))
				{
					cItemFormat.Vertical = ((int)eVirticalAlign).ToVerticalAlign();
				}
				cListHeaderInfo.ListItemFormatList.Add(cItemFormat);
			}
		}

		// 共通ヘッダ情報取得
		bool GetCommonHeaderInfo( CCommonHeaderInfo cCommonHeaderInfo, SCPartFile.EViewType eViewType, SCPartFile.EExpressGraphType eExpressGraphType, string TemplateComment )
		{
			// Walks every value of ECommonHeaderKind and fills the matching field; values without
			// a case are ignored. The method has no failing path and returns true.
			SCPartFile.ECommonHeaderKind[] arygyCommonHeaderKind = (SCPartFile.ECommonHeaderKind[])System.Enum.GetValues(typeof(SCPartFile.ECommonHeaderKind));
			foreach (SCPartFile.ECommonHeaderKind eCommonHeaderKind in arygyCommonHeaderKind)
			{
				switch (eCommonHeaderKind)
				{
				case SCPartFile.ECommonHeaderKind.VERSION:
					cCommonHeaderInfo.Version = NOW_VERSION;
					break;
				case SCPartFile.ECommonHeaderKind.UPDATE_TIME:
					// Local time formatted by DateTime.ToString(), so the stored text follows the
					// current culture's format.
					cCommonHeaderInfo.UpDateTime = System.DateTime.Now.ToString();
					break;
				case SCPartFile.ECommonHeaderKind.COMMENT:
					cCommonHeaderInfo.Comment = TemplateComment;
					break;
				case SCPartFile.ECommonHeaderKind.VIEW_TYPE:
					cCommonHeaderInfo.ViewType = eViewType;
					break;
				case SCPartFile.ECommonHeaderKind.EXPRESS_GRAPH_TYPE:
					cCommonHeaderInfo.ExpressGraphType = eExpressGraphType;
					break;
				}
			}
			return true;
		}

		// クロスヘッダ情報取得
		bool GetViewHeaderInfo(CViewHeaderInfo cViewHeaderInfo, uint unRowDepth, uint unColDepth)
		{
			// Sections are filled in the declaration order of EViewHeaderKind. The SUM_ITEM and
			// TOTAL_ITEM cases also set the four sum counts that MoveColumnHierarchy later copies
			// into every cross block.
			SCPartFile.EViewHeaderKind[] arygyViewHeaderKind = (SCPartFile.EViewHeaderKind[])System.Enum.GetValues(typeof(SCPartFile.EViewHeaderKind));
			IntPtr IPbyAnsiPtr = IntPtr.Zero;
			int iScale = 0;
			foreach (SCPartFile.EViewHeaderKind eViewHeaderKind in arygyViewHeaderKind)
			{
				switch (eViewHeaderKind)
				{
				case SCPartFile.EViewHeaderKind.VERSION:
					cViewHeaderInfo.Version = NOW_VERSION;
					break;
				case SCPartFile.EViewHeaderKind.TITLE:
					GetTitleInfo( cViewHeaderInfo.cTitle, CImportHelper.ESumTable.SUMTABLE_CROSS );
					break;
				case SCPartFile.EViewHeaderKind.ITEM_NAME:
					GetViewItemInfo(cViewHeaderInfo, unRowDepth, unColDepth);
					break;
				case SCPartFile.EViewHeaderKind.SUM_ITEM:
					GetNumericInfo(cViewHeaderInfo);
					break;
				case SCPartFile.EViewHeaderKind.TOTAL_ITEM:
					GetTotalInfo(cViewHeaderInfo);
					break;
				case SCPartFile.EViewHeaderKind.SETTING:
					// 自動幅指定
					cViewHeaderInfo.AutoWidth = CImportHelper.hsmCrossGetFlagAutoWidth();
					break;
				case SCPartFile.EViewHeaderKind.CONDITION_FORMAT:
					GetConditionFormatInfo(cViewHeaderInfo.ConditionFormatList, CImportHelper.ESumTable.SUMTABLE_CROSS);
					break;
				case SCPartFile.EViewHeaderKind.SHOW_SETTING:
					// 単位部分文字列
					string strUnitName = string.Empty;
					// UnitName changes only when the unit lookup succeeds; the scale it returns is
					// not kept.
					if (CCommon.GetUsedUnitAdjustString(CImportHelper.ESumTable.SUMTABLE_CROSS, ref strUnitName, ref iScale))
					{
						cViewHeaderInfo.UnitName = strUnitName;
					}
					// コメント
					bool bIsValid = false;
					bool bIsVisible = false;
					// The comment text is copied only if the comment is valid, is visible and has
					// a non-zero text pointer. Any failed query leaves Comment unchanged.
					if (CImportHelper.hsmGetEffectiveStateOfComment(CImportHelper.ESumTable.SUMTABLE_CROSS, ref bIsValid))
					{
						if (bIsValid)
						{
							if (CImportHelper.hsmGetVisibleStateOfComment(CImportHelper.ESumTable.SUMTABLE_CROSS, ref bIsVisible))
							{
								if (bIsVisible)
								{
									if (CImportHelper.hsmGetCommentStringOfComment(CImportHelper.ESumTable.SUMTABLE_CROSS, out IPbyAnsiPtr))
									{
										if (IPbyAnsiPtr != IntPtr.Zero)
										{
											cViewHeaderInfo.Comment = Marshal.PtrToStringAnsi(IPbyAnsiPtr);
										}
									}
								}
							}
						}
					}
					break;
				}
			}

			// When every list shares the same sum items in a direction and that direction has at
			// most one sum name (no tab in the joined string), both the sum name and the total sum
			// name strings are cleared. 'A' is cleared, 'A<tab>B' is kept. m_unColumnSumCount and
			// m_unRowSumCount are not changed by this.
			if (CImportHelper.hsmCrossIsSameSumItemAtEachList(CImportHelper.ECrossDir.HSM_COL))
			{
				if (cViewHeaderInfo.ColumnSumItemName.IndexOf('\t') < 0)
				{
					cViewHeaderInfo.ColumnSumItemName = "";
					cViewHeaderInfo.ColumnTotalSumItemName = "";
				}
			}
			if (CImportHelper.hsmCrossIsSameSumItemAtEachList(CImportHelper.ECrossDir.HSM_ROW))
			{
				if (cViewHeaderInfo.RowSumItemName.IndexOf('\t') < 0)
				{
					cViewHeaderInfo.RowSumItemName = "";
					cViewHeaderInfo.RowTotalSumItemName = "";
				}
			}
			return true;
		}

		// リストヘッダ情報取得
		bool GetListHeaderInfo(CListHeaderInfo cListHeaderInfo)
		{
			// List header sections are filled in the declaration order of EListHeaderKind; the
			// same no-failure rule as for the cross header applies.
			SCPartFile.EListHeaderKind[] arygyListHeaderKind = (SCPartFile.EListHeaderKind[])System.Enum.GetValues(typeof(SCPartFile.EListHeaderKind));
			IntPtr IPbyAnsiPtr = IntPtr.Zero;
			int iScale = 0;
			foreach (SCPartFile.EListHeaderKind eListHeaderKind in arygyListHeaderKind)
			{
				switch (eListHeaderKind)
				{
				case SCPartFile.EListHeaderKind.VERSION:
					cListHeaderInfo.Version = NOW_VERSION;
					break;
				case SCPartFile.EListHeaderKind.TITLE:
					GetTitleInfo(cListHeaderInfo.cTitle, CImportHelper.ESumTable.SUMTABLE_LIST);
					break;
				case SCPartFile.EListHeaderKind.ITEM_NAME:
					GetListItemInfo(cListHeaderInfo);
					break;
				case SCPartFile.EListHeaderKind.SETTING:
					// Data-list mode and detail display both switch folding off. Only when neither
					// is set does the expand-view flag decide Folding.
					cListHeaderInfo.AutoWidth = CImportHelper.ListGetFlagAutoWidth();
					cListHeaderInfo.ShowDataList = CImportHelper.hsmGetViewMode(CImportHelper.ESumTable.SUMTABLE_LIST) == CImportHelper.EViewMode.HSM_MODE_DATAVIEW ? true : false;
					cListHeaderInfo.DetailDisplay = CImportHelper.ListGetFlagShowDetail();
					if (cListHeaderInfo.ShowDataList || cListHeaderInfo.DetailDisplay)
					{
						cListHeaderInfo.Folding = false;
					}
					else
					{
						cListHeaderInfo.Folding = CImportHelper.ListGetFlagEnableExpandView();
					}
					break;
				case SCPartFile.EListHeaderKind.CONDITION_FORMAT:
					GetConditionFormatInfo(cListHeaderInfo.ConditionFormatList, CImportHelper.ESumTable.SUMTABLE_LIST);
					break;
				case SCPartFile.EListHeaderKind.SHOW_SETTING:
					// 単位部分文字列
					string strUnitName = string.Empty;
					if (CCommon.GetUsedUnitAdjustString(CImportHelper.ESumTable.SUMTABLE_LIST, ref strUnitName, ref iScale))
					{
						cListHeaderInfo.UnitName = strUnitName;
					}
					// 対象データ
					if (CImportHelper.hsmGetTargetDataListString(CImportHelper.ESumTable.SUMTABLE_LIST, out IPbyAnsiPtr, ref iScale, CImportHelper.ESeparateStr.HSM_SEPSTR_CRLF, CImportHelper.ESeparateStr.HSM_SEPSTR_BLANK, 0) == true)
					{
						// Target data text is fetched with CRLF and blank as separators. It is
						// stored only when the call succeeds and the pointer is non-zero.
						if (IPbyAnsiPtr != IntPtr.Zero)
						{
							cListHeaderInfo.TargetData = Marshal.PtrToStringAnsi(IPbyAnsiPtr);
						}
					}
					// コメント
					bool bIsValid = false;
					bool bIsVisible = false;
					if (CImportHelper.hsmGetEffectiveStateOfComment(CImportHelper.ESumTable.SUMTABLE_LIST, ref bIsValid))
					{
						if (bIsValid)
						{
							if (CImportHelper.hsmGetVisibleStateOfComment(CImportHelper.ESumTable.SUMTABLE_LIST, ref bIsVisible))
							{
								if (bIsVisible)
								{
									if (CImportHelper.hsmGetCommentStringOfComment(CImportHelper.ESumTable.SUMTABLE_LIST, out IPbyAnsiPtr))
									{
										if (IPbyAnsiPtr != IntPtr.Zero)
										{
											cListHeaderInfo.Comment = Marshal.PtrToStringAnsi(IPbyAnsiPtr);
										}
									}
								}
							}
						}
					}
					break;
				}
			}
			return true;
		}

		// グラフヘッダ情報取得
		bool GetGraphHeaderInfo(SCPartFile.EViewType eViewType, CGraphHeaderInfo cGraphHeaderInfo, uint unRowDepth, uint unColDepth)
		{
			// The header defaults to the cross table. Only the LIST branch switches eSumTable and
			// ViewType, so any other view type takes its title and unit from the cross table.
			cGraphHeaderInfo.Version = NOW_VERSION;
			CImportHelper.ESumTable eSumTable = CImportHelper.ESumTable.SUMTABLE_CROSS;
			cGraphHeaderInfo.ViewType = SCPartFile.EViewType.CROSS;

			// 階層項目名取得
			IntPtr IPbyAnsiPtr = IntPtr.Zero;
			int iScale = 0;
			if (eViewType == SCPartFile.EViewType.CROSS)
			{
				uint unRowHierarchyCount = 0;
				cGraphHeaderInfo.RowHierarchyName.Clear();
				// Hierarchy entries keep both the item ID and its name. Row levels beyond
				// unRowDepth are skipped, and so are levels whose name pointer is zero.
				unRowHierarchyCount = CImportHelper.CrossGetRowHierarchy(null, unRowHierarchyCount);
				if (unRowHierarchyCount > 0)
				{
					uint[] unCrossRowHierarchyItemId = new uint[unRowHierarchyCount];
					unRowHierarchyCount = CImportHelper.CrossGetRowHierarchy(unCrossRowHierarchyItemId, unRowHierarchyCount);
					for (int i = 0; i < unRowHierarchyCount && i < unRowDepth; ++i)
					{
						IPbyAnsiPtr = CImportHelper.GetDataItemName(unCrossRowHierarchyItemId[i]);
						if (IPbyAnsiPtr != IntPtr.Zero)
						{
							CHieItem cHieItem = new CHieItem(unCrossRowHierarchyItemId[i], Marshal.PtrToStringAnsi(IPbyAnsiPtr));
							cGraphHeaderInfo.RowHierarchyName.Add(cHieItem);
						}
					}
				}

				uint unColumnHierarchyCount = 0;
				cGraphHeaderInfo.ColumnHierarchyName.Clear();
				// Column levels are counted with a null buffer first, then fetched into an array
				// of the returned size and limited to unColDepth.
				unColumnHierarchyCount = CImportHelper.CrossGetColumnHierarchy(null, unRowHierarchyCount);
				if (unColumnHierarchyCount > 0)
				{
					uint[] unCrossColHierarchyItemId = new uint[unColumnHierarchyCount];
					unColumnHierarchyCount = CImportHelper.CrossGetColumnHierarchy(unCrossColHierarchyItemId, unColumnHierarchyCount);
					for (int i = 0; i < unColumnHierarchyCount && i < unColDepth; ++i)
					{
						IPbyAnsiPtr = CImportHelper.GetDataItemName(unCrossColHierarchyItemId[i]);
						if (IPbyAnsiPtr != IntPtr.Zero)
						{
							CHieItem cHieItem = new CHieItem(unCrossColHierarchyItemId[i], Marshal.PtrToStringAnsi(IPbyAnsiPtr));
							cGraphHeaderInfo.ColumnHierarchyName.Add(cHieItem);
						}
					}
				}

				// 集計項目表示方向
				CImportHelper.EArrangeSum eArrangeSum = CImportHelper.EArrangeSum.eSumColumnAndRow;
				// eSumRowAndColumn and its sentence form map to ND_ROW, and eSumColumnAndRow and
				// its sentence form map to ND_COL. When the native query fails, NumDirection keeps
				// its existing value.
				if (CImportHelper.hsmCrossGetSumItemViewArrange(ref eArrangeSum))
				{
					switch (eArrangeSum)
					{
					case CImportHelper.EArrangeSum.eSumRowAndColumn:
					case CImportHelper.EArrangeSum.eSentenceSumRowAndColumn:
						cGraphHeaderInfo.NumDirection = CCrossTableSpec.ENumDirection.ND_ROW;
						break;
					case CImportHelper.EArrangeSum.eSumColumnAndRow:
					case CImportHelper.EArrangeSum.eSentenceSumColumnAndRow:
						cGraphHeaderInfo.NumDirection = CCrossTableSpec.ENumDirection.ND_COL;
						break;
					}
				}
			}
			else if (eViewType == SCPartFile.EViewType.LIST)
			{
				uint unHierarchyCount = 0;
				cGraphHeaderInfo.RowHierarchyName.Clear();
				// List graphs record every hierarchy level, with no depth limit.
				unHierarchyCount = CImportHelper.ListGetHierarchy(null, unHierarchyCount);
				if (unHierarchyCount > 0)
				{
					uint[] unListHierarchyItemId = new uint[unHierarchyCount];
					unHierarchyCount = CImportHelper.ListGetHierarchy(unListHierarchyItemId, unHierarchyCount);
					for (int i = 0; i < unHierarchyCount; ++i)
					{
						IPbyAnsiPtr = CImportHelper.GetDataItemName(unListHierarchyItemId[i]);
						if (IPbyAnsiPtr != IntPtr.Zero)
						{
							CHieItem cHieItem = new CHieItem(unListHierarchyItemId[i], Marshal.PtrToStringAnsi(IPbyAnsiPtr));
							cGraphHeaderInfo.RowHierarchyName.Add(cHieItem);
						}
					}
				}

				eSumTable = CImportHelper.ESumTable.SUMTABLE_LIST;
				cGraphHeaderInfo.ViewType = SCPartFile.EViewType.LIST;

				// 対象データ
				if (CImportHelper.hsmGetTargetDataListString(eSumTable, out IPbyAnsiPtr, ref iScale, CImportHelper.ESeparateStr.HSM_SEPSTR_CRLF, CImportHelper.ESeparateStr.HSM_SEPSTR_BLANK, 0) == true)
				{
					if (IPbyAnsiPtr != IntPtr.Zero)
					{
						cGraphHeaderInfo.TargetName = Marshal.PtrToStringAnsi(IPbyAnsiPtr);
					}
				}
			}

			// タイトル情報取得
			GetTitleInfo(cGraphHeaderInfo.cTitle, eSumTable);

			// 単位部分文字列
			string strUnitName = string.Empty;
			if( CCommon.GetUsedUnitAdjustString(eSumTable, ref strUnitName, ref iScale) )
			{
				cGraphHeaderInfo.UnitName = strUnitName;
			}

			// チャートマネージャ生成
			if (eViewType == SCPartFile.EViewType.CROSS) {
				// The chart manager is created by force for the cross table (true) or the list
				// table (false), and its chart spec replaces m_cChartSpec. The matching accessor
				// singleton gets NullToZero set when the spec's NullHandling is NH_ZERO. That
				// setting stays on the singleton that WriteViewGraphData and WriteGraphListData
				// read from later.
				CChartMngrNoWindow cCChartMngrNoWindow = CChartMngrNoWindow.CreateInstanceByForce(true);
				m_cChartSpec = cCChartMngrNoWindow.GetCrossChartSpec();
				// グラフアクセサの調整
				CAccessorCross cAccessor = CAccessorCross.GetInstance();
				cAccessor.NullToZero = (m_cChartSpec.NullHandling == ENullHandling.NH_ZERO);
			}
			else
			{
				CChartMngrNoWindow cCChartMngrNoWindow = CChartMngrNoWindow.CreateInstanceByForce(false);
				m_cChartSpec = cCChartMngrNoWindow.GetListChartSpec();
				// グラフアクセサの調整
				CAccessorList cAccessor = CAccessorList.GetInstance();
				cAccessor.NullToZero = (m_cChartSpec.NullHandling == ENullHandling.NH_ZERO);
			}
			return true;
		}

		// ヘッダ情報取得
		bool GetHeaderInfo(SCPartFile.EViewType eViewType, uint unRowDepth, uint unColDepth, SCPartFile.EExpressGraphType eExpressGraphType, string TemplateComment)
		{
			// 共通ヘッダ情報取得
			GetCommonHeaderInfo(m_cCommonHeaderInfo, eViewType, eExpressGraphType, TemplateComment);
			// 共通ヘッダのサイズを計算して保存
			m_cCommonHeaderInfo.HeaderSize = m_cCommonHeaderInfo.GetHeaderSize();

			// クロスヘッダorリストヘッダorグラフヘッダ情報取得
			if (eExpressGraphType != SCPartFile.EExpressGraphType.NONE)
			{
				// A graph type other than NONE takes precedence: only the graph header is filled,
				// and the cross or list header stays as it was. HeaderSize, computed just above
				// from the filled common header, is the offset of the first section in
				// WriteHeaderPartFile.
				GetGraphHeaderInfo(eViewType, m_cGraphHeaderInfo, unRowDepth, unColDepth);
			}
			else if (eViewType == SCPartFile.EViewType.CROSS)
			{
				GetViewHeaderInfo(m_cViewHeaderInfo, unRowDepth, unColDepth);
			}
			else if (eViewType == SCPartFile.EViewType.LIST)
			{
				GetListHeaderInfo(m_cListHeaderInfo);
			}
			return true;
		}

		// パートファイル＆ヘッダ情報書き込み
		bool WriteHeaderPartFile(string PartFilePath, SCPartFile.EViewType eViewType, SCPartFile.EExpressGraphType eExpressGraphType)
		{
			// グラフ情報を先に取得しておく
			if(eExpressGraphType != SCPartFile.EExpressGraphType.NONE)
			{
				// The graph header's size is only known after serialization, so it is written once
				// to the scratch file at offset 0, and the returned length becomes its size. The
				// cross and list headers report their size directly. Only the section of the
				// chosen kind gets a size here; the other sizes keep their current values.
				m_cCommonHeaderInfo.GraphHeaderPos.Size = (int)m_cGraphHeaderInfo.Write(m_GraphTemporaryFilePath + '_', 0, m_cChartSpec);
			}
			else if (eViewType == SCPartFile.EViewType.CROSS)
			{
				m_cCommonHeaderInfo.ViewHeaderPos.Size = m_cViewHeaderInfo.GetHeaderSize();
			}
			else if (eViewType == SCPartFile.EViewType.LIST)
			{
				m_cCommonHeaderInfo.ListHeaderPos.Size = m_cListHeaderInfo.GetHeaderSize();
			}
			// Sections follow each other in the order view, list, graph, then data. Example:
			// HeaderSize 100, a list header of 250 bytes and the other sizes 0. The view header
			// then starts at 100, the list header at 100, the graph header at 350, and the data at
			// 350.
			m_cCommonHeaderInfo.ViewHeaderPos.StartPosition	= m_cCommonHeaderInfo.HeaderSize;
			m_cCommonHeaderInfo.ListHeaderPos.StartPosition	= m_cCommonHeaderInfo.ViewHeaderPos.StartPosition + m_cCommonHeaderInfo.ViewHeaderPos.Size;
			m_cCommonHeaderInfo.GraphHeaderPos.StartPosition= m_cCommonHeaderInfo.ListHeaderPos.StartPosition + m_cCommonHeaderInfo.ListHeaderPos.Size;			
			long lCrossStartPosition	= m_cCommonHeaderInfo.GraphHeaderPos.StartPosition + m_cCommonHeaderInfo.GraphHeaderPos.Size;
			
			// ファイル出力
			// 共通ヘッダ
			long lEndPosition = m_cCommonHeaderInfo.Write(PartFilePath, 0);

			// The common header, including the offsets computed above, is written first at
			// position 0, and its returned length is where the chosen section header goes. That
			// section header stores lCrossStartPosition as the data start. Its written size
			// therefore has to match the size used in the offset calculation.
			if(eExpressGraphType != SCPartFile.EExpressGraphType.NONE)
			{
				// グラフヘッダ
				m_cGraphHeaderInfo.DataStartPos = lCrossStartPosition;
				lEndPosition += m_cGraphHeaderInfo.Write(PartFilePath, lEndPosition, m_cChartSpec);
			}
			else if (eViewType == SCPartFile.EViewType.CROSS)
			{
				// クロスヘッダ
				m_cViewHeaderInfo.DataStartPos = lCrossStartPosition;
				lEndPosition += m_cViewHeaderInfo.Write(PartFilePath, lEndPosition);
			}
			else if (eViewType == SCPartFile.EViewType.LIST)
			{
				// リストヘッダ
				m_cListHeaderInfo.DataStartPosition.StartPosition = lCrossStartPosition;
				lEndPosition += m_cListHeaderInfo.Write(PartFilePath, lEndPosition);
			}

			// 集計データ（リストorクロス）
			// ファイルの書き込みシーク位置を変更
			using(FileStream fileStream = File.OpenWrite(PartFilePath))
			{
				// Appends the temporary data file at the end of the part file in chunks of up to
				// 32000 bytes, until as many bytes as the file length have been copied. The
				// slicing offsets recorded in WriteDataPartFile count from the start of this
				// temporary data.
				fileStream.Seek(0, SeekOrigin.End);
				using (FileStream tempStream = File.OpenRead(m_TemporaryFilePath))
				{
					int iTempFileSize = (int)tempStream.Length;
					int iLength = 0;
					int iWriteByte = 32000;
					byte[] byData = new byte[iWriteByte];
					while (iTempFileSize != iLength)
					{
						int iByte = iTempFileSize - iLength;
						if (iWriteByte < iByte)
						{
							iByte = iWriteByte;
						}
						tempStream.Read(byData, 0, iByte);
						fileStream.Write(byData, 0, iByte);
						iLength += iByte;
					}
				}
			}
			return true;
		}

		// パートファイルデータ書き込み
		bool WriteDataPartFile(SCPartFile.EViewType eViewType, SCPartFile.EExpressGraphType eExpressGraphType, uint unRowDepth, uint unColDepth, bool fUseDataSelector, uint unSelectorTargetBtnClsId, uint unPartsId)
		{
			// strTargetItemName, the button lists and the class ID are filled by
			// SCOutputCommon.GetSelectorItem when a data selector is used. Without a selector, the
			// lists stay empty and only the 'all' entry inserted later is processed.
			string			strTargetItemName = string.Empty;
			List<string>	strButtonItemList = new List<string>();
			List<uint>		unButtonIDList = new List<uint>();
			uint			unBtnClassId = 0;
			bool			bDataSelector = false;
			if (eViewType == SCPartFile.EViewType.LIST)
			{
				// リスト
				CSlicingInfo cSlicingInfo = new CSlicingInfo();
				cSlicingInfo.TargetItemName = strTargetItemName;

				CImportHelper.EViewMode eViewMode = CImportHelper.hsmGetViewMode(CImportHelper.ESumTable.SUMTABLE_LIST);

				// Prepares the selector. For a virtual button class, every button is selected with
				// eSelDataSelAll. Otherwise the selector's selections are cleared and the button
				// list is fetched again. The table is then recalculated so that the first pass
				// reflects the whole data.
				if (fUseDataSelector)
				{
					// データセレクタ設定
					SCOutputCommon.GetSelectorItem(CImportHelper.ESumTable.SUMTABLE_LIST, unSelectorTargetBtnClsId, unPartsId, out strTargetItemName, out unBtnClassId, out strButtonItemList, out unButtonIDList);

					// 仮想ボタンタイプ設定
					bDataSelector = IsVirtualButtonType(unSelectorTargetBtnClsId);
					if( bDataSelector )
					{
						foreach(uint unBtn in unButtonIDList)
						{
							CImportHelper.hsmSelectPartsBtn(CImportHelper.ESumTable.SUMTABLE_LIST, unBtnClassId, unPartsId, unBtn, CImportHelper.EBtnSelType.eSelDataSelAll);
						}
					}
					else
					{
						CImportHelper.hsmClearBtnSelectionsOfDataSelector(CImportHelper.ESumTable.SUMTABLE_LIST, unSelectorTargetBtnClsId);
						SCOutputCommon.GetSelectorItem(CImportHelper.ESumTable.SUMTABLE_LIST, unSelectorTargetBtnClsId, unPartsId, out strTargetItemName, out unBtnClassId, out strButtonItemList, out unButtonIDList);
					}
					// The recalculation depends on the view mode: sum-only mode reruns the
					// summation, and data-view mode refreshes the display data; other modes run
					// neither.
					if (eViewMode == CImportHelper.EViewMode.HSM_MODE_SUMVIEW)
					{
						// 集計専用モードの場合、集計の実行
						CImportHelper.ListExecuteSumProg(false);
					}
					else if (eViewMode == CImportHelper.EViewMode.HSM_MODE_DATAVIEW)
					{
						// データ表示モードの場合、表示専用データの更新
						CImportHelper.ListExecuteDataViewProg(false);
					}
				}

				// スライシング項目は最初に来る場合がある
				// GraphProc仕様では、最後に来る
				// 混乱を防ぐため、最初に"全て"が来るようにする
				strButtonItemList.Insert(0, "すべて");
				// Button ID 0 goes with the inserted 'all' label. This keeps both lists the same
				// length, with the unfiltered pass at index 0. Two selector buttons give three
				// passes: all, button 1, button 2.
				unButtonIDList.Insert(0, 0);

				long lStartPos = 0;
				for (int iLoop = 0; iLoop < strButtonItemList.Count; iLoop++)
				{
					// スライシング処理
					if (iLoop != 0)
					{
						// スライシング処理実行前に"全て"を選択すると当初の不具合が発生する
						// そこで、先に0番目のスライシング処理を行い、0番目の処理を飛ばして1番目の処理から順番に実行する
						if (bDataSelector)
						{
							// From the second pass on, only this pass's button is selected
							// (eSelDataSelOnly) and the table is recalculated before writing. Pass
							// 0 writes the state prepared before the loop.
							CImportHelper.hsmSelectPartsBtn(CImportHelper.ESumTable.SUMTABLE_LIST, unBtnClassId, unPartsId, unButtonIDList[iLoop], CImportHelper.EBtnSelType.eSelDataSelOnly);
						}
						else
						{
							CImportHelper.hsmSelectTheBtnOfDataSelector(CImportHelper.ESumTable.SUMTABLE_LIST, unSelectorTargetBtnClsId, unButtonIDList[iLoop], CImportHelper.EBtnSelType.eSelDataSelOnly);
						}
						if (eViewMode == CImportHelper.EViewMode.HSM_MODE_SUMVIEW)
						{
							// 集計専用モードの場合、集計の実行
							CImportHelper.ListExecuteSumProg(false);
						}
						else if (eViewMode == CImportHelper.EViewMode.HSM_MODE_DATAVIEW)
						{
							// データ表示モードの場合、表示専用データの更新
							CImportHelper.ListExecuteDataViewProg(false);
						}
					}
					long lEndPosition = 0;
					// Table output uses the data-list writer in data-list or detail-display mode
					// and the sum-table writer otherwise. Both return the written byte count,
					// which sets the end of this slice.
					if (eExpressGraphType == SCPartFile.EExpressGraphType.NONE)
					{
						int iLen = 0;
						if (m_cListHeaderInfo.ShowDataList || m_cListHeaderInfo.DetailDisplay)
						{
							//「データリスト」オプション選択 もしくは 「詳細表示オプション」選択の場合
							iLen = WriteListDataForDataList(m_TemporaryFilePath, lStartPos);
						}
						else
						{
							iLen = WriteListData(m_TemporaryFilePath, lStartPos);
						}
						lEndPosition = lStartPos + iLen;
					}
					else
					{
						uint unHierarchyCount = CImportHelper.ListGetHierarchyCount();
						// Graph output needs at least one list hierarchy level. With none, the
						// whole method returns false and WritePartFile reports ERR_OUTPUT.
						if (unHierarchyCount == 0)
						{
							return false;
						}
						//現在の階層
						uint[] unNowHierarchy = new uint[8];
						// unNowHierarchy holds up to eight 1-based positions, one per level, all
						// zero for the top node. cListIndexInfoList collects one entry per node
						// written.
						List<CListIndexInfo> cListIndexInfoList = new List<CListIndexInfo>();
						// 最上位に戻る
						for (int iTier = 0; iTier < unHierarchyCount - 1; ++iTier)
						{
							// Drills up as many times as the hierarchy count minus one, so the
							// recursion starts at the top level.
							CImportHelper.ListDrillUp();
						}
						using(FileStream fileStream = File.OpenWrite(m_TemporaryFilePath))
						{
							// The temporary file is reopened for each slice and positioned at
							// lStartPos. WriteGraphListData writes every drill-down node and
							// returns the position after the last one.
							fileStream.Seek(lStartPos, SeekOrigin.Begin);
							lStartPos = WriteGraphListData(fileStream, lStartPos, unNowHierarchy, unHierarchyCount, 1, cListIndexInfoList);

							// After the nodes, an index is appended: for each node its eight
							// hierarchy numbers, then its block start and size. lStartPos now
							// points at this index, so the slice range recorded below covers the
							// index rather than the node data.
							foreach (CListIndexInfo cListIndexInfo in cListIndexInfoList)
							{
								// 階層番号
								foreach (uint unHierarchyIndex in cListIndexInfo.HierarchyIndex)
								{
									SCPartFile.WriteBinary(fileStream, BitConverter.GetBytes(unHierarchyIndex));
								}
								// 階層位置情報
								SCPartFile.WriteBinary(fileStream, BitConverter.GetBytes(cListIndexInfo.LinearPosition.StartPosition));
								SCPartFile.WriteBinary(fileStream, BitConverter.GetBytes(cListIndexInfo.LinearPosition.Size));
							}
							lEndPosition = fileStream.Seek(0, SeekOrigin.Current);
						}
					}
					// スライシング情報記録
					cSlicingInfo.SlicingItemNameList.Add(strButtonItemList[iLoop]);
					// Each slice records its label and the byte range from lStartPos up to
					// lEndPosition; the next slice starts right after it.
					cSlicingInfo.SlicingPositionList.Add(new CLinearPosition(lStartPos, (int)(lEndPosition - lStartPos)));
					lStartPos = lEndPosition;
				}
				// The slicing info goes to the list header for tables and to the graph header for
				// graphs.
				if (eExpressGraphType == SCPartFile.EExpressGraphType.NONE)
				{
					m_cListHeaderInfo.SlicingInfo = cSlicingInfo;
				}
				else
				{
					m_cGraphHeaderInfo.SlicingInfo = cSlicingInfo;
				}
			}
			else
			{
				//クロス
				// グラフフラグならWriteViewDataを入れ替え
				if (eExpressGraphType == SCPartFile.EExpressGraphType.NONE)
				{
					// The writer delegate must be set before MoveColumnHierarchy runs, because
					// every drill-down node is written through it.
					m_dWriteViewDataMethod = new dWriteViewData(WriteViewData);
				}
				else
				{
					m_dWriteViewDataMethod = new dWriteViewData(WriteViewGraphData);
				}
				if (fUseDataSelector)
				{
					// データセレクタ設定
					SCOutputCommon.GetSelectorItem(CImportHelper.ESumTable.SUMTABLE_CROSS, unSelectorTargetBtnClsId, unPartsId, out strTargetItemName, out unBtnClassId, out strButtonItemList, out unButtonIDList);

					// 仮想ボタンタイプ設定
					bDataSelector = IsVirtualButtonType(unSelectorTargetBtnClsId);
					if (bDataSelector)
					{
						foreach (uint unBtn in unButtonIDList)
						{
							CImportHelper.hsmSelectPartsBtn(CImportHelper.ESumTable.SUMTABLE_CROSS, unBtnClassId, unPartsId, unBtn, CImportHelper.EBtnSelType.eSelDataSelAll);
						}
					}
					else
					{
						CImportHelper.hsmClearBtnSelectionsOfDataSelector(CImportHelper.ESumTable.SUMTABLE_CROSS, unSelectorTargetBtnClsId);
						SCOutputCommon.GetSelectorItem(CImportHelper.ESumTable.SUMTABLE_CROSS, unSelectorTargetBtnClsId, unPartsId, out strTargetItemName, out unBtnClassId, out strButtonItemList, out unButtonIDList);
					}
					// Cross tables are recalculated with CrossExecuteSumProg whatever the view
					// mode.
					CImportHelper.CrossExecuteSumProg(false);
				}
				// スライシング項目は最初に来る場合がある
				// GraphProc仕様では、最後に来る
				// 混乱を防ぐため、最初に"全て"が来るようにする
				strButtonItemList.Insert(0, "すべて");
				unButtonIDList.Insert(0, 0);

				// Deepest level index to visit in each direction: the hierarchy count minus one,
				// lowered to the depth minus one. With three row levels and unRowDepth 2, unMaxRow
				// is 1, so levels 0 and 1 are written. The subtraction is unsigned, so a count or
				// depth of 0 yields uint.MaxValue.
				uint unMaxRow = CImportHelper.CrossGetRowHierarchy(null, 0) - 1;
				if (unRowDepth - 1 < unMaxRow) {
					unMaxRow = unRowDepth - 1;
				}
				uint unMaxCol = CImportHelper.CrossGetColumnHierarchy(null, 0) - 1;
				if (unColDepth - 1 < unMaxCol) {
					unMaxCol = unColDepth - 1;
				}
				CSlicingInfo cSlicingInfo = new CSlicingInfo();
				cSlicingInfo.TargetItemName = strTargetItemName;
				// One stream stays open for all slices, and each slice's node blocks and index
				// table follow each other in the temporary file.
				using (FileStream fileStream = File.OpenWrite(m_TemporaryFilePath))
				{
					// 集計データ
					long lStartPos = 0;
					long lEndPosition = 0;
					for (int iLoop = 0; iLoop < strButtonItemList.Count; iLoop++)
					{
						// スライシング処理
						if (iLoop != 0)
						{
							// スライシング処理実行前に"全て"を選択すると当初の不具合が発生する
							// そこで、先に0番目のスライシング処理を行い、0番目の処理を飛ばして1番目の処理から順番に実行する
							if (bDataSelector)
							{
								CImportHelper.hsmSelectPartsBtn(CImportHelper.ESumTable.SUMTABLE_CROSS, unBtnClassId, unPartsId, unButtonIDList[iLoop], CImportHelper.EBtnSelType.eSelDataSelOnly);
							}
							else
							{
								CImportHelper.hsmSelectTheBtnOfDataSelector(CImportHelper.ESumTable.SUMTABLE_CROSS, unSelectorTargetBtnClsId, unButtonIDList[iLoop], CImportHelper.EBtnSelType.eSelDataSelOnly);
							}
							CImportHelper.CrossExecuteSumProg(false);
						}
						// 現在の階層
						uint[] unNowRow = new uint[8];
						// New all-zero code arrays for each slice make MoveColumnHierarchy start
						// at the home position. The eight slots per direction are the level codes
						// copied into every index entry.
						uint[] unNowCol = new uint[8];
						List<CViewIndexInfo> cViewIndexInfoList = new List<CViewIndexInfo>();
						// Writes every reachable row/column node of this slice and returns the
						// position after the last block, where this slice's index table begins.
						long lIndexStartPosition = MoveColumnHierarchy(fileStream, unNowRow, unNowCol, lStartPos, unMaxRow, unMaxCol, 0, 0, cViewIndexInfoList);

						// One index entry per node: the eight row codes and the eight column codes
						// as 4-byte ints, followed by the block start and size.
						foreach (CViewIndexInfo cViewIndexInfo in cViewIndexInfoList)
						{
							// 行階層番号
                            foreach (int unRowIndex in cViewIndexInfo.RowIndex)
							{
								SCPartFile.WriteBinary(fileStream, BitConverter.GetBytes(unRowIndex));
							}
							// 列階層番号
                            foreach (int unColIndex in cViewIndexInfo.ColumnIndex)
							{
								SCPartFile.WriteBinary(fileStream, BitConverter.GetBytes(unColIndex));
							}
							// 階層位置情報
							SCPartFile.WriteBinary(fileStream, BitConverter.GetBytes(cViewIndexInfo.LinearPosition.StartPosition));
							SCPartFile.WriteBinary(fileStream, BitConverter.GetBytes(cViewIndexInfo.LinearPosition.Size));
						}

						lEndPosition = fileStream.Seek(0, SeekOrigin.Current);
						// スライシング情報記録（階層位置情報の位置）
						cSlicingInfo.SlicingItemNameList.Add(strButtonItemList[iLoop]);
						// As in the list graph branch, the recorded slice range covers only the
						// index table; the blocks it points to come before it.
						cSlicingInfo.SlicingPositionList.Add(new CLinearPosition(lIndexStartPosition, (int)(lEndPosition - lIndexStartPosition)));
						lStartPos = lEndPosition;
					}
				}
				if (eExpressGraphType == SCPartFile.EExpressGraphType.NONE)
				{
					m_cViewHeaderInfo.SlicingInfo = cSlicingInfo;
				}
				else
				{
					m_cGraphHeaderInfo.SlicingInfo = cSlicingInfo;
				}
			}
			return true;
		}

		// 仮想ボタンタイプの判別
		bool IsVirtualButtonType(uint unBtnClsId)
		{
			// Unknown, string, date, time and digit item types count as non-virtual; every other
			// type counts as virtual. In WriteDataPartFile, virtual classes are driven through
			// hsmSelectPartsBtn, and the rest through the selector calls.
			bool fRet = false;
			switch (CImportHelper.GetDataItemType(unBtnClsId))
			{
			// 実在の項目 (文字列・日付・時刻・数値) と、それ以外の仮想項目 (仮想・日付/時刻の分解)
			case CImportHelper.EDataItemType.HSM_ITMTYP_UNKNOWN:
			case CImportHelper.EDataItemType.HSM_ITMTYP_STRING:
			case CImportHelper.EDataItemType.HSM_ITMTYP_DATE:
			case CImportHelper.EDataItemType.HSM_ITMTYP_TIME:
			case CImportHelper.EDataItemType.HSM_ITMTYP_DIGIT:
				fRet = false;
				break;
			default:
				fRet = true;
				break;
			}
			return fRet;
		}

		// リスト集計値書き込み
		int WriteListData( string FilePath, long lStartPos)
		{
			// Builds the tab-separated rows of the list table, plus per-cell metadata, into
			// FilePath with '_' appended. It stores the result in m_cListData and lets
			// CListData.Write place it at lStartPos. The returned int is the byte count the caller
			// uses as the slice length.
			CListData cListData = new CListData();

			uint unColumnCount = 0;
			CImportHelper.ListGetDisplayItemsCount(ref unColumnCount);

			// リスト集計表示状態
			Dictionary<int, bool> dicListTableTotalVisible = new Dictionary<int, bool>();
			// Keys are 0-based column indexes, while the native flag is read with the 1-based
			// column number: key 0 holds the flag of column 1.
			for (uint i = 1; i < unColumnCount + 1; i++)
			{
				dicListTableTotalVisible.Add((int)i - 1, CImportHelper.ListGetFlagDisplayTotal(i));
			}

			// リスト総計行情報取得
			// totalrowを全検索し、総計表示状態調査
			// 総計行リスト
			uint unRowCount = 0;
			CImportHelper.ListGetDisplayRowCount(ref unRowCount);
			// Row indexes of total rows; a row found here is fetched as a total when its column's
			// visibility allows.
			List<uint> cListRowTotalList = SCOutputCommon.GetRowTotalList();

			// 詳細表示用総計項目状態
			// リスト階層
			uint unHierarchyCount = CImportHelper.ListGetHierarchyCount();
			uint[] unHierarchyList = new uint[unHierarchyCount];
			List<uint> cListHierarchyList = new List<uint>();
			if (0 < CImportHelper.ListGetHierarchy(unHierarchyList, unHierarchyCount))
			{
				cListHierarchyList.AddRange(unHierarchyList);
			}
			List<uint> cListDisitalItemList = new List<uint>();
			// Item IDs in display order. IndexOf on this list turns an item ID into its column
			// index, or -1 when the item is not displayed.
			for (uint i = 0; i < unColumnCount; i++)
			{
				CImportHelper.EItemAtrb eItemAttribute = 0;
				uint unItemId = uint.MaxValue;
				CImportHelper.ListGetColItemId(i, ref unItemId, ref eItemAttribute);
				cListDisitalItemList.Add(unItemId);
			}
			Dictionary<int, bool> dicListDetailTotalVisible = new Dictionary<int, bool>();
			// For each hierarchy level except the deepest, if its item is a displayed column, that
			// column index maps to the level's total flag (levels numbered from 1). With three
			// levels whose first two items are shown in columns 0 and 2, those columns get the
			// flags of levels 1 and 2.
			for (uint i = 0; i + 1 < unHierarchyCount; i++)
			{
				if(cListDisitalItemList.Contains(cListHierarchyList[(int)i]))
				{
					dicListDetailTotalVisible.Add(cListDisitalItemList.IndexOf(cListHierarchyList[(int)i]), CImportHelper.ListGetFlagDisplayTotal(i + 1));
				}
			}

			// 参照データ照合用の情報取得
			uint unReferTargetBtnClsId = CImportHelper.hsmGetRefTargetItem(CImportHelper.ESumTable.SUMTABLE_LIST);
			// Column of the reference target item, or -1 when it is not displayed. It is
			// recomputed for each button cell below, so ReferTargetColumnNo ends up holding the
			// value from the last button cell with an ID, or this one when there was none.
			int referTargetColumn = cListDisitalItemList.IndexOf(unReferTargetBtnClsId);
			// The two join positions of the reference item are mapped through the ToPosition
			// extension.
			SCPartFile.EPosition ePosition1 = ((int)CImportHelper.hsmGetJointPosRefItem(CImportHelper.ESumTable.SUMTABLE_LIST, 0)).ToPosition();
			SCPartFile.EPosition ePosition2 = ((int)CImportHelper.hsmGetJointPosRefItem(CImportHelper.ESumTable.SUMTABLE_LIST, 1)).ToPosition();

			// ボタン項目情報の取得
			List<Dictionary<uint, string>> colIDTable = new List<Dictionary<uint, string>>();		// リスト行（npos） 列（ボタンアイテム）
			// One dictionary per column, mapping a button ID to the first display text seen for
			// it.
			for (int iLoop = 0; iLoop < unColumnCount; iLoop++ )
			{
				colIDTable.Add(new Dictionary<uint, string>());
			}

			// 参照データ表示情報の取得
			Dictionary<uint, string> referTable = new Dictionary<uint, string>();					// リスト（nom）参照ID

			// ボタン項目別参照データ表示情報
			List<Dictionary<uint, string>> manyReferTable = new List<Dictionary<uint, string>>();	// リスト行（nom）列

			// ボタン項目照合用の情報取得
			List<SCPartFile.EPosition> cManyReferPosition1 = new List<SCPartFile.EPosition>();
			List<SCPartFile.EPosition> cManyReferPosition2 = new List<SCPartFile.EPosition>();
			// The per-column lists get an entry for every column so they can be indexed by column
			// number. Non-button columns receive an empty dictionary and TOP positions as
			// placeholders.
			for (int iLoop = 0; iLoop < unColumnCount; iLoop++)
			{
				if( m_cListHeaderInfo.ListItemFormatList[iLoop].ItemAttr == SCPartFile.EItemAttr.BUTTON)
				{
                    manyReferTable.Add(new Dictionary<uint, string>());
					unReferTargetBtnClsId = CImportHelper.hsmGetListManyRefBtnClsId((uint)iLoop);
					cManyReferPosition1.Add((SCPartFile.EPosition)CImportHelper.hsmGetJointPosManyRefItem(CImportHelper.ESumTable.SUMTABLE_LIST, 0, unReferTargetBtnClsId));
					cManyReferPosition2.Add((SCPartFile.EPosition)CImportHelper.hsmGetJointPosManyRefItem( CImportHelper.ESumTable.SUMTABLE_LIST, 1, unReferTargetBtnClsId));
				}
				else
				{
					// dummy
                    manyReferTable.Add(new Dictionary<uint, string>());
					cManyReferPosition1.Add(SCPartFile.EPosition.TOP);
					cManyReferPosition2.Add(SCPartFile.EPosition.TOP);
				}
			}

			// rowCondition maps a 1-based row to its condition number. cellCondition maps a
			// 1-based column to a map from 1-based row to condition. minusInfo maps a 1-based
			// column to the rows whose text is red.
			Dictionary<int, int> rowCondition = new Dictionary<int, int>();
			Dictionary<int, Dictionary<int, int>> cellCondition = new Dictionary<int, Dictionary<int, int>>();
			Dictionary<int,List<int>> minusInfo = new Dictionary<int, List<int>>();
			CImportHelper.EPatList ePatTotalPosition = CImportHelper.ListGetTotalPosition();

			// 改ページ情報の取得
			List<long> lPageBreakList = new List<long>();
			// ファイルオフセット位置
			long lOffset = 0;
			// 集計データ
			StringBuilder sbListData = new StringBuilder();

			StringBuilder stringBuilder = new StringBuilder();

			// Rows are written with one WriteBinary call each. lPageBreakList gets the running
			// offset before every row plus the final offset, so n rows give n+1 entries. If
			// WriteBinary returns 10 and 12 for two rows, the list is 0, 10, 22.
			using (FileStream fileStream = File.Create(FilePath + '_'))
			{
				// 集計データ作成
				string strData;
				CImportHelper.ELinesType lt = CImportHelper.ELinesType.HSM_ELINETYPE_NORMAL;
				for (uint row = 0; row < unRowCount; row++)
				{
					lPageBreakList.Add(lOffset);

					sbListData.Length = 0;

					// 行方向繰り返し
					bool fHitCondition = false;
					uint unConditionTableId = 0;
					// A row-level conditional hit is recorded for the whole row and suppresses the
					// per-cell condition check for that row.
					if (CImportHelper.ListGetHitConditionalFormatForRow(row, ref unConditionTableId))
					{
						fHitCondition = true;
						rowCondition.Add((int)row + 1, (int)unConditionTableId);
					}
					// totalFlg marks total rows; together with the total pattern it decides below
					// whether button cells show their ID or their text.
					bool totalFlg = cListRowTotalList.Contains(row);
					int referrow = (int)row + 1;

					for (uint col = 0; col < unColumnCount; col++)
					{
						// 改行コードの付加(最後の列以外)
						if (col != 0)
						{
							sbListData.Append('\t');
						}
						bool bIsVisible = true;

						// Detail total visibility overrides the default only for hierarchy
						// columns, and only when totals use the regular pattern.
						if (dicListDetailTotalVisible.ContainsKey((int)col) && CImportHelper.EPatList.HSM_PATLIST_REGULAR == ePatTotalPosition)
						{
							bIsVisible = dicListDetailTotalVisible[(int)col];
						}
						int listColumn = (int)col + 1;

                        // 列ごとに文字列取得
                        CImportHelper.EHorizontalAlign eHALign = CImportHelper.EHorizontalAlign.HSM_HALIGN_LEFT;
						Color rgb = Color.White;

						// The cell counts as a total only when the row is a total and the column's
						// total is visible. When the fetch fails nothing is appended, leaving an
						// empty cell between the tabs.
						if (SCOutputCommon.ListGetColDataStringAndColor(row, col, totalFlg && bIsVisible, true, out strData, ref eHALign, ref rgb, ref lt))
						{
							if (m_cListHeaderInfo.ListItemFormatList[(int)col].ItemAttr == SCPartFile.EItemAttr.BUTTON)
							{
								uint buttonId = 0;
								// Button cells whose button ID cannot be read are written as their
								// text.
								if (CImportHelper.ListGetButtonID(row, col, ref buttonId))
								{
                                    unReferTargetBtnClsId = CImportHelper.hsmGetListManyRefBtnClsId(col);
									referTargetColumn = cListDisitalItemList.IndexOf(unReferTargetBtnClsId);

									// ボタン項目情報の取得
									if (!colIDTable[(int)col].ContainsKey(buttonId))
									{
										// The first text wins for each button ID; later rows with
										// the same ID do not overwrite it.
										colIDTable[(int)col].Add(buttonId, strData);
									}
									// Reference strings are collected once per button ID under all
									// of these conditions: the cell is in the reference target
									// column, its text is non-empty, it is not in a total row
									// unless totals use the regular pattern, and it is not on the
									// grand total line. Each entry is 'ref1<tab>ref2', with a side
									// left empty when missing, or an empty string when the
									// reference lookup fails.
									if (referTargetColumn == col && strData != string.Empty)
									{
										if( !totalFlg || CImportHelper.EPatList.HSM_PATLIST_REGULAR == ePatTotalPosition)
										{
											if (lt != CImportHelper.ELinesType.HSM_ELINETYPE_TOTALALL)
											{
												// 参照データ表示情報
												if (!referTable.ContainsKey(buttonId))
												{
													stringBuilder.Clear();
													string strReferStr1, strReferStr2;
													if (SCOutputCommon.ListGetColRefDataString(row, col, out strReferStr1, out strReferStr2))
													{
														if (!string.IsNullOrEmpty(strReferStr1))
														{
															stringBuilder.Append(strReferStr1);
														}
														stringBuilder.Append('\t');
														if (!string.IsNullOrEmpty(strReferStr2))
														{
															stringBuilder.Append(strReferStr2);
														}
													}
													referTable.Add(buttonId, stringBuilder.ToString());
												}
												// ボタン項目別参照データ表示情報
												if (!manyReferTable[(int)col].ContainsKey(buttonId))
												{
													stringBuilder.Clear();
													string strReferStr1, strReferStr2;
													if (SCOutputCommon.ListGetColRefDataString(row, col, out strReferStr1, out strReferStr2))
													{
														if (!string.IsNullOrEmpty(strReferStr1))
														{
															stringBuilder.Append(strReferStr1);
														}
														stringBuilder.Append('\t');
														if (!string.IsNullOrEmpty(strReferStr2))
														{
															stringBuilder.Append(strReferStr2);
														}
													}
													manyReferTable[(int)col].Add(buttonId, stringBuilder.ToString());
												}
											}
										}
									}

									// 行毎に挟まれるボタン項目に何を加えるのか
									// 参照フラグ＋buttonIDが含まれないので以下を加える
									if (!totalFlg || CImportHelper.EPatList.HSM_PATLIST_REGULAR == ePatTotalPosition || string.IsNullOrEmpty(strData))
									{
										// In the row text, a button cell becomes its ID padded
										// with one space on each side (ID 42 gives ' 42 '). The
										// exception is a total row in the non-regular pattern with
										// non-empty text, which keeps the text. The display text
										// stays available in ColumnIDTable under that ID.
										sbListData.Append(" " + buttonId.ToString() + " ");
									}
									else
									{
										sbListData.Append(strData);
									}
								}
								else
								{
									sbListData.Append(strData);
								}
							}
							else
							{
								sbListData.Append(strData);
								// Cell conditions are checked only when the row itself had no hit.
								// Keys are the 1-based column, then the 1-based row, and a later
								// hit for the same cell replaces the earlier number.
								if (!fHitCondition && CImportHelper.ListGetHitConditionalFormatForSumValueCell(row, col, ref unConditionTableId))
								{
									if (!cellCondition.ContainsKey(listColumn))
									{
										cellCondition.Add(listColumn, new Dictionary<int, int>());
									}
									if (!cellCondition[listColumn].ContainsKey(referrow))
									{
										cellCondition[listColumn].Add(referrow, (int)unConditionTableId);
									}
									else
									{
										cellCondition[listColumn][referrow] = (int)unConditionTableId;
									}
								}

								// Red text marks a cell in minusInfo, keyed by 1-based column with
								// a list of 1-based rows; each row is listed once per column.
								if (rgb.ToArgb() == Color.Red.ToArgb())
								{
									if (!minusInfo.ContainsKey(listColumn))
									{
										minusInfo.Add(listColumn, new List<int>());
									}
									if (!minusInfo[listColumn].Contains(referrow))
									{
										minusInfo[listColumn].Add(referrow);
									}
								}
							}
						}
					}
					// 改行コードの付加
					lOffset += SCPartFile.WriteBinary(fileStream, sbListData.ToString());
				}
				lPageBreakList.Add(lOffset);
			}

			// リスト集計表に記録
			cListData.ColumnIDTable = colIDTable;
			cListData.ReferTable = referTable;
			cListData.ReferTargetColumnNo = referTargetColumn;
			cListData.ReferPosition1 = ePosition1;
			cListData.ReferPosition2 = ePosition2;
			cListData.ManyReferPosition1 = cManyReferPosition1;
			cListData.ManyReferPosition2 = cManyReferPosition2;
			cListData.ManyReferTable = manyReferTable;

			// TotalPosition is TOP for the regular total pattern and BOTTOM otherwise. The grand
			// total row number is 1 or the last row, chosen by the same rule applied to the grand
			// total position.
			cListData.TotalPosition = CImportHelper.ListGetTotalPosition() == CImportHelper.EPatList.HSM_PATLIST_REGULAR
									? SCPartFile.ETotalPosition.TOP : SCPartFile.ETotalPosition.BOTTOM;
			cListData.TotalSumVisible = CImportHelper.ListGetFlagShowAllTotal();
			cListData.TotalSumRowNo = CImportHelper.ListGetAllTotalPosition() == CImportHelper.EPatList.HSM_PATLIST_REGULAR ? 1 : (int)unRowCount;
			cListData.RowCount = (int)unRowCount;
			cListData.TotalRowNoList = SCOutputCommon.GetTotalRowNoList();
			cListData.TotalRowVisibleList = dicListTableTotalVisible;
			cListData.RowCondition = rowCondition;
			cListData.CellCondition = cellCondition;
			cListData.MinusInfo = minusInfo;

			IntPtr IPbyAnsiPtr = IntPtr.Zero;
			int iScale = 0;
			if (CImportHelper.hsmGetTargetDataListString(CImportHelper.ESumTable.SUMTABLE_LIST, out IPbyAnsiPtr, ref iScale, CImportHelper.ESeparateStr.HSM_SEPSTR_CRLF, CImportHelper.ESeparateStr.HSM_SEPSTR_BLANK, 0) == true)
			{
				if (IPbyAnsiPtr != IntPtr.Zero)
				{
					cListData.TargetData = Marshal.PtrToStringAnsi(IPbyAnsiPtr);
				}
			}

			// Kept for GetListData; the next slice's call replaces it.
			m_cListData = cListData;

			return cListData.Write( FilePath, lStartPos, lPageBreakList );
		}

		// リスト集計値書き込み（データリスト表示用）
		int WriteListDataForDataList(string FilePath, long lStartPos)
		{
			// 「詳細表示」設定が無効の場合は表示状態を展開にして集計データ取得
			if (m_cListHeaderInfo.DetailDisplay && CImportHelper.ListGetFlagEnableExpandView())
			{
				// Expands all cells, before the row count is read, when detail display is selected
				// and expand view is enabled.
				CImportHelper.ListExpandAllCells(true);
			}

			CListData cListData = new CListData();

			// リスト表示行取得
			uint unDisplayRowCount = 0;
			CImportHelper.ListGetDisplayRowCount(ref unDisplayRowCount);
			
			uint unColumnCount = 0;
			CImportHelper.ListGetDisplayItemsCount(ref unColumnCount);

			// 総計行リスト
			List<uint> rowTotalList = SCOutputCommon.GetRowTotalList();

			// ボタン項目ID
			List<uint> colIDTable = new List<uint>();
			// Here colIDTable is a plain list of item IDs per display column, used to find
			// reference target columns with IndexOf.
			for (uint i = 0; i < unColumnCount; i++)
			{
				CImportHelper.EItemAtrb eItemAttribute = 0;
				uint unItemId = uint.MaxValue;
				CImportHelper.ListGetColItemId(i, ref unItemId, ref eItemAttribute);
				colIDTable.Add(unItemId);
			}

			// 参照データ照合用の情報取得
			uint unReferTargetBtnClsId;		// 参照対象ボタン分類ID
			unReferTargetBtnClsId = CImportHelper.hsmGetRefTargetItem(CImportHelper.ESumTable.SUMTABLE_LIST);
			int iBtnPos = colIDTable.IndexOf(unReferTargetBtnClsId);

			// 総計出現位置
			CImportHelper.EPatList ePatTotalPosition = CImportHelper.ListGetTotalPosition();

			// 表示方向指定
			CImportHelper.EHorizontalAlign eHALign = CImportHelper.EHorizontalAlign.HSM_HALIGN_LEFT;
			// Alignment, line type and color are passed by ref to every cell fetch and are not
			// reset between cells.
			CImportHelper.ELinesType lt = CImportHelper.ELinesType.HSM_ELINETYPE_NORMAL;
			Color rgb = Color.White;

			// 改ページ情報の取得
			List<long> lPageBreakList = new List<long>();
			// ファイルオフセット位置
			long lOffset = 0;

			//マイナス情報格納変数
			Dictionary<int, List<int>> minusInfo = new Dictionary<int, List<int>>();

			using (FileStream fileStream = File.Create(FilePath + '_'))
			{
				// Each row is written with one WriteBinary call, and the page break offsets follow
				// the same n+1 rule as in WriteListData.
				for (uint unRow = 0; unRow < unDisplayRowCount; ++unRow)
				{
					int listRow = (int)unRow + 1;

					// 改ページ情報の記録
					lPageBreakList.Add(lOffset);

					StringBuilder sbListData = new StringBuilder();
					bool totalFlg = rowTotalList.Contains(unRow);

					for (uint unCol = 0; unCol < unColumnCount; ++unCol)
					{
						// 改行コードの付加(最後の列以外)
						if (unCol != 0)
						{
							sbListData.Append('\t');
						}

						int listColumn = (int)unCol + 1;

						// 処理対象データ文字列の取得
						string strData;
						// A failed fetch writes an empty cell, and no reference or color handling
						// is done for it.
						if (!SCOutputCommon.ListGetColDataStringAndColor(unRow, unCol, totalFlg, true, out strData, ref eHALign, ref rgb, ref lt))
						{
							strData = string.Empty;
						}
						else
						{
							// 区切り文字
							unReferTargetBtnClsId = CImportHelper.hsmGetListManyRefBtnClsId(unCol);
							// The reference target column and the join positions are looked up for
							// each cell from the many-reference class of this column.
							int iTargetPos = colIDTable.IndexOf(unReferTargetBtnClsId);
							CImportHelper.EJoinRefItem eJointPosition1 = CImportHelper.hsmGetJointPosManyRefItem(CImportHelper.ESumTable.SUMTABLE_LIST, 0, unReferTargetBtnClsId);
							CImportHelper.EJoinRefItem eJointPosition2 = CImportHelper.hsmGetJointPosManyRefItem(CImportHelper.ESumTable.SUMTABLE_LIST, 1, unReferTargetBtnClsId);

							// 総計行で上のセルと同じデータの場合は空欄にする
							if (CImportHelper.ListIsSameDataOverheadCell(unRow, unCol) && CImportHelper.EPatList.HSM_PATLIST_REGULAR == ePatTotalPosition
								&& totalFlg)
							{
								// In total rows of the regular pattern, a value that repeats the
								// cell above is blanked.
								strData = string.Empty;
							}

							// 分類列のところに参照がある場合の参照と表示値の合成
							if (iTargetPos == unCol && strData != string.Empty)
							{
								// Reference text is merged into the displayed value through
								// GetReferAddString with the column's join positions, under the
								// same total-row and grand-total conditions as in WriteListData.
								// CRLF inside the result becomes <br>.
								if (!totalFlg || CImportHelper.EPatList.HSM_PATLIST_REGULAR == ePatTotalPosition)
								{
									if (lt != CImportHelper.ELinesType.HSM_ELINETYPE_TOTALALL)
									{
										// 参照データ文字列取得
										string strReferStr1, strReferStr2;
										if (SCOutputCommon.ListGetColRefDataString(unRow, unCol, out strReferStr1, out strReferStr2))
										{
											strData = SCOutputCommon.GetReferAddString(strData, strReferStr1, strReferStr2, eJointPosition1, eJointPosition2);

											// 参照文字列中の改行コードをHTML用改行ｺｰﾄﾞ<br>に置換
											strData = strData.Replace("\r\n", "<br>");
										}
									}
								}
							}

							// Unlike WriteListData, minusInfo here is keyed by 1-based row, with a
							// list of 1-based columns.
							if (rgb.ToArgb() == Color.Red.ToArgb())
							{
								if (!minusInfo.ContainsKey(listRow))
								{
									minusInfo.Add(listRow, new List<int>());
								}
								if (!minusInfo[listRow].Contains(listColumn))
								{
									minusInfo[listRow].Add(listColumn);
								}
							}
						}
						// データ文字列出力
						sbListData.Append(strData);
					}

					// 行数データ文字列出力
					lOffset += SCPartFile.WriteBinary(fileStream, sbListData.ToString());
				}
				// 改ページ情報の記録
				lPageBreakList.Add(lOffset);
			}

			// リスト集計表に記録
			cListData.ColumnIDTable = new List<Dictionary<uint, string>>();
			// Data-list output carries no button or reference tables: they are left empty, the
			// reference column is -1, and no conditional formats are recorded.
			cListData.ReferTable = new Dictionary<uint, string>();
			cListData.ReferTargetColumnNo = -1;
			cListData.TotalPosition = SCPartFile.ETotalPosition.BOTTOM;	// どちらにせよ最下部なので固定
			// In data-list mode the grand total is hidden; in detail display it follows the native
			// flag.
			cListData.TotalSumVisible = m_cListHeaderInfo.ShowDataList ? false : CImportHelper.ListGetFlagShowAllTotal();
			cListData.TotalSumRowNo = CImportHelper.ListGetAllTotalPosition() == CImportHelper.EPatList.HSM_PATLIST_REGULAR ? 1 : (int)unDisplayRowCount;
			cListData.RowCount = (int)unDisplayRowCount;
			cListData.TotalRowNoList = SCOutputCommon.GetTotalRowNoList();
			cListData.RowCondition = new Dictionary<int, int>();
			cListData.CellCondition = new Dictionary<int, Dictionary<int, int>>();
			cListData.MinusInfo = minusInfo;

			IntPtr IPbyAnsiPtr = IntPtr.Zero;
			int iScale = 0;
			if (CImportHelper.hsmGetTargetDataListString(CImportHelper.ESumTable.SUMTABLE_LIST, out IPbyAnsiPtr, ref iScale, CImportHelper.ESeparateStr.HSM_SEPSTR_CRLF, CImportHelper.ESeparateStr.HSM_SEPSTR_BLANK, 0) == true)
			{
				if (IPbyAnsiPtr != IntPtr.Zero)
				{
					cListData.TargetData = Marshal.PtrToStringAnsi(IPbyAnsiPtr);
				}
			}

			m_cListData = cListData;
			return cListData.Write(FilePath, lStartPos, lPageBreakList);
		}

		// リストグラフ集計値書き込み
		long WriteGraphListData(FileStream cFileStream, long lStartPos, uint[] punHierarchyNo, uint unHierarchyCount, uint unNowHierarchy, List<CListIndexInfo> ListIndexInfo)
		{
			// Marks the list accessor dirty with DF_IDS before reading. It then copies the titles,
			// the numeric item definitions and each record's name, values, value strings and
			// rankings into one graph data block written at lStartPos.
			CAccessorList cAccessor = CAccessorList.GetInstance();
			cAccessor.SetDirty(CAccessorList.EDirtyFlag.DF_IDS);

			CListGraphData cListGraphData = new CListGraphData();
			cListGraphData.MainTitle = cAccessor.AutoMainTitle;
			cListGraphData.SubTitle = cAccessor.AutoSubTitle;
			cListGraphData.NumericDataItem = cAccessor.NumDataItems;
			List<CListTableRecord> listRecords = cAccessor.Records;
			foreach (CListTableRecord cListTableRecord in listRecords)
			{
				cListGraphData.ItemNameList.Add(cListTableRecord.DataUnit);
				cListGraphData.NumericData.Add(cListTableRecord.NumDataValues);
				cListGraphData.NumericStringData.Add(cListTableRecord.StrDataValues);
				cListGraphData.RankingsData.Add(cListTableRecord.Rankings);
			}
			cListGraphData.RankingEnabled = cAccessor.RankingEnabled;
			long lEndPosition = cListGraphData.Write(cFileStream, lStartPos);

			// 階層情報を作る
			CListIndexInfo cListIndexInfo = new CListIndexInfo();
			// The node's index entry copies all eight hierarchy numbers of the array passed in, so
			// that array needs at least eight elements.
			for (int i = 0; i < 8; ++i)
			{
				cListIndexInfo.HierarchyIndex[i] = punHierarchyNo[i];
			}
			cListIndexInfo.LinearPosition.StartPosition = lStartPos;
			cListIndexInfo.LinearPosition.Size = (int)(lEndPosition - lStartPos);
			ListIndexInfo.Add(cListIndexInfo);

			lStartPos = lEndPosition;

			// Descends while the current 1-based level is below the hierarchy count. For each
			// record i, it drills down to i, stores i+1 in the current level's slot and recurses,
			// then drills back up. With two levels and three records, the nodes written are the
			// top node with all zeros, then 1, 2 and 3 in the first slot.
			if (unNowHierarchy < unHierarchyCount)
			{
				// 下位データを書く
				uint unItemCount = (uint)listRecords.Count;

				//現在の階層
				uint[] unNowHierarchyNo = new uint[8];
				// The recursion changes a copy, so the array passed in keeps the values of its own
				// node. The slot index unNowHierarchy-1 has to stay below 8.
				for (int i = 0; i < 8; ++i)
				{
					unNowHierarchyNo[i] = punHierarchyNo[i];
				}
				for (uint i = 0; i < unItemCount; ++i)
				{
					CImportHelper.ListDrillDown(i);
					unNowHierarchyNo[unNowHierarchy - 1] = i + 1;
					lStartPos = WriteGraphListData(cFileStream, lStartPos, unNowHierarchyNo, unHierarchyCount, unNowHierarchy + 1, ListIndexInfo);
					CImportHelper.ListDrillUp();
				}
			}

			// Returns the stream position after the last block written in this subtree.
			return cFileStream.Seek(0, SeekOrigin.Current);
		}

		// クロス集計値書き込み
		long WriteViewData(FileStream cFileStream, long lStartPos, SCPartFile.CViewDelegateData cViewDelegateData)
		{
			// もし0の場合は1に変更しておく
			if (cViewDelegateData.RowSumCount == 0)
			{
				// A count of zero is raised to one, so each row or column item still gets one cell
				// per grid position even without named sum items.
				cViewDelegateData.RowSumCount = 1;
			}
			if (cViewDelegateData.ColSumCount == 0)
			{
				cViewDelegateData.ColSumCount = 1;
			}
			if (cViewDelegateData.RowTotalSumCount == 0)
			{
				cViewDelegateData.RowTotalSumCount = 1;
			}
			if (cViewDelegateData.ColTotalSumCount == 0)
			{
				cViewDelegateData.ColTotalSumCount = 1;
			}

			// Builds a CViewData for the current drill-down node, stores it in m_cViewData, writes
			// it at lStartPos and returns the end position.
			CViewData cCrossData = new CViewData();
			// 行の参照情報取得用
			CViewReferInfo cRowReferInfo1 = new CViewReferInfo();
			// The join positions of both reference strings come from the many-reference class
			// returned for argument 0 in the row direction; the column direction is handled the
			// same way below.
			cRowReferInfo1.Position = (SCPartFile.EPosition)CImportHelper.hsmGetJointPosManyRefItem(CImportHelper.ESumTable.SUMTABLE_CROSS, 0, CImportHelper.hsmGetCrossManyRefBtnClsId(CImportHelper.ECrossDir.HSM_ROW, 0));
			CViewReferInfo cRowReferInfo2 = new CViewReferInfo();
			cRowReferInfo2.Position = (SCPartFile.EPosition)CImportHelper.hsmGetJointPosManyRefItem(CImportHelper.ESumTable.SUMTABLE_CROSS, 1, CImportHelper.hsmGetCrossManyRefBtnClsId(CImportHelper.ECrossDir.HSM_ROW, 0));
			// 列の参照情報取得用
			CViewReferInfo cColReferInfo1 = new CViewReferInfo();
			cColReferInfo1.Position = (SCPartFile.EPosition)CImportHelper.hsmGetJointPosManyRefItem(CImportHelper.ESumTable.SUMTABLE_CROSS, 0, CImportHelper.hsmGetCrossManyRefBtnClsId(CImportHelper.ECrossDir.HSM_COL, 0));
			CViewReferInfo cColReferInfo2 = new CViewReferInfo();
			cColReferInfo2.Position = (SCPartFile.EPosition)CImportHelper.hsmGetJointPosManyRefItem(CImportHelper.ESumTable.SUMTABLE_CROSS, 1, CImportHelper.hsmGetCrossManyRefBtnClsId(CImportHelper.ECrossDir.HSM_COL, 0));

			// 集計データ作成
			// 行方向繰り返し
			cCrossData.RowItemID = new List<uint>(cViewDelegateData.RowItemID);

			String strData;
			String strRefer1, strRefer2;
			// For each row item, this records its name, its non-empty reference strings and any
			// conditional format hit keyed by 1-based row. Empty reference strings are skipped, so
			// the reference lists can be shorter than the row count.
			for (uint unRow = 0; unRow < cViewDelegateData.RowCount; unRow++)
			{
				cCrossData.RowItemName.Add(SCOutputCommon.CrossGetRowName(unRow, 0));
				if (SCOutputCommon.CrossGetRefItemDataString(CImportHelper.ECrossDir.HSM_ROW, unRow, 0, out strRefer1, out strRefer2))
				{
					if (!string.IsNullOrEmpty(strRefer1))
					{
						cRowReferInfo1.ReferString.Add(strRefer1);
					}
					if (!string.IsNullOrEmpty(strRefer2))
					{
						cRowReferInfo2.ReferString.Add(strRefer2);
					}
				}
				// 行項目名のcdt書式テーブル
				uint unFormatNo = 0;
				if (CImportHelper.CrossGetHitConditionalFormatForRowColItemNameCell(CImportHelper.ECrossDir.HSM_ROW, unRow, ref unFormatNo) == true)
				{
					// 1オリジンに直す
					int crossrow = ((int)unRow + 1);
					if (!cCrossData.RowItemCondition.ContainsKey(crossrow))
					{
						cCrossData.RowItemCondition.Add(crossrow, (int)unFormatNo);
					}
				}
			}
			// The total label follows the last row name, and the total row's format hit is keyed
			// RowCount+1.
			GetTotalItemName(CImportHelper.ECrossDir.HSM_ROW, 0, out strData);
			cCrossData.RowItemName.Add(strData);
			uint unRowTotalFormatNo = 0;
			if (CImportHelper.CrossGetHitConditionalFormatForRowColItemNameCell(CImportHelper.ECrossDir.HSM_ROW, cViewDelegateData.RowCount, ref unRowTotalFormatNo) == true)
			{
				// 総計行は最終行の次
				int totalcrossrow = (int)cViewDelegateData.RowCount + 1;
				if (!cCrossData.RowItemCondition.ContainsKey(totalcrossrow))
				{
					cCrossData.RowItemCondition.Add(totalcrossrow, (int)unRowTotalFormatNo);
				}
			}

			// 列方向繰り返し
			cCrossData.ColumnItemID = new List<uint>(cViewDelegateData.ColumnItemID);
			for (uint unCol = 0; unCol < cViewDelegateData.ColCount; unCol++)
			{
				cCrossData.ColumnItemName.Add(SCOutputCommon.CrossGetColumnName(unCol, 0));
				if (SCOutputCommon.CrossGetRefItemDataString(CImportHelper.ECrossDir.HSM_COL, unCol, 0, out strRefer1, out strRefer2))
				{
					if (!string.IsNullOrEmpty(strRefer1))
					{
						cColReferInfo1.ReferString.Add(strRefer1);
					}
					if (!string.IsNullOrEmpty(strRefer2))
					{
						cColReferInfo2.ReferString.Add(strRefer2);
					}
				}
				// 列項目名のcdt書式テーブル
				uint unFormatNo = 0;
				if (CImportHelper.CrossGetHitConditionalFormatForRowColItemNameCell(CImportHelper.ECrossDir.HSM_COL, unCol, ref unFormatNo) == true)
				{
					// 1オリジンに直す
					int crosscol = (int)unCol + 1;
					if (!cCrossData.ColumnItemCondition.ContainsKey(crosscol))
					{
						cCrossData.ColumnItemCondition.Add(crosscol, (int)unFormatNo);
					}
				}
			}
			GetTotalItemName(CImportHelper.ECrossDir.HSM_ROW, 0, out strData);
			// A total label is appended after the column names too, and the total column's format
			// hit is keyed ColCount+1.
			cCrossData.ColumnItemName.Add(strData);
			uint unColTotalFormatNo = 0;
			if (CImportHelper.CrossGetHitConditionalFormatForRowColItemNameCell(CImportHelper.ECrossDir.HSM_COL, cViewDelegateData.ColCount, ref unColTotalFormatNo) == true)
			{
				// 総計列は最終列の次
				int totalcrosscol = (int)cViewDelegateData.ColCount +1 ;
				if (!cCrossData.ColumnItemCondition.ContainsKey(totalcrosscol))
				{
					cCrossData.ColumnItemCondition.Add(totalcrosscol, (int)unColTotalFormatNo);
				}
			}

			System.Drawing.Color rgb = System.Drawing.Color.Black;
			CImportHelper.EHorizontalAlign eHAlign = unchecked((CImportHelper.EHorizontalAlign)(-1));
			StringBuilder sbSumData = new StringBuilder();
			// 集計データ（集計）
			for (uint unRow = 0; unRow < cViewDelegateData.RowCount; unRow++)
			{
				// Grid layout: one text line per row item and row sum index. Each line holds
				// ColCount*ColSumCount value cells, then ColTotalSumCount column total cells, tab
				// separated and ended by CRLF. After those lines come RowTotalSumCount lines of
				// row totals, each ending with its grand total cells.
				for (uint unRowSum = 0; unRowSum < cViewDelegateData.RowSumCount; unRowSum++)
				{
					for (uint unCol = 0; unCol < cViewDelegateData.ColCount; unCol++)
					{
						for (uint unColSum = 0; unColSum < cViewDelegateData.ColSumCount; unColSum++)
						{
							// 改行コードの付加(最後の列以外)
							if (unCol != 0 || unColSum != 0)
							{
								sbSumData.Append('\t');
							}
							sbSumData.Append(SCOutputCommon.CrossGetSumValueString(unRow, unRowSum, unCol, unColSum, ref eHAlign, ref rgb));
							uint unConditionNo = 0;
							// seg=0からなので+1する
							int unCellCol = (int)(unCol * cViewDelegateData.ColSumCount + unColSum) + 1;
							int unCellRrow = (int)(unRow * cViewDelegateData.RowSumCount + unRowSum) + 1;
							// CellCondition is keyed by row, then column; a repeated hit for the
							// same cell overwrites the earlier number.
							if (CImportHelper.CrossGetHitConditionalFormatForSumValueCell(unRow, unCol, unRowSum, unColSum, ref unConditionNo) == true)
							{
								if (!cCrossData.CellCondition.ContainsKey(unCellRrow))
								{
									cCrossData.CellCondition.Add(unCellRrow, new Dictionary<int, int>());
								}
								if (!cCrossData.CellCondition[unCellRrow].ContainsKey(unCellCol))
								{
									cCrossData.CellCondition[unCellRrow].Add(unCellCol, (int)unConditionNo);
								}
								else
								{
									cCrossData.CellCondition[unCellRrow][unCellCol] = (int)unConditionNo;
								}
								// When a condition applies, red text goes into MinusInfo only if
								// the condition's background color differs from red. Without a
								// condition, any red text is recorded. Each column appears once
								// per row list.
								System.Drawing.Color SaveRgb =System.Drawing.Color.FromArgb((int)CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionNo)); 
								if (rgb.ToArgb() == System.Drawing.Color.Red.ToArgb() && rgb.ToArgb() != SaveRgb.ToArgb() )
								{
									if (!cCrossData.MinusInfo.ContainsKey(unCellRrow))
									{
										cCrossData.MinusInfo.Add(unCellRrow, new List<int>());
									}
									if (!cCrossData.MinusInfo[unCellRrow].Contains(unCellCol))
									{
										cCrossData.MinusInfo[unCellRrow].Add(unCellCol);
									}
								}
							}
							else
							{
								// 条件付き表組みでヒットしない場合の対応
								if (rgb.ToArgb() == System.Drawing.Color.Red.ToArgb())
								{
									if (!cCrossData.MinusInfo.ContainsKey(unCellRrow))
									{
										cCrossData.MinusInfo.Add(unCellRrow, new List<int>());
									}
									if (!cCrossData.MinusInfo[unCellRrow].Contains(unCellCol))
									{
										cCrossData.MinusInfo[unCellRrow].Add(unCellCol);
									}
								}
							}
						}
					}
					// 列方向合計値
					for (uint unCol2 = 0; unCol2 < cViewDelegateData.ColTotalSumCount; unCol2++)
					{
						sbSumData.Append('\t');
						sbSumData.Append(SCOutputCommon.CrossGetColumnTotalValueString(unRow, unRowSum, unCol2, ref eHAlign, ref rgb));

						uint unConditionNo = 0;
						// seg=0からなので+1する
						int unCellCol = (int)(cViewDelegateData.ColCount * cViewDelegateData.ColSumCount + unCol2) + 1;
						int unCellRrow = (int)(unRow * cViewDelegateData.RowSumCount + unRowSum) + 1;
						if (CImportHelper.CrossGetHitConditionalFormatForTotalValueCell(CImportHelper.ECrossDir.HSM_COL, unRow, unRowSum, unCol2, ref unConditionNo) == true)
						{
							if (!cCrossData.CellCondition.ContainsKey(unCellRrow))
							{
								cCrossData.CellCondition.Add(unCellRrow, new Dictionary<int, int>());
							}
							if (!cCrossData.CellCondition[unCellRrow].ContainsKey(unCellCol))
							{
								cCrossData.CellCondition[unCellRrow].Add(unCellCol, (int)unConditionNo);
							}
							else
							{
								cCrossData.CellCondition[unCellRrow][unCellCol] = (int)unConditionNo;
							}
							System.Drawing.Color SaveRgb = System.Drawing.Color.FromArgb((int)CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionNo)); 
							if (rgb.ToArgb() == System.Drawing.Color.Red.ToArgb() && rgb.ToArgb() != SaveRgb.ToArgb())
							{
								if (!cCrossData.MinusInfo.ContainsKey(unCellRrow))
								{
									cCrossData.MinusInfo.Add(unCellRrow, new List<int>());
								}
								if (!cCrossData.MinusInfo[unCellRrow].Contains(unCellCol))
								{
									cCrossData.MinusInfo[unCellRrow].Add(unCellCol);
								}
							}
						}
						else
						{
							// 条件付き表組みでヒットしない場合の対応
							if (rgb.ToArgb() == System.Drawing.Color.Red.ToArgb())
							{
								if (!cCrossData.MinusInfo.ContainsKey(unCellRrow))
								{
									cCrossData.MinusInfo.Add(unCellRrow, new List<int>());
								}
								if (!cCrossData.MinusInfo[unCellRrow].Contains(unCellCol))
								{
									cCrossData.MinusInfo[unCellRrow].Add(unCellCol);
								}
							}
						}
					}
					// 改行コードの付加
					sbSumData.Append("\r\n");		// 部品ファイルの行区切りは CRLF (読む側 CViewInfo が "\r\n" で分ける)
				}
			}
			// 行方向合計値
			for (uint unRow = 0; unRow < cViewDelegateData.RowTotalSumCount; unRow++)
			{
				// Row total lines use rows RowCount*RowSumCount+1 onward, and like the value lines
				// they start without a leading tab.
				for (uint unCol = 0; unCol < cViewDelegateData.ColCount; unCol++)
				{
					for (uint unColSum = 0; unColSum < cViewDelegateData.ColSumCount; unColSum++)
					{
						// 改行コードの付加(最後の列以外)
						if (unCol != 0 || unColSum != 0)
						{
							sbSumData.Append('\t');
						}
						sbSumData.Append(SCOutputCommon.CrossGetRowTotalValueString(unCol, unRow, unColSum, ref eHAlign, ref rgb));

						uint unConditionNo = 0;
						// seg=0からなので+1する
						int unCellCol = (int)(unCol * cViewDelegateData.ColSumCount + unColSum) + 1;
						int unCellRrow = (int)(cViewDelegateData.RowCount * cViewDelegateData.RowSumCount + unRow) + 1;
						if (CImportHelper.CrossGetHitConditionalFormatForTotalValueCell(CImportHelper.ECrossDir.HSM_ROW, unCol, unRow, unColSum, ref unConditionNo) == true)
						{
							if (!cCrossData.CellCondition.ContainsKey(unCellRrow))
							{
								cCrossData.CellCondition.Add(unCellRrow, new Dictionary<int, int>());
							}
							if (!cCrossData.CellCondition[unCellRrow].ContainsKey(unCellCol))
							{
								cCrossData.CellCondition[unCellRrow].Add(unCellCol, (int)unConditionNo);
							}
							else
							{
								cCrossData.CellCondition[unCellRrow][unCellCol] = (int)unConditionNo;
							}
							System.Drawing.Color SaveRgb = System.Drawing.Color.FromArgb((int)CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionNo)); 
							if (rgb.ToArgb() == System.Drawing.Color.Red.ToArgb() && rgb.ToArgb() != SaveRgb.ToArgb())
							{
								if (!cCrossData.MinusInfo.ContainsKey(unCellRrow))
								{
									cCrossData.MinusInfo.Add(unCellRrow, new List<int>());
								}
								if (!cCrossData.MinusInfo[unCellRrow].Contains(unCellCol))
								{
									cCrossData.MinusInfo[unCellRrow].Add(unCellCol);
								}
							}
						}
						else
						{
							// 条件付き表組みでヒットしない場合の対応
							if (rgb.ToArgb() == System.Drawing.Color.Red.ToArgb())
							{
								if (!cCrossData.MinusInfo.ContainsKey(unCellRrow))
								{
									cCrossData.MinusInfo.Add(unCellRrow, new List<int>());
								}
								if (!cCrossData.MinusInfo[unCellRrow].Contains(unCellCol))
								{
									cCrossData.MinusInfo[unCellRrow].Add(unCellCol);
								}
							}
						}
					}
				}
				// 列方向合計値
				for (uint unCol2 = 0; unCol2 < cViewDelegateData.ColTotalSumCount; unCol2++)
				{
					// 改行コードの付加
					sbSumData.Append('\t');
					sbSumData.Append(SCOutputCommon.CrossGetAllTotalValueString(unRow, unCol2, ref eHAlign, ref rgb));
					
					uint unConditionNo = 0;
					// seg=0からなので+1する
					int unCellCol = (int)(cViewDelegateData.ColCount * cViewDelegateData.ColSumCount + unCol2) + 1;
					int unCellRrow = (int)(cViewDelegateData.RowCount * cViewDelegateData.RowSumCount + unRow) + 1;
					if (CImportHelper.CrossGetHitConditionalFormatForAllTotalValueCell(unRow, unCol2, ref unConditionNo) == true)
					{
						if (!cCrossData.CellCondition.ContainsKey(unCellRrow))
						{
							cCrossData.CellCondition.Add(unCellRrow, new Dictionary<int, int>());
						}
						if (!cCrossData.CellCondition[unCellRrow].ContainsKey(unCellCol))
						{
							cCrossData.CellCondition[unCellRrow].Add(unCellCol, (int)unConditionNo);
						}
						else
						{
							cCrossData.CellCondition[unCellRrow][unCellCol] = (int)unConditionNo;
						}
						System.Drawing.Color SaveRgb = System.Drawing.Color.FromArgb((int)CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionNo)); 
						if (rgb.ToArgb() == System.Drawing.Color.Red.ToArgb() && rgb.ToArgb() != SaveRgb.ToArgb())
						{
							if (!cCrossData.MinusInfo.ContainsKey(unCellRrow))
							{
								cCrossData.MinusInfo.Add(unCellRrow, new List<int>());
							}
							if (!cCrossData.MinusInfo[unCellRrow].Contains(unCellCol))
							{
								cCrossData.MinusInfo[unCellRrow].Add(unCellCol);
							}
						}
					}
					else
					{
						// 条件付き表組みでヒットしない場合の対応
						if (rgb.ToArgb() == System.Drawing.Color.Red.ToArgb())
						{
							if (!cCrossData.MinusInfo.ContainsKey(unCellRrow))
							{
								cCrossData.MinusInfo.Add(unCellRrow, new List<int>());
							}
							if (!cCrossData.MinusInfo[unCellRrow].Contains(unCellCol))
							{
								cCrossData.MinusInfo[unCellRrow].Add(unCellCol);
							}
						}
					}
				}
				// 改行コードの付加
				sbSumData.Append("\r\n");
			}
			// The whole grid text is kept in memory in the CViewData until Write stores it.
			cCrossData.ViewData=sbSumData.ToString();

			sbSumData.Length = 0;

			// Reference info is attached only for the strings that were found, so RowReferInfo and
			// ColReferInfo each hold zero to two entries.
			if (0 < cRowReferInfo1.ReferString.Count)
			{
				cCrossData.RowReferInfo.Add(cRowReferInfo1);
			}
			if (0 < cRowReferInfo2.ReferString.Count)
			{
				cCrossData.RowReferInfo.Add(cRowReferInfo2);
			}
			if (0 < cColReferInfo1.ReferString.Count)
			{
				cCrossData.ColReferInfo.Add(cColReferInfo1);
			}
			if (0 < cColReferInfo2.ReferString.Count)
			{
				cCrossData.ColReferInfo.Add(cColReferInfo2);
			}
			
			IntPtr IPbyAnsiPtr = IntPtr.Zero;
			int iScale = 0;
			if (CImportHelper.hsmGetTargetDataListString(CImportHelper.ESumTable.SUMTABLE_CROSS, out IPbyAnsiPtr, ref iScale, CImportHelper.ESeparateStr.HSM_SEPSTR_CRLF, CImportHelper.ESeparateStr.HSM_SEPSTR_BLANK, 0) == true)
			{
				if (IPbyAnsiPtr != IntPtr.Zero)
				{
					cCrossData.TargetData = Marshal.PtrToStringAnsi(IPbyAnsiPtr);
				}
			}
			// When both the target text and the drill-down route are non-empty, the route is
			// appended after a full-width slash.
			if (CImportHelper.hsmCrossGetDrillDownRouteString(CImportHelper.ECrossDir.HSM_ROWCOL, out IPbyAnsiPtr, ref iScale) == true)
			{
				String strRoute = Marshal.PtrToStringAnsi(IPbyAnsiPtr);
				if (!string.IsNullOrEmpty(cCrossData.TargetData) && !string.IsNullOrEmpty(strRoute))
				{
					cCrossData.TargetData += ("／" + strRoute);
				}
			}

			m_cViewData = cCrossData;

			return cCrossData.Write(cFileStream, lStartPos);
		}

		// クロスグラフ集計値書き込み
		long WriteViewGraphData(FileStream cFileStream, long lStartPos, SCPartFile.CViewDelegateData cViewDelegateData)
		{
			// ここでアクセサーのダーティフラグを落とすことで
			// 表示データに左右されずベースのデータだけを持ってくることができる
			// また各パーツ出力方式にあわせ集計実行後に出力を行っている
			CAccessorCross cAccessor = CAccessorCross.GetInstance();
			cAccessor.SetDirty(CAccessorCross.EDirtyFlag.eDirty_None);

			CViewGraphData cCrossGraphData = new CViewGraphData();
			IntPtr IPbyAnsiPtr = IntPtr.Zero;
			int iScale = 0;
			if (CImportHelper.hsmGetTargetDataListString(CImportHelper.ESumTable.SUMTABLE_CROSS, out IPbyAnsiPtr, ref iScale, CImportHelper.ESeparateStr.HSM_SEPSTR_CRLF, CImportHelper.ESeparateStr.HSM_SEPSTR_BLANK, 0) == true)
			{
				if (IPbyAnsiPtr != IntPtr.Zero)
				{
					cCrossGraphData.TargetData = Marshal.PtrToStringAnsi(IPbyAnsiPtr);
				}
			}
			if (CImportHelper.hsmCrossGetDrillDownRouteString(CImportHelper.ECrossDir.HSM_ROWCOL, out IPbyAnsiPtr, ref iScale) == true)
			{
				String strRoute = Marshal.PtrToStringAnsi(IPbyAnsiPtr);
				if (!string.IsNullOrEmpty(cCrossGraphData.TargetData) && !string.IsNullOrEmpty(strRoute))
				{
					cCrossGraphData.TargetData += ("／" + strRoute);
				}
			}

			// Row and column names, numeric values, totals, their string forms and rankings are
			// taken from the accessor as they are; the two counts come from the row and column
			// name lists.
			cCrossGraphData.RowItemCount = (uint)cAccessor.DataListRow.Count;
			cCrossGraphData.ColumnItemCount = (uint)cAccessor.DataListCol.Count;
			cCrossGraphData.RowItemName = cAccessor.DataListRow;
			cCrossGraphData.ColumnItemName = cAccessor.DataListCol;
			cCrossGraphData.NumericDataItem = cAccessor.NumDataItems;

			cCrossGraphData.NumericValue = cAccessor.NumValues;
			cCrossGraphData.RowTotalValue = cAccessor.NumValuesRowTotal;
			cCrossGraphData.ColumnTotalValue = cAccessor.NumValuesColTotal;

			string[] HierarchyRow = cAccessor.HierarchyRow.ConvertAll(h => h.Name).ToArray();
			string[] HierarchyCol = cAccessor.HierarchyCol.ConvertAll(h => h.Name).ToArray();
			
			cCrossGraphData.NumericStringValue = cAccessor.StrNumValues;
			cCrossGraphData.RowTotalStringValue = cAccessor.StrNumValuesRowTotal;
			cCrossGraphData.ColumnTotalStringValue = cAccessor.StrNumValuesColTotal;

			cCrossGraphData.RankingsForAll = cAccessor.RankingsForAll;
			// The main title depends on the RowColSwitched flag of the chart spec fetched in
			// GetGraphHeaderInfo.
			cCrossGraphData.MainTitle = cAccessor.AutoMainTitle(m_cChartSpec.RowColSwitched);

			// Returns the stream position after the block, which MoveColumnHierarchy records as
			// the node's end.
			return cCrossGraphData.Write(cFileStream, lStartPos);
		}

		// クロス列階層への移動
		long MoveColumnHierarchy(FileStream cFileStream, uint[] punRowNo, uint[] punColNo	, long lStartPos, uint unRowHierarchyCount
			, uint unColumnHierarchyCount, uint unRowNowHierarchy, uint unColumnNowHierarchy, List<CViewIndexInfo> ViewIndexInfoList)
		{
			// Writes the node addressed by punRowNo/punColNo through the writer delegate and
			// records its index entry. It then recurses first over deeper column levels and then
			// over deeper row levels, and the row calls again descend through columns. The written
			// nodes thus cover the combinations of row and column paths up to the given maximum
			// levels.
			uint unRowCount = 0, unColCount = 0;
			// もし両方とも0だったらループ初期化処理
			if (unRowNowHierarchy == 0 && unColumnNowHierarchy == 0)
			{
				// At the root both code arrays are zero, so the table is reset to its home
				// position instead of being moved by codes.
				CImportHelper.hsmCrossDrillUpToHome();

				CImportHelper.hsmCrossGetDisplayItemsCount(ref unRowCount, ref unColCount);
			}
			else
			{
				// カレント階層をセット
				if (!CImportHelper.hsmCrossMoveFloorToOnCode(punRowNo, punColNo))
				{
					// If the native move to the coded position fails, nothing is written, no index
					// entry is added, and lStartPos is returned unchanged.
					return lStartPos;
				}

				CImportHelper.hsmCrossGetDisplayItemsCount(ref unRowCount, ref unColCount);
			}

			// 移動確認後出力のため渡し方を修正
			SCPartFile.CViewDelegateData cViewDelegateData = new SCPartFile.CViewDelegateData();
			// The sum counts come from the header step; WriteViewData raises any zero to one.
			cViewDelegateData.RowCount = unRowCount;
			cViewDelegateData.ColCount = unColCount;
			cViewDelegateData.RowSumCount = m_unRowSumCount;
			cViewDelegateData.ColSumCount = m_unColumnSumCount;
			cViewDelegateData.RowTotalSumCount = m_unRowTotalSumCount;
			cViewDelegateData.ColTotalSumCount = m_unColumnTotalSumCount;

			// 行・列の項目ID取得
			for(uint i = 0; i < unRowCount; ++i)
			{
				// Item data IDs of the displayed row and column items. They are stored in the
				// block and reused as the codes for descending below.
				cViewDelegateData.RowItemID.Add(CImportHelper.hsmCrossGetItemDataID(CImportHelper.ECrossDir.HSM_ROW, i, 0));
			}
			for(uint i = 0; i < unColCount; ++i)
			{
				cViewDelegateData.ColumnItemID.Add(CImportHelper.hsmCrossGetItemDataID(CImportHelper.ECrossDir.HSM_COL, i, 0));
			}
			long lEndPosition = m_dWriteViewDataMethod.Invoke(cFileStream, lStartPos, cViewDelegateData);

			// 階層情報を作る
			CViewIndexInfo cViewIndexInfo = new CViewIndexInfo();	
			// The index entry copies eight codes per direction, so both arrays need eight
			// elements.
			for (int i = 0; i < 8; ++i)
			{
				cViewIndexInfo.RowIndex[i] = (int)punRowNo[i];
				cViewIndexInfo.ColumnIndex[i] = (int)punColNo[i];
			}
			cViewIndexInfo.LinearPosition.StartPosition = lStartPos;
			cViewIndexInfo.LinearPosition.Size = (int)(lEndPosition - lStartPos);
			ViewIndexInfoList.Add(cViewIndexInfo);

			lStartPos = lEndPosition;

			// クロスの列の匿名ＩＤの個数と実体を取得
			uint unColumnNamelessCount = CImportHelper.hsmCrossGetCountOfCndCllMembers(CImportHelper.ECrossDir.HSM_COL);
			// Members of the nameless condition cells in each direction are fetched with a count
			// call followed by a list call.
			uint[] punColumnNameless = new uint[unColumnNamelessCount];
			CImportHelper.hsmCrossGetMemberBtnIDListOfCndCll(CImportHelper.ECrossDir.HSM_COL, punColumnNameless, ref unColumnNamelessCount);
                
			// クロスの行列匿名ＩＤの個数と実体を取得
			uint unRowNamelessCount = CImportHelper.hsmCrossGetCountOfCndCllMembers(CImportHelper.ECrossDir.HSM_ROW);
			uint[] punRowNameless = new uint[unRowNamelessCount];
			CImportHelper.hsmCrossGetMemberBtnIDListOfCndCll(CImportHelper.ECrossDir.HSM_ROW, punRowNameless, ref unRowNamelessCount);

			// 列階層に移動していて、まだ下への階層がある場合は下に移動する
			if (unColumnNowHierarchy < unColumnHierarchyCount)
			{
				// Each displayed column item ID is placed in the current column level's slot and
				// visited once, with IsSameHierarchy skipping codes already written. Nameless
				// members follow the regular items. The slot is restored afterward, so the
				// caller's arrays are unchanged on return.
				uint unColNo = punColNo[unColumnNowHierarchy];
				for (uint i = 0; i < cViewDelegateData.ColumnItemID.Count; ++i)
				{
					punColNo[unColumnNowHierarchy] = cViewDelegateData.ColumnItemID[(int)i];
                    if (IsSameHierarchy(punRowNo, punColNo, ViewIndexInfoList) == false)
					{
                        lEndPosition = MoveColumnHierarchy(cFileStream, punRowNo, punColNo, lStartPos, unRowHierarchyCount, unColumnHierarchyCount, unRowNowHierarchy, unColumnNowHierarchy + 1, ViewIndexInfoList);
                        lStartPos = lEndPosition;
                    }
				}

				//！匿名小計の上に「全体」列があると
				//！正しく下り階層結果が得られないため、先に匿名を処理する。
				for (uint i = 0; i < unColumnNamelessCount; ++i)
				{
					punColNo[unColumnNowHierarchy] = punColumnNameless[i];
					if (IsSameHierarchy(punRowNo, punColNo, ViewIndexInfoList) == false)
					{
						lEndPosition = MoveColumnHierarchy(cFileStream, punRowNo, punColNo, lStartPos, unRowHierarchyCount, unColumnHierarchyCount, unRowNowHierarchy, unColumnNowHierarchy + 1, ViewIndexInfoList);
						lStartPos = lEndPosition;
					}
				}
				punColNo[unColumnNowHierarchy] = unColNo;
			}

			// 行階層に移動していて、まだ下への階層がある場合は下に移動する
			if (unRowNowHierarchy < unRowHierarchyCount)
			{
				// Rows descend the same way, but the recursive call raises the row level and keeps
				// the current column level.
				uint unRowNo = punRowNo[unRowNowHierarchy];
				for (uint i = 0; i < cViewDelegateData.RowItemID.Count; ++i)
				{
					punRowNo[unRowNowHierarchy] = cViewDelegateData.RowItemID[(int)i];

                    if (IsSameHierarchy(punRowNo, punColNo, ViewIndexInfoList) == false)
					{
                        lEndPosition = MoveColumnHierarchy(cFileStream, punRowNo, punColNo, lStartPos, unRowHierarchyCount, unColumnHierarchyCount, unRowNowHierarchy + 1, unColumnNowHierarchy, ViewIndexInfoList);
                        lStartPos = lEndPosition;
                    }
                }

				//！匿名小計の上に「全体」行があると
				//！正しく下り階層結果が得られないため、先に匿名を処理する。
				for (uint i = 0; i < unRowNamelessCount; ++i)
				{
					punRowNo[unRowNowHierarchy] = punRowNameless[i];
					if (IsSameHierarchy(punRowNo, punColNo, ViewIndexInfoList) == false)
					{
						lEndPosition = MoveColumnHierarchy(cFileStream, punRowNo, punColNo, lStartPos, unRowHierarchyCount, unColumnHierarchyCount, unRowNowHierarchy + 1, unColumnNowHierarchy, ViewIndexInfoList);
						lStartPos = lEndPosition;
					}
				}
				punRowNo[unRowNowHierarchy] = unRowNo;
			}
			// Returns the end of the last block written in this subtree, or of this node's own
			// block when nothing below it was written.
			return lEndPosition;
		}

		// すでにその階層のデータが既知かどうかを確認する
		public bool IsSameHierarchy(uint[] punRowNo, uint[] punColNo, List<CViewIndexInfo> ViewIndexInfoList)
		{
			// Linear scan over every recorded node; it returns true as soon as one entry has the
			// same row and column codes.
			foreach (CViewIndexInfo cViewIndexInfo in ViewIndexInfoList)
			{
				if (cViewIndexInfo.IsSameHierarchy(punRowNo, punColNo))
				{
					return true;
				}
			}
			return false;
		}

		// クロス集計値書き込み
		long MoveRowHierarchy(FileStream cFileStream, uint[] punRowNo, uint[] punColNo, long lStartPos, uint unRowHierarchyCount, uint unColumnHierarchyCount, uint unRowNowHierarchy, uint unColumnNowHierarchy, List<CViewIndexInfo> ViewIndexInfoList)
		{
			// カレント階層をセット
			if (!CImportHelper.hsmCrossMoveFloorToOnCode(punRowNo, punColNo))
			{
				// Row-only variant: it moves by codes without a home reset at the root and
				// descends only through row levels. Nameless row members are read only when their
				// count is positive and the list call succeeds.
				return lStartPos;
			}


			// 移動確認後出力のため渡し方を修正
			uint unRowCount = 0, unColCount = 0;
			CImportHelper.hsmCrossGetDisplayItemsCount(ref unRowCount, ref unColCount);
			SCPartFile.CViewDelegateData cViewDelegateData = new SCPartFile.CViewDelegateData();
			cViewDelegateData.RowCount = unRowCount;
			cViewDelegateData.ColCount = unColCount;
			cViewDelegateData.RowSumCount = m_unRowSumCount;
			cViewDelegateData.ColSumCount = m_unColumnSumCount;
			cViewDelegateData.RowTotalSumCount = m_unRowTotalSumCount;
			cViewDelegateData.ColTotalSumCount = m_unColumnTotalSumCount;

			for (uint i = 0; i < unRowCount; ++i)
			{
				cViewDelegateData.RowItemID.Add(CImportHelper.hsmCrossGetItemDataID(CImportHelper.ECrossDir.HSM_ROW, i, 0));
			}
			for (uint i = 0; i < unColCount; ++i)
			{
				cViewDelegateData.ColumnItemID.Add(CImportHelper.hsmCrossGetItemDataID(CImportHelper.ECrossDir.HSM_COL, i, 0));
			}

			long lEndPosition = m_dWriteViewDataMethod.Invoke(cFileStream, lStartPos, cViewDelegateData);

			// 階層情報を作る
			CViewIndexInfo cViewIndexInfo = new CViewIndexInfo();	
			for (int i = 0; i < 8; ++i)
			{
				cViewIndexInfo.RowIndex[i] = (int)punRowNo[i];
				cViewIndexInfo.ColumnIndex[i] = (int)punColNo[i];
			}
			cViewIndexInfo.LinearPosition.StartPosition = lStartPos;
			cViewIndexInfo.LinearPosition.Size = (int)(lEndPosition - lStartPos);
			ViewIndexInfoList.Add(cViewIndexInfo);

			lStartPos = lEndPosition;

			// 行階層に移動していて、まだ下への階層がある場合は下に移動する
			if (unRowNowHierarchy < unRowHierarchyCount)
			{
				uint unRowNo = punRowNo[unRowNowHierarchy];
				for (uint i = 0; i < cViewDelegateData.RowItemID.Count; ++i)
				{
					punRowNo[unRowNowHierarchy] = cViewDelegateData.RowItemID[(int)i];
					if (IsSameHierarchy(punRowNo, punColNo, ViewIndexInfoList) == false)
					{
						lEndPosition = MoveRowHierarchy(cFileStream, punRowNo, punColNo, lStartPos, unRowHierarchyCount, unColumnHierarchyCount, unRowNowHierarchy + 1, unColumnNowHierarchy, ViewIndexInfoList);
						lStartPos = lEndPosition;
					}
				}

				// previosの%notpreviousを再現するために追加
				// 行匿名IDの開始者、実体取得
				uint unRowNamelessMemberCount = CImportHelper.hsmCrossGetCountOfCndCllMembers(CImportHelper.ECrossDir.HSM_ROW);
				// The nameless members are visited after the regular row items, with the same
				// duplicate check.
				if( 0 < unRowNamelessMemberCount )
				{
					uint[] unRowNamelessMemberList = new uint[unRowNamelessMemberCount];
					if( CImportHelper.hsmCrossGetMemberBtnIDListOfCndCll(CImportHelper.ECrossDir.HSM_ROW, unRowNamelessMemberList, ref unRowNamelessMemberCount) )
					{
						for (uint i = 0; i < unRowNamelessMemberCount; ++i)
						{
							punRowNo[unRowNowHierarchy] = unRowNamelessMemberList[i];
							if (IsSameHierarchy(punRowNo, punColNo, ViewIndexInfoList) == false)
							{
								lEndPosition = MoveRowHierarchy(cFileStream, punRowNo, punColNo, lStartPos, unRowHierarchyCount, unColumnHierarchyCount, unRowNowHierarchy + 1, unColumnNowHierarchy, ViewIndexInfoList);
								lStartPos = lEndPosition;
							}
						}
					}
				}

				punRowNo[unRowNowHierarchy] = unRowNo;
			}
			return lEndPosition;
		}

		// 出力処理
		public SCOutputCommon.ERet WritePartFile(string PartFilePath, SCPartFile.EViewType eViewType, SCPartFile.EExpressGraphType eExpressGraphType, string TemplateComment, uint unRowDepth, uint unColDepth, bool fUseDataSelector, uint unSelectorTargetBtnClsId, uint unPartsId)
		{
			// Starts as ERR_OUTPUT and becomes ERR_NONE only when the header, data and file steps
			// all succeed. The data step runs before the part file is written because it fills the
			// temporary data file and stores the slicing info in the headers. Of the three steps,
			// only WriteDataPartFile can return false, for a list graph without hierarchy levels.
			SCOutputCommon.ERet eRetOutputValue = SCOutputCommon.ERet.ERR_OUTPUT;

			// ヘッダ情報取得
			if (GetHeaderInfo(eViewType, unRowDepth, unColDepth, eExpressGraphType, TemplateComment))
			{
				// クロスorリスト集計データ取得
				if (WriteDataPartFile(eViewType, eExpressGraphType, unRowDepth, unColDepth, fUseDataSelector, unSelectorTargetBtnClsId, unPartsId))
				{
					// アウトプットパートファイル書き込み
					if (WriteHeaderPartFile(PartFilePath, eViewType, eExpressGraphType))
					{
						eRetOutputValue = SCOutputCommon.ERet.ERR_NONE;
					}
				}
			}
			return eRetOutputValue;
		}


        /// <summary>
        /// Returns the member header objects as last filled by WritePartFile or ReadPartFile.
        /// </summary>
        public void GetHeaderInfo(out CCommonHeaderInfo cCommonHeaderInfo, out CViewHeaderInfo cViewHeaderInfo, out CListHeaderInfo cListHeaderInfo)
        {
            cCommonHeaderInfo = m_cCommonHeaderInfo;
            cViewHeaderInfo = m_cViewHeaderInfo;
            cListHeaderInfo = m_cListHeaderInfo;
        }

        public void GetListData(out CListData cListData)
        {
            cListData = m_cListData;
        }

        public void GetViewData(out CViewData cViewData)
        {
            cViewData = m_cViewData;
        }

        // パートファイルを解析する
        public SCOutputCommon.ERet ReadPartFile(string PartFilePath , out CCommonHeaderInfo cCommonHeaderInfo, out CViewHeaderInfo cViewHeaderInfo, out CListHeaderInfo cListHeaderInfo, out CChartSpec cChartSpec)
        {
            // cChartSpec stays null unless the part file has a graph header section.
            cChartSpec = null;
            m_cCommonHeaderInfo.Read(PartFilePath, 0);
            CListData cListData = new CListData();

            // The common header read at offset 0 gives the position and size of each section; a
            // section is read only when its size is positive.
            if (0 < m_cCommonHeaderInfo.ViewHeaderPos.Size)
            {
                m_cViewHeaderInfo.Read(PartFilePath, m_cCommonHeaderInfo.ViewHeaderPos);
            }

            if (0 < m_cCommonHeaderInfo.ListHeaderPos.Size)
            {
                m_cListHeaderInfo.Read(PartFilePath, m_cCommonHeaderInfo.ListHeaderPos);
            }

            if (0 < m_cCommonHeaderInfo.GraphHeaderPos.Size)
            {
                // The graph section's bytes are read with one Read call and deserialized as XML
                // into a CChartSpec.
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(CChartSpec));
                using (FileStream fileStream = new FileStream(PartFilePath, System.IO.FileMode.Open))
                {
                    fileStream.Seek(m_cCommonHeaderInfo.GraphHeaderPos.StartPosition, SeekOrigin.Begin);
                    byte[] byGraphData = new byte[m_cCommonHeaderInfo.GraphHeaderPos.Size];
                    fileStream.Read(byGraphData, 0, m_cCommonHeaderInfo.GraphHeaderPos.Size);
                    using (MemoryStream memoryStream = new MemoryStream(byGraphData))
                    {
                        cChartSpec = (CChartSpec)xmlSerializer.Deserialize(memoryStream);
                    }
                }
            }

            cCommonHeaderInfo = m_cCommonHeaderInfo;
            cViewHeaderInfo = m_cViewHeaderInfo;
            cListHeaderInfo = m_cListHeaderInfo;

            // Returns ERR_NONE whenever it runs to completion.
            return SCOutputCommon.ERet.ERR_NONE;
        }

		public void CrossTimeCheckMethod()
		{
			// Measures the time of one row and one column hierarchy count query, shows the elapsed
			// time in a message box, then resets the cross table to its home position.
			Stopwatch stopWatch = new Stopwatch();
			stopWatch.Start();

			CImportHelper.CrossGetRowHierarchy(null, 0);
			CImportHelper.CrossGetColumnHierarchy(null, 0);

			uint[] unRowItemDrillDown = new uint[8];
			uint[] unColItemDrillDown = new uint[8];

			stopWatch.Stop();
			MessageBox.Show(string.Format("経過時間:{0}", stopWatch.Elapsed));
			CImportHelper.hsmCrossDrillUpToHome();
		}
		#endregion
	}
}
