/*
 * Builds a vertical column chart on an Infragistics composite chart from a cross table. A Convert
 * method first reshapes the table's dummy numeric values into a DataTable, plus a same-shaped
 * ranking table, according to whether rows and columns are switched and how many numeric items are
 * selected. DrawChart then lays out one chart area with an item axis, a hidden numeric axis and a
 * visible numeric axis, binds one NumericSeries per data column of TableForUltraChart and colours
 * each one. SetAxisExtent measures label text to size those three axes and must run after
 * DrawChart has added them, because it finds them by position. While rendering, FillSceneGraph
 * adds axis drawings and an optional target line, and the scroll and scale handlers forward slider
 * changes to the first layer's axes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Shared;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Core.Primitives;

namespace DRAVAVEX.DorriNia
{
    internal class CChartCreatorBarVerRealStd : VCChartCreatorBarStd
    {
        /// <summary>
        /// Reports the composite kind, matching DrawChart, which builds its own chart area, axes
        /// and layer inside CompositeChart.
        /// </summary>
        public override EWhichUltraChart CategoryOfUltraChart { get { return EWhichUltraChart.WUC_COMPO; } }

        /// <summary>
        /// When true, DrawChart switches the layer to a stacked column chart and applies skin
        /// colours row-wise. It starts false and is only read in DrawChart.
        /// </summary>
        bool m_stack = false;

        private System.Windows.Forms.Label m_labelCaptionMulti = new System.Windows.Forms.Label();
        protected List<DataTable> m_crossDummyTablesMulti = new List<DataTable>();
        protected List<DataTable> m_crossDummyTablesRCSwitchedMulti = new List<DataTable>();

        protected DataTable m_crossDummyTable = null;
        protected DataTable m_crossDummyTableRCSwitched = null;

        /// <summary>
        /// Cached pixel width of the numeric axes. Zero means not yet measured, so NumAxisExtent
        /// recomputes it on demand. SetAxisExtent caps it at 500.
        /// </summary>
        int m_numAxisExtent = 0;

        /// <summary>
        /// Reads value-label settings from the first layer's ColumnChartAppearance, so it works
        /// only after DrawChart has added that layer. Before then ChartLayers[0] does not exist.
        /// </summary>
        protected override ChartTextCollection GetChartTextCollection()
        {
            return (((ColumnChartAppearance)m_chart.CompositeChart.ChartLayers[0].ChartTypeAppearance).ChartText);
        }

        /// <summary>
        /// Numeric value labels are centred at the position the spec gives. The helper reads
        /// m_crossContents, so a Convert method must have filled it first.
        /// </summary>
        protected override void ProcessValueTextForNum()
        {
            SCSpecElement.ProcessValueTextForNum(GetChartTextCollection(), m_crossContents, m_spec, IdentChartCategory(), m_spec.GetValueTextPosition(), StringAlignment.Center, true);
        }

        /// <summary>
        /// Name labels use the same chart text collection, position and centring as the numeric
        /// labels, and also depend on m_crossContents already being set.
        /// </summary>
        protected override void ProcessValueTextForName()
        {
            SCSpecElement.ProcessValueTextForName(GetChartTextCollection(), m_crossContents, m_spec, IdentChartCategory(), m_spec.GetValueTextPosition(), StringAlignment.Center, true);
        }

        /// <summary>
        /// Applies the spec's label orientation, scale font and one shared label colour to the item
        /// axis. DrawChart calls it after the axis has been added to the chart area.
        /// </summary>
        protected override void ProcessItemAxis(UltraChart chart, AxisAppearance itemAxis)
        {
            CCustomLabelSeries labelSeriesVert = null;

            switch (m_spec.ItemAxis.OrientationType)
            {
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
                    // Left facing maps to VerticalLeftFacing, while right facing maps to the plain
                    // Vertical orientation.
                    itemAxis.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
                    break;

                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
                    itemAxis.Labels.SeriesLabels.Orientation = TextOrientation.Vertical;
                    break;

                case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
                    itemAxis.Labels.SeriesLabels.Orientation = TextOrientation.Horizontal;
                    break;

                case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
                    itemAxis.Labels.SeriesLabels.Orientation = TextOrientation.Custom;
                    // The spec angle is negated before it reaches the chart, so a spec angle of 30
                    // becomes -30 here.
                    itemAxis.Labels.SeriesLabels.OrientationAngle = -m_spec.ItemAxis.OrientationAngle;
                    break;

                case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
                    // Columnar mode produces label text through a custom label renderer registered
                    // under the key VERT. The <VERT> format string makes the chart ask that
                    // renderer for each label, and the text itself stays horizontal with no
                    // rotation.
                    labelSeriesVert = new CCustomLabelSeries();
                    m_labelHash.Add("VERT", labelSeriesVert);
                    itemAxis.Labels.SeriesLabels.Format = AxisSeriesLabelFormat.CustomText;
                    itemAxis.Labels.SeriesLabels.FormatString = "<VERT>";
                    itemAxis.Labels.SeriesLabels.Orientation = TextOrientation.Horizontal;
                    itemAxis.Labels.SeriesLabels.OrientationAngle = 0;
                    break;
            }

            itemAxis.Labels.SeriesLabels.Font = m_spec.ItemAxis.ScaleFont;

            // Axis labels and series labels get the same colour, computed from the main
            // background, which DrawChart also uses for its other axes.
            Color colorLabelFont = CChartConst.GetReverseColor(m_spec.MainBackColor);

            itemAxis.Labels.FontColor = colorLabelFont;
            itemAxis.Labels.SeriesLabels.FontColor = colorLabelFont;
        }

        /// <summary>
        /// A zero cache triggers a full SetAxisExtent, which also resets all three axis extents,
        /// not just the numeric width. SetAxisExtent always adds at least 15, so the cache is
        /// non-zero after one call.
        /// </summary>
        protected int NumAxisExtent
        {
            get
            {
                if (m_numAxisExtent == 0)
                {
                    SetAxisExtent();
                }
                return m_numAxisExtent;
            }
        }

        /// <summary>
        /// Measures label text with a Graphics from this control and writes pixel extents to the
        /// first chart area's axes by position: index 0 is the item axis, 1 the hidden numeric axis
        /// and 2 the visible numeric axis. Called before DrawChart has built that area, the index
        /// lookups fail.
        /// </summary>
        protected void SetAxisExtent()
        {
            System.Drawing.Graphics g = this.CreateGraphics();

            // ChartSource must be a cross-table source, since the cast throws for any other source
            // type.
            CChartSourceCross cs = (CChartSourceCross)ChartSource;

            int nDefaultExt = 0;

            int nVertAxisExt = 0;
            int nVertAxisLabelExt = 0;
            int nLabelHeight = 0;

            float labelHeight = g.MeasureString("高", m_spec.ItemAxis.Font).Height;

            // The item axis height depends on label layout. Vertical labels need the longest label
            // width, horizontal ones a single text line, and columnar ones the tallest stacked
            // text.
            switch (m_spec.ItemAxis.OrientationType)
            {
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
                    // Unswitched, the item axis shows column items, so the widest column label is
                    // measured. Switched, the row labels are measured.
                    if (m_spec.RowColSwitched == false)
                    {
                        nVertAxisLabelExt = (int)cs.CrossTable.MeasureMaxColDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    else
                    {
                        nVertAxisLabelExt = (int)cs.CrossTable.MeasureMaxRowDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    break;

                case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
                    {
                        // A rotated label needs its width times the sine of the angle, plus one
                        // text line. For example, a 100 px label at 30 degrees gives |100 × 0.5| =
                        // 50, plus a 16 px line height, for 66 px.
                        double rad = m_spec.ItemAxis.OrientationAngle * Math.PI / 180.0;
                        if (m_spec.RowColSwitched == false)
                        {
                            nVertAxisLabelExt = (int)cs.CrossTable.MeasureMaxColDataStringWidth(m_spec.ItemAxis.ScaleFont);
                        }
                        else
                        {
                            nVertAxisLabelExt = (int)cs.CrossTable.MeasureMaxRowDataStringWidth(m_spec.ItemAxis.ScaleFont);
                        }
                        nVertAxisLabelExt = Math.Abs((int)(nVertAxisLabelExt * Math.Sin(rad)));
                        nVertAxisLabelExt += (int)g.MeasureString("高", m_spec.ItemAxis.ScaleFont).Height;
                    }
                    break;

                case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
                    nVertAxisLabelExt = (int)g.MeasureString("高", m_spec.ItemAxis.ScaleFont).Height;
                    break;

                // Columnar labels stack their characters, so the tallest stacked label height is
                // used instead of a width.
                case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
                    if (m_spec.RowColSwitched == false)
                    {
                        nVertAxisLabelExt = (int)cs.CrossTable.MeasureMaxColDataStringColumnarHeight(m_spec.ItemAxis.ScaleFont);
                    }
                    else
                    {
                        nVertAxisLabelExt = (int)cs.CrossTable.MeasureMaxRowDataStringColumnarHeight(m_spec.ItemAxis.ScaleFont);
                    }
                    break;
            }

                // Ten pixels of margin are added in every case. An orientation outside the switch
                // contributes only this margin.
                nVertAxisLabelExt = nVertAxisLabelExt + 10; //余裕を見る
                nLabelHeight = (int)g.MeasureString("高", m_spec.ItemAxis.Font).Height;

            // The axis title line, plus 17 px of padding, counts only when the item axis is
            // visible. For example, 66 + 10 = 76 px of labels, plus a 16 px title and 17 px, gives
            // 109 px.
            nVertAxisExt = nDefaultExt + nVertAxisLabelExt + (m_spec.ItemAxis.AxisVisible ? nLabelHeight + 12 + 5 : 0);

            // Caps the item axis at 500 px so very long labels cannot take over the plot area.
            if (nVertAxisExt >= 500)
            {
                nVertAxisExt = 500;
            }

            ((AxisAppearance)m_chart.CompositeChart.ChartAreas[0].Axes[0]).Extent = nVertAxisExt;

            double
                val1
                , val2;

            // With an automatic range, the computed AxisRange bounds are written back into the
            // spec, so later readers of RangeMin and RangeMax see the automatic values.
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                val1 = AxisRange.m_dMin;
                val2 = AxisRange.m_dMax;
                m_spec.NumAxis.RangeMin = val1;
                m_spec.NumAxis.RangeMax = val2;
            }
            else
            {
                val1 = m_spec.NumAxis.RangeMin;
                val2 = m_spec.NumAxis.RangeMax;
            }

            // The numeric axis width starts from the wider of the two range end values as printed
            // in the scale font. For a range of -20 to 1000, both strings are measured and the
            // larger pixel width is kept.
            Font f = CCommon.CreateFont(m_spec.NumAxis.ScaleFont.Name, m_spec.NumAxis.ScaleFont.Size);
            int nInnerWidth1 = (int)g.MeasureString(val1.ToString(), f).Width;
            int nInnerWidth2 = (int)g.MeasureString(val2.ToString(), f).Width;

            if (nInnerWidth1 > nInnerWidth2)
            {
                m_numAxisExtent = nInnerWidth1;
            }
            else
            {
                m_numAxisExtent = nInnerWidth2;
            }

            int nAddWidth = 0;

            // Room for one character of the axis title font is reserved only when the numeric axis
            // is visible and not placed at the top.
            if (m_spec.IsVisibleNumericAxis() == true)
            {
                if (m_spec.IsVisibleNumericAxisTop() == false)
                {
                    nAddWidth = (int)g.MeasureString("幅", m_spec.NumAxis.Font).Width;
                }
            }

            // Fifteen pixels are added per nCharWidth unit, so 30 when thousand separators are
            // shown. For example, a 28 px value, a 14 px title reserve and commas on give 28 + 14
            // + 30 = 72 px.
            int nCharWidth = 1;

            if (m_spec.NumAxis.ScaleComma)
            {
                nCharWidth = 2;
            }

            m_numAxisExtent = m_numAxisExtent + nAddWidth + 15 * nCharWidth; //15=3桁のカンマファクタ

            // Capped at 500 px like the item axis. The result stays in m_numAxisExtent for
            // NumAxisExtent and sizes both numeric axes.
            if (m_numAxisExtent >= 500)
            {
                m_numAxisExtent = 500;
            }

            ((AxisAppearance)m_chart.CompositeChart.ChartAreas[0].Axes[1]).Extent = m_numAxisExtent;
            ((AxisAppearance)m_chart.CompositeChart.ChartAreas[0].Axes[2]).Extent = m_numAxisExtent;

            g.Dispose();
        }

        /// <summary>
        /// Builds m_table and the parallel m_rankingTable for one numeric item without switching.
        /// The tables get a string column called name, then one double column per row item, and one
        /// table row per column item. For example, row items A and B with column items X, Y and Z
        /// give three rows X, Y and Z with columns name, A and B.
        /// </summary>
        protected override void ConvertForRealStdRCSOffSingleNum()
        {
            // Storing the contents in m_crossContents lets value-label processing and DrawChart
            // work from the same data that fills the table.
            CCrossTableDummyValContents cc = new CCrossTableDummyValContents(((CChartSourceCross)m_source).CrossTable);
            m_crossContents = cc;
            int rows = cc.RowDataList.Count;
            int cols = cc.ColDataList.Count;

            List<CDataUnit>
                rowData = cc.RowDataList
                , colData = cc.ColDataList;

            m_table = new DataTable();
            DataTable table = m_table;

            m_rankingTable = new DataTable();
            DataTable tableRanking = m_rankingTable;

            DataColumn dc;

            // DrawChart binds this name column as every series' LabelColumn, so the name must
            // match exactly.
            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.Caption = "列";
            dc.ColumnName = "name";
            table.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.Caption = "列";
            dc.ColumnName = "name";
            tableRanking.Columns.Add(dc);

            // Each data column is named after its row item, and DrawChart uses that name as the
            // series ValueColumn. Two row items with identical names would make Columns.Add throw
            // a DuplicateNameException. The caption holds the item's index.
            for (int y = 0; y < rows; y++)
            {
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.Double");
                dc.Caption = Convert.ToString(y);
                dc.ColumnName = rowData[y].Name;
                table.Columns.Add(dc);

                dc = new DataColumn();
                dc.DataType = Type.GetType("System.Double");
                dc.Caption = Convert.ToString(y);
                dc.ColumnName = rowData[y].Name;
                tableRanking.Columns.Add(dc);
            }

            DataRow row;
            DataRow rowRanking;
            bool dataExist = false;

            // Only the first selected numeric item is charted in this layout.
            int numId = m_spec.NumSelection.GetSelectedNumId(0);

            // The value grid is indexed [row item, column item], and NaN marks a cell with no
            // value.
            double[,] dummyValues = cc.GetDummyNumValue(numId, AxisRange);
            int[,] rankings = cc.Rankings[numId];

            for (int x = 0; x < cols; x++)
            {
                row = table.NewRow();
                row["name"] = colData[x].Name;

                rowRanking = tableRanking.NewRow();
                rowRanking["name"] = colData[x].Name;

                for (int y = 0; y < rows; y++)
                {
                    // NaN cells become DBNull, so the chart's NullHandling setting decides whether
                    // they plot as zero or are left out.
                    double dummyVal = dummyValues[y, x];
                    if (Double.IsNaN(dummyVal))
                    {
                        row[rowData[y].Name] = System.DBNull.Value;
                    }
                    else
                    {
                        row[rowData[y].Name] = dummyVal;
                        dataExist = true;
                    }

                    // Ranking cells are filled only when ranking is enabled for this item. Either
                    // way the ranking table gets one row per data row, keeping both tables
                    // aligned.
                    if (cc.IsRankingEnabled(numId))
                    {
                        rowRanking[rowData[y].Name] = rankings[y, x];
                    }
                }
                table.Rows.Add(row);
                tableRanking.Rows.Add(rowRanking);
            }

            // If every cell was NaN, or there were no rows or columns at all, a no-data exception
            // stops the conversion.
            if (dataExist == false)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }

        /// <summary>
        /// Switched twin of the method above. Columns are column items and rows are row items, and
        /// it fills m_tableRCSwitched and m_rankingTableRCSwitched instead.
        /// </summary>
        protected override void ConvertForRealStdRCSOnSingleNum()
        {
            CCrossTableDummyValContents cc = new CCrossTableDummyValContents(((CChartSourceCross)m_source).CrossTable);
            m_crossContents = cc;
            int rows = cc.RowDataList.Count;
            int cols = cc.ColDataList.Count;

            List<CDataUnit> 
                rowData = cc.RowDataList
                , colData = cc.ColDataList;

            m_tableRCSwitched = new DataTable();
            DataTable table = m_tableRCSwitched;

            m_rankingTableRCSwitched = new DataTable();
            DataTable tableRanking = m_rankingTableRCSwitched;

            DataColumn dc;

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.Caption = "列";
            dc.ColumnName = "name";
            table.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.Caption = "列";
            dc.ColumnName = "name";
            tableRanking.Columns.Add(dc);

            for (int x = 0; x < cols; x++)
            {
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.Double");
                dc.Caption = System.Convert.ToString(x);
                dc.ColumnName = colData[x].Name;
                table.Columns.Add(dc);

                dc = new DataColumn();
                dc.DataType = Type.GetType("System.Double");
                dc.Caption = Convert.ToString(x);
                dc.ColumnName = colData[x].Name;
                tableRanking.Columns.Add(dc);
            }

            DataRow row;
            DataRow rowRanking;
            bool dataExist = false;

            int numId = m_spec.NumSelection.GetSelectedNumId(0);

            double[,] dummyValues = cc.GetDummyNumValue(numId, AxisRange);
            int[,] rankings = cc.Rankings[numId];

            for (int y = 0; y < rows; y++)
            {
                row = table.NewRow();
                row["name"] = rowData[y].Name;

                rowRanking = tableRanking.NewRow();
                rowRanking["name"] = rowData[y].Name;

                for (int x = 0; x < cols; x++)
                {
                    // Same [row, column] index order as the unswitched case: only the loops are
                    // swapped, not the array access.
                    double dummyVal = dummyValues[y, x];
                    if (Double.IsNaN(dummyVal))
                    {
                        row[colData[x].Name] = System.DBNull.Value;
                    }
                    else
                    {
                        row[colData[x].Name] = dummyVal;
                        dataExist = true;
                    }

                    if (cc.IsRankingEnabled(numId))
                    {
                        rowRanking[colData[x].Name] = rankings[y, x];
                    }
                }
                table.Rows.Add(row);
                tableRanking.Rows.Add(rowRanking);
            }
            // As in the other conversions, a table whose every cell is NaN, or that has no cells,
            // raises the no-data exception.
            if (dataExist == false)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }

        /// <summary>
        /// Handles several numeric items without switching. Columns are the selected numeric items,
        /// rows are the column items, and every value is read from one fixed row item. For example,
        /// selected items Sales and Cost with column items X and Y give rows X and Y with columns
        /// name, Sales and Cost.
        /// </summary>
        protected override void ConvertForRealStdRCSOffMultiNumRow()
        {
            CCrossTableDummyValContents cc = new CCrossTableDummyValContents(((CChartSourceCross)m_source).CrossTable);
            m_crossContents = cc;
            int rows = cc.RowDataList.Count;
            int cols = cc.ColDataList.Count;

            List<CDataUnit>
                colData = cc.ColDataList;

            // extractedNumItems lists every numeric item, selected or not, so numIndex indexes
            // both it and the per-item grids built below.
            List<CNumDataItem> extractedNumItems = cc.NumDataItems;
            int numCountAll = extractedNumItems.Count;

            m_table = new DataTable();
            DataTable table = m_table;
            m_rankingTable = new DataTable();
            DataTable tableRanking = m_rankingTable;

            DataColumn dc;
            List<double[,]> dummyValues = new List<double[,]>();
            List<int[,]> rankings = new List<int[,]>();

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.Caption = "列";
            dc.ColumnName = "name";
            table.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.Caption = "列";
            dc.ColumnName = "name";
            tableRanking.Columns.Add(dc);

            m_spec.NumSelection.ExtractSelectedOrders(extractedNumItems);
            // ItemSelection picks the fixed row item. -1 is replaced by rows, the index one past
            // the last listed row item, and that index is then used directly in the value and
            // ranking grids.
            long rowNum = m_spec.ItemSelection;
            if (rowNum == -1)
            {
                rowNum = rows;
            }

            // Grids are collected for every item so their list positions equal numIndex, but only
            // selected items get a column.
            for (int numIndex = 0; numIndex < numCountAll; numIndex++)
            {
                double[,] tempDummyValues = cc.GetDummyNumValue(numIndex, AxisRange);
                dummyValues.Add(tempDummyValues);

                int[,] tempRankings = cc.Rankings[numIndex];
                rankings.Add(tempRankings);
                if (m_spec.NumSelection.Selected(numIndex))
                {
                    dc = new DataColumn();
                    dc.DataType = Type.GetType("System.Double");
                    dc.Caption = System.Convert.ToString(numIndex);
                    dc.ColumnName = extractedNumItems[numIndex].Name;
                    table.Columns.Add(dc);

                    dc = new DataColumn();
                    dc.DataType = Type.GetType("System.Double");
                    dc.Caption = Convert.ToString(numIndex);
                    dc.ColumnName = extractedNumItems[numIndex].Name;
                    tableRanking.Columns.Add(dc);
                }
            }
            DataRow row;
            DataRow rowRanking;
            bool dataExist = false;

            for (int x = 0; x < cols; x++)
            {
                row = table.NewRow();
                row["name"] = colData[x].Name;

                rowRanking = tableRanking.NewRow();
                rowRanking["name"] = colData[x].Name;

                for (int numIndex = 0; numIndex < numCountAll; numIndex++)
                {
                    if (m_spec.NumSelection.Selected(numIndex))
                    {
                        // Takes the value at the fixed row rowNum and current column x from this
                        // item's grid.
                        double dummyVal = dummyValues[numIndex][rowNum, x];
                        if (Double.IsNaN(dummyVal))
                        {
                            row[extractedNumItems[numIndex].Name] = System.DBNull.Value;
                        }
                        else
                        {
                            row[extractedNumItems[numIndex].Name] = dummyVal;
                            dataExist = true;
                        }

                        if (cc.IsRankingEnabled(numIndex))
                        {
                            rowRanking[extractedNumItems[numIndex].Name] = rankings[numIndex][rowNum, x];
                        }
                    }
                }
                table.Rows.Add(row);
                tableRanking.Rows.Add(rowRanking);
            }
            // The exception is raised when no selected item had a value at the chosen row.
            if (dataExist == false)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }

        /// <summary>
        /// Handles several numeric items without switching, by column. There is one table row per
        /// selected numeric item and one column per row item, and every value comes from the fixed
        /// column colNum. For example, items Sales and Cost with row items A, B and C give rows
        /// Sales and Cost with columns name, A, B and C.
        /// </summary>
        protected override void ConvertForRealStdRCSOffMultiNumCol()
        {
            CCrossTableDummyValContents cc = new CCrossTableDummyValContents(((CChartSourceCross)m_source).CrossTable);
            m_crossContents = cc;
            int rows = cc.RowDataList.Count;
            int cols = cc.ColDataList.Count;

            List<CDataUnit>
                rowData = cc.RowDataList
                ;

            List<CNumDataItem> extractedNumItems = cc.NumDataItems;
            int numCountAll = extractedNumItems.Count;

            m_table = new DataTable();
            DataTable table = m_table;
            m_rankingTable = new DataTable();
            DataTable tableRanking = m_rankingTable;

            DataColumn dc;
            List<double[,]> dummyValues = new List<double[,]>();
            List<int[,]> rankings = new List<int[,]>();

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.Caption = "列";
            dc.ColumnName = "name";
            table.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.Caption = "列";
            dc.ColumnName = "name";
            tableRanking.Columns.Add(dc);

            m_spec.NumSelection.ExtractSelectedOrders(extractedNumItems);
            // -1 becomes cols, the index one past the last column item, and is used as-is for the
            // grid lookups.
            long colNum = m_spec.ItemSelection;
            if (colNum == -1)
            {
                colNum = cols;
            }

            // Grids for all items are gathered first. Here the columns come from the row items in
            // a separate loop, not from the numeric items.
            for (int numIndex = 0; numIndex < numCountAll; numIndex++)
            {
                double[,] tempDummyValues = cc.GetDummyNumValue(numIndex, AxisRange);
                dummyValues.Add(tempDummyValues);

                int[,] tempRankings = cc.Rankings[numIndex];
                rankings.Add(tempRankings);
            }

            for (int y = 0; y < rows; y++)
            {
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.Double");
                dc.Caption = System.Convert.ToString(y);
                dc.ColumnName = rowData[y].Name;
                table.Columns.Add(dc);

                dc = new DataColumn();
                dc.DataType = Type.GetType("System.Double");
                dc.Caption = Convert.ToString(y);
                dc.ColumnName = rowData[y].Name;
                tableRanking.Columns.Add(dc);

            }
            DataRow row;
            DataRow rowRanking;
            bool dataExist = false;

            // Unselected items are skipped entirely, so the table has exactly one row per selected
            // item.
            for (int numIndex = 0; numIndex < numCountAll; numIndex++)
            {
                if (m_spec.NumSelection.Selected(numIndex))
                {
                    row = table.NewRow();
                    row["name"] = extractedNumItems[numIndex].Name;

                    rowRanking = tableRanking.NewRow();
                    rowRanking["name"] = extractedNumItems[numIndex].Name;

                    for (int y = 0; y < rows; y++)
                    {
                        {
                            // The grid index is [row item y, fixed column colNum].
                            double dummyVal = dummyValues[numIndex][y, colNum];
                            if (Double.IsNaN(dummyVal))
                            {
                                row[rowData[y].Name] = System.DBNull.Value;
                            }
                            else
                            {
                                row[rowData[y].Name] = dummyVal;
                                dataExist = true;
                            }

                            if (cc.IsRankingEnabled(numIndex))
                            {
                                rowRanking[rowData[y].Name] = rankings[numIndex][y, colNum];
                            }
                        }

                    }
                    table.Rows.Add(row);
                    tableRanking.Rows.Add(rowRanking);
                }
            }
            if (dataExist == false)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }

        /// <summary>
        /// Switched variant with several items laid out by row. Rows are row items, columns are the
        /// selected numeric items, and each value comes from the fixed column colNum.
        /// </summary>
        protected override void ConvertForRealStdRCSOnMultiNumRow()
        {
            CCrossTableDummyValContents cc = new CCrossTableDummyValContents(((CChartSourceCross)m_source).CrossTable);
            m_crossContents = cc;
            int rows = cc.RowDataList.Count;
            int cols = cc.ColDataList.Count;

            List<CDataUnit>
                rowData = cc.RowDataList
                ;

            List<CNumDataItem> extractedNumItems = cc.NumDataItems;
            int numCountAll = extractedNumItems.Count;

            m_tableRCSwitched = new DataTable();
            DataTable table = m_tableRCSwitched;
            m_rankingTableRCSwitched = new DataTable();
            DataTable tableRanking = m_rankingTableRCSwitched;

            DataColumn dc;
            List<double[,]> dummyValues = new List<double[,]>();
            List<int[,]> rankings = new List<int[,]>();

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.Caption = "列";
            dc.ColumnName = "name";
            table.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.Caption = "列";
            dc.ColumnName = "name";
            tableRanking.Columns.Add(dc);

            m_spec.NumSelection.ExtractSelectedOrders(extractedNumItems);
            // Here ItemSelection selects a column, and -1 maps to cols.
            long colNum = m_spec.ItemSelection;
            if (colNum == -1)
            {
                colNum = cols;
            }

            for (int numIndex = 0; numIndex < numCountAll; numIndex++)
            {
                double[,] tempDummyValues = cc.GetDummyNumValue(numIndex, AxisRange);
                dummyValues.Add(tempDummyValues);
                
                int[,] tempRankings = cc.Rankings[numIndex];
                rankings.Add(tempRankings);
                // Only selected items get a data column, while grids for all items are still kept
                // so numIndex lines up.
                if (m_spec.NumSelection.Selected(numIndex))
                {
                    dc = new DataColumn();
                    dc.DataType = Type.GetType("System.Double");
                    dc.Caption = System.Convert.ToString(numIndex);
                    dc.ColumnName = extractedNumItems[numIndex].Name;
                    table.Columns.Add(dc);

                    dc = new DataColumn();
                    dc.DataType = Type.GetType("System.Double");
                    dc.Caption = System.Convert.ToString(numIndex);
                    dc.ColumnName = extractedNumItems[numIndex].Name;
                    tableRanking.Columns.Add(dc);
                }
            }
            DataRow row;
            DataRow rowRanking;
            bool dataExist = false;

            for (int y = 0; y < rows; y++)
            {
                row = table.NewRow();
                row["name"] = rowData[y].Name;

                rowRanking = tableRanking.NewRow();
                rowRanking["name"] = rowData[y].Name;

                for (int numIndex = 0; numIndex < numCountAll; numIndex++)
                {
                    if (m_spec.NumSelection.Selected(numIndex))
                    {
                        // Reads [row y, fixed column colNum] for each selected numeric item.
                        double dummyVal = dummyValues[numIndex][y, colNum];
                        if (Double.IsNaN(dummyVal))
                        {
                            row[extractedNumItems[numIndex].Name] = System.DBNull.Value;
                        }
                        else
                        {
                            row[extractedNumItems[numIndex].Name] = dummyVal;
                            dataExist = true;
                        }

                        if (cc.IsRankingEnabled(numIndex))
                        {
                            rowRanking[extractedNumItems[numIndex].Name] = rankings[numIndex][y, colNum];
                        }
                    }
                }
                table.Rows.Add(row);
                tableRanking.Rows.Add(rowRanking);
            }
            if (dataExist == false)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }

        /// <summary>
        /// Switched variant by column. Rows are the selected numeric items, columns are column
        /// items, and each value comes from the fixed row rowNum.
        /// </summary>
        protected override void ConvertForRealStdRCSOnMultiNumCol()
        {
            CCrossTableDummyValContents cc = new CCrossTableDummyValContents(((CChartSourceCross)m_source).CrossTable);
            m_crossContents = cc;
            int rows = cc.RowDataList.Count;
            int cols = cc.ColDataList.Count;

            List<CDataUnit>
                colData = cc.ColDataList
                ;

            List<CNumDataItem> extractedNumItems = cc.NumDataItems;
            int numCountAll = extractedNumItems.Count;

            m_tableRCSwitched = new DataTable();
            DataTable table = m_tableRCSwitched;
            m_rankingTableRCSwitched = new DataTable();
            DataTable tableRanking = m_rankingTableRCSwitched;

            DataColumn dc;
            List<double[,]> dummyValues = new List<double[,]>();
            List<int[,]> rankings = new List<int[,]>();

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.Caption = "列";
            dc.ColumnName = "name";
            table.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.Caption = "列";
            dc.ColumnName = "name";
            tableRanking.Columns.Add(dc);

            m_spec.NumSelection.ExtractSelectedOrders(extractedNumItems);
            // -1 maps to rows, the index one past the last row item.
            long rowNum = m_spec.ItemSelection;
            if (rowNum == -1)
            {
                rowNum = rows;
            }

            for (int numIndex = 0; numIndex < numCountAll; numIndex++)
            {
                double[,] tempDummyValues = cc.GetDummyNumValue(numIndex, AxisRange);
                dummyValues.Add(tempDummyValues);

                int[,] tempRankings = cc.Rankings[numIndex];
                rankings.Add(tempRankings);
            }

            for (int x = 0; x < cols; x++)
            {
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.Double");
                dc.Caption = System.Convert.ToString(x);
                dc.ColumnName = colData[x].Name;
                table.Columns.Add(dc);

                dc = new DataColumn();
                dc.DataType = Type.GetType("System.Double");
                dc.Caption = System.Convert.ToString(x);
                dc.ColumnName = colData[x].Name;
                tableRanking.Columns.Add(dc);
            }
            DataRow row;
            DataRow rowRanking;
            bool dataExist = false;

            for (int numIndex = 0; numIndex < numCountAll; numIndex++)
            {
                if(m_spec.NumSelection.Selected(numIndex)){
                    row = table.NewRow();
                    row["name"] = extractedNumItems[numIndex].Name;

                    rowRanking = tableRanking.NewRow();
                    rowRanking["name"] = extractedNumItems[numIndex].Name;

                    for (int x = 0; x < cols; x++)
                    {
                        // Reads [fixed row rowNum, column x] from this item's grid.
                        double dummyVal = dummyValues[numIndex][rowNum, x];
                        if (Double.IsNaN(dummyVal))
                        {
                            row[colData[x].Name] = System.DBNull.Value;
                        }
                        else
                        {
                            row[colData[x].Name] = dummyVal;
                            dataExist = true;
                        }

                        if (cc.IsRankingEnabled(numIndex))
                        {
                            rowRanking[colData[x].Name] = rankings[numIndex][rowNum, x];
                        }
                    }


                    table.Rows.Add(row);
                    tableRanking.Rows.Add(rowRanking);
                }
            }
            if (dataExist == false)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }

        /// <summary>
        /// Rebuilds the composite chart from scratch. It clears earlier areas and layers, sizes one
        /// chart area around the legend, creates the axes and one series per data column, colours
        /// each series, then sizes the axes and binds the data. SetAxisExtent and
        /// GetChartTextCollection rely on the area and layer added here.
        /// </summary>
        protected override void DrawChart(UltraChart chart)
        {
            // Reset before drawing, since ChartDrawItem passes it by reference to
            // AdjustXAxisMarginLine during rendering.
            m_nInnerWidth = 0;

            SCSpecElement.SetChartType(chart, ChartType.Composite);

            chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
            // By default skin colours are not applied row-wise; the stacked mode below turns that
            // on.
            chart.ColorModel.Skin.ApplyRowWise = false;

            CChartSourceCross cs = (CChartSourceCross)m_source;
            int nGetOffsetY = CalcOffsetYAfterSubtitle();

            //chart区画
            int nAreaWidth = 0;
            int nAreaHeight = 0;
            int nAreaL = 0;
            int nAreaT = 0;

            // The plot area keeps the share left after the legend takes SizeRateInFloat, and the
            // whole size when the legend is hidden. For example, a 0.25 legend share leaves 0.75.
            float
                fLegendSizeRate = 1.0F - (float)m_spec.Legend.SizeRateInFloat //chart領域の割合
            ;
            if (m_spec.Legend.Visible)
            {
            }
            else
            {
                fLegendSizeRate = 1.0F;
            }

            // Left and right legends take width, while top and bottom legends take height below
            // the subtitle offset. For an 800 × 600 chart with a 40 px offset and rate 0.75,
            // LC_LEFT gives width 600 starting at x 200, and LC_TOP gives height (600 − 40) × 0.75
            // = 420 starting at y 180. Any other location leaves the area at 0 × 0.
            switch (m_spec.Legend.Location)
            {
                case CSpecLegend.ELegendLocation.LC_LEFT:
                    nAreaWidth = (int)((float)chart.Width * fLegendSizeRate);
                    nAreaL = (chart.Width - nAreaWidth);
                    nAreaHeight = (chart.Height - nGetOffsetY);
                    nAreaT = nGetOffsetY;
                    break;
                case CSpecLegend.ELegendLocation.LC_RIGHT:
                    nAreaWidth = (int)((float)chart.Width * fLegendSizeRate);
                    nAreaL = 0;
                    nAreaHeight = (chart.Height - nGetOffsetY);
                    nAreaT = nGetOffsetY;
                    break;
                case CSpecLegend.ELegendLocation.LC_TOP:
                    nAreaWidth = chart.Width - 4;
                    nAreaL = 0;
                    nAreaHeight = (int)(((float)chart.Height - nGetOffsetY) * fLegendSizeRate);
                    nAreaT = chart.Height - nAreaHeight;
                    break;
                case CSpecLegend.ELegendLocation.LC_BOTTOM:
                    nAreaWidth = chart.Width - 4;
                    nAreaL = 0;
                    nAreaHeight = (int)(((float)chart.Height - nGetOffsetY) * fLegendSizeRate);
                    nAreaT = nGetOffsetY;
                    break;
            }

            // The border is added to the origin and subtracted twice from each size, so the area
            // fits inside the border on both sides. For example, thickness 1 turns width 600 into
            // 598, starting one pixel in.
            nAreaL = nAreaL + chart.Border.Thickness;
            nAreaT = nAreaT + chart.Border.Thickness;

            m_chartAreaWidth = nAreaWidth - (chart.Border.Thickness * 2);
            m_chartAreaHeight = nAreaHeight - (chart.Border.Thickness * 2);

            // A numeric axis drawn at the top needs one text line of room, so the area top moves
            // down by a sample glyph's height in the axis font. The area height is not reduced.
            if(m_spec.IsVisibleNumericAxis())
            {
                if(m_spec.NumAxis.AxisVisibleTop){
                    System.Drawing.Graphics g = CreateGraphics();
                    g.PageUnit = GraphicsUnit.Pixel;
                    nAreaT += (int)g.MeasureString("高", m_spec.NumAxis.Font).Height;
                    g.Dispose();
                }
            }

            // Clearing removes areas and layers from an earlier draw so that repeated calls do not
            // pile them up.
            chart.CompositeChart.ChartAreas.Clear();
            chart.CompositeChart.ChartLayers.Clear();

            DataTable tableUse = TableForUltraChart;

            Color colorLabelFont = CChartConst.GetReverseColor(m_spec.MainBackColor);

            //Chart内のアイテム名やラベル
            ChartArea carea = new ChartArea();

            carea.Bounds = new Rectangle(nAreaL, nAreaT, m_chartAreaWidth, m_chartAreaHeight);
            carea.Border.Color = Color.Transparent;
            chart.CompositeChart.ChartAreas.Add(carea);

            // String item axis along X. ProcessItemAxis sets its label orientation and font later,
            // once it belongs to the area.
            AxisItem xAxis = new AxisItem();
            xAxis.LineThickness = 1;
            xAxis.OrientationType = AxisNumber.X_Axis;

            xAxis.DataType = AxisDataType.String;
            xAxis.SetLabelAxisType = SetLabelAxisType.GroupBySeries;
            xAxis.Labels.Orientation = TextOrientation.Horizontal;
            xAxis.ScrollScale.Visible = m_spec.CanScrollAxis;
            xAxis.MajorGridLines.Thickness = m_spec.ItemAxis.Grid.LineAppearance.Thickness;
            xAxis.MajorGridLines.DrawStyle = m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle;
            xAxis.Labels.SeriesLabels.Layout.Behavior = AxisLabelLayoutBehaviors.None;

            xAxis.Labels.FontColor = colorLabelFont;
            xAxis.Labels.SeriesLabels.FontColor = colorLabelFont;

            SCSpecElement.SetBlankAxisMargin(xAxis.Margin);

            xAxis.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Center;
            xAxis.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;

            // This is the numeric axis the layer plots against. It is hidden, while xAxis2 in the
            // same area carries the visible labels and gridlines.
            AxisItem yAxis = new AxisItem();
            yAxis.LineThickness = 1;
            yAxis.OrientationType = AxisNumber.Y_Axis;
            yAxis.DataType = AxisDataType.Numeric;
            yAxis.Labels.ItemFormat = AxisItemLabelFormat.DataValue;
            yAxis.Visible = false; //値軸の右側にある数値を非表示に
            yAxis.TickmarkStyle = AxisTickStyle.Percentage;
            yAxis.RangeType = AxisRangeType.Custom;

            // When the lower bound is negative, the plot range is shifted to start at 0: min − min
            // = 0 and max − min. For example, −20 to 80 becomes 0 to 100. FillSceneGraph shifts
            // the target value by the same amount before mapping it.
            var ss = AxisRange;
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                if (ss.m_dMin < 0)
                {
                    yAxis.RangeMin = ss.m_dMin - ss.m_dMin;
                    yAxis.RangeMax = ss.m_dMax - ss.m_dMin;
                }
                else
                {
                    yAxis.RangeMin = ss.m_dMin;
                    yAxis.RangeMax = ss.m_dMax;
                }
                // Automatic ranges also take the computed tick interval. A manual range keeps
                // Percentage ticks on this hidden axis.
                yAxis.TickmarkStyle = AxisTickStyle.Smart;
                yAxis.TickmarkInterval = AxisRange.m_IntervalValue;
            }
            else
            {
                if (m_spec.NumAxis.RangeMin < 0)
                {
                    yAxis.RangeMin = m_spec.NumAxis.RangeMin - m_spec.NumAxis.RangeMin;
                    yAxis.RangeMax = m_spec.NumAxis.RangeMax - m_spec.NumAxis.RangeMin;
                }
                else
                {
                    yAxis.RangeMin = m_spec.NumAxis.RangeMin;
                    yAxis.RangeMax = m_spec.NumAxis.RangeMax;
                }
            }

            yAxis.ScrollScale.Visible = m_spec.CanScrollAxis;
            yAxis.Labels.FontColor = colorLabelFont;

            var numItems = m_spec.NumSelection.ExtractSelected(m_crossContents.NumDataItems);
            int numItemCount = m_spec.NumSelection.GetSelectedCount();
            CCrossTableSpec.ENumDirection dir = cs.CrossTable.CrossSpec.NumDirection;

            // Second numeric axis, oriented as a Y axis, with the unshifted range. Its labels show
            // real values such as −20 to 80 while the hidden axis plots 0 to 100.
            AxisItem xAxis2 = new AxisItem();
            xAxis2.LineThickness = 1;
            xAxis2.OrientationType = AxisNumber.Y_Axis;
            xAxis2.DataType = AxisDataType.Numeric;
            xAxis2.TickmarkStyle = AxisTickStyle.Percentage;
            xAxis2.RangeType = AxisRangeType.Custom;


            // Automatic bounds are written back to the spec here too, as in SetAxisExtent. A
            // manual range uses the spec's own scale interval.
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                xAxis2.RangeMin = ss.m_dMin;
                xAxis2.RangeMax = ss.m_dMax;
                m_spec.NumAxis.RangeMin = ss.m_dMin;
                m_spec.NumAxis.RangeMax = ss.m_dMax;
                xAxis2.TickmarkStyle = AxisTickStyle.Smart;
                xAxis2.TickmarkInterval = ss.m_IntervalValue;
            }
            else
            {
                xAxis2.RangeMin = m_spec.NumAxis.RangeMin;
                xAxis2.RangeMax = m_spec.NumAxis.RangeMax;
                xAxis2.TickmarkStyle = AxisTickStyle.Smart;
                xAxis2.TickmarkInterval = m_spec.NumAxis.ScaleInterval;
            }


            SCSpecElement.SetNumericAxisItemFormat(xAxis2, m_spec.NumAxis.ScaleComma);
            xAxis2.ScrollScale.Visible = m_spec.CanScrollAxis;
            xAxis2.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;
            xAxis2.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;
            xAxis2.Labels.FontColor = colorLabelFont;
            xAxis2.Labels.Font = m_spec.NumAxis.ScaleFont;

            // Secondary Y axis with zero line thickness and a fixed 60 px extent. It is handed to
            // the layer but not added to the area's axis list.
            AxisItem y2Axis = new AxisItem();
            y2Axis.LineThickness = 0;
            y2Axis.OrientationType = AxisNumber.Y2_Axis;
            y2Axis.Extent = 60;

            // The order of adding sets the indices SetAxisExtent uses: 0 is the item axis, 1 the
            // hidden numeric axis and 2 the visible numeric axis.
            carea.Axes.Add(xAxis);
            carea.Axes.Add(yAxis);
            carea.Axes.Add(xAxis2);

            ProcessItemAxis(chart, xAxis);

            PaintElement pe1 = new PaintElement(m_spec.MainBackColor);
            PaintElement pe2 = new PaintElement(m_spec.ChartBackColor);

            // The grid background uses the chart background colour with no outline, while the
            // control itself uses the main background.
            carea.GridPE = pe2; //ChartArea内のGridの色
            carea.GridPE.StrokeWidth = 0;

            chart.BackColor = m_spec.MainBackColor;

            int elemCount;
            List<CDataUnit> elemNames;
            // Series names come from column items when switched and from row items otherwise. This
            // matches the data columns that the single-item and by-column conversions create.
            if (m_spec.RowColSwitched)
            {
                elemNames = cs.CrossTable.ColDataList;
            }
            else
            {
                elemNames = cs.CrossTable.RowDataList;
            }
            elemCount = elemNames.Count;
            // With several numeric items laid out by row, the data columns are the selected items,
            // so there is one series per selected item. For example, 3 selected items by row give
            // 3 series named after them.
            if(numItemCount > 1
                && dir == CCrossTableSpec.ENumDirection.ND_ROW)
            {
                elemCount = numItemCount;
            }
            NumericSeries[] series = new NumericSeries[elemCount];

            chart.CompositeChart.Series.Clear();

            for (int i = 0; i < elemCount; ++i)
            {
                NumericSeries temp = new NumericSeries();

                // Every series reads the same table. The name column supplies category labels, and
                // the value column is the data column of the same name.
                temp.Data.DataSource = tableUse;
                temp.Data.LabelColumn = "name";
                if(numItemCount == 1)
                {
                    temp.Label = elemNames[i].Name;
                    temp.Data.ValueColumn = elemNames[i].Name;
                }
                else if (dir == CCrossTableSpec.ENumDirection.ND_ROW)
                {
                    temp.Label = numItems[i].Name;
                    temp.Data.ValueColumn = numItems[i].Name;
                }
                else
                {
                    temp.Label = elemNames[i].Name;
                    temp.Data.ValueColumn = elemNames[i].Name; ;
                }
                chart.CompositeChart.Series.Add(temp);
                series[i] = temp;
            }

            ChartLayerAppearance chartLayer = new ChartLayerAppearance();

            chartLayer.ChartType = ChartType.ColumnChart;

            if (m_stack)
            {
                chart.ColorModel.Skin.ApplyRowWise = true;
                chartLayer.ChartType = ChartType.StackColumnChart;
            }
            else
            {
                chartLayer.ChartType = ChartType.ColumnChart;
            }
            chartLayer.ChartArea = carea;

            chartLayer.AxisX = xAxis;
            chartLayer.AxisY = yAxis;
            chartLayer.AxisY2 = y2Axis;

            // DBNull cells from the Convert methods plot as zero or are left out, as the spec
            // says. Any other setting keeps the appearance's default.
            switch (m_spec.NullHandling)
            {
                case ENullHandling.NH_ZERO:
                    ((ColumnChartAppearance)chartLayer.ChartTypeAppearance).NullHandling
                        = NullHandling.InterpretAsZero;
                    break;
                case ENullHandling.NH_DONTPLOT:
                    ((ColumnChartAppearance)chartLayer.ChartTypeAppearance).NullHandling
                        = NullHandling.DontPlot;
                    break;
            }

            // Series join the layer in the same order as CompositeChart.Series, so index i matches
            // colour setting i below.
            for (int i = 0; i < elemCount; ++i)
            {
                chartLayer.Series.Add(series[i]);
            }

            CSpecColor[] colorSetting = m_spec.ElementColorSetting.ElementColors;
            // The transparency percent is converted once into an alpha level that is applied to
            // every series colour.
            byte alpha = CChartConst.ConvertTransPercentToAlphaLevel(m_spec.ElementColorSetting.TransparentPercent);

            for (int i = 0; i < elemCount; ++i)
            {
                series[i].PEs.Clear();

                PaintElement pe = new PaintElement();
                // Colours repeat after MAX_LEGEND_COLOR_COUNT series, so series 0 and series
                // MAX_LEGEND_COLOR_COUNT share a setting.
                CSpecColor specColor = colorSetting[i % CChartConst.MAX_LEGEND_COLOR_COUNT];
                pe.FillGradientStyle = specColor.FillGradientStyle;
                pe.Hatch = specColor.Hatch;

                switch (specColor.PaintType)
                {
                    case CSpecColor.EPaintType.PT_PLAIN:
                        pe.ElementType = PaintElementType.SolidFill;
                        pe.Fill = Color.FromArgb(alpha, specColor.MainColor);
                        pe.FillStopColor = Color.FromArgb(alpha, specColor.SubColor);
                        pe.FillOpacity = alpha;
                        break;

                    case CSpecColor.EPaintType.PT_GRADIATION:
                        pe.ElementType = PaintElementType.CustomGradient;
                        pe.Fill = Color.FromArgb(alpha, specColor.MainColor);
                        pe.FillStopColor = Color.FromArgb(alpha, specColor.SubColor);
                        pe.FillOpacity = alpha;
                        break;

                    case CSpecColor.EPaintType.PT_HATCH:
                        pe.ElementType = PaintElementType.Hatch;
                        // Hatch fills swap the roles, using the sub colour as fill and the main
                        // colour as stop colour, unlike the plain and gradient cases.
                        pe.Fill = Color.FromArgb(alpha, specColor.SubColor);
                        pe.FillStopColor = Color.FromArgb(alpha, specColor.MainColor);
                        pe.FillOpacity = alpha;
                        break;
                }

                // With a frame, the outline is the frame colour at width 1. Without one, the
                // outline uses the main colour, and gradient fills get none.
                if (specColor.DrawFrame)
                {
                    pe.Stroke = specColor.FrameColor;
                    pe.StrokeWidth = 1;
                }
                else
                {
                    pe.Stroke = specColor.MainColor;
                    //グラデーションはストロークを付加しない仕様
                    pe.StrokeWidth = (specColor.PaintType == CSpecColor.EPaintType.PT_GRADIATION) ? 0 : 1;
                }

                series[i].PEs.Add(pe);
            }

            chartLayer.SwapRowsAndColumns = true;
            chart.CompositeChart.ChartLayers.Add(chartLayer);

            // The legend is set up from the final area size, top offset and series count, before
            // the axis extents are measured.
            SetupLegendForCompo(chartLayer, m_chartAreaWidth, m_chartAreaHeight, nAreaT, nGetOffsetY, elemCount);

            // Runs only now because it writes extents by position to the three axes added above.
            // It also refreshes m_numAxisExtent.
            SetAxisExtent();

            // Binding comes last, so series, layer and axis settings are complete before the data
            // is read.
            chart.DataBind();
        }

        public override void ChartDrawItem(object sender, ChartDrawItemEventArgs e)
        {
            // After the base handling, each drawn item goes to AdjustXAxisMarginLine together with
            // m_nInnerWidth, which that helper may update by reference across one draw.
            base.ChartDrawItem(sender, e);
            SCSpecElement.AdjustXAxisMarginLine(e, ref m_nInnerWidth);
        }

        /// <summary>
        /// Adds custom drawing after the base class: the item axis, the numeric axis at the top or
        /// the normal position, then an optional horizontal target line. Nothing is added while
        /// DrawProcessing is set or when no chart exists.
        /// </summary>
        public override void FillSceneGraph(object sender, FillSceneGraphEventArgs e)
        {
            base.FillSceneGraph(sender, e);
            if (DrawProcessing)
            {
                return;
            }

            if (m_chart == null)
            {
                return;
            }

            FillSceneGraphItemAxisXStd(sender, e);

            if (m_spec.NumAxis.AxisVisibleTop)
            {
                FillSceneGraphNumAxisYStdTop(sender, e);
            }
            else
            {
                FillSceneGraphNumAxisYStd(sender, e);
            }

            CSpecNumAxis na = m_spec.NumAxis;

            if (na.ShowTargetLine)
            {
                // The target value is shifted by the same negative minimum as the hidden Y axis
                // range. For example, target 30 with range −20 to 80 maps at 50 on the 0 to 100
                // axis.
                double numPos = na.TargetValue;
                if (AxisRange.m_dMin < 0)
                {
                    numPos -= AxisRange.m_dMin;
                }

                // Both axes come from the first layer's grid, so a layer must exist. The as casts
                // yield null if those grid entries are not IAdvanceAxis.
                IAdvanceAxis nAxis = m_chart.CompositeChart.ChartLayers[0].ChartLayer.Grid["Y"] as IAdvanceAxis;
                IAdvanceAxis iAxis = m_chart.CompositeChart.ChartLayers[0].ChartLayer.Grid["X"] as IAdvanceAxis;

                int lineMappedY = (int)nAxis.Map(numPos);
                // The line extends 15 px beyond both ends of the mapped X axis.
                int lineMappedMinX = (int)iAxis.MapMinimum - 15;
                int lineMappedMaxX = (int)iAxis.MapMaximum + 15;
                Line line = new Line(new Point(lineMappedMinX, lineMappedY), new Point(lineMappedMaxX, lineMappedY), na.TargetLine.LineAppearance.LineStyle);

                line.PE.Stroke = na.TargetLine.LineColor;
                line.PE.StrokeWidth = na.TargetLine.LineAppearance.Thickness;
                e.SceneGraph.Add(line);

                Text label = new Text();

                label.SetTextString(na.TargetValue.ToString());

                Size txtSize = Size.Ceiling(Platform.GetLabelSizePixels(label.GetTextString(), label.labelStyle));

                // The value label sits directly above the line at its left end, sized from the
                // label text's measured pixel size rounded up.
                label.bounds = new Rectangle(lineMappedMinX, lineMappedY - txtSize.Height, txtSize.Width, txtSize.Height);
                e.SceneGraph.Add(label);
            }
        }

        /// <summary>
        /// Forwards a slider change to the first layer's X axis for X events and to its Y axis for
        /// any other axis. It is skipped while drawing or when there is no layer.
        /// </summary>
        public override void Scrolling(object sender, ChartScrollScaleEventArgs e)
        {
            base.Scrolling(sender, e);
            if (DrawProcessing)
            {
                return;
            }

            if (m_chart.CompositeChart.ChartLayers.Count == 0)
            {
                return;
            }
            if (e.AxisNumber == AxisNumber.X_Axis)
            {
                m_chart.CompositeChart.ChartLayers[0].AxisX.ScrollScale.Scroll = e.NewValue;
            }
            else
            {
                m_chart.CompositeChart.ChartLayers[0].AxisY.ScrollScale.Scroll = e.NewValue; ;
            }
        }

        /// <summary>
        /// Uses the same routing as Scrolling but sets the zoom scale instead of the scroll
        /// position.
        /// </summary>
        public override void Scaling(object sender, ChartScrollScaleEventArgs e)
        {
            base.Scaling(sender, e);
            if (DrawProcessing)
            {
                return;
            }

            if (m_chart.CompositeChart.ChartLayers.Count == 0)
            {
                return;
            }
            if (e.AxisNumber == AxisNumber.X_Axis)
            {
                m_chart.CompositeChart.ChartLayers[0].AxisX.ScrollScale.Scale = e.NewValue;
            }
            else
            {
                m_chart.CompositeChart.ChartLayers[0].AxisY.ScrollScale.Scale = e.NewValue;
            }
        }


    }
}
