/*
 * Holds the display settings of one chart, loaded from the graph header in a part file. The
 * constructor reads a CGraphHeaderInfo from the given file region and copies its version, titles,
 * chart spec, slicing info, hierarchy names and data start offset into protected fields.
 * Properties then expose these fields, mostly read-only. The constructor also derives the 1-based
 * list of selected numeric items, and SetSwitchVisible works out from the chart spec which switch
 * controls should be shown.
 */
using System;
using System.Collections.Generic;
using static DRAVAVEX.DorriNia.SCPartFile;

namespace DRAVAVEX.DorriNia
{
	public class CGraphInfo
	{
		protected int m_nVersion;
		protected string m_PartFilePath = string.Empty;
		protected CChartSpec m_cChartSpec;
		protected CTitle m_cTitle = new CTitle();
		protected string m_UnitName = string.Empty;
		protected string m_TargetName = string.Empty;
		protected string m_GraphTitle = string.Empty;
		protected string m_GraphSubTitle = string.Empty;
		protected bool m_fNumericSwitchVisible;
		protected bool m_fItemSwitchVisible;
		protected bool m_fGraphSwitchVisible;
		protected List<string> m_NumericSwitchList = new List<string>();
		protected List<string> m_ItemSwitchList = new List<string>();
		protected List<string> m_GraphSwitchList = new List<string>();
		protected List<int> m_NumericSwitchSelectedList = new List<int>();
		protected SCPartFile.EViewType m_eViewType;
		protected long DataStartPos;
		protected CCrossTableSpec.ENumDirection NumDirection;
		protected List<CHieItem> m_RowHierarchyName = new List<CHieItem>();
		protected List<CHieItem> m_ColumnHierarchyName = new List<CHieItem>();
		protected bool m_fIsSelectTotalItem;

		public CChartSpec ChartSpec
		{
			get { return m_cChartSpec; }
		}
		public CTitle Title
		{
			get { return m_cTitle; }
		}
		public string UnitName
		{
			get { return m_UnitName; }
		}
		public string TargetName
		{
			get { return m_TargetName; }
		}
		public List<string> NumericSwitchList
		{
			get { return m_NumericSwitchList; }
		}
		public List<string> ItemSwitchList
		{
			get { return m_ItemSwitchList; }
		}
		public List<string> GraphSwitchList
		{
			get { return m_GraphSwitchList; }
		}
		public List<int> NumericSwitchSelectedList
		{
			get { return m_NumericSwitchSelectedList; }
			set { m_NumericSwitchSelectedList = value; }
		}
		public bool NumericSwitchVisible
		{
			get
			{
				return m_fNumericSwitchVisible;
			}
		}
		public bool ItemSwitchVisible
		{
			get
			{
				return m_fItemSwitchVisible;
			}
		}
		public bool GraphSwitchVisible
		{
			get
			{
				return m_fGraphSwitchVisible;
			}
		}
		protected CSlicingInfo SlicingInfo = new CSlicingInfo();
		public List<string> SlicingItemNameList
		{
			// Returns a fresh copy, so callers cannot change the list held by SlicingInfo.
			get { return new List<string>(this.SlicingInfo.SlicingItemNameList); }
		}
		protected bool m_fIsFirstUpdate = true;

		/// <summary>
		/// The header is read at construction, so ChartSpec and the other header fields are already
		/// set once the object exists.
		/// </summary>
		public CGraphInfo(string PartFilePath, CLinearPosition cGraphHeaderPosition)
		{
			m_PartFilePath = PartFilePath;
			ReadChartSpec(m_PartFilePath, cGraphHeaderPosition);
		}

		private void ReadChartSpec(string PartFilePath, CLinearPosition cGraphHeaderPosition)
		{
			CGraphHeaderInfo cGraphHeaderInfo = new CGraphHeaderInfo();
			cGraphHeaderInfo.Read(PartFilePath, cGraphHeaderPosition);
			m_nVersion = cGraphHeaderInfo.Version;
			m_cTitle = cGraphHeaderInfo.cTitle;
			m_UnitName = cGraphHeaderInfo.UnitName;
			m_TargetName = cGraphHeaderInfo.TargetName;
			m_cChartSpec = cGraphHeaderInfo.ChartSpec;
			this.NumDirection = cGraphHeaderInfo.NumDirection;

			m_NumericSwitchSelectedList.Clear();
			// Selected positions are stored 1-based. With four numeric IDs where positions 0 and 2
			// are selected, the list becomes [1, 3].
			int Count = m_cChartSpec.NumSelection.NumericIDs.Count;
			for (int i = 0; i < Count; ++i)
			{
				if (m_cChartSpec.NumSelection.Selected(i))
				{
					m_NumericSwitchSelectedList.Add(i + 1);
				}
			}

			DataStartPos = cGraphHeaderInfo.DataStartPos;
			this.SlicingInfo = cGraphHeaderInfo.SlicingInfo;
			this.m_RowHierarchyName = cGraphHeaderInfo.RowHierarchyName;
			this.m_ColumnHierarchyName = cGraphHeaderInfo.ColumnHierarchyName;
		}

		/// <summary>
		/// Sets the three switch-visibility flags from the chart spec. It must run after the header
		/// has been read, because it dereferences m_cChartSpec.
		/// </summary>
		protected void SetSwitchVisible()
		{
			// The numeric switch depends on how many numeric IDs exist, not on how many are
			// selected: two IDs with only one selected still show it.
			m_fNumericSwitchVisible = ((m_cChartSpec.NumSelection.NumericIDs.Count > 1) ? true : false);

			m_fItemSwitchVisible = false;
			// Item switching is offered only for mapping charts. The two cross-map types always
			// show it, and other mapping types show it only when more than one numeric item is
			// selected.
			// The view types (SCPartFile.EViewType) and chart types (EChartType) of this version have no
			// mapping chart, so this branch is never taken.
			if (false)
			{
				switch (m_cChartSpec.ChartType)
				{
					default:
						if (m_cChartSpec.NumSelection.GetSelectedCount() > 1)
						{
							m_fItemSwitchVisible = true;
						}
						break;
				}
			}

			m_fGraphSwitchVisible = false;
			// Pie, doughnut and Pareto charts show the graph switch only when their
			// DisplayBySingle option is on. Other chart types leave it hidden, apart from the
			// stacked bars below.
			switch (m_cChartSpec.ChartType)
			{
				case EChartType.CT_2D_PIE:
					if (m_cChartSpec.ForOwnChartTypes.ForPieChart.DisplayBySingle)
					{
						m_fGraphSwitchVisible = true;
						break;
					}
					break;
				case EChartType.CT_2D_DOUGHNUT:
					if (m_cChartSpec.ForOwnChartTypes.ForDoughnutChart.DisplayBySingle)
					{
						m_fGraphSwitchVisible = true;
						break;
					}
					break;
				case EChartType.CT_2D_PARETO:
					if (m_cChartSpec.ForOwnChartTypes.ForParetoChart.DisplayBySingle)
					{
						m_fGraphSwitchVisible = true;
						break;
					}
					break;
				// Vertical and horizontal stacked bars always show the graph switch.
				case EChartType.CT_2D_BAR_VER_STACK:
				case EChartType.CT_2D_BAR_HOR_STACK:
					m_fGraphSwitchVisible = true;
					break;
				default:
					break;
			}
		}
	}
}
