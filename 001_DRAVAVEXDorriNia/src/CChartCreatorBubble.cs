/*
 * Builds a bubble chart from a cross table. The chosen item's X, Y and Z numeric values become one
 * table row per cross-table column, or one per row when rows and columns are switched, and a
 * hidden column layer supplies the legend. IsValidSettingsToDrawChart checks the three number
 * positions. DrawChart then lays out the plot area around the legend, reads AxisRange to fill the
 * two auto-range fields, pads them into axis limits, binds one XYZ series per item to the table
 * from TableForUltraChart, and adds the legend layer. RowColSwitchedFromCurrentState decides which
 * convert method runs and which index of each value array is walked. SetAxisExtent must run after
 * the layers exist and before DataBind.
 */
namespace DRAVAVEX.DorriNia {
    using System;
    using System.Data;
    using System.Drawing;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinChart;
    using Infragistics.UltraChart.Data;
    using Infragistics.UltraChart.Data.Series;
    using Infragistics.UltraChart.Core.Primitives;
    using Infragistics.UltraChart.Core.Layers;
    using Infragistics.UltraChart.Resources.Appearance;
    using Infragistics.UltraChart.Shared.Styles;
    using Infragistics.UltraChart.Shared.Events;

    /// <summary>
    /// バブルチャート作成機のクラスです
    /// </summary>
    class CChartCreatorBubble : VCChartCreatorCross {
        /// <summary>
        /// X軸の範囲の自動設定範囲
        /// </summary>
        private CMinMaxVal m_autoRangeXAxis;

        /// <summary>
        /// Y軸の範囲の自動設定範囲
        /// </summary>
        private CMinMaxVal m_autoRangeYAxis;

        /// <summary>
        /// Y軸エクステント
        /// </summary>
        private int m_yAxisExtent = 0;

        /// <summary>
        /// UltraChart 表示時のカテゴリ
        /// </summary>
        public override EWhichUltraChart CategoryOfUltraChart {
            // Bubble charts report the standard chart category in both the switched and the
            // unswitched layout.
            get { return EWhichUltraChart.WUC_STD; }
        }

        /// <summary>
        /// ItemAxis プロパティの処理
        /// </summary>
        /// <param name="chart">調整する UltraChart</param>
        /// <param name="itemAxis">ItemAxis プロパティの設定用</param>
        protected override void ProcessItemAxis(UltraChart chart, AxisAppearance itemAxis) {
        }

        /// <summary>
        /// 行列入替状態の判定
        /// </summary>
        protected bool RowColSwitchedFromCurrentState {
            // Maps the spec's chart category to whether the cross table is read with rows and
            // columns switched. For the row-numeric categories and the single-number column
            // category, the RCSWON variant gives true and RCSWOFF gives false. For the
            // column-numeric multi-number category the mapping runs the other way, with RCSWON
            // giving false and RCSWOFF giving true. Any category not listed falls through to
            // false.
            get {
                EChartCategoryFromSpec category = IdentChartCategory();
                switch(category) {
                    case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                        return false;
                    case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                        return true;
                    case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                        return false;
                    case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                        return true;
                    case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                        return false;
                    case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                        return true;
                    case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                        return false;
                    case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// バブルチャートが作成できるかどうかのチェック
        /// </summary>
        /// <param name="invalidReason">無効な理由</param>
        /// <returns>有効な時真</returns>
        public override bool IsValidSettingsToDrawChart(out string invalidReason) {
            // ForX, ForY and ForZ are positions within this selection, not numeric item ids, so
            // each must be below this count to be usable.
            int nSelNumArrayCount = m_spec.NumSelection.GetSelectedCount();
            // Fewer than three selected numbers cannot give the three distinct positions that X, Y
            // and Z need.
            if(nSelNumArrayCount < 3) {
                invalidReason = "バブルチャートには3個の数値が必要です。";
                return false;
            }

            CSpecForBubbleChart pSpec = m_spec.ForOwnChartTypes.ForBubbleChart;

            bool flag = true;
            string dummy = string.Empty;
            // Each out-of-range axis appends its letter and a comma and clears flag. All three are
            // tested, so one message can name every bad axis at once.
            if(pSpec.ForX >= nSelNumArrayCount) {
                dummy += "X,";
                flag = false;
            }
            if(pSpec.ForY >= nSelNumArrayCount) {
                dummy += "Y,";
                flag = false;
            }
            if(pSpec.ForZ >= nSelNumArrayCount) {
                dummy += "Z,";
                flag = false;
            }

            if(flag) {
                // Each axis needs its own numeric item: the table names its columns after the
                // items, so a repeated item cannot be drawn.
                if(pSpec.ForX == pSpec.ForY || pSpec.ForX == pSpec.ForZ || pSpec.ForY == pSpec.ForZ) {
                    invalidReason = CChartConst.INF_BUBBLE_NUM_SETTING_INVALID;
                    return false;
                }
                // On success the reason is an empty string rather than null.
                invalidReason = "";
            }
            else {
                // Drops the trailing comma. With ForX 1, ForY 5, ForZ 7 and four selected numbers,
                // dummy is "Y,Z," and becomes "Y,Z" in the message.
                dummy = dummy.Remove(dummy.Length - 1);
                invalidReason = string.Format("バブルチャートの{0}座標に使用する数値が範囲外です。", dummy);
            }

            return flag;
        }

        /// <summary>
        /// レジェンドや軸表示に用いるテキストのコレクションを取得
        /// </summary>
        /// <returns></returns>
        protected override ChartTextCollection GetChartTextCollection() {
            // Returns null; the bubble chart takes its label text from the series that DrawChart
            // builds instead.
            return null;
        }

        /// <summary>
        /// Replaces the base tooltip setup with an empty format string and does nothing else to the
        /// tooltips.
        /// </summary>
        protected override void ProcessTooltip(UltraChart chart) {
            string s1 = "";
            chart.Tooltips.FormatString = s1;
        }

        /// <summary>
        /// UltraChartに表示するためのテーブルを取得
        /// </summary>
        protected override System.Data.DataTable TableForUltraChart {
            get {
                // Each read rebuilds the table from the cross table and replaces the stored field,
                // so a caller should read it once per draw and keep the result. The convert method
                // may throw CExceptionOfNoData, which leaves this getter unhandled.
                if(RowColSwitchedFromCurrentState) {
                    ConvertForBubbleRCSOn();
                    return m_tableRCSwitched;
                }
                else {
                    ConvertForBubbleRCSOff();
                    return m_table;
                }
            }
        }

        /// <summary>
        /// 数値軸の範囲を取得
        /// </summary>
        protected override CMinMaxVal AxisRange {
            get {

                // Scans the selected item's X and Y values to find their minimum and maximum, and
                // stores them in m_autoRangeXAxis and m_autoRangeYAxis. The returned object is a
                // new default instance, so the computed ranges can only be read from those two
                // fields, as DrawChart and SetAxisExtent do.
                CChartSourceCross pSource = (CChartSourceCross)m_source;
                CCrossTableContents pContents = pSource.CrossTable;
                List<CNumDataItem> pNumDatas = pContents.NumDataItems;

                // -1 means no single item is chosen. The index then becomes the item count, which
                // is the slot after the last item; the convert methods label that slot as the
                // total.
                int itemSelection = m_spec.ItemSelection;
                int iniForX = m_spec.ForOwnChartTypes.ForBubbleChart.ForX;
                int iniForY = m_spec.ForOwnChartTypes.ForBubbleChart.ForY;

                // Translates selection positions into the numeric item ids that index
                // NumDataValues.
                int xIndex = m_spec.NumSelection.GetSelectedNumId(iniForX);
                int yIndex = m_spec.NumSelection.GetSelectedNumId(iniForY);


                // In the unswitched layout each item is a row of the value arrays, so the scan
                // fixes the row and walks every column. The switched branch fixes the column and
                // walks every row.
                if (RowColSwitchedFromCurrentState == false)
                {
                    if (itemSelection == -1)
                    {
                        itemSelection = pContents.RowDataList.Count;
                    }

                    double max, min;
                    double[,] data;
                    data = pContents.NumDataValues[xIndex];
                    // The scan is seeded from the first cell. A NaN running value is replaced by
                    // the next cell, and a NaN cell never wins a comparison. For cells NaN, 3, 7
                    // this gives min 3 and max 7. If every cell is NaN, both stay NaN.
                    max = min = data[itemSelection, 0];
                    for (int m = 0; m < pContents.ColDataList.Count; m++)
                    {
                        max = (data[itemSelection, m] > max || Double.IsNaN(max)) ? data[itemSelection, m] : max;
                        min = (data[itemSelection, m] < min || Double.IsNaN(min)) ? data[itemSelection, m] : min;
                    }

                    // A fresh, enabled object is built on each read, so no earlier range carries
                    // over into this one.
                    m_autoRangeXAxis = new CMinMaxVal();
                    m_autoRangeXAxis.m_enabled = true;
                    m_autoRangeXAxis.m_dMin = min;
                    m_autoRangeXAxis.m_dMax = max;

                    double[,] data2;
                    data2 = pContents.NumDataValues[yIndex];
                    max = min = data2[itemSelection, 0];
                    for (int m = 0; m < pContents.ColDataList.Count; m++)
                    {
                        max = (data2[itemSelection, m] > max || Double.IsNaN(max)) ? data2[itemSelection, m] : max;
                        min = (data2[itemSelection, m] < min || Double.IsNaN(min)) ? data2[itemSelection, m] : min;
                    }

                    m_autoRangeYAxis = new CMinMaxVal();
                    m_autoRangeYAxis.m_enabled = true;
                    m_autoRangeYAxis.m_dMin = min;
                    m_autoRangeYAxis.m_dMax = max;
                }
                else
                {
                    if (itemSelection == -1)
                    {
                        // In the switched layout, -1 maps to the column count, which is the slot
                        // after the last column.
                        itemSelection = pContents.ColDataList.Count;
                    }

                    double max, min;
                    double[,] data;
                    data = pContents.NumDataValues[xIndex];
                    // This is the same NaN-aware scan as the unswitched branch, with the row index
                    // moving and the column held fixed.
                    max = min = data[0, itemSelection];
                    for (int m = 0; m < pContents.RowDataList.Count; m++)
                    {
                        max = (data[m, itemSelection] > max || Double.IsNaN(max)) ? data[m, itemSelection] : max;
                        min = (data[m, itemSelection] < min || Double.IsNaN(min)) ? data[m, itemSelection] : min;
                    }

                    m_autoRangeXAxis = new CMinMaxVal();
                    m_autoRangeXAxis.m_enabled = true;
                    m_autoRangeXAxis.m_dMin = min;
                    m_autoRangeXAxis.m_dMax = max;

                    double[,] data2;
                    data2 = pContents.NumDataValues[yIndex];
                    max = min = data2[0, itemSelection];
                    for (int m = 0; m < pContents.RowDataList.Count; m++)
                    {
                        max = (data2[m, itemSelection] > max || Double.IsNaN(max)) ? data2[m, itemSelection] : max;
                        min = (data2[m, itemSelection] < min || Double.IsNaN(min)) ? data2[m, itemSelection] : min;
                    }

                    m_autoRangeYAxis = new CMinMaxVal();
                    m_autoRangeYAxis.m_enabled = true;
                    m_autoRangeYAxis.m_dMin = min;
                    m_autoRangeYAxis.m_dMax = max;
                }

                // The results of CalcNumAxisMinMax replace the raw scan values. DrawChart also
                // reads m_IntervalValue from the Y result as the tick interval when the Y range is
                // automatic.
                m_autoRangeXAxis = VCChartCreator.CalcNumAxisMinMax(m_autoRangeXAxis);
                m_autoRangeYAxis = VCChartCreator.CalcNumAxisMinMax(m_autoRangeYAxis);
                // The ranges themselves are returned only through the fields; this new object
                // carries none of them.
                return new CMinMaxVal();
            }
        }

        /// <summary>
        /// RCSW_OFF状態でのテーブルコンバート
        /// </summary>
        protected void ConvertForBubbleRCSOff() {
            // Builds two parallel tables for the unswitched layout. m_table has a name column plus
            // X, Y and Z double columns named after the three numeric items, and m_rankingTable
            // has the same columns holding ranks. Each cross-table column becomes one row, and
            // every row is labelled with the chosen item's name.
            CChartSourceCross pSource = (CChartSourceCross)m_source;
            CCrossTableContents pContents = pSource.CrossTable;
            List<CNumDataItem> pNumDatas = pContents.NumDataItems;
            int numItemCount = pContents.NumDataItems.Count;
            List<CDataUnit> pItems = null;
            List<CDataUnit> pNumbers = null;

            // Both fields receive new tables, so a reference taken from an earlier call no longer
            // matches the chart.
            m_table = new System.Data.DataTable();
            DataTable dataTable = m_table;

            m_rankingTable = new System.Data.DataTable();
            DataTable rankingTable = m_rankingTable;

            pItems = pContents.RowDataList;
            pNumbers = pContents.ColDataList;
            int nItemCount = pItems.Count;
            int nNumberCount = pNumbers.Count;

            DataColumn dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.String");
            dataColumn.Caption = "列";
            dataColumn.ColumnName = "name";
            dataTable.Columns.Add(dataColumn);

            // Holds the X, Y and Z rank arrays at positions 0, 1 and 2, which matches the order in
            // which the value columns are added.
            List<int[,]> rankingArrays = new List<int[,]>();

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.String");
            dataColumn.Caption = "列";
            dataColumn.ColumnName = "name";
            rankingTable.Columns.Add(dataColumn);

            int iniIndexX = m_spec.ForOwnChartTypes.ForBubbleChart.ForX;
            int iniIndexY = m_spec.ForOwnChartTypes.ForBubbleChart.ForY;
            int iniIndexZ = m_spec.ForOwnChartTypes.ForBubbleChart.ForZ;

            // Column names come from these items, so the three must differ;
            // IsValidSettingsToDrawChart rejects repeated positions.
            int validIndexX = m_spec.NumSelection.GetSelectedNumId(iniIndexX);
            int validIndexY = m_spec.NumSelection.GetSelectedNumId(iniIndexY);
            int validIndexZ = m_spec.NumSelection.GetSelectedNumId(iniIndexZ);

            // 0
            rankingArrays.Add(pContents.Rankings[validIndexX]);
            // Column order matters: DrawChart binds X, Y and Z to columns 1, 2 and 3, which come
            // after the name column at 0.
            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Double");
            dataColumn.Caption = System.Convert.ToString(0);
            dataColumn.ColumnName = pNumDatas[validIndexX].Name;//その数値の属性名を入力する
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Double");
            dataColumn.Caption = System.Convert.ToString(0);
            dataColumn.ColumnName = pNumDatas[validIndexX].Name;//その数値の属性名を入力する
            rankingTable.Columns.Add(dataColumn);

            // 01
            rankingArrays.Add(pContents.Rankings[validIndexY]);
            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Double");
            dataColumn.Caption = System.Convert.ToString(1);
            dataColumn.ColumnName = pNumDatas[validIndexY].Name;//その数値の属性名を入力する
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Double");
            dataColumn.Caption = System.Convert.ToString(1);
            dataColumn.ColumnName = pNumDatas[validIndexY].Name;//その数値の属性名を入力する
            rankingTable.Columns.Add(dataColumn);

            // 02
            rankingArrays.Add(pContents.Rankings[validIndexZ]);
            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Double");
            dataColumn.Caption = System.Convert.ToString(2);
            dataColumn.ColumnName = pNumDatas[validIndexZ].Name;//その数値の属性名を入力する
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Double");
            dataColumn.Caption = System.Convert.ToString(2);
            dataColumn.ColumnName = pNumDatas[validIndexZ].Name;//その数値の属性名を入力する
            rankingTable.Columns.Add(dataColumn);

            System.Data.DataRow dataRow;
            DataRow rankDataRow;

            // 全項目表示の行
            int itemSelection = m_spec.ItemSelection;
            string dummy = "";
            // -1 reads the slot at index Count, one past the last row, and every row is labelled
            // as the total instead of with an item name.
            if(itemSelection == -1) {
                itemSelection = pItems.Count;
                dummy = "合計";
            } else {
                dummy = pItems[itemSelection].Name;
            }

            // Becomes true as soon as any X, Y or Z cell holds a number. An all-NaN selection
            // leaves it false, and the method then ends in CExceptionOfNoData.
            bool hasdata_flg = false;
            for(int k = 0; k < nNumberCount; k++) {
                dataRow = dataTable.NewRow();
                dataRow["name"] = dummy;
                rankDataRow = rankingTable.NewRow();
                rankDataRow["name"] = dummy;

                // x
                double data = pContents.NumDataValues[validIndexX][itemSelection, k];
                if(Double.IsNaN(data)) {
                    dataRow[pNumDatas[validIndexX].Name] = System.DBNull.Value;
                }
                else {
                    dataRow[pNumDatas[validIndexX].Name] = data;
                    hasdata_flg = true;
                }
                // A rank is written only when ranking is enabled for that item. Otherwise the cell
                // keeps the new row's default, DBNull.
                if(pContents.IsRankingEnabled(validIndexX)) {
                    rankDataRow[pNumDatas[validIndexX].Name] = rankingArrays[0][itemSelection, k];
                }

                // y
                double data_x = pContents.NumDataValues[validIndexY][itemSelection, k];
                if(Double.IsNaN(data_x)) {
                    dataRow[pNumDatas[validIndexY].Name] = System.DBNull.Value;
                } else {
                    dataRow[pNumDatas[validIndexY].Name] = data_x;
                    hasdata_flg = true;
                }
                if(pContents.IsRankingEnabled(validIndexY)) {
                    rankDataRow[pNumDatas[validIndexY].Name] = rankingArrays[1][itemSelection, k];
                }

                // z
                double data_y = pContents.NumDataValues[validIndexZ][itemSelection, k];
                if (Double.IsNaN(data_y))
                {
                    dataRow[pNumDatas[validIndexZ].Name] = System.DBNull.Value;
                }
                else
                {
                    dataRow[pNumDatas[validIndexZ].Name] = data_y;
                    hasdata_flg = true;
                }
                if(pContents.IsRankingEnabled(validIndexZ)) {
                    rankDataRow[pNumDatas[validIndexZ].Name] = rankingArrays[2][itemSelection, k];
                }

                // Both rows are added together, so the two tables keep the same row count and
                // order.
                dataTable.Rows.Add(dataRow);
                rankingTable.Rows.Add(rankDataRow);
            }

            // The throw comes after the loop, so both tables are already stored when the exception
            // leaves. With zero cross-table columns the loop never runs, and this always throws.
            if(hasdata_flg == false) {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }

        /// <summary>
        /// RCSW_ON状態でのテーブルコンバート
        /// </summary>
        protected void ConvertForBubbleRCSOn() {
            // Builds the same pair of tables as ConvertForBubbleRCSOff, but for the switched
            // layout, into m_tableRCSwitched and m_rankingTableRCSwitched. Here each cross-table
            // row becomes one chart row, and values are read at [k, itemSelection].
            CChartSourceCross pSource = (CChartSourceCross)m_source;
            CCrossTableContents pContents = pSource.CrossTable;
            List<CNumDataItem> pNumDatas = pContents.NumDataItems;
            int numItemCount = pContents.NumDataItems.Count;
            List<CDataUnit> pItems = null;
            List<CDataUnit> pNumbers = null;

            m_tableRCSwitched = new System.Data.DataTable();
            DataTable dataTable = m_tableRCSwitched;

            m_rankingTableRCSwitched = new System.Data.DataTable();
            DataTable rankingTable = m_rankingTableRCSwitched;

            // Items and numbers trade places with the unswitched build, so a chosen item is a
            // cross-table column.
            pItems = pContents.ColDataList;
            pNumbers = pContents.RowDataList;
            int nItemCount = pItems.Count;
            int nNumberCount = pNumbers.Count;

            DataColumn dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.String");
            dataColumn.Caption = "列";
            dataColumn.ColumnName = "name";
            dataTable.Columns.Add(dataColumn);

            List<int[,]> rankingArrays = new List<int[,]>();

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.String");
            dataColumn.Caption = "列";
            dataColumn.ColumnName = "name";
            rankingTable.Columns.Add(dataColumn);

            int iniIndexX = m_spec.ForOwnChartTypes.ForBubbleChart.ForX;
            int iniIndexY = m_spec.ForOwnChartTypes.ForBubbleChart.ForY;
            int iniIndexZ = m_spec.ForOwnChartTypes.ForBubbleChart.ForZ;

            int validIndexX = m_spec.NumSelection.GetSelectedNumId(iniIndexX);
            int validIndexY = m_spec.NumSelection.GetSelectedNumId(iniIndexY);
            int validIndexZ = m_spec.NumSelection.GetSelectedNumId(iniIndexZ);

            // 0
            rankingArrays.Add(pContents.Rankings[validIndexX]);
            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Double");
            dataColumn.Caption = System.Convert.ToString(0);
            dataColumn.ColumnName = pNumDatas[validIndexX].Name;//その数値の属性名を入力する
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Double");
            dataColumn.Caption = System.Convert.ToString(0);
            dataColumn.ColumnName = pNumDatas[validIndexX].Name;//その数値の属性名を入力する
            rankingTable.Columns.Add(dataColumn);

            // 01
            rankingArrays.Add(pContents.Rankings[validIndexY]);
            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Double");
            dataColumn.Caption = System.Convert.ToString(1);
            dataColumn.ColumnName = pNumDatas[validIndexY].Name;//その数値の属性名を入力する
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Double");
            dataColumn.Caption = System.Convert.ToString(1);
            dataColumn.ColumnName = pNumDatas[validIndexY].Name;//その数値の属性名を入力する
            rankingTable.Columns.Add(dataColumn);

            // 02
            rankingArrays.Add(pContents.Rankings[validIndexZ]);
            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Double");
            dataColumn.Caption = System.Convert.ToString(2);
            dataColumn.ColumnName = pNumDatas[validIndexZ].Name;//その数値の属性名を入力する
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Double");
            dataColumn.Caption = System.Convert.ToString(2);
            dataColumn.ColumnName = pNumDatas[validIndexZ].Name;//その数値の属性名を入力する
            rankingTable.Columns.Add(dataColumn);

            System.Data.DataRow dataRow;
            DataRow rankDataRow;

            // 全項目表示の行
            int itemSelection = m_spec.ItemSelection;
            string dummy = "";
            if(itemSelection == -1) {
                // -1 maps to the column count here, which is the slot after the last column.
                itemSelection = pItems.Count;
                dummy = "合計";
            }
            else {
                dummy = pItems[itemSelection].Name;
            }

            bool hasdata_flg = false;
            for(int k = 0; k < nNumberCount; k++) {
                dataRow = dataTable.NewRow();
                dataRow["name"] = dummy;
                rankDataRow = rankingTable.NewRow();
                rankDataRow["name"] = dummy;

                // x
                double data = pContents.NumDataValues[validIndexX][k, itemSelection];
                if(Double.IsNaN(data)) {
                    dataRow[pNumDatas[validIndexX].Name] = System.DBNull.Value;
                }
                else {
                    dataRow[pNumDatas[validIndexX].Name] = data;
                    hasdata_flg = true;
                }
                if(pContents.IsRankingEnabled(validIndexX)) {
                    rankDataRow[pNumDatas[validIndexX].Name] = rankingArrays[0][k, itemSelection];
                }

                // y
                double data_x = pContents.NumDataValues[validIndexY][k, itemSelection];
                if(Double.IsNaN(data_x)) {
                    dataRow[pNumDatas[validIndexY].Name] = System.DBNull.Value;
                }
                else {
                    dataRow[pNumDatas[validIndexY].Name] = data_x;
                    hasdata_flg = true;
                }
                if(pContents.IsRankingEnabled(validIndexY)) {
                    rankDataRow[pNumDatas[validIndexY].Name] = rankingArrays[1][k, itemSelection];
                }

                // z
                double data_y = pContents.NumDataValues[validIndexZ][k, itemSelection];
                if (Double.IsNaN(data_y))
                {
                    dataRow[pNumDatas[validIndexZ].Name] = System.DBNull.Value;
                }
                else
                {
                    dataRow[pNumDatas[validIndexZ].Name] = data_y;
                    hasdata_flg = true;
                }
                if(pContents.IsRankingEnabled(validIndexZ)) {
                    rankDataRow[pNumDatas[validIndexZ].Name] = rankingArrays[2][k, itemSelection];
                }

                dataTable.Rows.Add(dataRow);
                rankingTable.Rows.Add(rankDataRow);
            }

            // The same no-data rule as in the unswitched build applies: a build with no numbers,
            // or with zero rows, throws.
            if(hasdata_flg == false) {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }

        /// <summary>
        /// レジェンド表示用のテーブルを取得
        /// </summary>
        protected override System.Data.DataTable DummyTableForUltraChartLegend {
            get {
                // Like TableForUltraChart, each read rebuilds the legend table into its field.
                if(RowColSwitchedFromCurrentState) {
                    ConvertForLegendRCSOn();
                    return m_dummyTableForLegendRCSwitched;
                }
                else {
                    ConvertForLegendRCSOff();
                    return m_dummyTableForLegend;
                }
            }
        }

        /// <summary>
        /// RCSW_OFF状態でのテーブル変換
        /// </summary>
        protected void ConvertForLegendRCSOff() {
            // Builds a grid of zeros shaped like the cross table: one row per row item, and one
            // double column per column item, named after that item. The zeros carry no data;
            // DrawChart finds each column by item name.
            CChartSourceCross pSource = (CChartSourceCross)m_source;
            CCrossTableContents pContents = pSource.CrossTable;
            int nRows = pContents.RowDataList.Count;
            int nColumns = pContents.ColDataList.Count;
            List<CDataUnit> pItems = pContents.RowDataList;
            List<CDataUnit> pNumbers = pContents.ColDataList;

            m_dummyTableForLegend = new System.Data.DataTable();
            DataTable dataTable = m_dummyTableForLegend;

            DataColumn dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.String");
            dataColumn.Caption = "列";
            dataColumn.ColumnName = "name";
            dataTable.Columns.Add(dataColumn);

            for(int j = 0; j < nColumns; j++) {
                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.Double");
                dataColumn.Caption = System.Convert.ToString(j);
                // Each item name becomes a column name, so two items with the same name would make
                // Columns.Add throw DuplicateNameException.
                dataColumn.ColumnName = pNumbers[j].Name;//その数値の属性名を入力する
                dataTable.Columns.Add(dataColumn);
            }

            System.Data.DataRow dataRow;
            for(int i = 0; i < nRows; i++) {
                dataRow = dataTable.NewRow();
                dataRow["name"] = pItems[i].Name;

                for(int j = 0; j < nColumns; j++) {
                    dataRow[pNumbers[j].Name] = 0.0;
                }
                dataTable.Rows.Add(dataRow);
            }
        }

        /// <summary>
        /// RCSW_ON状態でのテーブル変換
        /// </summary>
        protected void ConvertForLegendRCSOn() {
            // Builds the transposed zero grid. Columns are named after the row items, with one row
            // per column item, which matches DrawChart's use of RowDataList for its series when
            // the layout is switched.
            CChartSourceCross pSource = (CChartSourceCross)m_source;
            CCrossTableContents pContents = pSource.CrossTable;
            int nRows = pContents.RowDataList.Count;
            int nColumns = pContents.ColDataList.Count;
            List<CDataUnit> pItems = pContents.RowDataList;
            List<CDataUnit> pNumbers = pContents.ColDataList;

            m_dummyTableForLegendRCSwitched = new System.Data.DataTable();
            DataTable dataTable = m_dummyTableForLegendRCSwitched;

            DataColumn dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.String");
            dataColumn.Caption = "列";
            dataColumn.ColumnName = "name";
            dataTable.Columns.Add(dataColumn);

            for(int i = 0; i < nRows; i++) {
                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.Double");
                dataColumn.Caption = System.Convert.ToString(i);
                dataColumn.ColumnName = pItems[i].Name;//その数値の属性名を入力する
                dataTable.Columns.Add(dataColumn);
            }

            System.Data.DataRow dataRow;
            for(int i = 0; i < nColumns; i++) {
                dataRow = dataTable.NewRow();
                dataRow["name"] = pNumbers[i].Name;

                for(int j = 0; j < nRows; j++) {
                    dataRow[pItems[j].Name] = 0.0;
                }
                dataTable.Rows.Add(dataRow);
            }
        }

        /// <summary>
        /// チャート作成時のマウスポインタの位置チップを検出して、行列を返す
        /// </summary>
        /// <param name="e">ドネートイベントの引数</param>
        /// <param name="row">行値</param>
        /// <param name="column">列値</param>
        /// <returns>検出時には真</returns>
        public override bool DetectRowColumnFromEventArg(ChartDataEventArgs e, out int row, out int column) {
            // Passes the event's data row and column straight through and always reports success,
            // with no mapping for the switch state.
            row = e.DataRow;
            column = e.DataColumn;
            return true;
        }
        /// <summary>
        /// チャートの生成
        /// </summary>
        /// <param name="chart">UTチャートオブジェトク</param>
        protected override void DrawChart(UltraChart chart) {
            // The composite type lets one chart hold the bubble layer and the hidden legend layer
            // in separate areas.
            SCSpecElement.SetChartType(chart, ChartType.Composite);
            chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
            // テーブルをソースにする
            CChartSourceCross pSource = (CChartSourceCross)ChartSource;
            // Vertical space taken by the subtitle. The plot area either starts below it or
            // shrinks by this amount.
            int horiOffset = CalcOffsetYAfterSubtitle();
            // チャートエリアの作成
            int areaX, areaY, pointX, pointY;
            areaX = areaY = pointX = pointY = 0;

            // Share of the chart that the plot area keeps. With the legend hidden, it keeps the
            // whole width or height.
            float ratioOfLegend = 1.0f;
            if(m_spec.Legend.Visible) {
                ratioOfLegend = (float)(1.0 - m_spec.Legend.SizeRateInFloat);
            }

            // Example for LC_LEFT with width 800 and a legend rate of 0.25: the ratio is 0.75,
            // areaX is 600, and pointX is 800-600-9=191, so the legend gets the left strip. LC_TOP
            // sets pointY to the height minus areaY, which pushes the area to the bottom. A
            // location outside these four cases leaves all four values at 0.
            switch(m_spec.Legend.Location) {
                case CSpecLegend.ELegendLocation.LC_LEFT:
                    areaX = (int)(chart.Width * ratioOfLegend);
                    pointX = chart.Width - areaX - 9;
                    areaY = chart.Height - horiOffset;
                    pointY = horiOffset;
                    break;
                case CSpecLegend.ELegendLocation.LC_RIGHT:
                    areaX = (int)(chart.Width * ratioOfLegend);
                    pointX = 0;
                    areaY = chart.Height - horiOffset;
                    pointY = horiOffset;
                    break;
                case CSpecLegend.ELegendLocation.LC_TOP:
                    areaX = chart.Width - 4;
                    pointX = 0;
                    areaY = (int)((chart.Height - horiOffset) * ratioOfLegend);
                    pointY = chart.Height - areaY;
                    break;
                case CSpecLegend.ELegendLocation.LC_BOTTOM:
                    areaX = chart.Width - 4;
                    pointX = 0;
                    areaY = (int)((chart.Height - horiOffset) * ratioOfLegend);
                    pointY = horiOffset;
                    break;
            }

            // 高さ・幅は存在確認用
            m_chartAreaWidth = areaX;
            m_chartAreaHeight = areaY;

            // 切替前にクリア
            chart.CompositeChart.ChartAreas.Clear();
            chart.CompositeChart.ChartLayers.Clear();

            // The table is built before any area is added, so a no-data exception stops the draw
            // while the chart is still cleared.
            DataTable dataTable = TableForUltraChart;

            // GetReverseColor derives the axis label color from the main back color.
            Color colorReverse = CChartConst.GetReverseColor(m_spec.MainBackColor);
            ChartArea area = new ChartArea();
            area.Bounds = new Rectangle(pointX, pointY, areaX, areaY);
            area.Border.Color = Color.Transparent;
            chart.CompositeChart.ChartAreas.Add(area);

            // X軸・Y軸の自動範囲を計算
            CMinMaxVal range = this.AxisRange;

            // X軸の作成
            AxisItem xAxisItem = new AxisItem();
            xAxisItem.LineThickness = 1;
            xAxisItem.OrientationType = AxisNumber.X_Axis;
            xAxisItem.DataType = AxisDataType.Numeric;
            xAxisItem.Labels.Orientation = TextOrientation.VerticalLeftFacing;
            xAxisItem.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;
            xAxisItem.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;
            xAxisItem.TickmarkStyle = AxisTickStyle.Smart;
            xAxisItem.RangeType = AxisRangeType.Custom;
            // The X axis is always padded by a tenth of its span on each side. A min of 20 and a
            // max of 120 give an axis from 10 to 130. Equal min and max give no padding.
            double xRange = (m_autoRangeXAxis.m_dMax - m_autoRangeXAxis.m_dMin) /10.0;
            xAxisItem.RangeMin = m_autoRangeXAxis.m_dMin - xRange;
            xAxisItem.RangeMax = m_autoRangeXAxis.m_dMax + xRange;
            xAxisItem.Labels.FontColor = colorReverse;
            SCSpecElement.SetNumericAxisItemFormat(xAxisItem);

            // Y軸の作成
            AxisItem yAxisItem = new AxisItem();
            yAxisItem.LineThickness = 1;
            yAxisItem.OrientationType = AxisNumber.Y_Axis;
            yAxisItem.DataType = AxisDataType.Numeric;
            yAxisItem.Labels.Orientation = TextOrientation.VerticalLeftFacing;
            yAxisItem.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;
            yAxisItem.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;
            yAxisItem.TickmarkStyle = AxisTickStyle.Smart;
            yAxisItem.RangeType = AxisRangeType.Custom;
            double lowerY = 0.0f;
            double upperY = 0.0f;
            // Only the automatic setting pads Y, uses the computed tick interval, and writes the
            // padded limits back into the spec. Otherwise the spec's stored limits are used
            // unchanged, and the tick style stays Smart.
            if (m_spec.NumAxis.AutoMinMaxRange == true)
            {
                double yRange = (m_autoRangeYAxis.m_dMax - m_autoRangeYAxis.m_dMin) / 10.0;
                lowerY = m_autoRangeYAxis.m_dMin - yRange;
                upperY = m_autoRangeYAxis.m_dMax + yRange;
                m_spec.NumAxis.RangeMin = lowerY;
                m_spec.NumAxis.RangeMax = upperY;
                yAxisItem.TickmarkStyle = AxisTickStyle.DataInterval;
                yAxisItem.TickmarkInterval = m_autoRangeYAxis.m_IntervalValue;
            }
            else
            {
                lowerY = m_spec.NumAxis.RangeMin;
                upperY = m_spec.NumAxis.RangeMax;
            }
            yAxisItem.RangeMin = lowerY;
            yAxisItem.RangeMax = upperY;
            yAxisItem.Labels.FontColor = colorReverse;
            SCSpecElement.SetNumericAxisItemFormat(yAxisItem);

            area.Axes.Add(xAxisItem);
            area.Axes.Add(yAxisItem);

            PaintElement backFore = new PaintElement(m_spec.MainBackColor);
            PaintElement chartBack = new PaintElement(m_spec.ChartBackColor);
            area.PE = backFore;
            area.GridPE = chartBack;
            area.GridPE.StrokeWidth = 0;
            chart.BackColor = m_spec.MainBackColor;

            // The series count follows the list that is not the item list: columns when
            // unswitched, rows when switched. This equals the number of rows in the table built
            // above.
            List<CDataUnit> pRowColumns;
            if(RowColSwitchedFromCurrentState) {
                pRowColumns = pSource.CrossTable.RowDataList;
            }
            else {
                pRowColumns = pSource.CrossTable.ColDataList;
            }

            int rowColumnCount = pRowColumns.Count;
            XYZSeries[] xyzArray = new XYZSeries[rowColumnCount];
            // Every series binds the same table and columns; only the label differs from one
            // series to the next.
            for(int nCount1 = 0; nCount1 < rowColumnCount; nCount1++) {
                XYZSeries series1 = new XYZSeries();
                series1.Data.DataSource = dataTable;
                series1.Data.LabelColumn = "name";
                series1.Label = pRowColumns[nCount1].Name;

                // Columns 1 to 3 are X, Y and Z in the order the convert methods add them, after
                // the name column at 0.
                series1.Data.ValueXColumn = dataTable.Columns[1].ColumnName;
                series1.Data.ValueYColumn = dataTable.Columns[2].ColumnName;
                series1.Data.ValueZColumn = dataTable.Columns[3].ColumnName;

                chart.CompositeChart.Series.Add(series1);
                xyzArray[nCount1] = series1;
            }

            ChartLayerAppearance layer = new ChartLayerAppearance();
            layer.ChartType = ChartType.BubbleChart;
            layer.ChartArea = area;
            layer.AxisX = xAxisItem;
            layer.AxisY = yAxisItem;
            BubbleChartAppearance bubbleAppearance = (BubbleChartAppearance)layer.ChartTypeAppearance;
            // NH_ZERO and NH_DONTPLOT are mapped; any other value leaves the layer's default null
            // handling.
            switch(m_spec.NullHandling) {
                case ENullHandling.NH_ZERO:
                    bubbleAppearance.NullHandling = NullHandling.Zero;
                    break;
                case ENullHandling.NH_DONTPLOT:
                    bubbleAppearance.NullHandling = NullHandling.DontPlot;
                    break;
                default:
                    break;
            }
            bubbleAppearance.BubbleShape = m_spec.ForOwnChartTypes.ForBubbleChart.BubbleShape;

            for(int nCount1 = 0; nCount1 < rowColumnCount; nCount1++) {
                layer.Series.Add(xyzArray[nCount1]);
            }
            layer.SwapRowsAndColumns = true;
            chart.CompositeChart.ChartLayers.Add(layer);

            // レジェンド用のデータテーブルを取得
            DataTable dataTableForLegend = DummyTableForUltraChartLegend;

            // One numeric series per item is bound to the all-zero legend table by that item's
            // column name, so the legend lists the same names as the bubble series.
            NumericSeries[] numericArray = new NumericSeries[rowColumnCount];
            for(int nCount = 0; nCount < rowColumnCount; nCount++) {
                NumericSeries series = new NumericSeries();
                series.Data.DataSource = dataTableForLegend;
                series.Data.LabelColumn = "name";
                series.Label = pRowColumns[nCount].Name;

                series.Data.ValueColumn = pRowColumns[nCount].Name;//表示する数値の属性名を入力する

                chart.CompositeChart.Series.Add(series);
                numericArray[nCount] = series;
            }

            AxisItem xAxisItem2 = new AxisItem();
            xAxisItem2.OrientationType = AxisNumber.X_Axis;
            xAxisItem2.DataType = AxisDataType.String;
            xAxisItem2.SetLabelAxisType = SetLabelAxisType.ContinuousData;
            xAxisItem2.Labels.Orientation = TextOrientation.VerticalLeftFacing;

            AxisItem yAxisItem2 = new AxisItem();
            yAxisItem2.OrientationType = AxisNumber.Y_Axis;
            yAxisItem2.DataType = AxisDataType.Numeric;
            yAxisItem2.Labels.ItemFormat = AxisItemLabelFormat.Custom;
            yAxisItem2.RangeType = AxisRangeType.Automatic;
            yAxisItem2.TickmarkStyle = AxisTickStyle.DataInterval;

            ChartLayerAppearance layer2 = new ChartLayerAppearance();
            layer2.ChartType = ChartType.ColumnChart;
            ChartArea area2 = new ChartArea();
            // Zero bounds give this column layer no space on screen. Its series are passed on
            // through layer2 to SetupLegendForCompo.
            area2.Bounds = new Rectangle(0, 0, 0, 0);
            area2.Border.Color = Color.Transparent;
            chart.CompositeChart.ChartAreas.Add(area2);
            layer2.ChartArea = area2;
            layer2.AxisX = xAxisItem2;
            layer2.AxisY = yAxisItem2;
            layer2.SwapRowsAndColumns = true;

            // Computed from the transparency percent, then applied to the whole color model after
            // both layers are in place.
            byte alphaLevel = CChartConst.ConvertTransPercentToAlphaLevel(m_spec.ElementColorSetting.TransparentPercent);
            for(int nCount = 0; nCount < rowColumnCount; nCount++) {
                layer2.Series.Add(numericArray[nCount]);
            }
            chart.CompositeChart.ChartLayers.Add(layer2);
            SetupLegendForCompo(layer2, areaX, areaY, pointY, horiOffset, rowColumnCount);

            chart.ColorModel.AlphaLevel = alphaLevel;

            //Y軸ラベルの文字列の幅を計測して、Extentを取得して、再設定する。
            SetAxisExtent();

            // DataBind runs last, after SetAxisExtent has set the extents it reads.
            chart.DataBind();
        }

        // ExtentはFillSceneGraph内で参照するため、DataBind後に設定できない。
        // よって、chart描画時に設定したほうがいい。
        protected int NumAxisExtent {
            // Zero marks the extent as not yet measured. The first read measures it, and later
            // reads return the stored width.
            get {
                if (m_yAxisExtent == 0)
                {
                    SetAxisExtent();
                }
                return m_yAxisExtent;
            }
        }

        /// <summary>
        /// Measures text in the numeric-axis font to size both axes of the first layer, which is
        /// the bubble layer, and caps each axis at 500. It reads AxisRange again, so the range
        /// fields are recomputed, and it needs the composite layers to exist already.
        /// </summary>
        protected void SetAxisExtent()
        {

            Graphics grp = CreateGraphics();

            // X軸ラベル、Extentの調整
            int fontHeight = (int)grp.MeasureString("高", m_spec.NumAxis.Font).Height;
            fontHeight += (int)grp.MeasureString("高", m_spec.NumAxis.Font).Height + 12; //Fontの大きさの二倍
            fontHeight += 5;
            if (fontHeight >= 500)
            {
                fontHeight = 500;
            }
            m_chart.CompositeChart.ChartLayers[0].AxisX.Extent = fontHeight;


            // X軸・Y軸の自動範囲を計算
            CMinMaxVal range = this.AxisRange;

            // Y軸
            double lower = m_autoRangeYAxis.m_dMin;
            double upper = m_autoRangeYAxis.m_dMax;
            // The Y extent starts from the wider of the min and max labels, as printed by
            // ToString.
            int lowerWidth = (int)grp.MeasureString(lower.ToString(), m_spec.NumAxis.Font).Width;
            int upperWidth = (int)grp.MeasureString(upper.ToString(), m_spec.NumAxis.Font).Width;

            m_yAxisExtent = (lowerWidth > upperWidth) ? lowerWidth : upperWidth;

            //「幅」の文字列の長さをExtentに加算
            if (m_spec.IsVisibleNumericAxis())
            {
                // When the numeric axis is visible, one more character width plus 15 is added.
                int NumberWidth = (int)grp.MeasureString("幅", m_spec.NumAxis.Font).Width;
                m_yAxisExtent += NumberWidth + 10 + 5;
            }
            // Capped like the X extent, so a very long label cannot take more than 500 of the
            // chart's width.
            if (m_yAxisExtent >= 500)
            {
                m_yAxisExtent = 500;
            }
            m_chart.CompositeChart.ChartLayers[0].AxisY.Extent = m_yAxisExtent;

            grp.Dispose();
        }

        /// <summary>
        /// UltraChartのViewプロパティのChartElementsプロパティのFillSceneGraphイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">画面描画パスセマンティクス値</param>
        public override void FillSceneGraph(object sender, FillSceneGraphEventArgs e) {
            // The base drawing always runs first. The bubble-specific pass follows only when no
            // draw is in progress and the chart has layers.
            base.FillSceneGraph(sender, e);

            if(this.DrawProcessing || m_chart == null || m_chart.CompositeChart.ChartLayers.Count == 0) {
                return;
            }

            int iniIndexX = m_spec.ForOwnChartTypes.ForBubbleChart.ForX;
            int iniIndexY = m_spec.ForOwnChartTypes.ForBubbleChart.ForY;

            // X and Y positions become numeric item ids, the same mapping the convert methods use,
            // before they are passed to FillSceneGraphScBb.
            int x = m_spec.NumSelection.GetSelectedNumId(iniIndexX);
            int y = m_spec.NumSelection.GetSelectedNumId(iniIndexY);
            this.FillSceneGraphScBb(sender, e, x, y);
        }
    }
}
