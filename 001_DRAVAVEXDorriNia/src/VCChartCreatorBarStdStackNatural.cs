/*
 * Turns the cross table held by m_source into two parallel DataTables for a stacked bar chart: one
 * of cell values and one of rankings, with identical column layouts. Each Convert override picks a
 * layout from whether the row/column switch (RCS) is on and whether one or several numeric items
 * are charted. It then adds a string "name" label column followed by Double series columns, and
 * fills one DataRow per category in both tables in step. Every value is written as its magnitude
 * and NaN becomes DBNull; a method that finds no non-NaN cell throws CExceptionOfNoData.
 * m_spec.RowColSwitched decides which pair of table fields receives the output, and each call
 * replaces that pair with new tables.
 */
namespace DRAVAVEX.DorriNia {
  using System.Data;

  // NaturalモードAxis(満数)の積み上げ棒グラフ作成クラス 
  abstract class VCChartCreatorBarStdStackNatural : VCChartCreatorBarStdStack {

    // RCSオフ、数値1項目
    protected override void ConvertForRCSOffSingleNum() {
      // m_source must be a CChartSourceCross or this cast throws InvalidCastException. In this
      // layout each cross-table row item becomes a series column and each column item becomes a
      // chart row, so the data is read transposed.
      CCrossTableContents cross = ((CChartSourceCross)m_source).CrossTable;
      int vRowNum = cross.RowDataList.Count;
      int vColNum = cross.ColDataList.Count;
      System.Collections.Generic.List<CDataUnit> rowData = cross.RowDataList;
      System.Collections.Generic.List<CDataUnit> colData = cross.ColDataList;

      DataTable tbl;
      DataTable rankTbl;

      // The flag only decides which pair of fields holds the output; the shape built below is the
      // same either way. The new tables are assigned before any data is read, so an exception
      // later in the method leaves the fields holding partly filled tables.
      if (m_spec.RowColSwitched) {
        m_tableRCSwitched = new DataTable();
        tbl = m_tableRCSwitched;
        m_rankingTableRCSwitched = new DataTable();
        rankTbl = m_rankingTableRCSwitched;
      } else {
        m_table = new DataTable();
        tbl = m_table;
        m_rankingTable = new DataTable();
        rankTbl = m_rankingTable;
      }

      // Both tables start with the same string "name" column so that a given cell position means
      // the same category and series in each. Rows below write to it by name, so it must exist
      // before any row is filled.
      DataColumn wColumn;
      wColumn = new DataColumn();
      wColumn.DataType = System.Type.GetType("System.String");
      wColumn.Caption = "列";
      wColumn.ColumnName = "name";
      tbl.Columns.Add(wColumn);

      wColumn = new DataColumn();
      wColumn.DataType = System.Type.GetType("System.String");
      wColumn.Caption = "列";
      wColumn.ColumnName = "name";
      rankTbl.Columns.Add(wColumn);

      // One Double column per row item, added to both tables in step. Column names are the item
      // names, and DataColumnCollection rejects a second column with the same name (compared
      // without case by default). Two row items with equal names, or a row item called "name",
      // therefore make Add throw DuplicateNameException.
      for (int loop = 0; loop < vRowNum; loop++) {
        wColumn = new DataColumn();
        wColumn.DataType = System.Type.GetType("System.Double");
        // Caption holds the item's index in the source list as text, e.g. "0", "1", "2" for three
        // row items.
        wColumn.Caption = System.Convert.ToString(loop);
        wColumn.ColumnName = rowData[loop].Name;
        tbl.Columns.Add(wColumn);

        wColumn = new DataColumn();
        wColumn.DataType = System.Type.GetType("System.Double");
        wColumn.Caption = System.Convert.ToString(loop);
        wColumn.ColumnName = rowData[loop].Name;
        rankTbl.Columns.Add(wColumn);
      }

      // Only the numeric item at selection position 0 is charted in the single-item layouts.
      int chosenNumId = m_spec.NumSelection.GetSelectedNumId(0);

      // AxisRange is read once here, before the tables are filled, and stored in m_axisRange.
      m_axisRange = AxisRange;

      // Values and rankings are looked up with the same item id, so both tables describe the same
      // numeric item.
      double[,] wData = cross.NumDataAbsValues[chosenNumId];
      int[,] wRanking = cross.Rankings[chosenNumId];

      // Set when any cell is a real number. It stays false only if every cell is NaN or the loops
      // run zero times, e.g. when there are no column items.
      System.Boolean isNormalValueExists = false;
      for (int loop = 0; loop < vColNum; loop++) {
        DataRow wRow = tbl.NewRow();
        wRow["name"] = colData[loop].Name;

        DataRow wRow2 = rankTbl.NewRow();
        wRow2["name"] = colData[loop].Name;

        for (int loop2 = 0; loop2 < vRowNum; loop2++) {
          // The array is indexed [row item, column item], so loop2 (the series column) is the
          // first index here and loop (the chart row) the second; chart row 1, series 0 reads
          // wData[0, 1].
          double wVal = wData[loop2, loop];
          // NaN marks a cell without a value and becomes DBNull, so the cell stays empty rather
          // than zero.
          if (System.Double.IsNaN(wVal)) {
            wRow[rowData[loop2].Name] = System.DBNull.Value;
          } else {
            // The magnitude is stored: -3.5 is written as 3.5 and 3.5 stays 3.5, so stacked
            // segments are never negative.
            wRow[rowData[loop2].Name] = wVal >= 0 ? wVal : -wVal;
            isNormalValueExists = true;
          }

          // When ranking is disabled for the item, the ranking cell is left unset and reads as
          // DBNull. The int rank is converted to double on assignment because the column type is
          // Double.
          if (cross.IsRankingEnabled(chosenNumId)) {
            wRow2[rowData[loop2].Name] = wRanking[loop2, loop];
          }
        }
        // Each value row and its ranking row are added together, so row i of both tables refers to
        // the same category.
        tbl.Rows.Add(wRow);
        rankTbl.Rows.Add(wRow2);
      }

      // The check runs only after both tables are fully built, so the exception means the whole
      // selection had no value, not just one category.
      if (!isNormalValueExists) {
        throw new CExceptionOfNoData("対象データがありません。");
      }
    }

    // RCSオン、数値1項目
    protected override void ConvertForRCSOnSingleNum() {
      // Same construction as the RCS-off single-item case, with the axes kept as in the cross
      // table. Column items become series columns, row items become chart rows, and the array is
      // read without transposing.
      CCrossTableContents cross = ((CChartSourceCross)m_source).CrossTable;
      int vRowNum = cross.RowDataList.Count;
      int vColNum = cross.ColDataList.Count;
      System.Collections.Generic.List<CDataUnit> rowData = cross.RowDataList;
      System.Collections.Generic.List<CDataUnit> colData = cross.ColDataList;

      DataTable tbl;
      DataTable rankTbl;

      if (m_spec.RowColSwitched) {
        m_tableRCSwitched = new DataTable();
        tbl = m_tableRCSwitched;
        m_rankingTableRCSwitched = new DataTable();
        rankTbl = m_rankingTableRCSwitched;
      } else {
        m_table = new DataTable();
        tbl = m_table;
        m_rankingTable = new DataTable();
        rankTbl = m_rankingTable;
      }

      DataColumn wColumn;
      wColumn = new DataColumn();
      wColumn.DataType = System.Type.GetType("System.String");
      wColumn.Caption = "列";
      wColumn.ColumnName = "name";
      tbl.Columns.Add(wColumn);

      wColumn = new DataColumn();
      wColumn.DataType = System.Type.GetType("System.String");
      wColumn.Caption = "列";
      wColumn.ColumnName = "name";
      rankTbl.Columns.Add(wColumn);

      // Series columns are named after column items here; the same duplicate-name rule applies as
      // for row items.
      for (int loop = 0; loop < vColNum; loop++) {
        wColumn = new DataColumn();
        wColumn.DataType = System.Type.GetType("System.Double");
        wColumn.Caption = System.Convert.ToString(loop);
        wColumn.ColumnName = colData[loop].Name;
        tbl.Columns.Add(wColumn);

        wColumn = new DataColumn();
        wColumn.DataType = System.Type.GetType("System.Double");
        wColumn.Caption = System.Convert.ToString(loop);
        wColumn.ColumnName = colData[loop].Name;
        rankTbl.Columns.Add(wColumn);
      }

      int chosenNumId = m_spec.NumSelection.GetSelectedNumId(0);

      m_axisRange = AxisRange;

      double[,] wData = cross.NumDataAbsValues[chosenNumId];
      int[,] wRanking = cross.Rankings[chosenNumId];

      System.Boolean isNormalValueExists = false;
      for (int loop = 0; loop < vRowNum; loop++) {
        DataRow wRow = tbl.NewRow();
        wRow["name"] = rowData[loop].Name;

        DataRow wRow2 = rankTbl.NewRow();
        wRow2["name"] = rowData[loop].Name;

        for (int loop2 = 0; loop2 < vColNum; loop2++) {
          // Row index loop and column index loop2 follow the array's own order, e.g. chart row 2,
          // series 0 reads wData[2, 0].
          double wVal = wData[loop, loop2];
          if (System.Double.IsNaN(wVal)) {
            wRow[colData[loop2].Name] = System.DBNull.Value;
          } else {
            wRow[colData[loop2].Name] = wVal >= 0 ? wVal : -wVal;
            isNormalValueExists = true;
          }

          // Ranking cells follow the same positions as the values, so rankTbl stays aligned with
          // tbl.
          if (cross.IsRankingEnabled(chosenNumId)) {
            wRow2[colData[loop2].Name] = wRanking[loop, loop2];
          }
        }
        tbl.Rows.Add(wRow);
        rankTbl.Rows.Add(wRow2);
      }

      if (!isNormalValueExists) {
        throw new CExceptionOfNoData("対象データがありません。");
      }
    }

    // RCSオフ、数値複数項目選択、縦に並べる
    protected override void ConvertForRCSOffMultiNumRow() {
      // Charts several numeric items for one fixed cross-table row. Series columns are the
      // selected numeric items and chart rows are the column items.
      CCrossTableContents cross = ((CChartSourceCross)m_source).CrossTable;

      int vRowNum = cross.RowDataList.Count;
      int vColNum = cross.ColDataList.Count;

      System.Collections.Generic.List<CDataUnit> colData = cross.ColDataList;
      System.Collections.Generic.List<CNumDataItem> numData = cross.NumDataItems;
      int vNumNum = numData.Count;

      DataTable tbl;
      DataTable rankTbl;

      if (m_spec.RowColSwitched) {
        m_tableRCSwitched = new DataTable();
        tbl = m_tableRCSwitched;
        m_rankingTableRCSwitched = new DataTable();
        rankTbl = m_rankingTableRCSwitched;
      } else {
        m_table = new DataTable();
        tbl = m_table;
        m_rankingTable = new DataTable();
        rankTbl = m_rankingTable;
      }

      DataColumn wColumn;
      // These lists hold the arrays of every numeric item, selected or not, so a list index equals
      // the numData index used when filling.
      System.Collections.Generic.List<double[,]> chosenData = new System.Collections.Generic.List<double[,]>();
      System.Collections.Generic.List<int[,]> chosenRankingData = new System.Collections.Generic.List<int[,]>();


      wColumn = new DataColumn();
      wColumn.DataType = System.Type.GetType("System.String");
      wColumn.Caption = "列";
      wColumn.ColumnName = "name";
      tbl.Columns.Add(wColumn);

      wColumn = new DataColumn();
      wColumn.DataType = System.Type.GetType("System.String");
      wColumn.Caption = "列";
      wColumn.ColumnName = "name";
      rankTbl.Columns.Add(wColumn);

      // Called on the item list before Selected is queried below.
      m_spec.NumSelection.ExtractSelectedOrders(numData);
      // ItemSelection picks the cross-table row to chart. The value -1 is replaced by vRowNum, the
      // index just past the last listed row, and the value arrays are then read at that position;
      // with 4 row items, -1 becomes 4.
      long chosenRow = m_spec.ItemSelection;
      if (chosenRow == -1) {
        chosenRow = vRowNum;
      }
      m_axisRange = AxisRange;

      // Columns are added only for selected items, but Caption keeps the full-list index.
      // Selecting items 0 and 2 of three gives captions "0" and "2".
      for (int loop = 0; loop < vNumNum; loop++) {
        chosenData.Add(cross.NumDataAbsValues[loop]);
        chosenRankingData.Add(cross.Rankings[loop]);
        if (m_spec.NumSelection.Selected(loop)) {
          wColumn = new DataColumn();
          wColumn.DataType = System.Type.GetType("System.Double");
          wColumn.Caption = System.Convert.ToString(loop);
          wColumn.ColumnName = numData[loop].Name;
          tbl.Columns.Add(wColumn);

          wColumn = new DataColumn();
          wColumn.DataType = System.Type.GetType("System.Double");
          wColumn.Caption = System.Convert.ToString(loop);
          wColumn.ColumnName = numData[loop].Name;
          rankTbl.Columns.Add(wColumn);
        }
      }

      System.Boolean isNormalValueExists = false;
      for (int loop = 0; loop < vColNum; loop++) {
        DataRow wRow = tbl.NewRow();
        wRow["name"] = colData[loop].Name;

        DataRow wRow2 = rankTbl.NewRow();
        wRow2["name"] = colData[loop].Name;

        // Unselected items have no column, so only selected ones are written; writing an
        // unselected name would fail because the column does not exist.
        for (int loop2 = 0; loop2 < vNumNum; loop2++) {
          if (m_spec.NumSelection.Selected(loop2)) {
            // chosenRow is fixed for the whole loop and only the column index varies, e.g. item 1
            // on chart row 3 reads chosenData[1][chosenRow, 3].
            double wVal = chosenData[loop2][chosenRow, loop];
            if (System.Double.IsNaN(wVal)) {
              wRow[numData[loop2].Name] = System.DBNull.Value;
            } else {
              wRow[numData[loop2].Name] = wVal >= 0 ? wVal : -wVal;
              isNormalValueExists = true;
            }

            // Ranking is checked per numeric item, so one chart row can have ranks for some series
            // and DBNull for others.
            if (cross.IsRankingEnabled(loop2)) {
              wRow2[numData[loop2].Name] = chosenRankingData[loop2][chosenRow, loop];
            }
          }
        }
        tbl.Rows.Add(wRow);
        rankTbl.Rows.Add(wRow2);
      }

      if (!isNormalValueExists) {
        throw new CExceptionOfNoData("対象データがありません。");
      }
    }

    // RCSオフ、数値複数項目選択、横に並べる
    protected override void ConvertForRCSOffMultiNumCol() {
      // Layout flipped from the vertical case: chart rows are the selected numeric items and
      // series columns are the row items, all read from one fixed cross-table column.
      CCrossTableContents cross = ((CChartSourceCross)m_source).CrossTable;
      int vRowNum = cross.RowDataList.Count;
      int vColNum = cross.ColDataList.Count;
      System.Collections.Generic.List<CDataUnit> rowData = cross.RowDataList;

      System.Collections.Generic.List<CNumDataItem> numData = cross.NumDataItems;
      int vNumNum = numData.Count;

      DataTable tbl;
      DataTable rankTbl;

      if (m_spec.RowColSwitched) {
        m_tableRCSwitched = new DataTable();
        tbl = m_tableRCSwitched;
        m_rankingTableRCSwitched = new DataTable();
        rankTbl = m_rankingTableRCSwitched;
      } else {
        m_table = new DataTable();
        tbl = m_table;
        m_rankingTable = new DataTable();
        rankTbl = m_rankingTable;
      }

      DataColumn wColumn;
      System.Collections.Generic.List<double[,]> chosenData = new System.Collections.Generic.List<double[,]>();
      System.Collections.Generic.List<int[,]> chosenRankingData = new System.Collections.Generic.List<int[,]>();

      wColumn = new DataColumn();
      wColumn.DataType = System.Type.GetType("System.String");
      wColumn.Caption = "列";
      wColumn.ColumnName = "name";
      tbl.Columns.Add(wColumn);

      wColumn = new DataColumn();
      wColumn.DataType = System.Type.GetType("System.String");
      wColumn.Caption = "列";
      wColumn.ColumnName = "name";
      rankTbl.Columns.Add(wColumn);

      m_spec.NumSelection.ExtractSelectedOrders(numData);
      // ItemSelection is a column index here; -1 becomes vColNum, one past the last column item.
      long chosenCol = m_spec.ItemSelection;
      if (chosenCol == -1) {
        chosenCol = vColNum;
      }
      m_axisRange = AxisRange;

      // Arrays for all items are collected without filtering, so the index in the fill loop
      // matches numData.
      for (int loop = 0; loop < vNumNum; loop++) {
        chosenData.Add(cross.NumDataAbsValues[loop]);
        int[,] wRanking = cross.Rankings[loop];
        chosenRankingData.Add(wRanking);
      }

      for (int loop = 0; loop < vRowNum; loop++) {
        wColumn = new DataColumn();
        wColumn.DataType = System.Type.GetType("System.Double");
        wColumn.Caption = System.Convert.ToString(loop);
        wColumn.ColumnName = rowData[loop].Name;
        tbl.Columns.Add(wColumn);

        wColumn = new DataColumn();
        wColumn.DataType = System.Type.GetType("System.Double");
        wColumn.Caption = System.Convert.ToString(loop);
        wColumn.ColumnName = rowData[loop].Name;
        rankTbl.Columns.Add(wColumn);
      }

      System.Boolean isNormalValueExists = false;
      // Only selected items produce rows, so the table has as many rows as items selected. If none
      // is selected, no rows are added and the no-data exception follows.
      for (int loop = 0; loop < vNumNum; loop++) {
        if (m_spec.NumSelection.Selected(loop)) {
          DataRow wRow = tbl.NewRow();
          wRow["name"] = numData[loop].Name;

          DataRow wRow2 = rankTbl.NewRow();
          wRow2["name"] = numData[loop].Name;

          for (int loop2 = 0; loop2 < vRowNum; loop2++) {
            // The row index varies and the column stays at chosenCol, e.g. series 2 of item 0
            // reads chosenData[0][2, chosenCol].
            double wVal = chosenData[loop][loop2, chosenCol];
            if (System.Double.IsNaN(wVal)) {
              wRow[rowData[loop2].Name] = System.DBNull.Value;
            } else {
              wRow[rowData[loop2].Name] = wVal >= 0 ? wVal : -wVal;
              isNormalValueExists = true;
            }

            if (cross.IsRankingEnabled(loop)) {
              wRow2[rowData[loop2].Name] = chosenRankingData[loop][loop2, chosenCol];
            }
          }
          tbl.Rows.Add(wRow);
          rankTbl.Rows.Add(wRow2);
        }
      }

      if (!isNormalValueExists) {
        throw new CExceptionOfNoData("対象データがありません。");
      }
    }

    // RCSオン、数値複数項目選択、縦に並べる
    protected override void ConvertForRCSOnMultiNumRow() {
      // RCS-on counterpart of the vertical multi-item layout. Chart rows are row items and series
      // columns are the selected numeric items, taken from one fixed cross-table column.
      CCrossTableContents cross = ((CChartSourceCross)m_source).CrossTable;

      int vRowNum = cross.RowDataList.Count;
      int vColNum = cross.ColDataList.Count;

      System.Collections.Generic.List<CDataUnit> rowData = cross.RowDataList;
      System.Collections.Generic.List<CNumDataItem> numData = cross.NumDataItems;
      int vNumNum = numData.Count;

      DataTable tbl;
      DataTable rankTbl;

      if (m_spec.RowColSwitched) {
        m_tableRCSwitched = new DataTable();
        tbl = m_tableRCSwitched;
        m_rankingTableRCSwitched = new DataTable();
        rankTbl = m_rankingTableRCSwitched;
      } else {
        m_table = new DataTable();
        tbl = m_table;
        m_rankingTable = new DataTable();
        rankTbl = m_rankingTable;
      }

      DataColumn wColumn;
      System.Collections.Generic.List<double[,]> chosenData = new System.Collections.Generic.List<double[,]>();
      System.Collections.Generic.List<int[,]> chosenRankingData = new System.Collections.Generic.List<int[,]>();

      wColumn = new DataColumn();
      wColumn.DataType = System.Type.GetType("System.String");
      wColumn.Caption = "列";
      wColumn.ColumnName = "name";
      tbl.Columns.Add(wColumn);

      wColumn = new DataColumn();
      wColumn.DataType = System.Type.GetType("System.String");
      wColumn.Caption = "列";
      wColumn.ColumnName = "name";
      rankTbl.Columns.Add(wColumn);

      m_spec.NumSelection.ExtractSelectedOrders(numData);
      // Although named chosenRow, the value is used below as the second (column) index, and -1 is
      // replaced by vColNum to match.
      long chosenRow = m_spec.ItemSelection;
      if (chosenRow == -1) {
        chosenRow = vColNum;
      }
      m_axisRange = AxisRange;

      for (int loop = 0; loop < vNumNum; loop++) {
        chosenData.Add(cross.NumDataAbsValues[loop]);
        chosenRankingData.Add(cross.Rankings[loop]);
        if (m_spec.NumSelection.Selected(loop)) {
          wColumn = new DataColumn();
          wColumn.DataType = System.Type.GetType("System.Double");
          wColumn.Caption = System.Convert.ToString(loop);
          wColumn.ColumnName = numData[loop].Name;
          tbl.Columns.Add(wColumn);

          wColumn = new DataColumn();
          wColumn.DataType = System.Type.GetType("System.Double");
          wColumn.Caption = System.Convert.ToString(loop);
          wColumn.ColumnName = numData[loop].Name;
          rankTbl.Columns.Add(wColumn);
        }
      }

      System.Boolean isNormalValueExists = false;
      for (int loop = 0; loop < vRowNum; loop++) {
        DataRow wRow = tbl.NewRow();
        wRow["name"] = rowData[loop].Name;

        DataRow wRow2 = rankTbl.NewRow();
        wRow2["name"] = rowData[loop].Name;

        for (int loop2 = 0; loop2 < vNumNum; loop2++) {
          if (m_spec.NumSelection.Selected(loop2)) {
            // loop walks the row items while the column index stays at chosenRow for every numeric
            // item.
            double wVal = chosenData[loop2][loop, chosenRow];
            if (System.Double.IsNaN(wVal)) {
              wRow[numData[loop2].Name] = System.DBNull.Value;
            } else {
              wRow[numData[loop2].Name] = wVal >= 0 ? wVal : -wVal;
              isNormalValueExists = true;
            }

            if (cross.IsRankingEnabled(loop2)) {
              wRow2[numData[loop2].Name] = chosenRankingData[loop2][loop, chosenRow];
            }
          }
        }
        tbl.Rows.Add(wRow);
        rankTbl.Rows.Add(wRow2);
      }

      if (!isNormalValueExists) {
        throw new CExceptionOfNoData("対象データがありません。");
      }
    }

    // RCSオン、数値複数項目選択、横に並べる
    protected override void ConvertForRCSOnMultiNumCol() {
      // Chart rows are the selected numeric items and series columns the column items, taken from
      // one fixed cross-table row.
      CCrossTableContents cross = ((CChartSourceCross)m_source).CrossTable;

      int vRowNum = cross.RowDataList.Count;
      int vColNum = cross.ColDataList.Count;
      System.Collections.Generic.List<CDataUnit> colData = cross.ColDataList;

      System.Collections.Generic.List<CNumDataItem> numData = cross.NumDataItems;
      int vNumNum = numData.Count;

      DataTable tbl;
      DataTable rankTbl;


      if (m_spec.RowColSwitched) {
        m_tableRCSwitched = new DataTable();
        tbl = m_tableRCSwitched;
        m_rankingTableRCSwitched = new DataTable();
        rankTbl = m_rankingTableRCSwitched;
      } else {
        m_table = new DataTable();
        tbl = m_table;
        m_rankingTable = new DataTable();
        rankTbl = m_rankingTable;
      }

      DataColumn wColumn;

      System.Collections.Generic.List<double[,]> chosenData = new System.Collections.Generic.List<double[,]>();
      System.Collections.Generic.List<int[,]> chosenRankingData = new System.Collections.Generic.List<int[,]>();

      wColumn = new DataColumn();
      wColumn.DataType = System.Type.GetType("System.String");
      wColumn.Caption = "列";
      wColumn.ColumnName = "name";
      tbl.Columns.Add(wColumn);

      wColumn = new DataColumn();
      wColumn.DataType = System.Type.GetType("System.String");
      wColumn.Caption = "列";
      wColumn.ColumnName = "name";
      rankTbl.Columns.Add(wColumn);

      m_spec.NumSelection.ExtractSelectedOrders(numData);
      // Named chosenCol but used below as the first (row) index; -1 is replaced by vRowNum
      // accordingly.
      long chosenCol = m_spec.ItemSelection;
      if (chosenCol == -1) {
        chosenCol = vRowNum;
      }
      m_axisRange = AxisRange;

      for (int loop = 0; loop < vNumNum; loop++) {
        chosenData.Add(cross.NumDataAbsValues[loop]);
        int[,] wRanking = cross.Rankings[loop];
        chosenRankingData.Add(wRanking);
      }

      for (int loop = 0; loop < vColNum; loop++) {
        wColumn = new DataColumn();
        wColumn.DataType = System.Type.GetType("System.Double");
        wColumn.Caption = System.Convert.ToString(loop);
        wColumn.ColumnName = colData[loop].Name;
        tbl.Columns.Add(wColumn);

        wColumn = new DataColumn();
        wColumn.DataType = System.Type.GetType("System.Double");
        wColumn.Caption = System.Convert.ToString(loop);
        wColumn.ColumnName = colData[loop].Name;
        rankTbl.Columns.Add(wColumn);
      }

      System.Boolean isNormalValueExists = false;
      for (int loop = 0; loop < vNumNum; loop++) {
        if (m_spec.NumSelection.Selected(loop)) {
          DataRow wRow = tbl.NewRow();
          wRow["name"] = numData[loop].Name;

          DataRow wRow2 = rankTbl.NewRow();
          wRow2["name"] = numData[loop].Name;

          for (int loop2 = 0; loop2 < vColNum; loop2++) {
            // The row stays at chosenCol and loop2 moves across column items, e.g. item 0, series
            // 3 reads chosenData[0][chosenCol, 3].
            double wVal = chosenData[loop][chosenCol, loop2];
            if (System.Double.IsNaN(wVal)) {
              wRow[colData[loop2].Name] = System.DBNull.Value;
            } else {
              wRow[colData[loop2].Name] = wVal >= 0 ? wVal : -wVal;
              isNormalValueExists = true;
            }

            // As in the other layouts, items without ranking leave their ranking row as DBNull
            // cells.
            if (cross.IsRankingEnabled(loop)) {
              wRow2[colData[loop2].Name] = chosenRankingData[loop][chosenCol, loop2];
            }
          }
          tbl.Rows.Add(wRow);
          rankTbl.Rows.Add(wRow2);
        }
      }

      if (!isNormalValueExists) {
        throw new CExceptionOfNoData("対象データがありません。");
      }
    }

    // 詳細テキスト用の関数
    public override string GetDataStringAt(int rowContext, int columnContext, string RowItemName, string ColumnItemName) {
      // Forwards to SCSpecElement.GetDataStringOfVerBar with the cross table, the spec and
      // IdentChartCategory(), passing columnContext one lower. In the tables built above, column 0
      // is the "name" label, so data series start at column 1.
      return SCSpecElement.GetDataStringOfVerBar(((CChartSourceCross)m_source).CrossTable, m_spec, IdentChartCategory(), rowContext, columnContext - 1); /*セルの行番号縦棒は１つずれる*/
    }
  }
}
