/*
 * Builds an Infragistics UltraChart from a chart spec through an abstract base class. Subclasses
 * supply the data tables, the axis range, the row/column lookup, drill-down and the actual
 * drawing, while this class runs the shared sequence around them. CreateChart stores the chart and
 * resets its axis, legend and data, then calls the subclass DrawChart. After that it adds user
 * annotations and titles, builds the tooltip format and dispatches value labels by show-value
 * type. The title-offset, legend and graphics helpers read m_chart, which only CreateChart
 * assigns, so they work only during or after a draw. CalcNumAxisMinMax and SetChartColor are
 * static and need no chart instance.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// グラフのコントローラ
    /// </summary>
    abstract class VCChartCreator
    {
        /// <summary>
        /// Target chart for the current draw; it stays null until CreateChart assigns it.
        /// </summary>
        protected Infragistics.Win.UltraWinChart.UltraChart m_chart = null;
        protected System.Windows.Forms.Label m_labelSample = new System.Windows.Forms.Label();




        /// <summary>
        /// True from the start of CreateChart until it finishes; subclasses read it through
        /// DrawProcessing.
        /// </summary>
        private bool m_drawProcessing = false;
        protected int m_chartAreaWidth = -1;
        protected int m_chartAreaHeight = -1;
        protected int m_nInnerWidth;
        protected CChartSpec m_spec;
        protected VCChartSource m_source = null;

        /// <summary>
        /// Min/max state kept for subclasses; nothing in this base class reads or writes it.
        /// </summary>
        protected CMinMaxVal m_minMaxCurrent;

        protected CMinMaxVal m_axisRange;
        /// <summary>
        /// The data and legend tables come in pairs, a normal one and a row/column-switched one;
        /// RankingTableForUltraChart picks between the ranking pair by m_spec.RowColSwitched.
        /// </summary>
        protected DataTable m_table = null;
        protected DataTable m_tableRCSwitched = null;
        protected DataTable m_dummyTableForLegend = null;
        protected DataTable m_dummyTableForLegendRCSwitched = null;
        protected DataTable m_rankingTable = null;
        protected DataTable m_rankingTableRCSwitched = null;

        /// <summary>
        /// Replaced with a new Hashtable on every CreateChart and handed to the chart's LabelHash,
        /// so labels from a previous draw are not carried over.
        /// </summary>
        protected System.Collections.Hashtable m_labelHash;

        // X・Y軸の線の太さ
        protected const int CURSER_FOR_X_THICKNESS_1 = 1;
        protected const int CURSER_FOR_Y_THICKNESS_1 = 1;


        /// <summary>
        /// チャートの種類
        /// </summary>
        abstract public EWhichUltraChart CategoryOfUltraChart { get; }

        /// <summary>
        /// チャート用DataTableを取得します
        /// </summary>
        abstract protected DataTable TableForUltraChart { get; }

        /// <summary>
        /// チャート用凡例DataTableを取得します
        /// </summary>
        abstract protected DataTable DummyTableForUltraChartLegend{get; }


        


        /// <summary>
        /// 行列情報を取得します
        /// </summary>
        abstract public bool DetectRowColumnFromEventArg(Infragistics.UltraChart.Shared.Events.ChartDataEventArgs e, out int row, out int column);

        /// <summary>
        /// 数値軸最大最小値を取得します
        /// </summary>
        abstract protected CMinMaxVal AxisRange{get;}


        /// <summary>
        /// チャートを描画します
        /// </summary>
        /// <param name="chart">対象となるUltraChart</param>
        abstract protected void DrawChart(Infragistics.Win.UltraWinChart.UltraChart chart);

        protected VCChartCreator()
            : base()
        {
        }


        /// <summary>
        /// graphicsの生成をUltraChartに依存しないようにするためのメソッド
        /// </summary>
        /// <returns></returns>
        protected Graphics CreateGraphics()
        {
            // Throws if called before CreateChart, because m_chart is null until then.
            return m_chart.CreateGraphics();
        }


        /// <summary>
        /// チャート描画中であるかどうか
        /// </summary>
        protected bool DrawProcessing
        {
            get
            {
                return m_drawProcessing;
            }
        }


        public CChartSpec ChartSpec
        {
            get
            {
                return m_spec;
            }
            set
            {
                m_spec = value;
            }
        }

        public VCChartSource ChartSource
        {
            get
            {
                return m_source;
            }
            set
            {
                m_source = value;
            }
        }

        /// <summary>
        /// データの状態を確認して、描画可能な状態であるかどうかを調べます
        /// </summary>
        /// <param name="invalidReason">描画不可能な場合に、その理由を出力します</param>
        /// <returns>描画可能な場合はtrue。それ以外はfalse</returns>
        public virtual bool IsValidSettingsToDrawChart(out string invalidReason)
        {
            // The base implementation accepts any settings and reports an empty reason; subclasses
            // override it to reject data they cannot draw.
            invalidReason = "";
            return true;
        }


        /// <summary>
        /// The default returns a fresh angle object; only subclasses that read rotation from the
        /// chart override it.
        /// </summary>
        public virtual CSpecRotationAngle GetRotationAngleFromUltraChart(){ return new CSpecRotationAngle(); }


        public virtual void SaveRotationAngle() { }

        /// <summary>
        /// Requires m_spec to be set; it returns whichever ranking table matches the current
        /// row/column orientation, and that table may be null if the subclass never filled it.
        /// </summary>
        protected DataTable RankingTableForUltraChart
        {
            get
            {
                if (m_spec.RowColSwitched)
                {
                    return this.m_rankingTableRCSwitched;
                }
                else
                {
                    return this.m_rankingTable;
                }
            }
        }



        /// <summary>
        /// ビューワからチャートを描画します
        /// </summary>
        /// <param name="chart"></param>
        public void CreateChart(Infragistics.Win.UltraWinChart.UltraChart chart)
        {
            // The chart is stored first because DrawAnnotations, the title offset helpers and
            // CreateGraphics all read m_chart rather than the parameter.
            m_chart = chart;
            m_drawProcessing = true;

            m_labelHash = new System.Collections.Hashtable();
            m_chart.LabelHash = m_labelHash;


            // The chart's pixel size is written into the spec and also passed to the native
            // helper, so both work from the same dimensions for this draw.
            m_spec.ChartSize = m_chart.Size;
            CImportHelper.SetChartSize(m_chart.Size.Width, m_chart.Size.Height);


            // Existing annotations are removed before anything else, so the user annotations and
            // titles added later in DrawAnnotations are not duplicated across redraws.
            chart.Annotations.Annotations.Clear();


            // Throws CExceptionOfNoData when nothing is selected, before any reset or drawing
            // happens, so the chart keeps its previous axis and data settings.
            if (m_spec.NumSelection.GetSelectedCount() == 0)
            {
                //対象データがないので処理を行わない
                throw new CExceptionOfNoData("対象データがありません。");
            }

            EWhichUltraChart typeBackup = this.CategoryOfUltraChart;

            


            // These resets run before DrawChart so the subclass starts from default axis, legend
            // and data binding instead of leftovers from the previous chart type.
            chart.ResetAxis();
            chart.ResetLegend();
            chart.ResetData();
            chart.ResetDataMember();
            chart.ResetDataSource();


            chart.Axis.Y2 = null;
            // Subclass drawing runs before annotations, tooltips and value labels, because those
            // later steps configure the chart that DrawChart has set up.
            DrawChart(chart);




            chart.Axis.Z.Labels.ItemFormat = Infragistics.UltraChart.Shared.Styles.AxisItemLabelFormat.ChartText;  //グラフ内のテキストのフレームの色を透過させて見えなくするため

            // Titles and annotations are added after drawing; DrawAnnotations also sets
            // TitleTop.Extent from the measured title heights.
            DrawAnnotations();

            ProcessTooltip(chart);

            // Value labels are processed last; the subclass supplies the text collection through
            // GetChartTextCollection.
            ProcessValueText();

            m_drawProcessing = false;
        }

        /// <summary>
        /// Returns the Y pixel just below the main title: 3, plus the measured height rounded down
        /// and increased by 1, plus a 5 px gap. A title measuring 20.4 px gives 3 + 21 + 5 = 29.
        /// With an empty title the result is 3.
        /// </summary>
        protected int CalcOffsetYAfterMaintitle()
        {
            CSpecTitle specMaintitle = m_spec.Maintitle;

            int yOffsetCurrnt = 3;

            int nTitleHeight = 0;
            Graphics g = m_chart.CreateGraphics();
            if (!specMaintitle.IsEmpty())
            {
                // The annotation is built only to measure its text with the title font; it is
                // never added to the chart.
                CDraggableAnnotation aTitle = new CDraggableAnnotation();
                aTitle.Draggable = CDraggableAnnotation.EDraggable.INDRAGGABLE;
                aTitle.Text = specMaintitle.Title;
                aTitle.TextStyle.Font = specMaintitle.Font;
                nTitleHeight = (int)g.MeasureString(aTitle.Text, aTitle.TextStyle.Font).Height + 1;
                yOffsetCurrnt += nTitleHeight;
                yOffsetCurrnt += 5;
            }

            g.Dispose();

            return yOffsetCurrnt;
        }

        /// <summary>
        /// Starts from the main-title offset and adds the subtitle height + 1 and a 5 px gap the
        /// same way, so it gives the Y just below both titles.
        /// </summary>
        protected int CalcOffsetYAfterSubtitle()
        {
            CSpecTitle specSubtitle = m_spec.Subtitle;

            int yOffsetCurrnt = CalcOffsetYAfterMaintitle();

            int nSubtitleHeight = 0;
            Graphics g = m_chart.CreateGraphics();
            if (!specSubtitle.IsEmpty())
            {
                CDraggableAnnotation aTitle = new CDraggableAnnotation();
                aTitle.Draggable = CDraggableAnnotation.EDraggable.INDRAGGABLE;
                aTitle.Text = specSubtitle.Title;
                aTitle.TextStyle.Font = specSubtitle.Font;
                nSubtitleHeight = (int)g.MeasureString(aTitle.Text, aTitle.TextStyle.Font).Height + 1;
                yOffsetCurrnt += nSubtitleHeight;
                yOffsetCurrnt += 5;
            }

            g.Dispose();

            return yOffsetCurrnt;
        }


        //注釈を描画する
        private void DrawAnnotations()
        {
            CChartSpec cSpec = m_spec;
            CSpecTitle specMaintitle = cSpec.Maintitle;
            CSpecTitle specSubtitle = cSpec.Subtitle;
            CAnnotationList annotationList = cSpec.AnnotationList;
            // IDs follow the order of AnnotationList, so the n-th annotation in the spec always
            // gets ID n-1 on the chart.
            int annotationId = 0;   //IDは0から採番

            foreach (CAnnotation cAnnotation in annotationList.Annotations)
            {
                CDraggableAnnotation anno = new CDraggableAnnotation();
                anno.AnnotationContents = cAnnotation;
                anno.Draggable = CDraggableAnnotation.EDraggable.DRAGGABLE;

                anno.AnnotationId = annotationId;
                anno.Text = cAnnotation.Text;
                anno.TextStyle.Font = cAnnotation.Font;
                // Text color is the reverse of the fill color so the text stays readable on the
                // box.
                anno.TextStyle.FontColor = CChartConst.GetReverseColor(cAnnotation.FillColor);
                anno.Location.Type = Infragistics.UltraChart.Shared.Styles.LocationType.PlotCoordinate;
                byte alphaLevel = CChartConst.ConvertTransPercentToAlphaLevel(cAnnotation.TransparentPercent);
                // The transparency percent becomes one alpha value, used both in the fill color
                // and in the paint element's fill opacity.
                anno.FillColor = Color.FromArgb(alphaLevel, cAnnotation.FillColor);
                anno.PE.FillOpacity = alphaLevel;
                if (!cAnnotation.VisibleBorder)
                {
                    anno.Border.Thickness = 0;
                }
                anno.Location.LocationX = cAnnotation.X;
                anno.Location.LocationY = cAnnotation.Y;

                m_chart.Annotations.Add(anno);

                annotationId++;
            }
            
            


            //タイトル描画
            Graphics g = m_chart.CreateGraphics();

            // This running total is only 3 plus the two title heights, without the 5 px gaps that
            // CalcOffsetYAfterMaintitle adds; it becomes TitleTop.Extent at the end.
            int yOffsetCurrnt = 3;  //カーソルのY座標
            int nTitleHeight = 0;
            int nSubtitleHeight = 0;

            // With the legend visible, titles are centered in the share of the width the legend
            // leaves free; with it hidden, the rate stays 1.0 and the full width is used.
            float fLegendTotalRate = 1.0f;
            if (m_spec.Legend.Visible)
            {
                fLegendTotalRate = (float)(1.0 - m_spec.Legend.SizeRateInFloat);
            }

            int nTitleWidth;
            int nTitleStartX;

            // Worked example with an 800 px chart and a visible legend at size rate 0.25: the
            // title width is 600. A left legend puts the start at 200 and the center at 500, a
            // right legend gives center 300, and top or any other location gives center 400.
            switch (m_spec.Legend.Location)
            {
                case CSpecLegend.ELegendLocation.LC_LEFT:
                    nTitleWidth = (int)(m_chart.Width * fLegendTotalRate);
                    nTitleStartX = m_chart.Width - nTitleWidth;
                    break;

                case CSpecLegend.ELegendLocation.LC_RIGHT:
                    nTitleStartX = 0;
                    nTitleWidth = (int)(m_chart.Width * fLegendTotalRate);
                    break;

                case CSpecLegend.ELegendLocation.LC_TOP:
                default:
                    nTitleStartX = 0;
                    nTitleWidth = m_chart.Width;
                    break;
            }


            if (!specMaintitle.IsEmpty())
            {
                CDraggableAnnotation anno = new CDraggableAnnotation();
                anno.Draggable = CDraggableAnnotation.EDraggable.INDRAGGABLE;
                anno.Text = specMaintitle.Title;
                anno.TextStyle.Font = specMaintitle.Font;
                anno.TextStyle.FontColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
                SizeF annoSize = g.MeasureString(anno.Text, anno.TextStyle.Font);
                anno.Location.Type = Infragistics.UltraChart.Shared.Styles.LocationType.PercentOfAxis;
                anno.FillColor = cSpec.MainBackColor;
                anno.PE.FillOpacity = 0;
                anno.Border.Thickness = 0;
                // X is the horizontal center of the title area computed above, so the annotation
                // is positioned by its center.
                int xOffset = nTitleWidth / 2 + nTitleStartX;
                nTitleHeight = (int)annoSize.Height + 1;
                yOffsetCurrnt += nTitleHeight;
                // Y is the vertical center of the main title, 3 px from the top plus half its
                // height.
                int yOffset = 3 + (nTitleHeight / 2);
                anno.Location.LocationX = xOffset;
                anno.Location.LocationY = yOffset;

                m_chart.Annotations.Add(anno);
            }
            if (!specSubtitle.IsEmpty())
            {
                CDraggableAnnotation anno = new CDraggableAnnotation();
                anno.Draggable = CDraggableAnnotation.EDraggable.INDRAGGABLE;
                string strTitle = specSubtitle.Title;

                // An auto-determined subtitle of a non-standard kind gets its text from the native
                // drill-down route. The row or column direction is chosen by RowColSwitched, and
                // the current title text in 【】 brackets is the fallback.
                if (specSubtitle.AutoDetermine &&
                    specSubtitle.TitleKind != CSpecTitle.ETitleKind.TK_STANDARD)
                {
                    strTitle = "【" + strTitle + "】";
                    int nLength = 0;
                    IntPtr ptr = IntPtr.Zero;
                    if (CImportHelper.hsmCrossGetDrillDownRouteString(m_spec.RowColSwitched ? CImportHelper.ECrossDir.HSM_ROW : CImportHelper.ECrossDir.HSM_COL, out ptr, ref nLength))
                    {
                        // The native pointer is read as an ANSI string; an empty or null result
                        // keeps the bracketed fallback text.
                        if (ptr != IntPtr.Zero && System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ptr).Length > 0)
                        {
                            strTitle = "【" + System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ptr) + "】";

                            if (specSubtitle.TitleKind == CSpecTitle.ETitleKind.TK_HIERARCHY_LABEL)
                            {
                                // For hierarchy labels the route's " ＞ " separators are split into
                                // segments. When there is more than one, the title ends as 【 plus
                                // the last segment, which still carries the closing 】 from the
                                // full route string.
                                string[] s = strTitle.Replace(" ＞ ", "\n").Split('\n');
                                if (s.Count() > 1)
                                {
                                    foreach(string stemp in s)
                                    {
                                    	strTitle = "【" + stemp;
                                    }
                                }
                            }

                        }
                    }
                }

                // The resolved text is written back to the spec, so the spec holds the subtitle
                // actually shown.
                specSubtitle.AutoTitle = strTitle;

                anno.Text = strTitle;
                anno.TextStyle.Font = specSubtitle.Font;
                anno.TextStyle.FontColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
                SizeF annoSize = g.MeasureString(anno.Text, anno.TextStyle.Font);
                anno.Location.Type = Infragistics.UltraChart.Shared.Styles.LocationType.PercentOfAxis;
                anno.FillColor = cSpec.MainBackColor;
                anno.PE.FillOpacity = 0;
                anno.Border.Thickness = 0;
                int xOffset = nTitleWidth / 2 + nTitleStartX;
                nSubtitleHeight = (int)annoSize.Height + 1;
                yOffsetCurrnt += nSubtitleHeight;
                // The subtitle's center is placed half its height below the main title block, and
                // that block includes the 5 px gap from CalcOffsetYAfterMaintitle.
                int yOffset = CalcOffsetYAfterMaintitle() + (nSubtitleHeight / 2);
                anno.Location.LocationX = xOffset;
                anno.Location.LocationY = yOffset;

                m_chart.Annotations.Add(anno);
            }

            g.Dispose();
            // Reserves the measured title space at the top of the chart so the plot area starts
            // below the titles.
            m_chart.TitleTop.Extent = yOffsetCurrnt;
        }

        /// <summary>
        /// 凡例を設定する
        /// </summary>
        /// <param name="layerLegend"></param>
        /// <param name="chartAreaWidth"></param>
        /// <param name="chartAreaHeight"></param>
        /// <param name="chartAreaOffsetY"></param>
        /// <param name="titleOffsetY"></param>
        /// <param name="dataCount"></param>
        protected void SetupLegendForCompo(Infragistics.UltraChart.Resources.Appearance.ChartLayerAppearance layerLegend, int chartAreaWidth, int chartAreaHeight, int chartAreaOffsetY, int titleOffsetY, int dataCount)
        {
            // Existing composite legends are cleared even when the legend is hidden, so hiding it
            // removes any legend from an earlier draw.
            m_chart.CompositeChart.Legends.Clear();

            if (!m_spec.Legend.Visible)
            {
                return;
            }

            Infragistics.UltraChart.Resources.Appearance.CompositeLegend legend = new Infragistics.UltraChart.Resources.Appearance.CompositeLegend();
            // Only the given layer feeds this legend, and it lists data points instead of series.
            legend.ChartLayers.Add(layerLegend);
            layerLegend.LegendItem = Infragistics.UltraChart.Shared.Styles.LegendItemType.DataPoints;

            int xBound = 0;
            int yBound = 0;
            int widthBounds = 0;
            int heightBounds = 0;

            Graphics g = this.CreateGraphics();
            // One legend row is the measured height of a single full-width character plus 2 px.
            // With a 15 px font height, 6 items need 17 × 6 = 102 px for left or right legends.
            int lineWidth = (int)g.MeasureString("高", m_spec.Legend.Font).Height;
            g.Dispose();
            lineWidth += 2; //凡例の線の周りに余白を生じさせる

            // Left and right legends sit beside the chart area with 10 px margins on each side and
            // take the width the area leaves. Top and bottom legends span the width minus 10 px
            // and take the height left after the chart area, the titles and 6 px. Any location not
            // listed here leaves all bounds at 0.
            switch (m_spec.Legend.Location)
            {
                case CSpecLegend.ELegendLocation.LC_RIGHT:
                    xBound = chartAreaWidth + 10;
                    yBound = chartAreaOffsetY;
                    widthBounds = m_chart.Width - chartAreaWidth - 20;
                    heightBounds = lineWidth * dataCount;
                    break;

                case CSpecLegend.ELegendLocation.LC_LEFT:
                    xBound = 10;
                    yBound = chartAreaOffsetY;
                    widthBounds = m_chart.Width - chartAreaWidth - 20;
                    heightBounds = lineWidth * dataCount;
                    break;

                case CSpecLegend.ELegendLocation.LC_TOP:
                    xBound = 5;
                    yBound = titleOffsetY;
                    widthBounds = m_chart.Width - 10;
                    heightBounds = m_chart.Height - chartAreaHeight - titleOffsetY - 6;
                    break;

                case CSpecLegend.ELegendLocation.LC_BOTTOM:
                    xBound = 5;
                    yBound = titleOffsetY + chartAreaHeight;
                    widthBounds = m_chart.Width - 10;
                    heightBounds = m_chart.Height - chartAreaHeight - titleOffsetY - 6;
                    break;
            }




            legend.Bounds = new Rectangle(xBound, yBound, widthBounds, heightBounds);
            // Bounds are in pixels, matching the pixel arithmetic above.
            legend.BoundsMeasureType = Infragistics.UltraChart.Shared.Styles.MeasureType.Pixels;
            legend.PE.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            legend.PE.Fill = Color.Transparent;
            legend.PE.FillStopColor = Color.Transparent;
            legend.Border.CornerRadius = 0;
            
            if (m_spec.Legend.VisibleFrame)
            {
                legend.Border.Color = Color.Navy;
                legend.Border.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
                legend.Border.Thickness = 1;
            }
            else
            {
                legend.Border.Thickness = 0;
            }

            legend.LabelStyle.Font = m_spec.Legend.Font;
            // Legend text uses the reverse of the chart background color, like the titles do.
            Color cReverseBackColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
            legend.LabelStyle.FontColor = cReverseBackColor;

            m_chart.CompositeChart.Legends.Add(legend);
        }

        /// <summary>
        /// ツールチップを設定する
        /// </summary>
        /// <param name="chart"></param>
        protected virtual void ProcessTooltip(Infragistics.Win.UltraWinChart.UltraChart chart)
        {
            // Joins the enabled parts in the fixed order name, value, rank with " : " between
            // them. Value and rank alone give "<DATA_VALUE> : <ORDER_VALUE>位". With nothing
            // enabled the format is an empty string.
            string strFormat = "";
            bool bFirst = true;

            if (m_spec.NumAxis.VisibleTooltipName)
            {
                if (!bFirst)
                {
                    strFormat += " : ";
                }
                strFormat += "<ITEM_LABEL>";

                bFirst = false;
            }

            if (m_spec.NumAxis.VisibleTooltipValue)
            {
                if (!bFirst)
                {
                    strFormat += " : ";
                }
                strFormat += "<DATA_VALUE>";
                bFirst = false;
            }

            if (m_spec.NumAxis.VisibleTooltipRank)
            {
                if (!bFirst)
                {
                    strFormat += " : ";
                }
                strFormat += "<ORDER_VALUE>位";
                bFirst = false;
            }

            chart.Tooltips.FormatString = strFormat;

        }

        /// <summary>
        /// 指定の位置のデータ文字列を返す
        /// </summary>
        /// <returns></returns>
        public virtual string GetDataStringAt(int rowContext, int columnContext, string RowItemName, string ColumnItemName)
        {
            // The base implementation has no data to report and returns an empty string;
            // subclasses override it.
            return String.Empty;
        }

        /// <summary>
        /// 指定の位置の順位文字列を返す
        /// </summary>
        /// <returns></returns>
        public virtual string GetRankingStringAt(int rowContext, int columnContext, string RowItemName, string ColumnItemName)
        {
            return String.Empty;
        }

        protected virtual void ProcessItemAxis(Infragistics.Win.UltraWinChart.UltraChart chart, Infragistics.UltraChart.Resources.Appearance.AxisAppearance itemAxis)
        {

        }

        protected virtual void ProcessValueText()
        {
            // The base class returns no collection, so value labels are processed only in
            // subclasses that override GetChartTextCollection.
            Infragistics.UltraChart.Resources.Appearance.ChartTextCollection chartTextCollection = GetChartTextCollection();
            if (chartTextCollection != null)
            {
                // The collection is cleared before the show-type check, so switching to SV_HIDE
                // removes labels left from the previous draw.
                chartTextCollection.Clear();
            }
            else
            {
                return;
            }

            if (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_HIDE) return;

            else if (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_NAME)
            {
                ProcessValueTextForName();
                return;
            }

            else if (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_RANK)
            {
                ProcessValueTextForRanking();
                return;
            }

            // Any show-value type other than hide, name or rank falls through to numeric labels.
            ProcessValueTextForNum();

        }


        /// <summary>
        /// 名称の値ラベルをUltraChartに設定します
        /// </summary>
        protected virtual void ProcessValueTextForName()
        {
        }


        protected virtual void ProcessValueTextForNum()
        {
        }


        protected virtual void ProcessValueTextForRanking()
        {
        }

        protected virtual Infragistics.UltraChart.Resources.Appearance.ChartTextCollection GetChartTextCollection()
        {
            return null;
        }





        #region ---- ルーチンフック集 ----


        /// <summary>
        /// The hooks below are no-ops here; they take UltraChart event signatures so subclasses can
        /// react to scene filling, item drawing, clicks, 3D rotation, scrolling and scaling.
        /// </summary>
        public virtual void FillSceneGraph(object sender, Infragistics.UltraChart.Shared.Events.FillSceneGraphEventArgs e)
        {

        }

        public virtual void ChartDrawItem(object sender, Infragistics.UltraChart.Shared.Events.ChartDrawItemEventArgs e)
        {

        }

        public virtual void ChartDataClicked(object sender, Infragistics.UltraChart.Shared.Events.ChartDataEventArgs e)
        {

        }

        public virtual void Chart3DRotated(object sender, Infragistics.UltraChart.Shared.Events.ChartTransform3DEventArgs e)
        {

        }

        public virtual void Scrolling(object sender, Infragistics.UltraChart.Shared.Events.ChartScrollScaleEventArgs e)
        {

        }

        public virtual void Scaling(object sender, Infragistics.UltraChart.Shared.Events.ChartScrollScaleEventArgs e)
        {

        }

        #endregion


        #region ---- ドリルダウン/ドリルアップ関連 ----

        public abstract bool DrillDown(Infragistics.UltraChart.Shared.Events.ChartDataEventArgs e);

        public abstract void DrillDown(int row, int col);

        public abstract void DrillUp();

        #endregion


        #region ---- 円グラフ用項目分解関連 ----

        /// <summary>
        /// 指定した項目を強調表示します
        /// </summary>
        /// <param name="itemId">座標またはドリルダウン後の項目ID</param>
        /// <param name="state">true:強調表示。false:強調表示を解除</param>
        public virtual void SlicePie(int itemId, bool state)
        {
        }

        /// <summary>
        /// 結果全体から項目を切り離した状態で表示するように初期化します
        /// </summary>
        public virtual void ResetPieSlicing()
        {
        }

        #endregion



        #region ---- チャート幅計算関連 ----


        /// <summary>
        /// 値ラベルの幅を検出し、最大値を返します
        /// </summary>
        /// <returns>F [Pixel]</returns>
        protected abstract int GetMaxItemLabelWidth();

        protected abstract int GetItemAxisExtent();

        #endregion


        #region ---- 数値軸単位関連 ----
        /// <summary>
        /// The scaling loops bring the value span into the range 10 to 100 by powers of ten before
        /// a tick step is chosen.
        /// </summary>
        private const double UNIT_MAX_VALUE = 100.0;
        private const double UNIT_MIN_VALUE = 10.0;

        /// <summary>
        /// 数値軸の単位変更値ティック配列
        /// </summary>
        private static double[] UnitChangeValueArray = { 10.0, 20.0, 50.0 };

        /// <summary>
        /// 数値軸の単位(倍率)値配列
        /// </summary>
        private static int[] UnitArray = { 2, 5, 10 };    // *この配列と上記配列は一つずつズレている。


        /// <summary>
        /// 数値軸の最大値/最小値を計算します
        /// </summary>
        /// <param name="dataMinMax">データの最大値と最小値</param>
        /// <returns>決定された目盛りの間隔値[Value]</returns>
        protected static CMinMaxVal CalcNumAxisMinMax(CMinMaxVal dataMinMax)
        {
            // Returns a fresh object; for null input it comes back without m_enabled being set
            // here.
            CMinMaxVal axisMinMax = new CMinMaxVal();


            if (dataMinMax == null) { return axisMinMax; }
            double dMin = dataMinMax.m_dMin;   // MIN値
            double dMax = dataMinMax.m_dMax;   // MAX値
            axisMinMax.m_enabled = true;


            //値が全て0だったら、MIN/MAXはそれぞれ0、1 (MIN値は0以上の場合は0とする)
            if (dMin == 0.0 && dMax == 0.0)
            {
                axisMinMax.m_dMax = 1.0;
                axisMinMax.m_dMin = 0.0;

                return axisMinMax;
            }

            //返却する目盛間隔値
            double dReturnUnit;

            //倍率値
            double dMagnification = 1;


            double dValueMax = 0.0;
            //全部正か全部負
            if (0 <= dMin.CompareTo(0.0d) && 0 <= dMax.CompareTo(0.0d))
            {
                dValueMax = dMax;
            }
            else if (dMin.CompareTo(0.0d) < 0 && dMax.CompareTo(0.0d) < 0)
            {
                dValueMax = Math.Abs(dMin);
            }
            else
            {
                dValueMax = dMax - dMin; //(必ずdMax > 0 > dMin)
            }

            // Scaling multiplies or divides by 10 and tracks the inverse factor in dMagnification.
            // For example, 350 becomes 35 with a magnification of 10.
            if (dValueMax.CompareTo(UNIT_MIN_VALUE) < 0)
            {
                //最大値が10を下回る場合
                do
                {
                    dValueMax *= UNIT_MIN_VALUE;
                    dMagnification /= UNIT_MIN_VALUE;
                } while (dValueMax.CompareTo(UNIT_MIN_VALUE) < 0);  //10以下の値がなくなるまでループ


            }
            else if (0 < dValueMax.CompareTo(UNIT_MAX_VALUE))
            {
                //最大値が100を超える場合
                do
                {
                    dValueMax /= UNIT_MIN_VALUE;
                    dMagnification *= UNIT_MIN_VALUE;
                } while (0 < dValueMax.CompareTo(UNIT_MAX_VALUE)); //100以上の値がなくなるまでループ
            }

            // The step starts at 2 for spans below 20 and only grows as higher thresholds are
            // reached.
            dReturnUnit = UnitArray[0];
            //単位変更値配列を参照して、最大値に合致する表示メモリ幅を設定
            for (int i = 1; i < UnitChangeValueArray.Length; i++)
            {
                //配列の値(UnitChangeValueArray[i])より小さい場合
                if (0 > dValueMax.CompareTo(UnitChangeValueArray[i]))
                {
                    break;
                }
                dReturnUnit = UnitArray[i];
            }
            // The step is scaled back to data units: a span of 350 scales to 35, which gives step
            // 5, and the magnification of 10 makes it 50.
            dReturnUnit *= dMagnification;

            axisMinMax.m_IntervalValue = dReturnUnit;

            //MAXの値が最小単位値の倍数になるように調整(この値をそのまま返却値にすると、目盛最大値付近の等分割がうまくいかない)
            if (dMax.CompareTo(0.0) <= 0)
            {
                axisMinMax.m_dMax = 0.0;
            }
            else
            {
                // The max is rounded up to the next whole step, always strictly above dMax. With
                // step 50, 350 becomes (7 + 1) × 50 = 400, and with step 2, 7 becomes 8.
                axisMinMax.m_dMax = ((int)(dMax / dReturnUnit) + 1) * dReturnUnit;
            }


            //MINの値が最小単位値の倍数になるように調整(この値をそのまま返却値にすると、目盛最大値付近の等分割がうまくいかない)
            if (0 <= dMin.CompareTo(0.0d))
            {
                axisMinMax.m_dMin = 0.0;
            }
            else
            {
                // The min is rounded away from zero to the next whole step below dMin; with step
                // 2, −3 becomes −(1 + 1) × 2 = −4.
                axisMinMax.m_dMin = -((int)Math.Abs(dMin / dReturnUnit) + 1) * dReturnUnit;
            }

            return axisMinMax;
        }

        private static bool DoCalcNumAxisMinMaxUnitTest = false;

        private static void UnitTest_CalcNumAxisMinMax()
        {
        }

        public static void UnitTest_Sub_CalcNumAxisMinMax(CMinMaxVal cMinMaxVal, CMinMaxVal cReturnMinMaxVal, double dMax, double dMin)
        {
            // Compares the computed axis bounds with the expected ones by exact equality and shows
            // both sets plus the input range in a message box when either differs.
            if (!dMax.Equals(cReturnMinMaxVal.m_dMax) || !dMin.Equals(cReturnMinMaxVal.m_dMin))
            {
                System.Windows.Forms.MessageBox.Show(String.Format("値の最大値:{0} 最小値:{1}\r\n軸の最大値:{2} 最小値:{3}\r\n予想最大値:{4} 最小値:{5}", cMinMaxVal.m_dMax, cMinMaxVal.m_dMin, cReturnMinMaxVal.m_dMax, cReturnMinMaxVal.m_dMin, dMax, dMin));
            }
        }
        #endregion


        /// <summary>
        /// Builds one custom palette color and one paint element per spec color, in the same order,
        /// all with the alpha from the spec's transparency percent. 3D chart types always get a
        /// vertical edge-to-center gradient from main to sub color. 2D types follow each color's
        /// paint type and frame setting.
        /// </summary>
        public static void SetChartColor(Infragistics.Win.UltraWinChart.UltraChart chart, CChartSpec cChartSpec)
        {
            CSpecColor[] arySpecColors = cChartSpec.ElementColorSetting.ElementColors;

            // Existing skin paint elements are cleared so the list indices match the spec color
            // indices again.
            chart.ColorModel.Skin.PEs.Clear();
            chart.ColorModel.CustomPalette = new Color[arySpecColors.Count()];
            byte alphaLevel = CChartConst.ConvertTransPercentToAlphaLevel(cChartSpec.ElementColorSetting.TransparentPercent);

            bool is3D = SCSpecElement.Is3D(cChartSpec.ChartType);

            for (int i = 0; i < arySpecColors.Count(); i++)
            {
                Infragistics.UltraChart.Resources.Appearance.PaintElement aPE = new Infragistics.UltraChart.Resources.Appearance.PaintElement();

                aPE.Hatch = arySpecColors[i].Hatch;
                CSpecColor.EPaintType ePaintType = arySpecColors[i].PaintType;


                
                chart.ColorModel.CustomPalette[i] = new Color();
                chart.ColorModel.CustomPalette[i] = Color.FromArgb(alphaLevel, arySpecColors[i].MainColor);
                chart.ColorModel.AlphaLevel = alphaLevel;   //描画する色のα値（不透過度）の設定 
                
                if (is3D)
                {
                    aPE.FillGradientStyle = Infragistics.UltraChart.Shared.Styles.GradientStyle.VerticalEdgeToCenter;
                    aPE.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.Gradient;
                    aPE.Fill = Color.FromArgb(alphaLevel, arySpecColors[i].MainColor);
                    aPE.FillStopColor = Color.FromArgb(alphaLevel, arySpecColors[i].SubColor);
                    aPE.FillOpacity = alphaLevel;
                }
                else
                {
                    aPE.FillGradientStyle = arySpecColors[i].FillGradientStyle;
                    switch (ePaintType)
                    {
                        case CSpecColor.EPaintType.PT_PLAIN:
                            aPE.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.Gradient;
                            aPE.Fill = Color.FromArgb(alphaLevel, arySpecColors[i].MainColor);
                            aPE.FillStopColor = Color.FromArgb(alphaLevel, arySpecColors[i].SubColor);
                            aPE.FillOpacity = alphaLevel;
                            break;

                        case CSpecColor.EPaintType.PT_GRADIATION:
                            aPE.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.FullLinearGradient;
                            aPE.Fill = Color.FromArgb(alphaLevel, arySpecColors[i].MainColor);
                            aPE.FillStopColor = Color.FromArgb(alphaLevel, arySpecColors[i].SubColor);
                            aPE.FillOpacity = alphaLevel;
                            break;

                        case CSpecColor.EPaintType.PT_HATCH:
                            aPE.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.Hatch;
                            // For hatching the roles are swapped: the sub color fills the
                            // background and the main color is the stop color.
                            aPE.Fill = Color.FromArgb(alphaLevel, arySpecColors[i].SubColor);
                            aPE.FillStopColor = Color.FromArgb(alphaLevel, arySpecColors[i].MainColor);
                            aPE.FillOpacity = alphaLevel;
                            break;

                    }

                    //グラデーションで枠表示OFFのとき
                    if (!arySpecColors[i].DrawFrame && arySpecColors[i].PaintType == CSpecColor.EPaintType.PT_GRADIATION)
                    {
                        aPE.Stroke = Color.Empty;
                        aPE.StrokeWidth = 0;
                    }
                    else
                    {
                        if (arySpecColors[i].DrawFrame)
                        {
                            aPE.Stroke = arySpecColors[i].FrameColor;
                        }
                        else
                        {
                            aPE.Stroke = arySpecColors[i].MainColor;
                        }
                        aPE.StrokeWidth = 1;
                    }
                }

                chart.ColorModel.Skin.PEs.Add(aPE);
            }
        }
    }
}
