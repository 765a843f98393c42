/*
 * A Windows Forms control that draws cross-tabulation charts. It holds three overlapping
 * UltraChart instances (standard, composite and 3D), and DrawChart shows only the one that matches
 * the category reported by a VCChartCreator built from the current spec. All three charts send
 * their events to the same handlers, which forward to m_chartCreator and work on m_currentChart,
 * so both are shared state that DrawChart must set first. Callers assign the spec and the source
 * with SetChartSource before DrawChart. The context menu uses the data row and annotation id
 * recorded by the mouse and annotation callbacks just before it opens.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Linq;

using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.Win.UltraWinChart;

namespace DRAVAVEX.DorriNia
{
	// Cross集計用
	public class CWChartCross : System.Windows.Forms.UserControl
	{
		#region "プライベート変数"
		private UltraChart m_stdChart;      // 標準グラフ
		private UltraChart m_compoChart;    // 複数軸グラフ
		private UltraChart m_3dChart;       // 立体グラフ
		/// <summary>
		/// Assigned only by DrawChart and null until its first run, so methods that use it without
		/// a check (GetChartSize, SaveImageTo, the cursor handlers) expect a chart to have been
		/// drawn already.
		/// </summary>
		private UltraChart m_currentChart;  // カレント
		private CChartSpec m_spec;                  // チャートDesignerからの仕様指定
		private CChartSourceCross m_src;           // 元帳のグループ化されたレコードデータソース
		/// <summary>
		/// Set true for the whole constructor and by LockDrawing; while true, CChartView_Resize
		/// still resizes the three charts but skips the redraw.
		/// </summary>
		private bool m_drawLocking; // サイズ変更で意図せずチャートDrawが走るためこのフラグでロックしておく

		private VCChartCreator m_chartCreator; // チャート作成クラスのインスタンス
		/// <summary>
		/// Set in mainChart_MouseDown before any early return, then read by
		/// mainChart_ChartDataClicked to decide whether a click only records the item for the
		/// context menu.
		/// </summary>
		private bool m_rightClicked = false;    //右クリックされたかどうか
		/// <summary>
		/// -1 means no item was recorded; toolStripMenuItemSlice_Click does nothing on -1 and
		/// resets both values to -1 after slicing.
		/// </summary>
		private int m_rightClickedItemRow = -1; //コンテキストメニュー表示されたときに右クリックされていたデータ行位置
		private int m_rightClickedItemCol = -1; //コンテキストメニュー表示されたときに右クリックされていたデータ列位置

		/// <summary>
		/// Invoked by mainChart_ChartDataClicked only when the creator's DrillDown reports that the
		/// layer changed.
		/// </summary>
		public CWChartCross.LayerPositionChangedHangler LayerChanged; // ドリルU/Dによる対象階層位置変更（CWChartFrmが参照用に委譲を受け取る）
		public CWChartCross.ShowChartDesignPanelHandler ShowChartDesignPanel; // チャート用項目、軸ラベル集合など表示（CWChartFrmが参照用に委譲を受け取る）
		public CWChartCross.CloseChartDesignPanelHandler CloseChartDesignPanel; // チャート用項目、軸ラベル集合など非表示（CWChartFrmが参照用に委譲を受け取る）
		public CWChartCross.ChartDesignNumSelectionChangedHangler NumSelectionChanged; // 項目チェック状態の変更（CWChartFrmが参照用に委譲を受け取る）
		public CWChartCross.ChartDesignPlotscsNumSelectorHangler PlotscsNumSelector; // 相関図・散布図での集計項目選択の変更（CWChartFrmが参照用に委譲を受け取る）
		#endregion
		#region "コンストラクタ等"
		/// <summary>
		/// InitializeComponent must run first, because contextMenuStrip and labelUnavailable are
		/// created there and are used below by the annotation tools and the chart setup.
		/// </summary>
		public CWChartCross()
		{
			// 初期値設定
			m_drawLocking = true;

			InitializeComponent();

			// Each chart is docked to fill this control, so all three take the same area and only
			// Visible decides which one shows.
			m_stdChart = new UltraChart();
			m_stdChart.Parent = this;
			m_stdChart.Dock = DockStyle.Fill;
			m_stdChart.Top = 0;
			m_stdChart.Left = 0;
			m_stdChart.Border.Thickness = 0;
			m_stdChart.Border.Raised = false; // 段差付き（デフォルトは凹み）
			m_stdChart.TitleTop.Visible = true;
			m_stdChart.TitleTop.Text = " ";
			m_stdChart.TitleRight.Text = " ";
			m_stdChart.TitleBottom.Text = " ";
			m_stdChart.TitleLeft.Text = " ";
			labelUnavailable.Text = "グラフを描画できません。";
			// 色設定
			m_stdChart.ColorModel.ModelStyle = ColorModels.CustomSkin;
			m_stdChart.Legend.BorderStyle = LineDrawStyle.None;
			// 注釈のドラッグ有効化
			CDraggingAnnotationTool crossAnnoToolStd = new CDraggingAnnotationTool(m_stdChart, contextMenuStrip);
			crossAnnoToolStd.DragStartedHandling += AnnotationDragStarted;
			crossAnnoToolStd.DragDoneHandling += AnnotationDragged;
			crossAnnoToolStd.ShowPopupHandling += ShowPopupOnAnnotation;
			m_stdChart.AddMouseDownTool(crossAnnoToolStd);
			// イベント
			m_stdChart.FillSceneGraph += mainChart_FillSceneGraph;
			m_stdChart.ChartDrawItem += mainChart_ChartDrawItem;
			m_stdChart.DataItemOut += mainChart_DataItemOut;
			m_stdChart.DataItemOver += mainChart_DataItemOver;
			m_stdChart.Chart3DTransformed += mainChart_Chart3DTransformed;
			m_stdChart.MouseDown += mainChart_MouseDown;
			m_stdChart.MouseMove += mainChart_MouseMove;
			m_stdChart.MouseUp += mainChart_MouseUp;
			m_stdChart.Click += new System.EventHandler( mainChart_Click );
			m_stdChart.ChartDataClicked += mainChart_ChartDataClicked;
			m_stdChart.Scrolling += mainChart_Scrolling;
			m_stdChart.Scaling += mainChart_Scaling;
			m_stdChart.KeyDown += mainChart_KeyDown;
			m_stdChart.KeyUp += mainChart_KeyUp;
			m_stdChart.ContextMenuStrip = this.contextMenuStrip;
			m_stdChart.Cursor = m_cursorCanMove;

			m_compoChart = new UltraChart();
			m_compoChart.Parent = this;
			m_compoChart.Dock = DockStyle.Fill;
			m_compoChart.Top = 0;
			m_compoChart.Left = 0;
			m_compoChart.Border.Thickness = 0;
			m_compoChart.Border.Raised = false; // 段差付き（デフォルトは凹み）
			m_compoChart.TitleTop.Visible = true;
			m_compoChart.TitleTop.Text = " ";
			m_compoChart.TitleRight.Text = " ";
			m_compoChart.TitleBottom.Text = " ";
			m_compoChart.TitleLeft.Text = " ";
			// 色設定
			m_compoChart.ColorModel.ModelStyle = ColorModels.CustomSkin;
			m_compoChart.Legend.BorderStyle = LineDrawStyle.None;
			// 注釈のドラッグ有効化
			CDraggingAnnotationTool crossAnnoToolCompo = new CDraggingAnnotationTool(m_compoChart, contextMenuStrip);
			crossAnnoToolCompo.DragStartedHandling += AnnotationDragStarted;
			crossAnnoToolCompo.DragDoneHandling += AnnotationDragged;
			crossAnnoToolCompo.ShowPopupHandling += ShowPopupOnAnnotation;
			m_compoChart.AddMouseDownTool(crossAnnoToolCompo);
			// イベント
			m_compoChart.FillSceneGraph += mainChart_FillSceneGraph;
			m_compoChart.ChartDrawItem += mainChart_ChartDrawItem;
			m_compoChart.DataItemOut += mainChart_DataItemOut;
			m_compoChart.DataItemOver += mainChart_DataItemOver;
			m_compoChart.Chart3DTransformed += mainChart_Chart3DTransformed;
			m_compoChart.MouseDown += mainChart_MouseDown;
			m_compoChart.MouseMove += mainChart_MouseMove;
			m_compoChart.MouseUp += mainChart_MouseUp;
			m_compoChart.Click += new System.EventHandler( mainChart_Click );
			m_compoChart.ChartDataClicked += mainChart_ChartDataClicked;
			m_compoChart.Scrolling += mainChart_Scrolling;
			m_compoChart.Scaling += mainChart_Scaling;
			m_compoChart.KeyDown += mainChart_KeyDown;
			m_compoChart.KeyUp += mainChart_KeyUp;
			m_compoChart.ContextMenuStrip = this.contextMenuStrip;
			m_compoChart.Cursor = m_cursorCanMove;
			//
			m_3dChart = new UltraChart();
			m_3dChart.Parent = this;
			m_3dChart.Dock = DockStyle.Fill;
			m_3dChart.Top = 0;
			m_3dChart.Left = 0;
			m_3dChart.Border.Thickness = 0;
			m_3dChart.Border.Raised = false; // 段差付き（デフォルトは凹み）
			m_3dChart.TitleTop.Visible = true;
			m_3dChart.TitleTop.Text = " ";
			m_3dChart.TitleRight.Text = " ";
			m_3dChart.TitleBottom.Text = " ";
			m_3dChart.TitleLeft.Text = " ";
			// 色設定
			m_3dChart.ColorModel.ModelStyle = ColorModels.CustomSkin;
			m_3dChart.Legend.BorderStyle = LineDrawStyle.None;
			// 注釈のドラッグ有効化
			CDraggingAnnotationTool crossAnnoTool3d = new CDraggingAnnotationTool(m_3dChart, contextMenuStrip);
			crossAnnoTool3d.DragStartedHandling += AnnotationDragStarted;
			crossAnnoTool3d.DragDoneHandling += AnnotationDragged;
			crossAnnoTool3d.ShowPopupHandling += ShowPopupOnAnnotation;
			m_3dChart.AddMouseDownTool(crossAnnoTool3d);
			// イベント
			m_3dChart.FillSceneGraph += mainChart_FillSceneGraph;
			m_3dChart.ChartDrawItem += mainChart_ChartDrawItem;
			m_3dChart.DataItemOut += mainChart_DataItemOut;
			m_3dChart.DataItemOver += mainChart_DataItemOver;
			m_3dChart.Chart3DTransformed += mainChart_Chart3DTransformed;
			m_3dChart.MouseDown += mainChart_MouseDown;
			m_3dChart.MouseMove += mainChart_MouseMove;
			m_3dChart.MouseUp += mainChart_MouseUp;
			m_3dChart.Click += new System.EventHandler( mainChart_Click );
			m_3dChart.ChartDataClicked += mainChart_ChartDataClicked;
			m_3dChart.Scrolling += mainChart_Scrolling;
			m_3dChart.Scaling += mainChart_Scaling;
			m_3dChart.KeyDown += mainChart_KeyDown;
			m_3dChart.KeyUp += mainChart_KeyUp;
			m_3dChart.ContextMenuStrip = this.contextMenuStrip;
			m_3dChart.Cursor = m_cursorCanMove;
			// missing data draw
			labelUnavailable.BackColor = Color.Transparent;
			labelUnavailable.Visible = false;


			// Each cursor is built from the icon handle of a resource bitmap, and the bitmap is
			// disposed once the cursor exists.
			Bitmap cursorRotateBmp = DRAVAVEX.DorriNia.Properties.Resources.C93_24px;
			m_cursorRotate = new System.Windows.Forms.Cursor(cursorRotateBmp.GetHicon());
			cursorRotateBmp.Dispose();
			Bitmap cursorCanMoveBmp = DRAVAVEX.DorriNia.Properties.Resources.C90_24px;
			m_cursorCanMove = new System.Windows.Forms.Cursor(cursorCanMoveBmp.GetHicon());
			cursorCanMoveBmp.Dispose();
			Bitmap cursorMovingBmp = DRAVAVEX.DorriNia.Properties.Resources.C91_24px;
			m_cursorMoving = new System.Windows.Forms.Cursor(cursorMovingBmp.GetHicon());
			cursorMovingBmp.Dispose();
			// ConvertCursor also returns its icon handle in m_ipOnItem, which the finalizer
			// releases.
			m_cursorOnItem = SCSpecElement.ConvertCursor(DRAVAVEX.DorriNia.Properties.Resources.C92_24px, 10, 4, out m_ipOnItem);

			// 開始時のマウスカーソルをキャンセルする。
			this.Cursor = m_cursorCanMove;
			labelUnavailable.Cursor = m_cursorCanMove;

			// 初期値設定
			m_drawLocking = false;
		}
		/// <summary>
		/// Releases the icon handle kept for the on-item cursor and zeroes it, so a second pass
		/// does not release it again.
		/// </summary>
		~CWChartCross()
		{
			if (m_ipOnItem != System.IntPtr.Zero)
			{
				CCommon.DestroyIcon(m_ipOnItem);
				m_ipOnItem = System.IntPtr.Zero;
			}
		}
		/// <summary>
		/// Maps three yes/no tests to one of eight categories: row/column switch on or off, exactly
		/// one numeric item selected or not (0 and 2 or more both count as multi), and numeric
		/// direction ND_ROW or any other value (treated as column). Example: switch off, 3 items
		/// selected, column direction gives CFS_COLNUM_MULTINUM_RCSWOFF. It reads the m_spec and
		/// m_src fields directly, so both must be set.
		/// </summary>
		public EChartCategoryFromSpec IdentChartCategory() 
		{
			CChartSourceCross src = m_src;

			if (m_spec.RowColSwitched == true)
			{
				if (m_spec.NumSelection.GetSelectedCount() == 1)
				{
					if (src.CrossTable.CrossSpec.NumDirection == CCrossTableSpec.ENumDirection.ND_ROW)
					{
						return EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON;
					}
					else
					{
						return EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON;
					}
				}
				else
				{
					if (src.CrossTable.CrossSpec.NumDirection == CCrossTableSpec.ENumDirection.ND_ROW)
					{
						return EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON;
					}
					else
					{
						return EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON;
					}
				}
			}
			else
			{
				if (m_spec.NumSelection.GetSelectedCount() == 1)
				{
					if (src.CrossTable.CrossSpec.NumDirection == CCrossTableSpec.ENumDirection.ND_ROW)
					{
						return EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF;
					}
					else
					{
						return EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF;
					}
				}
				else
				{
					if (src.CrossTable.CrossSpec.NumDirection == CCrossTableSpec.ENumDirection.ND_ROW)
					{
						return EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF;
					}
					else
					{
						return EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF;
					}
				}
			}
		}
		#endregion
		#region "プロパティ"
		/// <summary>
		/// The getter creates a spec on first use from the CAccessorCross singleton's current
		/// state. DrawChart and the other methods read the m_spec field, so the spec must be
		/// assigned or created through this getter before they run.
		/// </summary>
		public CChartSpec ChartSpec
		{
			get
			{
				if (m_spec == null)
				{
					CAccessorCross accessor = CAccessorCross.GetInstance();
					// Uses the hierarchy item at the current row layer and at the current column
					// layer, together with the row and column data lists and the numeric items,
					// tagged as a cross table.
					CDataUnitInfo dataUnitInfo = new CDataUnitInfo(accessor.HierarchyRow[(int)accessor.CurrentLayerRow].ItemId, accessor.DataListRow, accessor.HierarchyCol[(int)accessor.CurrentLayerCol].ItemId, accessor.DataListCol, accessor.NumDataItems, ESumTableType.SS_CROSS);
					m_spec = new CChartSpec(accessor.SumItemID, dataUnitInfo);
				}
				return m_spec;
			}
			set { m_spec = value; }
		}
		/// <summary>
		/// Write-only switch for m_drawLocking, used to stop resize-driven redraws.
		/// </summary>
		public bool LockDrawing
		{
			set
			{
				m_drawLocking = value;
			}
		}
		public CChartSourceCross GetChartSource()
		{
			return m_src;
		}
		public void SetChartSource(CChartSourceCross chartSrc)
		{
			m_src = chartSrc;
		}
		/// <summary>
		/// The getter reports whether the message label is hidden, not the charts' Enabled flags;
		/// the setter enables or disables all three charts together and shows the label when
		/// disabling.
		/// </summary>
		public bool ChartEnabled
		{
			get { return !labelUnavailable.Visible; }
			set 
			{
				m_stdChart.Enabled = value;
				m_compoChart.Enabled = value;
				m_3dChart.Enabled = value;
				labelUnavailable.Visible = !value;
			}
		}
		public void SetUnavalableMessage(string message)
		{
			// The fixed header line always comes first, with the given message on the next line.
			labelUnavailable.Text = "グラフを描画できません。" + "\r\n" + message;
		}
		#endregion
		#region "テーブルデータoverrider"
		/// <summary>
		/// Chartのインスタンスを作成し、データソースをセットする
		/// </summary>
		/// <returns>データソースが正常にセットされたか</returns>
		public bool DrawChart()
		{
			// A new creator is built on every call, so any state held by the previous creator is
			// dropped.
			m_chartCreator = SCChartCreatorBuilder.CreateChartBuilder(m_spec, ESumTableType.SS_CROSS);
			// Only the two charts not chosen are hidden here; the chosen chart's visibility is set
			// after validation. Any other category leaves m_currentChart as it was.
			switch (m_chartCreator.CategoryOfUltraChart)
			{
				case EWhichUltraChart.WUC_STD: m_currentChart = m_stdChart; m_compoChart.Visible = false; m_3dChart.Visible = false; break;
				case EWhichUltraChart.WUC_COMPO: m_currentChart = m_compoChart; m_stdChart.Visible = false; m_3dChart.Visible = false; break;
				case EWhichUltraChart.WUC_3D: m_currentChart = m_3dChart; m_stdChart.Visible = false; m_compoChart.Visible = false; break;
				default: break;
			}
			// Source and spec are given to the creator before it is validated or asked to build
			// the chart.
			m_chartCreator.ChartSource = m_src;
			m_chartCreator.ChartSpec = m_spec;

			string unavailMsg = "";
			// When the settings are invalid, the creator's message is shown, all charts are
			// disabled and the method returns false without calling CreateChart.
			if (m_chartCreator.IsValidSettingsToDrawChart(out unavailMsg) == false)
			{
				SetUnavalableMessage(unavailMsg);
				ChartEnabled = false;
				m_currentChart.Visible = false;
				return false;
			}
			else
			{
				ChartEnabled = true;
				m_currentChart.Visible = true;
			}

			try
			{
				m_chartCreator.CreateChart(m_currentChart);
			}
			catch (CExceptionOfNoData Ex)
			{
				// A no-data condition is treated like invalid settings: the message comes from the
				// exception and the method returns false.
				SetUnavalableMessage(Ex.ErrorMessage);
				m_currentChart.Visible = false;
				ChartEnabled = false;
				return false;
			}
			catch (System.Exception Ex)
			{
				// Any other exception only shows a message box; the method still returns true and
				// the chart stays visible and enabled.
				System.Windows.Forms.MessageBox.Show(Ex.Message + "\r\n" + Ex.StackTrace, "例外", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}

			return true;
		}

		#endregion
		public Size GetChartSize()
		{
			// Reports the size of the chart DrawChart selected.
			return new Size(m_currentChart.Width, m_currentChart.Height);
		}

		#region "設定ファイル時code"
		public void SetChartColor(CSpecColorElements specColorElements)
		{
			// Does nothing until all three charts exist.
			if (m_stdChart == null || m_compoChart == null || m_3dChart == null) { return; }
			//
			CSpecColor[] specColors = specColorElements.ElementColors;
			PaintElement pe;
			// One alpha value, derived from the spec's transparency percent, is used for the
			// palette, the fills and FillOpacity.
			byte alphaLevel = CChartConst.ConvertTransPercentToAlphaLevel(specColorElements.TransparentPercent);
			//
			m_stdChart.ColorModel.Skin.PEs.Clear();
			m_compoChart.ColorModel.Skin.PEs.Clear();
			m_3dChart.ColorModel.Skin.PEs.Clear();
			//
			m_stdChart.ColorModel.CustomPalette = new Color[specColors.Count<CSpecColor>()];
			m_compoChart.ColorModel.CustomPalette = new Color[specColors.Count<CSpecColor>()];
			m_3dChart.ColorModel.CustomPalette = new Color[specColors.Count<CSpecColor>()];
			//
			m_stdChart.ColorModel.AlphaLevel = alphaLevel;
			m_compoChart.ColorModel.AlphaLevel = alphaLevel;
			m_3dChart.ColorModel.AlphaLevel = alphaLevel;
			//
			for (int idx = 0; idx < specColors.Count<CSpecColor>(); idx++)
			{
				pe = new PaintElement();
				pe.FillGradientStyle = specColors[idx].FillGradientStyle;
				pe.Hatch = specColors[idx].Hatch;
				//
				m_stdChart.ColorModel.CustomPalette[idx] = new Color();
				m_compoChart.ColorModel.CustomPalette[idx] = new Color();
				m_3dChart.ColorModel.CustomPalette[idx] = new Color();
				//
				m_stdChart.ColorModel.CustomPalette[idx] = Color.FromArgb(alphaLevel, specColors[idx].MainColor);
				m_compoChart.ColorModel.CustomPalette[idx] = Color.FromArgb(alphaLevel, specColors[idx].MainColor);
				m_3dChart.ColorModel.CustomPalette[idx] = Color.FromArgb(alphaLevel, specColors[idx].MainColor);
				//
				switch (specColors[idx].PaintType)
				{
					case CSpecColor.EPaintType.PT_PLAIN:
						pe.ElementType = PaintElementType.Solid;
						// Each color is rebuilt from its ARGB value, then given the shared alpha.
						pe.Fill = System.Drawing.Color.FromArgb(alphaLevel, Color.FromArgb(specColors[idx].MainColor.ToArgb()));
						pe.FillStopColor = System.Drawing.Color.FromArgb(alphaLevel, Color.FromArgb(specColors[idx].SubColor.ToArgb()));
						pe.FillOpacity = alphaLevel;
						break;
					case CSpecColor.EPaintType.PT_GRADIATION:
						pe.ElementType = PaintElementType.Gradient;
						pe.Fill = System.Drawing.Color.FromArgb(alphaLevel, Color.FromArgb(specColors[idx].MainColor.ToArgb()));
						pe.FillStopColor = System.Drawing.Color.FromArgb(alphaLevel, Color.FromArgb(specColors[idx].SubColor.ToArgb()));
						pe.FillOpacity = alphaLevel;
						break;
					case CSpecColor.EPaintType.PT_HATCH:
						pe.ElementType = PaintElementType.Hatch;
						// For hatching, the sub color is the fill and the main color the stop
						// color, the reverse of the plain and gradient cases.
						pe.Fill = System.Drawing.Color.FromArgb(alphaLevel, Color.FromArgb(specColors[idx].SubColor.ToArgb()));
						pe.FillStopColor = System.Drawing.Color.FromArgb(alphaLevel, Color.FromArgb(specColors[idx].MainColor.ToArgb()));
						pe.FillOpacity = alphaLevel;
						break;
				}

				// Border rules: radar always uses the frame color at width 1. A gradient without a
				// frame uses the main color at width 0, or no stroke for pie or doughnut not shown
				// singly. Every other case uses the frame color if DrawFrame is set, else the main
				// color, at width 1.
				if (m_spec.ChartType == EChartType.CT_2D_RADAR)
				{
					pe.Stroke = specColors[idx].FrameColor;
					pe.StrokeWidth = 1;
				}
				else
				{
					if ((specColors[idx].DrawFrame == false) && (specColors[idx].PaintType == CSpecColor.EPaintType.PT_GRADIATION))
					{
						pe.Stroke = specColors[idx].MainColor;
						pe.StrokeWidth = 0;
						if ((m_spec.ChartType == EChartType.CT_2D_PIE && m_spec.ForOwnChartTypes.ForPieChart.DisplayBySingle == false)
							|| (m_spec.ChartType == EChartType.CT_2D_DOUGHNUT && m_spec.ForOwnChartTypes.ForDoughnutChart.DisplayBySingle == false)
							)
						{
							pe.Stroke = Color.Empty;
						}
					}
					else
					{
						pe.Stroke = (specColors[idx].DrawFrame == true) ? specColors[idx].FrameColor : specColors[idx].MainColor;
						pe.StrokeWidth = 1;
					}
				}
				//
				m_stdChart.ColorModel.Skin.PEs.Add(pe);
				m_compoChart.ColorModel.Skin.PEs.Add(pe);
				//
				PaintElement peGradient3d = new PaintElement();
				peGradient3d.FillGradientStyle = GradientStyle.None;
				peGradient3d.ElementType = PaintElementType.Solid;
				peGradient3d.Fill = System.Drawing.Color.FromArgb(alphaLevel, Color.FromArgb(specColors[idx].MainColor.ToArgb()));
				peGradient3d.FillStopColor = System.Drawing.Color.FromArgb(alphaLevel, Color.FromArgb(specColors[idx].SubColor.ToArgb()));
				peGradient3d.FillOpacity = alphaLevel;
				m_3dChart.ColorModel.Skin.PEs.Add(peGradient3d);
			}
		}
		/// <summary>
		/// Single-chart variant used for off-screen rendering. It sets palette and fills with the
		/// same rules as above but applies none of the border rules.
		/// </summary>
		public void SetChartColor(UltraChart chart, CSpecColorElements specColorElements)
		{
			CSpecColor[] specColors = specColorElements.ElementColors;
			PaintElement pe = null;
			byte alphaLevel = CChartConst.ConvertTransPercentToAlphaLevel(specColorElements.TransparentPercent);
			chart.ColorModel.Skin.PEs.Clear();
			chart.ColorModel.CustomPalette = new Color[specColors.Count<CSpecColor>()];
			chart.ColorModel.AlphaLevel = alphaLevel;
			//
			for (int idx = 0; idx < specColors.Count<CSpecColor>(); idx++)
			{
				pe = new PaintElement();
				pe.FillGradientStyle = specColors[idx].FillGradientStyle;
				pe.Hatch = specColors[idx].Hatch;
				chart.ColorModel.CustomPalette[idx] = new Color();
				chart.ColorModel.CustomPalette[idx] = Color.FromArgb(alphaLevel, specColors[idx].MainColor);
				switch (specColors[idx].PaintType)
				{
					case CSpecColor.EPaintType.PT_PLAIN:
						pe.ElementType = PaintElementType.Solid;
						pe.Fill = System.Drawing.Color.FromArgb(alphaLevel, Color.FromArgb(specColors[idx].MainColor.ToArgb()));
						pe.FillStopColor = System.Drawing.Color.FromArgb(alphaLevel, Color.FromArgb(specColors[idx].SubColor.ToArgb()));
						pe.FillOpacity = alphaLevel;
						break;
					case CSpecColor.EPaintType.PT_GRADIATION:
						pe.ElementType = PaintElementType.Gradient;
						pe.Fill = System.Drawing.Color.FromArgb(alphaLevel, Color.FromArgb(specColors[idx].MainColor.ToArgb()));
						pe.FillStopColor = System.Drawing.Color.FromArgb(alphaLevel, Color.FromArgb(specColors[idx].SubColor.ToArgb()));
						pe.FillOpacity = alphaLevel;
						break;
					case CSpecColor.EPaintType.PT_HATCH:
						pe.ElementType = PaintElementType.Hatch;
						pe.Fill = System.Drawing.Color.FromArgb(alphaLevel, Color.FromArgb(specColors[idx].SubColor.ToArgb()));
						pe.FillStopColor = System.Drawing.Color.FromArgb(alphaLevel, Color.FromArgb(specColors[idx].MainColor.ToArgb()));
						pe.FillOpacity = alphaLevel;
						break;
				}
				chart.ColorModel.Skin.PEs.Add(pe);
			}
		}
		#endregion


		/// <summary>
		/// Any exception from SaveTo becomes a false return.
		/// </summary>
		public bool SaveImageTo(string filename, System.Drawing.Imaging.ImageFormat format)
		{
			try
			{
				m_currentChart.SaveTo(filename, format);
			}
			catch (System.Exception)
			{
				return false;
			}

			return true;
		}

		public bool SaveImageTo(System.IO.MemoryStream stream)
		{
			try
			{
				// Always writes BMP format.
				m_currentChart.SaveTo(stream, ImageFormat.Bmp);
			}
			catch (System.Exception)
			{
				return false;
			}

			return true;
		}
		/// <summary>
		/// Renders at the requested size on a new UltraChart with its own creator, so
		/// m_currentChart and m_chartCreator are left untouched. Settings are not validated first;
		/// any exception, including a no-data one, returns false.
		/// </summary>
		public bool SaveImageTo(System.IO.MemoryStream stream, int width, int height)
		{
			UltraChart tempChart = new UltraChart();
			SetChartColor(tempChart, m_spec.ElementColorSetting);
			tempChart.Width = width;
			tempChart.Height = height;
			VCChartCreator chartCreator = SCChartCreatorBuilder.CreateChartBuilder(m_spec, ESumTableType.SS_CROSS);
			chartCreator.ChartSource = m_src;
			chartCreator.ChartSpec = m_spec;

			try
			{
				chartCreator.CreateChart(tempChart);
				tempChart.SaveTo(stream, ImageFormat.Bmp);
			}
			catch (System.Exception)
			{
				return false;
			}
			return true;
		}


		#region "チャート用event handler"
		private void CChartView_Resize(object sender, System.EventArgs e)
		{
			// Returns until DrawChart has selected a current chart.
			if (m_stdChart == null || m_compoChart == null || m_3dChart == null || m_currentChart == null) { return; }
			// The charts are resized even while drawing is locked; only the redraw below is
			// skipped.
			m_stdChart.Width = Width;
			m_compoChart.Width = Width;
			m_3dChart.Width = Width;
			m_stdChart.Height = Height;
			m_compoChart.Height = Height;
			m_3dChart.Height = Height;
			if (m_drawLocking == true)
			{
				return;
			}

			if (m_spec == null) return;
			if (m_src == null) return;
			// The cursor is reset only when it shows the idle state (move or default); the on-item
			// and moving cursors are left alone. Floating arrangement uses the move cursor, any
			// other mode the default arrow.
			if (m_currentChart.Cursor == m_cursorCanMove || m_currentChart.Cursor == System.Windows.Forms.Cursors.Default)
			{
				if (CImportHelper.hsmGetChartArrangeMode(CImportHelper.ESumTable.SUMTABLE_CROSS) == CImportHelper.EArrangeChart.EC_FLOATING)
				{
					m_currentChart.Cursor = m_cursorCanMove;
				}
				else
				{
					m_currentChart.Cursor = System.Windows.Forms.Cursors.Default;
				}
			}

			// A 3D doughnut is fully redrawn on each resize to adjust its rotation center, and the
			// 2D doughnut check below is skipped.
			if (m_currentChart.ChartType == ChartType.DoughnutChart3D) // ドーナツは円グラフの設定と二度手間だが別物で止むを得ず
			{
				DrawChart(); // ドーナツチャート回転中心の調整
				return;
			}

			// A single 2D doughnut showing center information is also redrawn; every other chart
			// type is not redrawn here.
			if (m_spec.ChartType == EChartType.CT_2D_DOUGHNUT && m_spec.ForOwnChartTypes.ForDoughnutChart.DisplayBySingle == true
					&& m_spec.ForOwnChartTypes.ForDoughnutChart.DisplayCenterInf == true)
			{
				DrawChart();
			}
		}

		/// <summary>
		/// Copies annotation positions from the current chart back into the spec by index, so the
		/// chart's annotations must be in the same order as the spec's and at least as many.
		/// </summary>
		public void ApplyAnnotationCoordinate()
		{
			CAnnotationList annotationList = m_spec.AnnotationList;
			for (int i = 0; i < annotationList.Annotations.Count; i++)
			{
				annotationList.Annotations[i].X = m_currentChart.Annotations[i].Location.LocationX;
				annotationList.Annotations[i].Y = m_currentChart.Annotations[i].Location.LocationY;
			}
		}
		/// <summary>
		/// While this flag is true, the mouse handlers ignore presses, moves and releases, so
		/// dragging an annotation does not also move the chart.
		/// </summary>
		private void AnnotationDragStarted(object sender)
		{
			m_annotationDragging = true;
		}
		/// <summary>
		/// The drag is over, so the flag is cleared before subscribers hear of the move.
		/// </summary>
		private void AnnotationDragged(object sender)
		{
			m_annotationDragging = false;
			if (AnnotationMove != null)
			{
				AnnotationMove();
			}
		}

		public delegate void AnnotationAddHandler(int x, int y);
		public event AnnotationAddHandler AnnotationAdd;
		public delegate void AnnotationMovedHandler();
		public event AnnotationMovedHandler AnnotationMove;
		public delegate void AnnotationEditHandler(int id);
		public event AnnotationEditHandler AnnotationEdit;
		public delegate void AnnotationDeleteHandler(int id);
		public event AnnotationDeleteHandler AnnotationDelete;
		/// <summary>
		/// コンテキストメニュー表示直前に注釈を右クリックされていたことを記録する。
		/// </summary>
		private int m_popupAnnoId = -1;
		private void ShowPopupOnAnnotation(int id)
		{
			m_popupAnnoId = id;
		}

		/// <summary>
		/// Raised only in floating arrangement for a left-button drag that did not start on an
		/// annotation, a data item or with Alt held.
		/// </summary>
		public delegate void ChartMouseDownHandler(object sender, System.Windows.Forms.MouseEventArgs e);
		public event ChartMouseDownHandler ChartMouseDown;
		public delegate void ChartMouseMoveHandler(object sender, System.Windows.Forms.MouseEventArgs e);
		public event ChartMouseMoveHandler ChartMouseMove;
		public delegate void ChartMouseUpHandler(object sender, System.Windows.Forms.MouseEventArgs e);
		public event ChartMouseUpHandler ChartMouseUp;
		private void mainChart_FillSceneGraph(object sender, FillSceneGraphEventArgs e)
		{
			// No scene work while the chart is disabled or before DrawChart has built a creator.
			if (!ChartEnabled) return;
			if (m_chartCreator == null) return;

			m_chartCreator.FillSceneGraph(sender, e);
		}
		private void mainChart_ChartDrawItem(object sender, ChartDrawItemEventArgs e)
		{
			if (m_chartCreator == null) return;
			m_chartCreator.ChartDrawItem(sender, e);
		}
		/// <summary>
		/// True between DataItemOver and DataItemOut; while set, left-button presses and drags are
		/// treated as item selection, not chart moves.
		/// </summary>
		private bool m_movingCursorOnItem;
		private void mainChart_DataItemOut(object sender, ChartDataEventArgs e)
		{
			if (m_stdChart == null || m_compoChart == null || m_3dChart == null) { return; }
			// Restores the idle cursor for the current arrangement mode: move cursor when
			// floating, default arrow otherwise.
			if (CImportHelper.hsmGetChartArrangeMode(CImportHelper.ESumTable.SUMTABLE_CROSS) == CImportHelper.EArrangeChart.EC_FLOATING)
			{
				m_currentChart.Cursor = m_cursorCanMove;
			}
			else
			{
				m_currentChart.Cursor = System.Windows.Forms.Cursors.Default;
			}
			m_movingCursorOnItem = false;
		}
		private void mainChart_DataItemOver(object sender, ChartDataEventArgs e)
		{
			if (m_stdChart == null || m_compoChart == null || m_3dChart == null) { return; }
			m_movingCursorOnItem = true;
			m_currentChart.Cursor = m_cursorOnItem;
		}
		private void mainChart_Chart3DTransformed(object sender, ChartTransform3DEventArgs e)
		{
			m_chartCreator.Chart3DRotated(sender, e);
		}
		private void mainChart_Click(object sender, System.EventArgs e)
		{
		}
		private void mainChart_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (m_chartCreator == null) return;
			// The right-button state is recorded before the early returns, so
			// mainChart_ChartDataClicked sees it even during an annotation drag or with Alt held.
			m_rightClicked = false;

			if ((System.Windows.Forms.Form.MouseButtons & MouseButtons.Right) == MouseButtons.Right)
			{
				m_rightClicked = true;
			}

			// 注釈のドラッグと、グラフの移動（回転）を処理しないようにする。
			if (m_annotationDragging)
			{
				return;
			}
			// With Alt held the press does not start a chart move.
			if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Alt) == System.Windows.Forms.Keys.Alt)
			{
				return;
			}
			if (CAccessorCross.GetInstance().ChartPosMode != CImportHelper.EArrangeChart.EC_FLOATING)
			{
				return;
			}

			// Cleared only after the checks above pass, so a rejected press leaves the flag from
			// the previous sequence.
			m_leftClicked = false;
			if ((System.Windows.Forms.Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
			{
				if (m_movingCursorOnItem)
				{
					return;
				}
				// mainChart_MouseMove and mainChart_MouseUp act only while this is true.
				m_leftClicked = true;  // マウスリリース時に一連のDrag操作を処理するか判断するため
				m_currentChart.Cursor = m_cursorMoving;
				ChartMouseDown(sender, e);
			}
		}
		private void mainChart_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (m_chartCreator == null) return;
			// 注釈のドラッグと、グラフの移動（回転）を処理しないようにする。
			if (CAccessorCross.GetInstance().ChartPosMode != CImportHelper.EArrangeChart.EC_FLOATING)
			{
				return;
			}
			// Moves are forwarded only while the left button is held after a press that started a
			// move.
			if ((System.Windows.Forms.Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
			{
				if (m_annotationDragging)
				{
					return;
				}
				if (m_leftClicked == false)
				{
					return;
				}
				if (m_movingCursorOnItem == true)
				{
					return; // アイテムの選択
				}
				ChartMouseMove(sender, e);
			}
		}
		private void mainChart_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (m_chartCreator == null) return;
			// 注釈のドラッグと、グラフの移動（回転）を処理しないようにする。
			if (m_annotationDragging)
			{
				return;
			}
			if (m_leftClicked == false)
			{
				return;
			}
			if (CAccessorCross.GetInstance().ChartPosMode != CImportHelper.EArrangeChart.EC_FLOATING)
			{
				return;
			}
			if (m_movingCursorOnItem == true)
			{
				return;
			}
			// The move ends here: the flag is cleared and the idle move cursor restored.
			ChartMouseUp(sender, e);
			m_leftClicked = false;
			m_currentChart.Cursor = m_cursorCanMove;
		}
		private void mainChart_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Alt sets the rotate cursor only for 3D chart types.
			if (!m_spec.ChartTypeIs3D) { return; }
			if ((e.Modifiers & System.Windows.Forms.Keys.Alt) == System.Windows.Forms.Keys.Alt)
			{
				m_altPressing = true;
				System.Windows.Forms.Cursor.Current = m_cursorRotate;
			}
		}

		private void mainChart_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (!m_spec.ChartTypeIs3D) { return; }
			if (!m_altPressing) { return; }
			// The cursor is restored only after Alt was flagged and is no longer among the
			// modifiers.
			if ((e.Modifiers & System.Windows.Forms.Keys.Alt) == System.Windows.Forms.Keys.Alt) { return; }
			//
			m_altPressing = false;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
		private void mainChart_ChartDataClicked(object sender, ChartDataEventArgs e)
		{
			if (m_chartCreator == null) return;
			// A right click only records the clicked row and column for the context menu; no
			// drill-down happens.
			if (m_rightClicked) // 右クリックでコンテキストメニューが開かれたときに横取りして格納しておく。
			{
				// 右クリックアイテムの軸値を控えておき、コンテキストメニュー表示時にこれを参照する。
				m_rightClickedItemCol = e.DataColumn;
				m_rightClickedItemRow = e.DataRow;
				return;
			}
			m_currentChart.Cursor = m_cursorCanMove;

			m_chartCreator.ChartDataClicked(sender, e);
			// DrillDown returning true means the target layer changed, and the parent is told
			// through LayerChanged.
			if (m_chartCreator.DrillDown(e))
			{
				if (LayerChanged != null && LayerChanged != null)
					LayerChanged(); // 親フォームの対象階層の位置に反映。
			}
		}
		private void mainChart_Scrolling(object sender, ChartScrollScaleEventArgs e)
		{
			if (m_chartCreator == null) return;
			m_chartCreator.Scrolling(sender, e);
		}
		private void mainChart_Scaling(object sender, ChartScrollScaleEventArgs e)
		{
			if (m_chartCreator == null) return;
			m_chartCreator.Scaling(sender, e);
		}

		private void toolStripMenuItemSlice_Click(object sender, System.EventArgs e)
		{
			if (m_chartCreator == null) { return; }
			if (m_rightClickedItemRow == -1) { return; }
			// Slices the pie at the row recorded by the last right click on a data item.
			m_chartCreator.SlicePie(m_rightClickedItemRow, true);
			m_rightClickedItemRow = -1; // 初期化
			m_rightClickedItemCol = -1; // 初期化
		}

		private void toolStripMenuItemSliceReset_Click(object sender, System.EventArgs e)
		{
			if (m_chartCreator == null) { return; }
			m_chartCreator.ResetPieSlicing();
		}

		private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			var accessor = CAccessorCross.GetInstance();
			// Syncs the check marks with the spec's drill-down direction each time the menu opens.
			switch (m_spec.DrillDownDir)
			{
				case EDrillDownDir.DD_ROWCOL:
					toolStripMenuItemDDDRowCol.Checked = true;
					toolStripMenuItemDDDRow.Checked = false;
					toolStripMenuItemDDDCol.Checked = false;
					break;
				case EDrillDownDir.DD_ROW:
					toolStripMenuItemDDDRowCol.Checked = false;
					toolStripMenuItemDDDRow.Checked = true;
					toolStripMenuItemDDDCol.Checked = false;
					break;
				case EDrillDownDir.DD_COL:
					toolStripMenuItemDDDRowCol.Checked = false;
					toolStripMenuItemDDDRow.Checked = false;
					toolStripMenuItemDDDCol.Checked = true;
					break;
			}

			// Edit and delete are available only when the menu opened over an annotation.
			if (m_popupAnnoId == -1)
			{
				toolStripMenuItemEditAnnotation.Enabled = false;
				toolStripMenuItemDeleteAnnotation.Enabled = false;
			}
			else
			{
				toolStripMenuItemEditAnnotation.Enabled = true;
				toolStripMenuItemDeleteAnnotation.Enabled = true;
			}

			// Adding is disabled once the spec holds ANNOTATION_MAX_COUNT annotations.
			if (m_spec.AnnotationList.Annotations.Count < CChartConst.ANNOTATION_MAX_COUNT)
			{
				toolStripMenuItemAddAnno.Enabled = true;
			}
			else
			{
				toolStripMenuItemAddAnno.Enabled = false;
			}

			// Slicing applies only to pie and doughnut charts, 2D or 3D.
			switch (m_spec.ChartType)
			{
				case EChartType.CT_2D_PIE:
				case EChartType.CT_2D_DOUGHNUT:
				case EChartType.CT_3D_PIE:
				case EChartType.CT_3D_DOUGHNUT:
					toolStripMenuItemSlice.Enabled = true;
					toolStripMenuItemSliceReset.Enabled = true;
					break;
				default:
					toolStripMenuItemSlice.Enabled = false;
					toolStripMenuItemSliceReset.Enabled = false;
					break;
			}

			// Fixing the angle applies only to the 3D chart category; the designer also sets this
			// item to hidden.
			if (m_chartCreator.CategoryOfUltraChart == EWhichUltraChart.WUC_3D)
			{
				toolStripMenuItemFixAngle.Enabled = true;
			}
			else
			{
				toolStripMenuItemFixAngle.Enabled = false;
			}
		}
		private void toolStripMenuItemAddAnno_Click(object sender, System.EventArgs e)
		{
			if (this.AnnotationAdd != null)
			{
				// New annotations are requested at the fixed position (50, 50).
				AnnotationAdd(50, 50);
			}
		}
		private void toolStripMenuItemEditAnnotation_Click(object sender, System.EventArgs e)
		{
			if (m_popupAnnoId == -1) { return; }
			if (this.AnnotationEdit != null)
			{
				AnnotationEdit(m_popupAnnoId);
			}
			m_popupAnnoId = -1;
		}

		private void toolStripMenuItemDeleteAnnotation_Click(object sender, System.EventArgs e)
		{
			if (m_popupAnnoId == -1) { return; }
			if (this.AnnotationDelete != null)
			{
				AnnotationDelete(m_popupAnnoId);
			}
			m_popupAnnoId = -1;
		}


		private void toolStripMenuItemFixAngle_Click(object sender, System.EventArgs e)
		{
			m_chartCreator.SaveRotationAngle();
		}

		/// <summary>
		/// The drill-down items change only the spec's direction and the check marks; nothing is
		/// redrawn here.
		/// </summary>
		private void toolStripMenuItemDDDRowCol_Click(object sender, System.EventArgs e)
		{
			toolStripMenuItemDDDRowCol.Checked = true;
			toolStripMenuItemDDDRow.Checked = false;
			toolStripMenuItemDDDCol.Checked = false;
			m_spec.DrillDownDir = EDrillDownDir.DD_ROWCOL;
		}

		private void toolStripMenuItemDDDRow_Click(object sender, System.EventArgs e)
		{
			toolStripMenuItemDDDRowCol.Checked = false;
			toolStripMenuItemDDDRow.Checked = true;
			toolStripMenuItemDDDCol.Checked = false;
			m_spec.DrillDownDir = EDrillDownDir.DD_ROW;
		}

		private void toolStripMenuItemDDDCol_Click(object sender, System.EventArgs e)
		{
			toolStripMenuItemDDDRowCol.Checked = false;
			toolStripMenuItemDDDRow.Checked = false;
			toolStripMenuItemDDDCol.Checked = true;
			m_spec.DrillDownDir = EDrillDownDir.DD_COL;
		}
		#endregion
		#region "コンポーネント デザイナで生成されたコード "
		private System.ComponentModel.IContainer components;
		//注意: 以下のプロシージャは Windows フォーム デザイナで必要です。
		//Windows フォーム デザイナを使って変更してください。
		//コード エディタを使って変更しないでください。
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSlice;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddAnno;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFixAngle;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSliceReset;
		private System.Windows.Forms.Label labelUnavailable;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDDD;
		private ToolStripMenuItem toolStripMenuItemDDDRowCol;
		private ToolStripMenuItem toolStripMenuItemDDDRow;
		private ToolStripMenuItem toolStripMenuItemDDDCol;
		private ToolStripMenuItem toolStripMenuItemEditAnnotation;
		private ToolStripMenuItem toolStripMenuItemDeleteAnnotation;
		private System.Windows.Forms.Cursor m_cursorRotate;
		private System.Windows.Forms.Cursor m_cursorCanMove;
		private System.Windows.Forms.Cursor m_cursorMoving;
		/// <summary>
		/// グラフオブジェクト上のカーソル形状
		/// </summary>
		private System.IntPtr m_ipOnItem = System.IntPtr.Zero;
		private System.Windows.Forms.Cursor m_cursorOnItem;
		/// <summary>
		/// Set only by a press that starts a chart move, and cleared on release.
		/// </summary>
		private bool m_leftClicked; // 左マウスボタンが押下されたこと
		private bool m_annotationDragging;
		/// <summary>
		/// Tracks an Alt press seen by mainChart_KeyDown, so mainChart_KeyUp restores the cursor
		/// only once.
		/// </summary>
		private bool m_altPressing;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the context menu and the message label. The label and this control send their
		/// mouse events to the same handlers as the charts, so a move can also start where the
		/// message is shown.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItemDDD = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemDDDRow = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemDDDCol = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemDDDRowCol = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSlice = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSliceReset = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemAddAnno = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemEditAnnotation = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemDeleteAnnotation = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemFixAngle = new System.Windows.Forms.ToolStripMenuItem();
			this.labelUnavailable = new System.Windows.Forms.Label();
			this.contextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemDDD,
			this.toolStripMenuItemSlice,
			this.toolStripMenuItemSliceReset,
			this.toolStripMenuItemAddAnno,
			this.toolStripMenuItemEditAnnotation,
			this.toolStripMenuItemDeleteAnnotation,
			this.toolStripMenuItemFixAngle});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(201, 158);
			this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
			// 
			// toolStripMenuItemDDD
			// 
			this.toolStripMenuItemDDD.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemDDDRow,
			this.toolStripMenuItemDDDCol,
			this.toolStripMenuItemDDDRowCol});
			this.toolStripMenuItemDDD.Name = "toolStripMenuItemDDD";
			this.toolStripMenuItemDDD.Size = new System.Drawing.Size(200, 22);
			this.toolStripMenuItemDDD.Text = "ドリルダウン方向";
			// 
			// toolStripMenuItemDDDRow
			// 
			this.toolStripMenuItemDDDRow.Name = "toolStripMenuItemDDDRow";
			this.toolStripMenuItemDDDRow.Size = new System.Drawing.Size(98, 22);
			this.toolStripMenuItemDDDRow.Text = "行";
			this.toolStripMenuItemDDDRow.Click += new System.EventHandler(this.toolStripMenuItemDDDRow_Click);
			// 
			// toolStripMenuItemDDDCol
			// 
			this.toolStripMenuItemDDDCol.Name = "toolStripMenuItemDDDCol";
			this.toolStripMenuItemDDDCol.Size = new System.Drawing.Size(98, 22);
			this.toolStripMenuItemDDDCol.Text = "列";
			this.toolStripMenuItemDDDCol.Click += new System.EventHandler(this.toolStripMenuItemDDDCol_Click);
			// 
			// toolStripMenuItemDDDRowCol
			// 
			this.toolStripMenuItemDDDRowCol.Name = "toolStripMenuItemDDDRowCol";
			this.toolStripMenuItemDDDRowCol.Size = new System.Drawing.Size(98, 22);
			this.toolStripMenuItemDDDRowCol.Text = "行列";
			this.toolStripMenuItemDDDRowCol.Click += new System.EventHandler(this.toolStripMenuItemDDDRowCol_Click);
			// 
			// toolStripMenuItemSlice
			// 
			this.toolStripMenuItemSlice.Name = "toolStripMenuItemSlice";
			this.toolStripMenuItemSlice.Size = new System.Drawing.Size(200, 22);
			this.toolStripMenuItemSlice.Text = "切り分け";
			this.toolStripMenuItemSlice.Click += new System.EventHandler(this.toolStripMenuItemSlice_Click);
			// 
			// toolStripMenuItemSliceReset
			// 
			this.toolStripMenuItemSliceReset.Name = "toolStripMenuItemSliceReset";
			this.toolStripMenuItemSliceReset.Size = new System.Drawing.Size(200, 22);
			this.toolStripMenuItemSliceReset.Text = "全ての切り分けを解除";
			this.toolStripMenuItemSliceReset.Click += new System.EventHandler(this.toolStripMenuItemSliceReset_Click);
			// 
			// toolStripMenuItemAddAnno
			// 
			this.toolStripMenuItemAddAnno.Name = "toolStripMenuItemAddAnno";
			this.toolStripMenuItemAddAnno.Size = new System.Drawing.Size(200, 22);
			this.toolStripMenuItemAddAnno.Text = "注釈を追加";
			this.toolStripMenuItemAddAnno.Click += new System.EventHandler(this.toolStripMenuItemAddAnno_Click);
			// 
			// toolStripMenuItemEditAnnotation
			// 
			this.toolStripMenuItemEditAnnotation.Name = "toolStripMenuItemEditAnnotation";
			this.toolStripMenuItemEditAnnotation.Size = new System.Drawing.Size(200, 22);
			this.toolStripMenuItemEditAnnotation.Text = "注釈を編集...";
			this.toolStripMenuItemEditAnnotation.Click += new System.EventHandler(this.toolStripMenuItemEditAnnotation_Click);
			// 
			// toolStripMenuItemDeleteAnnotation
			// 
			this.toolStripMenuItemDeleteAnnotation.Name = "toolStripMenuItemDeleteAnnotation";
			this.toolStripMenuItemDeleteAnnotation.Size = new System.Drawing.Size(200, 22);
			this.toolStripMenuItemDeleteAnnotation.Text = "注釈を削除";
			this.toolStripMenuItemDeleteAnnotation.Click += new System.EventHandler(this.toolStripMenuItemDeleteAnnotation_Click);
			// 
			// toolStripMenuItemFixAngle
			// 
			this.toolStripMenuItemFixAngle.Name = "toolStripMenuItemFixAngle";
			this.toolStripMenuItemFixAngle.Size = new System.Drawing.Size(200, 22);
			this.toolStripMenuItemFixAngle.Text = "この回転角度を既定とする";
			this.toolStripMenuItemFixAngle.Visible = false;
			this.toolStripMenuItemFixAngle.Click += new System.EventHandler(this.toolStripMenuItemFixAngle_Click);
			// 
			// labelUnavailable
			// 
			this.labelUnavailable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelUnavailable.Location = new System.Drawing.Point(0, 0);
			this.labelUnavailable.Name = "labelUnavailable";
			this.labelUnavailable.Size = new System.Drawing.Size(321, 230);
			this.labelUnavailable.TabIndex = 4;
			this.labelUnavailable.Text = "dummy";
			this.labelUnavailable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelUnavailable.MouseDown += new System.Windows.Forms.MouseEventHandler(mainChart_MouseDown);
			this.labelUnavailable.MouseMove += new System.Windows.Forms.MouseEventHandler(mainChart_MouseMove);
			this.labelUnavailable.MouseUp += new System.Windows.Forms.MouseEventHandler(mainChart_MouseUp);
			// 
			// CChartView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.labelUnavailable);
			this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Name = "CWChartCross";
			this.Size = new System.Drawing.Size(321, 230);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(mainChart_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(mainChart_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(mainChart_MouseUp);
			this.Resize += new System.EventHandler(this.CChartView_Resize);
			this.contextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region "カスタムイベント、デリゲート"
		/// <summary>
		/// ドリルアップ・ダウンにより現在の対象階層位置が更新されたことをCWChartFrmに通知
		/// </summary>
		public delegate void LayerPositionChangedHangler();
		/// <summary>
		/// チャート用項目、軸ラベル集合など表示の要求
		/// </summary>
		public delegate void ShowChartDesignPanelHandler();

		/// <summary>
		/// チャート用項目、軸ラベル集合など非表示の要求
		/// </summary>
		public delegate void CloseChartDesignPanelHandler();

		/// <summary>
		/// 項目チェック状態の変更発生をCWChartFrmに通知
		/// </summary>
		public delegate void ChartDesignNumSelectionChangedHangler();
		/// <summary>
		/// プロットの集計項目動的変更の要求
		/// </summary>
		/// <param name="idx"></param>
		/// <param name="bCheck"></param>
		public delegate void ChartDesignPlotscsNumSelectorHangler(int idx, bool bCheck);
		#endregion
	}
}
