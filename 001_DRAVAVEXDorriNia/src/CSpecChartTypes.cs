/*
 * Holds the per-chart-type settings for a chart built on the Infragistics UltraChart control, as
 * plain serializable objects. CSpecForOwnChartTypes owns one settings object for each chart kind,
 * and each nested spec owns its own fields or arrays. Every class here has a parameterless
 * constructor that sets defaults and a copy constructor that copies the source field by field.
 * Clone simply calls that copy constructor, so copies are deep through the nested spec objects and
 * arrays. Only CSpecForBarLineChart has logic beyond storage: it maps between slot indices,
 * selection positions and bar or line order. CSpecFor3DRotationOnlyChart pushes its stored
 * rotation onto a chart.
 */
using System;
using Infragistics.UltraChart.Shared.Styles;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// タイプ別特有仕様
	/// </summary>
	[Serializable]
	public class CSpecForOwnChartTypes : System.ICloneable
	{
		/// <summary>
		/// One spec object per chart kind. The ten 3D variants share the type
		/// CSpecFor3DRotationOnlyChart but are separate instances, so each 3D chart kind keeps its
		/// own rotation angles.
		/// </summary>
		private CSpecForLineChart				m_lineChart;
		private CSpecForBarLineChart			m_barLineChart;
		private CSpecForPieChart				m_pieChart;
		private CSpecForDoughnutChart			m_doughnutChart;
		private CSpecForRadarChart				m_radarChart;
		private CSpecForParetoChart				m_paretoChart;
		private CSpecForScatterChart			m_scatterChart;
		private CSpecForBubbleChart				m_bubbleChart;
		private CSpecFor3DRotationOnlyChart		m_3DBarStdVerChart;
		private CSpecFor3DRotationOnlyChart		m_3DBarStdHorChart;
		private CSpecFor3DRotationOnlyChart		m_3DBarStackVerChart;
		private CSpecFor3DRotationOnlyChart		m_3DBarStackHorChart;
		private CSpecFor3DRotationOnlyChart		m_3DBarCompoVerChart;
		private CSpecFor3DRotationOnlyChart		m_3DBarCompoHorChart;
		private CSpecFor3DRotationOnlyChart		m_3DLineChart;
		private CSpecFor3DRotationOnlyChart		m_3DPieChart;
		private CSpecFor3DRotationOnlyChart		m_3DDoughnutChart;
		private CSpecFor3DRotationOnlyChart		m_3DConcentricChart;
		/// <summary>ｺﾝｽﾄﾗｸﾀ</summary>
		public CSpecForOwnChartTypes()
		{
			// Every sub-spec is created up front, so each For... property returns a usable object
			// on a freshly built instance.
			m_lineChart = new CSpecForLineChart();
			m_barLineChart = new CSpecForBarLineChart();
			m_pieChart = new CSpecForPieChart();
			m_doughnutChart = new CSpecForDoughnutChart();
			m_radarChart = new CSpecForRadarChart();
			m_paretoChart = new CSpecForParetoChart();
			m_scatterChart = new CSpecForScatterChart();
			m_bubbleChart = new CSpecForBubbleChart();
			m_3DBarStdVerChart = new CSpecFor3DRotationOnlyChart();
			m_3DBarStdHorChart = new CSpecFor3DRotationOnlyChart();
			m_3DBarStackVerChart = new CSpecFor3DRotationOnlyChart();
			m_3DBarStackHorChart = new CSpecFor3DRotationOnlyChart();
			m_3DBarCompoVerChart = new CSpecFor3DRotationOnlyChart();
			m_3DBarCompoHorChart = new CSpecFor3DRotationOnlyChart();
			m_3DLineChart = new CSpecFor3DRotationOnlyChart();
			m_3DPieChart = new CSpecFor3DRotationOnlyChart();
			m_3DDoughnutChart = new CSpecFor3DRotationOnlyChart();
			m_3DConcentricChart = new CSpecFor3DRotationOnlyChart();
		}
		/// <summary>ｺﾝｽﾄﾗｸﾀ</summary>
		public CSpecForOwnChartTypes(CSpecForOwnChartTypes src)
		{
			// Each sub-spec is rebuilt through its own copy constructor rather than shared, so
			// editing the copy leaves src untouched. A null src, or a null sub-spec inside src
			// that was stored through a setter, makes these copy constructors throw when they read
			// the source's fields.
			m_lineChart = new CSpecForLineChart(src.m_lineChart);
			m_barLineChart = new CSpecForBarLineChart(src.m_barLineChart);
			m_pieChart = new CSpecForPieChart(src.m_pieChart);
			m_doughnutChart = new CSpecForDoughnutChart(src.m_doughnutChart);
			m_radarChart = new CSpecForRadarChart(src.m_radarChart);
			m_paretoChart = new CSpecForParetoChart(src.m_paretoChart);
			m_scatterChart = new CSpecForScatterChart(src.m_scatterChart);
			m_bubbleChart = new CSpecForBubbleChart(src.m_bubbleChart);
			m_3DBarStdVerChart = new CSpecFor3DRotationOnlyChart(src.m_3DBarStdVerChart);
			m_3DBarStdHorChart = new CSpecFor3DRotationOnlyChart(src.m_3DBarStdHorChart);
			m_3DBarStackVerChart = new CSpecFor3DRotationOnlyChart(src.m_3DBarStackVerChart);
			m_3DBarStackHorChart = new CSpecFor3DRotationOnlyChart(src.m_3DBarStackHorChart);
			m_3DBarCompoVerChart = new CSpecFor3DRotationOnlyChart(src.m_3DBarCompoVerChart);
			m_3DBarCompoHorChart = new CSpecFor3DRotationOnlyChart(src.m_3DBarCompoHorChart);
			m_3DLineChart = new CSpecFor3DRotationOnlyChart(src.m_3DLineChart);
			m_3DPieChart = new CSpecFor3DRotationOnlyChart(src.m_3DPieChart);
			m_3DDoughnutChart = new CSpecFor3DRotationOnlyChart(src.m_3DDoughnutChart);
			m_3DConcentricChart = new CSpecFor3DRotationOnlyChart(src.m_3DConcentricChart);
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ ｸﾞﾗﾌ仕様(折線)</summary>
		public CSpecForLineChart ForLineChart
		{
			// The getter returns the stored instance itself, so callers that change its members
			// change this object's settings directly. The setter stores the given reference
			// without copying it.
			get { return m_lineChart; }
			set { m_lineChart = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ ｸﾞﾗﾌ仕様(棒折混合)</summary>
		public CSpecForBarLineChart ForBarLineChart
		{
			get { return m_barLineChart; }
			set { m_barLineChart = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ ｸﾞﾗﾌ仕様(円)</summary>
		public CSpecForPieChart ForPieChart
		{
			get { return m_pieChart; }
			set { m_pieChart = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ ｸﾞﾗﾌ仕様(ﾄﾞｰﾅﾂ)</summary>
		public CSpecForDoughnutChart ForDoughnutChart
		{
			get { return m_doughnutChart; }
			set { m_doughnutChart = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ ｸﾞﾗﾌ仕様(ﾚｰﾀﾞｰ)</summary>
		public CSpecForRadarChart ForRadarChart
		{
			get { return m_radarChart; }
			set { m_radarChart = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ ｸﾞﾗﾌ仕様(ﾊﾟﾚｰﾄ)</summary>
		public CSpecForParetoChart ForParetoChart
		{
			get { return m_paretoChart; }
			set { m_paretoChart = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ ｸﾞﾗﾌ仕様(ｽｷｬｯﾀ)</summary>
		public CSpecForScatterChart ForScatterChart
		{
			get { return m_scatterChart; }
			set { m_scatterChart = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ ｸﾞﾗﾌ仕様(Bubble)</summary>
		public CSpecForBubbleChart ForBubbleChart
		{
			get { return m_bubbleChart; }
			set { m_bubbleChart = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ ｸﾞﾗﾌ仕様(3D棒垂直回転のみ)</summary>
		public CSpecFor3DRotationOnlyChart For3DBarStdVerChart
		{
			get { return m_3DBarStdVerChart; }
			set { m_3DBarStdVerChart = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ ｸﾞﾗﾌ仕様(3D棒水平回転のみ)</summary>
		public CSpecFor3DRotationOnlyChart For3DBarStdHorChart
		{
			get { return m_3DBarStdHorChart; }
			set { m_3DBarStdHorChart = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ ｸﾞﾗﾌ仕様(3D積上垂直回転のみ)</summary>
		public CSpecFor3DRotationOnlyChart For3DBarStackVerChart
		{
			get { return m_3DBarStackVerChart; }
			set { m_3DBarStackVerChart = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ ｸﾞﾗﾌ仕様(3D積上水平回転のみ)</summary>
		public CSpecFor3DRotationOnlyChart For3DBarStackHorChart
		{
			get { return m_3DBarStackHorChart; }
			set { m_3DBarStackHorChart = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ ｸﾞﾗﾌ仕様(3D複合棒垂直回転のみ)</summary>
		public CSpecFor3DRotationOnlyChart For3DBarCompoVerChart
		{
			get { return m_3DBarCompoVerChart; }
			set { m_3DBarCompoVerChart = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ ｸﾞﾗﾌ仕様(3D複合棒水平回転のみ)</summary>
		public CSpecFor3DRotationOnlyChart For3DBarCompoHorChart
		{
			get { return m_3DBarCompoHorChart; }
			set { m_3DBarCompoHorChart = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ ｸﾞﾗﾌ仕様(3D折線回転のみ)</summary>
		public CSpecFor3DRotationOnlyChart For3DLineChart
		{
			get { return m_3DLineChart; }
			set { m_3DLineChart = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ ｸﾞﾗﾌ仕様(3D円回転のみ)</summary>
		public CSpecFor3DRotationOnlyChart For3DPieChart
		{
			get { return m_3DPieChart; }
			set { m_3DPieChart = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ ｸﾞﾗﾌ仕様(3Dﾄﾞｰﾅﾂ回転のみ)</summary>
		public CSpecFor3DRotationOnlyChart For3DDoughnutChart
		{
			get { return m_3DDoughnutChart; }
			set { m_3DDoughnutChart = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ ｸﾞﾗﾌ仕様(3D同心円回転のみ)</summary>
		public CSpecFor3DRotationOnlyChart For3DConcentricChart
		{
			get { return m_3DConcentricChart; }
			set { m_3DConcentricChart = value; }
		}
		/// <summary>ｺﾋﾟｰ生成</summary>
		public object Clone() { return new CSpecForOwnChartTypes(this); }
	}

	/// <summary>
	/// ﾌﾟﾛﾊﾟﾃｨ ｸﾞﾗﾌ仕様(折線)
	/// </summary>
	[Serializable]
	public class CSpecForLineChart : System.ICloneable
	{
		private	bool			m_midPointAnchors;
		/// <summary>
		/// Holds one line spec per legend slot. The array length is fixed by
		/// CChartConst.MAX_LEGEND_BAR_LINE_COUNT, and both constructors rely on that length.
		/// </summary>
		private CSpecLine[]		m_specLines = new CSpecLine[CChartConst.MAX_LEGEND_BAR_LINE_COUNT];
		/// <summary>ｺﾝｽﾄﾗｸﾀ</summary>
		public CSpecForLineChart()
		{
			// Each slot is filled, so code that indexes LineSpecs never meets a null element on a
			// new object.
			for (int i = 0; i < CChartConst.MAX_LEGEND_BAR_LINE_COUNT; i++) { m_specLines[i] = new CSpecLine(); }
		}
		/// <summary>ｺﾝｽﾄﾗｸﾀ</summary>
		public CSpecForLineChart(CSpecForLineChart src)
		{
			// Each element is copied through the CSpecLine copy constructor. The loop reads
			// MAX_LEGEND_BAR_LINE_COUNT elements from src, so a shorter array assigned through
			// LineSpecs makes this throw IndexOutOfRangeException.
			for (int i = 0; i < CChartConst.MAX_LEGEND_BAR_LINE_COUNT; i++) { m_specLines[i] = new CSpecLine(src.m_specLines[i]); }
			m_midPointAnchors = src.m_midPointAnchors;
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ 折線仕様</summary>
		public CSpecLine[] LineSpecs
		{
			// The array is returned and stored by reference, so changes to its elements reach this
			// spec without going through a setter.
			get { return m_specLines; }
			set { m_specLines = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ 中心点ﾏｰｶ表示</summary>
		public bool MidPointAnchors
		{
			get { return m_midPointAnchors; }
			set { m_midPointAnchors = value; }
		}
		/// <summary>ｺﾋﾟｰ生成</summary>
		public object Clone() { return new CSpecForLineChart(this); }
	}

	/// <summary>
	/// ﾌﾟﾛﾊﾟﾃｨ ｸﾞﾗﾌ仕様(棒折混合)
	/// </summary>
	[Serializable]
	public class CSpecForBarLineChart : System.ICloneable
	{
		/// <summary>棒折指定</summary>
		[Serializable]
		public class CSpecBarLine : CSpecLine
		{
			/// <summary>
			/// Decides whether this series is drawn as a bar or as a line. The inherited CSpecLine
			/// settings are kept either way, so switching the flag does not lose the line styling.
			/// </summary>
			private	bool			m_isBar;
			/// <summary>ｺﾝｽﾄﾗｸﾀ</summary>
			public CSpecBarLine()
			{
				// New series start as lines. The first-bar searches below return -1 until some
				// slot is switched to bar.
				m_isBar = false;
			}
			/// <summary>ｺﾝｽﾄﾗｸﾀ</summary>
			public CSpecBarLine(CSpecBarLine src) : base(src)
			{
				// base(src) copies the inherited line settings, and then only the bar flag is
				// added here.
				m_isBar = src.m_isBar;
			}
			/// <summary>ﾌﾟﾛﾊﾟﾃｨ 棒折ﾌﾗｸﾞ(true:棒,false:折線)</summary>
			public bool IsBar
			{
				get { return m_isBar; }
				set { m_isBar = value; }
			}
			/// <summary>ｺﾋﾟｰ生成</summary>
			public override object Clone() { return new CSpecBarLine(this); }
		}
		/// <summary>折線ﾚﾝｼﾞ軸設定</summary>
		public enum ELineNumAxisType
		{
			/// <summary>
			/// Numbering starts at 1, so the enum's default value 0 is not a named member. This is
			/// why m_lineAxisType is given an explicit initializer.
			/// </summary>
			LNAT_AUTO = 1,					//1:自動
			LNAT_SAMEASBAR,					//2:棒ﾚﾝｼﾞ軸と同じ
			LNAT_MANUAL,					//3:手動
		}
	
		/// <summary>
		/// m_midPointAnchors is not set by the default constructor, so it starts as false.
		/// </summary>
		private	bool					m_midPointAnchors;
		private	double					m_rangeMin;
		private	double					m_rangeMax;
		private	bool					m_fAxisVisible;
		private	bool					m_fAxisVisibleTop;
		private double					m_IntervalValue;
		private	bool					m_comma;
		/// <summary>
		/// One bar-or-line spec per legend slot, with the same fixed length as CSpecForLineChart.
		/// </summary>
		private	CSpecBarLine[]			m_specBarLines = new CSpecBarLine[CChartConst.MAX_LEGEND_BAR_LINE_COUNT];
		private	ELineNumAxisType		m_lineAxisType = ELineNumAxisType.LNAT_AUTO;
		/// <summary>ｺﾝｽﾄﾗｸﾀ</summary>
		public CSpecForBarLineChart()
		{
			// The defaults give a manual range of 0 to 100, interval 0 and both axis flags off.
			// The axis type stays LNAT_AUTO from its field initializer.
			for (int i = 0; i < CChartConst.MAX_LEGEND_BAR_LINE_COUNT; i++) { m_specBarLines[i] = new CSpecBarLine(); }
			m_rangeMin		= 0.0;
			m_rangeMax		= 100.0;
			m_fAxisVisible	= false;
			m_fAxisVisibleTop	= false;
			m_IntervalValue = 0.0;
			m_comma			= false;
		}
		/// <summary>ｺﾝｽﾄﾗｸﾀ</summary>
		public CSpecForBarLineChart(CSpecForBarLineChart src)
		{
			// The copy constructor copies elements and scalar fields, including m_lineAxisType,
			// which the default constructor leaves to its initializer.
			for (int i = 0; i < CChartConst.MAX_LEGEND_BAR_LINE_COUNT; i++) { m_specBarLines[i] = new CSpecBarLine(src.m_specBarLines[i]); }
			m_midPointAnchors = src.m_midPointAnchors;
			m_lineAxisType = src.m_lineAxisType;
			m_rangeMin		= src.m_rangeMin;
			m_rangeMax		= src.m_rangeMax;
			m_fAxisVisible	= src.m_fAxisVisible;
			m_fAxisVisibleTop = src.m_fAxisVisibleTop;
			m_IntervalValue	= src.m_IntervalValue;
			m_comma			= src.m_comma;
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ 折線仕様(棒でも折線情報有り)</summary>
		public CSpecBarLine[] BarLineSpecs
		{
			get { return m_specBarLines; }
			set { m_specBarLines = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ 中心点ﾏｰｶ表示</summary>
		public bool MidPointAnchors
		{
			get { return m_midPointAnchors; }
			set { m_midPointAnchors = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ 折線ﾚﾝｼﾞ軸型</summary>
		public ELineNumAxisType LineNumAxisType
		{
			get { return m_lineAxisType; }
			set { m_lineAxisType = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ ﾚﾝｼﾞ最小</summary>
		public double RangeMin
		{
			get { return m_rangeMin; }
			set { m_rangeMin = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ ﾚﾝｼﾞ最大</summary>
		public double RangeMax
		{
			get { return m_rangeMax; }
			set { m_rangeMax = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ 先頭ﾊﾞｰ要素</summary>
		public int IndexOfFirstBarElement
		{
			get
			{
				// Scans the slots in order and returns the first index whose IsBar is true. For
				// example, flags [false, true, true] give 1, and no bar gives -1. Every slot up to
				// MAX_LEGEND_BAR_LINE_COUNT must be non-null.
				for (int i = 0; i < CChartConst.MAX_LEGEND_BAR_LINE_COUNT; i++)
				{
					if (m_specBarLines[i].IsBar) return i ;
				}
				return -1 ;
			}
		}
		/// <summary>先頭ﾊﾞｰ要素(設定数限定)</summary>
		public int GetIndexOfFirstBarElement(CSpecNumSelection cSpecNumSelection)
		{
			// The specs are stored packed in the order of the selected items, while i walks every
			// selection position. iNotSelectedNumber counts the unselected positions seen so far,
			// so iSeIdx = i - iNotSelectedNumber is the packed spec index for position i. The
			// result is the selection position i, not iSeIdx. Example: position 0 unselected,
			// positions 1 and 2 selected, spec[0] a line and spec[1] a bar. Position 0 raises the
			// count to 1, position 1 checks spec[0] (a line), and position 2 checks spec[1] (a
			// bar), so the method returns 2. It returns -1 when no selected position maps to a
			// bar.
			int					iSeIdx;
			int					iFirstBarIdx = -1;
			int					iNotSelectedNumber = 0;
			//
			for (int i = 0; i < CChartConst.MAX_LEGEND_BAR_LINE_COUNT; i++)
			{
				iSeIdx = i - iNotSelectedNumber ;
				if (cSpecNumSelection.Selected(i))
				{
					if (m_specBarLines[iSeIdx].IsBar)
					{
						iFirstBarIdx = i ;
						break ;
					}
				}
				else
				{
					iNotSelectedNumber++ ;
				}
			}
			return iFirstBarIdx ;
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ 先頭ﾗｲﾝ要素</summary>
		public int IndexOfFirstLineElement
		{
			get
			{
				for (int i = 0; i < CChartConst.MAX_LEGEND_BAR_LINE_COUNT; i++)
				{
					if (!m_specBarLines[i].IsBar) return i ;
				}
				return -1 ;
			}
		}
		/// <summary>先頭ﾗｲﾝ要素(設定数限定)</summary>
		public int GetIndexOfFirstLineElement(CSpecNumSelection cSpecNumSelection)
		{
			// Same packed-index walk as GetIndexOfFirstBarElement, but it stops at the first
			// selected position whose spec is a line (IsBar false). It returns that selection
			// position, or -1.
			int					iSeIdx;
			int					iFirstLineIdx = -1;
			int					iNotSelectedNumber = 0;
			//
			for (int i = 0; i < CChartConst.MAX_LEGEND_BAR_LINE_COUNT; i++)
			{
				iSeIdx = i - iNotSelectedNumber ;
				if (cSpecNumSelection.Selected(i))
				{
					if (!m_specBarLines[iSeIdx].IsBar)
					{
						iFirstLineIdx = i ;
						break ;
					}
				}
				else
				{
					iNotSelectedNumber++ ;
				}
			}
			return iFirstLineIdx ;
		}
		/// <summary>ﾊﾞｰ並び順(第nﾊﾞｰ)からﾃﾞｰﾀ番号(0~)の取得</summary>
		public int GetDataIdFromBarOrder(int barOrder, int maxSearchCount)
		{
			// barOrder is zero-based and counts only bar slots among the first maxSearchCount
			// slots. Example: flags [bar, line, bar, bar] with barOrder 1. Slot 0 is bar 0, which
			// does not match, so the count becomes 1. Slot 1 is skipped as a line. Slot 2 matches
			// count 1, so the method returns 2. A negative barOrder, or one at or beyond the
			// number of bars found, gives -1. A maxSearchCount larger than the array length
			// throws.
			int					iCount = 0;
			//
			for (int i = 0; i < maxSearchCount; i++)
			{
				if (m_specBarLines[i].IsBar)
				{
					if (barOrder == iCount)
					{
						return i;
					}
					else
					{
						iCount++;
					}
				}
			}
			return -1;
		}
		/// <summary>ﾗｲﾝ並び順(第nﾗｲﾝ)からﾃﾞｰﾀ番号(0~)の取得</summary>
		public int GetDataIdFromLineOrder(int lineOrder, int maxSearchCount)
		{
			// Mirror of GetDataIdFromBarOrder that counts only line slots. Example: flags [bar,
			// line, bar, line] with lineOrder 1 returns 3, and a lineOrder with no matching line
			// returns -1.
			int					iCount = 0;
			//
			for (int i = 0; i < maxSearchCount; i++)
			{
				if (!m_specBarLines[i].IsBar)
				{
					if (lineOrder == iCount)
					{
						return i;
					}
					else
					{
						iCount++;
					}
				}
			}
			return -1;
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ 軸表示</summary>
		public bool AxisVisible
		{
			get { return m_fAxisVisible; }
			set { m_fAxisVisible = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ 軸表示(Top)</summary>
		public bool AxisVisibleTop
		{
			get { return m_fAxisVisibleTop; }
			set { m_fAxisVisibleTop = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ 間隔</summary>
		public double IntervalValue
		{
			get { return m_IntervalValue; }
			set { m_IntervalValue = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ 下1桁切捨て</summary>
		public bool Comma
		{
			get { return m_comma; }
			set { m_comma = value; }
		}
		/// <summary>ｺﾋﾟｰ生成</summary>
		public object Clone() { return new CSpecForBarLineChart(this); }
	}

	/// <summary>
	/// ﾌﾟﾛﾊﾟﾃｨ ｸﾞﾗﾌ仕様(円)
	/// </summary>
	[Serializable]
	public class CSpecForPieChart : System.ICloneable
	{
		/// <summary>
		/// Starts false and is copied by the copy constructor. CSpecForDoughnutChart inherits it
		/// through its base constructor call.
		/// </summary>
		private bool m_displayBySingle ;
		/// <summary>ｺﾝｽﾄﾗｸﾀ</summary>
		public CSpecForPieChart()
		{
			m_displayBySingle = false ;
		}
		/// <summary>ｺﾝｽﾄﾗｸﾀ</summary>
		public CSpecForPieChart(CSpecForPieChart src)
		{
			m_displayBySingle = src.m_displayBySingle ;
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ 単一選択時に扇形を表示する</summary>
		public bool DisplayBySingle
		{
			get { return m_displayBySingle ; }
			set { m_displayBySingle = value ; }
		}
		/// <summary>ｺﾋﾟｰ生成</summary>
		public virtual object Clone() { return new CSpecForPieChart(this); }
	}

	/// <summary>
	/// ﾌﾟﾛﾊﾟﾃｨ ｸﾞﾗﾌ仕様(ドーナツ)
	/// </summary>
	[Serializable]
	public class CSpecForDoughnutChart:CSpecForPieChart
	{
		/// <summary>
		/// m_displayCenterComma is not set by the default constructor, so it starts as false.
		/// </summary>
		private	bool			m_displayCenterInf;
		private int				m_fleshPercentage;
		private bool			m_displayCenterComma;
		/// <summary>ｺﾝｽﾄﾗｸﾀ</summary>
		public CSpecForDoughnutChart()
		{
			m_displayCenterInf = false;				// 出来高ドーナツ中央表示ﾌﾗｸﾞ
			// InnerRadius reads and writes this value. It starts at 40, and no range check is
			// applied to values set later.
			m_fleshPercentage = 40;					// 薄さ(内径比率)
		}
		/// <summary>ｺﾝｽﾄﾗｸﾀ</summary>
		public CSpecForDoughnutChart(CSpecForDoughnutChart src)
			:base(src)
		{
			m_displayCenterInf = src.m_displayCenterInf;
			m_fleshPercentage = src.m_fleshPercentage;
			m_displayCenterComma = src.m_displayCenterComma;
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ 出来高ドーナツ中央表示ﾌﾗｸﾞ</summary>
		public bool DisplayCenterInf
		{
			get { return m_displayCenterInf; }
			set { m_displayCenterInf = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ 薄さ(内径比率)</summary>
		public int InnerRadius
		{
			get { return m_fleshPercentage; }
			set { m_fleshPercentage = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ 下1桁切捨て</summary>
		public bool DisplayCenterComma
		{
			get { return m_displayCenterComma; }
			set { m_displayCenterComma = value; }
		}
		/// <summary>ｺﾋﾟｰ生成</summary>
		public override object Clone() { return new CSpecForDoughnutChart(this); }
	}
	
	/// <summary>
	/// ﾌﾟﾛﾊﾟﾃｨ ｸﾞﾗﾌ仕様(ﾚｰﾀﾞｰ)
	/// </summary>
	[Serializable]
	public class CSpecForRadarChart : System.ICloneable
	{
		/// <summary>
		/// m_swap is not set by the default constructor, so it starts as false. The other three
		/// flags are set to false explicitly.
		/// </summary>
		private bool					m_divorcedChart;		//全て個別表示
		private bool					m_spline;				//曲線ﾌﾗｸﾞ
		private bool					m_fill;					//内側を塗りつぶすか
		private int						m_thickness;			//太さ(3D無し)
		private bool					m_swap;					//行列(軸)の入替え (No19)
		/// <summary>ｺﾝｽﾄﾗｸﾀ</summary>
		public CSpecForRadarChart()
		{
			m_divorcedChart = false;
			m_spline = false;
			m_fill = false;
			// The default line thickness is 2. LineThickness accepts any int without a check.
			m_thickness = 2;
		}
		/// <summary>ｺﾝｽﾄﾗｸﾀ</summary>
		public CSpecForRadarChart(CSpecForRadarChart src)
		{
			m_divorcedChart = src.m_divorcedChart;
			m_spline = src.m_spline;
			m_fill = src.m_fill;
			m_thickness = src.m_thickness;
			m_swap = src.m_swap;
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ 軸の入替え (No19)</summary>
		public bool Swap
		{
			get { return m_swap; }
			set { m_swap = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ 全て個別表示</summary>
		public bool DivorcedChart
		{
			get { return m_divorcedChart; }
			set { m_divorcedChart = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ 曲線表示</summary>
		public bool Spline
		{
			get { return m_spline; }
			set { m_spline = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ 内側を塗りつぶすか</summary>
		public bool Fill
		{
			get { return m_fill; }
			set { m_fill = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ 太さ(3D無し)</summary>
		public int LineThickness
		{
			get { return m_thickness; }
			set { m_thickness = value; }
		}
		/// <summary>ｺﾋﾟｰ生成</summary>
		public object Clone() { return new CSpecForRadarChart(this); }
	}

	/// <summary>
	/// ﾌﾟﾛﾊﾟﾃｨ ｸﾞﾗﾌ仕様(ﾊﾟﾚｰﾄ)
	/// </summary>
	[Serializable]
	public class CSpecForParetoChart : System.ICloneable
	{
		private	System.Drawing.Color		m_rateColor;
		private	string						m_rateLabel;
		/// <summary>
		/// The initializer makes DisplayBySingle true for new objects. The copy constructor then
		/// overwrites it with the source value.
		/// </summary>
		private bool						m_displayBySingle = true ;
		/// <summary>ｺﾝｽﾄﾗｸﾀ</summary>
		public CSpecForParetoChart()
		{
			// Three-argument FromArgb gives an opaque colour, so the default line colour is fully
			// opaque blue.
			m_rateColor = System.Drawing.Color.FromArgb(0, 0, 255);
			m_rateLabel = "";
		}
		/// <summary>ｺﾝｽﾄﾗｸﾀ</summary>
		public CSpecForParetoChart(CSpecForParetoChart src)
		{
			m_displayBySingle = src.m_displayBySingle;
			m_rateColor = src.m_rateColor;
			m_rateLabel = src.m_rateLabel;
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ</summary>
		public bool DisplayBySingle
		{
			get { return m_displayBySingle ; }
			set { m_displayBySingle = value ; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ 線色(UINTlizer)</summary>
		public uint UINTRateColor
		{
			// Exposes the same colour as a packed 32-bit ARGB number. ToArgb packs it as AARRGGBB
			// in an int, and the uint cast keeps the bits in an unchecked context. For example,
			// opaque blue is 0xFF0000FF, which is -16776961 as an int and 4278190335 as a uint.
			// The setter reverses the cast, so a value read and written back gives the same
			// colour.
			get { return (uint)(m_rateColor.ToArgb()) ; }
			set { m_rateColor = System.Drawing.Color.FromArgb((int)value) ; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ 線色</summary>
		public System.Drawing.Color RateColor
		{
			get { return m_rateColor; }
			set { m_rateColor = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ 線ﾗﾍﾞﾙ</summary>
		public string RateLabel
		{
			get { return m_rateLabel; }
			set { m_rateLabel = value; }
		}
		/// <summary>ｺﾋﾟｰ生成</summary>
		public object Clone() { return new CSpecForParetoChart(this); }
	}

	/// <summary>
	/// ﾌﾟﾛﾊﾟﾃｨ ｸﾞﾗﾌ仕様(ｽｷｬｯﾀ)
	/// </summary>
	[Serializable]
	public class CSpecForScatterChart : System.ICloneable
	{
		/// <summary>
		/// ForX and ForY hold data indices for the two axes, 0 and 1 by default. The range fields
		/// sit alongside m_autoMinMaxRange, which starts as true.
		/// </summary>
		private	int							m_numForX;
		private	int							m_numForY;
		private BubbleShape					m_icon;
		private bool						m_fAxisVisible;
		private double						m_rangeMin;
		private double						m_rangeMax;
		private bool						m_autoMinMaxRange;
		private double						m_IntervalValue;
		private bool						m_comma;
		/// <summary>ｺﾝｽﾄﾗｸﾀ</summary>
		public CSpecForScatterChart()
		{
			m_numForX = 0;				//X
			m_numForY = 1;				//Y 
			m_icon = BubbleShape.Star;	//☆
			m_fAxisVisible = true;		//軸目盛り
			m_rangeMin = 0.0;			//最小値
			m_rangeMax = 100.0;			//最大値
			m_autoMinMaxRange = true;   //オートレンジ使用
			m_IntervalValue = 0.0;		//間隔値
			m_comma = false;			//下1桁切捨て
		}
		/// <summary>ｺﾝｽﾄﾗｸﾀ</summary>
		public CSpecForScatterChart(CSpecForScatterChart src)
		{
			m_numForX = src.m_numForX;
			m_numForY = src.m_numForY;
			m_icon = src.m_icon;
			m_fAxisVisible = src.m_fAxisVisible;
			m_rangeMin = src.m_rangeMin;
			m_rangeMax = src.m_rangeMax;
			m_autoMinMaxRange = src.m_autoMinMaxRange;
			m_IntervalValue = src.m_IntervalValue;
			m_comma = src.m_comma;
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ XY-X軸</summary>
		public int ForX
		{
			get { return m_numForX; }
			set { m_numForX = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ XY-Y軸</summary>
		public int ForY
		{
			get { return m_numForY; }
			set { m_numForY = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ X軸ﾏｰｶ形ﾀｲﾌﾟ</summary>
		public BubbleShape Icon
		{
			get { return m_icon; }
			set { m_icon = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ X軸ﾏｰｶ形ﾀｲﾌﾟ(int化 ｺﾝﾊﾞｰﾄ用)</summary>
		public int IntIcon
		{
			// Gives the marker shape as a plain int for conversion. The enum cast does no range
			// check, so the setter stores any int, even one that is not a defined BubbleShape
			// member.
			get { return (int)m_icon; }
			set { m_icon = (BubbleShape)value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ 軸表示</summary>
		public bool AxisVisible
		{
			get { return m_fAxisVisible; }
			set { m_fAxisVisible = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ ﾚﾝｼﾞ最小</summary>
		public double RangeMin
		{
			get { return m_rangeMin; }
			set { m_rangeMin = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ ﾚﾝｼﾞ最大</summary>
		public double RangeMax
		{
			get { return m_rangeMax; }
			set { m_rangeMax = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ ﾚﾝｼﾞ最小最大自動設定</summary>
		public bool AutoMinMaxRange
		{
			get { return m_autoMinMaxRange; }
			set { m_autoMinMaxRange = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ 間隔値</summary>
		public double IntervalValue
		{
			get { return m_IntervalValue; }
			set { m_IntervalValue = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ 下1桁切捨て</summary>
		public bool Comma
		{
			get { return m_comma; }
			set { m_comma = value; }
		}
		/// <summary>ｺﾋﾟｰ生成</summary>
		public object Clone() { return new CSpecForScatterChart(this); }
	}

	/// <summary>
	/// ﾌﾟﾛﾊﾟﾃｨ ｸﾞﾗﾌ仕様(Bubble)
	/// </summary>
	[Serializable]
	public class CSpecForBubbleChart : System.ICloneable
	{
		private	int							m_numForX;
		private	int							m_numForY;
		private	int							m_numForZ;
		private BubbleShape					m_shape;
		/// <summary>ｺﾝｽﾄﾗｸﾀ</summary>
		public CSpecForBubbleChart()
		{
			// X, Y and Z default to data indices 0, 1 and 2. The marker defaults to a circle,
			// whereas the scatter spec defaults to a star.
			m_numForX = 0;							//X
			m_numForY = 1;							//Y 
			m_numForZ = 2;							//Z
			m_shape = BubbleShape.Circle;			//◯
		}
		/// <summary>ｺﾝｽﾄﾗｸﾀ</summary>
		public CSpecForBubbleChart(CSpecForBubbleChart src)
		{
			m_numForX = src.m_numForX;
			m_numForY = src.m_numForY;
			m_numForZ = src.m_numForZ;
			m_shape = src.m_shape;
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ BUBBL-X軸</summary>
		public int ForX
		{
			get { return m_numForX; }
			set { m_numForX = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ BUBBL-Y軸</summary>
		public int ForY
		{
			get { return m_numForY; }
			set { m_numForY = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ BUBBL-Z軸</summary>
		public int ForZ
		{
			get { return m_numForZ; }
			set { m_numForZ = value; }
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ ﾏｰｶ形ﾀｲﾌﾟ</summary>
		public BubbleShape BubbleShape
		{
			get { return m_shape; }
			set { m_shape = value; }
		}
		/// <summary>ｺﾋﾟｰ生成</summary>
		public object Clone() { return new CSpecForBubbleChart(this); }
	}
	
	/// <summary>
	/// ﾌﾟﾛﾊﾟﾃｨ ｸﾞﾗﾌ仕様(3D棒・3D折線・3D円・3Dﾄﾞｰﾅﾂ・3D同心円)
	/// </summary>
	[Serializable]
	public class CSpecFor3DRotationOnlyChart:System.ICloneable
	{
		/// <summary>
		/// These rotation values are offsets added to the caller's default angles in
		/// GetRotationAngle. They are not absolute angles.
		/// </summary>
		private	CSpecRotationAngle angle;
		/// <summary>ｺﾝｽﾄﾗｸﾀ</summary>
		public CSpecFor3DRotationOnlyChart()
		{
			angle = new CSpecRotationAngle();
		}
		/// <summary>ｺﾝｽﾄﾗｸﾀ</summary>
		public CSpecFor3DRotationOnlyChart(CSpecFor3DRotationOnlyChart src)
		{
			// The angle is cloned so that the copy can be rotated without moving the source. The
			// cast requires CSpecRotationAngle.Clone to return a CSpecRotationAngle.
			angle = (CSpecRotationAngle)src.angle.Clone();
		}
		/// <summary>ﾌﾟﾛﾊﾟﾃｨ 回転角度</summary>
		public CSpecRotationAngle RotationAngle
		{
			get { return angle; }
			set { angle = value; }
		}
		/// <summary>ｺﾋﾟｰ生成</summary>
		public object Clone() { return new CSpecFor3DRotationOnlyChart(this); }
		
		/// <summary>現角度取得(ｸﾞﾗﾌ作成用)(呼出元ｸﾞﾗﾌ作成用関数)</summary>
		/// <param name="chart">ｸﾞﾗﾌﾁｬｰﾄ</param>
		public void GetRotationAngle(Infragistics.Win.UltraWinChart.UltraChart chart, float fDefAngelX, float fDefAngelY, float fDefAngelZ)
		{
			// Despite its name, this method writes to the chart rather than reading from it. Each
			// axis rotation is the stored offset plus the caller's default. For example, angle.X =
			// 10 with fDefAngelX = 30 sets XRotation to 40. The three axes are set independently,
			// and chart must not be null.
			chart.Transform3D.XRotation = angle.X + fDefAngelX;
			chart.Transform3D.YRotation = angle.Y + fDefAngelY;
			chart.Transform3D.ZRotation = angle.Z + fDefAngelZ;
		}
	}
}
