/*
 * Carries list-table chart data supplied by the caller and turns it into a CListTableContents.
 * CChartListDataASP only holds lists, each starting empty rather than null;
 * CListTableBuilderASP.CreateListTable copies the current item name and numeric items into a new
 * CListTableSpec and attaches the records, cut to the requested maximum.
 */
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 一覧表グラフのデータ (CChartCrossDataASP の一覧表版)。呼び出し元が与えたものをそのまま保持する。
    /// </summary>
    public class CChartListDataASP
    {
        /// <summary>表示する集計アイテム名</summary>
        public string CurrentItemName { get; set; }

        /// <summary>レコード</summary>
        public List<CListTableRecord> Records { get; set; } = new List<CListTableRecord>();

        /// <summary>数値項目</summary>
        public List<CNumDataItem> NumDataItems { get; set; } = new List<CNumDataItem>();

        /// <summary>項目 (行) の並び</summary>
        public List<CDataUnit> ItemNames { get; set; } = new List<CDataUnit>();

        /// <summary>数値項目の名前と ID</summary>
        public List<string> NumSumItems { get; set; } = new List<string>();
        public List<uint> NumericDataId { get; set; } = new List<uint>();

        /// <summary>数値項目ごとに順位を持つか</summary>
        public List<bool> RankEnabled { get; set; } = new List<bool>();
    }

    /// <summary>
    /// CChartListDataASP から一覧表を組み立てる (CListTableBuilder のデータ直接指定版)
    /// </summary>
    public class CListTableBuilderASP
    {
        /// <summary>
        /// maxCount below 0 means no limit; it is also passed to the CListTableContents
        /// constructor.
        /// </summary>
        public CListTableContents CreateListTable(CChartListDataASP srcData, int maxCount)
        {
            CListTableContents listTable = new CListTableContents(maxCount);

            CListTableSpec listTableSpec = new CListTableSpec();
            listTableSpec.CurrentItemName = srcData.CurrentItemName;
            // The same list object is attached, so the spec and srcData share it.
            listTableSpec.NumDataItems = srcData.NumDataItems;
            listTable.ListSpec = listTableSpec;

            List<CListTableRecord> records = srcData.Records;
            // With 120 records and maxCount 100, GetRange gives a new list of the first 100;
            // otherwise the caller's own list is attached, so later changes to srcData.Records
            // show in the table.
            if (maxCount >= 0 && records.Count > maxCount)
            {
                records = records.GetRange(0, maxCount);
            }
            listTable.RecordDataList = records;

            return listTable;
        }
    }
}
