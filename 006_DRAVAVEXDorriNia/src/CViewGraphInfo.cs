/*
 * Holds the browsing state of a cross-tab chart read from a part file and turns it into chart
 * settings. The row and column drill paths (up to eight item IDs each, plus a current depth) and
 * the chosen slicing position decide what Update reads. SCPartFile.ReadViewData calls back into
 * ReadViewData, which fills the item name and ID lists and the chart data. UpdateChartSpec then
 * maps the 1-based item and graph switch selections onto m_cChartSpec, remembering them per pair
 * of drill depths.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;


namespace DRAVAVEX.DorriNia
{
	public class CViewGraphInfo : CGraphInfo
	{
		public CChartCrossDataASP ChartCrossDataASP
		{
			get { return m_cChartCrossDataASP; }
		}

		/// <summary>
		/// Builds a new list of names from the inherited hierarchy items on each call, so editing
		/// the result leaves the hierarchy unchanged.
		/// </summary>
		public List<string> RowHierarchyName
		{
			get
			{
				List<string> RowHierarchyList = new List<string>();
				foreach (CHieItem Item in m_RowHierarchyName)
				{
					RowHierarchyList.Add(Item.Name);
				}

				return RowHierarchyList;
			}
		}
		public List<string> ColumnHierarchyName
		{
			get
			{
				List<string> ColumnHierarchyList = new List<string>();
				foreach (CHieItem Item in m_ColumnHierarchyName)
				{
					ColumnHierarchyList.Add(Item.Name);
				}

				return ColumnHierarchyList;
			}
		}

		public int SlicingItemIndex
		{
			get { return m_nSlicingIndex; }
		}

		public List<string> RowItemName
		{
			get { return m_RowItemName; }
		}
		public List<string> ColumnItemName
		{
			get { return m_ColumnItemName; }
		}

		public List<uint> RowItemID
		{
			get { return m_RowItemID; }
		}
		public List<uint> ColumnItemID
		{
			get { return m_ColumnItemID; }
		}

		/// <summary>
		/// A 1-based index into the item switch list, whose last entry is the total. Setting it
		/// records the matching item ID in the selection cell for the current depths and in
		/// m_cPreSelectedID. Setting it one past the last ID marks the total instead.
		/// </summary>
		public int ItemSwitchSelected
		{
			get { return m_nItemSwitchSelected; }
			set
			{
				if (value < 1)
					return;

				m_nItemSwitchSelected = value;
				m_fIsSelectTotalItem = false;
				// CSelectedID is a class, so this is the array cell itself, and the ref writes
				// below update the array entry.
				CSelectedID SelectedID = m_HierarchySelectArray[m_nRowHierarchyIndex, m_nColumnHierarchyIndex];
				// Items run along rows when numbers are laid out by row and the chart is not
				// switched, or by column and it is switched; the same test recurs throughout this
				// class.
				if ((((NumDirection == CCrossTableSpec.ENumDirection.ND_ROW) && (!m_cChartSpec.RowColSwitched))
					|| ((NumDirection == CCrossTableSpec.ENumDirection.ND_COL) && (m_cChartSpec.RowColSwitched))))
				{
					SetHierarchySelectID(ref SelectedID.ItemID, m_RowItemID, value - 1, true);
				}
				else
				{
					SetHierarchySelectID(ref SelectedID.ItemID, m_ColumnItemID, value - 1, true);
				}
				// An out-of-range index leaves the cell's ID as it was; a zero ID is never copied
				// to m_cPreSelectedID.
				if (0 < SelectedID.ItemID)
				{
					m_cPreSelectedID.ItemID = SelectedID.ItemID;
				}
			}
		}
		/// <summary>
		/// Works like ItemSwitchSelected for the graph switch, which uses the other axis's IDs and
		/// has no total entry.
		/// </summary>
		public int GraphSwitchSelected
		{
			get { return m_nGraphSwitchSelected; }
			set
			{
				if (value < 1)
					return;

				m_nGraphSwitchSelected = value;
				CSelectedID SelectedID = m_HierarchySelectArray[m_nRowHierarchyIndex, m_nColumnHierarchyIndex];
				if ((((NumDirection == CCrossTableSpec.ENumDirection.ND_ROW) && (!m_cChartSpec.RowColSwitched))
					|| ((NumDirection == CCrossTableSpec.ENumDirection.ND_COL) && (m_cChartSpec.RowColSwitched))))
				{
					SetHierarchySelectID(ref SelectedID.GraphID, m_ColumnItemID, value - 1, false);
				}
				else
				{
					SetHierarchySelectID(ref SelectedID.GraphID, m_RowItemID, value - 1, false);
				}
				if (0 < SelectedID.GraphID)
				{
					m_cPreSelectedID.GraphID = SelectedID.GraphID;
				}
			}
		}

		/// <summary>
		/// Stores IDList[nValue] when nValue is in range. With fTotalFlag, nValue equal to the list
		/// count is the total entry and sets m_fIsSelectTotalItem; larger values change nothing.
		/// Example: with three IDs, nValue 3 selects the total.
		/// </summary>
		protected void SetHierarchySelectID(ref uint unSelectID, List<uint> IDList, int nValue, bool fTotalFlag)
		{
			if (nValue < IDList.Count)
			{
				unSelectID = IDList[nValue];
			}
			else
			{
				if (fTotalFlag && nValue == IDList.Count)
				{
					m_fIsSelectTotalItem = true;
				}
			}
		}

		private List<CNumDataItem> m_NumericItemName = new List<CNumDataItem>();
		private List<string> m_RowItemName = new List<string>();
		private List<uint> m_RowItemID = new List<uint>();
		private List<string> m_ColumnItemName = new List<string>();
		private List<uint> m_ColumnItemID = new List<uint>();

		private CChartCrossDataASP m_cChartCrossDataASP = new CChartCrossDataASP();
		/// <summary>
		/// The item ID chosen at each drilled level, 0 where no level is set; Update passes both
		/// arrays to SCPartFile.ReadViewData.
		/// </summary>
		private int[] m_RowHierarchy = new int[8];
		private int[] m_ColumnHierarchy = new int[8];

		/// <summary>
		/// Current drill depths, 0 at the top; they also index the hierarchy name lists and the
		/// selection array.
		/// </summary>
		private int m_nRowHierarchyIndex = 0;
		private int m_nColumnHierarchyIndex = 0;

		/// <summary>
		/// 現在の切片位置を表す添え字
		/// </summary>
		private int m_nSlicingIndex = 0;

		/// <summary>
		/// Depths seen by the last UpdateChartSpec; when a depth is unchanged, the remembered ID is
		/// restored on that axis.
		/// </summary>
		private int m_nPreRowHierarchyIndex = 0;
		private int m_nPreColumnHierarchyIndex = 0;
		private CSelectedID m_cPreSelectedID = new CSelectedID();

		private class CSelectedID
		{
			public uint ItemID;
			public uint GraphID;

			public CSelectedID()
			{
				Init();
			}

			public void Init()
			{
				ItemID = 0;
				GraphID = 0;
			}
		}
		/// <summary>
		/// Remembered item and graph IDs, indexed by [row depth, column depth].
		/// </summary>
		private CSelectedID[,] m_HierarchySelectArray = new CSelectedID[8, 8];

		private int m_nItemSwitchSelected = 0;
		private int m_nGraphSwitchSelected = 0;

		/// <summary>
		/// ChangeSlicingItem(0) resets both drill paths and all selections when at least one
		/// slicing position exists; no view data is read until Update.
		/// </summary>
		public CViewGraphInfo(string PartFilePath, CLinearPosition cGraphPosition)
			: base(PartFilePath, cGraphPosition)
		{
			m_eViewType = SCPartFile.EViewType.CROSS;
			HierarchySelectArrayInit();
			ChangeSlicingItem(0);
		}

		public void HierarchySelectArrayInit()
		{
			for (int i = 0; i < 8; i++)
			{
				for (int j = 0; j < 8; j++)
				{
					m_HierarchySelectArray[i, j] = new CSelectedID();
				}
			}
		}


		private bool SetHierarchy(int[] TargetRowHierarchy, int[] TargetColumnHierarchy)
		{
			for (int i = 0; i < 8; i++)
			{
				m_RowHierarchy[i] = TargetRowHierarchy[i];
				m_ColumnHierarchy[i] = TargetColumnHierarchy[i];
			}

			return true;
		}

		/// <summary>
		/// Callback for SCPartFile.ReadViewData. Names and IDs are filled in parallel, so index k
		/// of a name list and of its ID list describe the same item. It then derives the initial
		/// switch selections from the IDs stored in m_cChartSpec.
		/// </summary>
		private bool ReadViewData(CLinearPosition cLinearPosition)
		{
			CViewGraphData cViewGraphData = new CViewGraphData();
			cViewGraphData.Read(m_PartFilePath, cLinearPosition);

			m_cChartCrossDataASP.RowDataList = cViewGraphData.RowItemName;
			m_RowItemName.Clear();
			m_RowItemID.Clear();
			foreach (CDataUnit Data in cViewGraphData.RowItemName)
			{
				m_RowItemName.Add(Data.Name);
				m_RowItemID.Add(Data.Id);
			}

			m_cChartCrossDataASP.ColDataList = cViewGraphData.ColumnItemName;
			m_ColumnItemName.Clear();
			m_ColumnItemID.Clear();
			foreach (CDataUnit Data in cViewGraphData.ColumnItemName)
			{
				m_ColumnItemName.Add(Data.Name);
				m_ColumnItemID.Add(Data.Id);
			}

			m_NumericItemName = cViewGraphData.NumericDataItem;
			m_cChartCrossDataASP.NumSumItems = new List<string>();
			foreach (CNumDataItem Data in cViewGraphData.NumericDataItem)
			{
				m_cChartCrossDataASP.NumSumItems.Add(Data.Name);
			}

			m_cChartCrossDataASP.SumValues = cViewGraphData.NumericValue;
			m_cChartCrossDataASP.RowTotalValues = cViewGraphData.RowTotalValue;
			m_cChartCrossDataASP.ColTotalValues = cViewGraphData.ColumnTotalValue;
			m_cChartCrossDataASP.SumStringValues = cViewGraphData.NumericStringValue;
			m_cChartCrossDataASP.RowTotalStringValues = cViewGraphData.RowTotalStringValue;
			m_cChartCrossDataASP.ColTotalStringValues = cViewGraphData.ColumnTotalStringValue;
			m_cChartCrossDataASP.RankingsForAll = cViewGraphData.RankingsForAll;

			// Each depth must stay below the count of hierarchy names, since it indexes that list
			// to pick the axis label.
			m_cChartCrossDataASP.RowDataItemName = RowHierarchyName[m_nRowHierarchyIndex];
			m_cChartCrossDataASP.ColDataItemName = ColumnHierarchyName[m_nColumnHierarchyIndex];
			m_GraphTitle = cViewGraphData.MainTitle;
			m_TargetName = cViewGraphData.TargetData;

			m_cChartCrossDataASP.NumDirection = NumDirection;
			m_NumericSwitchList = new List<string>(m_cChartCrossDataASP.NumSumItems);

			if ((((NumDirection == CCrossTableSpec.ENumDirection.ND_ROW) && (!m_cChartSpec.RowColSwitched))
				|| ((NumDirection == CCrossTableSpec.ENumDirection.ND_COL) && (m_cChartSpec.RowColSwitched))))
			{
				m_ItemSwitchList = new List<string>(m_RowItemName);
				// An ItemSelectionID of uint.MaxValue means the total. Count + 1 is the total's
				// 1-based position once its entry is appended below; for example, four items give
				// 5.
				if (uint.MaxValue == m_cChartSpec.ItemSelectionID)
				{
					m_nItemSwitchSelected = m_ItemSwitchList.Count + 1;
				}
				else
				{
					m_nItemSwitchSelected = m_RowItemID.IndexOf(m_cChartSpec.ItemSelectionID) + 1;
				}
			}
			else
			{
				m_ItemSwitchList = new List<string>(m_ColumnItemName);
				if (uint.MaxValue == m_cChartSpec.ItemSelectionID)
				{
					m_nItemSwitchSelected = m_ItemSwitchList.Count + 1;
				}
				else
				{
					m_nItemSwitchSelected = m_ColumnItemID.IndexOf(m_cChartSpec.ItemSelectionID) + 1;
				}
			}
			// Appended after the item names, so the total is always the last switch entry.
			m_ItemSwitchList.Add("合計");

			if ((((NumDirection == CCrossTableSpec.ENumDirection.ND_ROW) && (!m_cChartSpec.RowColSwitched))
				|| ((NumDirection == CCrossTableSpec.ENumDirection.ND_COL) && (m_cChartSpec.RowColSwitched))))
			{
				m_GraphSwitchList = new List<string>(m_ColumnItemName);
				// An ID not found gives IndexOf -1, so the graph selection becomes 0.
				m_nGraphSwitchSelected = m_ColumnItemID.IndexOf(m_cChartSpec.ChartSwitchSelectionID) + 1;
			}
			else
			{
				m_GraphSwitchList = new List<string>(m_RowItemName);
				m_nGraphSwitchSelected = m_RowItemID.IndexOf(m_cChartSpec.ChartSwitchSelectionID) + 1;
			}

			return true;
		}

		/// <summary>
		/// Pushes the current selections into m_cChartSpec and rebuilds its titles; returns false
		/// only when there is no chart spec. The first update uses the values from ReadViewData;
		/// later ones restore the remembered IDs.
		/// </summary>
		private bool UpdateChartSpec()
		{
			bool fRet = false;
			if (m_cChartSpec != null)
			{
				// -1 stands for an unlimited row or column count when building the cross table.
				int nMaxDataCountX = m_cChartSpec.MaxDataCountCrossRow.IsUnlimited ? -1 : m_cChartSpec.MaxDataCountCrossRow.MaxCount;
				int nMaxDataCountY = m_cChartSpec.MaxDataCountCrossColumn.IsUnlimited ? -1 : m_cChartSpec.MaxDataCountCrossColumn.MaxCount;

				CCrossTableBuilderASP cBuilder = new CCrossTableBuilderASP();
				CCrossTableContents crossTableDataASP = new CCrossTableContents(cBuilder.CreateCrossTable(ChartCrossDataASP, nMaxDataCountX, nMaxDataCountY));
				crossTableDataASP.CrossSpec.NumDirection = NumDirection;

				CDataUnitInfo unitInfo = new CDataUnitInfo(m_RowHierarchyName[m_nRowHierarchyIndex].ItemId, m_cChartCrossDataASP.RowDataList, m_ColumnHierarchyName[m_nColumnHierarchyIndex].ItemId, m_cChartCrossDataASP.ColDataList, m_NumericItemName, default(ESumTableType));
				m_cChartSpec.SetRowColumnItemIDList(unitInfo);

				m_cChartSpec.NumSelection.AdjustSelected(m_NumericItemName);
				m_cChartSpec.NumSelection.ClearSelection();
				foreach (int nSelected in m_NumericSwitchSelectedList)
				{
					m_cChartSpec.NumSelection.SetSelected(nSelected - 1, true);
				}

				CSelectedID SelectedID = m_HierarchySelectArray[m_nRowHierarchyIndex, m_nColumnHierarchyIndex];
				if (m_fIsFirstUpdate)
				{
					// Example: three row items make a four-entry switch list, so a selection of 4
					// is the total and maps to ItemSelection -1.
					if (ItemSwitchSelected == m_ItemSwitchList.Count)
					{
						m_cChartSpec.ItemSelection = -1;
						m_fIsSelectTotalItem = true;
					}
					else if (0 < ItemSwitchSelected)
					{
						m_cChartSpec.ItemSelection = ItemSwitchSelected - 1;
					}
					else
					{
						m_cChartSpec.ItemSelection = 0;
					}
				}
				else
				{
					// Assigning through the property re-runs its setter, which clears and then
					// sets the total flag again because the value is one past the last ID.
					if (m_fIsSelectTotalItem)
					{
						ItemSwitchSelected = m_ItemSwitchList.Count;
						m_cChartSpec.ItemSelection = -1;
					}
					else
					{
						int selectedValue;
						if ((((NumDirection == CCrossTableSpec.ENumDirection.ND_ROW) && (!m_cChartSpec.RowColSwitched))
							|| ((NumDirection == CCrossTableSpec.ENumDirection.ND_COL) && (m_cChartSpec.RowColSwitched))))
						{
							// The remembered ID is restored only when the depth on the item axis
							// is unchanged; otherwise the cell for the new depths supplies it. An
							// ID missing from the new list falls back to the first item.
							if (m_nPreRowHierarchyIndex == m_nRowHierarchyIndex)
							{
								SelectedID.ItemID = m_cPreSelectedID.ItemID;
							}
							selectedValue = m_RowItemID.IndexOf(SelectedID.ItemID);
						}
						else
						{
							if (m_nPreColumnHierarchyIndex == m_nColumnHierarchyIndex)
							{
								SelectedID.ItemID = m_cPreSelectedID.ItemID;
							}
							selectedValue = m_ColumnItemID.IndexOf(SelectedID.ItemID);
						}
						if (-1 == selectedValue)
						{
							selectedValue = 0;
						}
						ItemSwitchSelected = selectedValue + 1;
						m_cChartSpec.ItemSelection = selectedValue;
					}
				}

				if (m_fIsFirstUpdate)
				{
					if (0 < GraphSwitchSelected)
					{
						m_cChartSpec.ChartSwitchSelection = GraphSwitchSelected - 1;
					}
					else
					{
						m_cChartSpec.ChartSwitchSelection = 0;
					}
				}
				else
				{
					int nSelectedValue;
					if ((((NumDirection == CCrossTableSpec.ENumDirection.ND_ROW) && (!m_cChartSpec.RowColSwitched))
						|| ((NumDirection == CCrossTableSpec.ENumDirection.ND_COL) && (m_cChartSpec.RowColSwitched))))
					{
						if (m_nPreColumnHierarchyIndex == m_nColumnHierarchyIndex)
						{
							SelectedID.GraphID = m_cPreSelectedID.GraphID;
						}
						nSelectedValue = m_ColumnItemID.IndexOf(SelectedID.GraphID);
					}
					else
					{
						if (m_nPreRowHierarchyIndex == m_nRowHierarchyIndex)
						{
							SelectedID.GraphID = m_cPreSelectedID.GraphID;
						}
						nSelectedValue = m_RowItemID.IndexOf(SelectedID.GraphID);
					}
					if (-1 == nSelectedValue)
					{
						nSelectedValue = 0;
					}
					m_cChartSpec.ChartSwitchSelection = nSelectedValue;
					GraphSwitchSelected = nSelectedValue + 1;
				}
				m_fIsFirstUpdate = false;

				m_nPreRowHierarchyIndex = m_nRowHierarchyIndex;
				m_nPreColumnHierarchyIndex = m_nColumnHierarchyIndex;

				// Both branches compute the same values. Cells whose row and column depths both
				// exceed the current ones are cleared; for example, at row depth 1 and column
				// depth 0, cells [2..7, 1..7] reset.
				int nRowInitValue = 0;
				int nColumnInitValue = 0;
				if ((((NumDirection == CCrossTableSpec.ENumDirection.ND_ROW) && (!m_cChartSpec.RowColSwitched))
					|| ((NumDirection == CCrossTableSpec.ENumDirection.ND_COL) && (m_cChartSpec.RowColSwitched))))
				{
					nRowInitValue = m_nRowHierarchyIndex + 1;
					nColumnInitValue = m_nColumnHierarchyIndex + 1;
				}
				else
				{
					nColumnInitValue = m_nColumnHierarchyIndex + 1;
					nRowInitValue = m_nRowHierarchyIndex + 1;
				}
				for (int i = nRowInitValue; i < 8; i++)
				{
					for (int j = nColumnInitValue; j < 8; j++)
					{
						m_HierarchySelectArray[i, j].Init();
					}
				}

				m_cChartSpec.Maintitle.AutoTitle = m_GraphTitle;
				m_cChartSpec.Subtitle.AutoTitle = SCSpecElement.GetCrossSubTitle(crossTableDataASP, m_cChartSpec);

				SetSwitchVisible();

				fRet = true;
			}


			return fRet;
		}

		/// <summary>
		/// Records the nIndex-th (1-based) item ID at the current depth and moves one level down.
		/// The depth must be 0 to 6 and nIndex 1 to ItemID.Count; otherwise nothing changes and
		/// false is returned. The new path takes effect on the next Update.
		/// </summary>
		private bool DrillDown(int nIndex, List<uint> ItemID, ref int[] TargetHierarchy, ref int nHierarchyIndex)
		{
			if ((nHierarchyIndex < 0) || (7 < (nHierarchyIndex + 1)) || (nIndex < 1))
			{
				return false;
			}
			if (ItemID.Count < nIndex)
			{
				return false;
			}

			TargetHierarchy[nHierarchyIndex] = (int)ItemID[nIndex - 1];
			nHierarchyIndex++;
			return true;
		}
		/// <summary>
		/// Clears the ID at the deepest set level and moves up one level, failing at depth 0.
		/// Example: at depth 2, entry 1 is cleared and the depth becomes 1.
		/// </summary>
		private bool DrillUp(ref int[] TargetHierarchy, ref int nHierarchyIndex)
		{
			if ((nHierarchyIndex < 1) || (8 < nHierarchyIndex))
			{
				return false;
			}

			TargetHierarchy[nHierarchyIndex - 1] = 0;
			nHierarchyIndex--;
			return true;
		}

		/// <summary>
		/// Takes an index below the count of slicing positions and returns to the top of both
		/// hierarchies; otherwise it returns false and keeps the current state.
		/// </summary>
		public bool ChangeSlicingItem(int nSlicingItemIndex)
		{
			bool fRet = false;
			if (nSlicingItemIndex < SlicingInfo.SlicingPositionList.Count)
			{
				m_nSlicingIndex = nSlicingItemIndex;
				fRet = SetTopHierarchy();
			}

			return fRet;
		}
		public bool RowDrillDown(int nIndex)
		{
			return DrillDown(nIndex, m_RowItemID, ref m_RowHierarchy, ref m_nRowHierarchyIndex);
		}
		public bool ColumnDrillDown(int nIndex)
		{
			return DrillDown(nIndex, m_ColumnItemID, ref m_ColumnHierarchy, ref m_nColumnHierarchyIndex);
		}
		public bool RowDrillUp()
		{
			return DrillUp(ref m_RowHierarchy, ref m_nRowHierarchyIndex);
		}
		public bool ColumnDrillUp()
		{
			return DrillUp(ref m_ColumnHierarchy, ref m_nColumnHierarchyIndex);
		}
		/// <summary>
		/// Zeroes both drill paths, returns both depths to 0 and forgets all remembered selections.
		/// </summary>
		public bool SetTopHierarchy()
		{
			bool fRet = SetHierarchy(new int[8], new int[8]);
			if (fRet)
			{
				m_nRowHierarchyIndex = 0;
				m_nColumnHierarchyIndex = 0;
				HierarchySelectArrayInit();
			}

			return fRet;
		}
		/// <summary>
		/// Reads the data for the current slicing position and drill paths, then refreshes the
		/// chart spec; returns false if either step fails.
		/// </summary>
		public bool Update()
		{
			bool fRet = false;
			// Slicing positions are stored relative to DataStartPos, so the offset is added before
			// reading.
			CLinearPosition cLinearPostion = (CLinearPosition)(SlicingInfo.SlicingPositionList[m_nSlicingIndex]).Clone();
			cLinearPostion.StartPosition += DataStartPos;
			if (SCPartFile.ReadViewData(m_PartFilePath, cLinearPostion, m_RowHierarchy, m_ColumnHierarchy, DataStartPos, ReadViewData))
			{
				fRet = UpdateChartSpec();
			}

			return fRet;
		}
	}
}
