/*
 * Turns one list table into single-series pie, doughnut and 3D pie charts on Infragistics
 * UltraChart. CreateChartTable picks one of two converters by the row/column switch. Each
 * converter builds a two-column value table and a matching ranking table, with the item name first
 * and one Double column second. The converters also reset the running total and throw
 * CExceptionOfNoData when there are no records or no non-NaN value. Three subclasses set up the
 * chart type, labels, legend, data source and slice breaking; the doughnut adds a centre total and
 * an inner radius, and the 3D pie keeps rotation as offsets from fixed defaults.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.UltraChart;
using Infragistics.UltraChart.Shared;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core.Primitives;
using System.Data;

using Infragistics.UltraChart.Shared.Events;
using Infragistics.Win.UltraWinChart;

namespace DRAVAVEX.DorriNia
{
    #region VCChartCreatorSinglePieList
    /// <summary>
    /// Shared base for the pie-style creators: it owns table conversion, rank labels, tooltip
    /// set-up and the mapping from chart events back to source rows, while subclasses supply
    /// DrawChart and GetChartTextCollection.
    /// </summary>
    internal abstract class VCChartCreatorSinglePieList : VCChartCreatorStandardList
    {
        /// <summary>
        /// Running sum of the charted values, used by the doughnut's centre label; each converter
        /// resets it to zero before filling its table, and NaN values add zero.
        /// </summary>
        protected double m_totalForDoughnut;

        /// <summary>
        /// Left empty because a pie has no item axis to configure.
        /// </summary>
        protected override void ProcessItemAxis(UltraChart chart, AxisAppearance itemAxis)
        {
        }

        /// <summary>
        /// The switch chooses which pair of tables is filled: ConvertRCSOn fills the RC-switched
        /// pair and ConvertRCSOff fills the normal pair.
        /// </summary>
        protected override void CreateChartTable()
        {
            CChartSourceList src = (CChartSourceList)m_source;

            // Switched means the slices are the records for one selected numeric item; otherwise
            // the slices are the selected numeric items of one record.
            if (m_spec.RowColSwitched)
            {
                ConvertRCSOn();
            }
            else
            {
                ConvertRCSOff();
            }
        }

        /// <summary>
        /// Returns a freshly built CMinMaxVal instead of the range the converters compute, because
        /// a pie draws no value axis.
        /// </summary>
        protected override CMinMaxVal AxisRange
        {
            get { return new CMinMaxVal(); }
        }

        /// <summary>
        /// A pie has only one series, so the column is always -1 and the method always reports
        /// success.
        /// </summary>
        public override bool DetectRowColumnFromEventArg(ChartDataEventArgs e, out int row, out int column)
        {
            if (m_spec.RowColSwitched)
            {
                // In switched mode each slice is a record, so the chart's data row is the record
                // index.
                row = e.DataRow;
            }
            else
            {
                // In normal mode every slice belongs to the single selected record, so the row is
                // that selection whatever slice was hit.
                row = m_spec.ChartSwitchSelection;
            }
            column = (-1);
            return true;
        }

        /// <summary>
        /// Value and name labels are built by SCSpecElement from the list table and spec, into
        /// whatever collection the subclass returns.
        /// </summary>
        protected override void ProcessValueTextForNum()
        {
            SCSpecElement.ProcessValueTextForNum(GetChartTextCollection(), ((CChartSourceList)m_source).ListTable, m_spec);
        }

        protected override void ProcessValueTextForName()
        {
            SCSpecElement.ProcessValueTextForName(GetChartTextCollection(), ((CChartSourceList)m_source).ListTable, m_spec);
        }

        /// <summary>
        /// Adds one rank label per slice that has a ranking, placed at Row = slice index and Column
        /// = 1, the value column after the name column.
        /// </summary>
        protected override void ProcessValueTextForRanking()
        {
            ChartTextCollection chartTextCollection = GetChartTextCollection();
            CListTableContents tableContents = ((CChartSourceList)m_source).ListTable; 
            // Leader lines are turned off for rank labels, which are placed directly on the
            // slices.
            m_chart.PieChart.Labels.LeaderLinesVisible = false;

            // 行列入れ替えの対応
            int rowOrCol = m_spec.ChartSwitchSelection;
            // ラベルの縦位置
            StringAlignment valueTextVAlign = m_spec.GetValueTextPosition();

            if (m_spec.RowColSwitched)
            {
                List<CListTableRecord> records = tableContents.RecordDataList;
                // Maps the switch selection, an index among selected items, to the numeric item id
                // that indexes Rankings.
                int numId = m_spec.NumSelection.GetSelectedNumId(rowOrCol);
                // If ranking is off for the whole item, no rank label is added at all.
                if (tableContents.ListSpec.IsRankingEnabled(numId))
                {
                    for (int i = 0; i < records.Count; i++)
                    {
                        // Records without a ranking for this item get no label, but their slice
                        // still exists, which is why the label row is the record index i.
                        if (records[i].IsRankingEnabled(numId))
                        {
                            ChartTextAppearance chartTextAppearance = new ChartTextAppearance();
                            chartTextAppearance.Visible = true;
                            chartTextAppearance.VerticalAlign = valueTextVAlign;

                            chartTextAppearance.Row = i;
                            chartTextAppearance.Column = 1;
                             // Label text is the rank number with the rank suffix character
                             // appended, so rank 3 gives the number 3 followed by that character.
                             chartTextAppearance.ItemFormatString = records[i].Rankings[numId].ToString() + "位";
                            chartTextAppearance.ChartTextFont = m_spec.NumAxis.ValueFont;

                            chartTextCollection.Add(chartTextAppearance);
                        }
                    }
                }
            }
            else
            {
                List<CListTableRecord> records = tableContents.RecordDataList;
                List<CNumDataItem> numDataItems = tableContents.ListSpec.NumDataItems;
                // Counts chart rows separately from item ids, because only selected items become
                // slices.
                int currDataRow = 0;
                for (int iNumItem = 0; iNumItem < numDataItems.Count; iNumItem++)
                {
                    if (m_spec.NumSelection.Selected(iNumItem))
                    {
                        // Both the item-level and the record-level ranking flags must be on for a
                        // label to be added.
                        if (tableContents.ListSpec.IsRankingEnabled(iNumItem) && records[rowOrCol].IsRankingEnabled(iNumItem))
                        {
                            ChartTextAppearance chartTextAppearance = new ChartTextAppearance();
                            chartTextAppearance.Visible = true;
                            chartTextAppearance.VerticalAlign = valueTextVAlign;

                            // currDataRow is the slice position, not the item id: if items 0, 1
                            // and 3 are selected and only item 3 is ranked, its label goes on row
                            // 2.
                            chartTextAppearance.Row = currDataRow;
                            chartTextAppearance.Column = 1;
                            chartTextAppearance.ItemFormatString = records[rowOrCol].Rankings[iNumItem].ToString() + "位";
                            chartTextAppearance.ChartTextFont = m_spec.NumAxis.ValueFont;

                            chartTextCollection.Add(chartTextAppearance);
                        }
                        // Increments for every selected item, labelled or not, so later labels
                        // stay aligned with the table rows built by ConvertRCSOff.
                        ++currDataRow;
                    }
                }
            }
        }

        /// <summary>
        /// Tooltips use a custom renderer: a CCustomTooltipValue carrying the value, name and rank
        /// visibility flags is registered in m_labelHash, and the format string names it by key.
        /// </summary>
        protected override void ProcessTooltip(UltraChart chart)
        {
            // ツールチップ
            CCustomTooltipValue ctv = new CCustomTooltipValue(m_spec.NumAxis.VisibleTooltipValue
            , m_spec.NumAxis.VisibleTooltipName
            , m_spec.NumAxis.VisibleTooltipRank
            , 0 
            , this);
            // The key added here and the token in FormatString must match, or the tooltip will not
            // find its renderer.
            m_labelHash.Add("FOR_DUMMY", ctv);

            // Format str cannot create tooltip.
            chart.Tooltips.FormatString = "<FOR_DUMMY>";
            chart.Tooltips.Font = m_spec.NumAxis.TooltipFont;
        }

        // 行か列たどちらを値単位で区切る（値を横並びにしていずれかの軸を値にする）かによって分岐
        // rowContext         : 値軸の選択している行。
        // columnContext      : 項目軸の選択している列。
        // RowItemName　　　  : 値軸の行ヘッダ。
        // ColumnItemName     : 項目軸の列ヘッダ。
        public override string GetDataStringAt(int rowContext, int columnContext, string RowItemName, string ColumnItemName)
        {
            // columnContext is passed one lower, matching the name column that comes first in the
            // chart tables; the final true is passed unchanged to
            // SCSpecElement.GetDataStringOfPie.
            return SCSpecElement.GetDataStringOfPie(((CChartSourceList)m_source).ListTable, m_spec, rowContext, columnContext - 1, true);
        }

        /// <summary>
        /// Reads column 1 of the ranking table, the one Double column after the name column.
        /// </summary>
        public override string GetRankingStringAt(int rowContext, int columnContext, string RowItemName, string ColumnItemName)
        {
            // A zero ranking is shown as empty text. An unset cell, where ranking is not set for
            // the row, is shown the same way.
            object cell = RankingTableForUltraChart.Rows[rowContext][1];
            // The converters leave the ranking cell unset when ranking is disabled for that item,
            // so it reads back as DBNull.
            if (cell == DBNull.Value)
            {
                return "";
            }
            // The cast is valid because the ranking column is created with type System.Double.
            double dbl = (double)cell;
            // A zero rank means no rank, so a rank of 0 and a missing rank both give empty text.
            if (dbl == 0)
            {
                return "";
            }
            return dbl.ToString();
        }


        /// <summary>
        /// Non-switched conversion: one record, chosen by ChartSwitchSelection, becomes the slices,
        /// with one row per selected numeric item.
        /// </summary>
        protected void ConvertRCSOff()
        {
            CListTableContents tableContents = ((CChartSourceList)m_source).ListTable;
            List<CListTableRecord> records = tableContents.RecordDataList;
            int numRows = records.Count;

            List<CNumDataItem> numItems = tableContents.ListSpec.NumDataItems;
            int numCols = numItems.Count;

            // With no records there is nothing to index, so the converter stops here before any
            // table is built.
            if (numRows == 0)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }

            // The value table and the ranking table are built in step, with the same columns and
            // one row each per slice, so a row index means the same slice in both.
            m_table = new DataTable();
            DataTable df = m_table;
            m_rankingTable = new DataTable();
            DataTable df2 = m_rankingTable;


            // 最初の列は係数項目名
            DataColumn ca = new DataColumn();
            ca.DataType = Type.GetType("System.String");
            ca.Caption = "列";
            ca.ColumnName = "name";
            df.Columns.Add(ca);

            ca = new DataColumn();
            ca.DataType = Type.GetType("System.String");
            ca.Caption = "列";
            ca.ColumnName = "name";
            df2.Columns.Add(ca);

            // 行か列を揃えるか
            // rowOrCol == 行であれば列を項目名にする
            int rowOrCol = m_spec.ChartSwitchSelection;

            // The min/max over the selected items and the derived axis range are computed as for
            // other chart types, even though AxisRange above ignores them.
            List<int> orderList = m_spec.NumSelection.ExtractSelectedOrders(numItems);
            m_minMaxCurrent = tableContents.GetMinMaxValue(orderList);
            m_axisRange = VCChartCreator.CalcNumAxisMinMax(m_minMaxCurrent);

            // 選択行をデータ項目として切り出し
            ca = new DataColumn();
            ca.DataType = Type.GetType("System.Double");
            ca.Caption = Convert.ToString(rowOrCol);
            // The value column is named after the chosen record, so rows are later written into
            // the column for records[rowOrCol].DataUnit.Name.
            ca.ColumnName = records[rowOrCol].DataUnit.Name;
            df.Columns.Add(ca);

            ca = new DataColumn();
            ca.DataType = Type.GetType("System.Double");
            ca.Caption = Convert.ToString(rowOrCol);
            ca.ColumnName = records[rowOrCol].DataUnit.Name;
            df2.Columns.Add(ca);


            // Reset before the loop so a second conversion does not add to the last total.
            m_totalForDoughnut = 0;

            // 係数項目でループ
            DataRow dr, drRanking;
            bool isValueGathered = false;
            // Unselected items are skipped without a row, so table rows match the selected items
            // only, in item order.
            for (int i = 0; i < numCols; i++)
            {
                if (m_spec.NumSelection.Selected(i))
                {
                    // レコード作成
                    dr = df.NewRow();
                    dr["name"] = numItems[i].Name;
                    drRanking = df2.NewRow();
                    drRanking["name"] = numItems[i].Name;

                    // データレコードに値を切り出し

                    double value = records[rowOrCol].NumDataValues[i];
                    // NaN is charted as 0; any non-NaN value, including 0, counts as data.
                    if (double.IsNaN(value))
                    {
                        value = 0;
                    }
                    else
                    {
                        // 1件でもデータがあれば良しとする
                        isValueGathered = true;
                    }
                    // マイナスを認めない
                    // ドーナツチャートで値がマイナスだとその値のみの描画ができなくなる
                    dr[records[rowOrCol].DataUnit.Name] = (value >= 0) ? value : -(value);

                    // 中央ラベル用トータル値
                    m_totalForDoughnut += value;

                    // ランキング
                    if (tableContents.ListSpec.IsRankingEnabled(i))
                    {
                        // The rank is stored only when the item allows ranking; otherwise the cell
                        // stays DBNull, which GetRankingStringAt turns into empty text.
                        drRanking[records[rowOrCol].DataUnit.Name] = records[rowOrCol].Rankings[i];
                    }

                    // Rows are added only after every cell is set; both tables always get a row
                    // together.
                    df.Rows.Add(dr);
                    df2.Rows.Add(drRanking);
                }
            }

            // Example: selected values 5, NaN and -3 give slices 5, 0 and 3 and a total of 2, with
            // no exception; if every selected value is NaN, this throws even though rows were
            // built.
            if (!isValueGathered)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }

        /// <summary>
        /// Switched conversion: one selected numeric item becomes the series, and each record
        /// becomes a slice, with one row per record and no skipping.
        /// </summary>
        protected void ConvertRCSOn()
        {
            CListTableContents tableContents = ((CChartSourceList)m_source).ListTable;
            List<CListTableRecord> records = tableContents.RecordDataList;
            int numRows = records.Count;
            List<CNumDataItem> numItems = tableContents.ListSpec.NumDataItems;
            int numCols = numItems.Count;

            if (numRows == 0)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }

            m_tableRCSwitched = new DataTable();
            DataTable df = m_tableRCSwitched;
            m_rankingTableRCSwitched = new DataTable();
            DataTable df2 = m_rankingTableRCSwitched;

            DataColumn ca;
            ca = new DataColumn();
            ca.DataType = Type.GetType("System.String");
            ca.Caption = "列";
            ca.ColumnName = "name";
            df.Columns.Add(ca);

            ca = new DataColumn();
            ca.DataType = Type.GetType("System.String");
            ca.Caption = "列";
            ca.ColumnName = "name";
            df2.Columns.Add(ca);

            // ChartSwitchSelection here is a position among the selected items; GetSelectedNumId
            // turns it into the item id used for NumDataValues, Rankings and the column name.
            int numId = m_spec.NumSelection.GetSelectedNumId(m_spec.ChartSwitchSelection);

            List<int> orderList = m_spec.NumSelection.ExtractSelectedOrders(numItems);
            m_minMaxCurrent = tableContents.GetMinMaxValue(orderList);
            m_axisRange = VCChartCreator.CalcNumAxisMinMax(m_minMaxCurrent);

            ca = new DataColumn();
            ca.DataType = Type.GetType("System.Double");
            ca.Caption = Convert.ToString(numId);
            // The value column takes the numeric item's name, and each row is written under that
            // same name below.
            ca.ColumnName = numItems[numId].Name;
            df.Columns.Add(ca);

            ca = new DataColumn();
            ca.DataType = Type.GetType("System.Double");
            ca.Caption = Convert.ToString(numId);
            ca.ColumnName = numItems[numId].Name;
            df2.Columns.Add(ca);

            m_totalForDoughnut = 0;

            DataRow dr, drRanking;
            bool isValueGathered = false;
            // Every record gives a row even when its value is NaN, so row i in both tables is
            // record i, which DetectRowColumnFromEventArg relies on.
            for (int i = 0; i < numRows; i++)
            {
                dr = df.NewRow();
                dr["name"] = records[i].DataUnit.Name;
                drRanking = df2.NewRow();
                drRanking["name"] = records[i].DataUnit.Name;

                // As in ConvertRCSOff, NaN becomes 0 and only non-NaN values mark the data as
                // present.
                double value = records[i].NumDataValues[numId];
                if (double.IsNaN(value))
                {
                    value = 0;
                }
                else
                {
                    // 1件でもデータがあれば良しとする
                    isValueGathered = true;
                }
                // マイナスを認めない
                // ドーナツチャートで値がマイナスだとその値のみの描画ができなくなる
                dr[numItems[numId].Name] = (value >= 0) ? value : -(value);

                // 中央ラベル用トータル値
                m_totalForDoughnut += value;

                // A single item-level check covers every row, so either all ranking cells are
                // filled or all stay DBNull.
                if (tableContents.ListSpec.IsRankingEnabled(numId))
                {
                    drRanking[numItems[numId].Name] = records[i].Rankings[numId];
                }

                df.Rows.Add(dr);
                df2.Rows.Add(drRanking);
            }

            // Throws when all records are NaN for the chosen item, after both tables are already
            // built.
            if (!isValueGathered)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }
    }
    #endregion VCChartCreatorSinglePieList

    #region CChartCreatorSinglePie2DList
    /// <summary>
    /// Flat 2D pie: uses PieChart appearance on the standard UltraChart.
    /// </summary>
    internal class CChartCreatorSinglePie2DList : VCChartCreatorSinglePieList
    {
        public override EWhichUltraChart CategoryOfUltraChart
        {
            get { return EWhichUltraChart.WUC_STD; }
        }

        // 上のベースクラスから派生クラスで利用するラベルオブジェクトをセットで取得する。
        protected override ChartTextCollection GetChartTextCollection()
        {
            // Built-in leader-line labels are used only when values are placed outside (Far) and
            // the show type is value, name or rate; any other combination leaves them hidden, as
            // DrawChart set them.
            if (m_spec.NumAxis.ValuePosition == CSpecNumAxis.EValuePosition.Far)
            {
                if (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_VALUE
                     || m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_NAME
                     || m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_RATE)
                {
                    m_chart.PieChart.Labels.LeaderLinesVisible = true;
                    m_chart.PieChart.Labels.Visible = true;
                    m_chart.PieChart.Labels.Font = m_spec.NumAxis.ValueFont;
                    m_chart.PieChart.Labels.FormatString = SCSpecElement.GetPieCartItemString(m_spec);
                }
            }
            // The ChartText collection is returned in every case, so the base text steps can add
            // labels to it.
            return m_chart.PieChart.ChartText;
        }

        /// <summary>
        /// Order matters here: appearance, legend and axis settings come first, then the data
        /// source, then the spec's range is updated, and DataBind runs last.
        /// </summary>
        protected override void DrawChart(Infragistics.Win.UltraWinChart.UltraChart chart)
        {
            //------------------------------------------------------
            // チャートオブジェクトからデータの描画をさせる処理を作る。
            // DrawChartではそのためのチャートオブジェクトの生成と定義を行い、
            // m_chartにとっておく。

            Color reverseColor = CChartConst.GetReverseColor(m_spec.MainBackColor);

            // チャートタイプ
            SCSpecElement.SetChartType(chart, ChartType.PieChart);
            // 仕様書に準拠してチャート色を指定
            VCChartCreator.SetChartColor(chart, m_spec);

            // 円グラフ個別設定
            chart.PieChart.StartAngle = 270;                // チャートの描画開始角
            // Labels start hidden; GetChartTextCollection switches them back on only for the
            // outside-label modes.
            chart.PieChart.Labels.Visible = false;	        // そのまま表示するとダメは位置に表示される。あらかじめ消しておく
            chart.PieChart.Labels.LeaderLinesVisible = false;
            // A zero Others percentage keeps the chart from merging small slices into an Others
            // slice, so every table row stays its own slice.
            chart.PieChart.OthersCategoryPercent = 0;       // 係数項目数が3以上の時点でその他が作られるのを防ぐため

            // 積み上げ棒でも折れ線でもレベルグラフでも単一棒グラフでも
            // すべての設定は共通
            chart.ColorModel.ModelStyle = ColorModels.CustomLinear;

            chart.Axis.X.LineThickness = 1;
            chart.Axis.Y.LineThickness = 1;

            // 項目軸グリッド線
            chart.Axis.X.MajorGridLines.Thickness = m_spec.ItemAxis.Grid.LineAppearance.Thickness;   // グリッド線の太さ
            chart.Axis.X.MajorGridLines.DrawStyle = m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle;   // グリッド線の線種

            // 値軸グリッド線
            chart.Axis.Y.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;   // グリッド線の太さ
            chart.Axis.Y.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;   // グリッド線の線種

            // 目盛の文字を小さくして
            chart.Axis.Y.Labels.Font = m_spec.NumAxis.ScaleFont;

            // グラフの目盛文字： chart.Axis.X.LabelsΓÇªX軸の目盛文字の文字色・文字サイズなどを定義できます。
            // Y軸も同様の定義が行なえます。
            chart.Axis.X.Labels.FontColor = reverseColor;
            chart.Axis.Y.Labels.FontColor = reverseColor;

            // With AutoMinMaxRange the chart picks the Y range; otherwise the spec's fixed min and
            // max are applied.
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                chart.Axis.Y.RangeType = AxisRangeType.Automatic;
            }
            else
            {
                chart.Axis.Y.RangeType = AxisRangeType.Custom;

                chart.Axis.Y.RangeMin = m_spec.NumAxis.RangeMin;
                chart.Axis.Y.RangeMax = m_spec.NumAxis.RangeMax;
            }

            // Row-wise skin colouring gives each table row, that is each slice, its own colour.
            chart.ColorModel.Skin.ApplyRowWise = true;
            ProcessLegend(chart);

            //------------------------------------------------------
            // オブジェクトの作成

            // 軸の色
            PaintElement pe = new PaintElement(m_spec.ChartBackColor);

            // 背景の色
            chart.BackColor = m_spec.MainBackColor;

            // 軸の枠の色
            chart.Axis.PE = pe;
            chart.Axis.PE.StrokeWidth = 0;

            // データ
            chart.Data.DataSource = TableForUltraChart;

            // In auto mode the Y range read back from the chart is written into the spec, so it
            // later holds the range in use.
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                m_spec.NumAxis.RangeMin = chart.Axis.Y.RangeMin;
                m_spec.NumAxis.RangeMax = chart.Axis.Y.RangeMax;
            }

            // データバインド
            chart.DataBind();

            //------------------------------------------------------
        }

        /// <summary>
        /// itemId is passed straight to BreakSlice, so it is a slice index, the same as a row in
        /// the chart table.
        /// </summary>
        public override void SlicePie(int itemId, bool state)
        {
            m_chart.PieChart.BreakSlice(itemId, state);            
        }

        /// <summary>
        /// Puts every broken-out slice back in place.
        /// </summary>
        public override void ResetPieSlicing()
        {
            m_chart.PieChart.BreakSliceReset();
        }
    }
    #endregion CChartCreatorSinglePie2DList

    #region CChartCreatorSingleDoughnut2DList
    /// <summary>
    ///  ドーナツグラフの階層構造要素
    /// </summary>
    internal class CChartCreatorSingleDoughnut2DList : VCChartCreatorSinglePieList
    {
        /// <summary>
        /// Inner radius in pixels; 0 means not yet known, which is the only case where
        /// ChartDrawItem measures a drawn wedge and sets it.
        /// </summary>
        private int m_doughnutInnerRadius = 0;

        public override EWhichUltraChart CategoryOfUltraChart
        {
            get { return EWhichUltraChart.WUC_STD; }
        }

        // 上のベースクラスから派生クラスで利用するラベルオブジェクトをセットで取得する。
        protected override ChartTextCollection GetChartTextCollection()
        {
            // Same label rule as the 2D pie, applied to the DoughnutChart appearance.
            if (m_spec.NumAxis.ValuePosition == CSpecNumAxis.EValuePosition.Far)   // 外
            {
                if (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_VALUE
                     || m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_NAME
                     || m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_RATE)
                {
                    m_chart.DoughnutChart.Labels.LeaderLinesVisible = true;
                    m_chart.DoughnutChart.Labels.Visible = true;
                    m_chart.DoughnutChart.Labels.Font = m_spec.NumAxis.ValueFont;
                    m_chart.DoughnutChart.Labels.FormatString = SCSpecElement.GetPieCartItemString(m_spec);
                }
            }
            return m_chart.DoughnutChart.ChartText;
        }

        protected override void DrawChart(Infragistics.Win.UltraWinChart.UltraChart chart)
        {
            //------------------------------------------------------
            // チャートオブジェクトからデータの描画をさせる処理を作る。
            // DrawChartではそのためのチャートオブジェクトの生成と定義を行い、
            // m_chartにとっておく。
            m_doughnutInnerRadius = 0;

            // The reversed background colour is used for axis labels and the centre total so text
            // contrasts with the background.
            Color reverseColor = CChartConst.GetReverseColor(m_spec.MainBackColor);

            // チャートタイプ
            SCSpecElement.SetChartType(chart, ChartType.DoughnutChart);
            // 仕様書に準拠してチャート色を指定
            VCChartCreator.SetChartColor(chart, m_spec);

            // 円グラフ個別設定
            chart.DoughnutChart.StartAngle = 270;            // チャートの描画開始角
            chart.DoughnutChart.Labels.Visible = false;	        // そのまま表示するとダメは位置に表示される。あらかじめ消しておく
            chart.DoughnutChart.Labels.LeaderLinesVisible = false;
            // Zero keeps every row as its own ring segment, as for the pie.
            chart.DoughnutChart.OthersCategoryPercent = 0;   // 係数項目数が3以上の時点でその他が作られるのを防ぐため

            // 積み上げ棒でも折れ線でもレベルグラフでも単一棒グラフでも
            // すべての設定は共通
            chart.ColorModel.ModelStyle = ColorModels.CustomLinear;

            chart.Axis.X.LineThickness = 1;
            chart.Axis.Y.LineThickness = 1;

            // 項目軸グリッド線
            chart.Axis.X.MajorGridLines.Thickness = m_spec.ItemAxis.Grid.LineAppearance.Thickness;   // グリッド線の太さ
            chart.Axis.X.MajorGridLines.DrawStyle = m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle;   // グリッド線の線種

            // 値軸グリッド線
            chart.Axis.Y.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;   // グリッド線の太さ
            chart.Axis.Y.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;   // グリッド線の線種

            // Unlike the other two creators, the scale labels here use NumAxis.Font rather than
            // NumAxis.ScaleFont.
            chart.Axis.Y.Labels.Font = m_spec.NumAxis.Font;

            // グラフの目盛文字： chart.Axis.X.LabelsΓÇªX軸の目盛文字の文字色・文字サイズなどを定義できます。
            // Y軸も同様の定義が行なえます。
            chart.Axis.X.Labels.FontColor = reverseColor;
            chart.Axis.Y.Labels.FontColor = reverseColor;

            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                chart.Axis.Y.RangeType = AxisRangeType.Automatic;
            }
            else
            {
                chart.Axis.Y.RangeType = AxisRangeType.Custom;

                chart.Axis.Y.RangeMin = m_spec.NumAxis.RangeMin;
                chart.Axis.Y.RangeMax = m_spec.NumAxis.RangeMax;
            }

            chart.ColorModel.Skin.ApplyRowWise = true;
            ProcessLegend(chart);

            //------------------------------------------------------
            // オブジェクトの作成

            // 軸の色
            PaintElement pe = new PaintElement(m_spec.ChartBackColor);

            // 背景の色
            chart.BackColor = m_spec.MainBackColor;

            // 軸の枠の色
            chart.Axis.PE = pe;
            chart.Axis.PE.StrokeWidth = 0;

            // データ
            chart.Data.DataSource = TableForUltraChart;

            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                m_spec.NumAxis.RangeMin = chart.Axis.Y.RangeMin;
                m_spec.NumAxis.RangeMax = chart.Axis.Y.RangeMax;
            }

            // ドーナツグラフの中央に表示
            if (m_spec.ForOwnChartTypes.ForDoughnutChart.DisplayCenterInf)
            {
                // The centre is worked out from the chart size minus the legend strip and title,
                // and deltaX shifts it right when the legend sits on the left.
                int deltaX = 0; // 項目名を右に置くと描画領域が右にずれるのを修正する距離
                int titleHeight = m_chart.TitleTop.Extent;
                int width = m_chart.Width;
                int height = m_chart.Height - m_chart.TitleTop.Extent;

                // With no legend, the area is the full width and the height below the top title.
                if (m_spec.Legend.Visible)
                {
                    int legendSideDistance = 0; // 左に項目名置くと描画領域が右にずれるので微調整
                    int legendVerDistance = 0;
                    // The legend takes SizeRateInFloat of the width or height, rounded down by the
                    // int cast.
                    switch (m_spec.Legend.Location)
                    {
                        // Example: width 400 and rate 0.25 give a 100 px legend, width 300 and
                        // deltaX 100, so the centre X is 100 + 150 = 250.
                        case CSpecLegend.ELegendLocation.LC_LEFT:
                            legendSideDistance = (int)(m_chart.Width * m_spec.Legend.SizeRateInFloat);
                            width = m_chart.Width - legendSideDistance;
                            deltaX = legendSideDistance;
                            break;
                        case CSpecLegend.ELegendLocation.LC_RIGHT:
                            legendSideDistance = (int)(m_chart.Width * m_spec.Legend.SizeRateInFloat);
                            width = m_chart.Width - legendSideDistance;
                            break;
                        // Example: height 300, title 20 and rate 0.2 give a 60 px legend, height
                        // 220 and top offset 80, so the centre Y is 80 + 110 minus one character
                        // height.
                        case CSpecLegend.ELegendLocation.LC_TOP:
                            legendVerDistance = (int)(m_chart.Height * m_spec.Legend.SizeRateInFloat);
                            height = m_chart.Height - legendVerDistance - titleHeight;
                            titleHeight += legendVerDistance;
                            break;
                        // A bottom legend changes only the height; the top offset stays at the
                        // title height.
                        case CSpecLegend.ELegendLocation.LC_BOTTOM:
                            legendVerDistance = (int)(m_chart.Height * m_spec.Legend.SizeRateInFloat);
                            height = m_chart.Height - legendVerDistance;
                            break;
                    }
                }

                // The total is shown in a fixed 8 pt font, not one from the spec.
                Font totalFont = new Font("Meiryo UI", 8);
                CDraggableAnnotation totalAnnotation = new CDraggableAnnotation();

                // The Graphics is used only to measure one character and is disposed straight
                // after.
                Graphics gr = this.CreateGraphics();
                totalAnnotation.Draggable = CDraggableAnnotation.EDraggable.INDRAGGABLE;
                // The measured height of one character is used below to lift the text so it sits
                // about over the centre rather than below it.
                SizeF tmpOneCharSize = gr.MeasureString("高", totalFont);
                gr.Dispose();
                totalAnnotation.Text = m_totalForDoughnut.ToString();
                totalAnnotation.TextStyle.Font = totalFont;
                totalAnnotation.TextStyle.FontColor = reverseColor;

                // PlotCoordinates places the annotation by the pixel values computed above.
                totalAnnotation.Location.Type = LocationType.PlotCoordinates;
                totalAnnotation.FillColor = Color.Transparent;
                totalAnnotation.PE.FillOpacity = 0;
                totalAnnotation.Border.Thickness = 0;

                // Integer division, so odd widths round down: width 301 gives 150.
                totalAnnotation.Location.LocationX = (double)(deltaX + (width / 2));
                totalAnnotation.Location.LocationY = (double)(titleHeight + (height / 2) - tmpOneCharSize.Height);

                // The total text is m_totalForDoughnut as computed by the last conversion, added
                // as a non-draggable, transparent, borderless annotation.
                m_chart.Annotations.Add(totalAnnotation);
            }

            // 暫定値で内径の計算をする
            m_doughnutInnerRadius = SCSpecElement.GetInnerRadius(this.m_chart.Width, this.m_chart.Height, m_chart.TitleTop.Extent, m_spec);
            // The provisional radius is set before DataBind; ChartDrawItem replaces it only if
            // this value is 0.
            m_chart.DoughnutChart.InnerRadius = m_doughnutInnerRadius;


            // データバインド
            chart.DataBind();

            //------------------------------------------------------
        }

        // 描画サイズを確定させるために使用
        public override void ChartDrawItem(object sender, ChartDrawItemEventArgs e)
        {
            // The base handler always runs first; the checks below only decide whether the inner
            // radius is measured.
            base.ChartDrawItem(sender, e);

            // Skipped while drawing is in progress, and when no chart exists yet.
            if (this.DrawProcessing)
            {
                return;
            }

            if (null == m_chart)
            {
                return;
            }

            // Once the radius is non-zero it is kept, so measuring happens at most once per
            // DrawChart.
            if (m_doughnutInnerRadius != 0)
            {
                return;
            }

            DoughnutChartAppearance apr = m_chart.DoughnutChart;

            // Only wedge primitives have a radius to measure; other draw items are ignored until a
            // wedge arrives.
            if (!(e.Primitive is Wedge))
            {
                return;
            }
            Wedge wedge = (e.Primitive as Wedge);

            // The spec holds the inner radius as a percentage of the outer radius.
            int innerRadiusPercent = m_spec.ForOwnChartTypes.ForDoughnutChart.InnerRadius;

            // Example: a drawn wedge radius of 120 and 50 percent give an inner radius of 60.
            m_doughnutInnerRadius = Convert.ToInt32(wedge.Radius * innerRadiusPercent / 100);
            // Clamped to 1 so a tiny radius or 0 percent still leaves a non-zero value, which
            // stops measuring on later wedges.
            if (m_doughnutInnerRadius < 1)
            {
                m_doughnutInnerRadius = 1;
            }

            // The changed appearance is assigned back to the chart so the new radius takes effect.
            apr.InnerRadius = m_doughnutInnerRadius;
            m_chart.DoughnutChart = apr;
        }

        /// <summary>
        /// Same slice breaking as the pie, on the DoughnutChart appearance.
        /// </summary>
        public override void SlicePie(int itemId, bool state)
        {
            m_chart.DoughnutChart.BreakSlice(itemId, state);            
        }

        public override void ResetPieSlicing()
        {
            m_chart.DoughnutChart.BreakSliceReset();
        }
    }
    #endregion CChartCreatorSingleDoughnut2DList

    #region CChartCreatorPie3DList
    /// <summary>
    /// 3D pie on the 3D UltraChart; the spec stores rotation as offsets from the three default
    /// angles below.
    /// </summary>
    internal class CChartCreatorPie3DList : VCChartCreatorSinglePieList
    {
        /// <summary>
        /// Default view angles: the chart's actual rotation is these plus the spec's offsets, so
        /// offsets of 0, 0, 0 give 50, -90, 0.
        /// </summary>
        private const float ROTATION_DEF_ANGLE_X = 50;
        private const float ROTATION_DEF_ANGLE_Y = -90;
        private const float ROTATION_DEF_ANGLE_Z = 0;

        public override EWhichUltraChart CategoryOfUltraChart
        {
            get { return EWhichUltraChart.WUC_3D; }
        }

        /// <summary>
        /// Switches on the built-in labels for value, name and rate whatever the value position,
        /// and always returns null, so the base text steps have no collection here.
        /// </summary>
        protected override ChartTextCollection GetChartTextCollection()
        {
            if (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_VALUE
                 || m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_NAME
                 || m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_RATE)
            {
                m_chart.PieChart.Labels.LeaderLinesVisible = true;
                m_chart.PieChart.Labels.Visible = true;
                m_chart.PieChart.Labels.Font = m_spec.NumAxis.ValueFont;
                m_chart.PieChart.Labels.FormatString = SCSpecElement.GetPieCartItemString(m_spec);
            }
            // No ChartText collection is handed back for the 3D pie.
            return null;
        }

        /// <summary>
        /// Calling GetChartTextCollection is what turns on the built-in labels for value, name and
        /// rate modes.
        /// </summary>
        protected override void ProcessValueText()
        {
            ChartTextCollection chartTextCollection = GetChartTextCollection();
            if (null != chartTextCollection)
            {
                chartTextCollection.Clear();
            }
            else
            {
                return;
            }

            if (m_spec.NumAxis.ValuePosition == CSpecNumAxis.EValuePosition.Far)
            {
                if (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_VALUE
                    || m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_NAME
                    || m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_RATE)
                {
                    return;
                }
            }

            if (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_VALUE)
            {
                ProcessValueTextForNum();
            }
            else if (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_NAME)
            {
                ProcessValueTextForName();
            }
            else if (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_RANK)
            {
                ProcessValueTextForRanking();
            }
        }

        /// <summary>
        /// Converts the chart's current rotation back into spec offsets; for example, an X rotation
        /// of 80 stores 30.
        /// </summary>
        public override CSpecRotationAngle GetRotationAngleFromUltraChart()
        {
            CSpecRotationAngle ret = new CSpecRotationAngle(m_chart.Transform3D.XRotation - ROTATION_DEF_ANGLE_X, 
                                                            m_chart.Transform3D.YRotation - ROTATION_DEF_ANGLE_Y, 
                                                            m_chart.Transform3D.ZRotation - ROTATION_DEF_ANGLE_Z);
            // Adjust runs on the offsets before they are returned.
            ret.Adjust();
            return ret;
        }

        /// <summary>
        /// Writes the offsets both into the spec and to CImportHelper, so the two hold the same
        /// angles.
        /// </summary>
        public override void SaveRotationAngle()
        {
            // 回転角度
            CSpecRotationAngle spec = GetRotationAngleFromUltraChart();

            m_spec.ForOwnChartTypes.For3DPieChart.RotationAngle = spec;
            CImportHelper.Set3DPieChartRotationAngle(spec.X, spec.Y, spec.Z);
        }

        /// <summary>
        /// Fires when the user rotates the chart; the base handler runs first.
        /// </summary>
        public override void Chart3DRotated(object sender,
                                            ChartTransform3DEventArgs e)
        {
            base.Chart3DRotated(sender, e);
            // Rotations made while drawing are not saved, so DrawChart applying the spec's angles
            // does not write them back.
            if (DrawProcessing)
            {
                return;
            }

            // ビューに回転角度を反映
            SaveRotationAngle();
        }

        /// <summary>
        /// Same order as the 2D pie, plus rotation set from the spec and styling for the Z axis.
        /// </summary>
        protected override void DrawChart(Infragistics.Win.UltraWinChart.UltraChart chart)
        {
            //------------------------------------------------------
            // チャートオブジェクトからデータの描画をさせる処理を作る。
            // DrawChartではそのためのチャートオブジェクトの生成と定義を行い、
            // m_chartにとっておく。

            Color reverseColor = CChartConst.GetReverseColor(m_spec.MainBackColor);

            // チャートタイプ
            SCSpecElement.SetChartType(chart, ChartType.PieChart3D);
            // 仕様書に準拠してチャート色を指定
            VCChartCreator.SetChartColor(chart, m_spec);

            // 円グラフ個別設定
            chart.PieChart3D.StartAngle = 270;               // チャートの描画開始角
            chart.PieChart3D.Labels.Visible = false;	        // そのまま表示するとダメは位置に表示される。あらかじめ消しておく
            chart.PieChart3D.Labels.LeaderLinesVisible = false;
            chart.PieChart3D.OthersCategoryPercent = 0;      // 係数項目数が3以上の時点でその他が作られるのを防ぐため

            // チャート回転角度
            CSpecFor3DRotationOnlyChart spec = m_spec.ForOwnChartTypes.For3DPieChart;
            // Each rotation is the default plus the stored offset, the inverse of
            // GetRotationAngleFromUltraChart.
            chart.Transform3D.XRotation = ROTATION_DEF_ANGLE_X + spec.RotationAngle.X;
            chart.Transform3D.YRotation = ROTATION_DEF_ANGLE_Y + spec.RotationAngle.Y;
            chart.Transform3D.ZRotation = ROTATION_DEF_ANGLE_Z + spec.RotationAngle.Z;

            // 積み上げ棒でも折れ線でもレベルグラフでも単一棒グラフでも
            // すべての設定は共通
            chart.ColorModel.ModelStyle = ColorModels.CustomLinear;

            chart.Axis.X.LineThickness = 1;
            chart.Axis.Y.LineThickness = 1;
            // The 3D chart also has a Z axis, styled like X and Y.
            chart.Axis.Z.LineThickness = 1;

            // 項目軸グリッド線
            chart.Axis.X.MajorGridLines.Thickness = m_spec.ItemAxis.Grid.LineAppearance.Thickness;   // グリッド線の太さ
            chart.Axis.X.MajorGridLines.DrawStyle = m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle;   // グリッド線の線種

            // 値軸グリッド線
            chart.Axis.Y.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;   // グリッド線の太さ
            chart.Axis.Y.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;   // グリッド線の線種

            // 目盛の文字を小さくして
            chart.Axis.Y.Labels.Font = m_spec.NumAxis.ScaleFont;

            // グラフの目盛文字： chart.Axis.X.LabelsΓÇªX軸の目盛文字の文字色・文字サイズなどを定義できます。
            // Y軸も同様の定義が行なえます。
            chart.Axis.X.Labels.FontColor = reverseColor;
            chart.Axis.Y.Labels.FontColor = reverseColor;
            chart.Axis.Z.Labels.FontColor = reverseColor;

            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                chart.Axis.Y.RangeType = AxisRangeType.Automatic;
            }
            else
            {
                chart.Axis.Y.RangeType = AxisRangeType.Custom;

                chart.Axis.Y.RangeMin = m_spec.NumAxis.RangeMin;
                chart.Axis.Y.RangeMax = m_spec.NumAxis.RangeMax;
            }

            chart.ColorModel.Skin.ApplyRowWise = true;
            ProcessLegend(chart);

            //------------------------------------------------------
            // オブジェクトの作成

            // 軸の色
            PaintElement pe = new PaintElement(m_spec.ChartBackColor);

            // 背景の色
            chart.BackColor = m_spec.MainBackColor;

            // 軸の枠の色
            chart.Axis.PE = pe;
            chart.Axis.PE.StrokeWidth = 0;

            // データ
            chart.Data.DataSource = TableForUltraChart;

            // As in the 2D charts, an automatic Y range is copied back into the spec after the
            // data source is set and before DataBind.
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                m_spec.NumAxis.RangeMin = chart.Axis.Y.RangeMin;
                m_spec.NumAxis.RangeMax = chart.Axis.Y.RangeMax;
            }

            // データバインド
            chart.DataBind();

            //------------------------------------------------------
        }

        public override void SlicePie(int itemId, bool state)
        {
            m_chart.PieChart3D.BreakSlice(itemId, state);            
        }

        public override void ResetPieSlicing()
        {
            m_chart.PieChart3D.BreakSliceReset();
        }
    }
    #endregion CChartCreatorPie3DList
}
