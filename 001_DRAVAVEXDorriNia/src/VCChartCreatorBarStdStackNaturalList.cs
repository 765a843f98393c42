/*
 * Supplies the two table conversions for a standard stacked chart, keeping the list's own order.
 * Each conversion builds a chart table and a parallel ranking table. Both tables have a string
 * "name" column plus one double column per stacked series. Cell values are stored as absolute
 * values, and NaN becomes DBNull. If no selected cell holds a number, CExceptionOfNoData is
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;

namespace DRAVAVEX.DorriNia
{
    //
    // 元のリスト構造をなるべく活かして作成する標準積上チャート用
    //
    internal abstract class VCChartCreatorBarStdStackNaturalList : VCChartCreatorBarStdStackList
    {
        /// <summary>
        /// Normal layout: rows are records in list order, and columns are the selected numeric
        /// items.
        /// </summary>
        protected override void ConvertForRCSOff()
        {
            CListTableContents tableContents = ((CChartSourceList)m_source).ListTable;
            List<CListTableRecord> records = tableContents.RecordDataList;
            int nRecords = records.Count;
            List<CNumDataItem> dataItems = tableContents.ListSpec.NumDataItems;
            int nDataItems = dataItems.Count;

            //
            // ここ以下で新DataTableを作成
            //
            m_table = new DataTable();
            // The chart table and ranking table are built side by side with identical columns, so
            // a ranking cell lines up with its value cell.
            DataTable table = m_table;
            m_rankingTable = new DataTable();
            DataTable tableRanking = m_rankingTable;

            // 項目列の定義
            DataColumn column = new DataColumn();
            // Each table gets a fresh DataColumn, since one column object cannot belong to two
            // tables.
            column.DataType = System.Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            tableRanking.Columns.Add(column);

            // データ列の定義
            for (int i = 0; i < nDataItems; i++)
            {
                // Only selected items become columns. The column name is the item name and the
                // caption is the item's index. Names must be distinct and must differ from "name",
                // because DataColumnCollection.Add throws DuplicateNameException on a repeat.
                if (m_spec.NumSelection.Selected(i))
                {
                    column = new DataColumn();
                    column.DataType = System.Type.GetType("System.Double");
                    column.Caption = Convert.ToString(i);
                    column.ColumnName = dataItems[i].Name;
                    table.Columns.Add(column);
                    column = new DataColumn();
                    column.DataType = System.Type.GetType("System.Double");
                    column.Caption = Convert.ToString(i);
                    column.ColumnName = dataItems[i].Name;
                    tableRanking.Columns.Add(column);
                }
            }

            //
            // テーブルの適用データ抜粋開始
            //
            m_spec.NumSelection.ExtractSelectedOrders(dataItems);

            //
            // テーブルの適用データ抜粋終了
            //
            DataRow dr;
            DataRow drRanking;
            // Set by any non-NaN selected cell; it decides whether the no-data exception is
            // thrown.
            bool dataFound = false;
            for (int i = 0; i < nRecords; i++)
            {
                dr = table.NewRow();
                dr["name"] = records[i].DataUnit.Name;
                drRanking = tableRanking.NewRow();
                drRanking["name"] = records[i].DataUnit.Name;
                for (int j = 0; j < nDataItems; j++)
                {
                    if (m_spec.NumSelection.Selected(j))
                    {
                        // The same Selected test as in the column loop, so every cell written here
                        // has a matching column.
                        double cellValue = records[i].NumDataValues[j];
                        if (double.IsNaN(cellValue))
                        {
                            dr[dataItems[j].Name] = System.DBNull.Value;
                        }
                        else
                        {
                            // Negative values are stored by magnitude, matching the absolute-value
                            // totals used for the axis range.
                            if (cellValue < 0)
                            {
                                cellValue = (-1) * cellValue;
                            }
                            dr[dataItems[j].Name] = cellValue;
                            dataFound = true;
                        }
                        // Rankings are copied only for items with ranking enabled. Other ranking
                        // cells keep the DataRow default of DBNull.
                        if (tableContents.ListSpec.IsRankingEnabled(j))
                        {
                            drRanking[dataItems[j].Name] = records[i].Rankings[j];
                        }
                    }
                }
                table.Rows.Add(dr);
                tableRanking.Rows.Add(drRanking);
            }
            // Thrown when there are no records, no selected items, or only NaN values among the
            // selected cells.
            if (!dataFound)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }

        /// <summary>
        /// Switched layout: columns are every record, named by its data unit name, and rows are the
        /// selected items.
        /// </summary>
        protected override void ConvertForRCSOn()
        {
            CListTableContents tableContents = ((CChartSourceList)m_source).ListTable;
            List<CListTableRecord> records = tableContents.RecordDataList;
            int nRecords = records.Count;
            List<CNumDataItem> dataItems = tableContents.ListSpec.NumDataItems;
            int nDataItems = dataItems.Count;

            //
            // ここ以下で新DataTableを作成
            //
            m_tableRCSwitched = new DataTable();
            DataTable table = m_tableRCSwitched;
            m_rankingTableRCSwitched = new DataTable();
            DataTable tableRanking = m_rankingTableRCSwitched;

            // 項目列の定義
            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            tableRanking.Columns.Add(column);

            // データ列の定義
            for (int i = 0; i < nRecords; i++)
            {
                // Every record becomes a column here, unfiltered, so record names must be distinct
                // and must not clash with "name".
                column = new DataColumn();
                column.DataType = System.Type.GetType("System.Double");
                column.Caption = Convert.ToString(i);
                column.ColumnName = records[i].DataUnit.Name;
                table.Columns.Add(column);
                column = new DataColumn();
                column.DataType = System.Type.GetType("System.Double");
                column.Caption = Convert.ToString(i);
                column.ColumnName = records[i].DataUnit.Name;
                tableRanking.Columns.Add(column);
            }

            //
            // テーブルの適用データ抜粋開始
            //
            m_spec.NumSelection.ExtractSelectedOrders(tableContents.ListSpec.NumDataItems);

            //
            // テーブルの適用データ抜粋終了
            //
            DataRow dr;
            DataRow drRanking;
            bool dataFound = false;
            // Rows follow item order, and an unselected item produces no row.
            for (int i = 0; i < nDataItems; i++)
            {
                if (m_spec.NumSelection.Selected(i))
                {
                    dr = table.NewRow();
                    dr["name"] = dataItems[i].Name;
                    drRanking = tableRanking.NewRow();
                    drRanking["name"] = dataItems[i].Name;
                    for (int j = 0; j < nRecords; j++)
                    {
                        // The cell for item i in record j; NaN becomes DBNull, and any other value
                        // is stored as its absolute value.
                        double cellValue = records[j].NumDataValues[i];
                        if (double.IsNaN(cellValue))
                        {
                            dr[records[j].DataUnit.Name] = System.DBNull.Value;
                        }
                        else
                        {
                            if (cellValue < 0)
                            {
                                cellValue = (-1) * cellValue;
                            }
                            dr[records[j].DataUnit.Name] = cellValue;
                            dataFound = true;
                        }
                        // The ranking check is per item, so a row either has rankings in all its
                        // cells or in none.
                        if (tableContents.ListSpec.IsRankingEnabled(i))
                        {
                            drRanking[records[j].DataUnit.Name] = records[j].Rankings[i];
                        }
                    }
                    table.Rows.Add(dr);
                    tableRanking.Rows.Add(drRanking);
                }
            }
            // Same no-data rule as the normal layout.
            if (!dataFound)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }
    }
}
