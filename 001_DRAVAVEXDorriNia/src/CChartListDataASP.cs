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
    }

    /// <summary>
    /// CChartListDataASP から一覧表を組み立てる (CListTableBuilder のデータ直接指定版)
    /// </summary>
    class CListTableBuilderASP
    {
        public CListTableContents CreateListTable(CChartListDataASP srcData, int maxCount)
        {
            CListTableContents listTable = new CListTableContents(maxCount);

            CListTableSpec listTableSpec = new CListTableSpec();
            listTableSpec.CurrentItemName = srcData.CurrentItemName;
            listTableSpec.NumDataItems = srcData.NumDataItems;
            listTable.ListSpec = listTableSpec;

            List<CListTableRecord> records = srcData.Records;
            if (maxCount >= 0 && records.Count > maxCount)
            {
                records = records.GetRange(0, maxCount);
            }
            listTable.RecordDataList = records;

            return listTable;
        }
    }
}
