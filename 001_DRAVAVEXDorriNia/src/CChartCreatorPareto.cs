/*
 * Builds a Pareto composite chart from a cross-tabulated table. Each value column of the reshaped
 * table becomes one NumericSeries, and each series gets its own ChartArea and Pareto layer, placed
 * on a near-square grid. DrawChart drives the flow: it reads TableForUltraChart, which rebuilds
 * m_table or m_tableRCSwitched on every read, then creates the axes that all areas share, lays out
 * the areas with a caption annotation on each, and calls ProcessItemAxis and SetAxisExtent before
 * binding. AxisRange caches the numeric range in m_axisRange, where DrawChart and SetAxisExtent
 * both read it, and both copy the auto range back into the spec. DetectRowColumnFromEventArg maps
 * a chart event back to a cross-table row and column, using the same category split as the table
 * builders.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win;
using Infragistics.UltraChart.Shared.Events;
using System.Data;
using System.Windows.Forms;
using Infragistics.UltraChart.Data.Series;

namespace DRAVAVEX.DorriNia
{
    //===========================================================
    //
    // Cross集計チャート
    // パレート図
    //
    //===========================================================
    class CChartCreatorPareto : VCChartCreatorCross
    {
        /// <summary>
        /// Pixel extent of the numeric axis. Zero means it has not been computed yet, and
        /// NumAxisExtent then calls SetAxisExtent. Values are capped at 500.
        /// </summary>
        private int m_numAxisExtent;

        /// <summary>
        /// Label that is never shown. It is reused for every caption in DrawChart, where its Width
        /// and its font height supply the annotation offsets.
        /// </summary>
        Label m_labelCaptionMulti = new Label();

        /// <summary>
        /// Reports the composite kind, which matches the ChartType.Composite that DrawChart sets.
        /// </summary>
        public override EWhichUltraChart CategoryOfUltraChart
        {
            get
            {
                return EWhichUltraChart.WUC_COMPO;
            }
        }

        //
        // 以下のようにデータを扱う
        // １）項目軸は数量属性－＞DataPoint、数値軸は要素属性－＞Row
        // ２）項目軸は要素属性－＞DataPoint、数値軸は数量属性－＞Row
        // ３）項目軸は数量属性－＞DataPoint、数値軸は数量属性－＞Row
        //
        protected override DataTable TableForUltraChart
        {
            get
            {
                // Nothing is cached here: each read runs a converter again and returns a new
                // table. DrawChart, ProcessItemAxis and SetAxisExtent each read this property, so
                // every read rebuilds the data. RCS-on categories fill and return
                // m_tableRCSwitched; the others return m_table.
                EChartCategoryFromSpec category = IdentChartCategory();

                //
                // コンポジット
                //
                switch (category)
                {
                    case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                    case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                        ConvertType5();
                        return m_table;
                    case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                    case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                        ConvertType6();
                        return m_tableRCSwitched;

                    case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                        ConvertRCSOffMultiNumRow();
                        return m_table;
                    case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                        ConvertRCSOnMultiNumRow();
                        return m_tableRCSwitched;

                    case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                        ConvertRCSOffMultiNumCol();
                        return m_table;
                    case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                        ConvertRCSOnMultiNumCol();
                        return m_tableRCSwitched;

                    // Any unlisted category is handled like the single-numeric, RCS-off case.
                    default:
                        ConvertType5();
                        return m_table;
                }
            }
        }

        //-------------------------------------------------------------------
        // 項目軸のRange取得
        //
        protected override CMinMaxVal AxisRange
        {
            get
            {
                // The cached range is reused only while it exists and is enabled; otherwise the
                // range is worked out again from the cross table.
                if (null != m_axisRange && false != m_axisRange.m_enabled)
                {
                    return m_axisRange;
                }

                // A wrapper over the same cross table that answers min/max queries; the row and
                // column counts are read from it.
                CCrossTableDummyValContents dummyVal = new CCrossTableDummyValContents(((CChartSourceCross)m_source).CrossTable);

                int numRow = dummyVal.RowDataList.Count;
                int numCol = dummyVal.ColDataList.Count;

                // The first selected numeric item drives the range in the single-numeric cases. In
                // the multi-numeric cases the item selection picks one row or column, and -1
                // stands for the total.
                int indexOfItemId = m_spec.NumSelection.GetSelectedNumId(0);
                long selectedOrder = m_spec.ItemSelection;

                List<int> selectedOrders = m_spec.NumSelection.ExtractSelectedOrders(dummyVal.NumDataItems);

                switch (IdentChartCategory())
                {
                    case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                    case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                    case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                    case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                        m_minMaxCurrent = dummyVal.GetMinMaxValue(indexOfItemId);
                        break;

                    // RCS off with row numerics: the converter reads one row across all columns,
                    // so the range covers that row, or the total row when the selection is -1,
                    // limited to the selected numeric items.
                    case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                        if (-1 == selectedOrder)
                            m_minMaxCurrent = dummyVal.GetMinMaxValueTotalRow(selectedOrders);
                        else
                            m_minMaxCurrent = dummyVal.GetMinMaxValueSpecifiedRow(selectedOrder, selectedOrders);
                        break;
                    // With RCS on, the same data is read by column, so column ranges are queried
                    // instead.
                    case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                        if (-1 == selectedOrder)
                            m_minMaxCurrent = dummyVal.GetMinMaxValueTotalColumn(selectedOrders);
                        else
                            m_minMaxCurrent = dummyVal.GetMinMaxValueSpecifiedColumn(selectedOrder, selectedOrders);
                        break;

                    case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                        if (-1 == selectedOrder)
                        {
                            selectedOrder = numCol;
                            m_minMaxCurrent = dummyVal.GetMinMaxValueTotalColumn(selectedOrders);
                        }
                        else
                        {
                            m_minMaxCurrent = dummyVal.GetMinMaxValueSpecifiedColumn(selectedOrder, selectedOrders);
                        }
                        break;

                    case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                        if (-1 == selectedOrder)
                        {
                            selectedOrder = numRow;
                            m_minMaxCurrent = dummyVal.GetMinMaxValueTotalRow(selectedOrders);
                        }
                        else
                        {
                            m_minMaxCurrent = dummyVal.GetMinMaxValueSpecifiedRow(selectedOrder, selectedOrders);
                        }
                        break;

                    default:
                        m_minMaxCurrent = dummyVal.GetMinMaxValue(indexOfItemId);
                        break;
                }

                // Turns the raw data min/max into axis bounds and a tick interval; DrawChart uses
                // m_IntervalValue. The result is stored so that later reads hit the cache.
                m_axisRange = CalcNumAxisMinMax(m_minMaxCurrent);

                return m_axisRange;
            }
        }

        //
        // ChartDataEventArgの中からカレンテーションに関するRow,Columnを取り出す
        //
        public override bool DetectRowColumnFromEventArg(ChartDataEventArgs e, out int row, out int column)
        {
            //
            // AxisFormatStringProviderから呼ばれるので、注意して改変すること
            //
            bool ret = true;

            // The trailing digits of LayerID are parsed as the layer number.
            int digitStart = e.LayerID.Length;
            // Scans back from the end of LayerID over digits only. For example, "layer12" leaves
            // digitStart at the '1', so layerStr is "12" and the index below becomes 11. With no
            // trailing digits layerStr is empty, and int.Parse throws FormatException in the cases
            // that use it.
            while (digitStart > 0 && char.IsDigit(e.LayerID[digitStart - 1]))
            {
                digitStart--;
            }
            string layerStr = e.LayerID.Substring(digitStart);

            switch (IdentChartCategory())
            {
                // Single numeric, RCS off: the data column gives the row, and the 1-based layer
                // number gives the column.
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                    //
                    // カレンテーション
                    //  ○▽●
                    //  ○▽●
                    //  ○▽●
                    //  と縦に並べる
                    //
                    {
                        row = e.DataColumn;
                        column = int.Parse(layerStr) - 1;
                    }
                    break;

                // RCS on swaps the roles: the layer number gives the row, and the data column
                // gives the column.
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    {

                        row = int.Parse(layerStr) - 1;
                        column = e.DataColumn;
                    }
                    break;

                // Multi numeric by row: the row is fixed at the selected item, and the layer
                // number picks the column.
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                    {

                        row = m_spec.ItemSelection;
                        column = int.Parse(layerStr) - 1;
                    }
                    break;

                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    {

                        row = int.Parse(layerStr) - 1;
                        column = m_spec.ItemSelection;
                    }
                    break;

                // Multi numeric by column: the column is fixed at the selected item, and the data
                // column picks the row.
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                    {

                        row = e.DataColumn;
                        column = m_spec.ItemSelection;
                    }
                    break;

                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    {

                        row = m_spec.ItemSelection;
                        column = e.DataColumn;
                    }
                    break;

                // Fallback: the event's DataColumn is taken as the row and its DataRow as the
                // column.
                default:
                    {
                        row = e.DataColumn;
                        column = e.DataRow;
                    }
                    break;
            }

            // Every path assigns both outputs, and the result is always true.
            return ret;
        }

        //
        // 項目軸の見栄えと、LabelHashを登録している
        //
        protected override void ProcessItemAxis(UltraChart chart, AxisAppearance itemAxis)
        {
            // Axes are reached through the layers of m_chart's composite appearance. In DrawChart
            // every layer shares one AxisItem, so this loop sets the same object again on each
            // pass.
            Infragistics.UltraChart.Resources.Appearance.CompositeChartAppearance compositeChartAppearance = m_chart.CompositeChart;

            // Excludes the "legend" column and caps the count at 36, the same cap DrawChart uses,
            // so the ChartLayers index stays in range. Reading TableForUltraChart here rebuilds
            // the table.
            int numLayers = TableForUltraChart.Columns.Count - 1;
            if (36 < numLayers)
            {
                numLayers = 36;
            }

            ChartLayerCollection layerCollection = compositeChartAppearance.ChartLayers;

            for (int i = 0; i < numLayers; i++)
            {
                AxisItem axisItem = layerCollection[i].AxisX;

                switch (m_spec.ItemAxis.OrientationType)
                {
                    case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
                        axisItem.Labels.Orientation = TextOrientation.VerticalLeftFacing;
                        break;
                    case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
                        axisItem.Labels.Orientation = TextOrientation.VerticalRightFacing;
                        break;
                    case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
                        axisItem.Labels.Orientation = TextOrientation.Horizontal;
                        break;
                    // The spec angle is negated. Spec 30 gives -30 with no flip. Spec -30 gives
                    // 30, which the branch below turns into 210 and flips.
                    case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
                        axisItem.Labels.Orientation = TextOrientation.Custom;
                        axisItem.Labels.OrientationAngle = -m_spec.ItemAxis.OrientationAngle;
                        axisItem.Labels.Flip = false;

                        if (m_spec.ItemAxis.OrientationAngle < 0)
                        {
                            AxisLabelAppearance axisAppearance = axisItem.Labels;
                            axisAppearance.OrientationAngle = axisAppearance.OrientationAngle + 180;
                            axisItem.Labels.Flip = true;
                        }
                        break;
                    case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
                        // The "VERT" entry is set, replacing any entry from an earlier layer.
                        Hashtable hashTable = m_labelHash;
                        // The "<VERT>" format string below is resolved through this "VERT" key in
                        // the label hash, which is then given to the chart.
                        hashTable["VERT"] = new CCustomLabelItem();
                        axisItem.Labels.ItemFormat = AxisItemLabelFormat.Custom;
                        axisItem.Labels.ItemFormatString = "<VERT>";
                        axisItem.Labels.Orientation = TextOrientation.Horizontal;
                        axisItem.Labels.OrientationAngle = 0;
                        chart.LabelHash = hashTable;
                        break;
                }
                // Every orientation gets the item-axis font and a label color worked out from the
                // main background color.
                axisItem.Labels.Font = m_spec.ItemAxis.Font;

                Color reverseColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
                axisItem.Labels.FontColor = reverseColor;
            }
        }

        protected int NumAxisExtent
        {
            get
            {
                // Zero is the "not yet measured" sentinel, so the first read measures all extents
                // and sets them on the layers.
                if (m_numAxisExtent == 0)
                {
                    SetAxisExtent();
                }
                return m_numAxisExtent;
            }
        }

        protected void SetAxisExtent()
        {
            // Must be disposed at the end of the method.
            Graphics graphics = CreateGraphics();

            // Same column count and 36 cap as ProcessItemAxis and DrawChart.
            int numLayers = TableForUltraChart.Columns.Count - 1;
            if (36 < numLayers)
            {
                numLayers = 36;
            }

            int axisTick = 0;
            int axisLabelWidth = 0;

            CChartSourceCross source = (CChartSourceCross)ChartSource;

            // Label depth by orientation. Vertical uses the longest row label, or the longest
            // column label when switched. Custom uses |width·sin θ| plus one line height.
            // Horizontal uses one line height. Columnar uses the stacked-text height.
            switch (m_spec.ItemAxis.OrientationType)
            {
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
                    if (!m_spec.RowColSwitched)
                        axisLabelWidth = (int)source.CrossTable.MeasureMaxRowDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    else
                        axisLabelWidth = (int)source.CrossTable.MeasureMaxColDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    break;
                case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
                    {
                        //
                        // Rotate時は、fabs(文字幅×sin(θ))＋一文字の高さ、とする
                        //

                        double angle = m_spec.ItemAxis.OrientationAngle * Math.PI / 180.0;

                        if (!m_spec.RowColSwitched)
                            axisLabelWidth = (int)source.CrossTable.MeasureMaxRowDataStringWidth(m_spec.ItemAxis.ScaleFont);
                        else
                            axisLabelWidth = (int)source.CrossTable.MeasureMaxColDataStringWidth(m_spec.ItemAxis.ScaleFont);

                        // Example: a longest label 100 px wide at 30° gives 50. Adding a 15 px
                        // line height gives 65, and the padding below brings it to 75.
                        axisLabelWidth = Math.Abs((int)((double)axisLabelWidth * Math.Sin(angle)));
                        axisLabelWidth += (int)graphics.MeasureString("高", m_spec.ItemAxis.ScaleFont).Height;
                    }
                    break;
                case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
                    axisLabelWidth = (int)graphics.MeasureString("高", m_spec.ItemAxis.ScaleFont).Height;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
                    {
                        if (!m_spec.RowColSwitched)
                            axisLabelWidth = (int)source.CrossTable.MeasureMaxRowDataStringColumnarHeight(m_spec.ItemAxis.ScaleFont);
                        else
                            axisLabelWidth = (int)source.CrossTable.MeasureMaxColDataStringColumnarHeight(m_spec.ItemAxis.ScaleFont);
                    }
                    break;
            }

            // 10 px of padding is added to every orientation, and the tick extent is capped at
            // 500.
            axisLabelWidth += 10;
            axisTick = axisLabelWidth;

            if (axisTick >= 500)
            {
                axisTick = 500;
            }

            for (int i = 0; i < numLayers; i++)
            {
                // Sets the item-axis extent on every layer.
                m_chart.CompositeChart.ChartLayers[i].AxisX.Extent = axisTick;
            }

            //
            // 以下、数値軸のExtent
            //
            double min, max;
            // In auto mode the cached AxisRange values are written into the spec, so that later
            // manual-style reads see the same bounds.
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                min = AxisRange.m_dMin; // AxisRangeはSetAxisExtentや、数値軸取得メソッドに用いている
                max = AxisRange.m_dMax;
                m_spec.NumAxis.RangeMin = min;
                m_spec.NumAxis.RangeMax = max;
            }
            else
            {
                min = m_spec.NumAxis.RangeMin;
                max = m_spec.NumAxis.RangeMax;
            }
            // Both bounds are measured as text in the numeric-axis font, because either can be
            // wider. For example, "-1000" is wider than "500".
            int minimum = (int)graphics.MeasureString(min.ToString(), m_spec.NumAxis.Font).Width;
            int maximum = (int)graphics.MeasureString(max.ToString(), m_spec.NumAxis.Font).Width;

            //
            // max,minの長い方を数値軸Extentとして採用
            //
            if (minimum > maximum)
            {
                m_numAxisExtent = minimum;
            }
            else
            {
                m_numAxisExtent = maximum;
            }

            //
            // 幅表示のExtent
            //
            if (true == m_spec.IsVisibleNumericAxis())
            {
                // When the numeric axis is visible, the width of this glyph plus 5 px is added.
                int phraseLengthOfWidth = (int)(graphics.MeasureString("幅", m_spec.NumAxis.Font).Width); // 「幅」
                m_numAxisExtent += (phraseLengthOfWidth + 5);
            }

            // Capped at 500 like the item axis, then applied to every layer's Y axis.
            if (m_numAxisExtent >= 500)
            {
                m_numAxisExtent = 500;
            }

            for (int i = 0; i < numLayers; i++)
            {
                m_chart.CompositeChart.ChartLayers[i].AxisY.Extent = m_numAxisExtent;
            }

            graphics.Dispose();
        }

        //
        // ToolTipは表示しない
        //
        protected override void ProcessTooltip(UltraChart chart)
        {
            string oldToolTip = "";

            // An empty format string replaces any tooltip format set earlier.
            chart.Tooltips.FormatString = oldToolTip;
        }

        //
        // ランキング文字列は表示しない
        //
        public override string GetRankingStringAt(int rowContext, int columnContext, string RowItemName, string ColumnItemName)
        {
            return "";
        }
        #region 各カレンテーションパターンのデータレイアウトメソッド群

        //
        // 横軸：要素属性、行方向に複数の数量属性を取り出して積み上げ、RCS無し
        //
        //--------------------------------
        // 要素属性欄１  | 要素属性欄２ 
        // legend  |  77  |  89  |  90
        // 数量１  |  12  |  55  |  67
        // 数量２  |  11  |  55  |  67
        //
        //-------
        // ↓ （phase2）
        //-------
        //
        // X        legend  Series1    Series2
        // 要素属性１  数量１  12         11
        // 要素属性１  数量２  55          55
        // 要素属性２  数量１  67         67
        //
        protected void ConvertRCSOffMultiNumRow()
        {
            // Builds one row per selected numeric item and one double column per cross-table
            // column. Columns are named "0", "1", … so that DrawChart's series can use those names
            // as ValueColumn. Every value comes from the single row given by the item selection.
            CCrossTableContents source = ((CChartSourceCross)m_source).CrossTable;

            int numRow = source.RowDataList.Count;
            int numCol = source.ColDataList.Count;
            List<CDataUnit> rows = source.RowDataList;
            List<CDataUnit> cols = source.ColDataList;

            List<CNumDataItem> numItems = source.NumDataItems;
            int numNum = numItems.Count;

            m_table = new DataTable();
            DataTable resultTable = m_table;

            m_rankingTable = new DataTable();
            DataTable resultRankingTable = m_rankingTable;

            //
            // まずは、数量分取り出し
            //
            List<double[,]> innerValues = new List<double[,]>();
            List<int[,]> innerRankings = new List<int[,]>();
            // Values and rankings are collected for every numeric item, selected or not, so they
            // can be indexed by original item order.
            for (int i = 0; i < numNum; i++)
            {
                innerValues.Add(source.GetInnerValues(i));
                innerRankings.Add(source.Rankings[i]);
            }

            // "legend" holds the label text and becomes each series' LabelColumn in DrawChart.
            resultTable.Columns.Add("legend", System.Type.GetType("System.String"));
            resultRankingTable.Columns.Add("legend", System.Type.GetType("System.String"));
            for (int i = 0; i < numCol; i++)
            {
                resultTable.Columns.Add(i.ToString(), System.Type.GetType("System.Double"));
                resultRankingTable.Columns.Add(i.ToString(), System.Type.GetType("System.Double"));
            }

            List<int> selectedOrders = m_spec.NumSelection.ExtractSelectedOrders(numItems);
            long selectedItemOrder = m_spec.ItemSelection;
            if (-1 == selectedItemOrder)
            {
                // For the total (-1), row index numRow is read, the slot after the last data row
                // in the arrays from GetInnerValues.
                selectedItemOrder = numRow;
            }

            for (int i = 0; i < numNum; i++)
            {
                // Example: 3 columns and 2 selected items give a table of legend, 0, 1 and 2 with
                // 2 rows. DrawChart then makes 3 layers, one per column, each with 2 bars.
                if (m_spec.NumSelection.Selected(i))
                {
                    DataRow inRow = resultTable.NewRow();
                    inRow["legend"] = numItems[i].Name;

                    DataRow inRanking = resultRankingTable.NewRow();
                    inRanking["legend"] = numItems[i].Name;

                    for (int j = 0; j < numCol; j++)
                    {
                        //
                        // 指定行(列)で、legendに指定された数量データセットを取り出す。
                        //
                        double cellV = innerValues[i][selectedItemOrder, j];
                        // NaN becomes DBNull, so the Pareto layer's NullHandling (zero or don't
                        // plot) decides how the gap is drawn.
                        if (double.IsNaN(cellV))
                        {
                            inRow[j.ToString()] = DBNull.Value;
                        }
                        else
                        {
                            inRow[j.ToString()] = cellV;
                        }

                        // Ranking cells are filled only when ranking is enabled for the item;
                        // otherwise they keep a new row's DBNull default.
                        if (source.IsRankingEnabled(i))
                        {
                            inRanking[j.ToString()] = innerRankings[i][selectedItemOrder, j];
                        }
                    }
                    resultTable.Rows.Add(inRow);
                    resultRankingTable.Rows.Add(inRanking);
                }
            }
        }

        //
        // 横軸：数量属性、行方向に複数の数量属性を取り出して積み上げ、RCS無し
        //  数量属性のみ
        //
        //--------------------------------
        // 数量属性欄１  | 数量属性欄２ 
        // legend  |  77  |  89  |  90  
        //         |  1   |  1   |  1
        // 数量１  |  18  |  56  |  68
        // 数量２  |  12  |  55  |  67
        //
        //-------
        // ↓ （phase2）
        //-------
        //
        // X       legend       Series1  Series2  Series3
        // 数量１  数量１        18        56        68
        // 数量１  数量２        12        55        67
        // 要素属性２     1         1        1
        //
        protected void ConvertRCSOffMultiNumCol()
        {
            // One row per cross-table row and one column per selected numeric item. Column names
            // keep the original item index, so selecting items 0 and 2 gives columns "0" and "2"
            // with a gap. DrawChart's rcsSwitch branch relies on those names.
            CCrossTableContents source = ((CChartSourceCross)m_source).CrossTable;

            int numRow = source.RowDataList.Count;
            int numCol = source.ColDataList.Count;
            List<CDataUnit> rows = source.RowDataList;
            List<CDataUnit> cols = source.ColDataList;

            List<CNumDataItem> numItems = source.NumDataItems;
            int numNum = numItems.Count;

            m_table = new DataTable();
            DataTable resultTable = m_table;

            m_rankingTable = new DataTable();
            DataTable resultRankingTable = m_rankingTable;

            //
            // まずは、数量分取り出し
            //
            List<double[,]> innerValues = new List<double[,]>();
            List<int[,]> innerRankings = new List<int[,]>();
            for (int i = 0; i < numNum; i++)
            {
                innerValues.Add(source.GetInnerValues(i));
                innerRankings.Add(source.Rankings[i]);
            }

            resultTable.Columns.Add("legend", System.Type.GetType("System.String"));
            resultRankingTable.Columns.Add("legend", System.Type.GetType("System.String"));
            for (int i = 0; i < numNum; i++)
            {
                if (m_spec.NumSelection.Selected(i))
                {
                    resultTable.Columns.Add(i.ToString(), System.Type.GetType("System.Double"));
                    resultRankingTable.Columns.Add(i.ToString(), System.Type.GetType("System.Double"));
                }
            }

            List<int> selectedOrders = m_spec.NumSelection.ExtractSelectedOrders(numItems);
            long selectedItemOrder = m_spec.ItemSelection;
            if (-1 == selectedItemOrder)
            {
                // For the total (-1), column index numCol is read, the slot after the last data
                // column.
                selectedItemOrder = numCol;
            }

            // Stays false when there are no rows or every selected cell is NaN. In that case
            // CExceptionOfNoData is thrown once the table is built, and the table has already been
            // assigned to m_table.
            bool successedToLoadAnyData = false;

            for (int i = 0; i < numRow; i++)
            {
                DataRow inRow = resultTable.NewRow();
                inRow["legend"] = rows[i].Name;

                DataRow inRanking = resultRankingTable.NewRow();
                inRanking["legend"] = rows[i].Name;

                for (int j = 0; j < numNum; j++)
                {
                    if (m_spec.NumSelection.Selected(j))
                    {
                        //
                        // 指定行(列)で、legendに指定された数量データセットを取り出す。
                        //
                        double cellV = innerValues[j][i, selectedItemOrder];
                        if (double.IsNaN(cellV))
                        {
                            inRow[j.ToString()] = DBNull.Value;
                        }
                        else
                        {
                            inRow[j.ToString()] = cellV;
                            successedToLoadAnyData = true;
                        }

                        if (source.IsRankingEnabled(j))
                        {
                            inRanking[j.ToString()] = innerRankings[j][i, selectedItemOrder];
                        }
                    }
                }
                resultTable.Rows.Add(inRow);
                resultRankingTable.Rows.Add(inRanking);
            }

            if (false == successedToLoadAnyData)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }

        //
        // 横軸：要素属性、行方向に複数の数量属性を取り出して積み上げ、RCS有り
        //
        //--------------------------------
        //
        // X        legend  Series1    Series2
        // 要素属性１  数量１  12         11
        // 要素属性１  数量２  55          55
        // 要素属性２  数量１  67         67
        //
        //-------
        // ↓ （phase２）
        //-------
        //
        //--------------------------------
        // 要素属性欄１  | 要素属性欄２ 
        // legend  |  77  |  89  |  90
        // 数量１  |  12  |  55  |  67
        // 数量２  |  11  |  55  |  67
        //
        protected void ConvertRCSOnMultiNumRow()
        {
            // One row per selected numeric item and one column per cross-table row, named by row
            // index. Values come from the single column given by the item selection, with -1
            // mapping to numCol. The result goes to m_tableRCSwitched.
            CCrossTableContents source = ((CChartSourceCross)m_source).CrossTable;

            int numRow = source.RowDataList.Count;
            int numCol = source.ColDataList.Count;
            List<CDataUnit> rows = source.RowDataList;
            List<CDataUnit> cols = source.ColDataList;

            List<CNumDataItem> numItems = source.NumDataItems;
            int numNum = numItems.Count;

            m_tableRCSwitched = new DataTable();
            DataTable resultTable = m_tableRCSwitched;

            m_rankingTableRCSwitched = new DataTable();
            DataTable resultRankingTable = m_rankingTableRCSwitched;

            //
            // まずは、数量分取り出し
            //
            List<double[,]> innerValues = new List<double[,]>();
            List<int[,]> innerRankings = new List<int[,]>();
            for (int i = 0; i < numNum; i++)
            {
                innerValues.Add(source.GetInnerValues(i));
                innerRankings.Add(source.Rankings[i]);
            }

            resultTable.Columns.Add("legend", System.Type.GetType("System.String"));
            resultRankingTable.Columns.Add("legend", System.Type.GetType("System.String"));
            for (int i = 0; i < numRow; i++)
            {
                resultTable.Columns.Add(i.ToString(), System.Type.GetType("System.Double"));
                resultRankingTable.Columns.Add(i.ToString(), System.Type.GetType("System.Double"));
            }

            List<int> selectedOrders = m_spec.NumSelection.ExtractSelectedOrders(numItems);
            long selectedItemOrder = m_spec.ItemSelection;
            if (-1 == selectedItemOrder)
            {
                selectedItemOrder = numCol;
            }

            // Raises CExceptionOfNoData after the loop when no selected cell held a number.
            bool successedToLoadAnyData = false;

            for (int j = 0; j < numNum; j++)
            {
                if (m_spec.NumSelection.Selected(j))
                {
                    DataRow inRow = resultTable.NewRow();
                    inRow["legend"] = numItems[j].Name;

                    DataRow inRanking = resultRankingTable.NewRow();
                    inRanking["legend"] = numItems[j].Name;

                    for (int i = 0; i < numRow; i++)
                    {
                        //
                        // 指定行(列)で、legendに指定された数量データセットを取り出す。
                        //
                        double cellV = innerValues[j][i, selectedItemOrder];
                        if (double.IsNaN(cellV))
                        {
                            inRow[i.ToString()] = DBNull.Value;
                        }
                        else
                        {
                            inRow[i.ToString()] = cellV;
                            successedToLoadAnyData = true;
                        }

                        if (source.IsRankingEnabled(j))
                        {
                            inRanking[i.ToString()] = innerRankings[j][i, selectedItemOrder];
                        }
                    }

                    resultTable.Rows.Add(inRow);
                    resultRankingTable.Rows.Add(inRanking);
                }
            }

            if (false == successedToLoadAnyData)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }

        //
        // 横軸：数量属性、行方向に複数の数量属性を取り出して積み上げ、RCS有り
        //  数量属性のみ
        //
        //--------------------------------
        //
        // X       legend       Series1  Series2  Series3
        // 数量１  数量１        18        56        68
        // 数量１  数量２        12        55        67
        // 要素属性２     1         1        1
        //
        // ↓  （phase２）
        //
        //--------------------------------
        // 数量属性欄１  | 数量属性欄２ 
        // legend  |  77  |  89  |  90  
        //         |  1   |  1   |  1
        // 数量１  |  18  |  56  |  68
        // 数量２  |  12  |  55  |  67
        //
        protected void ConvertRCSOnMultiNumCol()
        {
            // One row per cross-table column and one column per selected numeric item, named by
            // original item index. Values come from the single row given by the item selection,
            // with -1 mapping to numRow. The data table goes to m_tableRCSwitched.
            CCrossTableContents source = ((CChartSourceCross)m_source).CrossTable;

            int numRow = source.RowDataList.Count;
            int numCol = source.ColDataList.Count;
            List<CDataUnit> rows = source.RowDataList;
            List<CDataUnit> cols = source.ColDataList;

            List<CNumDataItem> numItems = source.NumDataItems;
            int numNum = numItems.Count;

            m_tableRCSwitched = new DataTable();
            DataTable resultTable = m_tableRCSwitched;

            m_rankingTable = new DataTable();
            DataTable resultRankingTable = m_rankingTable;

            //
            // まずは、数量分取り出し
            //
            List<double[,]> innerValues = new List<double[,]>();
            List<int[,]> innerRankings = new List<int[,]>();
            for (int i = 0; i < numNum; i++)
            {
                innerValues.Add(source.GetInnerValues(i));
                innerRankings.Add(source.Rankings[i]);
            }

            resultTable.Columns.Add("legend", System.Type.GetType("System.String"));
            resultRankingTable.Columns.Add("legend", System.Type.GetType("System.String"));
            for (int i = 0; i < numNum; i++)
            {
                if (m_spec.NumSelection.Selected(i))
                {
                    resultTable.Columns.Add(i.ToString(), System.Type.GetType("System.Double"));
                    resultRankingTable.Columns.Add(i.ToString(), System.Type.GetType("System.Double"));
                }
            }

            List<int> selectedOrders = m_spec.NumSelection.ExtractSelectedOrders(numItems);
            long selectedItemOrder = m_spec.ItemSelection;
            if (-1 == selectedItemOrder)
            {
                selectedItemOrder = numRow;
            }

            bool successedToLoadAnyData = false;

            // The legend text here is the cross-table column name, because the rows of this table
            // are columns of the source.
            for (int i = 0; i < numCol; i++)
            {
                DataRow inRow = resultTable.NewRow();
                inRow["legend"] = cols[i].Name;

                DataRow inRanking = resultRankingTable.NewRow();
                inRanking["legend"] = cols[i].Name;

                for (int j = 0; j < numNum; j++)
                {
                    if (m_spec.NumSelection.Selected(j))
                    {
                        //
                        // 指定行(列)で、legendに指定された数量データセットを取り出す。
                        //
                        double cellV = innerValues[j][selectedItemOrder, i];
                        if (double.IsNaN(cellV))
                        {
                            inRow[j.ToString()] = DBNull.Value;
                        }
                        else
                        {
                            inRow[j.ToString()] = cellV;
                            successedToLoadAnyData = true;
                        }

                        if (source.IsRankingEnabled(j))
                        {
                            inRanking[j.ToString()] = innerRankings[j][selectedItemOrder, i];
                        }
                    }
                }
                resultTable.Rows.Add(inRow);
                resultRankingTable.Rows.Add(inRanking);
            }

            // Throws CExceptionOfNoData when every selected cell was NaN or there were no columns.
            if (false == successedToLoadAnyData)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }
        #endregion

        //
        // チャートを書く
        //
        protected override void DrawChart(UltraChart chart)
        {
            // Composite type with a custom linear color model; the series, areas and layers are
            // all built by hand below.
            SCSpecElement.SetChartType(chart, ChartType.Composite);

            chart.ColorModel.ModelStyle = ColorModels.CustomLinear;

            CChartSourceCross source = (CChartSourceCross)m_source;
            // Reading this property rebuilds the table for the current category.
            DataTable resultTable = TableForUltraChart;

            bool rcsSwitch = false;
            int numNum = source.CrossTable.NumDataItems.Count;
            // With more than one numeric item selected and numerics running along columns, the
            // table columns are named by original item index with gaps. Series are then keyed only
            // by the selected indices. For example, with items 0 and 2 selected the keys are "0"
            // and "2", not "0" and "1".
            if (m_spec.NumSelection.GetSelectedCount() > 1 &&
                source.CrossTable.CrossSpec.NumDirection == CCrossTableSpec.ENumDirection.ND_COL)
            {
                rcsSwitch = true;
            }

            NumericSeries[] series;
            // One layer per value column, excluding "legend", capped at 36. The series array is
            // sized to match.
            int layers = resultTable.Columns.Count - 1;
            if (36 < layers)
            {
                layers = 36;
            }

            series = new NumericSeries[layers];
            // Series, areas and layers are cleared so that redrawing does not stack on earlier
            // content.
            chart.CompositeChart.Series.Clear();
            if (rcsSwitch)
            {
                int count = 0;
                for (int i = 0; i < numNum; i++)
                {
                    if (m_spec.NumSelection.Selected(i))
                    {
                        series[count] = new NumericSeries();
                        series[count].Key = i.ToString();
                        series[count].Data.DataSource = resultTable;
                        series[count].Data.LabelColumn = "legend";
                        series[count].Data.ValueColumn = i.ToString();
                        chart.CompositeChart.Series.Add(series[count]);
                        count++;
                    }
                }
            }
            else
            {
                for (int i = 0; i < layers; i++)
                {
                    series[i] = new NumericSeries();
                    series[i].Key = i.ToString();
                    series[i].Data.DataSource = resultTable;
                    series[i].Data.LabelColumn = "legend";
                    series[i].Data.ValueColumn = i.ToString();
                    chart.CompositeChart.Series.Add(series[i]);
                }
            }

            chart.CompositeChart.ChartAreas.Clear();
            chart.CompositeChart.ChartLayers.Clear();

            // Used for the caption annotations and for sizing the top axis band.
            Font axisScaleFont = CCommon.CreateFont("Meiryo UI", 8);
            Color axisForeColor = CChartConst.GetReverseColor(m_spec.MainBackColor);

            // A single X-axis object shared by every chart area and layer, so changing it affects
            // all of them.
            AxisItem itemAxis = new AxisItem();
            itemAxis.LineThickness = 1;
            itemAxis.OrientationType = AxisNumber.X_Axis;
            itemAxis.DataType = AxisDataType.String;
            itemAxis.SetLabelAxisType = SetLabelAxisType.GroupBySeries;
            itemAxis.Labels.ItemFormatString = "<ITEM_LABEL>";
            itemAxis.Labels.Orientation = TextOrientation.VerticalLeftFacing;
            itemAxis.Labels.FontColor = axisForeColor;
            itemAxis.Labels.Font = m_spec.ItemAxis.Font;
            // With one row and one value column, the single label is centered.
            if (1 == resultTable.Rows.Count && 2 == resultTable.Columns.Count)
            {
                itemAxis.Labels.VerticalAlign = StringAlignment.Center;
                itemAxis.Labels.HorizontalAlign = StringAlignment.Center;
            }

            // A transparent X2 axis that reserves a band one text line tall plus 4 px at the top
            // of each area.
            AxisItem topAxis = new Infragistics.UltraChart.Resources.Appearance.AxisItem();

            topAxis.LineThickness = 1;
            topAxis.OrientationType = AxisNumber.X2_Axis;

            topAxis.LineColor = Color.Transparent;
            Graphics gc = CreateGraphics();

            topAxis.Extent = (int)gc.MeasureString("高", axisScaleFont).Height + 4;
            topAxis.Labels.FontColor = axisForeColor;

            // Uses a custom range. In auto mode the cached AxisRange bounds are used and copied
            // into the spec, and its interval sets the chart's Y tick spacing; otherwise the
            // spec's manual bounds apply.
            AxisItem numAxis = new AxisItem();
            numAxis.LineThickness = 1;
            numAxis.OrientationType = AxisNumber.Y_Axis;
            numAxis.DataType = AxisDataType.Numeric;
            numAxis.Labels.ItemFormatString = "<DATA_VALUE>";
            numAxis.TickmarkStyle = AxisTickStyle.Percentage;
            numAxis.RangeType = AxisRangeType.Custom;
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                numAxis.RangeMin = AxisRange.m_dMin;
                numAxis.RangeMax = AxisRange.m_dMax;
                m_spec.NumAxis.RangeMin = AxisRange.m_dMin;
                m_spec.NumAxis.RangeMax = AxisRange.m_dMax;

                chart.Axis.Y.TickmarkStyle = AxisTickStyle.DataInterval;
                chart.Axis.Y.TickmarkInterval = AxisRange.m_IntervalValue;
            }
            else
            {
                numAxis.RangeMin = m_spec.NumAxis.RangeMin;
                numAxis.RangeMax = m_spec.NumAxis.RangeMax;
            }
            SCSpecElement.SetNumericAxisItemFormat(numAxis);
            numAxis.Labels.FontColor = axisForeColor;
            numAxis.Labels.Font = m_spec.NumAxis.Font;

            // The secondary Y axis for the cumulative percentage line. Labels show whole percents
            // with no decimals.
            AxisItem percentAxis = new AxisItem();
            percentAxis.OrientationType = AxisNumber.Y2_Axis;
            percentAxis.LineThickness = 1;
            percentAxis.TickmarkStyle = AxisTickStyle.Percentage;

            percentAxis.DataType = AxisDataType.Numeric;
            percentAxis.Labels.ItemFormatString = "<DATA_VALUE:0>%";
            percentAxis.Labels.HorizontalAlign = StringAlignment.Near;
            percentAxis.Labels.FontColor = axisForeColor;
            percentAxis.Labels.Font = m_spec.NumAxis.Font;
            percentAxis.SetLabelAxisType = SetLabelAxisType.GroupBySeries;
            chart.Axis.Y2 = percentAxis;

            //
            // 各レイアウトでのLayer枚数の計算
            //
            int layersColumn = 0;
            int layersRow = 0;
            int leftValue = 1;
            // Finds the smallest n with n·n ≥ layers (an n×n grid) or n·n+n ≥ layers (an n×(n+1)
            // grid). For 5 layers: n=1 fails, then n=2 gives 4 < 5 but 6 ≥ 5, so the grid is 2×3.
            // For 9 layers the grid is 3×3. For 36 it is 6×6. Zero layers still gives 1×1, so the
            // divisions below never divide by zero.
            for (int i = 1; i <= 9; i++)
            {
                int rightValue = i + 1;
                if ((leftValue * leftValue) >= layers)
                {
                    layersColumn = leftValue;
                    layersRow = leftValue;
                    break;
                }
                else if (((leftValue * leftValue) + leftValue) >= layers)
                {
                    layersColumn = leftValue;
                    layersRow = leftValue + 1;
                    break;
                }
                leftValue = rightValue;
            }

            //
            // チャートエリアを作る手続き
            //  －チャートエリアの作成と各サイズ調整
            //
            ChartLayerAppearance lastLayer = null;
            ChartLayerAppearance layer;
            ChartArea[] chartArea = new ChartArea[layers];

            //
            //  まずはSubtitleの大きさを決める。これを余白扱いしていく。
            //
            int offsetY = CalcOffsetYAfterSubtitle();

            //
            // 縦横余白を計算する
            //
            int chartAreaWidth = 0;
            int chartAreaHeight = 0;
            int offsetX = 0;
            int chartAreaOffsetY = 0;
            int chartAreaWidthIndex = 0;
            int chartAreaHeightIndex = 0;
            float mainAreaRatio = 1.0f;

            // A visible legend shrinks the plot share; for example, a rate of 0.2 leaves 0.8.
            if (m_spec.Legend.Visible)
            {
                mainAreaRatio = (float)(1.0f - m_spec.Legend.SizeRateInFloat);
            }

            switch (m_spec.Legend.Location)
            {
                // Legend on the left: the plot is pushed right. Width 1000 at 0.8 gives 800, and
                // offsetX = 1000 − 800 − 9 = 191.
                case CSpecLegend.ELegendLocation.LC_LEFT:
                    chartAreaWidth = (int)(chart.Size.Width * mainAreaRatio);
                    offsetX = chart.Size.Width - chartAreaWidth - 9;
                    chartAreaHeight = chart.Size.Height - offsetY;
                    chartAreaOffsetY = offsetY;
                    break;
                case CSpecLegend.ELegendLocation.LC_RIGHT:
                    chartAreaWidth = (int)(chart.Size.Width * mainAreaRatio);
                    offsetX = 0;
                    chartAreaHeight = chart.Size.Height - offsetY;
                    chartAreaOffsetY = offsetY;
                    break;
                // Legend on top: the plot is anchored to the bottom. Height 600, offsetY 40 and
                // ratio 0.8 give a height of 448 and a top of 152.
                case CSpecLegend.ELegendLocation.LC_TOP:
                    chartAreaWidth = chart.Size.Width - 4;
                    offsetX = 0;
                    chartAreaHeight = (int)((chart.Size.Height - offsetY) * mainAreaRatio);
                    chartAreaOffsetY = chart.Size.Height - chartAreaHeight;
                    break;
                case CSpecLegend.ELegendLocation.LC_BOTTOM:
                    chartAreaWidth = chart.Size.Width - 4;
                    offsetX = 0;
                    chartAreaHeight = (int)((chart.Size.Height - offsetY) * mainAreaRatio);
                    chartAreaOffsetY = offsetY;
                    break;
            }
            //
            // レイヤーのサイズを計算する
            //
            if (chartAreaWidth >= chartAreaHeight)
            {
                chartAreaWidthIndex = layersRow;
                chartAreaHeightIndex = layersColumn;
            }
            else
            {
                chartAreaWidthIndex = layersColumn;
                chartAreaHeightIndex = layersRow;
            }

            layer = new ChartLayerAppearance();

            // Integer division, so a few leftover pixels may stay unused at the right or bottom.
            int chartAreaWidthInner = chartAreaWidth / chartAreaWidthIndex;
            int chartAreaHeightInner = chartAreaHeight / chartAreaHeightIndex;

            // Caption sources: the selected item names when rcsSwitch is set, otherwise the column
            // names, or the row names when rows and columns are switched.
            List<CNumDataItem> selectedNumItems = m_spec.NumSelection.ExtractSelected(source.CrossTable.NumDataItems);

            List<CDataUnit> cols;
            if (!m_spec.RowColSwitched)
            {
                cols = source.CrossTable.ColDataList;
            }
            else
            {
                cols = source.CrossTable.RowDataList;
            }

            // These paint elements are shared by all areas.
            PaintElement sheet = new PaintElement(m_spec.MainBackColor);
            PaintElement chartSheet = new PaintElement(m_spec.ChartBackColor);
            chart.BackColor = m_spec.MainBackColor;

            for (int i = 0; i < layers; i++)
            {
                chartArea[i] = new ChartArea();
                chart.CompositeChart.ChartAreas.Add(chartArea[i]);
                chartArea[i].PE = sheet;
                chartArea[i].GridPE = chartSheet;
                chartArea[i].GridPE.StrokeWidth = 0;

                // Fills the grid row by row. With 3 across, layer 4 sits at (1, 1). Subtracting
                // the position overlaps neighbours by 1 px per step: an inner width of 266 puts
                // column 1 at offsetX + 265.
                int positionX = i % chartAreaWidthIndex;
                int positionY = i / chartAreaWidthIndex;

                chartArea[i].Bounds = new Rectangle((offsetX + positionX * chartAreaWidthInner) - positionX, chartAreaOffsetY + positionY * chartAreaHeightInner - positionY, chartAreaWidthInner, chartAreaHeightInner);
                chartArea[i].Border.Color = Color.Blue;
                chartArea[i].Axes.Add(itemAxis);  // 項目軸
                chartArea[i].Axes.Add(topAxis);   // カレンテーション用第二項目軸
                chartArea[i].Axes.Add(numAxis);   // 数量軸
                chartArea[i].Axes.Add(percentAxis);  // 第二数量軸

                //
                // chartArea[i]にレイヤーを作っていく
                //
                layer = new ChartLayerAppearance();
                // Each area gets its own Pareto layer with a blue cumulative line. Spec null
                // handling is mapped to the library setting; other values keep the default.
                layer.ChartType = ChartType.ParetoChart;

                ParetoChartAppearance typeApp = null;
                typeApp = new Infragistics.UltraChart.Resources.Appearance.ParetoChartAppearance();
                (typeApp).LinePE = new PaintElement(Color.Blue);
                switch (m_spec.NullHandling)
                {
                    case ENullHandling.NH_ZERO:
                        (typeApp).NullHandling = Infragistics.UltraChart.Shared.Styles.NullHandling.Zero;
                        break;
                    case ENullHandling.NH_DONTPLOT:
                        (typeApp).NullHandling = Infragistics.UltraChart.Shared.Styles.NullHandling.DontPlot;
                        break;
                }

                layer.ChartTypeAppearance = typeApp;

                layer.ChartArea = chartArea[i];
                layer.AxisX = itemAxis;
                layer.AxisY = numAxis;
                layer.AxisY2 = percentAxis;

                lastLayer = layer;

                chart.CompositeChart.ChartLayers.Add(layer);

                // Layer i shows series i, that is, the i-th value column of the table.
                layer.Series.Add(series[i]);

                // A non-draggable, transparent caption in the area's top-left corner. It is offset
                // by half the measuring label's width plus 2 px across, and by the font height
                // plus 1 px down.
                CDraggableAnnotation draggableAnnotation = new CDraggableAnnotation();
                draggableAnnotation.Draggable = CDraggableAnnotation.EDraggable.INDRAGGABLE;
                string annoStr = "";
                if (true == rcsSwitch)
                {
                    annoStr = selectedNumItems[i].Name;
                }
                else
                {
                    annoStr = cols[i].Name;
                }
                draggableAnnotation.Text = annoStr;
                draggableAnnotation.TextStyle.Font = axisScaleFont;
                m_labelCaptionMulti.Text = annoStr;
                m_labelCaptionMulti.Font = axisScaleFont;

                draggableAnnotation.Location.Type = LocationType.PE;
                draggableAnnotation.FillColor = Color.Transparent;
                draggableAnnotation.PE.FillOpacity = 0;
                draggableAnnotation.Border.Thickness = 0;
                int locationX = (offsetX + positionX * chartAreaWidthInner) - positionX + (m_labelCaptionMulti.Width / 2) + 2;
                int locationY = chartAreaOffsetY + positionY * chartAreaHeightInner - positionY + (int)m_labelCaptionMulti.Font.GetHeight() + 1;
                draggableAnnotation.Location.LocationX = locationX;
                draggableAnnotation.Location.LocationY = locationY;
                chart.Annotations.Add(draggableAnnotation);

                // Called once per layer with the layer just built.
                SetupLegendForCompo(lastLayer, chartAreaWidth, chartAreaHeight, chartAreaOffsetY, offsetY, layers + 1);
            }

            // These run after the layers exist, because both write to ChartLayers by index.
            ProcessItemAxis(chart, null);
            SetAxisExtent();

            // Binding comes last, after every series, area and axis is in place.
            chart.DataBind();
        }
        public override void FillSceneGraph(object sender, FillSceneGraphEventArgs e)
        {
            // The base scene is always filled. The standard numeric-axis pass is skipped while a
            // draw is still in progress.
            base.FillSceneGraph(sender, e);
            if (DrawProcessing)
            {
                return;
            }
            FillSceneGraphNumAxisYStd(sender, e);
        }
    }
}
