/*
 * Builds a grid of 2D pie or doughnut charts inside one composite chart, one pie per data column
 * of the prepared table (at most 36). DrawChart gives each pie its own series, layer, chart area
 * and caption annotation, and adds an optional column-chart layer only to feed the legend. It then
 * binds the data. Later calls depend on that layer order: pie layers come first, in table column
 * order, and the legend layer is always last. ProcessValueText adds slice texts once per draw, and
 * the event handlers map layer IDs back to cross-table cells, set the doughnut inner radius and
 * break slices in every pie together.
 */
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Specializes the multi-pie creator for a single composite chart that holds many circular
    /// layers. Every member below assumes layer index i is pie i, and that the legend layer, when
    /// present, follows all pie layers.
    /// </summary>
    internal class CChartCreatorPie2D:VCChartCreatorMultiPie
    {
        /// <summary>
        /// Set once slice texts have been added for the current draw. DrawChart clears it so
        /// ProcessValueText runs again after each rebuild. The early-return path for hidden or
        /// library-drawn labels leaves it false.
        /// </summary>
        private bool m_doneTextValue;

        /// <summary>
        /// Reports the composite category because DrawChart builds the whole grid from the
        /// ChartAreas and ChartLayers of a composite chart, not from one chart type.
        /// </summary>
        public override EWhichUltraChart CategoryOfUltraChart { get { return EWhichUltraChart.WUC_COMPO; } }

        /// <summary>
        /// Maps a chart event back to a cross-table cell. The pie number comes from the numeric
        /// suffix of the layer ID, and e.DataRow is the slice within that pie. The chart category
        /// decides which of the two becomes the row and which the column.
        /// </summary>
        public override bool DetectRowColumnFromEventArg(ChartDataEventArgs e,out int row,out int column)
        {
            bool ret = true;

            // Removes the fixed prefix so only the layer number remains. For example,
            // "chartLayer3" gives "3", which is parsed and shifted to the zero-based index 2. A
            // shorter ID makes Substring throw, and a non-numeric suffix makes int.Parse throw in
            // the cases that parse it.
            string layerID = e.LayerID.Substring("chartLayer".Length);

            switch (IdentChartCategory())
            {
                // Single numeric item, no row/column switch: each pie is a table column and each
                // slice is a row.
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                    row = e.DataRow;
                    column = int.Parse(layerID) - 1;
                    break;
                // With the switch on, the same mapping is transposed: the pie gives the row and
                // the slice gives the column.
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    row = int.Parse(layerID) - 1;
                    column = e.DataRow;
                    break;
                // Several numeric items laid out by row: the row is fixed by the current item
                // selection and the pie gives the column. The slice index is not used.
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                    row = m_spec.ItemSelection;
                    column = int.Parse(layerID) - 1;
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    row = int.Parse(layerID) - 1;
                    column = m_spec.ItemSelection;
                    break;
                // Several items laid out by column: the column is the item selection and the slice
                // gives the row. The layer number is ignored, so int.Parse is not reached here.
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                    row = e.DataRow;
                    column = m_spec.ItemSelection;
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    row = m_spec.ItemSelection;
                    column = e.DataRow;
                    break;
                // Any other category falls back to the unswitched single-item mapping.
                default:
                    row = e.DataRow;
                    column = int.Parse(layerID) - 1;
                    break;
            }

            // Always true, because every branch assigns both outputs.
            return ret;
        }

        /// <summary>
        /// Off-screen WinForms Label reused for every caption. Only its Text and Font are set, and
        /// its Width and font height then offset each caption annotation from its cell corner. It
        /// is never placed on a form.
        /// </summary>
        Label m_labelCaptionMulti = new Label();

        /// <summary>
        /// Rebuilds the whole composite chart from TableForUltraChart. It creates one series and
        /// one pie or doughnut layer per data column, each in its own ChartArea cell of a
        /// near-square grid. Each cell also gets a caption, doughnuts can get a center total, and
        /// an invisible legend layer is added when the legend is shown. DataBind at the end makes
        /// the chart render from these new objects.
        /// </summary>
        protected override void DrawChart(UltraChart chart)
        {
            // Both per-draw flags are reset so ChartDrawItem may compute the doughnut radius again
            // and ProcessValueText adds its texts again for this draw.
            m_doughnutInnerRadius = 0;
            m_doneTextValue = false;

            SCSpecElement.SetChartType(chart, Infragistics.UltraChart.Shared.Styles.ChartType.Composite);
            chart.ColorModel.AlphaLevel = CChartConst.ConvertTransPercentToAlphaLevel(m_spec.ElementColorSetting.TransparentPercent);
            chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
            // Skin colors are assigned by row, so slice colors follow the table rows rather than
            // the series.
            chart.ColorModel.Skin.ApplyRowWise = true;

            // The cast assumes a cross-table source; any other source type makes it throw
            // InvalidCastException here.
            CChartSourceCross source = (CChartSourceCross)m_source;

            PaintElement pe = new PaintElement(m_spec.ChartBackColor);

            chart.BackColor = m_spec.MainBackColor;
            chart.Axis.PE = pe;
            chart.Axis.PE.StrokeWidth = 0;

            DataTable tblForChart = TableForUltraChart;

            bool isNumDirectionColumn = false;
            CCrossTableSpec.ENumDirection numDirection = source.CrossTable.CrossSpec.NumDirection;
            int cntNumDataItems = source.CrossTable.NumDataItems.Count;
            // Series come from the selected numeric items only when more than one item is selected
            // and the cross table lays numeric items out as columns. Otherwise every data column
            // becomes a series.
            if (m_spec.NumSelection.GetSelectedCount() > 1)
            {
                if (source.CrossTable.CrossSpec.NumDirection == CCrossTableSpec.ENumDirection.ND_COL)
                {
                    isNumDirectionColumn = true;
                }
            }

            // Col1:列タイトル  Col2:データ1  Col3:データ2 ...  となっている。
            int wCntItems = (tblForChart.Columns.Count - 1);

            // Caps the number of pies at 36, so extra columns are not drawn. ChartDrawItem,
            // SlicePie and ResetPieSlicing apply the same cap so they only touch these layers.
            const int MAX_ITEMS = 36;
            if (wCntItems > MAX_ITEMS)
            {
                wCntItems = MAX_ITEMS;
            }

            NumericSeries[] dataSeries = new NumericSeries[wCntItems];
            chart.CompositeChart.Series.Clear();
            // One series is made per selected numeric item. The column index wCntItems1 + 1 counts
            // selections, not the item's own index. For example, with items 0, 2 and 5 selected,
            // the series read table columns 1, 2 and 3.
            if (isNumDirectionColumn)
            {
                int wCntItems1 = 0;
                for (int intN = 0; intN < cntNumDataItems; intN++)
                {
                    if (m_spec.NumSelection.Selected(intN))
                    {
                        dataSeries[wCntItems1] = new NumericSeries();
                        dataSeries[wCntItems1].Data.DataSource = tblForChart;
                        dataSeries[wCntItems1].Data.LabelColumn = "legend";
                        dataSeries[wCntItems1].Data.ValueColumn = tblForChart.Columns[wCntItems1 + 1].ColumnName;
                        chart.CompositeChart.Series.Add(dataSeries[wCntItems1]);

                        wCntItems1++;
                        // Stops once wCntItems series exist, so the array bound of the capped
                        // count is never exceeded.
                        if (wCntItems1 >= wCntItems)
                        {
                            break;// 外側のループを抜ける。
                        }
                    }
                }
            }
            else
            {
                // Otherwise there is one series per data column. Column 0 is skipped because it
                // holds the "legend" labels used as slice names.
                for (int intN = 0; intN < wCntItems; intN++)
                {
                    dataSeries[intN] = new NumericSeries();
                    dataSeries[intN].Data.DataSource = tblForChart;
                    dataSeries[intN].Data.LabelColumn = "legend";
                    dataSeries[intN].Data.ValueColumn = tblForChart.Columns[intN + 1].ColumnName;
                    chart.CompositeChart.Series.Add(dataSeries[intN]);
                }
            }

            // Areas and layers from a previous draw are removed so the grid is built from scratch.
            // The series were already cleared before they were rebuilt.
            chart.CompositeChart.ChartAreas.Clear();
            chart.CompositeChart.ChartLayers.Clear();

            int cntX = 0;
            int cntY = 0;

            {
                // Finds the smallest grid that holds wCntItems cells: s×s if s² is enough, else
                // s×(s+1) if s²+s is enough. For 5 items, s=1 fails both tests; at s=2, 4 is less
                // than 5 but 6 is at least 5, giving 2×3. For 9 items the search stops at s=3 with
                // 3×3, and 0 items yield 1×1.
                int sqrtValue = 1;
                while (true)
                {
                    if (sqrtValue * sqrtValue >= wCntItems)
                    {
                        cntX = sqrtValue;
                        cntY = sqrtValue;
                        break;
                    }
                    if (sqrtValue * sqrtValue + sqrtValue >= wCntItems)
                    {
                        cntX = sqrtValue;
                        cntY = sqrtValue + 1;
                        break;
                    }
                    sqrtValue++;
                }
            }

            // Vertical space taken by the title and subtitle; the region for the pies starts below
            // it.
            int offsetYAfterSubtitle = CalcOffsetYAfterSubtitle();

            const int INNER_MARGIN_LEFT = 0;
            const int INNER_MARGIN_TOP = 0;

            int wChartArea_Width = 0;
            int wChartArea_Height = 0;

            int left = 0;
            int top = 0;

            // Share of the chart's width or height left for the pies. For example, a visible
            // legend with SizeRateInFloat 0.2 leaves 0.8.
            float wRateForChartianR = 1.0f;
            if (m_spec.Legend.Visible)
            {
                wRateForChartianR = (float)(1.0 - m_spec.Legend.SizeRateInFloat);
            }

            // The legend's side loses that share. For a left legend the pies are pushed to the
            // right edge: a chart 800 wide at rate 0.8 gives width 640 and left 160. For a top
            // legend the pies fill the lower part. Right and bottom keep the pies at the origin.
            // Any other location leaves width and height at 0.
            switch (m_spec.Legend.Location)
            {
                case CSpecLegend.ELegendLocation.LC_LEFT:
                    wChartArea_Width = (int)(chart.Width * wRateForChartianR);
                    left = (chart.Width - wChartArea_Width);
                    wChartArea_Height = chart.Height - offsetYAfterSubtitle;
                    top = offsetYAfterSubtitle;
                    break;
                case CSpecLegend.ELegendLocation.LC_RIGHT:
                    wChartArea_Width = (int)(chart.Width * wRateForChartianR);
                    left = 0;
                    wChartArea_Height = chart.Height - offsetYAfterSubtitle;
                    top = offsetYAfterSubtitle;
                    break;
                case CSpecLegend.ELegendLocation.LC_TOP:
                    wChartArea_Width = chart.Width;
                    left = 0;
                    wChartArea_Height = (int)((chart.Height - offsetYAfterSubtitle) * wRateForChartianR);
                    top = (chart.Height - wChartArea_Height);
                    break;
                case CSpecLegend.ELegendLocation.LC_BOTTOM:
                    wChartArea_Width = chart.Width;
                    left = 0;
                    wChartArea_Height = (int)((chart.Height - offsetYAfterSubtitle) * wRateForChartianR);
                    top = offsetYAfterSubtitle;
                    break;
            }
            // 楕円の各面の枠線がChart外にみ出して切れないように内側に配置。
            left = left + chart.Border.Thickness + 3;
            top = top + chart.Border.Thickness + 3;
            wChartArea_Width = wChartArea_Width - ((chart.Border.Thickness + 3) * 2);
            wChartArea_Height = wChartArea_Height - ((chart.Border.Thickness + 3) * 2);

            // Puts the larger grid dimension along the longer side. A wide area with a 2×3 grid
            // gets 3 columns and 2 rows; a tall one gets 2 columns and 3 rows.
            int effCntX;
            int effCntY;
            if (wChartArea_Width >= wChartArea_Height)
            {
                effCntX = cntY;
                effCntY = cntX;
            }
            else
            {
                effCntX = cntX;
                effCntY = cntY;
            }

            // Default layer type; the switch replaces it for pie and doughnut specs. Other spec
            // types keep PieChart with a null type appearance.
            ChartType targetChartType = ChartType.PieChart;

            ChartArea[] chartAreas;
            // One font shared by all captions. It is also set on m_labelCaptionMulti, so the
            // measured height matches the drawn captions.
            Font wFont = new Font("Meiryo UI", 8);

            // Caption and legend-axis text use the inverse of the background color so they stay
            // readable on it.
            Color wFontColor = CChartConst.GetReverseColor(m_spec.MainBackColor);

            // Cell size uses integer division, so leftover pixels at the right and bottom stay
            // empty. For example, an area 640 wide with 3 columns gives cells 213 wide and 1 pixel
            // to spare.
            int wChartAreaWidth = wChartArea_Width / effCntX;
            int wChartAreaHeight = wChartArea_Height / effCntY;

            // Half-cell offsets used to place the doughnut total at the center of each cell.
            int wHalfChartAreaWidth1 = (wChartArea_Width / effCntX) / 2;
            int wHalfChartAreaHeight1 = (wChartArea_Height / effCntY) / 2;


            // Names of the selected numeric items, used as captions when the series come from
            // selected items. They are indexed by the same i as the pies.
            List<CNumDataItem> selNumDataInfo = m_spec.NumSelection.ExtractSelected(source.CrossTable.NumDataItems);

            // 行グラフ指定orなしの場合：
            // 表データの「列値タイトル」の値＞チャートドリル画面設定[指標]＞チャートドリル画面設定（「系列」についても）
            // 列グラフの場合：
            // 表データの「行値タイトル」の値＞チャートドリル画面設定[指標]＞チャートドリル画面設定（「系列」についても）
            List<CDataUnit> wDataUnitListColTitle;
            // Otherwise captions are the column titles, or the row titles when rows and columns
            // are switched, in table order.
            if (!m_spec.RowColSwitched)
            {
                wDataUnitListColTitle = source.CrossTable.ColDataList;
            }
            else
            {
                wDataUnitListColTitle = source.CrossTable.RowDataList;
            }


            chartAreas = new ChartArea[wCntItems];

            // Each pass builds one cell. Cells fill rows from left to right: with 3 columns, i = 4
            // lands at posX 1, posY 1.
            for (int i = 0; i < wCntItems; i++)
            {
                chartAreas[i] = new ChartArea();
                chart.CompositeChart.ChartAreas.Add(chartAreas[i]);

                // 横方向にカウントup
                int posX = i % effCntX;
                // 縦方向にカウントup
                int posY = i / effCntX;

                // Subtracting posX and posY makes neighbouring cells overlap by one pixel, so
                // their shared borders coincide. For example, width 213 and posX 2 give x = left +
                // 424.
                chartAreas[i].Bounds = new Rectangle(left + (posX * wChartAreaWidth) - posX, top + (posY * wChartAreaHeight) - posY, wChartAreaWidth, wChartAreaHeight);

                chartAreas[i].Border.Color = System.Drawing.Color.Blue;

                // --------------------------------------------------
                // 各項目（指標）のレイヤ
                // --------------------------------------------------
                ChartLayerAppearance wChartLayerAppearance = new ChartLayerAppearance();

                ChartTypeAppearance wChartTypeAppearance = null;

                CDraggableAnnotation labelCaption;
                string str;
                int iLeft;
                int iTop;

                // --------------------
                // タイトル
                // --------------------
                EChartType currentChartTypeX = m_spec.ChartType;
                switch (currentChartTypeX)
                {
                    case EChartType.CT_2D_PIE:
                        targetChartType = ChartType.PieChart;
                        PieChartAppearance wPieChartAppearance = new PieChartAppearance();

                        // Doughnuts use the same start angle, so both chart types begin their
                        // slices at the same position.
                        wPieChartAppearance.StartAngle = 270;

                        // Library labels are off by default and turned on only for the Far
                        // position with value, name or rate. Every other choice is drawn as
                        // ChartText by ProcessValueText, which returns early in exactly this Far
                        // case.
                        wPieChartAppearance.Labels.Visible = false;
                        wPieChartAppearance.Labels.LeaderLinesVisible = false;
                        if (m_spec.NumAxis.ValuePosition == CSpecNumAxis.EValuePosition.Far)
                        {
                            if (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_VALUE ||
                                m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_NAME ||
                                m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_RATE)
                            {
                                wPieChartAppearance.Labels.Visible = true;
                                wPieChartAppearance.Labels.LeaderLinesVisible = true;
                                wPieChartAppearance.Labels.Font = m_spec.NumAxis.ValueFont;
                                wPieChartAppearance.Labels.FormatString = SCSpecElement.GetPieCartItemString(m_spec);
                            }
                        }

                        // Zero stops small slices from being merged into an "Others" slice, so
                        // each row keeps its own slice.
                        wPieChartAppearance.OthersCategoryPercent = 0;

                        // Column 0 holds the labels, so pie i reads data column i + 1. This is the
                        // same column its series was bound to in the unselected branch.
                        wPieChartAppearance.ColumnIndex = i + 1;

                        wChartTypeAppearance = wPieChartAppearance;
                        break;
                    case EChartType.CT_2D_DOUGHNUT:
                        targetChartType = ChartType.DoughnutChart;
                        DoughnutChartAppearance wDoughnutChartAppearance = new DoughnutChartAppearance();

                        // The computed radius is kept in m_doughnutInnerRadius. If it is 0,
                        // ChartDrawItem later derives a radius from the first drawn wedge instead.
                        wDoughnutChartAppearance.InnerRadius = m_doughnutInnerRadius = SCSpecElement.GetInnerRadius(wChartAreaWidth, wChartAreaHeight, 0, m_spec);
                        wDoughnutChartAppearance.StartAngle = 270;

                        wDoughnutChartAppearance.Labels.Visible = false;
                        wDoughnutChartAppearance.Labels.LeaderLinesVisible = false;
                        if (m_spec.NumAxis.ValuePosition == CSpecNumAxis.EValuePosition.Far)
                        {
                            if (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_VALUE ||
                                m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_NAME ||
                                m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_RATE)
                            {
                                wDoughnutChartAppearance.Labels.Visible = true;
                                wDoughnutChartAppearance.Labels.LeaderLinesVisible = true;
                                wDoughnutChartAppearance.Labels.Font = m_spec.NumAxis.ValueFont;
                                wDoughnutChartAppearance.Labels.FormatString = SCSpecElement.GetPieCartItemString(m_spec);
                            }
                        }

                        wDoughnutChartAppearance.OthersCategoryPercent = 0;

                        wDoughnutChartAppearance.ColumnIndex = i + 1;

                        wChartTypeAppearance = wDoughnutChartAppearance;
                        break;

                    // These types produce no appearance here; the layer keeps the PieChart type
                    // set above.
                    case EChartType.CT_2D_BAR_HOR:
                    case EChartType.CT_2D_LINE:
                    case EChartType.CT_2D_RADAR:
                    case EChartType.CT_2D_AREA:
                    case EChartType.CT_2D_BAR_VER:
                    case EChartType.CT_2D_SCATTER:
                    case EChartType.CT_2D_BAR_HOR_STACK:
                    case EChartType.CT_2D_BAR_VER_STACK:
                    default:
                        // NOP
                        break;
                }

                wChartLayerAppearance.ChartType = targetChartType;

                wChartLayerAppearance.ChartTypeAppearance = wChartTypeAppearance;
                wChartLayerAppearance.ChartArea = chartAreas[i];
                // Layers are appended in i order, so the layer index equals the pie index.
                // ProcessValueText, ChartDrawItem and the slicing methods rely on this.
                chart.CompositeChart.ChartLayers.Add(wChartLayerAppearance);

                // 各項目（指標）のレイヤにデータを追加する
                // データは共通なので、ここではデータ構造は共通としておく
                wChartLayerAppearance.Series.Add(dataSeries[i]);

                // ------------------------------
                // 中央のキャプション「項目のキャプション」
                // ------------------------------
                labelCaption = new CDraggableAnnotation();
                // Captions are fixed in place because the user cannot drag an INDRAGGABLE
                // annotation.
                labelCaption.Draggable = CDraggableAnnotation.EDraggable.INDRAGGABLE;

                str = "";
                // The caption text uses the same source that decided the series: a selected item's
                // name or a column or row title.
                if (isNumDirectionColumn)
                {
                    str = selNumDataInfo[i].Name;
                }
                else
                {
                    str = wDataUnitListColTitle[i].Name;
                }
                labelCaption.Text = str;
                labelCaption.TextStyle.Font = wFont;
                labelCaption.TextStyle.FontColor = wFontColor;

                // 仮設定　横座標、縦座標計算で利用
                m_labelCaptionMulti.Text = str;
                // Only Text and Font are set on the Label, enough to read its Width and the font
                // height below.
                m_labelCaptionMulti.Font = wFont;

                labelCaption.Location.Type = LocationType.AbsoluteBounds;
                labelCaption.FillColor = System.Drawing.Color.Transparent;
                labelCaption.PE.FillOpacity = 0;
                labelCaption.Border.Thickness = 0;

                // The caption sits at the cell's left edge plus half the Label's width plus 2, and
                // at the cell top plus one font height plus 1. It uses the same one-pixel overlap
                // correction as the cell bounds.
                iLeft = (left + (posX * wChartAreaWidth) - posX + (m_labelCaptionMulti.Width / 2) + 2);
                iTop = (top + (posY * wChartAreaHeight) - posY + (int)(m_labelCaptionMulti.Font.GetHeight()) + 1);

                labelCaption.Location.LocationX = iLeft;
                labelCaption.Location.LocationY = iTop;

                chart.Annotations.Add(labelCaption);


                // --------------------
                // 中央のキャプション設定「項目のキャプション」を追加する。
                // --------------------
                if ((targetChartType == ChartType.DoughnutChart) && m_spec.ForOwnChartTypes.ForDoughnutChart.DisplayCenterInf)
                {
                    //中央のキャプション設定「合計（指標単位）」
                    labelCaption = new CDraggableAnnotation();
                    labelCaption.Draggable = CDraggableAnnotation.EDraggable.INDRAGGABLE;

                    // The total shown is m_totalsForDoughnut[i], indexed like the pies. It is
                    // added only for doughnuts with center information enabled in the doughnut
                    // settings.
                    labelCaption.Text = m_totalsForDoughnut[i].ToString();
                    labelCaption.TextStyle.Font = wFont;
                    labelCaption.TextStyle.FontColor = wFontColor;

                    labelCaption.Location.Type = LocationType.AbsoluteBounds;

                    labelCaption.FillColor = System.Drawing.Color.Transparent;
                    labelCaption.PE.FillOpacity = 0;
                    labelCaption.Border.Thickness = 0;

                    // The total is anchored at the cell's center using the half-cell offsets plus
                    // the overlap correction.
                    labelCaption.Location.LocationX = left + (posX * wChartAreaWidth) - posX + wHalfChartAreaWidth1;
                    labelCaption.Location.LocationY = top + (posY * wChartAreaHeight) - posY + wHalfChartAreaHeight1;

                    chart.Annotations.Add(labelCaption);
                }
            }


            // 各項目（指標）のレイヤ
            ChartLayerAppearance forLegendParamObjectLayer = new ChartLayerAppearance();

            //単体グラフの場合は、左側に、ラベル追加を実施する
            if ((m_spec.Legend.Visible))
            {
                // The dummy table supplies the legend entries. Its "name" column labels the rows,
                // and each further column becomes one legend series labelled with that column's
                // name.
                DataTable wTable = DummyTableForUltraChartLegend;

                int cntItems = wTable.Columns.Count - 1;
                NumericSeries[] wNumericSeries = new NumericSeries[cntItems];
                for (int intN = 0; intN < cntItems; intN++)
                {
                    NumericSeries wSeries = new NumericSeries();
                    wSeries.Data.DataSource = wTable;
                    wSeries.Data.LabelColumn = "name";
                    wSeries.Label = wTable.Columns[intN + 1].ColumnName;
                    wSeries.Data.ValueColumn = wTable.Columns[intN + 1].ColumnName;
                    chart.CompositeChart.Series.Add(wSeries);

                    wNumericSeries[intN] = wSeries;
                }

                //各項目（指標）のレイヤ
                AxisItem axisItem1 = new AxisItem();
                // The column layer needs X, Y and Y2 axes to be valid. Their label colors follow
                // the inverted background.
                axisItem1.LineThickness = 1;
                axisItem1.OrientationType = AxisNumber.X_Axis;
                axisItem1.DataType = AxisDataType.String;
                axisItem1.SetLabelAxisType = SetLabelAxisType.ContinuousData;
                axisItem1.Labels.Orientation = TextOrientation.VerticalLeftFacing;

                axisItem1.Labels.FontColor = wFontColor;

                AxisItem axisItem2 = new AxisItem();
                axisItem2.LineThickness = 1;
                axisItem2.OrientationType = AxisNumber.Y_Axis;
                axisItem2.DataType = AxisDataType.Numeric;
                axisItem2.Labels.ItemFormat = AxisItemLabelFormat.DataValues;
                axisItem2.RangeType = AxisRangeType.Dynamic;
                axisItem2.TickmarkStyle = AxisTickStyle.Smart;

                axisItem2.Labels.FontColor = wFontColor;

                AxisItem axisItem3 = new AxisItem();
                axisItem3.LineThickness = 1;
                axisItem3.OrientationType = AxisNumber.Y2_Axis;
                axisItem3.DataType = AxisDataType.Numeric;
                axisItem3.Labels.ItemFormat = AxisItemLabelFormat.DataValues;
                axisItem3.RangeType = AxisRangeType.Dynamic;
                axisItem3.TickmarkStyle = AxisTickStyle.Smart;

                axisItem3.Labels.FontColor = wFontColor;

                // The legend layer is a column chart in a 0×0 area with a transparent border. It
                // places no visible columns among the pies; it only gives SetupLegendForCompo
                // series and paint elements to list.
                forLegendParamObjectLayer.ChartType = ChartType.ColumnChart;
                ChartArea wChartArea = new ChartArea();
                wChartArea.Bounds = new System.Drawing.Rectangle(0, 0, 0, 0);
                wChartArea.Border.Color = System.Drawing.Color.Transparent;
                chart.CompositeChart.ChartAreas.Add(wChartArea);
                forLegendParamObjectLayer.ChartArea = wChartArea;

                forLegendParamObjectLayer.AxisX = axisItem1;
                forLegendParamObjectLayer.AxisY = axisItem2;
                forLegendParamObjectLayer.AxisY2 = axisItem3;
                forLegendParamObjectLayer.SwapRowsAndColumns = false;

                // 各項目（指標）のレイヤにデータを追加する
                // データは共通なので、ここではデータ構造は共通としておく

                CSpecColor[] wSpecColors = m_spec.ElementColorSetting.ElementColors;
                // Uses the same alpha as the main color model, so legend swatches match the slice
                // transparency.
                byte wAlphaLevel = CChartConst.ConvertTransPercentToAlphaLevel(m_spec.ElementColorSetting.TransparentPercent);

                for (int intN = 0; intN < cntItems; intN++)
                {
                    forLegendParamObjectLayer.Series.Add(wNumericSeries[intN]);

                    wNumericSeries[intN].PEs.Clear();
                    PaintElement pe2 = new PaintElement();
                    // Item intN uses color intN modulo MAX_LEGEND_COLOR_COUNT, so colors repeat
                    // after that many legend items.
                    CSpecColor wSpecColor = wSpecColors[(intN % CChartConst.MAX_LEGEND_COLOR_COUNT)];
                    pe2.FillGradientStyle = wSpecColor.FillGradientStyle;
                    pe2.Hatch = wSpecColor.Hatch;
                    switch (wSpecColor.PaintType)
                    {
                        case CSpecColor.EPaintType.PT_PLAIN:
                            pe2.ElementType = PaintElementType.FillSolid;
                            pe2.Fill = Color.FromArgb(wAlphaLevel, wSpecColor.MainColor);
                            pe2.FillStopColor = Color.FromArgb(wAlphaLevel, wSpecColor.SubColor);
                            pe2.FillOpacity = wAlphaLevel;
                            break;
                        case CSpecColor.EPaintType.PT_GRADIATION:
                            pe2.ElementType = PaintElementType.GradientFill;       // LinearGradient
                            pe2.Fill = Color.FromArgb(wAlphaLevel, wSpecColor.MainColor);
                            pe2.FillStopColor = Color.FromArgb(wAlphaLevel, wSpecColor.SubColor);
                            pe2.FillOpacity = wAlphaLevel;
                            break;
                        case CSpecColor.EPaintType.PT_HATCH:     // ハッチの場合
                            pe2.ElementType = PaintElementType.FillHatch;
                            // For hatch, the sub color is the fill and the main color the stop
                            // color, the reverse of the plain and gradient cases.
                            pe2.Fill = Color.FromArgb(wAlphaLevel, wSpecColor.SubColor);
                            pe2.FillStopColor = Color.FromArgb(wAlphaLevel, wSpecColor.MainColor);
                            pe2.FillOpacity = wAlphaLevel;
                            break;
                    }
                    // A gradient without a frame gets no outline. In every other case the outline
                    // is 1 px, in the frame color when framed and otherwise in the main color.
                    if (wSpecColor.DrawFrame == false && wSpecColor.PaintType == CSpecColor.EPaintType.PT_GRADIATION)
                    {
                        pe2.Stroke = Color.Empty;
                        pe2.StrokeWidth = 0;
                    }
                    else
                    {
                        pe2.Stroke = (wSpecColor.DrawFrame ? wSpecColor.FrameColor : wSpecColor.MainColor);
                        pe2.StrokeWidth = 1;
                    }

                    wNumericSeries[intN].PEs.Add(pe2);
                }

                // Added after every pie layer, so it is always the last layer. ProcessValueText
                // and ProcessValueTextForRanking skip it by subtracting one from the layer count.
                chart.CompositeChart.ChartLayers.Add(forLegendParamObjectLayer);

                SetupLegendForCompo(forLegendParamObjectLayer, wChartArea_Width, wChartArea_Height, top, offsetYAfterSubtitle, cntItems);
            }
            // Binding comes last, after every series, area and layer exists.
            chart.DataBind();
        }

        /// <summary>
        /// Adds chart text labels (name, ranking or number) to each pie. Runs at most once per
        /// draw after labels have been produced, because of m_doneTextValue.
        /// </summary>
        protected override void ProcessValueText()
        {
            if (m_doneTextValue)
            {
                return;
            }
            CompositeChartAppearance ccha = m_chart.CompositeChart;
            ChartLayerCollection agsclc = ccha.ChartLayers;


            // The final layer is excluded when it is the legend layer.
            int cntLayeredItems = ccha.ChartLayers.Count - (m_spec.Legend.Visible ? 1 : 0);
            // Clears the ChartText of every pie layer first, so even the early return below leaves
            // no stale texts from an earlier setting.
            for (int intN = 0; intN < cntLayeredItems; intN++)
            {
                //いったん、すべてのボーダーポイントをクリアしておく
                ((PieChartAppearance)(agsclc[intN].ChartTypeAppearance)).ChartText.Clear();
            }

            // Returns when values are hidden, or when the library labels set up in DrawChart
            // already show them (Far with value, rate or name). m_doneTextValue stays false here,
            // so the clearing repeats on later calls.
            if (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_HIDE ||
                (m_spec.NumAxis.ValuePosition == CSpecNumAxis.EValuePosition.Far &&
                (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_VALUE ||
                m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_RATE ||
                m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_NAME)
                )
               )
            {
                // ＡＸＩＳ上で表示する場合
                return;
            }


            // Names and numbers go to shared SCSpecElement helpers; rankings are handled in this
            // class.
            if (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_NAME)
            {
                ProcessValueTextForName();
            }
            else if (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_RANK)
            {
                ProcessValueTextForRanking();
            }
            else
            {
                ProcessValueTextForNum();
            }
            m_doneTextValue = true;
        }
        /// <summary>
        /// Both helpers receive the whole composite chart, the cross table, the spec and the
        /// current category, and build the ChartText from these.
        /// </summary>
        protected override void ProcessValueTextForNum()
        {
            SCSpecElement.ProcessValueTextForNum(m_chart.CompositeChart, ((CChartSourceCross)m_source).CrossTable, m_spec, IdentChartCategory());
        }
        protected override void ProcessValueTextForName()
        {
            SCSpecElement.ProcessValueTextForName(m_chart.CompositeChart, ((CChartSourceCross)m_source).CrossTable, m_spec, IdentChartCategory());
        }

        /// <summary>
        /// Adds rank texts to the slices. Each category maps slices to cross-table cells the same
        /// way DetectRowColumnFromEventArg maps them back. Rankings[numId] is indexed [row,
        /// column], and a text is added only where IsRankingEnabled approves that cell.
        /// </summary>
        protected override void ProcessValueTextForRanking()
        {
            CChartSourceCross source = (CChartSourceCross)m_source;

            ChartLayerCollection agsclc = m_chart.CompositeChart.ChartLayers;
            // Excludes the legend layer, as ProcessValueText does.
            int cntLayeredItems = agsclc.Count - (m_spec.Legend.Visible ? 1 : 0);

            CCrossTableContents wCrossTable = ((CChartSourceCross)m_source).CrossTable;

            List<int[,]> wRankings = wCrossTable.Rankings;

            EChartCategoryFromSpec wCFS = IdentChartCategory();
            switch (wCFS)
            {
                // Single item, not switched: layer intN is cross-table column intN and slice intN1
                // is a row. The slice loop runs over RowDataList despite the variable name. Texts
                // use Column intN + 1 because data column 0 holds the labels.
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                    {
                        List<CDataUnit> wUnitListRowTitle = source.CrossTable.ColDataList;
                        List<CDataUnit> wUnitListColumnTitle = source.CrossTable.RowDataList;

                        // Only the first selected numeric item is ranked. If ranking is off for
                        // it, no texts are added at all.
                        int wNumId = m_spec.NumSelection.GetSelectedNumId(0);
                        if (!wCrossTable.IsRankingEnabled(wNumId))
                        {
                            //表データ取得設定：順位：OFF、あるいは、指標：0ので、そのまま戻る
                            return;
                        }

                        for (int intN = 0; intN < cntLayeredItems; intN++)
                        {
                            ChartTextCollection wChartTextCollection1 = ((PieChartAppearance)(agsclc[intN].ChartTypeAppearance)).ChartText;
                            wChartTextCollection1.Clear();

                            for (int intN1 = 0; intN1 < wUnitListColumnTitle.Count; intN1++)
                            {
                                if (wCrossTable.IsRankingEnabled(wNumId, intN1, intN))
                                {
                                    ChartTextAppearance wChartTextAppearance = new ChartTextAppearance();
                                    wChartTextAppearance.Visible = true;
                                    wChartTextAppearance.VerticalAlign = m_spec.GetValueTextPosition();
                                    wChartTextAppearance.Row = intN1;
                                    wChartTextAppearance.Column = intN + 1;
                                    // The rank number is followed by 位; for example, rank 3 is
                                    // shown as "3位".
                                    wChartTextAppearance.ItemFormatString = wRankings[wNumId][intN1, intN] + "位";
                                    wChartTextAppearance.ChartTextFont = m_spec.NumAxis.ValueFont;
                                    wChartTextCollection1.Add(wChartTextAppearance);
                                }
                            }
                        }
                    }
                    break;
                // Switched: layer intN is a cross-table row and slice intN1 a column. The ranking
                // is read at [intN, intN1] and the slice loop runs over ColDataList.
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    {
                        List<CDataUnit> wUnitListColumnTitle = source.CrossTable.ColDataList;
                        List<CDataUnit> wUnitListRowTitle = source.CrossTable.RowDataList;



                        int wNumId = m_spec.NumSelection.GetSelectedNumId(0);
                        if (!wCrossTable.IsRankingEnabled(wNumId))
                        {
                            //表データ取得設定：順位：OFF、あるいは、指標：0ので、そのまま戻る
                            return;
                        }

                        for (int intN = 0; intN < cntLayeredItems; intN++)
                        {
                            ChartTextCollection wChartTextCollection = ((PieChartAppearance)(agsclc[intN].ChartTypeAppearance)).ChartText;
                            wChartTextCollection.Clear();

                            for (int intN1 = 0; intN1 < wUnitListColumnTitle.Count; intN1++)
                            {
                                if (wCrossTable.IsRankingEnabled(wNumId, intN, intN1))
                                {
                                    ChartTextAppearance wChartTextAppearance = new ChartTextAppearance();
                                    wChartTextAppearance.Visible = true;
                                    wChartTextAppearance.VerticalAlign = m_spec.GetValueTextPosition();
                                    wChartTextAppearance.Row = intN1;
                                    wChartTextAppearance.Column = intN + 1;
                                    wChartTextAppearance.ItemFormatString = wRankings[wNumId][intN, intN1] + "位";
                                    wChartTextAppearance.ChartTextFont = m_spec.NumAxis.ValueFont;
                                    wChartTextCollection.Add(wChartTextAppearance);
                                }
                            }
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                    {
                        // Several items by row: slice intN1 is the intN1-th selected numeric item,
                        // the row is fixed by ItemSelection, and layer intN is the column. An
                        // ItemSelection of -1 becomes RowDataList.Count, the index just past the
                        // last row title.
                        List<CDataUnit> wUnitListColumnTitle = source.CrossTable.ColDataList;
                        List<CDataUnit> wUnitListRowTitle = source.CrossTable.RowDataList;

                        int wCntSelected = m_spec.NumSelection.GetSelectedCount();
                        int wNumId = m_spec.ItemSelection;
                        if (wNumId == -1) wNumId = wUnitListRowTitle.Count;

                        for (int intN = 0; intN < cntLayeredItems; intN++)
                        {
                            ChartTextCollection wChartTextCollection = ((PieChartAppearance)(agsclc[intN].ChartTypeAppearance)).ChartText;
                            wChartTextCollection.Clear();

                            for (int intN1 = 0; intN1 < wCntSelected; intN1++)
                            {
                                int wNumId1 = m_spec.NumSelection.GetSelectedNumId(intN1);

                                if (wCrossTable.IsRankingEnabled(wNumId1, wNumId, intN))
                                {
                                    ChartTextAppearance wChartTextAppearance = new ChartTextAppearance();
                                    wChartTextAppearance.Visible = true;
                                    wChartTextAppearance.VerticalAlign = m_spec.GetValueTextPosition();
                                    wChartTextAppearance.Row = intN1;
                                    wChartTextAppearance.Column = intN + 1;
                                    wChartTextAppearance.ItemFormatString = wRankings[wNumId1][wNumId, intN] + "位";
                                    wChartTextAppearance.ChartTextFont = m_spec.NumAxis.ValueFont;
                                    wChartTextCollection.Add(wChartTextAppearance);
                                }
                            }
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    {
                        // Switched variant: the layer is the row and the column is fixed by
                        // ItemSelection, with -1 becoming ColDataList.Count.
                        List<CDataUnit> wUnitListRowTitle = source.CrossTable.RowDataList;

                        int wCntSelected = m_spec.NumSelection.GetSelectedCount();
                        int wNumId = m_spec.ItemSelection;
                        if (wNumId == -1) wNumId = source.CrossTable.ColDataList.Count;

                        for (int intN = 0; intN < cntLayeredItems; intN++)
                        {
                            ChartTextCollection wChartTextCollection = ((PieChartAppearance)(agsclc[intN].ChartTypeAppearance)).ChartText;
                            wChartTextCollection.Clear();

                            for (int intN1 = 0; intN1 < wCntSelected; intN1++)
                            {
                                int wNumId1 = m_spec.NumSelection.GetSelectedNumId(intN1);

                                if (wCrossTable.IsRankingEnabled(wNumId1, intN, wNumId))
                                {
                                    ChartTextAppearance wChartTextAppearance = new ChartTextAppearance();
                                    wChartTextAppearance.Visible = true;
                                    wChartTextAppearance.VerticalAlign = m_spec.GetValueTextPosition();
                                    wChartTextAppearance.Row = intN1;
                                    wChartTextAppearance.Column = intN + 1;
                                    wChartTextAppearance.ItemFormatString = wRankings[wNumId1][intN, wNumId] + "位";
                                    wChartTextAppearance.ChartTextFont = m_spec.NumAxis.ValueFont;
                                    wChartTextCollection.Add(wChartTextAppearance);
                                }
                            }
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                    {
                        // Several items by column: each layer is one selected numeric item, and
                        // layers whose item has ranking off get no texts. Slices are rows, and the
                        // column is fixed by ItemSelection, with -1 becoming ColDataList.Count.
                        List<CDataUnit> wUnitListRowTitle = source.CrossTable.RowDataList;

                        int wCntSelected = m_spec.NumSelection.GetSelectedCount();
                        int wNumId = m_spec.ItemSelection;
                        if (wNumId == -1) wNumId = source.CrossTable.ColDataList.Count;

                        for (int intN = 0; intN < cntLayeredItems; intN++)
                        {
                            int wNumId1 = m_spec.NumSelection.GetSelectedNumId(intN);

                            if (wCrossTable.IsRankingEnabled(wNumId1))
                            {
                                ChartTextCollection wChartTextCollection = ((PieChartAppearance)(agsclc[intN].ChartTypeAppearance)).ChartText;
                                wChartTextCollection.Clear();

                                for (int intN1 = 0; intN1 < wUnitListRowTitle.Count; intN1++)
                                {

                                    if (wCrossTable.IsRankingEnabled(wNumId1, intN1, wNumId))
                                    {

                                        ChartTextAppearance wChartTextAppearance = new ChartTextAppearance();
                                        wChartTextAppearance.Visible = true;
                                        wChartTextAppearance.VerticalAlign = m_spec.GetValueTextPosition();
                                        wChartTextAppearance.Row = intN1;
                                        wChartTextAppearance.Column = intN + 1;
                                        wChartTextAppearance.ItemFormatString = wRankings[wNumId1][intN1, wNumId] + "位";
                                        wChartTextAppearance.ChartTextFont = m_spec.NumAxis.ValueFont;
                                        wChartTextCollection.Add(wChartTextAppearance);
                                    }
                                }
                            }
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    {
                        // Switched variant: slices are columns and the row is fixed by
                        // ItemSelection, with -1 becoming RowDataList.Count.
                        List<CDataUnit> wUnitListColumnTitle = source.CrossTable.ColDataList;

                        int wCntSelected = m_spec.NumSelection.GetSelectedCount();
                        int wNumId = m_spec.ItemSelection;
                        if (wNumId == -1) wNumId = source.CrossTable.RowDataList.Count;

                        for (int intN = 0; intN < cntLayeredItems; intN++)
                        {
                            int wNumId1 = m_spec.NumSelection.GetSelectedNumId(intN);

                            if (wCrossTable.IsRankingEnabled(wNumId1))
                            {
                                ChartTextCollection wChartTextCollection = ((PieChartAppearance)(agsclc[intN].ChartTypeAppearance)).ChartText;
                                wChartTextCollection.Clear();

                                for (int intN1 = 0; intN1 < wUnitListColumnTitle.Count; intN1++)
                                {

                                    if (wCrossTable.IsRankingEnabled(wNumId1, wNumId, intN1))
                                    {

                                        ChartTextAppearance wChartTextAppearance = new ChartTextAppearance();
                                        wChartTextAppearance.Visible = true;
                                        wChartTextAppearance.VerticalAlign = m_spec.GetValueTextPosition();
                                        wChartTextAppearance.Row = intN1;
                                        wChartTextAppearance.Column = intN + 1;
                                        wChartTextAppearance.ItemFormatString = wRankings[wNumId1][wNumId, intN1] + "位";
                                        wChartTextAppearance.ChartTextFont = m_spec.NumAxis.ValueFont;
                                        wChartTextCollection.Add(wChartTextAppearance);
                                    }
                                }
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Inner radius shared by all doughnut layers in the current draw. A value of 0 means it is
        /// still undecided, which lets ChartDrawItem compute it from the first drawn wedge.
        /// </summary>
        private int m_doughnutInnerRadius;
        /// <summary>
        /// Per-primitive draw hook. After the base handling it acts only for doughnut specs whose
        /// radius is still 0, and only on Wedge primitives. Because it then sets the radius, it
        /// runs at most once per draw.
        /// </summary>
        public override void ChartDrawItem(object sender, ChartDrawItemEventArgs e)
        {
            base.ChartDrawItem(sender, e);

            if (DrawProcessing)
            {
                return;
            }
            if (m_chart == null)
            {
                return;
            }
            //「ライブラリを使用したグラフ」種別（グラフ種類＝棒グラフ、折れ線グラフ、面グラフ）がドーナツ型の場合は、内径のサイズだけを変更する。
            if (m_spec.ChartType != EChartType.CT_2D_DOUGHNUT)
            {
                return;
            }
            if (m_doughnutInnerRadius != 0)
            {
                return;
            }

            if (!(e.Primitive is Infragistics.UltraChart.Core.Primitives.Wedge))
            {
                return;
            }
            Infragistics.UltraChart.Core.Primitives.Wedge wWedge = (e.Primitive as Infragistics.UltraChart.Core.Primitives.Wedge);
            // The spec's inner radius is a percentage of the wedge's outer radius.
            int wInnerRadius = m_spec.ForOwnChartTypes.ForDoughnutChart.InnerRadius;


            // Convert the protported percentage to its value
            // Get the outer radius and the bounds of the chart area
            m_doughnutInnerRadius = System.Convert.ToInt32(wWedge.Radius * wInnerRadius / 100);
            // For example, a wedge radius of 120 and a setting of 40 give 48. Results under 1,
            // such as from a setting of 0, are raised to 1. This also keeps the field non-zero, so
            // later wedges are ignored.
            if (m_doughnutInnerRadius < 1)
            {
                m_doughnutInnerRadius = 1;
            }
            int iRadiusRate = m_doughnutInnerRadius;

            // The layer count is derived again from the DataTable bound to the first series and
            // capped at 36 as in DrawChart. The first layers are the doughnut layers because the
            // legend layer comes last.
            NumericSeries wNumericSeries = (NumericSeries)m_chart.CompositeChart.Series[0];
            DataTable wDataTable = (DataTable)((SeriesDataAppearance)(wNumericSeries.Data)).DataSource;

            int cntItems = wDataTable.Columns.Count - 1;
            const int MAX_ITEMS = 36;
            if (cntItems > MAX_ITEMS)
            {
                cntItems = MAX_ITEMS;
            }
            for (int intN = 0; intN < cntItems; intN++)
            {
                ((DoughnutChartAppearance)(m_chart.CompositeChart.ChartLayers[intN].ChartTypeAppearance)).InnerRadius = iRadiusRate;
            }
        }

        /// <summary>
        /// Breaks out or restores slice itemId through BreakSlice in every pie at once, so the same
        /// row changes across the whole grid.
        /// </summary>
        public override void SlicePie(int itemId, bool state)
        {
            // Series[0] must be a NumericSeries bound to a DataTable, so this only works after
            // DrawChart has built the chart.
            NumericSeries wNumericSeries = (NumericSeries)m_chart.CompositeChart.Series[0];
            DataTable wDataTable = (DataTable)((SeriesDataAppearance)(wNumericSeries.Data)).DataSource;

            int cntItems = wDataTable.Columns.Count - 1;
            const int MAX_ITEMS = 36;
            if (cntItems > MAX_ITEMS)
            {
                cntItems = MAX_ITEMS;
            }
            for (int intN = 0; intN < cntItems; intN++)
            {
                ((PieChartAppearance)(m_chart.CompositeChart.ChartLayers[intN].ChartTypeAppearance)).BreakSlice(itemId, state);
            }
        }

        /// <summary>
        /// Undoes every slice break in each pie layer, using the same layer count as SlicePie.
        /// </summary>
        public override void ResetPieSlicing()
        {
            NumericSeries wNumericSeries = (NumericSeries)m_chart.CompositeChart.Series[0];
            DataTable wDataTable = (DataTable)((SeriesDataAppearance)(wNumericSeries.Data)).DataSource;

            int cntItems = wDataTable.Columns.Count - 1;
            const int MAX_ITEMS = 36;
            if (cntItems > MAX_ITEMS)
            {
                cntItems = MAX_ITEMS;
            }
            for (int intN = 0; intN < cntItems; intN++)
            {
                ((PieChartAppearance)(m_chart.CompositeChart.ChartLayers[intN].ChartTypeAppearance)).BreakSliceReset();
            }
        }
    }
}
