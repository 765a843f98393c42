/*
 * Converts a CChartCrossDataASP source into a CCrossTableContents for the chart layer.
 * CreateCrossTable first trims the source's row and column lists in place to the requested maxima.
 * It then builds a one-level row and column hierarchy spec, turns each row and column entry into a
 * CDataUnit, and turns each numeric sum item into a CNumDataItem. Last, it assigns the value,
 * total, string and ranking collections straight from the source. Every private helper reads the
 * same srcData, so the trimming has to run first for the unit lists to respect the limits.
 */
namespace DRAVAVEX.DorriNia
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// ASP版：クロス集計表ビルダ
    /// </summary>
    public class CCrossTableBuilderASP
    {
        #region メソッド（Private）

        /// <summary>行・列最大数をセットするを取得</summary>
        private void SetMaxCount(CChartCrossDataASP srcData, int rowMaxCount, int colMaxCount)
        {
            // セットするデーターの最大数を設定
            if (rowMaxCount != -1 && rowMaxCount < srcData.RowDataList.Count)
            {
                // GetRange returns a new list, and it replaces the caller's list on srcData, so
                // the caller's object stays trimmed after the build. For example, 10 rows with
                // rowMaxCount 4 keep entries 0 to 3, while rowMaxCount 12 or -1 leaves the list as
                // it is. A limit other than -1 must not be negative, because GetRange throws on a
                // negative count.
                srcData.RowDataList = srcData.RowDataList.GetRange(0, rowMaxCount);
            }
            if (colMaxCount != -1 && colMaxCount < srcData.ColDataList.Count)
            {
                // Columns follow the same rule as rows: -1 or a limit at or above the current
                // count leaves the list untouched.
                srcData.ColDataList = srcData.ColDataList.GetRange(0, colMaxCount);
            }
        }

        /// <summary>CrossTableSpecをセットする</summary>
        private CCrossTableSpec CreateCrossTableSpec(CChartCrossDataASP srcData)
        {
            CCrossTableSpec spec = new CCrossTableSpec();

            // The row axis gets a single hierarchy level, with id 0 and the source's row item
            // name.
            CHieItem hieItem = new CHieItem(0, srcData.RowDataItemName);
            List<CHieItem> hieItems = new List<CHieItem>();
            hieItems.Add(hieItem);
            spec.RowHierarchy = hieItems;

            // The column axis gets its own single level, with id 1 and the column item name, and a
            // fresh list so it shares nothing with the row hierarchy.
            hieItem = new CHieItem(1, srcData.ColDataItemName);
            hieItems = new List<CHieItem>();
            hieItems.Add(hieItem);
            spec.ColHierarchy = hieItems;

            return spec;
        }

        /// <summary>行項目テーブルデータをセットする</summary>
        private List<CDataUnit> CreateRowData(CChartCrossDataASP srcData)
        {
            List<CDataUnit> rowData = new List<CDataUnit>();
            int num = srcData.RowDataList.Count;
            for (int i = 0; i < num; i++)
            {
                // Each entry keeps its OrderId, Name and Id, in list order, so the row index here
                // matches the index into the source's value arrays.
                CDataUnit dataUnit = new CDataUnit(srcData.RowDataList[i].OrderId, srcData.RowDataList[i].Name, srcData.RowDataList[i].Id);
                rowData.Add(dataUnit);
            }
            return rowData;
        }

        /// <summary>列項目テーブルデータをセットする</summary>
        private List<CDataUnit> CreateColData(CChartCrossDataASP srcData)
        {
            List<CDataUnit> colData = new List<CDataUnit>();
            int num = srcData.ColDataList.Count;
            for (int i = 0; i < num; i++)
            {
                CDataUnit dataUnit = new CDataUnit(srcData.ColDataList[i].OrderId, srcData.ColDataList[i].Name, srcData.ColDataList[i].Id);
                colData.Add(dataUnit);
            }
            return colData;
        }

        /// <summary>数値データテーブルデータをセットする</summary>
        private List<CNumDataItem> CreateNumData(CChartCrossDataASP srcData)
        {
            List<CNumDataItem> numData = new List<CNumDataItem>();
            int num = srcData.NumSumItems.Count;
            for (int i = 0; i < num; i++)
            {
                string name = srcData.NumSumItems[i];
                // The position in NumSumItems becomes the item's number, so the first sum item is
                // 0 and the next is 1.
                CNumDataItem numDataUnit = new CNumDataItem(i, name);
                numData.Add(numDataUnit);
            }
            return numData;
        }
        #endregion

        #region 処理(Public)

        /// <summary>
        /// クロス集計表builder
        /// </summary>
        /// <param name="srcData">集計表生成に使用するデーター</param>
        /// <param name="rowMaxCount">最大行数：-1：無制限</param>
        /// <param name="colMaxCount">最大列数:-1:無制限：最大列数はグラフに表示できる列数。４列以下が推奨</param>
        /// <returns>集計表ビルダが生成したクロス集計表</returns>
        public CCrossTableContents CreateCrossTable(CChartCrossDataASP srcData, int rowMaxCount,int colMaxCount)
        {
            CCrossTableContents crossTable;
            // The contents object is constructed with the limits as passed, including -1, before
            // any trimming happens.
            crossTable = new CCrossTableContents(rowMaxCount, colMaxCount);

            // This must precede the Create* calls below, since they read the trimmed RowDataList
            // and ColDataList.
            SetMaxCount(srcData, rowMaxCount, colMaxCount);

            crossTable.CrossSpec = CreateCrossTableSpec(srcData);
            crossTable.RowDataList = CreateRowData(srcData);
            crossTable.ColDataList = CreateColData(srcData);
            crossTable.NumDataItems = CreateNumData(srcData);

            // 集計値
            crossTable.NumDataValues = srcData.SumValues;
            // 行合計
            crossTable.NumDataValuesRowTotal = srcData.RowTotalValues;
            // 列合計
            crossTable.NumDataValuesColTotal = srcData.ColTotalValues;

            // 文字集計値
            crossTable.StrDataValues = srcData.SumStringValues;
            // 行合計
            crossTable.StrNumDataValuesRowTotal = srcData.RowTotalStringValues;
            // 列合計
            crossTable.StrNumDataValuesColTotal = srcData.ColTotalStringValues;

            // 順位
            crossTable.Rankings = srcData.RankingsForAll;

            return crossTable;
        }
        #endregion Method
    }
}
