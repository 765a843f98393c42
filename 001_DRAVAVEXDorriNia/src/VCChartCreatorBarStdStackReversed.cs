/*
 * Reshapes the numeric cross table of m_source into a chart DataTable and a parallel ranking
 * DataTable for a stacked bar chart. Each outer series is emitted in reverse order, and every
 * value is stored as its absolute value. The RCSOff conversions write m_table and m_rankingTable,
 * and the RCSOn conversions write m_tableRCSwitched and m_rankingTableRCSwitched. The single-item
 * conversions chart one selected numeric item over the whole grid; the multi-item conversions
 * chart the selected items along one fixed cross-table row or column given by ItemSelection. Every
 * conversion throws CExceptionOfNoData when no cell holds a non-NaN value, and GetDataStringAt
 * maps a chart cell back to its display text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
namespace DRAVAVEX.DorriNia {
    /// <summary>
    /// Abstract, so a concrete subclass is required. Every conversion here replaces its tables with
    /// new DataTable instances on each call, so running a conversion twice discards the earlier
    /// result rather than appending to it.
    /// </summary>
    internal abstract class VCChartCreatorBarStdStackReversed : VCChartCreatorBarStdStack {

        /// <summary>
        /// Each cross-table column becomes a chart row, in reverse order, and each cross-table row
        /// becomes a Double column, for the first selected numeric item. With rows R1,R2 and
        /// columns C1,C2,C3, the table gets columns name,R1,R2 and rows C3,C2,C1, and each cell
        /// holds the absolute value at [row, column].
        /// </summary>
        protected override void ConvertForRCSOffSingleNum() {
            // The cast throws InvalidCastException if m_source is not a CChartSourceCross, so this
            // path requires a cross-tabulated source.
            var crossTable = ((CChartSourceCross)m_source).CrossTable;
            var numRow = crossTable.RowDataList.Count;
            var numCol = crossTable.ColDataList.Count;
            var rowNames = crossTable.RowDataList;
            var columnNames = crossTable.ColDataList;

            m_table = new DataTable();
            var table = m_table;
            m_rankingTable = new DataTable();
            var tableRanking = m_rankingTable;

            //テーブルを作成
            DataColumn column;
            // Both tables get the same String key column named name, so a chart row and its
            // ranking row line up by position and key. DataTable column names must be unique, so a
            // row item whose Name is name, or two items with the same Name, makes Columns.Add
            // throw DuplicateNameException.
            column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            tableRanking.Columns.Add(column);
            for (var iRow = 0; iRow < numRow; iRow++) {
                column = new DataColumn();
                column.DataType = Type.GetType("System.Double");
                // Caption keeps the source index as text while ColumnName keeps the item name; the
                // cells below are addressed by name, not by caption.
                column.Caption = Convert.ToString(iRow);
                column.ColumnName = rowNames[iRow].Name;
                table.Columns.Add(column);
                column = new DataColumn();
                column.DataType = Type.GetType("System.Double");
                column.Caption = Convert.ToString(iRow);
                column.ColumnName = rowNames[iRow].Name;
                tableRanking.Columns.Add(column);
            }
            // Only position 0 of the selection is read, so in this single-item path any further
            // selected numeric items are ignored.
            int selectedNumId = m_spec.NumSelection.GetSelectedNumId(0);
            // AxisRange is read and cached before any row is built, so m_axisRange is set even
            // when the no-data exception is thrown later.
            m_axisRange = AxisRange;
            // Both matrices are indexed [cross-table row, cross-table column], which the inner
            // loop relies on.
            double[,] numDataAbsValues = crossTable.NumDataAbsValues[selectedNumId];
            int[,] rankings = crossTable.Rankings[selectedNumId];
            bool nonNaNExists = false;
            // Counting down makes the last cross-table column the first chart row. Only the row
            // order is reversed; the value columns keep their forward order.
            for (int iCol = numCol - 1; iCol >= 0; iCol--) {
                var row = table.NewRow();
                row["name"] = columnNames[iCol].Name;
                var rowRanking = tableRanking.NewRow();
                rowRanking["name"] = columnNames[iCol].Name;
                for (int iRow = 0; iRow < numRow; iRow++) {
                    var val = numDataAbsValues[iRow, iCol];
                    // A NaN cell becomes DBNull so the chart cell stays empty, and it does not
                    // count toward nonNaNExists.
                    if (Double.IsNaN(val)) {
                        row[rowNames[iRow].Name] = DBNull.Value;
                    } else {
                        // The sign is dropped: -3.5 is stored as 3.5 and 2 stays 2, so no negative
                        // value reaches the table from this path.
                        row[rowNames[iRow].Name] = val >= 0 ? val : -val;
                        nonNaNExists = true;
                    }
                    // When ranking is disabled, the ranking cell is left unset and reads as
                    // DBNull. The ranking row is still added, so both tables keep the same row
                    // count.
                    if (crossTable.IsRankingEnabled(selectedNumId)) {
                        rowRanking[rowNames[iRow].Name] = rankings[iRow, iCol];
                    }
                }
                table.Rows.Add(row);
                tableRanking.Rows.Add(rowRanking);
            }
            // This throws only when every cell was NaN or the grid was empty (numRow or numCol is
            // zero); one finite value anywhere is enough. The new tables are already assigned to
            // the fields when the exception is thrown.
            if (nonNaNExists == false) {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }
        /// <summary>
        /// Same as ConvertForRCSOffSingleNum with the roles swapped: chart rows are the cross-table
        /// rows in reverse, and chart columns are its columns. Output goes to the RCSwitched
        /// fields, so m_table and m_rankingTable are left as they were. With rows R1,R2,R3 and
        /// columns C1,C2, the rows come out R3,R2,R1 under columns name,C1,C2.
        /// </summary>
        protected override void ConvertForRCSOnSingleNum() {
            var crossTable = ((CChartSourceCross)m_source).CrossTable;
            var numRow = crossTable.RowDataList.Count;
            var numCol = crossTable.ColDataList.Count;
            var rowNames = crossTable.RowDataList;
            var columnNames = crossTable.ColDataList;

            m_tableRCSwitched = new DataTable();
            var table = m_tableRCSwitched;
            m_rankingTableRCSwitched = new DataTable();
            var tableRanking = m_rankingTableRCSwitched;

            //テーブルを作成
            DataColumn column;
            column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            tableRanking.Columns.Add(column);
            for (var iCol = 0; iCol < numCol; iCol++) {
                column = new DataColumn();
                column.DataType = Type.GetType("System.Double");
                column.Caption = Convert.ToString(iCol);
                column.ColumnName = columnNames[iCol].Name;
                table.Columns.Add(column);
                column = new DataColumn();
                column.DataType = Type.GetType("System.Double");
                column.Caption = Convert.ToString(iCol);
                column.ColumnName = columnNames[iCol].Name;
                tableRanking.Columns.Add(column);
            }
            int selectedNumId = m_spec.NumSelection.GetSelectedNumId(0);
            m_axisRange = AxisRange;
            double[,] numDataAbsValues = crossTable.NumDataAbsValues[selectedNumId];
            int[,] rankings = crossTable.Rankings[selectedNumId];
            bool nonNaNExists = false;
            for (int iRow = numRow - 1; iRow >= 0; iRow--) {
                var row = table.NewRow();
                row["name"] = rowNames[iRow].Name;
                var rowRanking = tableRanking.NewRow();
                rowRanking["name"] = rowNames[iRow].Name;
                for (int iCol = 0; iCol < numCol; iCol++) {
                    // The matrix is still read as [iRow, iCol]; only the loop nesting changed, not
                    // the indexing.
                    var val = numDataAbsValues[iRow, iCol];
                    if (Double.IsNaN(val)) {
                        row[columnNames[iCol].Name] = DBNull.Value;
                    } else {
                        row[columnNames[iCol].Name] = val >= 0 ? val : -val;
                        nonNaNExists = true;
                    }
                    if (crossTable.IsRankingEnabled(selectedNumId)) {
                        rowRanking[columnNames[iCol].Name] = rankings[iRow, iCol];
                    }
                }
                table.Rows.Add(row);
                tableRanking.Rows.Add(rowRanking);
            }
            if (nonNaNExists == false) {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }
        /// <summary>
        /// Each selected numeric item becomes a Double column, and each cross-table column becomes
        /// a chart row in reverse order, with all values read from one fixed cross-table row given
        /// by ItemSelection. With N1 and N2 selected and ItemSelection 1, row C2 holds the absolute
        /// values of N1[1, C2] and N2[1, C2].
        /// </summary>
        protected override void ConvertForRCSOffMultiNumRow() {
            var crossTable = ((CChartSourceCross)m_source).CrossTable;
            var numRow = crossTable.RowDataList.Count;
            var numCol = crossTable.ColDataList.Count;
            var rowNames = crossTable.RowDataList;
            var columnNames = crossTable.ColDataList;
            var numDataItems = crossTable.NumDataItems;
            var numNumDataItem = numDataItems.Count;

            m_table = new DataTable();
            var table = m_table;
            m_rankingTable = new DataTable();
            var tableRanking = m_rankingTable;
            DataColumn column;
            var numDataAbsValuesAll = new List<double[,]>();
            var rankingsAll = new List<int[,]>();

            //テーブルを作成
            column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            tableRanking.Columns.Add(column);
            // ExtractSelectedOrders receives the item list before any call to Selected in this
            // method, so whatever it prepares is in place for both loops below.
            m_spec.NumSelection.ExtractSelectedOrders(numDataItems);
            var itemSelection = m_spec.ItemSelection;
            // A value of -1 is replaced with numRow, and the result is used as the row index of
            // every matrix read below.
            if (itemSelection == -1) {
                itemSelection = numRow;
            }
            m_axisRange = AxisRange;
            // Matrices are collected for every item, selected or not, so that
            // numDataAbsValuesAll[iNum] stays aligned with iNum. Only selected items get a column
            // in the tables.
            for (var iNum = 0; iNum < numNumDataItem; iNum++) {
                numDataAbsValuesAll.Add(crossTable.NumDataAbsValues[iNum]);
                rankingsAll.Add(crossTable.Rankings[iNum]);
                if (m_spec.NumSelection.Selected(iNum)) {
                    column = new DataColumn();
                    column.DataType = Type.GetType("System.Double");
                    column.Caption = Convert.ToString(iNum);
                    column.ColumnName = numDataItems[iNum].Name;
                    table.Columns.Add(column);
                    column = new DataColumn();
                    column.DataType = Type.GetType("System.Double");
                    column.Caption = Convert.ToString(iNum);
                    column.ColumnName = numDataItems[iNum].Name;
                    tableRanking.Columns.Add(column);
                }
            }
            bool nonNaNExists = false;
            for (int iCol = numCol - 1; iCol >= 0; iCol--) {
                var row = table.NewRow();
                row["name"] = columnNames[iCol].Name;
                var rowRanking = tableRanking.NewRow();
                rowRanking["name"] = columnNames[iCol].Name;
                // Items are walked forward, in the same order their columns were created.
                // Unselected items are skipped, so no cell is written to a column that was never
                // added.
                for (int iNum = 0; iNum < numNumDataItem; iNum++) {
                    if (m_spec.NumSelection.Selected(iNum)) {
                        var val = numDataAbsValuesAll[iNum][itemSelection, iCol];
                        if (Double.IsNaN(val)) {
                            row[numDataItems[iNum].Name] = DBNull.Value;
                        } else {
                            row[numDataItems[iNum].Name] = val >= 0 ? val : -val;
                            nonNaNExists = true;
                        }
                        // Ranking is checked per item, so one ranking row can mix filled cells and
                        // DBNull cells when only some items have ranking enabled.
                        if (crossTable.IsRankingEnabled(iNum)) {
                            rowRanking[numDataItems[iNum].Name] = rankingsAll[iNum][itemSelection, iCol];
                        }
                    }
                }
                table.Rows.Add(row);
                tableRanking.Rows.Add(rowRanking);
            }
            if (nonNaNExists == false) {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }
        /// <summary>
        /// Selected numeric items become chart rows in reverse item order, and cross-table rows
        /// become the Double columns. All values are read from one fixed cross-table column given
        /// by ItemSelection. With items N1,N2,N3 where N2 is unselected, the chart rows are N3 then
        /// N1.
        /// </summary>
        protected override void ConvertForRCSOffMultiNumCol() {
            var crossTable = ((CChartSourceCross)m_source).CrossTable;
            var numRow = crossTable.RowDataList.Count;
            var numCol = crossTable.ColDataList.Count;
            var rowNames = crossTable.RowDataList;
            var columnNames = crossTable.ColDataList;
            var numDataItems = crossTable.NumDataItems;
            var numNumDataItem = numDataItems.Count;

            m_table = new DataTable();
            var table = m_table;
            m_rankingTable = new DataTable();
            var tableRanking = m_rankingTable;
            DataColumn column;
            var numDataAbsValuesAll = new List<double[,]>();
            var rankingsAll = new List<int[,]>();

            //テーブルを作成
            column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            tableRanking.Columns.Add(column);
            m_spec.NumSelection.ExtractSelectedOrders(numDataItems);
            var itemSelection = m_spec.ItemSelection;
            // Here -1 maps to numCol because ItemSelection is used as the column index, in the
            // form [iRow, itemSelection].
            if (itemSelection == -1) {
                itemSelection = numCol;
            }
            m_axisRange = AxisRange;
            // Matrices are collected for all items so that list positions match item indices. The
            // columns are built separately below because in this layout they come from the row
            // items, not from the selection.
            for (var iNum = 0; iNum < numNumDataItem; iNum++) {
                numDataAbsValuesAll.Add(crossTable.NumDataAbsValues[iNum]);
                int[,] intMatrix = crossTable.Rankings[iNum];
                rankingsAll.Add(intMatrix);
            }
            for (var iRow = 0; iRow < numRow; iRow++) {
                column = new DataColumn();
                column.DataType = Type.GetType("System.Double");
                column.Caption = Convert.ToString(iRow);
                column.ColumnName = rowNames[iRow].Name;
                table.Columns.Add(column);
                column = new DataColumn();
                column.DataType = Type.GetType("System.Double");
                column.Caption = Convert.ToString(iRow);
                column.ColumnName = rowNames[iRow].Name;
                tableRanking.Columns.Add(column);
            }
            bool nonNaNExists = false;
            // Selection is tested inside the reverse loop, so an unselected item produces no row
            // at all and the remaining rows keep reverse item order.
            for (int iNum = numNumDataItem - 1; iNum >= 0; iNum--) {
                if (m_spec.NumSelection.Selected(iNum)) {
                    var row = table.NewRow();
                    row["name"] = numDataItems[iNum].Name;
                    var rowRanking = tableRanking.NewRow();
                    rowRanking["name"] = numDataItems[iNum].Name;
                    for (int iRow = 0; iRow < numRow; iRow++) {
                        var val = numDataAbsValuesAll[iNum][iRow, itemSelection];
                        if (Double.IsNaN(val)) {
                            row[rowNames[iRow].Name] = DBNull.Value;
                        } else {
                            row[rowNames[iRow].Name] = val >= 0 ? val : -val;
                            nonNaNExists = true;
                        }
                        if (crossTable.IsRankingEnabled(iNum)) {
                            rowRanking[rowNames[iRow].Name] = rankingsAll[iNum][iRow, itemSelection];
                        }
                    }
                    table.Rows.Add(row);
                    tableRanking.Rows.Add(rowRanking);
                }
            }
            if (nonNaNExists == false) {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }
        /// <summary>
        /// Same layout as ConvertForRCSOffMultiNumRow, but chart rows are the cross-table rows in
        /// reverse, values come from one fixed cross-table column given by ItemSelection, and
        /// output goes to the RCSwitched tables.
        /// </summary>
        protected override void ConvertForRCSOnMultiNumRow() {
            var crossTable = ((CChartSourceCross)m_source).CrossTable;
            var numRow = crossTable.RowDataList.Count;
            var numCol = crossTable.ColDataList.Count;
            var rowNames = crossTable.RowDataList;
            var columnNames = crossTable.ColDataList;
            var numDataItems = crossTable.NumDataItems;
            var numNumDataItem = numDataItems.Count;

            m_tableRCSwitched = new DataTable();
            var table = m_tableRCSwitched;
            m_rankingTableRCSwitched = new DataTable();
            var tableRanking = m_rankingTableRCSwitched;
            DataColumn column;
            var numDataAbsValuesAll = new List<double[,]>();
            var rankingsAll = new List<int[,]>();

            //テーブルを作成
            column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            tableRanking.Columns.Add(column);
            m_spec.NumSelection.ExtractSelectedOrders(numDataItems);
            var itemSelection = m_spec.ItemSelection;
            // Here -1 becomes numCol because ItemSelection indexes the column dimension in this
            // variant.
            if (itemSelection == -1) {
                itemSelection = numCol;
            }
            m_axisRange = AxisRange;
            for (var iNum = 0; iNum < numNumDataItem; iNum++) {
                numDataAbsValuesAll.Add(crossTable.NumDataAbsValues[iNum]);
                rankingsAll.Add(crossTable.Rankings[iNum]);
                if (m_spec.NumSelection.Selected(iNum)) {
                    column = new DataColumn();
                    column.DataType = Type.GetType("System.Double");
                    column.Caption = Convert.ToString(iNum);
                    column.ColumnName = numDataItems[iNum].Name;
                    table.Columns.Add(column);
                    column = new DataColumn();
                    column.DataType = Type.GetType("System.Double");
                    column.Caption = Convert.ToString(iNum);
                    column.ColumnName = numDataItems[iNum].Name;
                    tableRanking.Columns.Add(column);
                }
            }
            bool nonNaNExists = false;
            for (int iRow = numRow - 1; iRow >= 0; iRow--) {
                var row = table.NewRow();
                row["name"] = rowNames[iRow].Name;
                var rowRanking = tableRanking.NewRow();
                rowRanking["name"] = rowNames[iRow].Name;
                for (int iNum = 0; iNum < numNumDataItem; iNum++) {
                    if (m_spec.NumSelection.Selected(iNum)) {
                        // The index order [iRow, itemSelection] fixes the column.
                        // ConvertForRCSOffMultiNumRow fixes the row instead.
                        var val = numDataAbsValuesAll[iNum][iRow, itemSelection];
                        if (Double.IsNaN(val)) {
                            row[numDataItems[iNum].Name] = DBNull.Value;
                        } else {
                            row[numDataItems[iNum].Name] = val >= 0 ? val : -val;
                            nonNaNExists = true;
                        }
                        if (crossTable.IsRankingEnabled(iNum)) {
                            rowRanking[numDataItems[iNum].Name] = rankingsAll[iNum][iRow, itemSelection];
                        }
                    }
                }
                table.Rows.Add(row);
                tableRanking.Rows.Add(rowRanking);
            }
            if (nonNaNExists == false) {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }
        /// <summary>
        /// Selected items become chart rows in reverse order, and cross-table columns become the
        /// Double columns. Values are taken from one fixed cross-table row given by ItemSelection,
        /// and output goes to the RCSwitched tables.
        /// </summary>
        protected override void ConvertForRCSOnMultiNumCol() {
            var crossTable = ((CChartSourceCross)m_source).CrossTable;
            var numRow = crossTable.RowDataList.Count;
            var numCol = crossTable.ColDataList.Count;
            var rowNames = crossTable.RowDataList;
            var columnNames = crossTable.ColDataList;
            var numDataItems = crossTable.NumDataItems;
            var numNumDataItem = numDataItems.Count;

            m_tableRCSwitched = new DataTable();
            var table = m_tableRCSwitched;
            m_rankingTableRCSwitched = new DataTable();
            var tableRanking = m_rankingTableRCSwitched;
            DataColumn column;
            var numDataAbsValuesAll = new List<double[,]>();
            var rankingsAll = new List<int[,]>();

            //テーブルを作成
            column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            tableRanking.Columns.Add(column);
            m_spec.NumSelection.ExtractSelectedOrders(numDataItems);
            var itemSelection = m_spec.ItemSelection;
            // Here -1 becomes numRow because ItemSelection indexes the row dimension in this
            // variant.
            if (itemSelection == -1) {
                itemSelection = numRow;
            }
            m_axisRange = AxisRange;
            for (var iNum = 0; iNum < numNumDataItem; iNum++) {
                numDataAbsValuesAll.Add(crossTable.NumDataAbsValues[iNum]);
                int[,] intMatrix = crossTable.Rankings[iNum];
                rankingsAll.Add(intMatrix);
            }
            for (var iCol = 0; iCol < numCol; iCol++) {
                column = new DataColumn();
                column.DataType = Type.GetType("System.Double");
                column.Caption = Convert.ToString(iCol);
                column.ColumnName = columnNames[iCol].Name;
                table.Columns.Add(column);
                column = new DataColumn();
                column.DataType = Type.GetType("System.Double");
                column.Caption = Convert.ToString(iCol);
                column.ColumnName = columnNames[iCol].Name;
                tableRanking.Columns.Add(column);
            }
            bool nonNaNExists = false;
            // As in ConvertForRCSOffMultiNumCol, only selected items produce a row, and they
            // appear from the highest item index down.
            for (int iNum = numNumDataItem - 1; iNum >= 0; iNum--) {
                if (m_spec.NumSelection.Selected(iNum)) {
                    var row = table.NewRow();
                    row["name"] = numDataItems[iNum].Name;
                    var rowRanking = tableRanking.NewRow();
                    rowRanking["name"] = numDataItems[iNum].Name;
                    for (int iCol = 0; iCol < numCol; iCol++) {
                        var val = numDataAbsValuesAll[iNum][itemSelection, iCol];
                        if (Double.IsNaN(val)) {
                            row[columnNames[iCol].Name] = DBNull.Value;
                        } else {
                            row[columnNames[iCol].Name] = val >= 0 ? val : -val;
                            nonNaNExists = true;
                        }
                        if (crossTable.IsRankingEnabled(iNum)) {
                            rowRanking[columnNames[iCol].Name] = rankingsAll[iNum][itemSelection, iCol];
                        }
                    }
                    table.Rows.Add(row);
                    tableRanking.Rows.Add(rowRanking);
                }
            }
            // Same no-data rule: a selection that is all NaN or empty throws after the RCSwitched
            // tables were already assigned.
            if (nonNaNExists == false) {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }

        /// <summary>
        /// Delegates to SCSpecElement.GetDataStringOfHorStack with the cross table, the spec and
        /// the chart category; RowItemName and ColumnItemName are not used. columnContext is
        /// lowered by one to match the leading name column in every table built here, so context
        /// column 1 is passed as 0.
        /// </summary>
        public override string GetDataStringAt(int rowContext, int columnContext, string RowItemName, string ColumnItemName) {
            return SCSpecElement.GetDataStringOfHorStack(
                ((CChartSourceCross)m_source).CrossTable, m_spec,
                IdentChartCategory(), rowContext, columnContext - 1);
        }
    }
}
