/*
 * Fallback DBMS adapter that recognizes no column type as string, date or numeric and accepts
 * every type for search. It offers all six aggregation methods for any type. Its date-formatting
 * members return empty strings, and date-comparison SQL passes through unchanged.
 */
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    class COtherDB : VCDBMS
    {
        public COtherDB() : base()
        {

        }

        public override bool IsStringType(string ColumnType)
        {
            return false;
        }
        public override bool IsDatePeriodType(string ColumnType)
        {
            return false;
        }
        public override bool IsDateCompareType(string ColumnType)
        {
            return false;
        }
        public override bool IsNumericType(string ColumnType)
        {
            return false;
        }

        public override void GetGroupByType(string ColumnType, ref List<string> MethodName)
        {
            // Clearing first means the caller's list ends up holding exactly these six methods, in
            // this order, whatever it held before.
            MethodName.Clear();
            // 指定なし
            MethodName.Add(CDBMS.STR_METHOD_NON);
            // 合計
            MethodName.Add(CDBMS.STR_METHOD_SUM);
            // 件数
            MethodName.Add(CDBMS.STR_METHOD_COUNT);
            // 平均
            MethodName.Add(CDBMS.STR_METHOD_AVERAGE);
            // 最小
            MethodName.Add(CDBMS.STR_METHOD_MIN);
            // 最大
            MethodName.Add(CDBMS.STR_METHOD_MAX);
        }

        public override bool CanUseColumnType(string ColumnType)
        {
            // 使用可能
            return true;
        }

        public override string ConvertColumnData(string SchemaName, string TableName, string ColumnName)
        {
            return string.Empty;
        }

        public override string GetYYYYMMDDPeriodString(int nYear, int nMonth, int nDay)
        {
            return "";
        }

        /// <summary>
        /// 日付作業用フィールド（YYYYMMDD型）の日付範囲判定用の比較文字列の変換
        /// </summary>
        /// <param name="DBADateString">日付型の日付期間判定検索を行う場合のSQL検索文字列</param>
        /// <param name="cSQLDateRelationalOperation">日付演算情報</param>
        /// <returns>日付演算情報に基づいた日付型の日付期間判定検索を行う場合のSQL検索文字列</returns>
        public override string ConvertSqlDateRlationalOperation(string DBADateString, CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // The date condition is returned as given, with no parentheses and no unit conversion.
            return DBADateString;
        }
    }
}
