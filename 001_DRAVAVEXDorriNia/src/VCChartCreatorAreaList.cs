/*
 * Turns a list table of records and numeric items into the DataTables that an UltraChart stacked
 * area chart binds to, plus parallel ranking tables. It also supplies the value labels, the
 * tooltip hook and the axis pixel sizes for that chart. CreateChartTable picks one of two layouts
 * by RowColSwitched: unswitched, each selected numeric item is a row and each record a column;
 * switched, each record is a row and each selected item a column. Both converters fill the cached
 * m_axisRange through AxisRange, which SetAxisExtent later reads. The value-text methods walk the
 * selected items in the same order as the converters, so their Row and Column indices line up with
 * the converted table.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Data;
using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Shared.Events;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Abstract base for area-chart creators over list data; it overrides the standard list
    /// creator's table building, value labels, tooltip and axis sizing.
    /// </summary>
    abstract class VCChartCreatorAreaList : VCChartCreatorStandardList
    {
        /// <summary>
        /// Pixel extent reserved for the numeric Y axis; zero means SetAxisExtent has not yet
        /// computed it, which is what NumAxisExtent checks.
        /// </summary>
        protected int m_numAxisExtent;

        /// <summary>
        /// Sets label orientation and font on the item axis according to the spec's orientation
        /// type; an orientation type not listed in the switch leaves the labels unchanged.
        /// </summary>
        protected override void ProcessItemAxis(UltraChart chart, AxisAppearance itemAxis)
        {
            switch (m_spec.ItemAxis.OrientationType)
            {

                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
                    itemAxis.Labels.Orientation = TextOrientation.VerticalLeftFacing;
                    itemAxis.Labels.Font = m_spec.ItemAxis.ScaleFont;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
                    itemAxis.Labels.Orientation = TextOrientation.VerticalRightFacing;
                    itemAxis.Labels.Font = m_spec.ItemAxis.ScaleFont;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
                    itemAxis.Labels.Orientation = TextOrientation.Horizontal;
                    itemAxis.Labels.Font = m_spec.ItemAxis.ScaleFont;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
                    itemAxis.Labels.Orientation = TextOrientation.Custom;
                    // The spec angle is negated for the chart. A negative spec angle is turned a
                    // further 180 degrees and flipped: spec -30 gives 30 + 180 = 210 with Flip on,
                    // while spec 45 gives -45 without flip.
                    itemAxis.Labels.OrientationAngle = -m_spec.ItemAxis.OrientationAngle;
                    itemAxis.Labels.Flip = false;
                    if (m_spec.ItemAxis.OrientationAngle < 0)
                    {
                        itemAxis.Labels.OrientationAngle += 180;
                        itemAxis.Labels.Flip = true;
                    }
                    itemAxis.Labels.Font = m_spec.ItemAxis.ScaleFont;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
                    // Columnar labels come from a CCustomLabelItem registered under VERT in
                    // m_labelHash, which the <VERT> format string calls for each data key;
                    // Hashtable.Add throws if VERT is already registered, so this branch expects a
                    // hash without that key.
                    Hashtable tableHash = m_labelHash;
                    tableHash.Add("VERT", new CCustomLabelItem());
                    itemAxis.Labels.ItemFormat = AxisItemLabelFormat.DataKey;
                    itemAxis.Labels.ItemFormatString = "<VERT>";

                    itemAxis.Labels.Orientation = TextOrientation.Horizontal;
                    itemAxis.Labels.OrientationAngle = 0;
                    itemAxis.Labels.Font = m_spec.ItemAxis.ScaleFont;

                    chart.LabelHash = tableHash;
                    break;
            }

        }


        /// <summary>
        /// Returns the cached range while it exists and is enabled. Otherwise it gathers the min
        /// and max of the currently selected numeric items from the list table, keeps them in
        /// m_minMaxCurrent, and derives the axis range from them with CalcNumAxisMinMax.
        /// </summary>
        protected override CMinMaxVal AxisRange
        {
            get
            {
                if (m_axisRange != null && m_axisRange.m_enabled)
                {
                    return m_axisRange;
                }

                CListTableContents table = ((CChartSourceList)m_source).ListTable;

                List<CNumDataItem> numDataItems = table.ListSpec.NumDataItems;
                List<int> selectedOrders = m_spec.NumSelection.ExtractSelectedOrders(numDataItems);

                m_minMaxCurrent = table.GetMinMaxValue(selectedOrders);
                m_axisRange = VCChartCreator.CalcNumAxisMinMax(m_minMaxCurrent);

                return m_axisRange;
            }
        }

        /// <summary>
        /// Builds the bound table and the ranking table in the layout chosen by RowColSwitched.
        /// </summary>
        protected override void CreateChartTable()
        {
            if (m_spec.RowColSwitched)
                ConvertForRCSOn();
            else
                ConvertForRCSOff();
        }

        /// <summary>
        /// Maps a chart data event back to a list-table record index. Unswitched, records are
        /// columns after the name column, so DataColumn 3 gives record 2; switched, the chart row
        /// is the record. column is always -1 and the method always reports success.
        /// </summary>
        public override bool DetectRowColumnFromEventArg(Infragistics.UltraChart.Shared.Events.ChartDataEventArgs e,
                                                        out int row, out int column)
        {
            int col = e.DataColumn;  // 横棒×積み上げの時の列は1から始まる。

            if (!m_spec.RowColSwitched)
                row = col - 1;
            else
                row = e.DataRow;

            column = -1;

            return true;
        }

        protected override ChartTextCollection GetChartTextCollection()
        {
            return m_chart.AreaChart.ChartText;
        }

        /// <summary>
        /// Adds one value label per plotted point. r counts only selected items, so it is an item's
        /// position among the selected ones: with items 0 and 2 of 3 selected, item 0 is position 0
        /// and item 2 is position 1. Switched, the record index is the row and the position the
        /// column; unswitched, the reverse, matching the converted table.
        /// </summary>
        protected override void ProcessValueTextForNum()
        {
            ChartTextCollection textCollection = GetChartTextCollection();
            CListTableContents table = ((CChartSourceList)m_source).ListTable;


            if (m_spec.RowColSwitched)
            {
                List<CListTableRecord> records = table.RecordDataList;
                List<CNumDataItem> specs = table.ListSpec.NumDataItems;

                int r = 0;
                for (int i = 0; i < specs.Count; ++i)
                {
                    if (m_spec.NumSelection.Selected(i))
                    {
                        for (int j = 0; j < records.Count; j++)
                        {

                            //点在 X=records.Count   Y= specs.Count
                            ChartTextAppearance textAppear = new ChartTextAppearance();
                            textAppear.Visible = true;
                            textAppear.VerticalAlign = m_spec.GetValueTextPosition();
                            textAppear.Row = j;
                            textAppear.Column = r;
                            textAppear.ItemFormatString = SCSpecElement.GetProcessValueTextForNum(records[j], i);
                            textAppear.ChartTextFont = m_spec.NumAxis.ValueFont;

                            // With ScaleComma set, the per-record format is replaced by the data
                            // value with thousands separators, so 12345 shows as 12,345.
                            if (m_spec.NumAxis.ScaleComma)
                            {
                                textAppear.ItemFormatString = "<DATA_VALUE:#,0>";
                            }

                            textCollection.Add(textAppear);
                        }
                        r++;
                    }
                }
            }
            else
            {
                List<CListTableRecord> records = table.RecordDataList;
                List<CNumDataItem> specs = table.ListSpec.NumDataItems;

                for (int j = 0; j < records.Count; ++j)
                {

                    int r = 0;
                    for (int i = 0; i < specs.Count; ++i)
                    {
                        if (m_spec.NumSelection.Selected(i))
                        {
                            ChartTextAppearance textAppear = new ChartTextAppearance();
                            textAppear.Visible = true;
                            textAppear.VerticalAlign = m_spec.GetValueTextPosition();
                            textAppear.Row = r;
                            textAppear.Column = j;
                            textAppear.ItemFormatString = SCSpecElement.GetProcessValueTextForNum(records[j], i);
                            textAppear.ChartTextFont = m_spec.NumAxis.ValueFont;

                            if (m_spec.NumAxis.ScaleComma)
                            {
                                textAppear.ItemFormatString = "<DATA_VALUE:#,0>";
                            }

                            textCollection.Add(textAppear);
                            ++r;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a name label at each point, using the same row and column mapping as
        /// ProcessValueTextForNum.
        /// </summary>
        protected override void ProcessValueTextForName()
        {
            ChartTextCollection textCollection = GetChartTextCollection();
            CListTableContents table = ((CChartSourceList)m_source).ListTable;


            if (m_spec.RowColSwitched)
            {
                List<CListTableRecord> records = table.RecordDataList;
                List<CNumDataItem> specs = table.ListSpec.NumDataItems;

                int r = 0;
                for (int i = 0; i < specs.Count; ++i)
                {
                    if (m_spec.NumSelection.Selected(i))
                    {
                        for (int j = 0; j < records.Count; j++)
                        {
                            //点在 X=records.Count   Y= specs.Count
                            ChartTextAppearance textAppear = new ChartTextAppearance();
                            textAppear.Visible = true;
                            textAppear.VerticalAlign = m_spec.GetValueTextPosition();
                            textAppear.Row = j;
                            textAppear.Column = r;
                            // Switched, the label is the column-data name at the record index; in
                            // the unswitched branch below, it is the numeric item's name at the
                            // item index.
                            textAppear.ItemFormatString = m_spec.DataUnitInfo.ColumnDataList[j].Name;
                            textAppear.ChartTextFont = m_spec.NumAxis.ValueFont;
                            textCollection.Add(textAppear);
                        }
                        r++;
                    }
                }
            }
            else
            {
                List<CListTableRecord> records = table.RecordDataList;
                List<CNumDataItem> specs = table.ListSpec.NumDataItems;

                for (int j = 0; j < records.Count; ++j)
                {
                    int r = 0;
                    for (int i = 0; i < specs.Count; ++i)
                    {
                        if (m_spec.NumSelection.Selected(i))
                        {
                            ChartTextAppearance textAppear = new ChartTextAppearance();
                            textAppear.Visible = true;
                            textAppear.VerticalAlign = m_spec.GetValueTextPosition();
                            textAppear.Row = r;
                            textAppear.Column = j;
                            textAppear.ItemFormatString = m_spec.DataUnitInfo.NumericDataList[i].Name;
                            textAppear.ChartTextFont = m_spec.NumAxis.ValueFont;
                            textCollection.Add(textAppear);
                            ++r;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a rank label such as 3位 at each point whose item and record both have ranking
        /// enabled. Selected items without ranking still advance r, so the items after them keep
        /// their positions.
        /// </summary>
        protected override void ProcessValueTextForRanking()
        {
            ChartTextCollection textCollection = GetChartTextCollection();
            CListTableContents table = ((CChartSourceList)m_source).ListTable;

            if (m_spec.RowColSwitched)
            {
                List<CListTableRecord> records = table.RecordDataList;
                List<CNumDataItem> specs = table.ListSpec.NumDataItems;

                int r = 0;
                for (int i = 0; i < specs.Count; ++i)
                {
                    if (m_spec.NumSelection.Selected(i))
                    {
                        if (!table.ListSpec.IsRankingEnabled(i))
                        {
                            ++r;
                            continue;
                        }

                        for (int j = 0; j < records.Count; ++j)
                        {
                            // In the switched layout a record without ranking simply gets no
                            // label; r moves per item, not per record, so skipping a record needs
                            // no counter step.
                            if (!records[j].IsRankingEnabled(i)) continue;

                            ChartTextAppearance textAppear = new ChartTextAppearance();
                            textAppear.Visible = true;
                            textAppear.VerticalAlign = m_spec.GetValueTextPosition();
                            textAppear.Row = j;
                            textAppear.Column = r;
                            textAppear.ItemFormatString = records[j].Rankings[i].ToString() + "位";
                            textAppear.ChartTextFont = m_spec.NumAxis.ValueFont;


                            textCollection.Add(textAppear);
                        }

                        ++r;
                    }
                }
            }
            else
            {
                List<CListTableRecord> records = table.RecordDataList;
                List<CNumDataItem> specs = table.ListSpec.NumDataItems;

                for (int j = 0; j < records.Count; ++j)
                {
                    int r = 0;
                    for (int i = 0; i < specs.Count; ++i)
                    {
                        if (m_spec.NumSelection.Selected(i))
                        {
                            if (!table.ListSpec.IsRankingEnabled(i))
                            {
                                ++r;
                                continue;
                            }

                            // Unswitched, r is the item position within this record's row, so a
                            // record without ranking for this item still advances it, keeping
                            // later items aligned.
                            if (!records[j].IsRankingEnabled(i))
                            {
                                ++r;
                                continue;
                            }

                            ChartTextAppearance textAppear = new ChartTextAppearance();
                            textAppear.Visible = true;
                            textAppear.VerticalAlign = m_spec.GetValueTextPosition();
                            textAppear.Row = r;
                            textAppear.Column = j;
                            textAppear.ItemFormatString = records[j].Rankings[i].ToString() + "位";
                            textAppear.ChartTextFont = m_spec.NumAxis.ValueFont;

                            textCollection.Add(textAppear);

                            ++r;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Registers a CCustomTooltipValue under FOR_DUMMY with the spec's tooltip visibility flags
        /// and this creator. It then points the tooltip format string at that key, so the chart
        /// takes tooltip text from that object.
        /// </summary>
        protected override void ProcessTooltip(Infragistics.Win.UltraWinChart.UltraChart chart)
        {
            CCustomTooltipValue customTooltip = new CCustomTooltipValue(
                m_spec.NumAxis.VisibleTooltipValue,
                m_spec.NumAxis.VisibleTooltipName,
                m_spec.NumAxis.VisibleTooltipRank,
                0,
                this);

            m_labelHash.Add(
                "FOR_DUMMY",
                customTooltip);

            chart.Tooltips.FormatString = "<FOR_DUMMY>";
            chart.Tooltips.Font = m_spec.NumAxis.TooltipFont;
        }


        /// <summary>
        /// Columns of the bound table start after the name column, so the column context is shifted
        /// down by one before the list table is queried.
        /// </summary>
        public override string GetDataStringAt(int rowContext, int columnContext, 
                                                string RowItemName, string ColumnItemName)
        {
            return SCSpecElement.GetDataStringOfBar(((CChartSourceList)m_source).ListTable, m_spec, columnContext - 1, rowContext, false);
        }


        public override string GetRankingStringAt(int rowContext, int columnContext, 
                                                string RowItemName, string ColumnItemName)
        {
            // An unset (DBNull) cell, of an item without ranking, shows as empty text.
            if (RankingTableForUltraChart.Rows[rowContext].IsNull(columnContext)) return "";
            // Any non-null cell is read as a double; a rank of zero also displays as empty text.
            double rank = (double)RankingTableForUltraChart.Rows[rowContext][columnContext];
            if (rank == 0)
                return "";

            return rank.ToString();
        }

        /// <summary>
        /// Builds the unswitched layout. Both the value table and the ranking table get a string
        /// name column followed by one double column per record, named after the record's data
        /// unit. Each selected numeric item then becomes one row in each table. Because data-unit
        /// names become column names, DataTable.Columns.Add throws DuplicateNameException if two
        /// records share a name.
        /// </summary>
        protected void ConvertForRCSOff()
        {
            CListTableContents table = ((CChartSourceList)m_source).ListTable;

            List<CListTableRecord> records = table.RecordDataList;
            int numAddrs = records.Count;

            List<CNumDataItem> specs = table.ListSpec.NumDataItems;
            int numSpecs = specs.Count;

            m_table = new DataTable();
            DataTable dataTable = m_table;

            m_rankingTable = new DataTable();
            DataTable rankingTable = m_rankingTable;

            DataColumn userCol = new DataColumn();
            userCol.DataType = typeof(string);
            userCol.Caption = "列";
            userCol.ColumnName = "name";
            dataTable.Columns.Add(userCol);

            userCol = new DataColumn();
            userCol.DataType = typeof(string);
            userCol.Caption = "列";
            userCol.ColumnName = "name";
            rankingTable.Columns.Add(userCol);

            for (int i = 0; i < numAddrs; ++i)
            {
                DataColumn col = new DataColumn();
                col.DataType = typeof(double);
                col.Caption = Convert.ToString(i);
                col.ColumnName = records[i].DataUnit.Name;
                dataTable.Columns.Add(col);

                col = new DataColumn();
                col.DataType = typeof(double);
                col.Caption = Convert.ToString(i);
                col.ColumnName = records[i].DataUnit.Name;
                rankingTable.Columns.Add(col);
            }

            // The selected orders are extracted before AxisRange is read. Reading it here fills
            // m_axisRange from the current selection unless an enabled range is already cached.
            m_spec.NumSelection.ExtractSelectedOrders(table.ListSpec.NumDataItems);
            m_axisRange = AxisRange;

            bool hasData = false;

            for (int i = 0; i < numSpecs; ++i)
            {
                if (m_spec.NumSelection.Selected(i))
                {
                    DataRow newRow = dataTable.NewRow();
                    newRow["name"] = specs[i].Name;

                    DataRow newRankingRow = rankingTable.NewRow();
                    newRankingRow["name"] = specs[i].Name;

                    for (int j = 0; j < numAddrs; ++j)
                    {
                        double value = records[j].NumDataValues[i];
                        // NaN values are stored as DBNull, and negative values are stored as their
                        // absolute value, so -12.5 is plotted as 12.5.
                        if (double.IsNaN(value))
                        {
                            newRow[records[j].DataUnit.Name] = DBNull.Value;
                        }
                        else
                        {
                            if (value < 0)
                            {
                                value = -value;
                            }

                            newRow[records[j].DataUnit.Name] = value;
                            // hasData turns true on the first non-NaN value. If all selected
                            // values are NaN, or there are no selected items or no records, the
                            // method ends with CExceptionOfNoData.
                            hasData = true;
                        }

                        // Rankings are copied only for items with ranking enabled; other cells
                        // stay DBNull, which GetRankingStringAt shows as empty text.
                        if (table.ListSpec.IsRankingEnabled(i))
                            newRankingRow[records[j].DataUnit.Name] = records[j].Rankings[i];
                    }

                    dataTable.Rows.Add(newRow);
                    rankingTable.Rows.Add(newRankingRow);
                }
            }

            if (!hasData)
                throw new CExceptionOfNoData("対象データがありません。");
        }


        /// <summary>
        /// Builds the switched layout: after the name column, one double column per selected
        /// numeric item, then one row per record in both tables. It applies the same NaN, sign,
        /// ranking and no-data rules as ConvertForRCSOff.
        /// </summary>
        protected void ConvertForRCSOn()
        {
            CListTableContents table = ((CChartSourceList)m_source).ListTable;

            List<CListTableRecord> records = table.RecordDataList;
            int numAddrs = records.Count;

            List<CNumDataItem> specs = table.ListSpec.NumDataItems;
            int numSpecs = specs.Count;

            m_tableRCSwitched = new DataTable();
            DataTable dataTable = m_tableRCSwitched;

            m_rankingTableRCSwitched = new DataTable();
            DataTable rankingTable = m_rankingTableRCSwitched;

            DataColumn userCol = new DataColumn();
            userCol.DataType = typeof(string);
            userCol.Caption = "列";
            userCol.ColumnName = "name";
            dataTable.Columns.Add(userCol);

            userCol = new DataColumn();
            userCol.DataType = typeof(string);
            userCol.Caption = "列";
            userCol.ColumnName = "name";
            rankingTable.Columns.Add(userCol);

            for (int i = 0; i < numSpecs; ++i)
            {
                if (m_spec.NumSelection.Selected(i))
                {
                    DataColumn col = new DataColumn();
                    col.DataType = typeof(double);
                    col.Caption = Convert.ToString(i);
                    col.ColumnName = specs[i].Name;
                    dataTable.Columns.Add(col);

                    col = new DataColumn();
                    col.DataType = typeof(double);
                    col.Caption = Convert.ToString(i);
                    col.ColumnName = specs[i].Name;
                    rankingTable.Columns.Add(col);
                }
            }

            // As in the unswitched build, selection is extracted before AxisRange fills
            // m_axisRange.
            m_spec.NumSelection.ExtractSelectedOrders(specs);
            m_axisRange = AxisRange;

            bool hasData = false;

            for (int i = 0; i < numAddrs; ++i)
            {
                DataRow newRow = dataTable.NewRow();
                newRow["name"] = records[i].DataUnit.Name;

                DataRow newRankingRow = rankingTable.NewRow();
                newRankingRow["name"] = records[i].DataUnit.Name;
                for (int j = 0; j < numSpecs; ++j)
                {
                    if (m_spec.NumSelection.Selected(j))
                    {
                        double value = records[i].NumDataValues[j];
                        if (double.IsNaN(value))
                        {
                            newRow[specs[j].Name] = DBNull.Value;
                        }
                        else
                        {
                            if (value < 0)
                            {
                                value = -value;
                            }
                            newRow[specs[j].Name] = value;
                            hasData = true;
                        }

                        if (table.ListSpec.IsRankingEnabled(j))
                            newRankingRow[specs[j].Name] = records[i].Rankings[j];
                    }
                }

                dataTable.Rows.Add(newRow);
                rankingTable.Rows.Add(newRankingRow);
            }

            if (!hasData)
                throw new CExceptionOfNoData("対象データがありません。");
        }

        /// <summary>
        /// Computes the axis extents on first read and returns the stored numeric axis width
        /// afterwards.
        /// </summary>
        protected int NumAxisExtent
        {
            get
            {
                if (m_numAxisExtent == 0)
                    SetAxisExtent();

                return m_numAxisExtent;
            }
        }

        /// <summary>
        /// Measures axis label sizes with a Graphics object created from this control and stores
        /// pixel extents on the chart's X and Y axes. In automatic range mode it also writes the
        /// range back into the spec.
        /// </summary>
        protected void SetAxisExtent()
        {
            Graphics graph = this.CreateGraphics();
            int itemAxisExtent = 0;
            // The height of one full-width character in the item axis font is later subtracted
            // from the item axis extent.
            int aisuuLabelExtent = (int)graph.MeasureString("高", m_spec.ItemAxis.Font).Height;

            CChartSourceList cSource = (CChartSourceList)this.ChartSource;

            switch (m_spec.ItemAxis.OrientationType)
            {
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
                    if (!m_spec.RowColSwitched)
                        itemAxisExtent = (int)cSource.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    else
                        itemAxisExtent = (int)cSource.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    break;
                case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
                    // For custom angles the widest label is projected onto the vertical by the
                    // absolute sine of the angle, so a 100 pixel label at 30 degrees needs 50
                    // pixels.
                    double spinAngle0 = (double)(m_spec.ItemAxis.OrientationAngle) * Math.PI / 180;
                    if (!m_spec.RowColSwitched)
                        itemAxisExtent = (int)cSource.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    else
                        itemAxisExtent = (int)cSource.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    itemAxisExtent = Math.Abs((int)(itemAxisExtent * Math.Sin(spinAngle0)));
                    break;
                case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
                    itemAxisExtent = (int)(graph.MeasureString("高", m_spec.ItemAxis.ScaleFont).Height);
                    break;
                case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
                    if (!m_spec.RowColSwitched)
                        itemAxisExtent = (int)cSource.ListTable.MeasureMaxDataStringColumnarHeight(m_spec.ItemAxis.ScaleFont);
                    else
                        itemAxisExtent = (int)cSource.ListTable.MeasureMaxDataStringColumnarHeight(m_spec.ItemAxis.ScaleFont);
                    break;
            }

            // A 17 pixel margin is added, the character height is subtracted, and the result is
            // capped at 500 pixels. A 50 pixel projection with a 12 pixel character height gives
            // 50 + 17 - 12 = 55.
            itemAxisExtent += 17; // 若干のマージンを入れる
            itemAxisExtent -= aisuuLabelExtent;

            if (itemAxisExtent >= 500)
                itemAxisExtent = 500; // Extent の最大が500pixel

            m_chart.Axis.X.Extent = itemAxisExtent;

            double axisMin, axisMax;

            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                axisMin = AxisRange.m_dMin;
                axisMax = AxisRange.m_dMax;

                m_spec.NumAxis.RangeMin = axisMin;
                m_spec.NumAxis.RangeMax = axisMax;
            }
            else
            {
                axisMin = m_spec.NumAxis.RangeMin;
                axisMax = m_spec.NumAxis.RangeMax;
            }


            // The numeric axis reserves the wider of the range minimum and maximum as printed; 0
            // at 8 pixels and 1000 at 30 pixels gives 30.
            int minExtent = (int)graph.MeasureString(axisMin.ToString(), m_spec.NumAxis.ScaleFont).Width;
            int maxExtent = (int)graph.MeasureString(axisMax.ToString(), m_spec.NumAxis.ScaleFont).Width;
            if (minExtent > maxExtent)
                m_numAxisExtent = minExtent;
            else
                m_numAxisExtent = maxExtent;

            // The CT_2D_AREA_COMPO chart type sizes the axis for a 100% label instead, replacing
            // the width measured from the range.
            if (m_spec.ChartType == EChartType.CT_2D_AREA_COMPO)
            {
                String graduate = "100%";
                m_numAxisExtent = (int)graph.MeasureString(graduate.ToString(), m_spec.NumAxis.ScaleFont).Width;
            }

            int maxLabelLength = 0;
            // A further 15 pixels of padding is added before the 500 pixel cap, so the 30 pixel
            // example becomes 45.
            m_numAxisExtent += maxLabelLength + 10 + 5;

            if (m_numAxisExtent >= 500)
                m_numAxisExtent = 500; // Extent の最大が500pixel

            m_chart.Axis.Y.Extent = m_numAxisExtent;

            // The Graphics from CreateGraphics is released once measuring is done.
            graph.Dispose();
        }
    }
}
