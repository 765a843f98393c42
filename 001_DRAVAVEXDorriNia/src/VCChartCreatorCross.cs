/*
 * Turns the cross-tabulation held in m_source into the DataTables an Infragistics UltraChart
 * draws. It also runs the chart-side drill operations and places the axis titles.
 * IdentChartCategory sorts the current state by three tests: rows and columns switched or not, one
 * or several selected quantities, and quantities along rows or along columns. The legend-table
 * property and the ranking-label code both branch on that category. The ConvertType methods each
 * rebuild a value table and a matching ranking table in the field pair that RowColSwitched
 * selects, and throw CExceptionOfNoData when no cell holds a number. Drilling goes to the
 * CAccessorCross instance in the direction m_spec.DrillDownDir names, while the FillSceneGraph
 * handlers compute title positions from the grid bounds, chart size and legend placement and
 * render them as BoxAnnotations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Data;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Abstract chart creator for cross-table sources. Every method casts m_source to
    /// CChartSourceCross, so a source of any other type makes those casts throw
    /// InvalidCastException.
    /// </summary>
    internal
    abstract class VCChartCreatorCross : VCChartCreator
    {
        // 現在のクロス集計表の状態からチャートの分類を決定する
        public EChartCategoryFromSpec IdentChartCategory()
        {
            // The category comes from three tests in turn. RowColSwitched picks the RCSWON or
            // RCSWOFF half. A selected count of exactly 1 picks SINGLENUM, and any other count,
            // zero included, falls to MULTINUM. NumDirection ND_ROW picks ROWNUM, and every other
            // direction is taken as COLNUM. For example, switched rows and columns, three selected
            // quantities and quantities along columns give CFS_COLNUM_MULTINUM_RCSWON.
            CChartSourceCross source = (CChartSourceCross)m_source;
            if (m_spec.RowColSwitched) {
                // 行/列 入れ替えのあるとき
                if (m_spec.NumSelection.GetSelectedCount() == 1) {
                    // 単数数量
                    if (source.CrossTable.CrossSpec.NumDirection ==
                        CCrossTableSpec.ENumDirection.ND_ROW) {
                        // 行方向に数量のある場合
                        return EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON;
                    } else {
                        // 列方向に数量のある場合
                        return EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON;
                    }
                } else {
                    // 複数数量
                    if (source.CrossTable.CrossSpec.NumDirection ==
                        CCrossTableSpec.ENumDirection.ND_ROW) {
                        // 行方向に数量のある場合
                        return EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON;
                    } else {
                        // 列方向に数量のある場合
                        return EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON;
                    }
                }
            } else {
                // 行/列 入れ替えのないとき
                if (m_spec.NumSelection.GetSelectedCount() == 1) {
                    // 単数数量
                    if (source.CrossTable.CrossSpec.NumDirection ==
                        CCrossTableSpec.ENumDirection.ND_ROW) {
                        // →本来通りなので、行方向に数量のある場合
                        return EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF;
                    } else {
                        // →本来通りなので、列方向に数量のある場合
                        return EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF;
                    }
                } else {
                    // 複数数量
                    if (source.CrossTable.CrossSpec.NumDirection ==
                        CCrossTableSpec.ENumDirection.ND_ROW) {
                        // →本来通りなので、行方向に数量のある場合
                        return EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF;
                    } else {
                        // →本来通りなので、列方向に数量のある場合
                        return EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF;
                    }
                }
            }
        }

        // 凡例を作るためにダミーテーブルを選択・生成する関数
        protected override DataTable DummyTableForUltraChartLegend {
            // Each read rebuilds the dummy table for the current category and then returns the
            // field that builder filled. The RCS-on cases return m_dummyTableForLegendRCSwitched
            // and the others m_dummyTableForLegend, so each builder call and the field returned
            // after it must stay paired.
            get {
                switch (this.IdentChartCategory()) {
                    // With one quantity and no switch, the zero table has one data row per column
                    // unit and one numeric column per row unit, the same shape ConvertType1 gives.
                    case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                    case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                        // 単数数量、行・列入れ替えオフ
                        ConvertForLegendRCSOffSingleNum();
                        return m_dummyTableForLegend;
                    // With the switch on, the zero table is transposed: one data row per row unit
                    // and one numeric column per column unit.
                    case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                    case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                        // 単数数量、行・列入れ替えオン
                        ConvertForLegendRCSOnSingleNum();
                        return m_dummyTableForLegendRCSwitched;
                    // For several quantities along rows, the zero table has one data row per
                    // column unit and one column per selected quantity, in the order
                    // ExtractSelectedOrders leaves the quantity list.
                    case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                        // 複数数量（行方向）、行・列入れ替えオフ
                        ConvertForLegendRCSOffMultiNumRow();
                        return m_dummyTableForLegend;
                    // Switched form of the several-quantities-along-rows case: one data row per
                    // row unit and one column per selected quantity.
                    case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                        // 複数数量（行方向）、行・列入れ替えオン
                        ConvertForLegendRCSOnMultiNumRow();
                        return m_dummyTableForLegendRCSwitched;
                    case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                        // 複数数量（列方向）、行・列入れ替えオフ
                        ConvertForLegendRCSOffSingleNum();
                        return m_dummyTableForLegend;
                    case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                        // 複数数量（列方向）、行・列入れ替えオン
                        ConvertForLegendRCSOnSingleNum();
                        return m_dummyTableForLegendRCSwitched;
                    // Any category value not listed above falls back to the unswitched
                    // single-quantity layout.
                    default:
                        ConvertForLegendRCSOffSingleNum();
                        return m_dummyTableForLegend;

                }
            }
        }

        // （値として描画する）順位に表示形式を適用する関数
        protected override void ProcessValueTextForRanking()
        {
            // 順位の表記を順位軸／数値軸の属性に合わせる
            // （実際は順位用のセリーズを追加して対応）
            ChartTextCollection texts = GetChartTextCollection();
            // rankings holds one int[,] per quantity, indexed by quantity id. The lookups below
            // read each array as [cross-table row, cross-table column].
            CCrossTableContents contents = ((CChartSourceCross)m_source).CrossTable;
            List<int[,]> rankings = contents.Rankings;
            // Each label created below copies these two alignments. The vertical one starts from
            // the spec's value text position and the horizontal one is centered.
            StringAlignment vAlign = m_spec.GetValueTextPosition();
            StringAlignment hAlign = StringAlignment.Center;
            // For horizontal bars the two roles swap. The vertical alignment is centered and the
            // horizontal alignment takes GetReverseValueTextPosition, so the spec's position
            // setting acts along the bar's length.
            if (m_spec.ChartType == EChartType.CT_2D_BAR_HOR_COMPO ||
                m_spec.ChartType == EChartType.CT_2D_BAR_HOR_STACK) {
                // 横向き棒グラフは上下位置と左右位置を入れ替える
                vAlign = StringAlignment.Center;
                hAlign = m_spec.GetReverseValueTextPosition();
            }

            // チャート分類に応じて分岐
            EChartCategoryFromSpec category = this.IdentChartCategory();
            switch (category) {
                // 単数数量、行・列入れ替えオフ
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                    {
                        List<CDataUnit> units1 = contents.ColDataList;
                        List<CDataUnit> units2 = contents.RowDataList;
                        int num = m_spec.NumSelection.GetSelectedNumId(0);
                        // The one-argument check gates the whole quantity. The three-argument
                        // check below then skips single cells without a ranking, which get no
                        // label.
                        if (contents.IsRankingEnabled(num) == false) {
                            // 本来のデータに順位が無い場合は何もしない
                            return;
                        }
                        for (int i = 0; i < units1.Count; i++) {
                            for (int j = 0; j < units2.Count; j++) {
                                // The cell check takes the quantity id, then the cross-table row,
                                // then the column, the same order as the rankings index.
                                if (contents.IsRankingEnabled(num, j, i)) {
                                    ChartTextAppearance ta =
                                        new ChartTextAppearance();
                                    ta.Visible = true;
                                    ta.VerticalAlign = vAlign;
                                    ta.HorizontalAlign = hAlign;
                                    ta.Row = i;
                                    ta.Column = j;
                                    // The text is the rank number followed by the rank suffix. For
                                    // example, rank 3 gives "3位".
                                    ta.ItemFormatString = rankings[num][j, i].ToString() + "位";
                                    ta.ChartTextFont = m_spec.NumAxis.ValueFont;
                                    // The appearance joins the chart's text collection and is tied
                                    // to one data point through its Row and Column indices.
                                    texts.Add(ta);
                                }
                            }
                        }
                    }
                    break;
                // 単数数量、行・列入れ替えオン
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                // Switched single quantity: chart rows follow row units and chart columns follow
                // column units, as in the switched tables. Row, Column, the cell check and the
                // ranking index all use [i, j] without transposing.
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    {
                        List<CDataUnit> units1 = contents.RowDataList;
                        List<CDataUnit> units2 = contents.ColDataList;
                        int num = m_spec.NumSelection.GetSelectedNumId(0);
                        if (contents.IsRankingEnabled(num) == false) {
                            // 本来のデータに順位が無い場合は何もしない
                            return;
                        }
                        for (int i = 0; i < units1.Count; i++) {
                            for (int j = 0; j < units2.Count; j++) {
                                if (contents.IsRankingEnabled(num, i, j)) {
                                    ChartTextAppearance ta =
                                        new ChartTextAppearance();
                                    ta.Visible = true;
                                    ta.VerticalAlign = vAlign;
                                    ta.HorizontalAlign = hAlign;
                                    ta.Row = i;
                                    ta.Column = j;
                                    ta.ItemFormatString = rankings[num][i, j].ToString() + "位";
                                    ta.ChartTextFont = m_spec.NumAxis.ValueFont;
                                    texts.Add(ta);
                                }
                            }
                        }
                    }
                    break;
                // 複数数量（行方向）、行・列入れ替えオフ
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                    {
                        // Several quantities along rows, unswitched: chart rows are the column
                        // units and chart columns the selected quantities. Every label is read
                        // from the single cross-table row given by order.
                        List<CDataUnit> units = contents.ColDataList;
                        List<CNumDataItem> items = contents.NumDataItems;
                        int order = m_spec.ItemSelection;
                        // -1 is replaced by the row-unit count. For example, 4 row units give
                        // order 4, one past the last unit index 3.
                        if (order == -1) {
                            // （凡例が全件選択された場合）最終行に表示する
                            order = contents.RowDataList.Count;
                        }
                        for (int i = 0; i < units.Count + 1; i++) {
                            // seriesNo counts only selected quantities and restarts at 0 for each
                            // chart row, so it maps a quantity id to its chart column. For
                            // selected ids 0, 2 and 3, id 2 lands in Column 1 and id 3 in Column
                            // 2.
                            int seriesNo = 0;
                            for (int j = 0; j < items.Count; j++) {
                                if (m_spec.NumSelection.Selected(j)) {
                                    if (contents.IsRankingEnabled(j, order, i) ==
                                        false) {
                                        // The counter still advances when a cell has no ranking,
                                        // so the quantities after it keep their own columns.
                                        seriesNo++;
                                        continue;
                                    }
                                    ChartTextAppearance ta =
                                        new ChartTextAppearance();
                                    ta.Visible = true;
                                    ta.VerticalAlign = vAlign;
                                    ta.HorizontalAlign = hAlign;
                                    ta.Row = i;
                                    ta.Column = seriesNo;
                                    ta.ItemFormatString =
                                        rankings[j][order, i].ToString() + "位";
                                    ta.ChartTextFont = m_spec.NumAxis.ValueFont;
                                    texts.Add(ta);
                                    seriesNo++;
                                }
                            }
                        }
                    }
                    break;
                // 複数数量（行方向）、行・列入れ替えオン
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    {
                        // Switched form: chart rows are the row units and chart columns the
                        // selected quantities. Every label is read from the single cross-table
                        // column given by order, as rankings[j][i, order].
                        List<CDataUnit> units = contents.RowDataList;
                        List<CNumDataItem> items = contents.NumDataItems;
                        int order = m_spec.ItemSelection;
                        // -1 becomes the column-unit count, the index just after the last column
                        // unit.
                        if (order == -1) {
                            // （凡例が全件選択された場合）最終列に表示する
                            order = contents.ColDataList.Count;
                        }

                        for (int i = 0; i < units.Count; i++) {
                            int seriesNo = 0;
                            for (int j = 0; j < items.Count; j++) {
                                if (m_spec.NumSelection.Selected(j)) {
                                    if (contents.IsRankingEnabled(j, i, order) ==
                                        false) {
                                        seriesNo++;
                                        continue;
                                    }
                                    ChartTextAppearance ta =
                                        new ChartTextAppearance();
                                    ta.Visible = true;
                                    ta.VerticalAlign = vAlign;
                                    ta.HorizontalAlign = hAlign;
                                    ta.Row = i;
                                    ta.Column = seriesNo;
                                    ta.ItemFormatString =
                                        rankings[j][i, order].ToString() + "位";
                                    ta.ChartTextFont = m_spec.NumAxis.ValueFont;
                                    texts.Add(ta);
                                    seriesNo++;
                                }
                            }
                        }
                    }
                    break;
                // 複数数量（列方向）、行・列入れ替えオフ
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                    {
                        // Quantities along columns, unswitched: each selected quantity becomes a
                        // chart row and each row unit a chart column. This matches ConvertType8,
                        // and cells are read at cross-table column order.
                        List<CNumDataItem> items = contents.NumDataItems;
                        List<CDataUnit> units = contents.RowDataList;
                        int order = m_spec.ItemSelection;
                        if (order == -1) {
                            // （凡例が全件選択された場合）最終列に表示する
                            order = contents.ColDataList.Count;
                        }
                        // seriesNo sits outside the quantity loop and advances once per selected
                        // quantity after its row unit loop, whether or not any label was added.
                        // That keeps chart rows aligned with the selected quantities. For example,
                        // selected ids 1 and 4 map to Row 0 and Row 1.
                        int seriesNo = 0;
                        for (int i = 0; i < items.Count; i++) {
                            if (m_spec.NumSelection.Selected(i)) {
                                for (int j = 0; j < units.Count; j++) {
                                    if (contents.IsRankingEnabled(i, j, order) ==
                                        false) {
                                        continue;
                                    }
                                    ChartTextAppearance ta =
                                        new ChartTextAppearance();
                                    ta.Visible = true;
                                    ta.VerticalAlign = vAlign;
                                    ta.HorizontalAlign = hAlign;
                                    ta.Row = seriesNo;
                                    ta.Column = j;
                                    ta.ItemFormatString =
                                        rankings[i][j, order].ToString() + "位";
                                    ta.ChartTextFont = m_spec.NumAxis.ValueFont;
                                    texts.Add(ta);
                                }
                                seriesNo++;
                            }
                        }
                    }
                    break;
                // 複数数量（列方向）、行・列入れ替えオン
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    {
                        // Switched form: each selected quantity is still a chart row, the column
                        // units become chart columns, and labels are read at cross-table row order
                        // as rankings[i][order, j].
                        List<CNumDataItem> items = contents.NumDataItems;
                        List<CDataUnit> units = contents.ColDataList;
                        int order = m_spec.ItemSelection;
                        if (order == -1) {
                            // （凡例が全件選択された場合）最終行に表示する
                            order = contents.RowDataList.Count;
                        }
                        int seriesNo = 0;
                        for (int i = 0; i < items.Count; i++) {
                            if (m_spec.NumSelection.Selected(i)) {
                                for (int j = 0; j < units.Count; j++) {
                                    if (contents.IsRankingEnabled(i, order, j) ==
                                        false) {
                                        continue;
                                    }
                                    ChartTextAppearance ta =
                                        new ChartTextAppearance();
                                    ta.Visible = true;
                                    ta.VerticalAlign = vAlign;
                                    ta.HorizontalAlign = hAlign;
                                    ta.Row = seriesNo;
                                    ta.Column = j;
                                    ta.ItemFormatString =
                                        rankings[i][order, j].ToString() + "位";
                                    ta.ChartTextFont = m_spec.NumAxis.ValueFont;
                                    texts.Add(ta);
                                }
                                seriesNo++;
                            }
                        }
                    }
                    break;
            }
        }

        #region IChartCreator のメソッドの実装
        // クロス集計表に対する見たままドリルダウン
        public override bool DrillDown(ChartDataEventArgs e)
        {
            bool ret = false;
            // DetectRowColumnFromEventArg derives row and col from the event arguments. When it
            // returns false nothing is drilled and the result is false.
            if (!DetectRowColumnFromEventArg(e, out int row, out int col)) {
                return ret;
            }
            // The accessor holds the hierarchy depth and current layer for each direction, so the
            // tests below read the state the drill calls then change.
            CAccessorCross acc = CAccessorCross.GetInstance();
            switch (m_spec.DrillDownDir) {
                case EDrillDownDir.DD_ROW:
                    // 行方向に掘る
                    if ((acc.HierarchyDepthRow - (acc.CurrentLayerRow + 1)) > 0) {
                        acc.DrillDownRow(row);
                        ret = true;
                    }
                    break;
                case EDrillDownDir.DD_COL:
                    // 列方向に掘る
                    if ((acc.HierarchyDepthCol - (acc.CurrentLayerCol + 1)) > 0) {
                        acc.DrillDownCol(col);
                        ret = true;
                    }
                    break;
                // The combined direction drills whichever directions still have a deeper layer. It
                // calls DrillDownBoth when both can, otherwise only the one that can, and returns
                // false when neither can. Any direction value not listed above also takes this
                // path.
                case EDrillDownDir.DD_ROWCOL:
                default:
                    // 行列方向に掘る（できる方向のみ）
                    bool bRow = false;
                    bool bCol = false;
                    if ((acc.HierarchyDepthRow - (acc.CurrentLayerRow + 1)) > 0) {
                        bRow = true;
                    }
                    if ((acc.HierarchyDepthCol - (acc.CurrentLayerCol + 1)) > 0) {
                        bCol = true;
                    }
                    // & on two bools evaluates both operands and gives the same truth value as &&.
                    // Both flags are already computed, so the result is the same.
                    if (bRow & bCol) {
                        acc.DrillDownBoth(row, col);
                        ret = true;
                    } else if (bRow) {
                        acc.DrillDownRow(row);
                        ret = true;
                    } else if (bCol) {
                        acc.DrillDownCol(col);
                        ret = true;
                    }
                    break;
            }
            // True only when one of the accessor drill calls above was made.
            return ret;
        }
        // クロス集計表からのドリルダウン
        public override void DrillDown(int row, int col)
        {
            // This overload passes row and col straight to the accessor without the depth test
            // used by the event overload, and returns nothing, so the caller learns nothing about
            // whether a layer changed.
            switch (m_spec.DrillDownDir) {
                case EDrillDownDir.DD_ROW:
                    // 行方向に掘る
                    CAccessorCross.GetInstance().DrillDownRow(row);
                    break;
                case EDrillDownDir.DD_COL:
                    // 列方向に掘る
                    CAccessorCross.GetInstance().DrillDownCol(col);
                    break;
                case EDrillDownDir.DD_ROWCOL:
                default:
                    // 行列方向に掘る
                    CAccessorCross.GetInstance().DrillDownBoth(row, col);
                    break;
            }
        }
        // クロス集計表からのドリルアップ
        public override void DrillUp()
        {
            // Each direction drills up on the side that DrillDown drills down (DD_ROW: the rows).
            switch (m_spec.DrillDownDir) {
                case EDrillDownDir.DD_ROW:
                    // 行方向に掘る
                    CAccessorCross.GetInstance().DrillUpRow();
                    break;
                case EDrillDownDir.DD_COL:
                    // 列方向に掘る
                    CAccessorCross.GetInstance().DrillUpCol();
                    break;
                case EDrillDownDir.DD_ROWCOL:
                // An unknown direction falls back to drilling up in both directions, matching the
                // default branch of DrillDown.
                default:
                    // 行列方向に掘る
                    CAccessorCross.GetInstance().DrillUpBoth();
                    break;
            }
        }

        // 基礎集計で使用
        // クロス集計表から単数数量のデータを取り出す
        protected void ConvertType1(bool positiveRecl)
        {
            // Builds one data row per column unit and one double column per row unit from the
            // first selected quantity, transposing the cross table. positiveRecl turns negative
            // values positive. For a cross table with 2 row units and 3 column units, the result
            // has 3 data rows and the columns name plus the two row-unit names.
            CCrossTableContents contents =
                ((CChartSourceCross)m_source).CrossTable;
            int rows = contents.RowDataList.Count;
            int cols = contents.ColDataList.Count;
            List<CDataUnit> rowUnits = contents.RowDataList;
            List<CDataUnit> colUnits = contents.ColDataList;

            DataTable table;
            DataTable ranking;
            // RowColSwitched decides which pair of fields is replaced: the RCSwitched value and
            // ranking tables, or the plain pair. The other pair keeps whatever it held before.
            if (m_spec.RowColSwitched) {
                m_tableRCSwitched = new DataTable();
                table = m_tableRCSwitched;
                m_rankingTableRCSwitched = new DataTable();
                ranking = m_rankingTableRCSwitched;
            } else {
                m_table = new DataTable();
                table = m_table;
                m_rankingTable = new DataTable();
                ranking = m_rankingTable;
            }
            // Both tables start with a string column named name that labels each data row.
            // DataTable rejects a second column with an existing name, so the row-unit names used
            // as column names must differ from each other and from name.
            DataColumn nameColumn = new DataColumn();
            nameColumn.DataType = Type.GetType("System.String");
            nameColumn.Caption = "列";
            nameColumn.ColumnName = "name";
            table.Columns.Add(nameColumn);
            // The ranking table gets its own DataColumn objects because a DataColumn that already
            // belongs to one table cannot be added to another.
            nameColumn = new DataColumn();
            nameColumn.DataType = Type.GetType("System.String");
            nameColumn.Caption = "列";
            nameColumn.ColumnName = "name";
            ranking.Columns.Add(nameColumn);
            for (int i = 0; i < rows; i++) {
                // ダミー列を追加
                DataColumn dcc = new DataColumn();
                dcc.DataType = Type.GetType("System.Double");
                // Caption stores the row-unit position as text, and ColumnName stores the unit
                // name that addresses the cells below.
                dcc.Caption = Convert.ToString(i);
                dcc.ColumnName = rowUnits[i].Name;
                table.Columns.Add(dcc);
                dcc = new DataColumn();
                dcc.DataType = Type.GetType("System.Double");
                dcc.Caption = Convert.ToString(i);
                dcc.ColumnName = rowUnits[i].Name;
                ranking.Columns.Add(dcc);
            }
            // Only the first selected quantity id is used. Its inner value grid and its ranking
            // grid are fetched once before the fill loops.
            int numId = m_spec.NumSelection.GetSelectedNumId(0);
            m_axisRange = this.AxisRange;
            double[,] values = contents.GetInnerValues(numId);
            int[,] rankingValues = contents.Rankings[numId];

            // 行数が足りない場合は全部が0だったので、
            // 空データをドリルダウンに表示できなくする
            bool IsAllZero = false;

            // Each cross-table column j becomes one data row whose cells come from values[i, j]
            // down the rows. IsAllZero becomes true once any cell receives a number, and stays
            // false only when every cell was NaN.
            for (int j = 0; j < cols; j++) {
                DataRow row = table.NewRow();
                row["name"] = colUnits[j].Name;
                DataRow drank = ranking.NewRow();
                drank["name"] = colUnits[j].Name;
                for (int i = 0; i < rows; i++) {
                    double temp = values[i, j];
                    // NaN is stored as DBNull, so the chart receives an empty point for that cell
                    // instead of a number.
                    if (double.IsNaN(temp)) {
                        // set null value
                        row[rowUnits[i].Name] = DBNull.Value;
                    } else {
                        // With positiveRecl a negative value is stored as its magnitude. For
                        // example, -12.5 becomes 12.5, while zero and positive values pass
                        // unchanged.
                        if (positiveRecl && temp < 0.0) {
                            temp = -temp;
                        }
                        row[rowUnits[i].Name] = temp;
                        IsAllZero = true;
                    }
                    // Ranking cells are written only when the quantity has rankings. Otherwise the
                    // ranking row keeps its name and the DataColumn default, DBNull, in each
                    // numeric column.
                    if (contents.IsRankingEnabled(numId)) {
                        drank[rowUnits[i].Name] =
                            rankingValues[i, j];
                    }
                }
                table.Rows.Add(row);
                ranking.Rows.Add(drank);
            }
            // A false flag here means no cell held a number, and CExceptionOfNoData is thrown
            // after both tables have already been stored in their fields.
            if (!IsAllZero) {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }
        // クロス集計表から単数数量のデータを取り出す
        protected void ConvertType2(bool positiveRecl)
        {
            // Like ConvertType1 but not transposed: one data row per row unit and one double
            // column per column unit, filled from values[i, j] in cross-table order. For 2 row
            // units and 3 column units, the result has 2 data rows and 3 numeric columns besides
            // name.
            CCrossTableContents contents =
                ((CChartSourceCross)m_source).CrossTable;
            int rows = contents.RowDataList.Count;
            int cols = contents.ColDataList.Count;
            List<CDataUnit> rowUnits = contents.RowDataList;
            List<CDataUnit> colUnits = contents.ColDataList;

            DataTable table;
            DataTable ranking;
            if (m_spec.RowColSwitched) {
                m_tableRCSwitched = new DataTable();
                table = m_tableRCSwitched;
                m_rankingTableRCSwitched = new DataTable();
                ranking = m_rankingTableRCSwitched;
            } else {
                m_table = new DataTable();
                table = m_table;
                m_rankingTable = new DataTable();
                ranking = m_rankingTable;
            }
            DataColumn nameColumn = new DataColumn();
            nameColumn.DataType = Type.GetType("System.String");
            nameColumn.Caption = "列";
            nameColumn.ColumnName = "name";
            table.Columns.Add(nameColumn);
            nameColumn = new DataColumn();
            nameColumn.DataType = Type.GetType("System.String");
            nameColumn.Caption = "列";
            nameColumn.ColumnName = "name";
            ranking.Columns.Add(nameColumn);
            for (int i = 0; i < cols; i++) {
                // ダミー列を追加
                DataColumn dcc = new DataColumn();
                dcc.DataType = Type.GetType("System.Double");
                dcc.Caption = Convert.ToString(i);
                dcc.ColumnName = colUnits[i].Name;
                table.Columns.Add(dcc);
                dcc = new DataColumn();
                dcc.DataType = Type.GetType("System.Double");
                dcc.Caption = Convert.ToString(i);
                dcc.ColumnName = colUnits[i].Name;
                ranking.Columns.Add(dcc);
            }
            int numId = m_spec.NumSelection.GetSelectedNumId(0);
            m_axisRange = this.AxisRange;
            double[,] values = contents.GetInnerValues(numId);
            int[,] rankingValues = contents.Rankings[numId];

            // 行数が足りない場合は全部が0だったので、
            // 空データをドリルダウンに表示できなくする
            bool IsAllZero = false;

            // Each cross-table row i becomes a data row. The cells walk its columns, with NaN
            // stored as DBNull and negatives flipped when positiveRecl is set.
            for (int i = 0; i < rows; i++) {
                DataRow row = table.NewRow();
                row["name"] = rowUnits[i].Name;
                DataRow drank = ranking.NewRow();
                drank["name"] = rowUnits[i].Name;
                for (int j = 0; j < cols; j++) {
                    double temp = values[i, j];
                    if (double.IsNaN(temp)) {
                        // set null value
                        row[colUnits[j].Name] = DBNull.Value;
                    } else {
                        if (positiveRecl && temp < 0.0) {
                            temp = -temp;
                        }
                        row[colUnits[j].Name] = temp;
                        IsAllZero = true;
                    }
                    if (contents.IsRankingEnabled(numId)) {
                        drank[colUnits[j].Name] =
                            rankingValues[i, j];
                    }
                }
                table.Rows.Add(row);
                ranking.Rows.Add(drank);
            }
            if (!IsAllZero) {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }

        // クロス集計表から単数数量のデータを取り出す
        // 行・列入れ替えがあるバージョン
        protected void ConvertType5()
        {
            // Untransposed single-quantity table whose label column is legend and whose numeric
            // columns are named by position. The method takes no positiveRecl flag, so negative
            // values are kept as they are.
            CCrossTableContents contents =
                ((CChartSourceCross)m_source).CrossTable;
            int rows = contents.RowDataList.Count;
            int cols = contents.ColDataList.Count;

            DataTable table;
            DataTable ranking;
            if (m_spec.RowColSwitched) {
                m_tableRCSwitched = new DataTable();
                table = m_tableRCSwitched;
                m_rankingTableRCSwitched = new DataTable();
                ranking = m_rankingTableRCSwitched;
            } else {
                m_table = new DataTable();
                table = m_table;
                m_rankingTable = new DataTable();
                ranking = m_rankingTable;
            }
            // Numeric columns are named "0", "1" and so on instead of unit names, so duplicate
            // unit names cannot collide as column names.
            table.Columns.Add("legend", Type.GetType("System.String"));
            ranking.Columns.Add("legend", Type.GetType("System.String"));
            for (int i = 0; i < cols; i++) {
                // Column j of the cross table is stored under j.ToString(). The cell writes below
                // address it with the same string.
                table.Columns.Add(i.ToString(), Type.GetType("System.Double"));
                ranking.Columns.Add(i.ToString(), Type.GetType("System.Double"));
            }
            int numId = m_spec.NumSelection.GetSelectedNumId(0);
            m_axisRange = this.AxisRange;
            double[,] values = contents.GetInnerValues(numId);
            int[,] rankingValues = contents.Rankings[numId];

            // 行数が足りない場合は全部が0だったので、
            // 空データをドリルダウンに表示できなくする
            bool IsAllZero = false;

            for (int i = 0; i < rows; i++) {
                DataRow row = table.NewRow();
                row["legend"] = contents.RowDataList[i].Name;
                DataRow drank = ranking.NewRow();
                drank["legend"] = contents.RowDataList[i].Name;
                for (int j = 0; j < cols; j++) {
                    double temp = values[i, j];
                    if (double.IsNaN(temp)) {
                        // set null value
                        row[j.ToString()] = DBNull.Value;
                    } else {
                        row[j.ToString()] = temp;
                        IsAllZero = true;
                    }
                    if (contents.IsRankingEnabled(numId)) {
                        drank[j.ToString()] =
                            rankingValues[i, j];
                    }
                }
                table.Rows.Add(row);
                ranking.Rows.Add(drank);
            }
            if (!IsAllZero) {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }
        // クロス集計表から単数数量のデータを取り出す
        // 行・列入れ替えがあるバージョン
        protected void ConvertType6()
        {
            // Transposed counterpart of ConvertType5: one data row per column unit, labelled with
            // that unit's name, and one positional column per row unit. Negative values are kept
            // as they are.
            CCrossTableContents contents =
                ((CChartSourceCross)m_source).CrossTable;
            int rows = contents.RowDataList.Count;
            int cols = contents.ColDataList.Count;

            DataTable table;
            DataTable ranking;
            if (m_spec.RowColSwitched) {
                m_tableRCSwitched = new DataTable();
                table = m_tableRCSwitched;
                m_rankingTableRCSwitched = new DataTable();
                ranking = m_rankingTableRCSwitched;
            } else {
                m_table = new DataTable();
                table = m_table;
                m_rankingTable = new DataTable();
                ranking = m_rankingTable;
            }
            table.Columns.Add("legend", Type.GetType("System.String"));
            ranking.Columns.Add("legend", Type.GetType("System.String"));
            for (int i = 0; i < rows; i++) {
                table.Columns.Add(i.ToString(), Type.GetType("System.Double"));
                ranking.Columns.Add(i.ToString(), Type.GetType("System.Double"));
            }
            int numId = m_spec.NumSelection.GetSelectedNumId(0);
            m_axisRange = this.AxisRange;
            double[,] values = contents.GetInnerValues(numId);
            int[,] rankingValues = contents.Rankings[numId];

            // 行数が足りない場合は全部が0だったので、
            // 空データをドリルダウンに表示できなくする
            bool IsAllZero = false;

            // The row for column unit j reads values[i, j] for each row unit i and writes it under
            // column i.ToString().
            for (int j = 0; j < cols; j++) {
                DataRow row = table.NewRow();
                row["legend"] = contents.ColDataList[j].Name;
                DataRow drank = ranking.NewRow();
                drank["legend"] = contents.ColDataList[j].Name;
                for (int i = 0; i < rows; i++) {
                    double temp = values[i, j];
                    if (double.IsNaN(temp)) {
                        // set null value
                        row[i.ToString()] = DBNull.Value;
                    } else {
                        row[i.ToString()] = temp;
                        IsAllZero = true;
                    }
                    if (contents.IsRankingEnabled(numId)) {
                        drank[i.ToString()] =
                            rankingValues[i, j];
                    }
                }
                table.Rows.Add(row);
                ranking.Rows.Add(drank);
            }
            if (!IsAllZero) {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }
        // クロス集計表から複数数量（行方向）データを取り出す
        protected void ConvertType7(bool positiveRecl)
        {
            // Several quantities along rows, unswitched: one data row per column unit and one
            // double column per selected quantity, every cell taken from the single cross-table
            // row order. For selected ids 0 and 2 and order 1, the row for column j holds
            // values[0][1, j] and values[2][1, j].
            CCrossTableContents contents =
                ((CChartSourceCross)m_source).CrossTable;
            int rows = contents.RowDataList.Count;
            int cols = contents.ColDataList.Count;
            List<CDataUnit> colUnits = contents.ColDataList;
            List<CNumDataItem> nums = contents.NumDataItems;
            int nums_count = nums.Count;

            DataTable table;
            DataTable ranking;
            if (m_spec.RowColSwitched) {
                m_tableRCSwitched = new DataTable();
                table = m_tableRCSwitched;
                m_rankingTableRCSwitched = new DataTable();
                ranking = m_rankingTableRCSwitched;
            } else {
                m_table = new DataTable();
                table = m_table;
                m_rankingTable = new DataTable();
                ranking = m_rankingTable;
            }
            DataColumn nameColumn = new DataColumn();
            nameColumn.DataType = Type.GetType("System.String");
            nameColumn.Caption = "列";
            nameColumn.ColumnName = "name";
            table.Columns.Add(nameColumn);
            nameColumn = new DataColumn();
            nameColumn.DataType = Type.GetType("System.String");
            nameColumn.Caption = "列";
            nameColumn.ColumnName = "name";
            ranking.Columns.Add(nameColumn);

            List<double[,]> values = new List<double[,]>();
            List<int[,]> rankingValues = new List<int[,]>();

            // 数量を昇順に並び替え
            m_spec.NumSelection.ExtractSelectedOrders(nums);

            // 「表示する数量の種類」で選択された列（行）
            long order = m_spec.ItemSelection;
            // （凡例が「全て」選択されたとき、-1が入る）
            if (order == -1) {
                // 最終行・列の値を表示する
                order = rows;
            }
            m_axisRange = AxisRange;

            // values and rankingValues get an entry for every quantity, selected or not, so they
            // stay indexed by quantity id. Columns are added only for selected ids and are named
            // after the quantity. When ItemSelection is -1, order was set to the row count, e.g. 3
            // row units give order 3.
            for (int i = 0; i < nums_count; i++) {
                values.Add(contents.GetInnerValues(i));
                rankingValues.Add(contents.Rankings[i]);
                if (m_spec.NumSelection.Selected(i)) {
                    // ダミー列を追加
                    nameColumn = new DataColumn();
                    nameColumn.DataType = Type.GetType("System.Double");
                    nameColumn.Caption = Convert.ToString(i);
                    nameColumn.ColumnName = nums[i].Name;
                    table.Columns.Add(nameColumn);
                    nameColumn = new DataColumn();
                    nameColumn.DataType = Type.GetType("System.Double");
                    nameColumn.Caption = Convert.ToString(i);
                    nameColumn.ColumnName = nums[i].Name;
                    ranking.Columns.Add(nameColumn);
                }
            }

            // 行数が足りない場合は全部が0だったので、
            // 空データをドリルダウンに表示できなくする
            bool IsAllZero = false;

            for (int j = 0; j < cols; j++) {
                DataRow row = table.NewRow();
                row["name"] = colUnits[j].Name;
                DataRow drank = ranking.NewRow();
                drank["name"] = colUnits[j].Name;
                // Unselected quantities are skipped here just as in the column setup, so the cells
                // written match the columns that exist.
                for (int k = 0; k < nums_count; k++) {
                    if (m_spec.NumSelection.Selected(k)) {
                        double temp = values[k][order, j];
                        if (double.IsNaN(temp)) {
                            // set null value
                            row[nums[k].Name] = DBNull.Value;
                        } else {
                            if (positiveRecl && temp < 0.0) {
                                temp = -temp;
                            }
                            row[nums[k].Name] = temp;
                            IsAllZero = true;
                        }
                        // The ranking check is per quantity, so a quantity without rankings leaves
                        // DBNull in its ranking column while the others are filled.
                        if (contents.IsRankingEnabled(k)) {
                            drank[nums[k].Name] =
                                rankingValues[k][order, j];
                        }
                    }
                }
                table.Rows.Add(row);
                ranking.Rows.Add(drank);
            }
            if (!IsAllZero) {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }

        // 行・列入れ替えを導入したバージョン
        // クロス集計表から複数数量（行方向）データを取り出す
        protected void ConvertType71(bool positiveRecl)
        {
            // Switched counterpart of ConvertType7: one data row per selected quantity, labelled
            // with its name, and one double column per row unit. Every cell is read at cross-table
            // column order as values[i][j, order], and an ItemSelection of -1 becomes the column
            // count.
            CCrossTableContents contents =
                ((CChartSourceCross)m_source).CrossTable;
            int rows = contents.RowDataList.Count;
            int cols = contents.ColDataList.Count;
            List<CDataUnit> rowUnits = contents.RowDataList;
            List<CNumDataItem> nums = contents.NumDataItems;
            int nums_count = nums.Count;

            DataTable table;
            DataTable ranking;
            if (m_spec.RowColSwitched) {
                m_tableRCSwitched = new DataTable();
                table = m_tableRCSwitched;
                m_rankingTableRCSwitched = new DataTable();
                ranking = m_rankingTableRCSwitched;
            } else {
                m_table = new DataTable();
                table = m_table;
                m_rankingTable = new DataTable();
                ranking = m_rankingTable;
            }
            DataColumn nameColumn = new DataColumn();
            nameColumn.DataType = Type.GetType("System.String");
            nameColumn.Caption = "列";
            nameColumn.ColumnName = "name";
            table.Columns.Add(nameColumn);
            nameColumn = new DataColumn();
            nameColumn.DataType = Type.GetType("System.String");
            nameColumn.Caption = "列";
            nameColumn.ColumnName = "name";
            ranking.Columns.Add(nameColumn);

            List<double[,]> values = new List<double[,]>();
            List<int[,]> rankingValues = new List<int[,]>();

            // 数量を昇順に並び替え
            m_spec.NumSelection.ExtractSelectedOrders(nums);

            // 「表示する数量の種類」で選択された列（行）
            long order = m_spec.ItemSelection;
            // （凡例が「全て」選択されたとき、-1が入る）
            if (order == -1) {
                // 最終行・列の値を表示する
                order = cols;
            }
            m_axisRange = AxisRange;

            for (int i = 0; i < nums_count; i++) {
                values.Add(contents.GetInnerValues(i));
                int[,] rankingNum = contents.Rankings[i];
                rankingValues.Add(rankingNum);
            }
            // Row-unit columns are added for every row unit. Quantity selection filters only the
            // data rows below.
            for (int j = 0; j < rows; j++) {
                // ダミー列を追加
                nameColumn = new DataColumn();
                nameColumn.DataType = Type.GetType("System.Double");
                nameColumn.Caption = Convert.ToString(j);
                nameColumn.ColumnName = rowUnits[j].Name;
                table.Columns.Add(nameColumn);
                nameColumn = new DataColumn();
                nameColumn.DataType = Type.GetType("System.Double");
                nameColumn.Caption = Convert.ToString(j);
                nameColumn.ColumnName = rowUnits[j].Name;
                ranking.Columns.Add(nameColumn);
            }

            // 行数が足りない場合は全部が0だったので、
            // 空データをドリルダウンに表示できなくする
            bool IsAllZero = false;

            // Each selected quantity i yields one data row. Its cells walk the row units at the
            // fixed column order, flipping negatives when positiveRecl is set.
            for (int i = 0; i < nums_count; i++) {
                if (m_spec.NumSelection.Selected(i)) {
                    DataRow row = table.NewRow();
                    row["name"] = nums[i].Name;
                    DataRow drank = ranking.NewRow();
                    drank["name"] = nums[i].Name;
                    for (int j = 0; j < rows; j++) {
                        double temp = values[i][j, order];
                        if (double.IsNaN(temp)) {
                            // set null value
                            row[rowUnits[j].Name] = DBNull.Value;
                        } else {
                            if (positiveRecl && temp < 0.0) {
                                temp = -temp;
                            }
                            row[rowUnits[j].Name] = temp;
                            IsAllZero = true;
                        }
                        if (contents.IsRankingEnabled(i)) {
                            drank[rowUnits[j].Name] =
                                rankingValues[i][j, order];
                        }
                    }
                    table.Rows.Add(row);
                    ranking.Rows.Add(drank);
                }
            }
            if (!IsAllZero) {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }

        // クロス集計表から複数数量（列方向）データを取り出す
        protected void ConvertType8(bool positiveRecl)
        {
            // Several quantities along columns, unswitched: one data row per row unit and one
            // double column per selected quantity. Cells are read at cross-table column order as
            // values[k][i, order], and an ItemSelection of -1 becomes the column count.
            CCrossTableContents contents =
                ((CChartSourceCross)m_source).CrossTable;
            int rows = contents.RowDataList.Count;
            int cols = contents.ColDataList.Count;
            List<CDataUnit> rowUnits = contents.RowDataList;
            List<CNumDataItem> nums = contents.NumDataItems;
            int nums_count = nums.Count;

            DataTable table;
            DataTable ranking;
            if (m_spec.RowColSwitched) {
                m_tableRCSwitched = new DataTable();
                table = m_tableRCSwitched;
                m_rankingTableRCSwitched = new DataTable();
                ranking = m_rankingTableRCSwitched;
            } else {
                m_table = new DataTable();
                table = m_table;
                m_rankingTable = new DataTable();
                ranking = m_rankingTable;
            }
            DataColumn nameColumn = new DataColumn();
            nameColumn.DataType = Type.GetType("System.String");
            nameColumn.Caption = "列";
            nameColumn.ColumnName = "name";
            table.Columns.Add(nameColumn);
            nameColumn = new DataColumn();
            nameColumn.DataType = Type.GetType("System.String");
            nameColumn.Caption = "列";
            nameColumn.ColumnName = "name";
            ranking.Columns.Add(nameColumn);

            List<double[,]> values = new List<double[,]>();
            List<int[,]> rankingValues = new List<int[,]>();

            // 数量を昇順に並び替え
            m_spec.NumSelection.ExtractSelectedOrders(nums);

            // 「表示する数量の種類」で選択された列（行）
            long order = m_spec.ItemSelection;
            // （凡例が「全て」選択されたとき、-1が入る）
            if (order == -1) {
                // 最終行・列の値を表示する
                order = cols;
            }
            m_axisRange = AxisRange;

            for (int i = 0; i < nums_count; i++) {
                values.Add(contents.GetInnerValues(i));
                rankingValues.Add(contents.Rankings[i]);
                if (m_spec.NumSelection.Selected(i)) {
                    // ダミー列を追加
                    nameColumn = new DataColumn();
                    nameColumn.DataType = Type.GetType("System.Double");
                    nameColumn.Caption = Convert.ToString(i);
                    nameColumn.ColumnName = nums[i].Name;
                    table.Columns.Add(nameColumn);
                    nameColumn = new DataColumn();
                    nameColumn.DataType = Type.GetType("System.Double");
                    nameColumn.Caption = Convert.ToString(i);
                    nameColumn.ColumnName = nums[i].Name;
                    ranking.Columns.Add(nameColumn);
                }
            }

            // 行数が足りない場合は全部が0だったので、
            // 空データをドリルダウンに表示できなくする
            bool IsAllZero = false;

            // The row for row unit i collects one cell per selected quantity, so the chart groups
            // the selected quantities under each row unit.
            for (int i = 0; i < rows; i++) {
                DataRow row = table.NewRow();
                row["name"] = rowUnits[i].Name;
                DataRow drank = ranking.NewRow();
                drank["name"] = rowUnits[i].Name;
                for (int k = 0; k < nums_count; k++) {
                    if (m_spec.NumSelection.Selected(k)) {
                        double temp = values[k][i, order];
                        if (double.IsNaN(temp)) {
                            // set null value
                            row[nums[k].Name] = DBNull.Value;
                        } else {
                            if (positiveRecl && temp < 0.0) {
                                temp = -temp;
                            }
                            row[nums[k].Name] = temp;
                            IsAllZero = true;
                        }
                        if (contents.IsRankingEnabled(k)) {
                            drank[nums[k].Name] =
                                rankingValues[k][i, order];
                        }
                    }
                }
                table.Rows.Add(row);
                ranking.Rows.Add(drank);
            }
            if (!IsAllZero) {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }
        // 行・列入れ替えを導入したバージョン
        // クロス集計表から複数数量（列方向）データを取り出す
        protected void ConvertType81(bool positiveRecl)
        {
            // Switched counterpart of ConvertType8: one data row per selected quantity and one
            // double column per column unit. Cells are read at cross-table row order as
            // values[i][order, j], and an ItemSelection of -1 becomes the row count.
            CCrossTableContents contents =
                ((CChartSourceCross)m_source).CrossTable;
            int rows = contents.RowDataList.Count;
            int cols = contents.ColDataList.Count;
            List<CDataUnit> colUnits = contents.ColDataList;
            List<CNumDataItem> nums = contents.NumDataItems;
            int nums_count = nums.Count;

            DataTable table;
            DataTable ranking;
            if (m_spec.RowColSwitched) {
                m_tableRCSwitched = new DataTable();
                table = m_tableRCSwitched;
                m_rankingTableRCSwitched = new DataTable();
                ranking = m_rankingTableRCSwitched;
            } else {
                m_table = new DataTable();
                table = m_table;
                m_rankingTable = new DataTable();
                ranking = m_rankingTable;
            }
            DataColumn nameColumn = new DataColumn();
            nameColumn.DataType = Type.GetType("System.String");
            nameColumn.Caption = "列";
            nameColumn.ColumnName = "name";
            table.Columns.Add(nameColumn);
            nameColumn = new DataColumn();
            nameColumn.DataType = Type.GetType("System.String");
            nameColumn.Caption = "列";
            nameColumn.ColumnName = "name";
            ranking.Columns.Add(nameColumn);

            List<double[,]> values = new List<double[,]>();
            List<int[,]> rankingValues = new List<int[,]>();

            // 数量を昇順に並び替え
            m_spec.NumSelection.ExtractSelectedOrders(nums);

            // 「表示する数量の種類」で選択された列（行）
            long order = m_spec.ItemSelection;
            // （凡例が「全て」選択されたとき、-1が入る）
            if (order == -1) {
                // 最終行・列の値を表示する
                order = rows;
            }
            m_axisRange = AxisRange;

            for (int i = 0; i < nums_count; i++) {
                values.Add(contents.GetInnerValues(i));
                int[,] rankingNum = contents.Rankings[i];
                rankingValues.Add(rankingNum);
            }
            for (int j = 0; j < cols; j++) {
                // ダミー列を追加
                nameColumn = new DataColumn();
                nameColumn.DataType = Type.GetType("System.Double");
                nameColumn.Caption = Convert.ToString(j);
                nameColumn.ColumnName = colUnits[j].Name;
                table.Columns.Add(nameColumn);
                nameColumn = new DataColumn();
                nameColumn.DataType = Type.GetType("System.Double");
                nameColumn.Caption = Convert.ToString(j);
                nameColumn.ColumnName = colUnits[j].Name;
                ranking.Columns.Add(nameColumn);
            }

            // 行数が足りない場合は全部が0だったので、
            // 空データをドリルダウンに表示できなくする
            bool IsAllZero = false;

            // Only selected quantities yield rows, and each carries the quantity name in name. The
            // ranking row is filled only when that quantity has rankings.
            for (int i = 0; i < nums_count; i++) {
                if (m_spec.NumSelection.Selected(i)) {
                    DataRow row = table.NewRow();
                    row["name"] = nums[i].Name;
                    DataRow drank = ranking.NewRow();
                    drank["name"] = nums[i].Name;
                    for (int j = 0; j < cols; j++) {
                        double temp = values[i][order, j];
                        if (double.IsNaN(temp)) {
                            // set null value
                            row[colUnits[j].Name] = DBNull.Value;
                        } else {
                            if (positiveRecl && temp < 0.0) {
                                temp = -temp;
                            }
                            row[colUnits[j].Name] = temp;
                            IsAllZero = true;
                        }
                        if (contents.IsRankingEnabled(i)) {
                            drank[colUnits[j].Name] =
                                rankingValues[i][order, j];
                        }
                    }
                    table.Rows.Add(row);
                    ranking.Rows.Add(drank);
                }
            }
            if (!IsAllZero) {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }
        #endregion
        #region ConvertForLegend 関連メソッドの実装(前のバージョンから強引に移植した）
        // クロス集計表から集計対象の行数、列数分の0が入った
        // 空のダミーデータを作成する（単数数量、行・列入れ替えオフ）
        protected void ConvertForLegendRCSOffSingleNum()
        {
            // Zero-filled table shaped like ConvertType1's output, one row per column unit and one
            // column per row unit, stored in m_dummyTableForLegend. It carries the series and item
            // names with no measured values.
            CCrossTableContents contents =
                ((CChartSourceCross)m_source).CrossTable;
            int rows = contents.RowDataList.Count;
            int cols = contents.ColDataList.Count;
            List<CDataUnit> rowUnits = contents.RowDataList;
            List<CDataUnit> colUnits = contents.ColDataList;
            m_dummyTableForLegend = new DataTable();
            DataTable table = m_dummyTableForLegend;
            // 列名を初期文字列に
            DataColumn nameColumn = new DataColumn();
            nameColumn.DataType = Type.GetType("System.String");
            nameColumn.Caption = "列";
            nameColumn.ColumnName = "name";
            table.Columns.Add(nameColumn);
            for (int i = 0; i < rows; i++) {
                // ダミー列を追加
                DataColumn dcc = new DataColumn();
                dcc.DataType = Type.GetType("System.Double");
                dcc.Caption = Convert.ToString(i);
                dcc.ColumnName = rowUnits[i].Name;
                table.Columns.Add(dcc);
            }
            for (int j = 0; j < cols; j++) {
                DataRow row = table.NewRow();
                row["name"] = colUnits[j].Name;
                for (int i = 0; i < rows; i++) {
                    row[rowUnits[i].Name] = 0.0;
                }
                table.Rows.Add(row);
            }
        }
        // クロス集計表から集計対象の行数、列数分の0が入った
        // 空のダミーデータを作成する（単数数量、行・列入れ替えオン）
        protected void ConvertForLegendRCSOnSingleNum()
        {
            // Transposed zero table for switched rows and columns, one row per row unit and one
            // column per column unit, stored in m_dummyTableForLegendRCSwitched.
            CCrossTableContents contents =
                ((CChartSourceCross)m_source).CrossTable;
            int rows = contents.RowDataList.Count;
            int cols = contents.ColDataList.Count;
            List<CDataUnit> rowUnits = contents.RowDataList;
            List<CDataUnit> colUnits = contents.ColDataList;
            m_dummyTableForLegendRCSwitched = new DataTable();
            DataTable table = m_dummyTableForLegendRCSwitched;
            // 列名を初期文字列に
            DataColumn nameColumn = new DataColumn();
            nameColumn.DataType = Type.GetType("System.String");
            nameColumn.Caption = "列";
            nameColumn.ColumnName = "name";
            table.Columns.Add(nameColumn);
            for (int j = 0; j < cols; j++) {
                // ダミー列を追加
                DataColumn dcc = new DataColumn();
                dcc.DataType = Type.GetType("System.Double");
                dcc.Caption = Convert.ToString(j);
                dcc.ColumnName = colUnits[j].Name;
                table.Columns.Add(dcc);
            }
            for (int i = 0; i < rows; i++) {
                DataRow row = table.NewRow();
                row["name"] = rowUnits[i].Name;
                for (int j = 0; j < cols; j++) {
                    row[colUnits[j].Name] = 0.0;
                }
                table.Rows.Add(row);
            }
        }
        // クロス集計表から集計対象の行数、列数分の0が入った
        // 空のダミーデータを作成する（複数数量（行方向）、行・列入れ替えオフ）
        protected void ConvertForLegendRCSOffMultiNumRow()
        {
            // Zero table for several quantities along rows: one row per column unit and one column
            // per selected quantity, built after ExtractSelectedOrders has run on the quantity
            // list as in ConvertType7.
            CCrossTableContents contents =
                ((CChartSourceCross)m_source).CrossTable;
            int cols = contents.ColDataList.Count;
            List<CDataUnit> colUnits = contents.ColDataList;
            List<CNumDataItem> nums = contents.NumDataItems;
            int nums_count = nums.Count;
            m_dummyTableForLegend = new DataTable();
            DataTable table = m_dummyTableForLegend;
            // 列名を初期文字列に
            DataColumn nameColumn = new DataColumn();
            nameColumn.DataType = Type.GetType("System.String");
            nameColumn.Caption = "列";
            nameColumn.ColumnName = "name";
            table.Columns.Add(nameColumn);

            // 数量を昇順に並び替え
            m_spec.NumSelection.ExtractSelectedOrders(nums);

            // Columns are added only for selected quantities, and the row loop below writes zeros
            // only into those same columns.
            for (int i = 0; i < nums_count; i++) {
                if (m_spec.NumSelection.Selected(i)) {
                    // ダミー列を追加
                    DataColumn dcc = new DataColumn();
                    dcc.DataType = Type.GetType("System.Double");
                    dcc.Caption = Convert.ToString(i);
                    dcc.ColumnName = nums[i].Name;
                    table.Columns.Add(dcc);
                }
            }
            for (int j = 0; j < cols; j++) {
                DataRow row = table.NewRow();
                row["name"] = colUnits[j].Name;
                for (int i = 0; i < nums_count; i++) {
                    if (m_spec.NumSelection.Selected(i)) {
                        row[nums[i].Name] = 0.0;
                    }
                }
                table.Rows.Add(row);
            }
        }
        // クロス集計表から集計対象の行数、列数分の0が入った
        // 空のダミーデータを作成する（複数数量（列方向）、行・列入れ替えオフ）
        protected void ConvertForLegendRCSOffMultiNumCol()
        {
            // Zero table with one row per selected quantity and one column per row unit, each row
            // labelled with the quantity name.
            CCrossTableContents contents =
                ((CChartSourceCross)m_source).CrossTable;
            int rows = contents.RowDataList.Count;
            List<CDataUnit> rowUnits = contents.RowDataList;
            List<CNumDataItem> nums = contents.NumDataItems;
            int nums_count = nums.Count;
            m_table = new DataTable();
            DataTable table = m_table;
            // 列名を初期文字列に
            DataColumn nameColumn = new DataColumn();
            nameColumn.DataType = Type.GetType("System.String");
            nameColumn.Caption = "列";
            nameColumn.ColumnName = "name";
            table.Columns.Add(nameColumn);
            for (int j = 0; j < rows; j++) {
                // ダミー列を追加
                DataColumn dcc = new DataColumn();
                dcc.DataType = Type.GetType("System.Double");
                dcc.Caption = Convert.ToString(j);
                dcc.ColumnName = rowUnits[j].Name;
                table.Columns.Add(dcc);
            }
            for (int i = 0; i < nums_count; i++) {
                if (m_spec.NumSelection.Selected(i)) {
                    DataRow row = table.NewRow();
                    row["name"] = nums[i].Name;
                    for (int j = 0; j < rows; j++) {
                        row[rowUnits[j].Name] = 0.0;
                    }
                    table.Rows.Add(row);
                }
            }
        }
        // クロス集計表から集計対象の行数、列数分の0が入った
        // 空のダミーデータを作成する（複数数量（行方向）、行・列入れ替えオン）
        protected void ConvertForLegendRCSOnMultiNumRow()
        {
            // Switched zero table for several quantities along rows: one row per row unit and one
            // column per selected quantity, stored in m_dummyTableForLegendRCSwitched.
            CCrossTableContents contents =
                ((CChartSourceCross)m_source).CrossTable;
            int rows = contents.RowDataList.Count;
            List<CDataUnit> rowUnits = contents.RowDataList;
            List<CNumDataItem> nums = contents.NumDataItems;
            int nums_count = nums.Count;
            m_dummyTableForLegendRCSwitched = new DataTable();
            DataTable table = m_dummyTableForLegendRCSwitched;
            // 列名を初期文字列に
            DataColumn nameColumn = new DataColumn();
            nameColumn.DataType = Type.GetType("System.String");
            nameColumn.Caption = "列";
            nameColumn.ColumnName = "name";
            table.Columns.Add(nameColumn);

            // 数量を昇順に並び替え
            m_spec.NumSelection.ExtractSelectedOrders(nums);

            for (int i = 0; i < nums_count; i++) {
                if (m_spec.NumSelection.Selected(i)) {
                    // ダミー列を追加
                    DataColumn dcc = new DataColumn();
                    dcc.DataType = Type.GetType("System.Double");
                    dcc.Caption = Convert.ToString(i);
                    dcc.ColumnName = nums[i].Name;
                    table.Columns.Add(dcc);
                }
            }

            for (int j = 0; j < rows; j++) {
                DataRow row = table.NewRow();
                row["name"] = rowUnits[j].Name;
                for (int i = 0; i < nums_count; i++) {
                    if (m_spec.NumSelection.Selected(i)) {
                        row[nums[i].Name] = 0.0;
                    }
                }
                table.Rows.Add(row);
            }
        }
        // クロス集計表から集計対象の行数、列数分の0が入った
        // 空のダミーデータを作成する（複数数量（列方向）、行・列入れ替えオン）
        protected void ConvertForLegendRCSOnMultiNumCol()
        {
            // Zero table with one row per selected quantity and one column per column unit, each
            // row labelled with the quantity name.
            CCrossTableContents contents =
                ((CChartSourceCross)m_source).CrossTable;
            int cols = contents.ColDataList.Count;
            List<CDataUnit> colUnits = contents.ColDataList;
            List<CNumDataItem> nums = contents.NumDataItems;
            int nums_count = nums.Count;
            m_tableRCSwitched = new DataTable();
            DataTable table = m_tableRCSwitched;
            // 列名を初期文字列に
            DataColumn nameColumn = new DataColumn();
            nameColumn.DataType = Type.GetType("System.String");
            nameColumn.Caption = "列";
            nameColumn.ColumnName = "name";
            table.Columns.Add(nameColumn);
            for (int j = 0; j < cols; j++) {
                // ダミー列を追加
                DataColumn dcc = new DataColumn();
                dcc.DataType = Type.GetType("System.Double");
                dcc.Caption = Convert.ToString(j);
                dcc.ColumnName = colUnits[j].Name;
                table.Columns.Add(dcc);
            }
            for (int i = 0; i < nums_count; i++) {
                if (m_spec.NumSelection.Selected(i)) {
                    DataRow row = table.NewRow();
                    row["name"] = nums[i].Name;
                    for (int j = 0; j < cols; j++) {
                        row[colUnits[j].Name] = 0.0;
                    }
                    table.Rows.Add(row);
                }
            }
        }
        #endregion

        #region Utility method
        /// <summary>
        /// Measures each item-axis label by putting its text into m_labelSample and reading the
        /// control's Width, then returns the largest, or 0 when there are no units. The labels are
        /// the column units normally and the row units when rows and columns are switched.
        /// </summary>
        protected override int GetMaxItemLabelWidth()
        {
            // itemAxis の値指定欄の最大長を求める、使っているフォントで。
            CChartSourceCross source = (CChartSourceCross)m_source;
            List<CDataUnit> units;
            if (m_spec.RowColSwitched == false) {
                units = source.CrossTable.ColDataList;
            } else {
                units = source.CrossTable.RowDataList;
            }
            int wMax = 0;
            // The font is set once before the loop, so each measurement uses the item-axis font.
            m_labelSample.Font = m_spec.ItemAxis.Font;
            foreach (CDataUnit unit in units) {
                m_labelSample.Text = unit.Name;
                if (wMax < m_labelSample.Width) {
                    wMax = m_labelSample.Width;
                }
            }
            return wMax;
        }
        // 項目軸の引延し寸法を求める
        protected override int GetItemAxisExtent()
        {
            // Estimates how far item-axis labels reach away from the axis, depending on text
            // orientation. Orientations not listed return 0.
            int titleExtent = 0;
            CChartSourceCross source = (CChartSourceCross)m_source;
            switch (m_spec.ItemAxis.OrientationType) {
                // Vertical text runs across the axis, so the widest label width is the extent.
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
                    titleExtent = GetMaxItemLabelWidth();
                    break;
                // Horizontal text needs a single line of the item-axis font height.
                case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
                    titleExtent = m_spec.ItemAxis.Font.Height;
                    break;
                // A custom angle projects the widest label onto the axis normal as width ×
                // sin(angle in radians). For example, width 80 at 30 degrees gives (int)(80 × 0.5)
                // = 40, and 0 degrees gives 0.
                case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
                    titleExtent = GetMaxItemLabelWidth();
                    double theta =
                        m_spec.ItemAxis.OrientationAngle * Math.PI / 180;
                    titleExtent =
                        (int)(titleExtent * Math.Sin(theta));
                    break;
                // Columnar text stacks one character per line, so the extent is font height ×
                // longest name length × 1.1. For example, height 12 and a 5-character name give
                // (int)66.0 = 66.
                case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
                    List<CDataUnit> units;
                    if (m_spec.RowColSwitched == false) {
                        units = source.CrossTable.ColDataList;
                    } else {
                        units = source.CrossTable.RowDataList;
                    }
                    int maxLengthLen = 0;
                    foreach (CDataUnit unit in units) {
                        if (maxLengthLen < unit.Name.Length) {
                            maxLengthLen = unit.Name.Length;
                        }
                    }
                    titleExtent = (int)(
                        m_spec.ItemAxis.Font.Height *
                        maxLengthLen *
                        1.1);
                    break;
                default:
                    break;
            }

            return titleExtent;
        }
        #endregion

        #region 項目軸と小計の SceneGraph 作成用の関数
        // 項目軸を pFillSceneGraphEventHandler で描く関数[S]
        // 標準機能のデータコネクタが呼び出す機能
        protected void FillSceneGraphItemAxisXStd(object sender,
            global::Infragistics.UltraChart.Shared.Events.FillSceneGraphEventArgs e)
        {
            // Nothing is drawn when the item axis is hidden, no chart is attached, or the event
            // grid has no entries.
            if (!m_spec.ItemAxis.AxisVisible || m_chart is null) {
                return;
            }
            // 木構造上に描画するデータが無い場合何もしない
            if (e.Grid.Count == 0) {
                return;
            }
            Rectangle gridLayerBounds = e.ChartCore.GridLayerBounds;

            // leftX is the horizontal middle of the grid layer and becomes the title's x.
            int leftX = gridLayerBounds.Width / 2 + gridLayerBounds.X;
            int middleY = gridLayerBounds.Height / 2;
            int topY = gridLayerBounds.Y;

            Graphics g = this.CreateGraphics();

            // 行列名をドリルダウンパスから取得する
            CChartSourceCross source = (CChartSourceCross)m_source;
            BoxAnnotation ba = new BoxAnnotation();
            // SetItemName supplies the row or column heading, which may be replaced by the drill
            // route.
            string rowColName = SetItemName();
            ba.Text = rowColName;
            ba.TextStyle.Font = m_spec.ItemAxis.Font;
            ba.TextStyle.FontColor =
                CChartConst.GetReverseColor(m_spec.MainBackColor);
            ba.Height = -1;
            ba.Width = -1;
            ba.GetBoxSize();
            ba.Border.Color = Color.Transparent;
            g.PageUnit = GraphicsUnit.Pixel;
            // One measured character's height plus 12 pixels becomes the gap kept between the
            // title and the bottom of the usable height.
            float offsetY = g.MeasureString("高", m_spec.ItemAxis.Font).Height;
            g.Dispose();
            int defaultOffsetY = (int)offsetY + 12;
            // subOffsetY enters only the bottom-legend correction below.
            int subOffsetY = CalcOffsetYAfterSubtitle();

            // 添え書きの下の余白分を除いたクライアント高さ
            float footRate = (float)(1 - m_spec.Legend.SizeRateInFloat);

            int cliHeight = m_chart.Height;
            // A bottom legend shrinks the usable height to bottomForLegend + subOffsetY. With
            // chart height 400, subOffsetY 20 and SizeRateInFloat 0.2, bottomForLegend is
            // (int)(380 × 0.8) = 304 and cliHeight is 324, so the title y is 324 minus
            // defaultOffsetY.
            if (m_spec.Legend.Visible &&
                m_spec.Legend.Location == CSpecLegend.ELegendLocation.LC_BOTTOM) {
                // チャート下部に表示
                int bottomForLegend = (int)((m_chart.Height - subOffsetY) * footRate);
                cliHeight = cliHeight -
                    (m_chart.Height - bottomForLegend) +
                    subOffsetY;
            }
            // 下部の添え書き部以外のサイズ
            ba.RenderAnnotation(
                e.SceneGraph,
                new Point(leftX, cliHeight - defaultOffsetY));
        }
        // 項目軸を pFillSceneGraphEventHandler で描く関数[S]
        // 標準機能のデータコネクタが呼び出す機能
        protected void FillSceneGraphItemAxisYStd(object sender,
            global::Infragistics.UltraChart.Shared.Events.FillSceneGraphEventArgs e)
        {
            // Same guards as the horizontal item title: a hidden axis, no chart or an empty grid
            // draws nothing.
            if (!m_spec.ItemAxis.AxisVisible || m_chart is null) {
                return;
            }
            // 木構造上に描画するデータが無い場合何もしない
            if (e.Grid.Count == 0) {
                return;
            }
            Rectangle gridLayerBounds = e.ChartCore.GridLayerBounds;

            // middleY is the vertical middle of the grid layer, where the vertical title is
            // centered.
            int middleY = gridLayerBounds.Height / 2 + gridLayerBounds.Y;

            Graphics g = this.CreateGraphics();

            // 行列名をドリルダウンパスから取得する
            CChartSourceCross source = (CChartSourceCross)m_source;
            BoxAnnotation ba = new BoxAnnotation();
            string itemName = SetItemName();
            // The heading goes through the columnar conversion so that it runs down the left side
            // of the grid.
            ba.Text = CSHorizontalStringToColumnar.Convert(itemName);
            // 横文字列→縦文字連結へ
            ba.TextStyle.Font = m_spec.ItemAxis.Font;
            ba.TextStyle.FontColor =
                CChartConst.GetReverseColor(m_spec.MainBackColor);
            ba.Height = -1;
            ba.Width = -1;
            ba.GetBoxSize();
            ba.Border.Color = Color.Transparent;
            // borderX, the width of one measured character, plus 10 pixels is the title's x when
            // there is no left legend.
            int borderX = (int)g.MeasureString("高", m_spec.ItemAxis.Font).Width;
            g.Dispose();

            int defaultX = 0;
            // A left legend moves the title right by the part of the chart width outside the
            // legend's share, less 10. For example, width 500 and SizeRateInFloat 0.2 give
            // leftForLegend 400 and defaultX 500 - 400 - 10 = 90.
            if (m_spec.Legend.Visible && (m_spec.Legend.Location == CSpecLegend.ELegendLocation.LC_LEFT)) {
                float footRate = (float)(1 - m_spec.Legend.SizeRateInFloat);
                int leftForLegend = (int)(m_chart.Width * footRate);
                defaultX = m_chart.Width - leftForLegend - 10;
            }
            // ドリルに伴う項目を描く 
                // 第一引数:SceneGraph
                // 第二引数:描画エリア全体を100とした軸(x/y)の位置
            ba.RenderAnnotation(
                e.SceneGraph,
                new Point(borderX + 10 + defaultX, middleY));
        }
        // 項目軸を pFillSceneGraphEventHandler で描く関数[S]
        // 標準機能のデータコネクタが呼び出す機能
        protected void FillSceneGraphItemAxisYStdTop(object sender,
            global::Infragistics.UltraChart.Shared.Events.FillSceneGraphEventArgs e)
        {
            // 幅名を表示する
            // 木構造上に描画するデータが無い場合何もしない
            if (e.Grid.Count == 0) {
                // Variant that draws the item heading horizontally above the top of the grid
                // instead of beside it.
                return;
            }
            if (!m_spec.ItemAxis.AxisVisible || m_chart is null) {
                return;
            }
            // 軸タイトルを用意していないされている場合何もしない
            CChartSourceCross source = (CChartSourceCross)m_source;
            if (source is null) {
                return;
            }
            // 幅名（項目軸名）
            string itemName = SetItemName();
            Graphics g = this.CreateGraphics();
            // The heading width is measured so that the title's x can be half that width plus 10
            // pixels, plus the legend offset.
            SizeF stringSize = g.MeasureString(itemName, m_spec.ItemAxis.Font);
            float charWidth = g.MeasureString("幅", m_spec.ItemAxis.Font).Width;
            g.Dispose();

            // 添え書きの下の余白分を除いたクライアント高さ
            Rectangle gridLayerBounds = e.ChartCore.GridLayerBounds;
            // The title's y is 12 pixels above the grid layer's top edge.
            int cliHeight = gridLayerBounds.Y - 12;

            BoxAnnotation ba = new BoxAnnotation() {
                Text = itemName,
                TextStyle =
                    {
                        Font = m_spec.ItemAxis.Font,
                        FontColor = CChartConst.
                            GetReverseColor(m_spec.MainBackColor),
                        HorizontalAlign = StringAlignment.Near
                    },
                Height = -1,
                Width = -1,
            };
            ba.GetBoxSize();
            ba.Border.Color = Color.Transparent;

            int defaultX = 0;
            // The left-legend offset follows the same rule as FillSceneGraphItemAxisYStd, e.g.
            // width 500 and rate 0.2 give 90.
            if (m_spec.Legend.Visible && (m_spec.Legend.Location == CSpecLegend.ELegendLocation.LC_LEFT)) {
                float footRate = (float)(1 - m_spec.Legend.SizeRateInFloat);
                int leftForLegend = (int)(m_chart.Width * footRate);
                defaultX = m_chart.Width - leftForLegend - 10;
            }
            // ドリルに伴う項目を描く
            // 第一引数:SceneGraph
            // 第二引数:描画エリア全体を100とした軸(x/y)の位置
            ba.RenderAnnotation(
                e.SceneGraph,
                new Point((int)(stringSize.Width / 2) + 10 + defaultX, cliHeight));
        }
        // 数量軸を pFillSceneGraphEventHandler で描く関数[S]
        // 標準機能のデータコネクタが呼び出す機能
        protected void FillSceneGraphNumAxisYStd(object sender,
            global::Infragistics.UltraChart.Shared.Events.FillSceneGraphEventArgs e)
        {
            // 木構造上に描画するデータが無い場合何もしない
            if (e.Grid.Count == 0) {
                // The numeric title is skipped for an empty grid, a hidden numeric axis or a
                // missing chart.
                return;
            }
            // 数量軸表示をしていない場合何もしない
            if ((!m_spec.IsVisibleNumericAxis() || m_chart is null)) {
                return;
            }

            Rectangle gridLayerBounds = e.ChartCore.GridLayerBounds;

            int middleY = gridLayerBounds.Height / 2 + gridLayerBounds.Y;

            Graphics g = this.CreateGraphics();

            // 行列名をドリルダウンパスから取得する
            CChartSourceCross source = (CChartSourceCross)m_source;

            // グラフが横棒グラフの場合の対応
            EChartType ctype = m_spec.ChartType;
            // Horizontal bars with more than one selected quantity get no numeric title. With a
            // single quantity, or any other chart type, drawing continues.
            if (ctype == EChartType.CT_2D_BAR_HOR_STACK ||
                ctype == EChartType.CT_2D_BAR_HOR_COMPO) {
                // 数量軸の文言を項目軸に持っていく
                if (m_spec.NumSelection.GetSelectedCount() > 1) {
                    // 数量が単一選択されている場合のみ対応するものとする。
                    return;
                }
            }

            BoxAnnotation ba = new BoxAnnotation();
            // The title is the name of the first selected quantity in columnar form, and adjX is
            // half its measured width.
            int num = m_spec.NumSelection.GetSelectedNumId(0);
            string numName = CSHorizontalStringToColumnar.
                Convert(source.CrossTable.NumDataItems[num].Name);
            SizeF stringSize = g.MeasureString(numName, m_spec.NumAxis.Font);
            int adjX = (int)(stringSize.Width / 2);

            g.Dispose();
            ba.Text = numName;
            ba.TextStyle.Font = m_spec.NumAxis.Font;
            ba.TextStyle.FontColor =
                CChartConst.GetReverseColor(m_spec.MainBackColor);
            ba.Width = -1;
            ba.Height = -1;
            ba.GetBoxSize();
            ba.Border.Color = Color.Transparent;

            int defaultX = 0;
            float footRate = (float)(1 - m_spec.Legend.SizeRateInFloat);
            // With a left legend, x grows by the legend's left margin plus its share of the chart
            // width. For example, margin 5, width 500 and SizeRateInFloat 0.2 give defaultX 5 +
            // 100 = 105.
            if (m_spec.Legend.Visible && (m_spec.Legend.Location == CSpecLegend.ELegendLocation.LC_LEFT)) {
                int rightWidth = m_chart.Width;
                defaultX = m_chart.Legend.Margins.Left +
                    (int)(m_chart.Width * m_spec.Legend.SizeRateInFloat);
            }
            // ドリルに伴う項目を描く 
                // 第一引数:SceneGraph
                // 第二引数:描画エリア全体を100とした軸(x/y)の位置
            ba.RenderAnnotation(
                e.SceneGraph,
                new Point(adjX + 10 + defaultX, middleY));
        }
        /// <summary>
        /// Top-placed numeric title. It draws the first selected quantity's name horizontally just
        /// above the grid, with the same guards and horizontal-bar rule as
        /// FillSceneGraphNumAxisYStd.
        /// </summary>
        protected void FillSceneGraphNumAxisYStdTop(object sender,
            global::Infragistics.UltraChart.Shared.Events.FillSceneGraphEventArgs e)
        {
            // 数量名を表示する
            // 木構造上に描画するデータが無い場合何もしない
            if (e.Grid.Count == 0) {
                return;
            }
            // 数量軸表示をしていない場合何もしない
            if ((!m_spec.IsVisibleNumericAxis() || m_chart is null)) {
                return;
            }
            // 軸タイトルを用意していないされている場合何もしない
            CChartSourceCross source = (CChartSourceCross)m_source;
            if (source is null) {
                return;
            }
            // グラフが横棒グラフの場合の対応
            EChartType ctype = m_spec.ChartType;
            if (ctype == EChartType.CT_2D_BAR_HOR_STACK ||
                ctype == EChartType.CT_2D_BAR_HOR_COMPO) {
                // 数量軸の文言を項目軸に持っていく
                if (m_spec.NumSelection.GetSelectedCount() > 1) {
                    // 数量が単一選択されている場合のみ対応するものとする。
                    return;
                }
            }

            // 数量名（数量軸名）
            string numName = source.CrossTable.
                NumDataItems[m_spec.NumSelection.GetSelectedNumId(0)].Name;
            Graphics g = this.CreateGraphics();
            SizeF stringSize = g.MeasureString(numName, m_spec.NumAxis.Font);
            g.Dispose();

            // 添え書きの下の余白分を除いたクライアント高さ
            Rectangle gridLayerBounds = e.ChartCore.GridLayerBounds;
            // y is the grid top minus the measured text height, which puts the text's height
            // immediately above the grid's top edge.
            int cliHeight = gridLayerBounds.Y - (int)stringSize.Height;
            // HACK:タイトル/添え書き位置の水平方向の余白は額縁チャートの左端が既設ではおかしい
            //      チャート側では左寄せしてるんで、そのままでいいような気もするが
            //      注意したほうがよい
            BoxAnnotation ba = new BoxAnnotation() {
                Text = numName,
                TextStyle =
                    {
                        Font = m_spec.NumAxis.Font,
                        FontColor = CChartConst.
                            GetReverseColor(m_spec.MainBackColor),
                        HorizontalAlign = StringAlignment.Near
                    },
                Width = -1,
                Height = -1,
            };
            ba.GetBoxSize();
            ba.Border.Color = Color.Transparent;

            int defaultX = 0;
            float footRate = (float)(1 - m_spec.Legend.SizeRateInFloat);
            if (m_spec.Legend.Visible && (m_spec.Legend.Location == CSpecLegend.ELegendLocation.LC_LEFT)) {
                int rightWidth = m_chart.Width;
                defaultX = m_chart.Legend.Margins.Left +
                    (int)(m_chart.Width * m_spec.Legend.SizeRateInFloat);
            }
            // ドリルに伴う項目を描く
            // 第一引数:SceneGraph
            // 第二引数:描画エリア全体を100とした軸(x/y)の位置
            ba.RenderAnnotation(
                e.SceneGraph,
                new Point((int)(stringSize.Width / 2) + 10 + defaultX, cliHeight));
        }
        // 数量軸を pFillSceneGraphEventHandler で描く関数[S]
        // 標準機能のデータコネクタが呼び出す機能
        protected void FillSceneGraphNumAxisXStd(object sender,
            global::Infragistics.UltraChart.Shared.Events.FillSceneGraphEventArgs e)
        {
            // Numeric title under the grid, placed at the grid's horizontal middle with the same
            // bottom-legend height correction as FillSceneGraphItemAxisXStd.
            if (e.Grid.Count == 0) {
                return;
            }
            if ((!m_spec.IsVisibleNumericAxis() || m_chart is null)) {
                return;
            }
            Rectangle gridLayerBounds = e.ChartCore.GridLayerBounds;

            int leftX = gridLayerBounds.Width / 2 + gridLayerBounds.X;

            Graphics g = this.CreateGraphics();

            // 行列名をドリルダウンパスから取得する
            CChartSourceCross source = (CChartSourceCross)m_source;
            BoxAnnotation ba = new BoxAnnotation();
            int num = m_spec.NumSelection.GetSelectedNumId(0);
            string numName = source.CrossTable.NumDataItems[num].Name;
            ba.Text = numName;
            ba.TextStyle.Font = m_spec.NumAxis.Font;
            ba.TextStyle.FontColor =
                CChartConst.GetReverseColor(m_spec.MainBackColor);
            ba.Width = -1;
            ba.Height = -1;
            ba.GetBoxSize();
            ba.Border.Color = Color.Transparent;
            // A fixed sample string gives the line height, and adding 12 pixels gives the title's
            // gap from the usable bottom.
            SizeF stringSize = g.MeasureString("あいうえお", m_spec.NumAxis.Font);
            g.Dispose();
            int defaultOffsetY = (int)stringSize.Height + 12;

            // 添え書きの下の余白分を除いたクライアント高さ
            float footRate = (float)(1 - m_spec.Legend.SizeRateInFloat);

            int cliHeight = m_chart.Height;
            // subOffsetY is computed only for a bottom legend, where it enters the corrected
            // height as bottomForLegend + subOffsetY.
            if (m_spec.Legend.Visible &&
                m_spec.Legend.Location == CSpecLegend.ELegendLocation.LC_BOTTOM) {
                // チャート下部に表示
                int subOffsetY = CalcOffsetYAfterSubtitle();
                int bottomForLegend = (int)((m_chart.Height - subOffsetY) * footRate);
                cliHeight = cliHeight -
                    (m_chart.Height - bottomForLegend) +
                    subOffsetY;
            }
            // HACK:タイトル/添え書き位置の水平方向の余白は額縁チャートの左端が既設ではおかしい
            //      チャート側では左寄せしてるんで、そのままでいいような気もするが
            //      注意したほうがよい
            ba.RenderAnnotation(
                e.SceneGraph,
                new Point(leftX, cliHeight - defaultOffsetY));
        }
        /// <summary>
        /// 散布図/バブルチャートの軸の見出し: X に使う数値項目名をグリッドの下中央に、
        /// Y に使う数値項目名を縦書きでグリッドの左に描く (numIdX, numIdY は数値項目のID)
        /// </summary>
        protected void FillSceneGraphScBb(object sender,
            global::Infragistics.UltraChart.Shared.Events.FillSceneGraphEventArgs e, int numIdX, int numIdY)
        {
            // Any one of an empty grid, a missing chart or a hidden numeric axis suppresses both
            // labels.
            if (e.Grid.Count == 0 || m_chart is null || !m_spec.IsVisibleNumericAxis()) {
                return;
            }
            CChartSourceCross source = (CChartSourceCross)m_source;
            if (source is null) {
                return;
            }
            List<CNumDataItem> items = source.CrossTable.NumDataItems;
            Rectangle gridLayerBounds = e.ChartCore.GridLayerBounds;
            Color fontColor = CChartConst.GetReverseColor(m_spec.MainBackColor);

            // An id that is negative or past the quantity list skips only its own label, and the
            // other label is still drawn.
            if (numIdX >= 0 && numIdX < items.Count) {
                BoxAnnotation bx = new BoxAnnotation();
                bx.Text = items[numIdX].Name;
                bx.TextStyle.Font = m_spec.NumAxis.Font;
                bx.TextStyle.FontColor = fontColor;
                bx.Border.Color = Color.Transparent;
                Size sx = bx.GetBoxSize();
                // The X label's y is the grid bottom plus the item-axis extent minus half the box
                // height. For example, bottom 300, extent 20 and box height 16 give 312.
                bx.RenderAnnotation(e.SceneGraph,
                    new Point(gridLayerBounds.X + gridLayerBounds.Width / 2, gridLayerBounds.Bottom + GetItemAxisExtent() - sx.Height / 2));
            }
            if (numIdY >= 0 && numIdY < items.Count) {
                BoxAnnotation by = new BoxAnnotation();
                by.Text = CSHorizontalStringToColumnar.Convert(items[numIdY].Name);
                by.TextStyle.Font = m_spec.NumAxis.Font;
                by.TextStyle.FontColor = fontColor;
                by.Border.Color = Color.Transparent;
                // The Y label's x is half its box width plus 10, at the grid's vertical middle.
                Size sy = by.GetBoxSize();
                by.RenderAnnotation(e.SceneGraph, new Point(sy.Width / 2 + 10, gridLayerBounds.Y + gridLayerBounds.Height / 2));
            }
        }

        /// <summary>
        /// Returns the item-axis heading: the cross spec's Row name when rows and columns are
        /// switched, the Column name otherwise. Any label kind other than LK_STANDARD brackets the
        /// name and tries to replace it with the drill route. Returns null when there is no source.
        /// </summary>
        private string SetItemName()
        {
            // 項目軸への適用する文字（行列名）をセットする。
            CChartSourceCross source = (CChartSourceCross)m_source;
            if (source is null) { return null; }

            string rowColName = m_spec.RowColSwitched ?
                source.CrossTable.CrossSpec.Row.Name :
                source.CrossTable.CrossSpec.Column.Name;
            // LK_STANDARD returns the plain spec name without brackets and without calling
            // CImportHelper.
            if (m_spec.ItemAxis.LabelKind != CSpecItemAxis.ELabelKind.LK_STANDARD) {
                rowColName = "【" + rowColName + "】";
                int drillPassLen = 0;
                IntPtr drillPassPtr = System.IntPtr.Zero;
                // The route is requested for the direction the title names: the rows when rows
                // and columns are switched, the columns otherwise. The returned pointer is read as
                // an ANSI string. A false return or a zero pointer leaves the bracketed axis name
                // from the spec in place.
                if (CImportHelper.hsmCrossGetDrillDownRouteString(
                  m_spec.RowColSwitched ? CImportHelper.ECrossDir.HSM_ROW : CImportHelper.ECrossDir.HSM_COL, out drillPassPtr, ref drillPassLen) == true) {
                    if (drillPassPtr != System.IntPtr.Zero) {
                        // 正常処理
                        string drillPass = System.
                            Runtime.InteropServices.Marshal.
                            PtrToStringAnsi(drillPassPtr);
                        // An empty route keeps the bracketed spec name, and a non-empty route
                        // replaces it with the bracketed route.
                        if (drillPass.Length > 0) {
                            rowColName = "【" + drillPass + "】";
                            if (m_spec.ItemAxis.LabelKind == CSpecItemAxis.
                                ELabelKind.LK_HIERARCHY_LABEL) {
                                // The hierarchy label kind splits the bracketed route at each " ＞
                                // " separator into one string per layer.
                                String[] drillDownHeaders = rowColName.
                                    Replace(" ＞ ", "\n").Split('\n');
                                if (drillDownHeaders.Count() > 1) {
                                    // ドリルダウンが多階層の場合には各階層毎に【をつける。
                                    foreach (string s in drillDownHeaders) {
                                        rowColName = "【" + s;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return rowColName;
        }
        #endregion
    }
}
