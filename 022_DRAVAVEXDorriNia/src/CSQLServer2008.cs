/*
 * Extends the SQL Server 2005 column-type rules with the DATE, DATETIME2, DATETIMEOFFSET and TIME
 * types. Each override strips the identity part of the column type, upper-cases it, and compares
 * it with these four names. GetGroupByType checks the new types first and otherwise lets the base
 * class fill the list. The boolean checks ask the base class first and test the new types only
 * when it answers false.
 */
using System;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    class CSQLServer2008 : CSQLServer2005
    {
        // 型名定数
        private const string STR_DATE = "DATE";
        private const string STR_DATETIME2 = "DATETIME2";
        private const string STR_DATETIMEOFFSET = "DATETIMEOFFSET";
        private const string STR_TIME = "TIME";

        public CSQLServer2008()
        {
        }

        public override void GetGroupByType(string ColumnType, ref List<string> MethodName)
        {
            // Cleared first, so a new date/time type ends up with exactly the four labels below.
            MethodName.Clear();

            // Upper-casing makes the match case-insensitive: "datetime2" matches STR_DATETIME2.
            string Type = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();
            if (Type == STR_DATE || Type == STR_DATETIME2 || Type == STR_DATETIMEOFFSET || Type == STR_TIME)
            {
                // Grouping labels in Japanese: none specified, count, minimum, maximum.
                MethodName.Add("指定なし");
                MethodName.Add("件数");
                MethodName.Add("最小");
                MethodName.Add("最大");
            }
            else
            {
                base.GetGroupByType(ColumnType,ref MethodName);
            }
        }

        // 使用可能な型か？
        public override bool CanUseColumnType(string ColumnType)
        {
            // 親クラスのチェック
            bool Result = base.CanUseColumnType(ColumnType);
            // The new types are tested only when the base class rejects the type.
            if (!Result)
            {
                string Type = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();
                if (Type == STR_DATE || Type == STR_DATETIME2 || Type == STR_DATETIMEOFFSET || Type == STR_TIME)
                {
                    Result = true;
                }
            }
            return Result;
        }

        // 日付期間か？
        public override bool IsDatePeriodType(string ColumnType)
        {
            // 親クラスのチェック
            bool Result = base.IsDatePeriodType(ColumnType);
            if (!Result)
            {
                string Type = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();
                // TIME is left out here, so a TIME column is usable and groupable but is not a
                // date-period type.
                if( Type== STR_DATE || Type == STR_DATETIME2 || Type == STR_DATETIMEOFFSET )
                {
                    Result = true;
                }
            }
            return Result;
        }

        // 日付比較か？
        public override bool IsDateCompareType(string ColumnType)
        {
            // 親クラスのチェック
            bool Result = base.IsDateCompareType(ColumnType);
            if (!Result)
            {
                string Type = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();
                if (Type == STR_DATE || Type == STR_DATETIME2 || Type == STR_DATETIMEOFFSET)
                {
                    Result = true;
                }
            }
            return Result;
        }
    }
}
