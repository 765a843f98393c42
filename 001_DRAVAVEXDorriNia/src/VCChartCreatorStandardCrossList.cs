/*
 * Builds the DataTables that Infragistics UltraChart draws from, for cross and list sources,
 * together with legend, ranking-label and axis-size settings. The list creator turns the list
 * table's records and selected numeric items into a value table and a ranking table of the same
 * shape. Records become rows and items become columns, or the reverse for the transposed layout.
 * Each pair is stored in the normal or row/column-switched fields according to the spec. The
 * standard subclasses build the value table lazily through an abstract CreateChartTable. Legend
 * tables hold zeros only and are rebuilt on every read, and drilling is delegated to the
 * CAccessorList singleton.
 */
namespace DRAVAVEX.DorriNia
{
    using System;
    using System.Data;
    using System.Collections.Generic;
    using System.Linq;
    using System.Drawing;
    using System.Windows.Forms;
    using Stl = Infragistics.UltraChart.Shared.Styles;
    using Apr = Infragistics.UltraChart.Resources.Appearance;
    using Infragistics.UltraChart.Shared.Events;
    using Infragistics.Win.UltraWinChart;

    /// <summary>
    /// クロス集計表からグラフを作る、標準グラフ作成クラス
    /// </summary>
    internal abstract class VCChartCreatorStandardCross : VCChartCreatorCross
    {
        /// <summary>
        /// TableForUltraChart calls this only when the field for the current orientation is null.
        /// Whatever this leaves in that field is what the getter returns.
        /// </summary>
        protected abstract void CreateChartTable();

        /// <summary>
        /// A separate table is cached for each orientation. Flipping RowColSwitched makes the other
        /// field be built on first use, while a table already built is reused as long as its field
        /// stays non-null.
        /// </summary>
        protected override DataTable TableForUltraChart
        {
            get
            {
                if (m_spec.RowColSwitched)
                {
                    if (this.m_tableRCSwitched == null)
                    {
                        this.CreateChartTable();
                    }
                    return this.m_tableRCSwitched;
                }
                else
                {
                    if (this.m_table == null)
                    {
                        this.CreateChartTable();
                    }
                    return this.m_table;
                }
            }
        }

        protected void ProcessLegend(UltraChart chart)
        {
            chart.Legend.Visible = this.m_spec.Legend.Visible;

            // There is no default case, so any other location value leaves chart.Legend.Location
            // at its previous setting.
            switch (m_spec.Legend.Location)
            {
                case CSpecLegend.ELegendLocation.LC_TOP:
                    chart.Legend.Location = Stl.LegendLocation.Top; break;

                case CSpecLegend.ELegendLocation.LC_BOTTOM:
                    chart.Legend.Location = Stl.LegendLocation.Bottom; break;

                case CSpecLegend.ELegendLocation.LC_LEFT:
                    chart.Legend.Location = Stl.LegendLocation.Left; break;

                case CSpecLegend.ELegendLocation.LC_RIGHT:
                    chart.Legend.Location = Stl.LegendLocation.Right; break;
            }

            chart.Legend.Font = m_spec.Legend.Font;

            if (m_spec.Legend.VisibleFrame)
            {
                // Only framed legends on the left or right get a computed bottom margin. Top,
                // bottom and unframed legends keep their margins as they are.
                chart.Legend.BorderThickness = 1;
                // 垂直フィットのために高さを計算
                if (m_spec.Legend.Location == CSpecLegend.ELegendLocation.LC_LEFT ||
                    m_spec.Legend.Location == CSpecLegend.ELegendLocation.LC_RIGHT)
                {
                    // A direct cast throws InvalidCastException when m_source is of another type,
                    // so the null check below only covers a null source.
                    CChartSourceCross cSrcCross = (CChartSourceCross)m_source;
                    if (cSrcCross != null)
                    {
                        // The legend lists one entry per selected numeric item. With exactly one
                        // item selected, it lists the columns instead when switched, and the rows
                        // otherwise.
                        int numOfRanking = this.m_spec.NumSelection.GetSelectedCount();
                        if (numOfRanking == 1)
                        {
                            if (this.m_spec.RowColSwitched)
                            {
                                numOfRanking = cSrcCross.CrossTable.ColDataList.Count();
                            }
                            else
                            {
                                numOfRanking = cSrcCross.CrossTable.RowDataList.Count();
                            }
                        }

                        // ”棒グラフ２D”の場合は”棒グラフ”帯を追加
                        if (this.m_spec.ChartType == EChartType.CT_2D_PARETO && this.m_spec.ForOwnChartTypes.ForParetoChart.DisplayBySingle)
                        {
                            // A Pareto chart shown by a single item gets one more legend entry,
                            // for the bar band.
                            numOfRanking++;
                        }

                        Graphics gg = this.CreateGraphics();
                        // The line height comes from the measured height of one full-width
                        // character plus 2 pixels. The Graphics object is disposed right after
                        // measuring.
                        int heightPerItem = (int)gg.MeasureString("高", this.m_spec.Legend.Font).Height + 2;
                        gg.Dispose();

                        int legendDisplayRectHeight = m_chart.Height - this.CalcOffsetYAfterMaintitle() - this.CalcOffsetYAfterSubtitle();
                        // Each entry is given 1.5 lines. For example, a measured 12 gives 14, then
                        // 14 + 7 = 21. Five entries in a 400-pixel area then leave a bottom margin
                        // of 400 - 105 = 295, which shrinks the framed legend to fit its entries.
                        heightPerItem += (int)((float)heightPerItem * 0.5f);
                        chart.Legend.Margins.Bottom = legendDisplayRectHeight - heightPerItem * numOfRanking;
                    }
                }
            }
            else
            {
                chart.Legend.BorderThickness = 0;
            }
            chart.Legend.BackgroundColor = Color.Transparent;
            chart.Legend.SpanPercentage = this.m_spec.Legend.SizeRate;
            chart.Legend.Font = this.m_spec.Legend.Font;
            // The font colour is derived from the main background colour through
            // CChartConst.GetReverseColor.
            chart.Legend.FontColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
        }
    }

    /// <summary>
    /// リスト表からグラフを作るクラス
    /// </summary>
    internal abstract class VCChartCreatorList : VCChartCreator
    {
        /// <summary>
        /// Unlike TableForUltraChart, this getter rebuilds the zero-valued legend table on every
        /// read and returns the field for the current orientation.
        /// </summary>
        protected override DataTable DummyTableForUltraChartLegend
        {
            get
            {
                if (this.m_spec.RowColSwitched)
                {
                    this.ConvertForLegendRCSOn();
                    return this.m_dummyTableForLegendRCSwitched;
                }
                else
                {
                    this.ConvertForLegendRCSOff();
                    return this.m_dummyTableForLegend;
                }
            }
        }

        /// <summary>順位表示をする</summary>
        protected override void ProcessValueTextForRanking()
        {
            Apr.ChartTextCollection rankingTextCollection = base.GetChartTextCollection();
            CListTableContents listTable = ((CChartSourceList)m_source).ListTable;

            StringAlignment ConstVTAlign = this.m_spec.GetValueTextPosition();
            StringAlignment ConstHTAlign = StringAlignment.Center;
            // For horizontal bar charts the roles swap. The label is centred vertically, and its
            // horizontal position comes from the spec's reversed value-text position.
            if (this.m_spec.ChartType == EChartType.CT_2D_BAR_HOR_COMPO ||
                this.m_spec.ChartType == EChartType.CT_2D_BAR_HOR_STACK)
            {
                ConstVTAlign = StringAlignment.Center;
                ConstHTAlign = this.m_spec.GetReverseValueTextPosition();
            }

            if (this.m_spec.RowColSwitched == true)
            {
                List<CListTableRecord> listData = listTable.RecordDataList;
                List<CNumDataItem> numItems = listTable.ListSpec.NumDataItems;
                // In the switched layout each selected item is one chart row and each record is
                // one column. newRow advances for every selected item, even one without ranking,
                // so it stays aligned with the table rows. For example, with items 0, 2 and 3
                // selected and ranking off for item 2, item 0 labels row 0 and item 3 labels row
                // 2.
                int newRow = 0;
                // リストが行方向の
                for (int i = 0; i < numItems.Count; ++i)
                {
                    // IDxが選択されているとき　　「１つの値列に対して」  
                    if (this.m_spec.NumSelection.Selected(i))
                    {
                        if (!(listTable.ListSpec.IsRankingEnabled(i)))
                        {
                            newRow++;
                            continue;
                        }

                        for (int j = 0; j < listData.Count; j++)
                        {
                            if (listData[j].IsRankingEnabled(i))
                            {
                                Apr.ChartTextAppearance cta = new Apr.ChartTextAppearance();
                                cta.Visible = true;
                                cta.VerticalAlign = ConstVTAlign;
                                cta.HorizontalAlign = ConstHTAlign;
                                cta.Row = newRow;
                                cta.Column = j;
                                // The rank is looked up by the item's original index i, not by
                                // newRow.
                                cta.ItemFormatString = listData[j].Rankings[i].ToString() + "位";

                                rankingTextCollection.Add(cta);
                            }
                        }
                        newRow++;
                    }
                }
            }
            else
            {
                List<CListTableRecord> listData = listTable.RecordDataList;
                List<CNumDataItem> numItems = listTable.ListSpec.NumDataItems;
                for (int i = 0; i < listData.Count; i++)
                {
                    // In the normal layout each record is a row and each selected item is a
                    // column. The counter restarts for every record and advances on every selected
                    // item, whether or not it gets a label.
                    int newColumn = 0;
                    for (int j = 0; j < numItems.Count; j++)
                    {
                        if (this.m_spec.NumSelection.Selected(j))
                        {
                            if (!(listTable.ListSpec.IsRankingEnabled(j)))
                            {
                                newColumn++;
                                continue;
                            }
                            if (!(listData[i].IsRankingEnabled(j)))
                            {
                                newColumn++;
                                continue;
                            }

                            Apr.ChartTextAppearance cta = new Apr.ChartTextAppearance();
                            cta.Visible = true;
                            cta.VerticalAlign = ConstVTAlign;
                            cta.HorizontalAlign = ConstHTAlign;
                            cta.Row = i;
                            cta.Column = newColumn;
                            cta.ItemFormatString = listData[i].Rankings[j].ToString() + "位";

                            rankingTextCollection.Add(cta);
                            newColumn++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when the event cannot be mapped to a cell, or when no deeper level exists.
        /// Only the row index is used for drilling.
        /// </summary>
        public override bool DrillDown(ChartDataEventArgs e)
        {
            bool ret = false;

            int row, col;
            if (!this.DetectRowColumnFromEventArg(e, out row, out col))
            {
                return ret;
            }

            CAccessorList accsList = CAccessorList.GetInstance();
            // The levels left below the current one must be positive. With SumLevelCount 3,
            // CurrentLayer 1 gives 3 - 2 = 1 and drills down, while CurrentLayer 2 gives 0 and
            // returns false.
            if ((accsList.SumLevelCount - (accsList.CurrentLayer + 1)) > 0)
            {
                accsList.DrillDown(row);
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// This overload drills by row without the depth check the event overload makes, and it
        /// ignores col.
        /// </summary>
        public override void DrillDown(int row, int col)
        {
            CAccessorList accsList = CAccessorList.GetInstance();

            accsList.DrillDown(row);
        }

        public override void DrillUp()
        {
            CAccessorList.GetInstance().DrillUp();
        }

        /// <summary>
        /// リスト表テーブルをULTRACHART用に変換
        /// </summary>
        /// <param name="positiveRecl">グラフは回転表示かどうか</param>
        protected void ConvertTypeList1(Boolean positiveRecl)
        {
            // Builds the record-per-row layout: a "name" text column, then one Double column per
            // selected item, named after the item and captioned with its index. The result is
            // stored in the switched or normal field pair according to RowColSwitched. The ranking
            // table gets the same columns and rows.
            CListTableContents listCntents = ((CChartSourceList)m_source).ListTable;
            List<CListTableRecord> listData = listCntents.RecordDataList;
            int rows = listData.Count;
            List<CNumDataItem> numItems = listCntents.ListSpec.NumDataItems;
            int cols = numItems.Count;

            DataTable table, rankingTable;
            if (this.m_spec.RowColSwitched == true)
            {
                this.m_tableRCSwitched = new System.Data.DataTable();
                table = this.m_tableRCSwitched;

                this.m_rankingTableRCSwitched = new System.Data.DataTable();
                rankingTable = m_rankingTableRCSwitched;
            }
            else
            {
                this.m_table = new System.Data.DataTable();
                table = this.m_table;

                this.m_rankingTable = new System.Data.DataTable();
                rankingTable = m_rankingTable;
            }

            // 列定義
            DataColumn col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.Caption = "列"; //引数ID = 列名
            col.ColumnName = "name";
            table.Columns.Add(col);
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.Caption = "列"; //引数ID = 列名
            col.ColumnName = "name";
            rankingTable.Columns.Add(col);

            for (int i = 0; i < cols; i++)
            {
                if (this.m_spec.NumSelection.Selected(i) == true)
                {
                    col = new DataColumn();
                    col.DataType = System.Type.GetType("System.Double");
                    col.Caption = Convert.ToString(i);//引数ID = 列名
                    // Columns are keyed by item name, so duplicate selected item names, or an item
                    // called "name", make Columns.Add throw DuplicateNameException.
                    col.ColumnName = numItems[i].Name;
                    table.Columns.Add(col);

                    col = new DataColumn();
                    col.DataType = System.Type.GetType("System.Double");
                    col.Caption = Convert.ToString(i);//引数ID = 列名
                    col.ColumnName = numItems[i].Name;
                    rankingTable.Columns.Add(col);
                }
            }

            // 抽出された順序番号をセル操作で使用する都合上、元データーのソートを行う
            this.m_spec.NumSelection.ExtractSelectedOrders(numItems);


            m_axisRange = AxisRange;

            Boolean dataRowExits = false;
            for (int i = 0; i < rows; i++)
            {
                DataRow row = table.NewRow();
                row["name"] = listData[i].DataUnit.Name;

                DataRow rankingRow = rankingTable.NewRow();
                rankingRow["name"] = listData[i].DataUnit.Name;

                for (int j = 0; j < cols; j++)
                {
                    if (this.m_spec.NumSelection.Selected(j))
                    {
                        // NaN becomes DBNull, so the cell has no value. Other values are stored as
                        // doubles.
                        Double val = (Double)listData[i].NumDataValues[j];
                        if (Double.IsNaN(val))
                        {
                            row[numItems[j].Name] = System.DBNull.Value;
                        }
                        else
                        {
                            // 輸入のため高さはマイナス値にした場合、ここで反転
                            if (positiveRecl == true && val < 0f)
                            {
                                // With positiveRecl set, negative values are stored as their
                                // magnitude, so -3.5 becomes 3.5.
                                val = -val;
                            }

                            row[numItems[j].Name] = val;
                            dataRowExits = true;
                        }

                        // Items without ranking leave their ranking cell unset, so it stays
                        // DBNull.
                        if (listCntents.ListSpec.IsRankingEnabled(j))
                        {
                            rankingRow[numItems[j].Name] = listData[i].Rankings[j];
                        }
                    }
                }
                table.Rows.Add(row);

                rankingTable.Rows.Add(rankingRow);
            }

            // If no record has any non-NaN value in a selected column, CExceptionOfNoData is
            // thrown. This covers zero records, no selected items and all-NaN data alike. The
            // tables have already been assigned to the fields at that point.
            if (dataRowExits == false)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }

        /// <summary>
        /// Builds the transposed layout. Each record becomes a Double column named after the record
        /// and captioned with its index, and each selected item becomes a row. NaN handling, sign
        /// flipping, ranking cells and the no-data exception follow ConvertTypeList1.
        /// </summary>
        protected void ConvertTypeList2(Boolean positiveRecl)
        {
            CListTableContents listCntents = ((CChartSourceList)m_source).ListTable;

            List<CListTableRecord> listData = listCntents.RecordDataList;
            int rows = listData.Count;
            List<CNumDataItem> numItems = listCntents.ListSpec.NumDataItems;
            int cols = numItems.Count;

            DataTable table, rankingTable;
            if (this.m_spec.RowColSwitched == true)
            {
                this.m_tableRCSwitched = new System.Data.DataTable();
                table = this.m_tableRCSwitched;

                this.m_rankingTableRCSwitched = new System.Data.DataTable();
                rankingTable = m_rankingTableRCSwitched;
            }
            else
            {
                this.m_table = new System.Data.DataTable();
                table = this.m_table;

                this.m_rankingTable = new System.Data.DataTable();
                rankingTable = m_rankingTable;
            }

            // 列定義
            DataColumn col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.Caption = "列"; //引数ID = 列名
            col.ColumnName = "name";
            table.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.Caption = "列"; //引数ID = 列名
            col.ColumnName = "name";
            rankingTable.Columns.Add(col);

            for (int i = 0; i < rows; i++)
            {
                col = new DataColumn();
                col.DataType = System.Type.GetType("System.Double");
                col.Caption = Convert.ToString(i);//引数ID = 列名
                // Record names serve as column names here, so two records with the same name make
                // Columns.Add throw.
                col.ColumnName = listData[i].DataUnit.Name;
                table.Columns.Add(col);

                col = new DataColumn();
                col.DataType = System.Type.GetType("System.Double");
                col.Caption = Convert.ToString(i);//引数ID = 列名
                col.ColumnName = listData[i].DataUnit.Name;
                rankingTable.Columns.Add(col);
            }

            // 抽出された順序番号をセル操作で使用する都合上、元データーのソートを行う
            this.m_spec.NumSelection.ExtractSelectedOrders(listCntents.ListSpec.NumDataItems);


            m_axisRange = AxisRange;


            Boolean dataRowExits = false;
            // Here row walks the numeric items and col2 walks the records. The loop names are the
            // reverse of the table they fill.
            for (int row = 0; row < cols; row++)
            {
                if (this.m_spec.NumSelection.Selected(row))
                {
                    DataRow rowTbl = table.NewRow();
                    rowTbl["name"] = numItems[row].Name;

                    DataRow rankingRowTbl = rankingTable.NewRow();
                    rankingRowTbl["name"] = numItems[row].Name;

                    for (int col2 = 0; col2 < rows; col2++)
                    {
                        Double val = (Double)listData[col2].NumDataValues[row];
                        if (Double.IsNaN(val))
                        {
                            rowTbl[listData[col2].DataUnit.Name] = System.DBNull.Value;
                        }
                        else
                        {
                            // 輸入のため高さはマイナス値にした場合、ここで反転
                            if (positiveRecl == true && val < 0f)
                            {
                                val = -val;
                            }

                            rowTbl[listData[col2].DataUnit.Name] = val;
                            dataRowExits = true;
                        }

                        // Ranking is decided per item, so all record cells of one row are either
                        // filled or left DBNull together.
                        if (listCntents.ListSpec.IsRankingEnabled(row))
                        {
                            rankingRowTbl[listData[col2].DataUnit.Name] = listData[col2].Rankings[row];
                        }
                    }
                    table.Rows.Add(rowTbl);

                    rankingTable.Rows.Add(rankingRowTbl);
                }
            }
            if (dataRowExits == false)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }

        /// <summary>
        /// リスト表テーブルをULTRACHART用に変換
        /// </summary>
        protected void ConvertForLegendRCSOff()
        {
            // Gives the legend the same columns and rows as ConvertTypeList1, with every value
            // cell set to 0.0. It skips NaN checks and does not throw when empty.
            CListTableContents listCntents = ((CChartSourceList)m_source).ListTable;
            List<CListTableRecord> listData = listCntents.RecordDataList;
            int rows = listData.Count;
            List<CNumDataItem> numItems = listCntents.ListSpec.NumDataItems;
            int cols = numItems.Count;

            this.m_dummyTableForLegend = new System.Data.DataTable();

            // 列定義
            DataColumn col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.Caption = "列"; //引数ID = 列名
            col.ColumnName = "name";
            m_dummyTableForLegend.Columns.Add(col);

            for (int i = 0; i < cols; i++)
            {
                if (this.m_spec.NumSelection.Selected(i) == true)
                {
                    col = new DataColumn();
                    col.DataType = System.Type.GetType("System.Double");
                    col.Caption = Convert.ToString(i);//引数ID = 列名
                    col.ColumnName = numItems[i].Name;
                    m_dummyTableForLegend.Columns.Add(col);
                }
            }

            for (int row = 0; row < rows; row++)
            {
                DataRow rowTbl = m_dummyTableForLegend.NewRow();

                rowTbl["name"] = listData[row].DataUnit.Name;

                for (int col2 = 0; col2 < cols; col2++)
                {
                    if (this.m_spec.NumSelection.Selected(col2))
                    {
                        rowTbl[numItems[col2].Name] = 0.0;
                    }
                }
                m_dummyTableForLegend.Rows.Add(rowTbl);
            }
        }

        /// <summary>
        /// リスト表テーブルをULTRACHART用に変換
        /// </summary>
        protected void ConvertForLegendRCSOn()
        {
            // Mirrors the ConvertTypeList2 shape for the legend: one column per record and one row
            // per selected item, with every value cell set to 0.0.
            CListTableContents listCntents = ((CChartSourceList)m_source).ListTable;

            List<CListTableRecord> listData = listCntents.RecordDataList;
            int rows = listData.Count;
            List<CNumDataItem> numItems = listCntents.ListSpec.NumDataItems;
            int cols = numItems.Count;

            this.m_dummyTableForLegendRCSwitched = new System.Data.DataTable();

            // 列定義
            DataColumn col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.Caption = "列"; //引数ID = 列名
            col.ColumnName = "name";
            m_dummyTableForLegendRCSwitched.Columns.Add(col);

            for (int i = 0; i < rows; i++)
            {
                col = new DataColumn();
                col.DataType = System.Type.GetType("System.Double");
                col.Caption = Convert.ToString(i);//引数ID = 列名
                col.ColumnName = listData[i].DataUnit.Name;
                m_dummyTableForLegendRCSwitched.Columns.Add(col);
            }

            for (int row = 0; row < cols; row++)
            {
                if (this.m_spec.NumSelection.Selected(row))
                {
                    DataRow rowTbl = m_dummyTableForLegendRCSwitched.NewRow();

                    rowTbl["name"] = numItems[row].Name;

                    for (int col2 = 0; col2 < rows; col2++)
                    {
                        rowTbl[listData[col2].DataUnit.Name] = 0.0;
                    }
                    m_dummyTableForLegendRCSwitched.Rows.Add(rowTbl);
                }
            }
        }

        /// <summary>
        /// 折り返しを考慮した、項目軸テキストの最大高さを取得する。
        /// 文字方向は縦方向。
        /// </summary>
        /// <returns>折り返しを考慮した項目軸最大高さ</returns>
        protected override int GetMaxItemLabelWidth()
        {
            // Returns the widest record name in pixels, or 0 when there are no records. The value
            // depends on m_labelSample's Width reflecting the font and text just assigned to it.
            List<CListTableRecord> aset = ((CChartSourceList)m_source).ListTable.RecordDataList;

            int max = aset.Count;
            int maxWidth = 0;

            m_labelSample.Font = m_spec.ItemAxis.Font;

            for (int i = 0; i < max; i++)
            {
                m_labelSample.Text = aset[i].DataUnit.Name;
                if (maxWidth < m_labelSample.Width)
                {
                    maxWidth = m_labelSample.Width;
                }
            }
            return maxWidth;
        }

        /// <summary>
        /// 項目軸値文字列を極値の文字列を取得し、向きに応じて広がります。
        /// </summary>
        protected override int GetItemAxisExtent()
        {
            int extent = 0;
            CChartSourceList cChartSrcList = (CChartSourceList)this.m_source;
            double rad;

            CSpecItemAxis.ETextOrientation textOrientationType = m_spec.ItemAxis.OrientationType;
            // Vertical text needs the longest label's width and horizontal text one font height.
            // Custom angles use the label width scaled by the sine of the angle, so 100 pixels at
            // 30 degrees gives 50. Orientations not listed give 0.
            switch (textOrientationType)
            {
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
                    extent = this.GetMaxItemLabelWidth();
                    break;

                case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
                    extent = this.m_spec.ItemAxis.Font.Height;
                    break;

                case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
                    extent = this.GetMaxItemLabelWidth();
                    rad = m_spec.ItemAxis.OrientationAngle * Math.PI / 180.0;
                    extent = (int)((double)extent * Math.Sin(rad));
                    break;

                case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
                    List<CListTableRecord> aset = cChartSrcList.ListTable.RecordDataList;
                    int maxlen = 0;
                    foreach (CListTableRecord rec in aset)
                    {
                        if (maxlen < rec.DataUnit.Name.Length)
                        {
                            maxlen = rec.DataUnit.Name.Length;
                        }
                    }
                    // Stacked characters need the font height times the longest name's character
                    // count, plus 10%. A height of 12 with a 5-character name gives 66.
                    extent = (int)((double)this.m_spec.ItemAxis.Font.Height * (double)maxlen * 1.1);
                    break;
            }
            return extent;
        }
    }

    /// <summary>
    /// List counterpart of the standard cross creator. It has the same lazy per-orientation table
    /// getter and a legend setup that counts list entries.
    /// </summary>
    internal abstract class VCChartCreatorStandardList : VCChartCreatorList
    {
        protected abstract void CreateChartTable();

        protected override DataTable TableForUltraChart
        {
            get
            {
                if (m_spec.RowColSwitched)
                {
                    if (this.m_tableRCSwitched == null)
                    {
                        this.CreateChartTable();
                    }
                    return this.m_tableRCSwitched;
                }
                else
                {
                    if (this.m_table == null)
                    {
                        this.CreateChartTable();
                    }
                    return this.m_table;
                }
            }
        }

        protected void ProcessLegend(UltraChart chart)
        {
            chart.Legend.Visible = this.m_spec.Legend.Visible;

            switch (m_spec.Legend.Location)
            {
                case CSpecLegend.ELegendLocation.LC_TOP:
                    chart.Legend.Location = Stl.LegendLocation.Top; break;

                case CSpecLegend.ELegendLocation.LC_BOTTOM:
                    chart.Legend.Location = Stl.LegendLocation.Bottom; break;

                case CSpecLegend.ELegendLocation.LC_LEFT:
                    chart.Legend.Location = Stl.LegendLocation.Left; break;

                case CSpecLegend.ELegendLocation.LC_RIGHT:
                    chart.Legend.Location = Stl.LegendLocation.Right; break;
            }

            chart.Legend.Font = m_spec.Legend.Font;

            if (m_spec.Legend.VisibleFrame)
            {
                chart.Legend.BorderThickness = 1;
                // 垂直フィットのために高さを計算
                if (m_spec.Legend.Location == CSpecLegend.ELegendLocation.LC_LEFT ||
                    m_spec.Legend.Location == CSpecLegend.ELegendLocation.LC_RIGHT)
                {
                    CChartSourceList cSrcList = (CChartSourceList)m_source;
                    if (cSrcList != null)
                    {
                        // The entry count is the number of selected items, or the number of
                        // records when switched. There is no single-selection or Pareto adjustment
                        // here, unlike the cross creator.
                        int numOfRanking = this.m_spec.NumSelection.GetSelectedCount();
                        if (this.m_spec.RowColSwitched)
                        {
                            numOfRanking = cSrcList.ListTable.RecordDataList.Count;
                        }

                        Graphics gg = this.CreateGraphics();
                        int heightPerItem = (int)gg.MeasureString("高", this.m_spec.Legend.Font).Height + 2;
                        gg.Dispose();

                        // The margin arithmetic is the same as in the cross creator: 1.5 times the
                        // measured line height per entry, subtracted from the height left below
                        // the main title and subtitle.
                        int legendDisplayRectHeight = m_chart.Height - this.CalcOffsetYAfterMaintitle() - this.CalcOffsetYAfterSubtitle();
                        heightPerItem += (int)((float)heightPerItem * 0.5f);
                        chart.Legend.Margins.Bottom = legendDisplayRectHeight - heightPerItem * numOfRanking;
                    }
                }
            }
            else
            {
                chart.Legend.BorderThickness = 0;
            }
            chart.Legend.BackgroundColor = Color.Transparent;
            chart.Legend.SpanPercentage = this.m_spec.Legend.SizeRate;
            chart.Legend.Font = this.m_spec.Legend.Font;
            chart.Legend.FontColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
        }
    }
}
