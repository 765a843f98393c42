/*
 * Exports a cross-tabulation held behind CImportHelper as delimited text to a file or the
 * clipboard, as an HTML table, as a chart image, or through CExcelProc. Each public export first
 * runs a prepare step that copies counts, floor depths, expansion patterns, total positions and
 * summary-name lists into fields. The block builders then read only those fields while writing, in
 * order: column headers, the totals block if it goes on top, one block per data row, and the
 * totals block if it goes at the bottom. The layer exports wrap this work in
 * hsmCrossCreateExportView and hsmCrossDestroyExportView. Some lists are filled by one builder and
 * read by a later one, so the call order matters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// Holds the layout that the prepare methods read from CImportHelper, so builders do not query
	/// it again. m_unMaxRowFloor and m_unMaxColFloor are used as "floors minus one", and loops run
	/// over value + 1 levels. The four name lists set how many sub-lines each data row has and how
	/// many sub-columns each data column has; a count of 0 or 1 gives one. m_ParentValueColumn is
	/// filled by the HTML header builder and read by the HTML row builder.
	/// m_HtmlStrongBackColorList is filled while the embedded stylesheet is built.
	/// </summary>
	public class CCrossOutputMngr : VCOutputMngr
	{
		/// <summary>横の最大フロア</summary>
		uint m_unMaxColFloor;

		/// <summary>縦の最大フロア</summary>
		uint m_unMaxRowFloor;

		/// <summary>縦方向の表示パターン</summary>
		CImportHelper.EPatCross m_ePatCrossRow;

		/// <summary>横方向の表示パターン</summary>
		CImportHelper.EPatCross m_ePatCrossCol;

		/// <summary>参照項目の結合位置（返却項目）</summary>
		CImportHelper.EJoinRefItem m_eJoinRefItem1;

		/// <summary>参照項目の結合位置（参照項目）</summary>
		CImportHelper.EJoinRefItem m_eJoinRefItem2;

		/// <summary>集計をする列項目名のリスト</summary>
		List<string> m_ColSumItemNameList = new List<string>();

		/// <summary>集計をする行項目名のリスト</summary>
		List<string> m_RowSumItemNameList = new List<string>();

		/// <summary>合計をする行項目名のリスト</summary>
		List<string> m_RowTotalSumItemNameList = new List<string>();

		/// <summary>合計をする列項目名のリスト</summary>
		List<string> m_ColTotalSumItemNameList = new List<string>();

		/// <summary>集計値を描画するか</summary>
		bool m_fShowRowSum = true;

		/// <summary>合計値を描画するか</summary>
		bool m_fShowColSum = true;

		/// <summary>ﾊｲﾗｲﾄ用HTMLｽﾄﾛﾝｸﾞｶﾗｰID - 背景色のリスト</summary>
		Dictionary<int, Color> m_HtmlStrongBackColorList = new Dictionary<int, Color>();

		/// <summary>集計をするか</summary>
		bool m_fShowInnerRowSum;

		/// <summary>集計をするか</summary>
		bool m_fShowInnerColSum;

		/// <summary>列内部合計のリスト</summary>
		List<uint> m_ColumnInnerTotalList = new List<uint>();

		/// <summary>行内部合計のリスト</summary>
		List<uint> m_RowInnerTotalList = new List<uint>();

		/// <summary>行の合計位置</summary>
		CImportHelper.EPatList m_eRowTotalPosition;

		/// <summary>列の合計位置</summary>
		CImportHelper.EPatList m_eColTotalPosition;

		/// <summary>データ項目の名称リスト</summary>
		Dictionary<uint, string> m_DataItemList = new Dictionary<uint, string>();

		/// <summary>行識別IDリスト</summary>
		List<uint> m_RowIDList = new List<uint>();

		/// <summary>列識別IDリスト</summary>
		List<uint> m_ColIDList = new List<uint>();

		/// <summary>行見出し名リスト</summary>
		List<string> m_RowNameList = new List<string>();

		/// <summary>列見出し名リスト</summary>
		List<string> m_ColNameList = new List<string>();

		/// <summary>親名称を出力した列のリスト</summary>
		List<uint> m_ParentValueColumn = new List<uint>();

		/// <summary>出力方向の指定オブジェクトタイプ</summary>
		CHierarkySettingControl.EExportHierarkyKind iCrossMethod;

		/// <summary>クロス集計の出力方向の指定オブジェクトタイププロパティ</summary>
		public CHierarkySettingControl.EExportHierarkyKind CrossMethod
		{
			// CrossMethod is only stored here and later copied into the CExcelProc settings by
			// GetCrossSettingInstance; no text or HTML builder reads it.
			get { return iCrossMethod; }
			set { iCrossMethod = value; }
		}

		/// <summary>列の展開数</summary>
		int m_nColExpandCnt;

		/// <summary>列の展開数を取得・設定する</summary>
		public int ColExpandCnt
		{
			// ColExpandCnt and RowExpandCnt are not read by any builder in this class; they travel
			// only to the spreadsheet settings.
			get { return m_nColExpandCnt; }
			set { m_nColExpandCnt = value; }
		}

		/// <summary>行の展開数</summary>
		int m_nRowExpandCnt;

		/// <summary>行の展開数を取得・設定する</summary>
		public int RowExpandCnt
		{
			get { return m_nRowExpandCnt; }
			set { m_nRowExpandCnt = value; }
		}

		/// <summary>出力時にデータを連番で入力するか</summary>
		bool m_fContinuation;

		/// <summary>出力時にデータを連番で入力するか</summary>
		public bool Continuation
		{
			// Continuation is read throughout the builders. When true, header text repeats in
			// every cell a heading covers. When false, the text is written once and the other
			// covered cells stay empty, or in HTML one merged cell is written.
			get { return m_fContinuation; }
			set { m_fContinuation = value; }
		}

		/// <summary>出力時に列見出し項目名を見出し名で入力するか</summary>
		bool m_fColumnName;

		/// <summary>出力時に列見出し項目名を見出し名で入力するか</summary>
		public bool ColumnName
		{
			// ColumnName is not used by the text or HTML builders; GetCrossSettingInstance only
			// passes it on.
			get { return m_fColumnName; }
			set { m_fColumnName = value; }
		}

		/// <summary>クロス集計一覧表クラスの初期化</summary>
		public CCrossOutputMngr()
		{
			// クラスの初期化
			this.Initialize();
		}

		/// <summary>クロス集計一覧表クラスの初期化</summary>
		private void Initialize()
		{
			// Enumも設定で設定し直されるので初回以外はこれを使うとき注意

			this.iCrossMethod = CHierarkySettingControl.EExportHierarkyKind.BELONGTO_TOTAL_TABLE;
			this.ColExpandCnt = 0;
			this.RowExpandCnt = 0;
			this.Continuation = false;
			this.ColumnName = false;
			// Enclose is handed to DecorateCellData for header and name cells, while value cells
			// always pass false. The view mode is read fresh from CImportHelper each time an
			// instance is created.
			this.Enclose = false;

			// 表示モードを取得する
			ViewMode = CImportHelper.hsmGetViewMode(CImportHelper.ESumTable.SUMTABLE_CROSS);
		}

		/// <summary>クロス集計準備</summary>
		bool PrepareCross()
		{
			// Gathers everything the plain text, HTML and spreadsheet builders read. The result
			// turns false only when the display item count cannot be fetched. In that case both
			// counts become 0, and the export methods then take the empty-data path.
			bool fResult = true;

			// 基本情報
			IntPtr p = CImportHelper.hsmRefPtrTitleString(CImportHelper.ESumTable.SUMTABLE_CROSS);
			// Title is cleared before the pointer check, so a null pointer leaves it empty instead
			// of keeping the title of an earlier export on this instance.
			Title = string.Empty;
			if (IntPtr.Zero != p)
			{
				Title = Marshal.PtrToStringAnsi(p);
			}

			// 出力サイズの取得
			if (!CImportHelper.hsmCrossGetDisplayItemsCount(ref m_unRowCount, ref m_unColCount))
			{
				// With both counts at 0, each export writes ERROR_ZERO_DATA and returns
				// ERR_NOT_EXIST_DATA instead of building any table.
				m_unRowCount = 0;
				m_unColCount = 0;
				fResult = false;
			}

			// 列集計項目名取得
			m_ColSumItemNameList.Clear();
			// Names are fetched by index until the first index whose name comes back empty. For
			// example, names at 0 and 1 and nothing at 2 gives a list of two. The same loop shape
			// repeats for the other three lists.
			string Str;
			uint unCnt = 0;
			while (string.Empty != (Str = SCOutputCommon.GetColumnSumItemName(unCnt)))
			{
				m_ColSumItemNameList.Add(Str);
				++unCnt;
			}

			// 行集計項目名取得
			m_RowSumItemNameList.Clear();
			// Row summary names. Their count sets how many sub-lines each data row produces in
			// every builder.
			unCnt = 0;
			while (string.Empty != (Str = SCOutputCommon.GetRowSumItemName(unCnt)))
			{
				m_RowSumItemNameList.Add(Str);
				++unCnt;
			}

			// 行合計項目名取得
			m_RowTotalSumItemNameList.Clear();
			// Row total names. Their count sets how many lines the totals block writes.
			unCnt = 0;
			while (string.Empty != (Str = SCOutputCommon.GetRowTotalSumItemName(unCnt)))
			{
				m_RowTotalSumItemNameList.Add(Str);
				++unCnt;
			}

			// 列合計項目名取得
			m_ColTotalSumItemNameList.Clear();
			// Column total names. Their count sets how many total cells sit at the left or right
			// end of each line.
			unCnt = 0;
			while (string.Empty != (Str = SCOutputCommon.GetColumnTotalSumItemName(unCnt)))
			{
				m_ColTotalSumItemNameList.Add(Str);
				++unCnt;
			}

			//アウトフォーカスが1つの場合、集計名称ﾘｽﾄと合計名称ﾘｽﾄ両方に1個ずつ値が入っていると、冗長さを避けるためいずれかのクリアーを行う
			if (GetOutoutFocusNum() < 1)
			{
				// GetOutoutFocusNum counts focuses whose status call returns true. With none, all
				// four lists are emptied, so every builder falls back to one sub-line and one
				// sub-column per cell and writes no summary-name row.
				m_ColSumItemNameList.Clear();
				m_RowSumItemNameList.Clear();
				m_ColTotalSumItemNameList.Clear();
				m_RowTotalSumItemNameList.Clear();
			}
			else if (GetOutoutFocusNum() == 1)
			{
				// With exactly one such focus, a direction whose summary list and total list each
				// hold one name loses both. For example, column lists of sizes 1 and 1 become 0
				// and 0, while sizes 2 and 1 are left as they are.
				if (m_ColSumItemNameList.Count == 1 && m_ColTotalSumItemNameList.Count == 1)
				{
					// 集計名称と合計名称が1個ずつだと冗長なのでクリアーする
					m_ColSumItemNameList.Clear();
					m_ColTotalSumItemNameList.Clear();
				}
				if (m_RowSumItemNameList.Count == 1 && m_RowTotalSumItemNameList.Count == 1) 
				{
					// 集計名称と合計名称が1個ずつだと冗長なのでクリアーする
					m_RowSumItemNameList.Clear();
					m_RowTotalSumItemNameList.Clear();
				}
			}

			// 横の各階層の展開数を取得する
			CImportHelper.hsmCrossGetExpandedCount(CImportHelper.ECrossDir.HSM_COL, ref m_unMaxColFloor);

			// 縦の各階層の展開数を取得する
			CImportHelper.hsmCrossGetExpandedCount(CImportHelper.ECrossDir.HSM_ROW, ref m_unMaxRowFloor);

			// それぞれ表示するかどうか
			m_fShowColSum = CImportHelper.hsmCrossGetFlagShowTotal(CImportHelper.ECrossDir.HSM_COL);
			// m_fShowColSum gates the column total cells on every line. m_fShowRowSum decides
			// whether the export methods write the totals block at all.
			m_fShowRowSum = CImportHelper.hsmCrossGetFlagShowTotal(CImportHelper.ECrossDir.HSM_ROW);

			// それぞれ階層の展開の表示パターンを取得
			m_ePatCrossRow = CImportHelper.hsmCrossGetPatternExpandHierarcyOnSide(CImportHelper.ECrossDir.HSM_ROW);
			// The patterns choose how nested floors are laid out. HSM_PATCROSS_BEFORE and
			// HSM_PATCROSS_BEFORE_FLAT put the whole column hierarchy on one header line and
			// collapse the row header to a single column in the text and HTML builders.
			m_ePatCrossCol = CImportHelper.hsmCrossGetPatternExpandHierarcyOnSide(CImportHelper.ECrossDir.HSM_COL);

			// 机上集計のみでは、「参照表の項目名」は使用しない
			m_eJoinRefItem1 = CImportHelper.EJoinRefItem.HSM_REFJOIN_TOP;
			// Both join positions start at TOP here. The HTML header and row builders overwrite
			// them per floor before each DrawRefItemName call, and GetCrossSettingInstance passes
			// on whatever values the fields hold at that moment.
			m_eJoinRefItem2 = CImportHelper.EJoinRefItem.HSM_REFJOIN_TOP;

			// データ項目のデータ取得
			this.GetDataItemInfo();

			// 合計の位置を取得する 行
			this.m_eRowTotalPosition = CImportHelper.CrossGetTotalPosition(CImportHelper.ECrossDir.HSM_ROW);

			// 列の合計の位置を取得する
			this.m_eColTotalPosition = CImportHelper.CrossGetTotalPosition(CImportHelper.ECrossDir.HSM_COL);

			return fResult;
		}

		/// <summary>オプション情報を取得する</summary>
		bool GetOptionInfo(out string Title, out string TargetData, out string Unit, out Dictionary<string, string> OptionDictionary)
		{
			// Returns a title, a target-data name, a unit and an option dictionary keyed by the
			// names GetTableInformation gives back. Each value is the data string, or, for the
			// table entry, the number of visible options. The result is always true.
			// Dictionary.Add throws if two enabled entries come back with the same name.
			bool fResult = true;

			Title = TargetData = Unit = string.Empty;
			OptionDictionary = new Dictionary<string, string>();

			IntPtr pUnit = IntPtr.Zero;
			int Level = 0;
			// Unit stays empty unless the call succeeds and also returns a non-null pointer.
			if (CImportHelper.hsmGetUsedUnitAdjustString(CImportHelper.ESumTable.SUMTABLE_CROSS, out pUnit, ref Level))
			{
				if (IntPtr.Zero != pUnit)
				{
					Unit = Marshal.PtrToStringAnsi(pUnit);
				}
			}

			// Each EAidedType value is handled once. A continue moves to the next value without
			// adding an entry, while a break adds its entry first.
			foreach (CImportHelper.EAidedType AidedType in Enum.GetValues(typeof(CImportHelper.EAidedType)))
			{
				string strName = string.Empty;
				string strData = string.Empty;

				switch (AidedType)
				{
					case CImportHelper.EAidedType.AIDEDTYPE_TABLE:
						// The table entry exists only when IsCrossOption is set. Its value is a
						// count: for example, with the row layer, the title and the target data
						// visible it is "3".
						if (!IsCrossOption)
						{
							continue;
						}

						// 表示オプションの内容の出力内容表示要素数を取得する
						int nOptionCount = 0;
						if (RowLayerVisible) nOptionCount++;
						if (ColumnLayerVisible) nOptionCount++;
						if (RowItemNameVisible) nOptionCount++;
						if (ColumnItemNameVisible) nOptionCount++;
						if (ViewTitleVisible) nOptionCount++;
						if (TargetDataVisible) nOptionCount++;

						GetTableInformation(CImportHelper.ESumTable.SUMTABLE_CROSS, AidedType, out strName, out strData);
						OptionDictionary.Add(strName, nOptionCount.ToString());
						break;

					case CImportHelper.EAidedType.AIDEDTYPE_ROW:
						// The row, column, row-item and column-item entries are each added only
						// while their own visibility flag is on.
						if (!RowLayerVisible)
						{
							continue;
						}
						GetTableInformation(CImportHelper.ESumTable.SUMTABLE_CROSS, AidedType, out strName, out strData);
						OptionDictionary.Add(strName, strData);
						break;

					case CImportHelper.EAidedType.AIDEDTYPE_COLUMN:
						if (!ColumnLayerVisible)
						{
							continue;
						}
						GetTableInformation(CImportHelper.ESumTable.SUMTABLE_CROSS, AidedType, out strName, out strData);
						OptionDictionary.Add(strName, strData);
						break;

					case CImportHelper.EAidedType.AIDEDTYPE_ROWITEM:
						if (!RowItemNameVisible)
						{
							continue;
						}
						GetTableInformation(CImportHelper.ESumTable.SUMTABLE_CROSS, AidedType, out strName, out strData);
						OptionDictionary.Add(strName, strData);
						break;

					case CImportHelper.EAidedType.AIDEDTYPE_COLUMNITEM:
						if (!ColumnItemNameVisible)
						{
							continue;
						}
						GetTableInformation(CImportHelper.ESumTable.SUMTABLE_CROSS, AidedType, out strName, out strData);
						OptionDictionary.Add(strName, strData);
						break;

					case CImportHelper.EAidedType.AIDEDTYPE_TITLE:
						// タイトルはAddInfoに使うのでここで取る
						GetTableInformation(CImportHelper.ESumTable.SUMTABLE_CROSS, AidedType, out strName, out strData);
						Title = strData;

						// The title is captured before this check, so a hidden title still reaches
						// the caller through the out parameter, even though it does not appear in
						// the dictionary.
						if (!ViewTitleVisible)
						{
							continue;
						}
						OptionDictionary.Add(strName, strData);
						break;

					case CImportHelper.EAidedType.AIDEDTYPE_TGTDATA:
						// 集計対象データ名称もAddInfo.DataInfoに使うのでここで取る
						GetTableInformation(CImportHelper.ESumTable.SUMTABLE_CROSS, AidedType, out strName, out strData);
						TargetData = strData;

						// As with the title, the target-data name is returned even when it is
						// hidden from the dictionary.
						if (TargetDataVisible)
						{
							OptionDictionary.Add(strName, strData);
						}
						break;
					default:
						break;
				}
			}

			return fResult;
		}

		/// <summary>出力対象か</summary>
		/// <param name="unIndex"></param>
		/// <returns></returns>
		bool ShowColumnIndex(uint unIndex)
		{
			// Returns false only for a column listed in m_ColumnInnerTotalList while inner column
			// sums are off. When m_fShowInnerColSum is true, every index passes. The list is
			// filled by GetLayerColumnItemNameBlock, so any earlier call in an export sees it
			// empty and passes every column.
			bool fResult = true;

			// 集計をしないのだから、必ずOK
			if (m_fShowInnerColSum)
			{
				return fResult;
			}

			if (m_ColumnInnerTotalList.Contains(unIndex))
			{
				fResult = false;
			}

			return fResult;
		}

		/// <summary>出力対象か</summary>
		bool ShowRowIndex(uint unIndex)
		{
			// Same rule for rows. m_RowInnerTotalList grows while GetLayerRowLine runs, so a row
			// is hidden only when an earlier row recorded it. For example, row 0 opening a 3-row
			// span adds row 2, and with the REGULAR pattern GetLayerRowLine then writes nothing
			// for row 2.
			bool fResult = true;

			if (m_fShowInnerRowSum)
			{
				return fResult;
			}

			if (m_RowInnerTotalList.Contains(unIndex))
			{
				fResult = false;
			}

			return fResult;
		}

		/// <summary>データ項目のデータ取得</summary>
		bool GetDataItemInfo()
		{
			// Loads row and column hierarchy IDs and their display names into the lists that
			// GetCrossSettingInstance hands to the spreadsheet exporter. The text and HTML
			// builders do not read them.
			bool fResult = false;

			uint unRHSize = 0;
			uint unCHSize = 0;

			m_DataItemList.Clear();
			m_RowIDList.Clear();
			m_ColIDList.Clear();
			m_RowNameList.Clear();
			m_ColNameList.Clear();

			// データサイズ取得
			unRHSize = CImportHelper.CrossGetRowHierarchy(null, unRHSize);
			unCHSize = CImportHelper.CrossGetColumnHierarchy(null, unCHSize);

			uint[] aRowID = new uint[unRHSize];
			uint[] aColID = new uint[unCHSize];

			// IDs are appended only when the filling call returns more than 0, and then the whole
			// array of the size found above is appended.
			if (0 < CImportHelper.CrossGetRowHierarchy(aRowID, unRHSize))
			{
				m_RowIDList.AddRange(aRowID);
			}

			if (0 < CImportHelper.CrossGetColumnHierarchy(aColID, unCHSize))
			{
				m_ColIDList.AddRange(aColID);
			}

			// The ID buffer gets one slot more than the reported count. unBtnClsCnt is then
			// updated by GetAllBtnClassIDList and bounds the loop below.
			uint unBtnClsCntMax = 1;	// 1行を確保する
			uint unBtnClsCnt = 0;

			// A failed count or list call returns false before any names are gathered. The row and
			// column ID lists stay filled, but the name lists stay empty.
			if(!CImportHelper.GetBtnClassCount(ref unBtnClsCnt)){
				return false;
			}
			if (0 < unBtnClsCnt)
			{
				uint[] aBtnClsID = new uint[unBtnClsCnt + unBtnClsCntMax];
				if(!CImportHelper.GetAllBtnClassIDList(aBtnClsID, unBtnClsCnt + unBtnClsCntMax, ref unBtnClsCnt)){
					return false;
				}

				for (uint i = 0; i < unBtnClsCnt; i++)
				{
					// IDに対する文字列を取得
					string strName = string.Empty;
					IntPtr pName = IntPtr.Zero;
					// Only IDs whose name pointer is non-null are stored, so m_DataItemList can
					// hold fewer entries than unBtnClsCnt. A repeated ID would make Dictionary.Add
					// throw.
					pName = CImportHelper.GetDataItemName(aBtnClsID[i]);
					if (pName != IntPtr.Zero)
					{
						strName = Marshal.PtrToStringAnsi(pName);
						m_DataItemList.Add(aBtnClsID[i], strName);
					}
				}
			}

			// 行見出しの名称取得
			foreach (uint unElement in m_RowIDList)
			{
				// Header names come from the cached dictionary when the ID is there, and from a
				// direct lookup otherwise. An ID with no name adds nothing, so m_RowNameList can
				// be shorter than m_RowIDList, and the indexes of the two lists then no longer
				// match.
				if (m_DataItemList.ContainsKey(unElement))
				{
					string Name = m_DataItemList[unElement];
					m_RowNameList.Add(Name);
				}
				else
				{
					IntPtr p = CImportHelper.GetDataItemName(unElement);
					if (IntPtr.Zero != p)
					{
						string Name = Marshal.PtrToStringAnsi(p);
						m_RowNameList.Add(Name);
					}
				}
			}

			// 列見出しの名称取得
			foreach (uint unElement in m_ColIDList)
			{
				// Same lookup for column headers, with the same rule that IDs without a name are
				// left out of m_ColNameList.
				if (m_DataItemList.ContainsKey(unElement))
				{
					string Name = m_DataItemList[unElement];
					m_ColNameList.Add(Name);
				}
				else
				{
					IntPtr p = CImportHelper.GetDataItemName(unElement);
					if (IntPtr.Zero != p)
					{
						string Name = Marshal.PtrToStringAnsi(p);
						m_ColNameList.Add(Name);
					}
				}
			}

			return fResult;
		}

		/// <summary>
		/// Returns the total label for a direction and a level. When hsmCrossGetTotalItemName
		/// returns false, the fixed label 合計 is used instead, so callers always get some label.
		/// </summary>
		void GetTotalItemName(CImportHelper.ECrossDir eCrossDir, uint unLevel, out string ToralItemName)
		{
			IntPtr p = IntPtr.Zero;
			if (CImportHelper.hsmCrossGetTotalItemName(eCrossDir, unLevel, out p))
			{
				ToralItemName = Marshal.PtrToStringAnsi(p);
			}
			else
			{
				ToralItemName = "合計";
			}
		}

		/// <summary>アウトフォーカスの数を取得する</summary>
		/// <returns></returns>
		uint GetOutoutFocusNum()
		{
			// Counts focuses whose CrossGetFocusStatus is true, using the same size-then-fill call
			// pair as the hierarchy lists.
			uint unOutFocusCount = 0;
			uint unFocusCount = 0;
			uint[] pFocusIDArray = null;

			// If this first call reports 0, the array stays null, the loop below never runs, and
			// the result is 0.
			unFocusCount = CImportHelper.CrossGetFocusIdList(null, 0);

			if (0 < unFocusCount)
			{
				// フォーカス集合ＩＤ配列の生成
				pFocusIDArray = new uint[unFocusCount];

				// フォーカス集合ＩＤ配列の取得
				unFocusCount = CImportHelper.CrossGetFocusIdList(pFocusIDArray, unFocusCount);
			}

			// フォーカスの数だけループ
			for (int i = 0; i < unFocusCount; i++)
			{
				// 表示が集計なら
				if (CImportHelper.CrossGetFocusStatus(pFocusIDArray[i]))
				{
					++unOutFocusCount;
				}
			}

			return unOutFocusCount;
		}
		#region 階層クロスのエクスポート用メソッド
		bool PrepareLayerCross()
		{
			// Layer counterpart of PrepareCross. It reads sizes and floor counts through the Exp
			// calls, which need the export view, so hsmCrossCreateExportView must run first, as
			// every Layer export does. It also clears the inner-total lists and sets the inner-sum
			// flags, which PrepareCross leaves alone.
			bool fResult = true;

			// 基本情報
			IntPtr p = CImportHelper.hsmRefPtrTitleString(CImportHelper.ESumTable.SUMTABLE_CROSS);
			Title = string.Empty;
			if (IntPtr.Zero != p)
			{
				Title = Marshal.PtrToStringAnsi(p);
			}

			// 出力サイズの取得
			if (!CImportHelper.hsmCrossExpGetDisplayItemsCount(ref m_unRowCount, ref m_unColCount))
			{
				m_unRowCount = 0;
				m_unColCount = 0;
				fResult = false;
			}

			// The inner-total column and row numbers belong to this export's layout only.
			m_ColumnInnerTotalList.Clear();
			m_RowInnerTotalList.Clear();

			// 列集計項目名取得
			m_ColSumItemNameList.Clear();
			string Str;
			uint unCnt = 0;
			while (string.Empty != (Str = SCOutputCommon.GetColumnSumItemName(unCnt)))
			{
				// Summary names are passed through DecorateCellData once here, so
				// GetLayerColumnItemNameBlock and GetLayerRowLine append them as they are. Running
				// them through DecorateCellData again in those builders would decorate them twice.
				m_ColSumItemNameList.Add(DecorateCellData(Str, Enclose));
				++unCnt;
			}

			// 行集計項目名取得
			m_RowSumItemNameList.Clear();
			unCnt = 0;
			while (string.Empty != (Str = SCOutputCommon.GetRowSumItemName(unCnt)))
			{
				m_RowSumItemNameList.Add(DecorateCellData(Str, Enclose));
				++unCnt;
			}

			// 行合計項目名取得
			m_RowTotalSumItemNameList.Clear();
			unCnt = 0;
			while (string.Empty != (Str = SCOutputCommon.GetRowTotalSumItemName(unCnt)))
			{
				// Total names are stored without decoration in the layer path.
				// GetLayerColumnItemNameBlock and GetLayerRowTotalBlock therefore write them
				// undecorated.
				m_RowTotalSumItemNameList.Add(Str);
				++unCnt;
			}

			// 列合計項目名取得
			m_ColTotalSumItemNameList.Clear();
			unCnt = 0;
			while (string.Empty != (Str = SCOutputCommon.GetColumnTotalSumItemName(unCnt)))
			{
				m_ColTotalSumItemNameList.Add(Str);
				++unCnt;
			}

			//アウトフォーカスが1つの場合、集計名称ﾘｽﾄと合計名称ﾘｽﾄ両方に1個ずつ値が入っていると、冗長さを避けるためいずれかのクリアーを行う
			if (GetOutoutFocusNum() < 1)
			{
				m_ColSumItemNameList.Clear();
				m_RowSumItemNameList.Clear();
				m_ColTotalSumItemNameList.Clear();
				m_RowTotalSumItemNameList.Clear();
			}
			else if (GetOutoutFocusNum() == 1)
			{
				if (m_ColSumItemNameList.Count == 1 && m_ColTotalSumItemNameList.Count == 1)
				{
					// 集計名称と合計名称が1個ずつだと冗長なのでクリアーする
					m_ColSumItemNameList.Clear();
					m_ColTotalSumItemNameList.Clear();
				}
				if (m_RowSumItemNameList.Count == 1 && m_RowTotalSumItemNameList.Count == 1)
				{
					// 集計名称と合計名称が1個ずつだと冗長なのでクリアーする
					m_RowSumItemNameList.Clear();
					m_RowTotalSumItemNameList.Clear();
				}
			}

			// 横の各階層の展開数を取得する
			CImportHelper.hsmCrossExpGetExpandedCount(CImportHelper.ECrossDir.HSM_COL, ref m_unMaxColFloor);

			// 縦の各階層の展開数を取得する
			CImportHelper.hsmCrossExpGetExpandedCount(CImportHelper.ECrossDir.HSM_ROW, ref m_unMaxRowFloor);

			// それぞれ表示するかどうか
			m_fShowColSum = CImportHelper.hsmCrossGetFlagShowTotal(CImportHelper.ECrossDir.HSM_COL);
			m_fShowRowSum = CImportHelper.hsmCrossGetFlagShowTotal(CImportHelper.ECrossDir.HSM_ROW);

			// それぞれ階層の展開の表示パターンを取得
			m_ePatCrossRow = CImportHelper.hsmCrossGetPatternExpandHierarcyOnSide(CImportHelper.ECrossDir.HSM_ROW);
			m_ePatCrossCol = CImportHelper.hsmCrossGetPatternExpandHierarcyOnSide(CImportHelper.ECrossDir.HSM_COL);

			// 机上集計では未使用
			m_eJoinRefItem1 = CImportHelper.EJoinRefItem.HSM_REFJOIN_TOP;
			m_eJoinRefItem2 = CImportHelper.EJoinRefItem.HSM_REFJOIN_TOP;

			// 展開パターンがなしの場合は内部合計のセルを出力しない
			if (m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_REGULAR)
			{
				// Only the REGULAR pattern turns inner sums off. That makes ShowRowIndex and
				// ShowColumnIndex drop every index recorded in the inner-total lists. Every other
				// pattern keeps those rows and columns in the output.
				this.m_fShowInnerRowSum = false;
			}
			else
			{
				this.m_fShowInnerRowSum = true;
			}
			if (m_ePatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_REGULAR)
			{
				this.m_fShowInnerColSum = false;
			}
			else
			{
				this.m_fShowInnerColSum = true;
			}

			// データ項目のデータ取得
			this.GetDataItemInfo();

			// 合計の位置を取得する 行
			this.m_eRowTotalPosition = CImportHelper.CrossGetTotalPosition(CImportHelper.ECrossDir.HSM_ROW);

			// 列の合計の位置を取得する
			this.m_eColTotalPosition = CImportHelper.CrossGetTotalPosition(CImportHelper.ECrossDir.HSM_COL);

			return fResult;
		}

		/// <summary>列見出しを作成 テキストのエクスポート用</summary>
		void GetColumnItemNameBlock(StringBuilder ColumnItemNameBlock)
		{
			// Writes the column header lines of the plain text export. unRowNameCount is the
			// number of leading empty cells that sit above the row-header columns, plus one when
			// row summary names exist. For example, a max row floor of 1 with row summaries gives
			// 2 + 1 = 3 leading delimiters.
			uint unEndColFloor = m_unMaxColFloor + 1;
			uint unEndRowFloor = m_unMaxRowFloor + 1;
			uint unRowNameCount = unEndRowFloor + (uint)((m_RowSumItemNameList.Count < 1) ? 0 : 1);
			// At least 1: 0 names give 1 and 3 names give 3. This is the number of total cells
			// each line reserves at the left or right end.
			uint unColSumCount = (uint)((0 < m_ColTotalSumItemNameList.Count) ? m_ColTotalSumItemNameList.Count : 1);
			bool EncloseOption1 = false;
			bool EncloseOption2 = false;
			uint unCellSerial = 0;
			uint unColItemCount = (uint)((1 < m_ColSumItemNameList.Count) ? m_ColSumItemNameList.Count : 1);
			string Dummy;

			// The BEFORE column patterns put all floors on one header line. The else branch writes
			// one line per floor, from floor 0 down.
			if (m_ePatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE || m_ePatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT)
			{
				uint unSpan = 0;
				if (m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE || m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT)
				{
					// When the row pattern is also a BEFORE pattern, the row header is one column
					// wide, so the padding shrinks to one cell, or two when row summary names
					// exist.
					unRowNameCount = (uint)(1 + ((m_RowSumItemNameList.Count < 1) ? 0 : 1));
				}

				for (uint i = 0; i < unRowNameCount; i++)
				{
					ColumnItemNameBlock.Append(Delimiter);
				}

				bool fIsExpandable1 = true;
				bool fIsExpandable2 = true;
				uint unCnt = 1;

				// 列合計項目名（左）
				if (m_fShowColSum && this.m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
				{
					// unSpan is still 0 here, so the floor-0 label is used. The label is followed
					// by unColSumCount delimiters: with 2 total names this gives label;; where one
					// cell stays empty and the next cell starts after the second delimiter.
					GetTotalItemName(CImportHelper.ECrossDir.HSM_COL, 0, out Dummy);
					ColumnItemNameBlock.Append(DecorateCellData(Dummy, Enclose));
					for (uint i = 0; i < unColSumCount; i++)
					{
						ColumnItemNameBlock.Append(Delimiter);
					}
				}

				for (uint i = 0; i < m_unColCount; i++)
				{
					// hsmCrossIsExpandableCell is called twice per column. This first call only
					// supplies the floor, stored in unSpan, from which the name is taken. The
					// second call's return decides whether a name cell is written, and its
					// unCellSerial drives the branch check.
					CImportHelper.hsmCrossIsExpandableCell(CImportHelper.ECrossDir.HSM_COL, i, ref unSpan, ref fIsExpandable1, ref fIsExpandable2);
					Dummy = DecorateCellData(SCOutputCommon.CrossGetColumnName(i, unSpan), Enclose);

					if (CImportHelper.hsmCrossIsExpandableCell(CImportHelper.ECrossDir.HSM_COL, i, ref unCellSerial, ref EncloseOption1, ref EncloseOption2))
					{
						// 上端展開では別ブランチの項目名は出力しない
						if (unSpan != 0 && unSpan != unCellSerial)
						{
							Dummy = string.Empty;
						}

						ColumnItemNameBlock.Append(Dummy);
						ColumnItemNameBlock.Append(Delimiter);
					}

					uint unItemCount = 0;
					if (0 < unCnt && 0 < unColItemCount)
					{
						// unCnt stays 1, so each column adds unColItemCount - 1 filler cells after
						// its name. For example, 3 sub-columns give 2 fillers, which repeat the
						// name only in continuation mode.
						unItemCount = unCnt * unColItemCount - 1;
					}

					for (uint j = 0; j < unItemCount; j++)
					{
						if (m_fContinuation)
						{
							ColumnItemNameBlock.Append(Dummy);
						}
						ColumnItemNameBlock.Append(Delimiter);
					}
					// With unCnt fixed at 1 this step adds nothing, and the loop advances one
					// column at a time.
					i += unCnt - 1;
				}

				// 列合計項目名（右）
				if (m_fShowColSum && this.m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR)
				{
					// The right-hand label is followed by unColSumCount - 1 cells, each preceded
					// by its delimiter, so the line ends without a trailing delimiter. In the else
					// branch the loop's trailing delimiter is removed instead.
					GetTotalItemName(CImportHelper.ECrossDir.HSM_COL, 0, out Dummy);
					ColumnItemNameBlock.Append(DecorateCellData(Dummy, Enclose));

					if(m_fContinuation == false){
						Dummy = string.Empty;
					}
					for (uint i = 1; i < unColSumCount; i++)
					{
						ColumnItemNameBlock.Append(Delimiter);
						ColumnItemNameBlock.Append(Dummy);
					}
				}
				else
				{
					if(0 < ColumnItemNameBlock.Length)
					{
						// 行末の区切りを削除しておく
						ColumnItemNameBlock.Remove(ColumnItemNameBlock.Length - 1, 1);
					}
				}
				ColumnItemNameBlock.Append(Environment.NewLine);
			}
			else
			{
				if (m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE || m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT)
				{
					unRowNameCount = (uint)(1 + ((m_RowSumItemNameList.Count < 1) ? 0 : 1));
				}

				// One text line per floor. Floor i takes each column's name at that floor.
				for (uint i = 0; i < unEndColFloor; i++)
				{
					for (uint j = 0; j < unRowNameCount; j++)
					{
						ColumnItemNameBlock.Append(Delimiter);
					}

					// 列合計項目名（左）
					if (m_fShowColSum && this.m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
					{
						// Only floor 0 carries the left total label. Lower floors write the same
						// number of empty cells so that the value columns stay aligned across all
						// header lines.
						if (i == 0)
						{
							GetTotalItemName(CImportHelper.ECrossDir.HSM_COL, i, out Dummy);
							ColumnItemNameBlock.Append(DecorateCellData(Dummy, Enclose));

							if(m_fContinuation == false){
								Dummy = string.Empty;
							}

							for (uint j = 1; j < unColSumCount; j++)
							{
								ColumnItemNameBlock.Append(Delimiter);
								ColumnItemNameBlock.Append(Dummy);
							}
							ColumnItemNameBlock.Append(Delimiter);
						}
						else
						{
							for (uint j = 0; j < unColSumCount; j++)
							{
								ColumnItemNameBlock.Append(Delimiter);
							}
						}
					}

					for (uint j = 0; j < m_unColCount; j++)
					{
						// For floor i, unSpan2 is how many data columns column j's cell covers at
						// that floor. The ref argument comes back from the call but is not read
						// afterwards here.
						Dummy = DecorateCellData(SCOutputCommon.CrossGetColumnName(j, i), Enclose);

						uint unSpan1 = j;
						uint unSpan2 = CImportHelper.hsmCrossGetCellSpan(CImportHelper.ECrossDir.HSM_COL, ref unSpan1, i);

						// 列の展開判断
						if (CImportHelper.hsmCrossIsExpandableCell(CImportHelper.ECrossDir.HSM_COL, j, ref unCellSerial, ref EncloseOption1, ref EncloseOption2))
						{
							// Below floor 0 the pattern decides whether the name is blanked.
							// HIDEUPPER keeps only the floor equal to unCellSerial. REGULAR also
							// keeps it when EncloseOption2 is set or unCellSerial is 2. The AFTER
							// patterns additionally blank floor 2 at unStartCol (AFTER) or at
							// unStartCol + unStartSpan - 1 (AFTER_FLAT).
							if (i != 0)
							{
								uint unStartCol = j;
								uint unStartSpan;
								switch (m_ePatCrossCol)
								{
									case CImportHelper.EPatCross.HSM_PATCROSS_HIDEUPPER:
										if (i != unCellSerial)
										{
											// 別ブランチなら無視
											Dummy = string.Empty;
										}
										break;

									case CImportHelper.EPatCross.HSM_PATCROSS_AFTER:
										unStartSpan = CImportHelper.hsmCrossGetCellSpan(CImportHelper.ECrossDir.HSM_COL, ref unStartCol, 0);
										if ((2 == i && j == unStartCol) || !(i == unCellSerial || EncloseOption2 || 2 == unCellSerial))
										{
											Dummy = string.Empty;
										}
										break;

									case CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT:
										unStartSpan = CImportHelper.hsmCrossGetCellSpan(CImportHelper.ECrossDir.HSM_COL, ref unStartCol, 0);
										if ((2 == i && j == unStartCol + unStartSpan - 1) || !(i == unCellSerial || EncloseOption2 || 2 == unCellSerial))
										{
											Dummy = string.Empty;
										}
										break;

									case CImportHelper.EPatCross.HSM_PATCROSS_REGULAR:
										if (i != unCellSerial && !EncloseOption2 && 2 != unCellSerial)
										{
											Dummy = string.Empty;
										}
										break;

									default:
										break;
								}
							}

							ColumnItemNameBlock.Append(Dummy);
							ColumnItemNameBlock.Append(Delimiter);
						}

						// A cell spanning unSpan2 columns is followed by unSpan2 * unColItemCount
						// - 1 filler cells, and j jumps to the span's last column. For example,
						// span 2 with 3 sub-columns writes 5 fillers. A span of 0 writes nothing
						// and leaves j where it is.
						if (0 < unSpan2)
						{
							if(m_fContinuation == false){
							Dummy = string.Empty;
							}

							uint unItemCount = 0;
							if (0 < unSpan2 && 0 < unColItemCount)
							{
								unItemCount = unSpan2 * unColItemCount - 1;
							}

							for (uint k = 0; k < unItemCount; k++)
							{
								ColumnItemNameBlock.Append(Dummy);
								ColumnItemNameBlock.Append(Delimiter);
							}
							j += unSpan2 - 1;
						}
					}

					// 列合計項目名（右）
					if (m_fShowColSum && i == 0 && this.m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR)
					{
						// The right-hand label goes only on floor 0. Every other floor instead
						// drops its trailing delimiter in the else branch.
						GetTotalItemName(CImportHelper.ECrossDir.HSM_COL, i, out Dummy);
						ColumnItemNameBlock.Append(DecorateCellData(Dummy, Enclose));
						
						if(m_fContinuation == false){
							Dummy = string.Empty;
						}
						
						for (uint j = 1; j < unColSumCount; j++)
						{
							ColumnItemNameBlock.Append(Delimiter);
							ColumnItemNameBlock.Append(Dummy);
						}
					}
					else
					{
						if (0 < ColumnItemNameBlock.Length)
						{
							// 行末の区切りを削除しておく
							ColumnItemNameBlock.Remove(ColumnItemNameBlock.Length - 1, 1);
						}
					}

					ColumnItemNameBlock.Append(Environment.NewLine);
				}
			}

			// 列集計項目名
			if ((1 <= m_ColSumItemNameList.Count) || (1 <= m_ColTotalSumItemNameList.Count))
			{
				// The summary-name row repeats every column summary name under each of the
				// m_unColCount columns, with the total names at the left or right end. For
				// example, 2 columns with names A and B give A;B;A;B. unRowNameCount is at least
				// 1, so the Remove below always finds a delimiter to cut.
				for (uint i = 0; i < unRowNameCount; i++)
				{
					ColumnItemNameBlock.Append(Delimiter);
				}

				// 列合計項目名（左）
				if (m_fShowColSum && this.m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
				{
					foreach (string Name in m_ColTotalSumItemNameList)
					{
						ColumnItemNameBlock.Append(DecorateCellData(Name, Enclose));
						ColumnItemNameBlock.Append(Delimiter);
					}
				}

				for (uint i = 0; i < m_unColCount; i++)
				{
					foreach (string Name in m_ColSumItemNameList)
					{
						ColumnItemNameBlock.Append(DecorateCellData(Name, Enclose));
						ColumnItemNameBlock.Append(Delimiter);
					}
				}

				// 列合計項目名（右）
				if (m_fShowColSum && this.m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR)
				{
					foreach (string Name in m_ColTotalSumItemNameList)
					{
						ColumnItemNameBlock.Append(DecorateCellData(Name, Enclose));
						ColumnItemNameBlock.Append(Delimiter);
					}
				}

				// 行末の区切りを削除しておく
				ColumnItemNameBlock.Remove(ColumnItemNameBlock.Length - 1, 1);
				ColumnItemNameBlock.Append(Environment.NewLine);
			}
		}

		/// <summary>列見出しを作成 階層がある場合</summary>
		void GetLayerColumnItemNameBlock(StringBuilder ColumnItemNameBlock,uint unRowDepth, uint unColDepth)
		{
			// Header lines for the layer export, built from the depths passed in rather than the
			// stored max floors; unColDepth floors give unColDepth lines. Before writing, it
			// records the last column of every multi-column span above the bottom floor.
			// ShowColumnIndex then hides those columns when inner sums are off.
			uint unEndColFloor = unColDepth;
			uint unEndRowFloor = unRowDepth;
			uint unRowNameCount = unEndRowFloor + (uint)((m_RowSumItemNameList.Count < 1) ? 0 : 1);
			uint unColSumCount = (uint)((1 < m_ColTotalSumItemNameList.Count) ? m_ColTotalSumItemNameList.Count : 1);
			uint unColItemCount = (uint)((1 < m_ColSumItemNameList.Count) ? m_ColSumItemNameList.Count : 1);
			List<uint> ListSpan = new List<uint>();	// 横列見出しの2セッ目からの展開をしないように、1段目の展開の情報を取得するためのリスト

			string Dummy;

			// 内部合計を取り除くための前処理
			// 内部合計を取り除く処理のアルゴリズムが複雑になるのを避けるために下記のような処理を行っている
			// 列を取り除く処理ですが、すべての行の列に対して取り除きをしている
			for (uint i = 0; i < unEndColFloor; i++)
			{
				for (uint j = 0; j < m_unColCount; j++)
				{
					uint unTargetCol = j;
					uint unSpan = CImportHelper.hsmCrossExpGetCellSpan(CImportHelper.ECrossDir.HSM_COL, ref unTargetCol, i);
					// j == unTargetCol limits the record to the first column of each span, and the
					// span's last column is what gets listed. For example, with 2 floors, a
					// floor-0 span of width 3 starting at column 0 records column 2. The same
					// column can still be added from several floors.
					if (1 < unSpan && (i + 1 < unEndColFloor) && (j == unTargetCol))
					{
						m_ColumnInnerTotalList.Add(j + unSpan - 1);
					}
				}
			}

			for (uint i = 0; i < unEndColFloor; i++)
			{
				for (uint j = 0; j < unRowNameCount; j++)
				{
					ColumnItemNameBlock.Append(Delimiter);
				}

				// 列合計項目名（左）
				if (m_fShowColSum && this.m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
				{
					if (i == 0)
					{
						GetTotalItemName(CImportHelper.ECrossDir.HSM_COL, i, out Dummy);
						// Unlike the non-layer builder, the total label is appended without
						// DecorateCellData.
						ColumnItemNameBlock.Append(Dummy);

						if(m_fContinuation == false){
							Dummy = string.Empty;
						}
						for (uint j = 1; j < unColSumCount; j++)
						{
							ColumnItemNameBlock.Append(Delimiter);
							ColumnItemNameBlock.Append(Dummy);
						}
						ColumnItemNameBlock.Append(Delimiter);
					}
					else
					{
						for (uint j = 0; j < unColSumCount; j++)
						{
							ColumnItemNameBlock.Append(Delimiter);
						}
					}
				}

				for (uint j = 0; j < m_unColCount; j++)
				{
					// 前段と同列であるなら見出しは空白文字で埋める
					if (ListSpan.Contains(j))
					{
						Dummy = string.Empty;
					}
					else
					{
						// Names are taken from the export view, floor i. Columns already closed on
						// an upper floor were put in ListSpan and print empty here.
						Dummy = DecorateCellData(SCOutputCommon.CrossExpGetColumnName(j, i), Enclose);
					}

					uint unTargetCol = j;
					uint unSpan = CImportHelper.hsmCrossExpGetCellSpan(CImportHelper.ECrossDir.HSM_COL, ref unTargetCol, i);

					// A hidden inner-total column writes neither its name cell nor its fillers, so
					// the header stays as wide as the value cells that GetLayerRowLine writes.
					if (ShowColumnIndex(j))
					{
						ColumnItemNameBlock.Append(Dummy);
						ColumnItemNameBlock.Append(Delimiter);
					}

					if(m_fContinuation == false){
						Dummy = string.Empty;
					}
					
					uint unItemCount = 0;
					if (0 < unSpan && 0 < unColItemCount)
					{
						unItemCount = unSpan * unColItemCount - 1;
					}

					for (uint k = 0; k < unItemCount; k++)
					{
						// Filler k belongs to column j + (k + 1) / unColItemCount. For example, 2
						// sub-columns and span 2 give 3 fillers for columns j, j+1 and j+1, so
						// hiding column j+1 drops the last two.
						if (ShowColumnIndex(j + ((k + 1) / unColItemCount)))
						{
							ColumnItemNameBlock.Append(Dummy);
							ColumnItemNameBlock.Append(Delimiter);
						}
					}

					// With a span of 0, unSpan - 1 would wrap the unsigned counter and step j back,
					// so j is held and the loop moves on to the next column.
					if (0 < unSpan)
					{
						j += unSpan - 1;
					}

					// 前段と同列になるものは配列に加え、2セッ目からの処理から抜ける
					if (1 == unSpan)
					{
						// A span of 1 means the column has reached its leaf at this floor. After
						// the j step, j is still that column, which joins ListSpan so that deeper
						// floors print it empty.
						if (!ListSpan.Contains(j))
						{
							ListSpan.Add(j);
						}
					}
				}

				// 列合計項目名（右）
				if (m_fShowColSum && i == 0 && this.m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR)
				{
					// As on the left, only floor 0 gets the right-hand label, and it is written
					// undecorated.
					GetTotalItemName(CImportHelper.ECrossDir.HSM_COL, i, out Dummy);
					ColumnItemNameBlock.Append(Dummy);
					
					if(m_fContinuation == false){
						Dummy = string.Empty;
					}
					
					for (uint j = 1; j < unColSumCount; j++)
					{
						ColumnItemNameBlock.Append(Delimiter);
						ColumnItemNameBlock.Append(Dummy);
					}
				}
				else
				{
					if (0 < ColumnItemNameBlock.Length)
					{
						// 行末の区切りを削除しておく
						ColumnItemNameBlock.Remove(ColumnItemNameBlock.Length - 1, 1);
					}
				}
				ColumnItemNameBlock.Append(Environment.NewLine);
			}

			// 列集計項目名
			if ((1 <= m_ColSumItemNameList.Count) || (1 <= m_ColTotalSumItemNameList.Count))
			{
				for (uint i = 0; i < unRowNameCount; i++)
				{
					ColumnItemNameBlock.Append(Delimiter);
				}

				// Summary names are written only under shown columns, matching the value cells.
				for (uint i = 0; i < m_unColCount; i++)
				{
					if (ShowColumnIndex(i))
					{
						foreach (string Name in m_ColSumItemNameList)
						{
							ColumnItemNameBlock.Append(Name);
							ColumnItemNameBlock.Append(Delimiter);
						}
					}
				}

				// 列合計項目名（右）
				if (m_fShowColSum)
				{
					// Total names are appended at the end whenever column totals are on; this row
					// does not check m_eColTotalPosition.
					foreach (string Name in m_ColTotalSumItemNameList)
					{
						ColumnItemNameBlock.Append(Name);
						ColumnItemNameBlock.Append(Delimiter);
					}
				}

				// 行末の区切りを削除後改行
				ColumnItemNameBlock.Remove(ColumnItemNameBlock.Length - 1, 1);
				ColumnItemNameBlock.Append(Environment.NewLine);
			}
		}

		/// <summary>行明細を作成</summary>
		void GetRowLine(StringBuilder RowLine, uint unTargetRow)
		{
			// Writes one text line per row summary name for the data row: header cells for each
			// floor, the summary name, left totals, the value grid of m_unColCount ×
			// unColItemCount cells, then right totals. For example, 2 row summaries produce 2
			// lines, with header text only on the first unless continuation mode is on.
			bool fIsExpandable1 = false;
			bool fIsExpandable2 = false;
			uint unRowHierarchySerial = 0;
			Color Color = Color.Black;
			uint unRowSumCount = (uint)((1 < m_RowSumItemNameList.Count) ? m_RowSumItemNameList.Count : 1);
			uint unColItemCount = (uint)((1 < m_ColSumItemNameList.Count) ? m_ColSumItemNameList.Count : 1);
			uint unColSumCount = (uint)((1 < m_ColTotalSumItemNameList.Count) ? m_ColTotalSumItemNameList.Count : 1);
			// This first call fills unRowHierarchySerial and fIsExpandable2, which the pattern
			// checks below read. The BEFORE branch repeats the call for each floor.
			CImportHelper.hsmCrossIsExpandableCell(CImportHelper.ECrossDir.HSM_ROW, unTargetRow, ref unRowHierarchySerial, ref
				fIsExpandable1, ref fIsExpandable2);

			// 行の表示で利用予定
			CImportHelper.EHorizontalAlign Align = (CImportHelper.EHorizontalAlign)(-1);

			// Align and Color are passed by ref to every value lookup, but the text output never
			// uses what comes back in them.
			for (uint i = 0; i < unRowSumCount; i++)
			{
				string Dummy;

				// 上端展開の場合横に見出しのスペースが必要
				uint unEndRowFloor;
				// For the BEFORE patterns the row header is a single column, holding the name at
				// floor unRowHierarchySerial.
				if (m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE || m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT)
				{
					unEndRowFloor = 1;
				}
				else
				{
					unEndRowFloor = m_unMaxRowFloor + 1;
				}

				for (uint j = 0; j < unEndRowFloor; j++)
				{
					uint unTargetRow2 = unTargetRow;
					if (m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE || m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT)
					{
						// 行の展開判定
						CImportHelper.hsmCrossIsExpandableCell(CImportHelper.ECrossDir.HSM_ROW, unTargetRow, ref unRowHierarchySerial, ref fIsExpandable1, ref fIsExpandable2);

						// データを取得する
						Dummy = SCOutputCommon.CrossGetRowName(unTargetRow, unRowHierarchySerial);
					}
					else
					{
						// Otherwise each floor j shows its own name. unTargetRow2 comes back from
						// hsmCrossGetCellSpan, and when it differs from unTargetRow, the checks
						// below treat the name as already written on an earlier row.
						Dummy = DecorateCellData(SCOutputCommon.CrossGetRowName(unTargetRow, j), Enclose);
						unTargetRow2 = unTargetRow; // クロスのため行ID
						CImportHelper.hsmCrossGetCellSpan(CImportHelper.ECrossDir.HSM_ROW, ref unTargetRow2, j);
					}

					if (j != 0)
					{
						// For floors below 0, HIDEUPPER and BEFORE blank another branch's floor
						// only on the span's first row. The AFTER and BEFORE_FLAT patterns also
						// blank floor 2 at the first row of the floor-0 span, and AFTER_FLAT at
						// its last row. REGULAR keeps the serial floor, expandable rows, and
						// serial 2.
						uint unStartRow = unTargetRow;
						uint unStartSpan;
						switch (m_ePatCrossRow)
						{
							case CImportHelper.EPatCross.HSM_PATCROSS_HIDEUPPER:
							case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE:
								if (j != unRowHierarchySerial && unTargetRow2 == unTargetRow)
								{
									Dummy = string.Empty;
								}
								break;

							case CImportHelper.EPatCross.HSM_PATCROSS_AFTER:
							case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT:
								unStartSpan = CImportHelper.hsmCrossGetCellSpan(CImportHelper.ECrossDir.HSM_ROW, ref unStartRow, 0);
								if ((2 == j && unTargetRow == unStartRow) || !(j == unRowHierarchySerial || fIsExpandable2 || 2 == unRowHierarchySerial))
								{
									Dummy = string.Empty;
								}
								break;

							case CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT:
								unStartSpan = CImportHelper.hsmCrossGetCellSpan(CImportHelper.ECrossDir.HSM_ROW, ref unStartRow, 0);
								if ((2 == j && unTargetRow == unStartRow + unStartSpan - 1) || !(j == unRowHierarchySerial || fIsExpandable2 || 2 == unRowHierarchySerial))
								{
									Dummy = string.Empty;
								}
								break;

							case CImportHelper.EPatCross.HSM_PATCROSS_REGULAR:
								if (!(j == unRowHierarchySerial || fIsExpandable2 || 2 == unRowHierarchySerial))
								{
									Dummy = string.Empty;
								}
								break;

							default:
								break;
						}
					}

					// Without continuation, header text survives only on the first summary
					// sub-line of the row that opens its span. Every other line writes empty
					// cells, so the heading reads as one label.
					if (this.Continuation == false)
					{
						if (0 != i || unTargetRow != unTargetRow2)
						{
							Dummy = string.Empty;
						}
					}

					RowLine.Append(Dummy);
					RowLine.Append(Delimiter);
				}

				// 行集計項目名
				if ((1 <= m_RowSumItemNameList.Count) && (i < m_RowSumItemNameList.Count))
				{
					// Sub-line i gets summary name i. With an empty list no name column is
					// written, which matches the header padding that adds this column only when
					// names exist.
					RowLine.Append(DecorateCellData(m_RowSumItemNameList[(int)i], Enclose));
					RowLine.Append(Delimiter);
				}

				// 列合計
				if (m_fShowColSum && this.m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
				{
					for (uint j = 0; j < unColSumCount; j++)
					{
						RowLine.Append(DecorateCellData(
							SCOutputCommon.CrossGetColumnTotalValueString(unTargetRow, i, j, ref Align, ref Color), false));
						RowLine.Append(Delimiter);
					}
				}

				// 値行
				for (uint j = 0; j < m_unColCount; j++)
				{
					// Each data column yields unColItemCount values, looked up by row, row summary
					// i, column j and column summary k.
					for (uint k = 0; k < unColItemCount; k++)
					{
						RowLine.Append(DecorateCellData(SCOutputCommon.CrossGetSumValueString(unTargetRow, i, j, k, ref Align, ref Color), false));
						RowLine.Append(Delimiter);
					}
				}

				// 列合計
				if (m_fShowColSum && this.m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR)
				{
					for (uint j = 0; j < unColSumCount; j++)
					{
						RowLine.Append(DecorateCellData(
							SCOutputCommon.CrossGetColumnTotalValueString(unTargetRow, i, j, ref Align, ref Color), false));
						RowLine.Append(Delimiter);
					}
				}

				// RowLine holds every sub-line of this row, so the last character here is always
				// this line's trailing delimiter.
				if (0 < RowLine.Length)
				{
					// 行末の区切りを削除しておく
					RowLine.Remove(RowLine.Length - 1, 1);
				}

				RowLine.Append(Environment.NewLine);
			}
		}

		/// <summary>行明細を作成する</summary>
		void GetLayerRowLine(StringBuilder RowLine, uint unTargetRow)
		{
			// ShowRowIndex depends on entries added while earlier rows were written, so rows must
			// be passed in ascending order starting from 0, as the layer export loops do.
			if (!ShowRowIndex(unTargetRow))
			{
				return;
			}

			uint unRowSumCount = (uint)((1 < m_RowSumItemNameList.Count) ? m_RowSumItemNameList.Count : 1);
			uint unColItemCount = (uint)((1 < m_ColSumItemNameList.Count) ? m_ColSumItemNameList.Count : 1);
			uint unColSumCount = (uint)((1 < m_ColTotalSumItemNameList.Count) ? m_ColTotalSumItemNameList.Count : 1);
			string Dummy;

			// 行の表示で利用予定
			CImportHelper.EHorizontalAlign Align = (CImportHelper.EHorizontalAlign)(-1);

			// 行集計分ループ
			for (uint i = 0; i < unRowSumCount; i++)
			{
				// Once a floor reaches span 1, the row has reached its own leaf. Without
				// continuation, every deeper floor then prints empty.
				bool MergeNameMode = false;
				// 階層の最大値と上端展開分ループ
				for (uint j = 0; j < m_unMaxRowFloor + 1; j++)
				{
					// データを取得する
					Dummy = DecorateCellData(SCOutputCommon.CrossExpGetRowName(unTargetRow, j), Enclose);

					// 行内部合計情報
					// 行を取り除くための前処理
					// 内部合計を取り除く処理のアルゴリズムが複雑になるのを避けるために下記のような処理を行っている
					uint UnTarget = unTargetRow;
					// The row that opens a multi-row span records that span's last row. For
					// example, row 4 opening a 3-row span adds row 6, which ShowRowIndex can then
					// hide.
					uint unSpan = CImportHelper.hsmCrossExpGetCellSpan(CImportHelper.ECrossDir.HSM_ROW, ref UnTarget, j);
					if (1 < unSpan && UnTarget == unTargetRow)
					{
						m_RowInnerTotalList.Add(unTargetRow + unSpan - 1);
					}

					if (this.Continuation == false)
					{
						// 見出しを継続モードにしないのなら、既に入力した文字（空白含む）の場合は内容をクリア
						if (0 != i || UnTarget != unTargetRow || MergeNameMode)
						{
							Dummy = string.Empty;
						}
					}

					RowLine.Append(Dummy);
					RowLine.Append(Delimiter);

					// 見出しを展開したものは、次の階層は入力しない
					if (1 == unSpan)
					{
						// Setting this after the cell is written keeps the leaf name itself; only
						// the floors to its right are blanked.
						MergeNameMode = true;
					}
				}

				// 行集計
				if ((1 <= m_RowSumItemNameList.Count) && (i < m_RowSumItemNameList.Count))
				{
					RowLine.Append(m_RowSumItemNameList[(int)i]);
					RowLine.Append(Delimiter);
				}

				Color Color = Color.Black;

				// 列合計
				if (m_fShowColSum && this.m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
				{
					for (uint j = 0; j < unColSumCount; j++)
					{
						RowLine.Append(DecorateCellData(
							SCOutputCommon.CrossExpGetColumnTotalValueString(unTargetRow, i, j, ref Align, ref Color), false));
						RowLine.Append(Delimiter);
					}
				}

				// 値行
				for (uint j = 0; j < m_unColCount; j++)
				{
					// Values are written only for columns that ShowColumnIndex lets through, in
					// step with the layer header.
					if (ShowColumnIndex(j))
					{
						for (uint k = 0; k < unColItemCount; k++)
						{
							RowLine.Append(DecorateCellData(SCOutputCommon.CrossExpGetSumValueString(unTargetRow, i, j, k, ref Align, ref Color), false));
							RowLine.Append(Delimiter);
						}
					}
				}

				// 列合計
				if (m_fShowColSum && this.m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR)
				{
					for (uint j = 0; j < unColSumCount; j++)
					{
						RowLine.Append(DecorateCellData(
							SCOutputCommon.CrossExpGetColumnTotalValueString(unTargetRow, i, j, ref Align, ref Color), false));
						RowLine.Append(Delimiter);
					}
				}

				if (0 < RowLine.Length)
				{
					// 行末の区切りを削除しておく
					RowLine.Remove(RowLine.Length - 1, 1);
				}

				RowLine.Append(Environment.NewLine);
			}
		}

		/// <summary>行合計部分を作成</summary>
		void GetRowTotalBlock(StringBuilder RowTotalBlock)
		{
			// Writes the grand-total lines for the text export: one line per row total name (at
			// least one). Each line holds the label cells, the row total name, totals per column
			// and sub-column, and the all-total cells at the left or right.
			uint unRowTotalSumCount = (uint)((1 < m_RowTotalSumItemNameList.Count) ? m_RowTotalSumItemNameList.Count : 1);
			uint unColItemCount = (uint)((1 < m_ColSumItemNameList.Count) ? m_ColSumItemNameList.Count : 1);
			uint unColSumCount = (uint)((1 < m_ColTotalSumItemNameList.Count) ? m_ColTotalSumItemNameList.Count : 1);
			CImportHelper.EHorizontalAlign HAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER;
			Color Color = Color.Black;

			uint unEndRowFloor = m_unMaxRowFloor + 1;
			// The BEFORE row patterns shrink the header to one column here too, so these lines
			// line up with GetRowLine.
			if (m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE || m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT)
			{
				unEndRowFloor = 1;
			}

			// 合計全体項目名称
			string Dummy;

			// 行合計項目ループ
			for (uint i = 0; i < unRowTotalSumCount; i++)
			{
				Dummy = string.Empty;
				// The label comes from GetTotalItemName at level i on the first line, or on every
				// line in continuation mode. Other lines keep the first cell empty.
				if(i == 0 || this.Continuation == true){
					this.GetTotalItemName(CImportHelper.ECrossDir.HSM_ROW, i, out Dummy);
				}

				// 行の合計名称は最終段に付与する
				for (uint j = 0; j < unEndRowFloor; j++)
				{
					// The label fills the first header cell and Dummy is then cleared, so the
					// remaining floors stay empty. For example, 3 floors give label;;; before the
					// row total name.
					RowTotalBlock.Append(DecorateCellData(Dummy, Enclose));
					RowTotalBlock.Append(Delimiter);
					Dummy = string.Empty;
				}

				if (1 <= m_RowTotalSumItemNameList.Count && i < m_RowTotalSumItemNameList.Count)
				{
					// 行合計項目名称
					RowTotalBlock.Append(DecorateCellData(m_RowTotalSumItemNameList[(int)i], Enclose));
					RowTotalBlock.Append(Delimiter);
				}

				if (m_fShowColSum && this.m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
				{
					// 合計の出力
					for (uint j = 0; j < unColSumCount; j++)
					{
						RowTotalBlock.Append(DecorateCellData(
							SCOutputCommon.CrossGetAllTotalValueString(i, j, ref HAlign, ref Color), false));
						RowTotalBlock.Append(Delimiter);
					}
				}

				for (uint j = 0; j < m_unColCount; j++)
				{
					for (uint k = 0; k < unColItemCount; k++)
					{
						// Row total values are looked up by column j, total line i and sub-column
						// k.
						RowTotalBlock.Append(DecorateCellData(
							SCOutputCommon.CrossGetRowTotalValueString(j, i, k, ref HAlign, ref Color), false));
						RowTotalBlock.Append(Delimiter);
					}
				}

				if (m_fShowColSum && this.m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR)
				{
					// 合計の出力
					for (uint j = 0; j < unColSumCount; j++)
					{
						RowTotalBlock.Append(DecorateCellData(
							SCOutputCommon.CrossGetAllTotalValueString(i, j, ref HAlign, ref Color), false));
						RowTotalBlock.Append(Delimiter);
					}
				}

				// 行末の区切りを削除しておく
				if (0 < RowTotalBlock.Length)
				{
					RowTotalBlock.Remove(RowTotalBlock.Length - 1, 1);
				}
				RowTotalBlock.Append(Environment.NewLine);
			}
		}

		/// <summary>行合計部分を作成（階層）</summary>
		void GetLayerRowTotalBlock(StringBuilder RowTotalBlock)
		{
			// Layer version: always writes m_unMaxRowFloor + 1 header cells, writes the label and
			// names undecorated, and skips columns that ShowColumnIndex hides so the line is as
			// wide as the layer header.
			uint unRowTotalSumCount = (uint)((1 < m_RowTotalSumItemNameList.Count) ? m_RowTotalSumItemNameList.Count : 1);
			uint unColItemCount = (uint)((1 < m_ColSumItemNameList.Count) ? m_ColSumItemNameList.Count : 1);
			uint unColSumCount = (uint)((1 < m_ColTotalSumItemNameList.Count) ? m_ColTotalSumItemNameList.Count : 1);
			CImportHelper.EHorizontalAlign HAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER;

			// 合計全体項目名称
			string Dummy;

			// 行合計項目の一項目
			for (uint i = 0; i < unRowTotalSumCount; i++)
			{
				Dummy = string.Empty;
				if(i == 0 || this.Continuation == true){
					this.GetTotalItemName(CImportHelper.ECrossDir.HSM_ROW, i, out Dummy);
				}

				// 行の合計名称は最終段に付与する
				for (uint j = 0; j < m_unMaxRowFloor + 1; j++)
				{
					// Only the first of these cells carries the label; Dummy is cleared after the
					// first append.
					RowTotalBlock.Append(Dummy);
					RowTotalBlock.Append(Delimiter);
					Dummy = string.Empty;
				}

				if (1 <= m_RowTotalSumItemNameList.Count && i < m_RowTotalSumItemNameList.Count)
				{
					// 行合計項目名称
					RowTotalBlock.Append(m_RowTotalSumItemNameList[(int)i]);
					RowTotalBlock.Append(Delimiter);
				}

				Color Color = Color.Black;

				if (m_fShowColSum && this.m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
				{
					// 合計の出力
					for (uint j = 0; j < unColSumCount; j++)
					{
						RowTotalBlock.Append(DecorateCellData(
							SCOutputCommon.CrossExpGetAllTotalValueString(i, j, ref HAlign, ref Color), false));
						RowTotalBlock.Append(Delimiter);
					}
				}

				for (uint j = 0; j < m_unColCount; j++)
				{
					// Hidden inner-total columns drop all their sub-column totals, matching
					// GetLayerRowLine.
					if (ShowColumnIndex(j))
					{
						for (uint k = 0; k < unColItemCount; k++)
						{
							RowTotalBlock.Append(DecorateCellData(
								SCOutputCommon.CrossExpGetRowTotalValueString(j, i, k, ref HAlign, ref Color), false));
							RowTotalBlock.Append(Delimiter);
						}
					}
				}

				if (m_fShowColSum && this.m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR)
				{
					// 合計の出力
					for (uint j = 0; j < unColSumCount; j++)
					{
						RowTotalBlock.Append(DecorateCellData(
							SCOutputCommon.CrossExpGetAllTotalValueString(i, j, ref HAlign, ref Color), false));
						RowTotalBlock.Append(Delimiter);
					}
				}

				if (0 < RowTotalBlock.Length)
				{
					// 行末の区切りを削除しておく
					RowTotalBlock.Remove(RowTotalBlock.Length - 1, 1);
				}
				RowTotalBlock.Append(Environment.NewLine);
			}
		}
		#endregion

		/// <summary>「行の項目名」、「列の項目名」をHTMLからの出力時に参照するデータの直下に描画する文字列を作成する</summary>
		/// <param name="eCrossDir">クロス集計の方向</param>
		/// <param name="ItemName">リンクする項目名</param>
		/// <param name="unCellNo">セル番号</param>
		/// <param name="nFloor">フロア数</param>
		/// <param name="RefItemName">「行の項目名」＋リンク項目名</param>
		bool DrawRefItemName(CImportHelper.ECrossDir eCrossDir, string ItemName, uint unCellNo, uint nFloor, CImportHelper.EJoinRefItem EJoin1, CImportHelper.EJoinRefItem EJoin2, out string RefItemName)
		{
			// Adds the reference texts from CrossGetRefItemDataString around ItemName. When the
			// lookup fails it returns false and the name unchanged. When both texts exist and
			// share one join position they are placed in one pass. Otherwise the left text is
			// applied first and the right text then wraps that result, each using its own
			// position.
			bool fResult = false;

			string LeftRefItemName, RightRefItemName;
			// 出力方向と行／列番号と階層から名称を作成する
			if (SCOutputCommon.CrossGetRefItemDataString(eCrossDir, unCellNo, nFloor, out LeftRefItemName, out RightRefItemName))
			{
				fResult = true;

				// 左右設定していて、設定位置が同じだったら
				if (!string.IsNullOrEmpty(LeftRefItemName) && !string.IsNullOrEmpty(RightRefItemName) && (EJoin1 == EJoin2))
				{
					// For a shared position, TOP gives L<br>R<br>N, BOTTOM gives N<br>L<br>R, LEFT
					// gives L / R / N, and RIGHT gives N / L / R, where N is the item name. A
					// position outside these four cases leaves the name as it is.
					switch (EJoin1)
					{
						case CImportHelper.EJoinRefItem.HSM_REFJOIN_TOP:
							ItemName = string.Format("{0}{1}{2}{1}{3}", LeftRefItemName, "<br>", RightRefItemName, ItemName);
							break;

						case CImportHelper.EJoinRefItem.HSM_REFJOIN_BOTTOM:
							ItemName = string.Format("{0}{1}{2}{1}{3}", ItemName, "<br>", LeftRefItemName, RightRefItemName);
							break;

						case CImportHelper.EJoinRefItem.HSM_REFJOIN_LEFT:
							ItemName = string.Format("{0}{1}{2}{1}{3}", LeftRefItemName, " / ", RightRefItemName, ItemName);
							break;

						case CImportHelper.EJoinRefItem.HSM_REFJOIN_RIGHT:
							ItemName = string.Format("{0}{1}{2}{1}{3}", ItemName, " / ", LeftRefItemName, RightRefItemName);
							break;
					}
				}
				else
				{
					// 行の参照項目
					if (!string.IsNullOrEmpty(LeftRefItemName))
					{
						// For example, left at TOP then right at RIGHT gives L<br>N first and then
						// L<br>N / R.
						switch (EJoin1)
						{
							case CImportHelper.EJoinRefItem.HSM_REFJOIN_TOP:
								ItemName = string.Format("{0}{1}{2}", LeftRefItemName, "<br>", ItemName);
								break;

							case CImportHelper.EJoinRefItem.HSM_REFJOIN_BOTTOM:
								ItemName = string.Format("{0}{1}{2}", ItemName, "<br>", LeftRefItemName);
								break;

							case CImportHelper.EJoinRefItem.HSM_REFJOIN_LEFT:
								ItemName = string.Format("{0}{1}{2}", LeftRefItemName, " / ", ItemName);
								break;

							case CImportHelper.EJoinRefItem.HSM_REFJOIN_RIGHT:
								ItemName = string.Format("{0}{1}{2}", ItemName, " / ", LeftRefItemName);
								break;
						}
					}

					// 列の参照項目
					if (!string.IsNullOrEmpty(RightRefItemName))
					{
						switch (EJoin2)
						{
							case CImportHelper.EJoinRefItem.HSM_REFJOIN_TOP:
								ItemName = string.Format("{0}{1}{2}", RightRefItemName, "<br>", ItemName);
								break;

							case CImportHelper.EJoinRefItem.HSM_REFJOIN_BOTTOM:
								ItemName = string.Format("{0}{1}{2}", ItemName, "<br>", RightRefItemName);
								break;

							case CImportHelper.EJoinRefItem.HSM_REFJOIN_LEFT:
								ItemName = string.Format("{0}{1}{2}", RightRefItemName, " / ", ItemName);
								break;

							case CImportHelper.EJoinRefItem.HSM_REFJOIN_RIGHT:
								ItemName = string.Format("{0}{1}{2}", ItemName, " / ", RightRefItemName);
								break;
						}
					}
				}
			}

			// The out value is always set, so callers can pass the same variable in and out.
			RefItemName = ItemName;

			return fResult;
		}

		#region 単体によるエクスポート用メソッド

		/// <summary>列見出し部分を作成</summary>
		void GetColumnItemNameBlock(CTable cTable)
		{
			// HTML header builder. It clears m_ParentValueColumn and refills it with columns that
			// open a parent span, or close it for the FLAT patterns. GetRowLine(CTable) styles
			// value cells in those columns, so this method must run before the row lines.
			m_ParentValueColumn.Clear();

			uint unEndColFloor = m_unMaxColFloor + 1;
			uint unEndRowFloor = m_unMaxRowFloor + 1;
			uint unRowNameCount = unEndRowFloor + (uint)((m_RowSumItemNameList.Count < 1) ? 0 : 1);
			uint unColSumCount = (uint)((1 < m_ColTotalSumItemNameList.Count) ? m_ColTotalSumItemNameList.Count : 1);
			bool EncloseOption1 = false;
			bool EncloseOption2 = false;
			uint unCellSerial = 0;

			// 出力行
			CTableRow Row = new CTableRow();
			string ItemName;
			List<uint> ListSpan = new List<uint>();	// 横列見出しの2セッ目からの展開をしないように、1段目の展開の情報を取得するためのリスト

			// The BEFORE column patterns produce one header row; the else branch produces one row
			// per floor.
			if (m_ePatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE || m_ePatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT)
			{
				uint unColExSpan = 1;
				uint unSpan = 0;

				// 繰返しありかなしか
				bool fIsExpandable1 = true;
				bool fIsExpandable2 = true;

				// 見出しスペース
				if (m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE || m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT)
				{
					unRowNameCount = (uint)(1 + ((m_RowSumItemNameList.Count < 1) ? 0 : 1));
				}

				// 階層空白
				CTableCell NameCell = new CTableCell(string.Empty, 1 + ((m_ColSumItemNameList.Count < 1) ? 0 : 1), (int)unRowNameCount, CTableCell.ECellType.DATA);
				// The corner cell covers the header rows, plus the summary-name row when column
				// summary names exist, across the unRowNameCount row-header columns.
				NameCell.SetClassName(CLASS_BLANK);
				Row.Add(NameCell);

				// 列合計項目名（左）
				if (m_fShowColSum && this.m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
				{
					// unSpan is still 0 here, so the floor-0 total label is used.
					GetTotalItemName(CImportHelper.ECrossDir.HSM_COL, unSpan, out ItemName);
					// Without continuation, one cell spans all total columns. With continuation,
					// the same cell object is added once per total column.
					if (!Continuation)
					{
						NameCell = new CTableCell(ItemName, (int)unColExSpan, (int)unColSumCount, CTableCell.ECellType.DATA);
						NameCell.SetClassName(CLASS_COL_TOTAL);

						// 条件付書式で上書きする
						uint unClassNo = 0;
						if (CImportHelper.CrossGetHitConditionalFormatForTotalItemNameCell(CImportHelper.ECrossDir.HSM_COL,
							ref unClassNo))
						{
							NameCell.AddClassName(string.Format(CLASS_STRING_FORMAT, unClassNo));
						}
						Row.Add(NameCell);
					}
					else
					{
						NameCell = new CTableCell(ItemName, (int)unColExSpan, 1, CTableCell.ECellType.DATA);
						NameCell.SetClassName(CLASS_COL_TOTAL);

						// 条件付書式で上書きする
						uint unClassNo = 0;
						if (CImportHelper.CrossGetHitConditionalFormatForTotalItemNameCell(CImportHelper.ECrossDir.HSM_COL,
							ref unClassNo))
						{
							NameCell.AddClassName(string.Format(CLASS_STRING_FORMAT, unClassNo));
						}
						Row.Add(NameCell);

						for (uint i = 1; i < unColSumCount; i++)
						{
							Row.Add(NameCell);
						}
					}
				}

				// 列見出しの出力
				for (uint i = 0; i < m_unColCount; i++)
				{
					// As in the text builder, this call only supplies the floor in unSpan for the
					// name lookup; the later call decides whether a cell is written.
					CImportHelper.hsmCrossIsExpandableCell(CImportHelper.ECrossDir.HSM_COL, i, ref unSpan, ref fIsExpandable1, ref fIsExpandable2);
					ItemName = SCOutputCommon.CrossGetColumnName(i, unSpan);

					uint unNameSpan = 1; //親名称マージン数
					uint unExSpan = i;
					uint unNextColExSpan = CImportHelper.hsmCrossGetCellSpan(CImportHelper.ECrossDir.HSM_COL, ref unExSpan, 0);
					unNextColExSpan = 1;	//親名称マージン数

					bool bMergeParentColNameItem = false; // 親名称比較フラグ

					// For a name taken from below floor 0, the span at the floor above decides
					// whether the column just repeats its parent. BEFORE compares the parent
					// span's start. BEFORE_FLAT compares its end, and then refetches the name from
					// floor 1 when unSpan is the deepest floor, or from floor 0 otherwise.
					if (unNameSpan == 1 && 0 < unSpan)
					{
						// 一層前の親名称からさかのぼって同じ親名称があるセルは1つ前と同じなのでカット
						uint unDelCount = i;
						uint unPreParentSpan = CImportHelper.hsmCrossGetCellSpan(CImportHelper.ECrossDir.HSM_COL, ref unDelCount, unSpan - 1);
						switch (m_ePatCrossCol)
						{
							case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE:
								if (i == unDelCount)
								{
									bMergeParentColNameItem = true;
								}
								break;

							case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT:
								if (i == unDelCount + unPreParentSpan - 1)
								{
									ItemName = SCOutputCommon.CrossGetColumnName(i, (uint)((unSpan == m_unMaxColFloor) ? 1 : 0));
									bMergeParentColNameItem = true;
								}
								break;
						}
					}

					// Columns merged with their parent skip the reference texts. All others read
					// the join positions for floor unSpan and go through DrawRefItemName.
					if (!bMergeParentColNameItem)
					{
						// 参照項目名追加
						m_eJoinRefItem1 = CImportHelper.hsmGetJointPosManyRefItem(CImportHelper.ESumTable.SUMTABLE_CROSS,
							0, CImportHelper.hsmGetCrossManyRefBtnClsId(CImportHelper.ECrossDir.HSM_COL, unSpan));
						m_eJoinRefItem2 = CImportHelper.hsmGetJointPosManyRefItem(CImportHelper.ESumTable.SUMTABLE_CROSS,
							1, CImportHelper.hsmGetCrossManyRefBtnClsId(CImportHelper.ECrossDir.HSM_COL, unSpan));

						DrawRefItemName(CImportHelper.ECrossDir.HSM_COL, ItemName, i, unSpan, m_eJoinRefItem1, m_eJoinRefItem2, out ItemName);
					}

					if (CImportHelper.hsmCrossIsExpandableCell(CImportHelper.ECrossDir.HSM_COL, i, ref unCellSerial, ref EncloseOption1, ref EncloseOption2))
					{
						switch (m_ePatCrossCol)
						{
							case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE:
								if (unExSpan == i && 1 < unNextColExSpan && !m_ParentValueColumn.Contains(i))
								{
									m_ParentValueColumn.Add(i);
								}
								break;

							case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT:
								if (i == unExSpan + unNextColExSpan - 1 && 1 < unNextColExSpan && !m_ParentValueColumn.Contains(i))
								{
									m_ParentValueColumn.Add(i);
								}
								break;
						}

						// One header cell covers every sub-column of its data column, at least
						// one.
						uint unItemCount = (uint)((0 == m_ColSumItemNameList.Count) ? 1 : m_ColSumItemNameList.Count);
						if (m_ePatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_HIDEUPPER && (1 < unColExSpan && 1 < unNameSpan))
						{
							// 継続モードのチェック
							if (Continuation == false)
							{
								// スペースで区切る
								uint unInt = 0;
								if (ListSpan.Contains(i) && CImportHelper.CrossGetHitConditionalFormatForRowColItemNameCell(CImportHelper.ECrossDir.HSM_COL, i, ref unInt))
								{
									CTableCell RowCell = new CTableCell(ItemName, (int)unColExSpan, (int)unItemCount, CTableCell.ECellType.DATA);
									RowCell.SetClassName(string.Format(CLASS_STRING_FORMAT, unInt));
									Row.Add(RowCell);
								}
								else
								{
									Row.AddData(ItemName, (int)unColExSpan, (int)unItemCount);
								}

								// 子名称を横マージン
								uint unSpace = (unNameSpan - 1) * unItemCount;
								Row.AddData("　", 1, (int)unSpace);
							}
							else
							{
								// 文字列繰り返しで出力
								CTableCell NameCell2 = new CTableCell(ItemName, (int)unColExSpan, 1, CTableCell.ECellType.DATA);
								// 条件付書式で上書きする
								uint unInt = 0;
								if (ListSpan.Contains(i) && CImportHelper.CrossGetHitConditionalFormatForRowColItemNameCell(CImportHelper.ECrossDir.HSM_COL, i, ref unInt))
								{
									NameCell2.SetClassName(string.Format(CLASS_STRING_FORMAT, unInt));
								}

								for (uint j = 0; j < unItemCount; j++)
								{
									Row.Add(NameCell2);
								}

								// 子名称を横マージン
								uint unSpace = (unNameSpan - 1) * unItemCount;
								for (uint j = 0; j < unSpace; j++)
								{
									Row.AddData(ItemName, 1, 1);
								}
							}
						}
						else if (0 < unNameSpan)
						{
							// ColSpanがずれるので調整
							uint unSumSpan = unNameSpan * unItemCount;
							// Floor classes follow unSpan: 0 for parent, 1 for child, 2 for
							// grandchild. Deeper floors get no floor class.
							if (Continuation == false)
							{
								// 条件付書式で上書きする
								uint unInt = 0;
								if (ListSpan.Contains(i) && CImportHelper.CrossGetHitConditionalFormatForRowColItemNameCell(CImportHelper.ECrossDir.HSM_COL, i, ref unInt))
								{
									CTableCell RowCell = new CTableCell(ItemName, (int)unColExSpan, (int)unSumSpan, CTableCell.ECellType.DATA);
									RowCell.SetClassName(string.Format(CLASS_STRING_FORMAT, unInt));
									Row.Add(RowCell);
								}
								else
								{
									// 見出しに色を付ける
									CTableCell RowCell = new CTableCell(ItemName, (int)unColExSpan, (int)unSumSpan, CTableCell.ECellType.DATA);
									if (unSpan == 0)
									{
										RowCell.SetClassName(CLASS_COL_PARENT);		// 1層目の見出し
									}
									else if (unSpan == 1)
									{
										RowCell.SetClassName(CLASS_COL_CHILD);		// 2層目の見出し
									}
									else if (unSpan == 2)
									{
										RowCell.SetClassName(CLASS_COL_GRANDCHILD);		// ３層目の見出し
									}
									Row.Add(RowCell);
								}
							}
							else
							{
								// 条件付書式で上書きする
								CTableCell RowCell = new CTableCell(ItemName, (int)unColExSpan, 1, CTableCell.ECellType.DATA);
								uint unInt = 0;
								if (ListSpan.Contains(i) && CImportHelper.CrossGetHitConditionalFormatForRowColItemNameCell(CImportHelper.ECrossDir.HSM_COL, i, ref unInt))
								{
									RowCell.SetClassName(string.Format(CLASS_STRING_FORMAT, unInt));
								}
								else if (unSpan == 0)
								{
									RowCell.SetClassName(CLASS_COL_PARENT);		// 1層目の見出し
								}
								else if (unSpan == 1)
								{
									RowCell.SetClassName(CLASS_COL_CHILD);		// 2層目の見出し
								}
								else if (unSpan == 2)
								{
									RowCell.SetClassName(CLASS_COL_GRANDCHILD);		// ３層目の見出し
								}

								for (uint j = 0; j < unSumSpan; j++)
								{
									Row.Add(RowCell);
								}
							}
						}
					}
				}

				// 列合計項目名（右）
				if (m_fShowColSum && this.m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR)
				{
					GetTotalItemName(CImportHelper.ECrossDir.HSM_COL, unSpan, out ItemName);
					if (!Continuation)
					{
						NameCell = new CTableCell(ItemName, (int)unColExSpan, (int)unColSumCount, CTableCell.ECellType.DATA);
						NameCell.SetClassName(CLASS_COL_TOTAL);

						// 条件付書式で上書きする
						uint unClassNo = 0;
						if (CImportHelper.CrossGetHitConditionalFormatForTotalItemNameCell(CImportHelper.ECrossDir.HSM_COL,
							ref unClassNo))
						{
							NameCell.AddClassName(string.Format(CLASS_STRING_FORMAT, unClassNo));
						}
						Row.Add(NameCell);
					}
					else
					{
						NameCell = new CTableCell(ItemName, (int)unColExSpan, 1, CTableCell.ECellType.DATA);
						NameCell.SetClassName(CLASS_COL_TOTAL);

						// 条件付書式で上書きする
						uint unClassNo = 0;
						if (CImportHelper.CrossGetHitConditionalFormatForTotalItemNameCell(CImportHelper.ECrossDir.HSM_COL,
							ref unClassNo))
						{
							NameCell.AddClassName(string.Format(CLASS_STRING_FORMAT, unClassNo));
						}
						Row.Add(NameCell);

						for (uint i = 1; i < unColSumCount; i++)
						{
							Row.Add(NameCell);
						}
					}
				}
				// This branch adds a single header row to the table.
				cTable.Add(Row);
			}
			else
			{
				// 上の空白改行
				if (m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE || m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT)
				{
					// Per-floor rows follow. BEFORE row patterns again narrow the corner to one
					// header column, plus the summary column when names exist.
					unRowNameCount = (uint)(1 + ((m_RowSumItemNameList.Count < 1) ? 0 : 1));
				}

				// 階層空白
				CTableCell NameCell = new CTableCell(string.Empty, (int)unEndColFloor + ((m_ColSumItemNameList.Count < 1) ? 0 : 1), (int)unRowNameCount, CTableCell.ECellType.DATA, false);
				// The corner spans all floor rows, plus the summary-name row when column summary
				// names exist, across unRowNameCount columns.
				NameCell.SetClassName(CLASS_BLANK);
				Row.Add(NameCell);

				// 列合計項目名（左）
				if (m_fShowColSum && this.m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
				{
					// The left total label is added once, to the first row, and spans every floor
					// row.
					GetTotalItemName(CImportHelper.ECrossDir.HSM_COL, 0, out ItemName);
					if (!Continuation)
					{
						NameCell = new CTableCell(ItemName, (int)unEndColFloor, (int)unColSumCount, CTableCell.ECellType.DATA);
						NameCell.SetClassName(CLASS_COL_TOTAL);

						// 条件付書式で上書きする
						uint unClassNo = 0;
						if (CImportHelper.CrossGetHitConditionalFormatForTotalItemNameCell(CImportHelper.ECrossDir.HSM_COL,
							ref unClassNo))
						{
							NameCell.AddClassName(string.Format(CLASS_STRING_FORMAT, unClassNo));
						}
						Row.Add(NameCell);
					}
					else
					{
						NameCell = new CTableCell(ItemName, (int)unEndColFloor, 1, CTableCell.ECellType.DATA);
						NameCell.SetClassName(CLASS_COL_TOTAL);

						// 条件付書式で上書きする
						uint unClassNo = 0;
						if (CImportHelper.CrossGetHitConditionalFormatForTotalItemNameCell(CImportHelper.ECrossDir.HSM_COL,
							ref unClassNo))
						{
							NameCell.AddClassName(string.Format(CLASS_STRING_FORMAT, unClassNo));
						}
						Row.Add(NameCell);

						for (uint i = 1; i < unColSumCount; i++)
						{
							Row.Add(NameCell);
						}
					}
				}

				// 階層を階段様に出力
				for (uint i = 0; i < unEndColFloor; i++)
				{
					// Floor 0 reuses the row that already holds the corner and the left total.
					// Floors 1 and 2 start new rows with their own class, which the stylesheet
					// colours per depth.
					switch (i)
					{
						case 0:
							Row.SetClassName(CLASS_COL_PARENT);
							break;
						case 1:
							Row = new CTableRow();
							Row.SetClassName(CLASS_COL_CHILD);
							break;
						case 2:
							Row = new CTableRow();
							Row.SetClassName(CLASS_COL_GRANDCHILD);
							break;
					}

					// ｙ＝０に表示される項目（親）
					for (uint j = 0; j < m_unColCount; j++)
					{
						// Columns closed on an upper floor are skipped, because their cell already
						// spans down through the remaining floors.
						if (!ListSpan.Contains(j))
						{
							// 項目名
							ItemName = SCOutputCommon.CrossGetColumnName(j, i);

							uint unExSpan = j;
							// unNextColExSpan is the width at this floor. unExSpanStart and
							// unStartSpan describe the floor-0 span around column j.
							uint unNextColExSpan = CImportHelper.hsmCrossGetCellSpan(CImportHelper.ECrossDir.HSM_COL, ref unExSpan, i);

							uint unRepeatNum = 1;
							uint unExSpanStart = j;
							uint unStartSpan = CImportHelper.hsmCrossGetCellSpan(CImportHelper.ECrossDir.HSM_COL, ref unExSpanStart, 0);
							bool colspanFlg = false;    // 親名称比較フラグ
							// A width-1 cell below floor 0 is flagged as merged with its parent
							// when it sits at the parent span's first column (AFTER) or last
							// column (AFTER_FLAT). HIDEUPPER and REGULAR never set the flag.
							if (1 == unNextColExSpan && 0 < i)
							{
								uint unDelCount = j;
								uint unPreParentSpan = CImportHelper.hsmCrossGetCellSpan(CImportHelper.ECrossDir.HSM_COL, ref unDelCount, i - 1);
								switch (m_ePatCrossCol)
								{
									case CImportHelper.EPatCross.HSM_PATCROSS_AFTER:
										if (j == unDelCount)
										{
											colspanFlg = true;
										}
										break;

									case CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT:
										if (j == unDelCount + unPreParentSpan - 1)
										{
											colspanFlg = true;
										}
										break;
								}
							}

							// Flagged cells skip the reference texts; all others decorate the name
							// for floor i.
							if (!colspanFlg)
							{
								m_eJoinRefItem1 = CImportHelper.hsmGetJointPosManyRefItem(CImportHelper.ESumTable.SUMTABLE_CROSS,
									0, CImportHelper.hsmGetCrossManyRefBtnClsId(CImportHelper.ECrossDir.HSM_COL, i));
								m_eJoinRefItem2 = CImportHelper.hsmGetJointPosManyRefItem(CImportHelper.ESumTable.SUMTABLE_CROSS,
									1, CImportHelper.hsmGetCrossManyRefBtnClsId(CImportHelper.ECrossDir.HSM_COL, i));

								DrawRefItemName(CImportHelper.ECrossDir.HSM_COL, ItemName, j, i, m_eJoinRefItem1, m_eJoinRefItem2, out ItemName);
							}

							// HIDEUPPER and AFTER mark the first column of a multi-column floor-0
							// span, and AFTER_FLAT marks the last. GetRowLine(CTable) later gives
							// every value cell in these columns CLASS_PARENT_VALUE for the
							// non-REGULAR row patterns.
							switch (m_ePatCrossCol)
							{
								case CImportHelper.EPatCross.HSM_PATCROSS_HIDEUPPER:
								case CImportHelper.EPatCross.HSM_PATCROSS_AFTER:
									// セルの最初なら親を出力
									if (unExSpanStart == j && 1 < unStartSpan && !m_ParentValueColumn.Contains(j))
									{
										m_ParentValueColumn.Add(j);
									}
									break;

								case CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT:
									// セルの最後なら親を出力
									if (j == unExSpanStart + unStartSpan - 1 && 1 < unStartSpan && !m_ParentValueColumn.Contains(j))
									{
										m_ParentValueColumn.Add(j);
									}
									break;
							}

							// 列に繰返しがあるのなら
							if (CImportHelper.hsmCrossIsExpandableCell(CImportHelper.ECrossDir.HSM_COL, j, ref unCellSerial, ref EncloseOption1, ref EncloseOption2))
							{
								// When the column closes at this floor it joins ListSpan and its
								// cell spans the remaining floors, unRepeatNum = unEndColFloor -
								// i. For example, with 3 floors, closing at floor 1 gives a row
								// span of 2. The bottom floor always closes.
								switch (m_ePatCrossCol)
								{
									case CImportHelper.EPatCross.HSM_PATCROSS_HIDEUPPER:
										if (i == unCellSerial || (i + 1 == unEndColFloor))
										{
											ListSpan.Add(j);
											unRepeatNum = unEndColFloor - i;
										}
										break;

									case CImportHelper.EPatCross.HSM_PATCROSS_AFTER:
									case CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT:
										if (1 == unNextColExSpan || (i + 1 == unEndColFloor))
										{
											ListSpan.Add(j);
											unRepeatNum = unEndColFloor - i;
										}
										break;

									case CImportHelper.EPatCross.HSM_PATCROSS_REGULAR:
										if ((!EncloseOption2 && i == unCellSerial) || (i + 1 == unEndColFloor))
										{
											ListSpan.Add(j);
											unRepeatNum = unEndColFloor - i;
										}
										break;
								}

								uint unItemCount = (uint)((0 == m_ColSumItemNameList.Count) ? 1 : m_ColSumItemNameList.Count);
								// In HIDEUPPER, a cell that both spans rows and spans columns
								// shows its name over unItemCount sub-columns, followed by a blank
								// filler over (width - 1) × unItemCount. For example, width 3 with
								// 2 sub-columns gives a name over 2 and a filler over 4.
								// Continuation repeats the name instead of the filler.
								if (m_ePatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_HIDEUPPER && (1 < unRepeatNum && 1 < unNextColExSpan))
								{
									// 継続モードのチェック
									if (Continuation == false)
									{
										// スペースで区切る
										uint unInt = 0;
										if (ListSpan.Contains(j) && CImportHelper.CrossGetHitConditionalFormatForRowColItemNameCell(CImportHelper.ECrossDir.HSM_COL, j, ref unInt))
										{
											CTableCell RowCell = new CTableCell(ItemName, (int)unRepeatNum, (int)unItemCount, CTableCell.ECellType.DATA);

											RowCell.SetClassName(string.Format(CLASS_STRING_FORMAT, unInt));
											Row.Add(RowCell);
										}
										else
										{
											Row.AddData(ItemName, (int)unRepeatNum, (int)unItemCount);
										}

										// 子名称を横マージン
										uint unSpace = (unNextColExSpan - 1) * unItemCount;
										Row.AddData("　", 1, (int)unSpace);
									}
									else
									{
										// 文字列繰り返しで出力
										CTableCell NameCell2 = new CTableCell(ItemName, (int)unRepeatNum, 1, CTableCell.ECellType.DATA);
										uint unInt = 0;
										if (ListSpan.Contains(j) && CImportHelper.CrossGetHitConditionalFormatForRowColItemNameCell(CImportHelper.ECrossDir.HSM_COL, j, ref unInt))
										{
											NameCell2.SetClassName(string.Format(CLASS_STRING_FORMAT, unInt));
										}

										for (uint k = 0; k < unItemCount; k++)
										{
											Row.Add(NameCell2);
										}

										// 子名称を横マージン
										uint unSpace = (unNextColExSpan - 1) * unItemCount;
										for (uint k = 0; k < unSpace; k++)
										{
											Row.AddData(ItemName, 1, 1);	// MergeのColSpan,RowSpan
										}
									}
								}
								else
								{
									// Otherwise one cell covers width × sub-columns; for example,
									// width 2 and 3 sub-columns span 6. Continuation adds the same
									// cell once per covered column.
									if (0 < unNextColExSpan)
									{
										// ColSpanがずれるので調整
										uint unSumSpan = unNextColExSpan * unItemCount;

										if (Continuation == false)
										{
											// 条件付書式で上書きする
											uint unInt = 0;
											if (ListSpan.Contains(j) && CImportHelper.CrossGetHitConditionalFormatForRowColItemNameCell(CImportHelper.ECrossDir.HSM_COL, j, ref unInt))
											{
												CTableCell RowCell = new CTableCell(ItemName, (int)unRepeatNum, (int)unSumSpan, CTableCell.ECellType.DATA);
												RowCell.SetClassName(string.Format(CLASS_STRING_FORMAT, unInt));
												Row.Add(RowCell);
											}
											else
											{
												// 見出しに色を付ける
												CTableCell RowCell = new CTableCell(ItemName, (int)unRepeatNum, (int)unSumSpan, CTableCell.ECellType.DATA);
												if (colspanFlg)
												{
													// ｙ＝０を出力しないセルでｙ＝０の見出しと同じように色を表示する。
													if (i == 1)
													{
														RowCell.SetClassName(CLASS_COL_PARENT);
													}
													else if (i == 2)
													{
														RowCell.SetClassName(CLASS_COL_CHILD);
													}
												}
												else
												{
													if (i == 0)
													{
														RowCell.SetClassName(CLASS_COL_PARENT);		// 1層目の見出し
													}
													else if (i == 1)
													{
														RowCell.SetClassName(CLASS_COL_CHILD);		// 2層目の見出し
													}
													else if (i == 2)
													{
														RowCell.SetClassName(CLASS_COL_GRANDCHILD);		// ３層目の見出し
													}
												}
												Row.Add(RowCell);
											}
										}
										else
										{
											// 条件付書式で上書きする
											CTableCell RowCell = new CTableCell(ItemName, (int)unRepeatNum, 1, CTableCell.ECellType.DATA);
											uint unInt = 0;
											if (ListSpan.Contains(j) && CImportHelper.CrossGetHitConditionalFormatForRowColItemNameCell(CImportHelper.ECrossDir.HSM_COL, j, ref unInt))
											{
												RowCell.SetClassName(string.Format(CLASS_STRING_FORMAT, unInt));
											}
											else
											{
												// 見出しに色を付ける
												if (colspanFlg)
												{
													// ｙ＝０を出力しないセルでｙ＝０の見出しと同じように色を表示する。
													if (i == 1)
													{
														RowCell.SetClassName(CLASS_COL_PARENT);
													}
													else if (i == 2)
													{
														RowCell.SetClassName(CLASS_COL_CHILD);
													}
												}
												else
												{
													if (i == 0)
													{
														RowCell.SetClassName(CLASS_COL_PARENT);		// 1層目の見出し
													}
													else if (i == 1)
													{
														RowCell.SetClassName(CLASS_COL_CHILD);		// 2層目の見出し
													}
													else if (i == 2)
													{
														RowCell.SetClassName(CLASS_COL_GRANDCHILD);		// ３層目の見出し
													}
												}
											}

											for (uint k = 0; k < unSumSpan; k++)
											{
												Row.Add(RowCell);
											}
										}
									}
								}
								// 追加
								j = j + unNextColExSpan - 1;
							}
						}
					}

					// 列合計項目名（右）
					if (m_fShowColSum && i == 0 && this.m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR)
					{
						// The right total label goes only on floor 0 and spans every floor row.
						GetTotalItemName(CImportHelper.ECrossDir.HSM_COL, i, out ItemName);
						if (!Continuation)
						{
							NameCell = new CTableCell(ItemName, (int)unEndColFloor, (int)unColSumCount, CTableCell.ECellType.DATA);
							NameCell.SetClassName(CLASS_COL_TOTAL);

							// 条件付書式で上書きする
							uint unClassNo = 0;
							if (CImportHelper.CrossGetHitConditionalFormatForTotalItemNameCell(CImportHelper.ECrossDir.HSM_COL,
								ref unClassNo))
							{
								NameCell.AddClassName(string.Format(CLASS_STRING_FORMAT, unClassNo));
							}
							Row.Add(NameCell);
						}
						else
						{
							NameCell = new CTableCell(ItemName, (int)unEndColFloor, 1, CTableCell.ECellType.DATA);
							NameCell.SetClassName(CLASS_COL_TOTAL);

							// 条件付書式で上書きする
							uint unClassNo = 0;
							if (CImportHelper.CrossGetHitConditionalFormatForTotalItemNameCell(CImportHelper.ECrossDir.HSM_COL,
								ref unClassNo))
							{
								NameCell.AddClassName(string.Format(CLASS_STRING_FORMAT, unClassNo));
							}
							Row.Add(NameCell);

							for (uint j = 1; j < unColSumCount; j++)
							{
								Row.Add(NameCell);
							}
						}
					}
					// Each floor's row is added to the table once its cells are complete.
					cTable.Add(Row);
				}
			}

			// 列集計名称
			if ((1 <= m_ColSumItemNameList.Count) || (1 <= m_ColTotalSumItemNameList.Count))
			{
				// The summary-name row repeats the column summary names under every column. Total
				// names sit at the end given by m_eColTotalPosition and carry their own class.
				Row = new CTableRow();
				Row.SetClassName(CLASS_COL_SUM);

				// 列合計項目名（左）
				if (m_fShowColSum && this.m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
				{
					foreach (string Name in m_ColTotalSumItemNameList)
					{
						CTableCell NameCell2 = new CTableCell(Name, 1, 1, CTableCell.ECellType.DATA);
						NameCell2.SetClassName(CLASS_COL_SUM_TOTAL);
						Row.Add(NameCell2);
					}
				}

				// 全項目に付加
				for (uint i = 0; i < m_unColCount; i++)
				{
					foreach (string Name in m_ColSumItemNameList)
					{
						Row.AddData(Name);
					}
				}

				// 列合計項目名（右）
				if (m_fShowColSum && this.m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR)
				{
					foreach (string Name in m_ColTotalSumItemNameList)
					{
						CTableCell NameCell2 = new CTableCell(Name, 1, 1, CTableCell.ECellType.DATA);
						NameCell2.SetClassName(CLASS_COL_SUM_TOTAL);
						Row.Add(NameCell2);
					}
				}
				cTable.Add(Row);
			}
		}

		/// <summary>行明細を作成</summary>
		void GetRowLine(CTable cTable, uint unTargetRow)
		{
			// HTML row builder. It makes one CTableRow for the data row, uses Row.AddReturn to
			// separate the sub-line for each row summary name within that object, and adds the row
			// to the table once at the end.
			bool fIsExpandable1 = false;
			bool fIsExpandable2 = false;
			uint unRowHierarchySerial = 0;
			CImportHelper.EHorizontalAlign unAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER;

			uint unRowSumCount = (uint)((1 < m_RowSumItemNameList.Count) ? m_RowSumItemNameList.Count : 1);
			uint unColItemCount = (uint)((1 < m_ColSumItemNameList.Count) ? m_ColSumItemNameList.Count : 1);
			uint unColSumCount = (uint)((1 < m_ColTotalSumItemNameList.Count) ? m_ColTotalSumItemNameList.Count : 1);

			// 行の折り返し確認
			CImportHelper.hsmCrossIsExpandableCell(CImportHelper.ECrossDir.HSM_ROW, unTargetRow, ref unRowHierarchySerial, ref
				fIsExpandable1, ref fIsExpandable2);

			CTableRow Row = new CTableRow();
			Row.AddClassName(CLASS_ROW_VALUE);

			// 行の折り返し確認
			uint unExSpan = unTargetRow;
			// unExSpan and unNextRowExSpan describe the floor-0 span around this row. The merge
			// widths and the parent-value class below read them.
			uint unNextRowExSpan = CImportHelper.hsmCrossGetCellSpan(CImportHelper.ECrossDir.HSM_ROW, ref unExSpan, 0);

			// 行集計分ループ
			for (uint i = 0; i < unRowSumCount; i++)
			{
				// 上端展開の場合横に見出しのスペースが必要
				uint unEndRowFloor;
				// For the BEFORE patterns the header is one column. j is set to
				// unRowHierarchySerial, so the loop makes a single pass for that floor's name.
				if (m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE || m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT)
				{
					unEndRowFloor = 1;
				}
				else
				{
					unEndRowFloor = m_unMaxRowFloor + 1;
				}

				string RowHeaderItemName;
				CTableCell NameCell;
				Color Color;

				// 階層分ループ
				for (uint j = 0; j < unEndRowFloor; j++)
				{
					uint unTargetRow2 = unTargetRow;
					uint unSpan;
					if (m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE || m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT)
					{
						// データを取得する
						RowHeaderItemName = SCOutputCommon.CrossGetRowName(unTargetRow, unRowHierarchySerial);
						unSpan = 1;
						// After this assignment j is at least 0, and the loop's increment then
						// ends it because unEndRowFloor is 1.
						j = unRowHierarchySerial;
					}
					else
					{
						RowHeaderItemName = SCOutputCommon.CrossGetRowName(unTargetRow, j);
						unTargetRow2 = unTargetRow; // クロスのため行ID
						unSpan = CImportHelper.hsmCrossGetCellSpan(CImportHelper.ECrossDir.HSM_ROW, ref unTargetRow2, j);
					}

					uint unMargeSpan = 1;		// 親名称マージン数
					bool bMergeParentColNameItem = false;

					// 一層前の親名称からさかのぼって同じ親名称があるセルは1つ前と同じなのでカット
					if (1 == unSpan && 0 < j)
					{
						// A width-1 cell below floor 0 that sits at the first row of its parent
						// span (AFTER, BEFORE) or at the last row (the FLAT patterns) is flagged
						// as merged. Flagged cells skip the reference texts and take the class of
						// one floor up.
						uint unDelCount = unTargetRow;
						uint unPreParentSpan = CImportHelper.hsmCrossGetCellSpan(CImportHelper.ECrossDir.HSM_ROW, ref unDelCount, j - 1);
						switch (m_ePatCrossRow)
						{
							case CImportHelper.EPatCross.HSM_PATCROSS_AFTER:
							case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE:
								if (unTargetRow == unDelCount)
								{
									bMergeParentColNameItem = true;
								}
								break;

							case CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT:
							case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT:
								if (unTargetRow == unDelCount + unPreParentSpan - 1)
								{
									bMergeParentColNameItem = true;
								}
								break;
						}
					}

					// The join positions are reread per floor, so each header cell uses the
					// reference settings of its own floor.
					if (!bMergeParentColNameItem)
					{
						// 参照項目名追加
						m_eJoinRefItem1 = CImportHelper.hsmGetJointPosManyRefItem(CImportHelper.ESumTable.SUMTABLE_CROSS,
							0, CImportHelper.hsmGetCrossManyRefBtnClsId(CImportHelper.ECrossDir.HSM_ROW, j));
						m_eJoinRefItem2 = CImportHelper.hsmGetJointPosManyRefItem(CImportHelper.ESumTable.SUMTABLE_CROSS,
							1, CImportHelper.hsmGetCrossManyRefBtnClsId(CImportHelper.ECrossDir.HSM_ROW, j));

						DrawRefItemName(CImportHelper.ECrossDir.HSM_ROW, RowHeaderItemName, unTargetRow, j, m_eJoinRefItem1, m_eJoinRefItem2, out RowHeaderItemName);
					}

					// 折り返し表示判定
					if (j != 0)
					{
						// unMargeSpan is how many header columns this name cell covers;
						// m_unMaxRowFloor + 1 - j reaches the last floor. For example, max floor 2
						// at j 1 gives 2. HIDEUPPER and BEFORE skip another branch's floor on the
						// span's first row.
						switch (m_ePatCrossRow)
						{
							case CImportHelper.EPatCross.HSM_PATCROSS_HIDEUPPER:
							case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE:
								if (j != unRowHierarchySerial && unTargetRow2 == unTargetRow)
								{
									// 同じ行で別ブランチの見出しは出力しない
									continue;
								}
								if (!((fIsExpandable2 || 2 == unRowHierarchySerial) && unExSpan != unTargetRow))
								{
									unMargeSpan = m_unMaxRowFloor + 1 - j;
								}
								break;

							case CImportHelper.EPatCross.HSM_PATCROSS_AFTER:
							case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT:
								if (j != unRowHierarchySerial)
								{
									if (1 == j && unTargetRow == unExSpan)
									{
										unMargeSpan = m_unMaxRowFloor + 1 - j;
									}
								}
								else if (!(fIsExpandable2 || 2 == unRowHierarchySerial))
								{
									unMargeSpan = m_unMaxRowFloor + 1 - j;
								}
								break;

							case CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT:
								if (j != unRowHierarchySerial)
								{
									if (1 == j && unTargetRow == unExSpan + unNextRowExSpan - 1)
									{
										unMargeSpan = m_unMaxRowFloor + 1 - j;
									}
								}
								else if (!(fIsExpandable2 || 2 == unRowHierarchySerial))
								{
									unMargeSpan = m_unMaxRowFloor + 1 - j;
								}
								break;

							case CImportHelper.EPatCross.HSM_PATCROSS_REGULAR:
								if (!(fIsExpandable2 || 2 == unRowHierarchySerial))
								{
									unMargeSpan = m_unMaxRowFloor + 1 - j;
								}
								break;
						}
					}
					else if (!fIsExpandable2 && j == unRowHierarchySerial)
					{
						// 一番下の項目なら残りの階層分を結合する
						unMargeSpan = m_unMaxRowFloor + 1 - j;
					}

					// 項目名の出力
					if (m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_HIDEUPPER && unTargetRow2 == unTargetRow)
					{
						// HIDEUPPER on the span's first row: the name covers the remaining floors.
						// Without continuation it spans all unRowSumCount sub-lines and is written
						// only on the first of them.
						uint unRowSpan = m_unMaxRowFloor + 1 - j;
						if (!Continuation)
						{
							if (i != 0)
							{
								continue;
							}
							NameCell = new CTableCell(RowHeaderItemName, (int)unRowSumCount, (int)unRowSpan, CTableCell.ECellType.DATA);
						}
						else
						{
							NameCell = new CTableCell(RowHeaderItemName, 1, (int)unRowSpan, CTableCell.ECellType.DATA);
						}

						// 見出しに色を付ける
						if (bMergeParentColNameItem)
						{
							if (1 == j)
							{
								NameCell.SetClassName(CLASS_ROW_PARENT);
							}
							else if (2 == j)
							{
								NameCell.SetClassName(CLASS_ROW_CHILD);
							}
						}
						else if (j == 0)
						{
							NameCell.SetClassName(CLASS_ROW_PARENT);
						}
						else if (1 == j)
						{
							NameCell.SetClassName(CLASS_ROW_CHILD);
						}
						else if (2 == j)
						{
							NameCell.SetClassName(CLASS_ROW_GRANDCHILD);
						}

						// 条件付書式で上書きする
						uint unP = 0;
						if (CImportHelper.CrossGetHitConditionalFormatForRowColItemNameCell(CImportHelper.ECrossDir.HSM_ROW,
							unTargetRow, ref unP))
						{
							NameCell.AddClassName(string.Format(CLASS_STRING_FORMAT, unP));
						}
						Row.Add(NameCell);
					}
					else if (!Continuation && m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_HIDEUPPER && unTargetRow2 + 1 == unTargetRow)
					{
						if (i == 0)
						{
							// On the row right after the span start, HIDEUPPER without
							// continuation adds a narrow blank cell spanning (unSpan - 1) ×
							// unRowSumCount sub-lines; for example, span 3 with 2 sub-lines gives
							// 4. The stylesheet sets CLASS_ROW_SMALL_WIDTH to 20px.
							NameCell = new CTableCell("　", ((int)unSpan - 1) * (int)unRowSumCount, 1, CTableCell.ECellType.DATA, false);

							// 見出しに色を付ける
							if (bMergeParentColNameItem)
							{
								if (1 == j)
								{
									NameCell.SetClassName(CLASS_ROW_PARENT);
								}
								else if (2 == j)
								{
									NameCell.SetClassName(CLASS_ROW_CHILD);
								}
							}
							else if (j == 0)
							{
								NameCell.SetClassName(CLASS_ROW_PARENT);
							}
							else if (1 == j)
							{
								NameCell.SetClassName(CLASS_ROW_CHILD);
							}
							else if (2 == j)
							{
								NameCell.SetClassName(CLASS_ROW_GRANDCHILD);
							}
							NameCell.AddClassName(CLASS_ROW_SMALL_WIDTH);
							Row.Add(NameCell);
						}
					}
					else if (0 < unSpan)
					{
						// Without continuation, the name cell is written once, on the first
						// sub-line of the row that opens the span, covering unSpan × sub-lines
						// rows and unMargeSpan floors. For example, span 2 with 3 row summaries
						// spans 6 rows. Continuation writes a one-row cell on every sub-line.
						uint unItemCount = (uint)((0 == m_RowSumItemNameList.Count) ? 1 : m_RowSumItemNameList.Count);
						if (!Continuation)
						{
							if (i == 0 && unTargetRow2 == unTargetRow)
							{
								NameCell = new CTableCell(RowHeaderItemName, (int)(unSpan * unItemCount), (int)unMargeSpan, CTableCell.ECellType.DATA);

								// 見出しに色を付ける
								if (bMergeParentColNameItem)
								{
									if (1 == j)
									{
										NameCell.SetClassName(CLASS_ROW_PARENT);
									}
									else if (2 == j)
									{
										NameCell.SetClassName(CLASS_ROW_CHILD);
									}
								}
								else if (j == 0)
								{
									NameCell.SetClassName(CLASS_ROW_PARENT);
								}
								else if (1 == j)
								{
									NameCell.SetClassName(CLASS_ROW_CHILD);
								}
								else if (2 == j)
								{
									NameCell.SetClassName(CLASS_ROW_GRANDCHILD);
								}

								// 条件付書式で上書きする
								uint unP = 0;
								// The conditional-format class is added only when the cell reaches
								// the last floor, so the format is applied to the row's full-width
								// heading only.
								if (unMargeSpan == m_unMaxRowFloor + 1 - j && CImportHelper.CrossGetHitConditionalFormatForRowColItemNameCell(CImportHelper.ECrossDir.HSM_ROW,
									unTargetRow, ref unP))
								{
									NameCell.AddClassName(string.Format(CLASS_STRING_FORMAT, unP));
								}
								Row.Add(NameCell);
								// j jumps past the floors this cell already covers.
								j = j + unMargeSpan - 1;
							}
						}
						else
						{
							NameCell = new CTableCell(RowHeaderItemName, 1, (int)unMargeSpan, CTableCell.ECellType.DATA);

							// 見出しに色を付ける
							if (bMergeParentColNameItem)
							{
								if (1 == j)
								{
									NameCell.SetClassName(CLASS_ROW_PARENT);
								}
								else if (2 == j)
								{
									NameCell.SetClassName(CLASS_ROW_CHILD);
								}
							}
							else if (j == 0)
							{
								NameCell.SetClassName(CLASS_ROW_PARENT);
							}
							else if (1 == j)
							{
								NameCell.SetClassName(CLASS_ROW_CHILD);
							}
							else if (2 == j)
							{
								NameCell.SetClassName(CLASS_ROW_GRANDCHILD);
							}

							// 条件付書式で上書きする
							uint unP = 0;
							if (unMargeSpan == m_unMaxRowFloor + 1 - j && CImportHelper.CrossGetHitConditionalFormatForRowColItemNameCell(CImportHelper.ECrossDir.HSM_ROW,
								unTargetRow, ref unP))
							{
								NameCell.AddClassName(string.Format(CLASS_STRING_FORMAT, unP));
							}
							Row.Add(NameCell);
							j = j + unMargeSpan - 1;
						}
					}
				}

				// 行集計項目名
				if ((1 <= m_RowSumItemNameList.Count) && (i < m_RowSumItemNameList.Count))
				{
					NameCell = new CTableCell(m_RowSumItemNameList[(int)i], 1, 1, CTableCell.ECellType.DATA);
					NameCell.SetClassName(CLASS_ROW_SUM);
					Row.Add(NameCell);
				}

				// Color is reset once per sub-line. Each value lookup then overwrites it by ref,
				// and that value drives the red-text checks.
				Color = Color.Black;

				if (m_fShowColSum && this.m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
				{
					// 列合計
					for (uint j = 0; j < unColSumCount; j++)
					{
						NameCell = new CTableCell(SCOutputCommon.CrossGetColumnTotalValueString(unTargetRow, i, j, ref unAlign, ref Color), 1, 1, CTableCell.ECellType.DATA);
						NameCell.SetClassName(CLASS_TOTAL_VALUE);
						switch (unAlign)
						{
							case CImportHelper.EHorizontalAlign.HSM_HALIGN_LEFT:
								NameCell.AddClassName(CLASS_TEXT_ALIGN_LEFT);
								break;

							case CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER:
								NameCell.AddClassName(CLASS_TEXT_ALIGN_CENTER);
								break;

							case CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT:
								NameCell.AddClassName(CLASS_TEXT_ALIGN_RIGHT);
								break;
						}

						// 条件付書式で上書きする
						uint unClassNo = 0;
						// On a format hit, its class is added, and red text keeps CLASS_RED_COLOR
						// only when that format has a stored background colour other than red.
						// Without a hit, any red value gets it. The stored colours come from
						// CreateCascadingStyleSheetString.
						if (CImportHelper.CrossGetHitConditionalFormatForTotalValueCell(CImportHelper.ECrossDir.HSM_COL, unTargetRow, i, j,
							ref unClassNo))
						{
							if (m_HtmlStrongBackColorList.ContainsKey((int)unClassNo))
							{
								if (Color.ToArgb() == Color.Red.ToArgb())
								{
									if (Color.ToArgb() != m_HtmlStrongBackColorList[(int)unClassNo].ToArgb())
									{
										// 赤文字の上書きしないチェック
										NameCell.AddClassName(CLASS_RED_COLOR);
									}
								}
							}
							NameCell.AddClassName(string.Format(CLASS_STRING_FORMAT, unClassNo));
						}
						else if (Color.ToArgb() == Color.Red.ToArgb())
						{
							NameCell.AddClassName(CLASS_RED_COLOR);
						}
						Row.Add(NameCell);
					}
				}

				// 値行
				for (uint j = 0; j < m_unColCount; j++)
				{
					for (uint k = 0; k < unColItemCount; k++)
					{
						NameCell = new CTableCell(SCOutputCommon.CrossGetSumValueString(unTargetRow, i, j, k, ref unAlign, ref Color), 1, 1, CTableCell.ECellType.DATA);
						// A value cell gets CLASS_PARENT_VALUE when its row opens a multi-row
						// floor-0 span (or closes it, for the FLAT patterns), or when its column
						// is in m_ParentValueColumn.
						switch (m_ePatCrossRow)
						{
							case CImportHelper.EPatCross.HSM_PATCROSS_HIDEUPPER:
							case CImportHelper.EPatCross.HSM_PATCROSS_AFTER:
							case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE:
								if ((unTargetRow == unExSpan && 1 < unNextRowExSpan) || m_ParentValueColumn.Contains(j))
								{
									NameCell.SetClassName(CLASS_PARENT_VALUE);
								}
								break;

							case CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT:
							case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT:
								if ((unTargetRow == unExSpan + unNextRowExSpan - 1 && 1 < unNextRowExSpan) || m_ParentValueColumn.Contains(j))
								{
									NameCell.SetClassName(CLASS_PARENT_VALUE);
								}
								break;
						}

						switch (unAlign)
						{
							case CImportHelper.EHorizontalAlign.HSM_HALIGN_LEFT:
								NameCell.AddClassName(CLASS_TEXT_ALIGN_LEFT);
								break;

							case CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER:
								NameCell.AddClassName(CLASS_TEXT_ALIGN_CENTER);
								break;

							case CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT:
								NameCell.AddClassName(CLASS_TEXT_ALIGN_RIGHT);
								break;
						}

						// 条件付書式で上書きする
						uint unClassNo = 0;
						// This format lookup takes row, column j, row summary i and sub-column k,
						// in a different order from the value lookup above.
						if (CImportHelper.CrossGetHitConditionalFormatForSumValueCell(unTargetRow, j, i, k,
							ref unClassNo))
						{
							if (m_HtmlStrongBackColorList.ContainsKey((int)unClassNo))
							{
								if (Color.ToArgb() == Color.Red.ToArgb())
								{
									if (Color.ToArgb() != m_HtmlStrongBackColorList[(int)unClassNo].ToArgb())
									{
										// 赤文字の上書きしないチェック
										NameCell.AddClassName(CLASS_RED_COLOR);
									}
								}
							}
							NameCell.AddClassName(string.Format(CLASS_STRING_FORMAT, unClassNo));
						}
						else if (Color.ToArgb() == Color.Red.ToArgb())
						{
							NameCell.AddClassName(CLASS_RED_COLOR);
						}
						Row.Add(NameCell);
					}
				}

				if (m_fShowColSum && this.m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR)
				{
					// 列合計
					for (uint j = 0; j < unColSumCount; j++)
					{
						NameCell = new CTableCell(SCOutputCommon.CrossGetColumnTotalValueString(unTargetRow, i, j, ref unAlign, ref Color), 1, 1, CTableCell.ECellType.DATA);
						NameCell.SetClassName(CLASS_TOTAL_VALUE);
						switch (unAlign)
						{
							case CImportHelper.EHorizontalAlign.HSM_HALIGN_LEFT:
								NameCell.AddClassName(CLASS_TEXT_ALIGN_LEFT);
								break;

							case CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER:
								NameCell.AddClassName(CLASS_TEXT_ALIGN_CENTER);
								break;

							case CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT:
								NameCell.AddClassName(CLASS_TEXT_ALIGN_RIGHT);
								break;
						}

						// 条件付書式で上書きする
						uint unClassNo = 0;
						if (CImportHelper.CrossGetHitConditionalFormatForTotalValueCell(CImportHelper.ECrossDir.HSM_COL, unTargetRow, i, j,
							ref unClassNo))
						{
							if (m_HtmlStrongBackColorList.ContainsKey((int)unClassNo))
							{
								if (Color.ToArgb() == Color.Red.ToArgb())
								{
									if (Color.ToArgb() != m_HtmlStrongBackColorList[(int)unClassNo].ToArgb())
									{
										// 赤文字の上書きしないチェック
										NameCell.AddClassName(CLASS_RED_COLOR);
									}
								}
							}
							NameCell.AddClassName(string.Format(CLASS_STRING_FORMAT, unClassNo));
						}
						else if (Color.ToArgb() == Color.Red.ToArgb())
						{
							NameCell.AddClassName(CLASS_RED_COLOR);
						}
						Row.Add(NameCell);
					}
				}

				// 行末の改行
				Row.AddReturn();

			}
			// The single row object, holding every sub-line, is added only after all of them are
			// built.
			cTable.Add(Row);
		}

		/// <summary>行合計部分を作成</summary>
		void GetRowTotalBlock(CTable cTable)
		{
			// Builds the HTML grand-total row. Each total line ends with AddReturn, and the row is
			// added to the table once.
			uint unRowTotalSumCount = (uint)((1 < m_RowTotalSumItemNameList.Count) ? m_RowTotalSumItemNameList.Count : 1);
			uint unColItemCount = (uint)((1 < m_ColSumItemNameList.Count) ? m_ColSumItemNameList.Count : 1);
			uint unColSumCount = (uint)((1 < m_ColTotalSumItemNameList.Count) ? m_ColTotalSumItemNameList.Count : 1);
			CTableRow Row = new CTableRow();
			Row.AddClassName(CLASS_ROW_VALUE);
			Color Color = Color.Black;

			// 合計全体項目名称
			string Dummy;

			// The label is fetched once, at level 0, and reused for every total line.
			GetTotalItemName(CImportHelper.ECrossDir.HSM_ROW, 0, out Dummy);

            // 行計の出力は項目はスペースになる
			if (m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE || m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT)
			{
				// For the BEFORE row patterns the field itself is set to 0, so the label spans one
				// header column. The field stays 0 for the rest of this export, including later
				// GetRowLine(CTable) calls.
				m_unMaxRowFloor = 0;
			}

			CImportHelper.EHorizontalAlign HAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER;

			// Without continuation, one label cell spans every total line and all header columns.
			// With continuation, each line gets its own label cell in the loop.
			if(!Continuation){
				CTableCell NameCell = new CTableCell(Dummy, (int)unRowTotalSumCount, (int)m_unMaxRowFloor + 1, CTableCell.ECellType.DATA);
				NameCell.SetClassName(CLASS_ROW_TOTAL);
			
				// 条件付書式で上書きする
				uint unClassNo = 0;
				if (CImportHelper.CrossGetHitConditionalFormatForTotalItemNameCell(CImportHelper.ECrossDir.HSM_ROW,
					ref unClassNo))
				{
					NameCell.AddClassName(string.Format(CLASS_STRING_FORMAT, unClassNo));
				}
				Row.Add(NameCell);
			}
			
			// 行合計項目ループ
			for (uint i = 0; i < unRowTotalSumCount; i++)
			{
				// Continuation mode writes a label on each total line, spanning the header columns
				// of that line only.
				if(Continuation == true){
					CTableCell NameCell = new CTableCell(Dummy, 1, (int)m_unMaxRowFloor + 1, CTableCell.ECellType.DATA);
					NameCell.SetClassName(CLASS_ROW_TOTAL);
				
					// 条件付書式で上書きする
					uint unClassNo = 0;
					if (CImportHelper.CrossGetHitConditionalFormatForTotalItemNameCell(CImportHelper.ECrossDir.HSM_ROW,
						ref unClassNo))
					{
						NameCell.AddClassName(string.Format(CLASS_STRING_FORMAT, unClassNo));
					}
					Row.Add(NameCell);
				}

				// 行合計項目名
				if (1 <= m_RowTotalSumItemNameList.Count && i < m_RowTotalSumItemNameList.Count)
				{
					// 行合計項目名称
					CTableCell NameCell = new CTableCell(m_RowTotalSumItemNameList[(int)i], 1, 1, CTableCell.ECellType.DATA);
					NameCell.SetClassName(CLASS_ROW_SUM_TOTAL);
					Row.Add(NameCell);
				}
				if (m_fShowColSum && this.m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
				{
					// 合計の出力
					for (uint j = 0; j < unColSumCount; j++)
					{
						// All-total cells get CLASS_TOTAL, the alignment class returned by the
						// lookup, and the same red-text rule as the row cells.
						CTableCell NameCell = new CTableCell(SCOutputCommon.CrossGetAllTotalValueString(i, j, ref HAlign, ref Color), 1, 1, CTableCell.ECellType.DATA);
						NameCell.SetClassName(CLASS_TOTAL);
						switch (HAlign)
						{
							case CImportHelper.EHorizontalAlign.HSM_HALIGN_LEFT:
								NameCell.AddClassName(CLASS_TEXT_ALIGN_LEFT);
								break;

							case CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER:
								NameCell.AddClassName(CLASS_TEXT_ALIGN_CENTER);
								break;

							case CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT:
								NameCell.AddClassName(CLASS_TEXT_ALIGN_RIGHT);
								break;
						}

						// 条件付書式で上書きする
						uint unClassNo = 0;
						if (CImportHelper.CrossGetHitConditionalFormatForAllTotalValueCell(i, j,
							ref unClassNo))
						{
							if (m_HtmlStrongBackColorList.ContainsKey((int)unClassNo))
							{
								if (Color.ToArgb() == Color.Red.ToArgb())
								{
									if (Color.ToArgb() != m_HtmlStrongBackColorList[(int)unClassNo].ToArgb())
									{
										// 赤文字の上書きしないチェック
										NameCell.AddClassName(CLASS_RED_COLOR);
									}
								}
							}
							NameCell.AddClassName(string.Format(CLASS_STRING_FORMAT, unClassNo));
						}
						else if (Color.ToArgb() == Color.Red.ToArgb())
						{
							NameCell.AddClassName(CLASS_RED_COLOR);
						}
						Row.Add(NameCell);
					}
				}

				// 行要と列要から合計の出力
				for (uint j = 0; j < m_unColCount; j++)
				{
					for (uint k = 0; k < unColItemCount; k++)
					{
						// Per-column totals get CLASS_TOTAL_VALUE; their format lookup uses the
						// row direction with column j, line i and sub-column k.
						CTableCell NameCell = new CTableCell(SCOutputCommon.CrossGetRowTotalValueString(j, i, k, ref HAlign, ref Color), 1, 1, CTableCell.ECellType.DATA);
						NameCell.SetClassName(CLASS_TOTAL_VALUE);

						switch (HAlign)
						{
							case CImportHelper.EHorizontalAlign.HSM_HALIGN_LEFT:
								NameCell.AddClassName(CLASS_TEXT_ALIGN_LEFT);
								break;

							case CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER:
								NameCell.AddClassName(CLASS_TEXT_ALIGN_CENTER);
								break;

							case CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT:
								NameCell.AddClassName(CLASS_TEXT_ALIGN_RIGHT);
								break;
						}

						// 条件付書式で上書きする
						uint unClassNo = 0;
						if (CImportHelper.CrossGetHitConditionalFormatForTotalValueCell(CImportHelper.ECrossDir.HSM_ROW, j, i, k,
							ref unClassNo))
						{
							if (m_HtmlStrongBackColorList.ContainsKey((int)unClassNo))
							{
								if (Color.ToArgb() == Color.Red.ToArgb())
								{
									if (Color.ToArgb() != m_HtmlStrongBackColorList[(int)unClassNo].ToArgb())
									{
										// 赤文字の上書きしないチェック
										NameCell.AddClassName(CLASS_RED_COLOR);
									}
								}
							}
							NameCell.AddClassName(string.Format(CLASS_STRING_FORMAT, unClassNo));
						}
						else if (Color.ToArgb() == Color.Red.ToArgb())
						{
							NameCell.AddClassName(CLASS_RED_COLOR);
						}
						Row.Add(NameCell);
					}
				}

				if (m_fShowColSum && this.m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR)
				{
					// 合計の出力
					for (uint j = 0; j < unColSumCount; j++)
					{

						CTableCell NameCell = new CTableCell(SCOutputCommon.CrossGetAllTotalValueString(i, j, ref HAlign, ref Color), 1, 1, CTableCell.ECellType.DATA);
						NameCell.SetClassName(CLASS_TOTAL);
						switch (HAlign)
						{
							case CImportHelper.EHorizontalAlign.HSM_HALIGN_LEFT:
								NameCell.AddClassName(CLASS_TEXT_ALIGN_LEFT);
								break;

							case CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER:
								NameCell.AddClassName(CLASS_TEXT_ALIGN_CENTER);
								break;

							case CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT:
								NameCell.AddClassName(CLASS_TEXT_ALIGN_RIGHT);
								break;
						}

						// 条件付書式で上書きする
						uint unClassNo = 0;
						if (CImportHelper.CrossGetHitConditionalFormatForAllTotalValueCell(i, j,
							ref unClassNo))
						{
							if (m_HtmlStrongBackColorList.ContainsKey((int)unClassNo))
							{
								if (Color.ToArgb() == Color.Red.ToArgb())
								{
									if (Color.ToArgb() != m_HtmlStrongBackColorList[(int)unClassNo].ToArgb())
									{
										// 赤文字の上書きしないチェック
										NameCell.AddClassName(CLASS_RED_COLOR);
									}
								}
							}
							NameCell.AddClassName(string.Format(CLASS_STRING_FORMAT, unClassNo));
						}
						else if (Color.ToArgb() == Color.Red.ToArgb())
						{
							NameCell.AddClassName(CLASS_RED_COLOR);
						}
						Row.Add(NameCell);
					}
				}

				// 行末の改行
				Row.AddReturn();
			}
			cTable.Add(Row);
		}
		#endregion

		/// <summary>クロスのレイアウトに渡すスタイルシートの作成 単体エクスポート用</summary>
		string CreateCascadingStyleSheetString()
		{
			// Builds the embedded style block with one rule per class the HTML builders assign.
			// Header backgrounds start from each display form's colour, step through
			// GetGradeUpperColor for every deeper floor, and use GetTotalColor for totals. It also
			// resets and fills m_HtmlStrongBackColorList, so it must run before the row builders.
			StringBuilder CascadingStyleSheetString = new StringBuilder();

			CascadingStyleSheetString.AppendLine("<style TYPE=\"text/css\">");
			CascadingStyleSheetString.AppendLine("<!--");
			CascadingStyleSheetString.AppendLine("table.Cross,td");
			CascadingStyleSheetString.AppendLine("{");
			CascadingStyleSheetString.AppendLine("\tborder : 1px #000000 solid;");
			CascadingStyleSheetString.AppendLine("\tborder-collapse : collapse;");
			CascadingStyleSheetString.AppendLine("}");

			// 空白スタイルを作成
			CFormat Format = new CFormat();
			Format.TagName = "td.blank";
			Format.BackColor = System.Drawing.Color.White;
			SetCascadingStyleSheetTag(CascadingStyleSheetString, Format);

			// **************************
			// 行見出しステートメント作成
			// **************************
			CFormat RowFormat = new CFormat();
			// Row-heading rules take their background, font, size and alignment from the row item
			// display form; the text colour is derived later from the background.
			RowFormat.BackColor = System.Drawing.Color.FromArgb(CImportHelper.CrossGetDispFormBgcolor(CImportHelper.EKindDispForm.HSM_KDF_ROWITEM));
			Color Color = RowFormat.BackColor;
			IntPtr TempStrPtr = CImportHelper.CrossGetDispFormFontName(CImportHelper.EKindDispForm.HSM_KDF_ROWITEM);
			if (IntPtr.Zero != TempStrPtr)
			{
				RowFormat.FontName = Marshal.PtrToStringAnsi(TempStrPtr);
			}
			RowFormat.FontSize = (int)CImportHelper.CrossGetDispFormFontSize(CImportHelper.EKindDispForm.HSM_KDF_ROWITEM);
			RowFormat.HorizontalAlign = (CImportHelper.EHorizontalAlign)(int)CImportHelper.CrossGetDispFormHAlign(CImportHelper.EKindDispForm.HSM_KDF_ROWITEM);
			RowFormat.VirticalAlign = (CImportHelper.EVirticalAlign)(int)CImportHelper.CrossGetDispFormVAlign(CImportHelper.EKindDispForm.HSM_KDF_ROWITEM);
			RowFormat.WhiteSpace = CFormat.EWhiteSpace.NOWRAP;

			RowFormat.TagName = "td.RowParent";
			SetCascadingStyleSheetTag(CascadingStyleSheetString, RowFormat);
			RowFormat.TagName = "td.RowChild";
			// The child colour is derived from the parent colour, and the grandchild colour from
			// the child colour. Changing this order changes every deeper shade.
			Color = CCommon.GetGradeUpperColor(Color);
			RowFormat.BackColor = Color;
			SetCascadingStyleSheetTag(CascadingStyleSheetString, RowFormat);

			RowFormat.TagName = "td.RowGrandChild";
			Color = CCommon.GetGradeUpperColor(Color);
			RowFormat.BackColor = Color;
			SetCascadingStyleSheetTag(CascadingStyleSheetString, RowFormat);

			// 行合計カラム
			RowFormat.BackColor = CCommon.GetTotalColor(RowFormat.BackColor);
			// The row total colour is derived from the grandchild shade, because
			// RowFormat.BackColor still holds it here.
			RowFormat.TagName = "td.RowTotal";
			SetCascadingStyleSheetTag(CascadingStyleSheetString, RowFormat);

			// 行見出し折り返し用ステートメント作成
			CascadingStyleSheetString.AppendLine("td.SmallWidth");
			CascadingStyleSheetString.AppendLine("{");
			CascadingStyleSheetString.AppendLine("\twidth : 20px;");
			CascadingStyleSheetString.AppendLine("\twhite-space : normal;");
			CascadingStyleSheetString.AppendLine("}");

			// **************************
			// 列見出しステートメント作成
			// **************************
			CFormat ColFormat = new CFormat();
			// The Color variable is reused and now starts the column colour chain.
			ColFormat.BackColor = Color.FromArgb(CImportHelper.CrossGetDispFormBgcolor(CImportHelper.EKindDispForm.HSM_KDF_COLITEM));
			Color = ColFormat.BackColor;

			IntPtr unsafeNumPtr = CImportHelper.CrossGetDispFormFontName(CImportHelper.EKindDispForm.HSM_KDF_COLITEM);
			if (IntPtr.Zero != unsafeNumPtr)
			{
				ColFormat.FontName = Marshal.PtrToStringAnsi(unsafeNumPtr);
			}

			ColFormat.FontSize = (int)CImportHelper.CrossGetDispFormFontSize(CImportHelper.EKindDispForm.HSM_KDF_COLITEM);
			ColFormat.HorizontalAlign = (CImportHelper.EHorizontalAlign)(int)CImportHelper.CrossGetDispFormHAlign(CImportHelper.EKindDispForm.HSM_KDF_COLITEM);
			ColFormat.VirticalAlign = (CImportHelper.EVirticalAlign)(int)CImportHelper.CrossGetDispFormVAlign(CImportHelper.EKindDispForm.HSM_KDF_COLITEM);

			// 列見出しステートメント作成
			ColFormat.TagName = "tr.ColParent";
			// Both tr and td rules are written: per-floor header rows carry the class on the row,
			// while the single-row layout puts it on cells.
			SetCascadingStyleSheetTag(CascadingStyleSheetString, ColFormat);
			ColFormat.TagName = "td.ColParent";
			SetCascadingStyleSheetTag(CascadingStyleSheetString, ColFormat);

			// 子ステートメント作成
			Color = CCommon.GetGradeUpperColor(Color);
			ColFormat.BackColor = Color;
			ColFormat.TagName = "tr.ColChild";
			SetCascadingStyleSheetTag(CascadingStyleSheetString, ColFormat);
			ColFormat.TagName = "td.ColChild";
			SetCascadingStyleSheetTag(CascadingStyleSheetString, ColFormat);

			// 孫ステートメント作成
			Color = CCommon.GetGradeUpperColor(Color);
			ColFormat.BackColor = Color;
			ColFormat.TagName = "tr.ColGrandChild";
			SetCascadingStyleSheetTag(CascadingStyleSheetString, ColFormat);
			ColFormat.TagName = "td.ColGrandChild";
			SetCascadingStyleSheetTag(CascadingStyleSheetString, ColFormat);

			// 列合計
			ColFormat.BackColor = CCommon.GetTotalColor(ColFormat.BackColor);
			// The column total colour is derived from the grandchild shade, as with rows.
			ColFormat.TagName = "td.ColTotal";
			SetCascadingStyleSheetTag(CascadingStyleSheetString, ColFormat);
			

			// ***********************
			// 集計見出しステートメント
			// ***********************
			CFormat SumFormat = new CFormat();
			// One CFormat is reused for the four summary rules, so the order of the WhiteSpace
			// changes matters: RowSum nowrap, ColSum normal, RowSumTotal nowrap, ColSumTotal
			// normal.
			SumFormat.BackColor = Color.FromArgb(CImportHelper.CrossGetDispFormBgcolor(CImportHelper.EKindDispForm.HSM_KDF_SUMITEM));
			IntPtr TempFontName = CImportHelper.CrossGetDispFormFontName(CImportHelper.EKindDispForm.HSM_KDF_SUMITEM);
			if (IntPtr.Zero != TempFontName)
			{
				SumFormat.FontName = Marshal.PtrToStringAnsi(TempFontName);
			}
			SumFormat.FontSize = (int)CImportHelper.CrossGetDispFormFontSize(CImportHelper.EKindDispForm.HSM_KDF_SUMITEM);
			SumFormat.HorizontalAlign = (CImportHelper.EHorizontalAlign)(int)CImportHelper.CrossGetDispFormHAlign(CImportHelper.EKindDispForm.HSM_KDF_SUMITEM);
			SumFormat.VirticalAlign = (CImportHelper.EVirticalAlign)(int)CImportHelper.CrossGetDispFormVAlign(CImportHelper.EKindDispForm.HSM_KDF_SUMITEM);
			SumFormat.WhiteSpace = CFormat.EWhiteSpace.NOWRAP;

			// 行集計
			SumFormat.TagName = "td.RowSum";
			SetCascadingStyleSheetTag(CascadingStyleSheetString, SumFormat);
			// Set after RowSum is written, so only the column summary row wraps.
			SumFormat.WhiteSpace = CFormat.EWhiteSpace.NORMAL;

			// 列集計
			SumFormat.TagName = "tr.ColSum";
			SetCascadingStyleSheetTag(CascadingStyleSheetString, SumFormat);

			// 合計用
			SumFormat.BackColor = CCommon.GetTotalColor(SumFormat.BackColor);
			SumFormat.WhiteSpace = CFormat.EWhiteSpace.NOWRAP;

			// 行集計合計
			SumFormat.TagName = "td.RowSumTotal";
			SetCascadingStyleSheetTag(CascadingStyleSheetString, SumFormat);

			SumFormat.WhiteSpace = CFormat.EWhiteSpace.NORMAL;

			// 列集計合計
			SumFormat.TagName = "td.ColSumTotal";
			SetCascadingStyleSheetTag(CascadingStyleSheetString, SumFormat);

			// ***********************
			// 集計値セルステートメント
			// ***********************
			CFormat ValueFormat = new CFormat();
			// Value cells get only a font here; their colour and alignment come from the separate
			// alignment, total and format classes.
			IntPtr TempStr = CImportHelper.CrossGetValuesCellFontName();
			if (IntPtr.Zero != TempStr)
			{
				ValueFormat.FontName = Marshal.PtrToStringAnsi(TempStr);
			}

			ValueFormat.FontSize = (int)CImportHelper.CrossGetValuesCellFontSize();

			// 値行スタイル
			ValueFormat.TagName = "tr.RowValue";
			SetCascadingStyleSheetTag(CascadingStyleSheetString, ValueFormat);

			// 左寄せ、中央寄せ、右寄せ
			CFormat AlignFormat = new CFormat();
			// These three rules match the alignment classes the builders add from the lookup's
			// returned alignment.
			AlignFormat.HorizontalAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_LEFT;
			AlignFormat.TagName = "td.left";
			SetCascadingStyleSheetTag(CascadingStyleSheetString, AlignFormat);
			AlignFormat.HorizontalAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER;
			AlignFormat.TagName = "td.center";
			SetCascadingStyleSheetTag(CascadingStyleSheetString, AlignFormat);
			AlignFormat.HorizontalAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT;
			AlignFormat.TagName = "td.right";
			SetCascadingStyleSheetTag(CascadingStyleSheetString, AlignFormat);

			// 親名称出力セル
			CFormat ParentFormat = new CFormat();
			// Parent value cells take the column item background.
			ParentFormat.BackColor = Color.FromArgb(CImportHelper.CrossGetDispFormBgcolor(CImportHelper.EKindDispForm.HSM_KDF_COLITEM));
			ParentFormat.TagName = "td.ParentValue";
			SetCascadingStyleSheetTag(CascadingStyleSheetString, ParentFormat);

			// 集計値セル（合計）
			ParentFormat.BackColor = CCommon.GetTotalColor(Color.White);
			// The total and all-total value backgrounds are both derived from white, not from a
			// header colour.
			ParentFormat.TagName = "td.TotalValue";
			SetCascadingStyleSheetTag(CascadingStyleSheetString, ParentFormat);

			// 合計用
			ParentFormat.BackColor = CCommon.GetALLTotalColor(Color.White);
			ParentFormat.TagName = "td.AllTotal";
			SetCascadingStyleSheetTag(CascadingStyleSheetString, ParentFormat);

			// 集計値条件付書式ステートメント
			uint unCnt = CImportHelper.hsmGetCountConditionalFormat(CImportHelper.ESumTable.SUMTABLE_CROSS);
			// Conditional formats are numbered from 1 to unCnt inclusive; for example, unCnt 3
			// checks 1, 2 and 3. Only active ones get a rule, and only those using a background
			// colour enter the list, keyed by the same number the builders get back.
			m_HtmlStrongBackColorList.Clear();
			for (uint i = 1; i < unCnt + 1; i++)
			{
				if (CImportHelper.hsmIsActiveConditionalFormat(CImportHelper.ESumTable.SUMTABLE_CROSS, i))
				{
					// 条件番号
					CFormat Format2 = new CFormat();
					// The class name is built with the same CLASS_STRING_FORMAT that the builders
					// use when they add the format class to a cell.
					Format2.TagName = "td." + string.Format(CLASS_STRING_FORMAT, i);

					// イタリック
					Format2.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, i);

					// 太字
					Format2.Bold = CImportHelper.hsmGetBoldConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, i);

					// 背景色
					if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, i))
					{
						// Recording the colour here is what lets the row builders keep red text on
						// a formatted cell whose background is not red.
						Format2.BackColor = Color.FromArgb(CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, i));
						m_HtmlStrongBackColorList.Add((int)i, Format2.BackColor);
					}
					SetCascadingStyleSheetTag(CascadingStyleSheetString, Format2);
				}
			}

			// 赤文字色
			CascadingStyleSheetString.AppendLine("td.RedColor");
			CascadingStyleSheetString.AppendLine("{");
			{
				// td.RedColor comes after every conditional-format rule. At equal specificity the
				// later declaration wins, so a cell with both classes shows red text.
				string Color2 = ColorTranslator.ToHtml(Color.Red).ToString();
				CascadingStyleSheetString.AppendLine("\t" + string.Format(CSS_COLOR_FORMAT, Color2));
				CascadingStyleSheetString.AppendLine("}");

				CascadingStyleSheetString.AppendLine("-->");
				CascadingStyleSheetString.Append("</style>");

				return CascadingStyleSheetString.ToString();
			}
		}

		#region エクスポート共通メソッド
		/// <summary>プロパティで指定されている値の値にてスタイルシートにタグを追加する</summary>
		void SetCascadingStyleSheetTag(StringBuilder CascadingStyleSheetString, CFormat cFormat)
		{
			// Writes one rule for cFormat.TagName. Font family and size appear only when set (a
			// non-empty name, a size above 0). Colour and background are always written, with the
			// text colour derived from the background by ColorFromBackColor.
			CascadingStyleSheetString.AppendLine(cFormat.TagName);
			CascadingStyleSheetString.AppendLine("{");

			if (!string.IsNullOrEmpty(cFormat.FontName))
			{
				CascadingStyleSheetString.AppendLine("\t" + string.Format(CSS_FONT_FAMILY, cFormat.FontName));
			}
			// A size of 0, the default for formats such as the alignment ones, leaves font-size to
			// the cascade.
			if (0 < cFormat.FontSize)
			{
				CascadingStyleSheetString.AppendLine("\t" + string.Format(CSS_FONT_SIZE_FORMAT, cFormat.FontSize));
			}
			if (cFormat.Italic)
			{
				CascadingStyleSheetString.AppendLine("\tfont-style : italic;");
			}
			if (cFormat.Bold)
			{
				CascadingStyleSheetString.AppendLine("\tfont-weight : bold;");
			}

			// 背景色は常に出力
			string BackColor = ColorTranslator.ToHtml(cFormat.BackColor).ToString();

			// 文字色
			string Txt = ColorTranslator.ToHtml(CCommon.ColorFromBackColor(cFormat.BackColor, true)).ToString();
			// The text colour depends on the background, so every rule that changes the background
			// also changes the text colour.
			CascadingStyleSheetString.AppendLine("\t" + string.Format(CSS_COLOR_FORMAT, Txt));
			// 背景色
			CascadingStyleSheetString.AppendLine("\t" + string.Format(CSS_BACK_COLOR_FORMAT, BackColor));

			// The border colour is written only when it differs from black; black borders come
			// from the fixed table rule at the top of the style block.
			if (Color.Black != cFormat.BorderColor)
			{
				// 罫線色は黒以外指定可能
				CascadingStyleSheetString.AppendLine("\t" + string.Format(CSS_TABLE_BORDER_COLOR_FORMAT, ColorTranslator.ToHtml(cFormat.BorderColor).ToString()));
			}

			// An alignment value of -1 means the format does not set it, and no text-align line is
			// written.
			if (-1 != (int)cFormat.HorizontalAlign)
			{
				switch (cFormat.HorizontalAlign)
				{
					case CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER:
						CascadingStyleSheetString.AppendLine("\ttext-align : center;");
						break;

					case CImportHelper.EHorizontalAlign.HSM_HALIGN_LEFT:
						CascadingStyleSheetString.AppendLine("\ttext-align : left;");
						break;

					case CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT:
						CascadingStyleSheetString.AppendLine("\ttext-align : right;");
						break;
				}
			}

			if (-1 != (int)cFormat.VirticalAlign)
			{
				switch (cFormat.VirticalAlign)
				{
					case CImportHelper.EVirticalAlign.HSM_VALIGN_TOP:
						CascadingStyleSheetString.AppendLine("\tvertical-align : top;");
						break;

					case CImportHelper.EVirticalAlign.HSM_VALIGN_CENTER:
						CascadingStyleSheetString.AppendLine("\tvertical-align : middle;");
						break;

					case CImportHelper.EVirticalAlign.HSM_VALIGN_BOTTOM:
						CascadingStyleSheetString.AppendLine("\tvertical-align : bottom;");
						break;
				}
			}

			// NORMAL writes nothing, so only NOWRAP and PRE produce a white-space line.
			switch (cFormat.WhiteSpace)
			{
				case CFormat.EWhiteSpace.NOWRAP:
					CascadingStyleSheetString.AppendLine("\twhite-space : nowrap;");
					break;

				case CFormat.EWhiteSpace.PRE:
					CascadingStyleSheetString.AppendLine("\twhite-space : pre;");
					break;

				case CFormat.EWhiteSpace.NORMAL:
					break;

				default:
					break;
			}

			CascadingStyleSheetString.AppendLine("}");
		}

		/// <summary>Excel出力設定インスタンス作成</summary>
		/// <param name="OutputFilePath">出力ファイルパス</param>
		CExcelProc.CCrossSetting GetCrossSettingInstance(string OutputFilePath)
		{
			// Copies the prepared layout fields and the base-class output options into a settings
			// object for CExcelProc. It must follow PrepareCross or PrepareLayerCross, since it
			// reads their fields unchanged.
			CExcelProc.CCrossSetting Setting = new CExcelProc.CCrossSetting();
			Setting.ViewMode = ViewMode;
			Setting.ExecuteMode = ExecuteMode;
			Setting.OutputTargetData = m_OutputTargetData;

			Setting.PatCrossRow = m_ePatCrossRow;
			Setting.PatCrossCol = m_ePatCrossCol;
			Setting.Title = Title;
			Setting.RowCount = m_unRowCount;
			Setting.ColCount = m_unColCount;
			Setting.MaxRowFloor = m_unMaxRowFloor;
			Setting.MaxColFloor = m_unMaxColFloor;
			Setting.RowSumItemNameList = m_RowSumItemNameList;
			Setting.ColSumItemNameList = m_ColSumItemNameList;
			Setting.RowTotalSumItemNameList = m_RowTotalSumItemNameList;
			Setting.ColTotalSumItemNameList = m_ColTotalSumItemNameList;
			Setting.ShowRowSum = this.m_fShowRowSum;
			Setting.ShowColSum = this.m_fShowColSum;
			Setting.CrossMethod = this.CrossMethod;
			Setting.ColExpandCnt = this.ColExpandCnt;
			Setting.RowExpandCnt = this.RowExpandCnt;
			Setting.Continuation = this.Continuation;
			Setting.Enclose = this.Enclose;
			Setting.ColumnName = this.ColumnName;
			Setting.ExportExcelKind = ExportExcelKind;
			Setting.ExcelTemplatePath = ExcelTemplatePath;
			Setting.ExcelSheetName = ExcelSheetName;
			Setting.StartCell = StartCell;
			Setting.IsExportBook = IsExportBook;
			Setting.PathOutput = OutputFilePath;
			Setting.Password = Password;
			Setting.RefJoin1 = m_eJoinRefItem1;
			Setting.RefJoin2 = m_eJoinRefItem2;

			// オプション関係
			Setting.AddInfo.DataInfoVisible = AddDataInfoVisible;
			Setting.AddInfo.UnitVisible = AddUnitVisible;
			Setting.AddInfo.TitleVisible = AddTitleVisible;

			// オプションの設定を合わせて行う
			Setting.OptionDictionary = new Dictionary<string, string>();
			// Option data is gathered only when extra info or the cross option is on. Otherwise
			// AddInfo keeps its visibility flags but gets no title, data or unit, and the
			// dictionary stays empty.
			if (IsAddInfo || IsCrossOption)
			{
				string tempTitle;
				string tempTargetData;
				string tempUnit;
				Dictionary<string, string> tempOption;
				if (GetOptionInfo(out tempTitle, out tempTargetData, out tempUnit, out tempOption))
				{
					Setting.AddInfo.Title = tempTitle;
					Setting.AddInfo.DataInfo = tempTargetData;
					Setting.AddInfo.Unit = tempUnit;
					Setting.OptionDictionary = tempOption;
				}
			}

			// Master情報通知
			Setting.DataItemList = m_DataItemList;
			// These lists are filled by GetDataItemInfo during the prepare step.
			Setting.RowIDList = m_RowIDList;
			Setting.ColIDList = m_ColIDList;
			Setting.RowNameList = m_RowNameList;
			Setting.ColNameList = m_ColNameList;

			return Setting;
		}
		#endregion

		#region メインエクスポートメソッド
		/// <summary>展開データの結果をファイルに出力する</summary>
		/// <param name="OutputFilePath">出力ファイルパス</param>
		public SCOutputCommon.ERet OutPutToFile(string OutputFilePath)
		{
			// Text export. It writes the info block, the column headers, the totals block (top or
			// bottom) and every data row, writing the buffer out and clearing it after each piece.
			// With both counts at 0 it writes ERROR_ZERO_DATA and returns ERR_NOT_EXIST_DATA. A
			// cancel returns ERR_CANCEL with the file holding what was already written.
			SCOutputCommon.ERet eRet = SCOutputCommon.ERet.ERR_NONE;

			// Fills every field the builders below read; without this call they would use the
			// values of an earlier export or the defaults.
			PrepareCross();

			// 出力先ディレクトリが存在しないなら作成
			if (!Directory.Exists(Path.GetDirectoryName(OutputFilePath)))
			{
				Directory.CreateDirectory(Path.GetDirectoryName(OutputFilePath));
			}

			using (CProgressDialog form = new CProgressDialog())
			{
				form.Visible = ShowProgressDialog;
				form.Show(OwnerForm);

				StringBuilder Buffer = new StringBuilder(LINE_LENGTH);
				// false replaces any existing file; the text encoding comes from STR_ENCODE_TYPE.
				using (StreamWriter cStreamWriter = new StreamWriter(OutputFilePath, false, Encoding.GetEncoding(STR_ENCODE_TYPE)))
				{

					// データがない場合の対応 明確な処理は未定
					if (m_unRowCount == 0 && m_unColCount == 0)
					{
						cStreamWriter.Write(ERROR_ZERO_DATA);
						return SCOutputCommon.ERet.ERR_NOT_EXIST_DATA;
					}

					// The buffer is written out here only when WriteTextTableInformation returns
					// true.
					if (WriteTextTableInformation(Buffer, new delGetOptionInfo(GetOptionInfo),
						IsCrossOption))
					{
						cStreamWriter.Write(Buffer);
						// Setting Length to 0 empties the buffer but keeps its capacity for the
						// next block.
						Buffer.Length = 0;
					}

					GetColumnItemNameBlock(Buffer);
					cStreamWriter.Write(Buffer);
					Buffer.Length = 0;

					// Cancel is checked after the header and after each row, so the dialog can
					// stop the export between blocks but not inside one.
					if (form.IsCancel)
					{
						return SCOutputCommon.ERet.ERR_CANCEL;
					}


					// 合計の出力位置が最上段の場合
					if (this.m_fShowRowSum && this.m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
					{
						// Top totals are written before any data row, right below the column
						// headers.
						Buffer.Length = 0;
						GetRowTotalBlock(Buffer);
						cStreamWriter.Write(Buffer);
						Buffer.Length = 0;
					}

					form.Style = ProgressBarStyle.Blocks;
					form.ProgressMaxValue = (int)m_unRowCount;
					form.ProgressMinValue = 0;
					form.ProcessContents = "データ行の出力";
					// Rows are written in index order, one GetRowLine block per row.
					for (uint i = 0; i < m_unRowCount; ++i)
					{
						GetRowLine(Buffer,i);
						cStreamWriter.Write(Buffer);
						Buffer.Length = 0;
						if (form.IsCancel)
						{
							return SCOutputCommon.ERet.ERR_CANCEL;
						}
						// The progress value is set after row i is written, so it reaches
						// m_unRowCount - 1.
						form.ProgressValue = (int)i;
					}

					if (m_fShowRowSum && m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR)
					{
						Buffer.Length = 0;
						GetRowTotalBlock(Buffer);
						cStreamWriter.Write(Buffer);
					}
					// The writer closes when the using block ends, before the dialog is disposed.
					form.Style = ProgressBarStyle.Marquee;
					form.ProcessContents = "出力中";
					form.CancelButtonVisible = false;
				}
			}
			return eRet;
		}

		/// <summary>階層クロスの展開データの結果をファイルに出力する</summary>
		/// <param name="OutputFilePath">出力ファイルパス</param>
		/// <param name="unRowDepth">行の階層数</param>
		/// <param name="unColDepth">列の階層数</param>
		public SCOutputCommon.ERet LayerOutPutToFile(string OutputFilePath, uint unRowDepth, uint unColDepth)
		{
			// Layer text export. The view is created first and destroyed in finally, so every
			// return, including empty data and cancel, releases it. The column header must be
			// built before the rows because it fills m_ColumnInnerTotalList.
			SCOutputCommon.ERet eRet = SCOutputCommon.ERet.ERR_NONE;

			try
			{
				// PrepareLayerCross reads through the export view, so the view must exist before
				// it runs.
				CImportHelper.hsmCrossCreateExportView(unRowDepth, unColDepth);

				PrepareLayerCross();

				// 出力先ディレクトリが存在しないなら作成
				if (!Directory.Exists(Path.GetDirectoryName(OutputFilePath)))
				{
					Directory.CreateDirectory(Path.GetDirectoryName(OutputFilePath));
				}
				using (CProgressDialog form = new CProgressDialog())
				{
					form.Visible = ShowProgressDialog;
					form.Show(OwnerForm);


					StringBuilder Buffer = new StringBuilder(LINE_LENGTH);
					using (StreamWriter cStreamWriter = new StreamWriter(OutputFilePath, false, Encoding.GetEncoding(STR_ENCODE_TYPE)))
					{

						// データがない場合の対応 明確な処理は未定
						if (m_unRowCount == 0 && m_unColCount == 0)
						{
							cStreamWriter.Write(ERROR_ZERO_DATA);
							return SCOutputCommon.ERet.ERR_NOT_EXIST_DATA;
						}

						if (WriteTextTableInformation(Buffer, new delGetOptionInfo(GetOptionInfo),
							IsCrossOption))
						{
							cStreamWriter.Write(Buffer);
							Buffer.Length = 0;
						}

						// Fills m_ColumnInnerTotalList, which the totals block and row lines read
						// through ShowColumnIndex.
						GetLayerColumnItemNameBlock(Buffer, unRowDepth, unColDepth);

						cStreamWriter.Write(Buffer);
						Buffer.Length = 0;
						if (form.IsCancel)
						{
							return SCOutputCommon.ERet.ERR_CANCEL;
						}

						// 合計の出力位置が最上段の場合
						if (this.m_fShowRowSum && this.m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
						{
							Buffer.Length = 0;
							GetLayerRowTotalBlock(Buffer);
							cStreamWriter.Write(Buffer);
							Buffer.Length = 0;
						}

						form.Style = ProgressBarStyle.Blocks;
						form.ProgressMaxValue = (int)m_unRowCount;
						form.ProgressMinValue = 0;
						form.ProcessContents = "データ行の出力";
						// Rows go in ascending order, which ShowRowIndex relies on for
						// m_RowInnerTotalList.
						for (uint i = 0; i < m_unRowCount; ++i)
						{
							GetLayerRowLine(Buffer, i);
							cStreamWriter.Write(Buffer);
							Buffer.Length = 0;
							if (form.IsCancel)
							{
								return SCOutputCommon.ERet.ERR_CANCEL;
							}
							form.ProgressValue = (int)i;
						}

						if (m_fShowRowSum && m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR)
						{
							Buffer.Length = 0;
							GetLayerRowTotalBlock(Buffer);
							cStreamWriter.Write(Buffer);
							Buffer.Length = 0;
						}

						form.Style = ProgressBarStyle.Marquee;
						form.ProcessContents = "出力中";
						form.CancelButtonVisible = false;
					}
				}
			}
			finally
			{
				// Runs on every exit path, including exceptions thrown by the builders.
				CImportHelper.hsmCrossDestroyExportView();
			}
			return eRet;
		}

		/// <summary>展開データの結果をクリップボードへ出力する</summary>
		public SCOutputCommon.ERet OutPutToClipBoard()
		{
			// Builds the whole text in one buffer and puts it on the clipboard only at the end, so
			// a cancel leaves the clipboard untouched. Empty data puts ERROR_ZERO_DATA on the
			// clipboard instead. Clipboard.SetText needs an STA thread.
			SCOutputCommon.ERet eRet = SCOutputCommon.ERet.ERR_NONE;

			PrepareCross();

			// データがない場合の対応 明確な処理は未定
			if (m_unRowCount == 0 && m_unColCount == 0)
			{
				Clipboard.SetText(ERROR_ZERO_DATA);
				return SCOutputCommon.ERet.ERR_NOT_EXIST_DATA;
			}

			// Unlike the file export, the buffer is never cleared between blocks, because the
			// clipboard gets everything at once.
			StringBuilder Buffer = new StringBuilder(LINE_LENGTH);

			using (CProgressDialog form = new CProgressDialog())
			{
				form.Visible = ShowProgressDialog;
				form.Show(OwnerForm);

				// Whatever WriteTextTableInformation appends stays in the buffer, whatever its
				// return value.
				WriteTextTableInformation(Buffer, new delGetOptionInfo(GetOptionInfo), IsCrossOption);
				GetColumnItemNameBlock(Buffer);
				if (form.IsCancel)
				{
					return SCOutputCommon.ERet.ERR_CANCEL;
				}

				// 合計の出力位置が最上段の場合
				if (this.m_fShowRowSum && this.m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
				{
					GetRowTotalBlock(Buffer);
				}

				form.Style = ProgressBarStyle.Blocks;
				form.ProgressMaxValue = (int)m_unRowCount;
				form.ProgressMinValue = 0;
				form.ProcessContents = "データ行の出力";
				for (uint i = 0; i < m_unRowCount; ++i)
				{
					GetRowLine(Buffer, i);
					if (form.IsCancel)
					{
						return SCOutputCommon.ERet.ERR_CANCEL;
					}
					form.ProgressValue = (int)i;
				}

				if (m_fShowRowSum && m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR)
				{
					GetRowTotalBlock(Buffer);
				}
				form.Style = ProgressBarStyle.Marquee;
				form.ProcessContents = "出力中";
				form.CancelButtonVisible = false;

				// Only reached when no cancel occurred; this single call replaces the clipboard
				// contents.
				Clipboard.SetText(Buffer.ToString());
			}
			return eRet;
		}

		/// <summary>階層クロスの展開データの結果をクリップボードへ出力する</summary>
		/// <param name="unRowDepth">行の階層数</param>
		/// <param name="unColDepth">列の階層数</param>
		public SCOutputCommon.ERet LayerOutPutToClipBoard(uint unRowDepth, uint unColDepth)
		{
			// Layer clipboard export. It uses the same create and destroy bracket as the layer
			// file export, and the same header-before-rows order.
			SCOutputCommon.ERet eRet = SCOutputCommon.ERet.ERR_NONE;

			try
			{
				CImportHelper.hsmCrossCreateExportView(unRowDepth, unColDepth);
				PrepareLayerCross();

				// データがない場合の対応 明確な処理は未定
				if (m_unRowCount == 0 && m_unColCount == 0)
				{
					Clipboard.SetText(ERROR_ZERO_DATA);
					return SCOutputCommon.ERet.ERR_NOT_EXIST_DATA;
				}

				StringBuilder Buffer = new StringBuilder(LINE_LENGTH);

				using (CProgressDialog form = new CProgressDialog())
				{
					form.Visible = ShowProgressDialog;
					form.Show(OwnerForm);
					WriteTextTableInformation(Buffer, new delGetOptionInfo(GetOptionInfo), IsCrossOption);
					GetLayerColumnItemNameBlock(Buffer, unRowDepth, unColDepth);
					if (form.IsCancel)
					{
						return SCOutputCommon.ERet.ERR_CANCEL;
					}

					// 合計の出力位置が最上段の場合
					if (this.m_fShowRowSum && this.m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
					{
						GetLayerRowTotalBlock(Buffer);
					}

					form.Style = ProgressBarStyle.Blocks;
					form.ProgressMaxValue = (int)m_unRowCount;
					form.ProgressMinValue = 0;
					form.ProcessContents = "データ行の出力";
					for (uint i = 0; i < m_unRowCount; ++i)
					{
						GetLayerRowLine(Buffer, i);
						if (form.IsCancel)
						{
							return SCOutputCommon.ERet.ERR_CANCEL;
						}
						form.ProgressValue = (int)i;
					}

					if (m_fShowRowSum && m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR)
					{
						GetLayerRowTotalBlock(Buffer);
					}
					form.Style = ProgressBarStyle.Marquee;
					form.ProcessContents = "出力中";
					form.CancelButtonVisible = false;

					// The text is placed on the clipboard while the view still exists; the finally
					// block then destroys the view.
					Clipboard.SetText(Buffer.ToString());
				}
			}
			finally
			{
				CImportHelper.hsmCrossDestroyExportView();
			}
			return eRet;
		}

		/// <summary>展開データの結果をHTMLファイルに出力する</summary>
		/// <param name="OutputFilePath">出力ファイルパス</param>
		public SCOutputCommon.ERet OutPutToHTML(string OutputFilePath)
		{
			// HTML export. It writes the page head with either an embedded style block or a CSS
			// link, then the info block, then streams the table. Each builder fills the CTable,
			// and WriteTable writes it out after the totals block and after each row.
			SCOutputCommon.ERet eRet = SCOutputCommon.ERet.ERR_NONE;

			PrepareCross();

			// 出力先ディレクトリが存在しないなら作成
			if (!Directory.Exists(Path.GetDirectoryName(OutputFilePath)))
			{
				Directory.CreateDirectory(Path.GetDirectoryName(OutputFilePath));
			}

			// データがない場合の対応 明確な処理は未定
			if (m_unRowCount == 0 && m_unColCount == 0)
			{
				// Empty data writes a page holding only ERROR_ZERO_DATA; the folder was already
				// created above.
				CHtml Html = new CHtml();
				Html.AddBodyString(ERROR_ZERO_DATA);
				Html.WriteHTML(OutputFilePath);
				return SCOutputCommon.ERet.ERR_NOT_EXIST_DATA;
			}

			using (CProgressDialog form = new CProgressDialog())
			{
				form.Visible = ShowProgressDialog;
				form.Show(OwnerForm);

				using (StreamWriter cStreamWriter = new StreamWriter(OutputFilePath, false, Encoding.GetEncoding(STR_ENCODE_TYPE)))
				{
					// スタイルシートファイルの指定がなければスタイルシートを埋め込む
					CHtml Html = new CHtml();

					// With a CSS file path, CreateCascadingStyleSheetString is not called, so
					// m_HtmlStrongBackColorList keeps whatever an earlier call on this instance
					// left.
					if (string.IsNullOrEmpty(CssFilePath))
					{
						Html.AddHeader(CreateCascadingStyleSheetString());
					}
					else
					{
						Html.CSSLinkPath = CssFilePath;
					}
					Html.SetBodyClassName(CLASS_CROSS);
					Html.StartHTML(cStreamWriter);

					WriteHtmlTableInformation(cStreamWriter, new delGetOptionInfo(GetOptionInfo),
						IsCrossOption);

					CTable Table = new CTable();
					Table.SetClassName(CLASS_CROSS);
					Table.StartTable(cStreamWriter);
					// The header rows are only added to Table here; they reach the file with the
					// next WriteTable call.
					GetColumnItemNameBlock(Table);
					if (form.IsCancel)
					{
						return SCOutputCommon.ERet.ERR_CANCEL;
					}

					// 合計の出力位置が最上段の場合
					if (this.m_fShowRowSum && this.m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
					{
						GetRowTotalBlock(Table);
						Table.WriteTable(cStreamWriter);
					}

					form.Style = ProgressBarStyle.Blocks;
					form.ProgressMaxValue = (int)m_unRowCount;
					form.ProgressMinValue = 0;
					form.ProcessContents = "データ行の出力";
					for (uint i = 0; i < m_unRowCount; ++i)
					{
						GetRowLine(Table, i);
						// Writing after each row keeps the table from holding every row in memory.
						Table.WriteTable(cStreamWriter);
						if (form.IsCancel)
						{
							return SCOutputCommon.ERet.ERR_CANCEL;
						}
						form.ProgressValue = (int)i;
					}

					if (m_fShowRowSum && m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR)
					{
						GetRowTotalBlock(Table);
						Table.WriteTable(cStreamWriter);
					}
					Table.EndTable(cStreamWriter);
					Html.EndHTML(cStreamWriter);
					form.Style = ProgressBarStyle.Marquee;
					form.ProcessContents = "出力中";
					form.CancelButtonVisible = false;
				}
			}
			return eRet;
		}

		/// <summary>集計結果をグラフ化したイメージ画像のパスを伴作成したHTMLにて出力する </summary>
		/// <param name="OutputFilePath">出力先ファイルパス</param>
		/// <param name="strSrc">グラフファイルパス</param>
		public SCOutputCommon.ERet OutPutToHTMLforChart(string OutputFilePath, string strSrc)
		{
			// Writes a page that shows the image at strSrc in place of a table. PrepareCross
			// supplies the counts for the empty-data check. No style block is embedded, only a
			// link when CssFilePath is set. This method does not create the output folder.
			SCOutputCommon.ERet eRet = SCOutputCommon.ERet.ERR_NONE;

			PrepareCross();

			// データがない場合の対応 明確な処理は未定
			if (m_unRowCount == 0 && m_unColCount == 0)
			{
				CHtml Html = new CHtml();
				Html.AddBodyString(ERROR_ZERO_DATA);
				Html.WriteHTML(OutputFilePath);
				return SCOutputCommon.ERet.ERR_NOT_EXIST_DATA;
			}

			using (StreamWriter cStreamWriter = new StreamWriter(OutputFilePath, false, Encoding.GetEncoding(STR_ENCODE_TYPE)))
			{
				CHtml Html = new CHtml();
				if(!string.IsNullOrEmpty(CssFilePath))
				{
					Html.CSSLinkPath = CssFilePath;
				}
				Html.SetBodyClassName(CLASS_CROSS);
				Html.StartHTML(cStreamWriter);
				WriteHtmlTableInformation (cStreamWriter, new delGetOptionInfo (GetOptionInfo),IsCrossOption);

				// The image element gets the same class as the table export, so a shared
				// stylesheet styles both.
				CImage Image = new CImage(strSrc);
				Image.SetClassName(CLASS_CROSS);
				Image.WriteHTML(cStreamWriter);

				Html.EndHTML(cStreamWriter);
			}
			return eRet;
		}

		/// <summary>集計結果のグラフを画像ファイルに出力する</summary>
		/// <param name="OutputFilePath">出力先ファイルパス</param>
		/// <param name="nWidth">画像の幅</param>
		/// <param name="nHeight">画像の高さ</param>
		/// <param name="eImageFormat">画像形式</param>
		public SCOutputCommon.ERet OutPutToChart(string OutputFilePath, int nWidth, int nHeight, ImageFormat eImageFormat)
		{
			// Draws the cross chart with the shared CChartMngrNoWindow instance at the given size
			// and saves it in the given format. It does not call PrepareCross and returns ERR_NONE
			// unless an exception escapes.
			SCOutputCommon.ERet eRet = SCOutputCommon.ERet.ERR_NONE;

			// 出力先ディレクトリが存在しないなら作成
			if (!Directory.Exists(Path.GetDirectoryName(OutputFilePath)))
			{
				Directory.CreateDirectory(Path.GetDirectoryName(OutputFilePath));
			}

			// The size is set on the shared instance before drawing, so the image uses nWidth and
			// nHeight.
			CChartMngrNoWindow ChartMngr = CChartMngrNoWindow.GetInstance(true);

			// サイズの設定
			ChartMngr.SetCrossChartSize(nWidth,nHeight);

			ChartMngr.DrawCrossChart();
			ChartMngr.SaveCrossChartImageTo(OutputFilePath, eImageFormat);
			return eRet;
		}


		/// <summary>展開データの結果をExcelファイルにに出力する</summary>
		/// <param name="OutputFilePath">出力ファイルパス</param>
		public SCOutputCommon.ERet OutPutToExcel(string OutputFilePath) {
			// Passes the prepared settings and the progress dialog to CExcelProc.ExportExcel.
			// After a successful or empty export, and when not exporting into a book, the password
			// is set. A failure at either step yields ERR_OUTPUT and copies CExcelProc's message
			// into ErrorMessage.
			SCOutputCommon.ERet eRet = SCOutputCommon.ERet.ERR_NONE;

			PrepareCross();

			// 出力先ディレクトリが存在しないなら作成
			if (!Directory.Exists(Path.GetDirectoryName(OutputFilePath))) {
				Directory.CreateDirectory(Path.GetDirectoryName(OutputFilePath));
			}

			CExcelProc Pl0 = new CExcelProc();
			// Must follow PrepareCross, because the settings copy the prepared fields.
			CExcelProc.CCrossSetting Pl = GetCrossSettingInstance(OutputFilePath);

			using (CProgressDialog form = new CProgressDialog()) {

				// 進捗ダイアログ設定
				form.Visible = ShowProgressDialog;
				form.Show(OwnerForm);

                // 出力処理を行う
                eRet = Pl0.ExportExcel(Pl, form);
                // Any other error code, such as a cancel, is returned as it is, without a message
                // and without setting the password.
                if (SCOutputCommon.ERet.ERR_OUTPUT == eRet)
                {
                    ErrorMessage = Pl0.ErrorMessage;
                }
                else if ((SCOutputCommon.ERet.ERR_NONE == eRet || SCOutputCommon.ERet.ERR_NOT_EXIST_DATA == eRet)
                    && !Pl.IsExportBook && Pl0.SetPassword(Pl.ExecuteMode, Pl.PathOutput, Pl.Password) == false)
                {
                    eRet = SCOutputCommon.ERet.ERR_OUTPUT;
                    ErrorMessage = Pl0.ErrorMessage;
                }

            }
			return eRet;
		}

		/// <summary>階層クロスの展開データの結果をExcelファイルにに出力する</summary>
		/// <param name="OutputFilePath">出力ファイルパス</param>
		/// <param name="unRowDepth">行の階層数</param>
		/// <param name="unColDepth">列の階層数</param>
		public SCOutputCommon.ERet LayerOutPutToExcel(string OutputFilePath, uint unRowDepth, uint unColDepth)
		{
			// Layer export through CExcelProc.LayerExportExcel, inside the same create and destroy
			// bracket as the other layer exports. Password handling and error handling match
			// OutPutToExcel.
			SCOutputCommon.ERet eRet = SCOutputCommon.ERet.ERR_NONE;

			try
			{
				CImportHelper.hsmCrossCreateExportView(unRowDepth, unColDepth);

				PrepareLayerCross();

				// 出力先ディレクトリが存在しないなら作成
				if (!Directory.Exists(Path.GetDirectoryName(OutputFilePath)))
				{
					Directory.CreateDirectory(Path.GetDirectoryName(OutputFilePath));
				}

				CExcelProc Pl0 = new CExcelProc();
				CExcelProc.CCrossSetting Pl = GetCrossSettingInstance(OutputFilePath);

				using (CProgressDialog form = new CProgressDialog())
				{

					// 進捗ダイアログ設定
					form.Visible = ShowProgressDialog;
					form.Show(OwnerForm);

					// 出力処理を行う
					eRet = Pl0.LayerExportExcel(Pl, unRowDepth, unColDepth, form);
					// The view stays open until LayerExportExcel returns, because the settings
					// were built from it and the export receives the depths directly.
					if (SCOutputCommon.ERet.ERR_OUTPUT == eRet)
					{
						ErrorMessage = Pl0.ErrorMessage;
					}
					else if ((SCOutputCommon.ERet.ERR_NONE == eRet || SCOutputCommon.ERet.ERR_NOT_EXIST_DATA == eRet)
						&& !Pl.IsExportBook && Pl0.SetPassword(Pl.ExecuteMode, Pl.PathOutput, Pl.Password) == false)
					{
						eRet = SCOutputCommon.ERet.ERR_OUTPUT;
						ErrorMessage = Pl0.ErrorMessage;
					}

				}
			}
			finally
			{
				CImportHelper.hsmCrossDestroyExportView();
			}
			return eRet;
		}


		/// <summary>Excelファイルにパスワードを設定する</summary>
		/// <param name="eExecuteMode">EDIT or VIEW</param>
		/// <param name="strPath">出力先ファイルパス + ファイル名</param>
		/// <param name="strPassword">Excelパスワード</param>
		public static bool SetPasswordToExcel(SCOutputCommon.EExecuteMode eExecuteMode, string strPath, string strPassword)
		{
			// Static helper that creates a fresh CExcelProc for each call and returns
			// SetPassword's result as it is.
			CExcelProc Pl0 = new CExcelProc();
			return Pl0.SetPassword(eExecuteMode, strPath, strPassword);
		}
		#endregion
	}
}
