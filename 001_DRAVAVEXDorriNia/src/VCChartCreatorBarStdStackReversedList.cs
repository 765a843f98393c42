/*
 * Supplies the two table conversions for a standard stacked chart with the row order reversed from
 * the list. The table shape, selection filtering, absolute-value storage, NaN to DBNull and
 * ranking copying are the same as in the natural-order conversion. Only the outer loop runs from
 * the last element to the first, so the last record or item becomes the first row. An exception is
 * thrown when no selected cell holds a number.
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
    // 元のリスト構造が逆になるように構成して作成する標準積上チャート用
    //
    internal abstract class VCChartCreatorBarStdStackReversedList : VCChartCreatorBarStdStackList
    {
        /// <summary>
        /// Normal layout in reverse: one row per record, with the last record first.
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
            // The chart and ranking tables are filled in step, with identical columns and row
            // order.
            DataTable table = m_table;
            m_rankingTable = new DataTable();
            DataTable tableRanking = m_rankingTable;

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
            for (int i = 0; i < nDataItems; i++)
            {
                // Columns are the selected items in their original order; only rows are reversed.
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
            bool dataFound = false;
            // Walks records from last to first, so records A, B, C become rows C, B, A.
            for (int i = nRecords - 1; i >= 0; i--)
            {
                dr = table.NewRow();
                dr["name"] = records[i].DataUnit.Name;
                drRanking = tableRanking.NewRow();
                drRanking["name"] = records[i].DataUnit.Name;
                for (int j = 0; j < nDataItems; j++)
                {
                    if (m_spec.NumSelection.Selected(j))
                    {
                        // NaN becomes DBNull, and negative values are stored as magnitudes for
                        // stacking.
                        double cellValue = records[i].NumDataValues[j];
                        if (double.IsNaN(cellValue))
                        {
                            dr[dataItems[j].Name] = System.DBNull.Value;
                        }
                        else
                        {
                            if (cellValue < 0)
                            {
                                cellValue = (-1) * cellValue;
                            }
                            dr[dataItems[j].Name] = cellValue;
                            dataFound = true;
                        }
                        // Rankings are copied only where ranking is enabled for the item, in the
                        // same reversed row.
                        if (tableContents.ListSpec.IsRankingEnabled(j))
                        {
                            drRanking[dataItems[j].Name] = records[i].Rankings[j];
                        }
                    }
                }
                table.Rows.Add(dr);
                tableRanking.Rows.Add(drRanking);
            }
            // Thrown when no selected cell across all records holds a number.
            if (!dataFound)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }

        /// <summary>
        /// Switched layout in reverse: columns are all records in original order, and rows are
        /// selected items from last to first.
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
                // Each record is a column in both tables, named by its data unit name.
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
            // Walks items from last to first and skips unselected ones. With items X, Y, Z all
            // selected, the rows are Z, Y, X.
            for (int i = nDataItems - 1; i >= 0; i--)
            {
                if (m_spec.NumSelection.Selected(i))
                {
                    dr = table.NewRow();
                    dr["name"] = dataItems[i].Name;
                    drRanking = tableRanking.NewRow();
                    drRanking["name"] = dataItems[i].Name;
                    for (int j = 0; j < nRecords; j++)
                    {
                        // Item i's value in record j, stored by magnitude, with NaN as DBNull.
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
                        // A row's ranking cells are filled only when ranking is enabled for its
                        // item.
                        if (tableContents.ListSpec.IsRankingEnabled(i))
                        {
                            drRanking[records[j].DataUnit.Name] = records[j].Rankings[i];
                        }
                    }
                    table.Rows.Add(dr);
                    tableRanking.Rows.Add(drRanking);
                }
            }
            // Same no-data rule as the other conversions.
            if (!dataFound)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }
    }
}
