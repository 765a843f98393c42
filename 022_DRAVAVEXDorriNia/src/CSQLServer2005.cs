/*
 * Turns column type names and date conditions into SQL Server T-SQL fragments for query building.
 * It does two things: it classifies type names, and it builds the date conditions that
 * ConvertSqlDateRlationalOperation accepts as a CSQLDateRelationalOperation. That entry point
 * splits on MethodType into the period path or the compare path. Each path then splits on DateUnit
 * into a builder for one unit, and the builders assemble left and right operands from helper
 * methods and the format constants. The only instance state any of this touches is m_Quotation,
 * set in the constructor and passed as Quotation to every GetColumnName call, so all column
 * references share one quoting character. Apart from construction, the methods need no call order.
 */
using System;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    using static SCDBAccessCommon;

    /// <summary>
    /// SQLServer2005用クラス
    /// </summary>
    class CSQLServer2005 : VCDBMS
    {
        /// <summary>
        /// Upper-case SQL Server type names. Each type check compares these against a column type
        /// that has been normalized by SCDBAccessCommon.GetRemoveIdentity and upper-cased, so a
        /// lower-case type such as "varchar" still matches STR_VARCHAR.
        /// </summary>
        const string STR_CHAR = "CHAR";
        const string STR_VARCHAR = "VARCHAR";
        const string STR_TEXT = "TEXT";
        const string STR_NCHAR = "NCHAR";
        const string STR_NVARCHAR = "NVARCHAR";
        const string STR_NTEXT = "NTEXT";
        const string STR_BIGINT = "BIGINT";
        const string STR_BIT = "BIT";
        const string STR_DECIMAL = "DECIMAL";
        const string STR_INT = "INT";
        const string STR_MONEY = "MONEY";
        const string STR_NUMERIC = "NUMERIC";
        const string STR_SMALLINT = "SMALLINT";
        const string STR_SMALLMONEY = "SMALLMONEY";
        const string STR_TINYINT = "TINYINT";
        const string STR_FLOAT = "FLOAT";
        const string STR_REAL = "REAL";
        const string STR_DATETIME = "DATETIME";
        const string STR_SMALLDATETIME = "SMALLDATETIME";

        /// <summary>
        /// Strips the time from a datetime column. The inner CONVERT with style 111 renders the
        /// value as year/month/day text, and the outer CONVERT with style 120 parses that text back
        /// to DATETIME at midnight. Two values on the same day therefore compare equal, whatever
        /// their clock times.
        /// </summary>
        const string STR_YYYYMMDD_COLUMN_FORMAT = "CONVERT(DATETIME,CONVERT(VARCHAR,{0},111),120)";
        /// <summary>
        /// Inner part of an ODBC date literal. Callers wrap it in braces to get "{d 'YYYY-MM-DD'}".
        /// D4 and D2 zero-pad numeric arguments, so month 3 and day 5 become "03" and "05".
        /// </summary>
        const string STR_YYYYMMDD_CONST_FORMAT = "d '{0:D4}-{1:D2}-{2:D2}'";
        /// <summary>
        /// Year-month literal with no separator. Month 3 is padded to "03", so the literal reads as
        /// the year followed by 03. That makes it the same number that STR_COLUMN_YEAR_MONTH_FORMAT
        /// computes from a column.
        /// </summary>
        const string STR_YYYYMM_CONST_FORMAT = "{0:D4}{1:D2}";
        /// <summary>
        /// Month-day literal. Month 3 and day 5 give "0305", which SQL reads as the number 305.
        /// That matches STR_COLUMN_MONTH_DAY_FORMAT on a column holding that month and day.
        /// </summary>
        const string STR_MMDD_CONST_FORMAT = "{0:D2}{1:D2}";
        /// <summary>
        /// Single-component extractors. {0} is a quoted column name, and the result is an integer
        /// year, month or day.
        /// </summary>
        const string STR_COLUMN_YEAR_FORMAT = "YEAR({0})";
        const string STR_COLUMN_MONTH_FORMAT = "MONTH({0})";
        const string STR_COLUMN_DAY_FORMAT = "DAY({0})";
        /// <summary>
        /// Combines year and month into one integer so whole months can be range-compared. Year Y
        /// and month 3 give Y*100 + 3, so months order correctly across year boundaries.
        /// </summary>
        const string STR_COLUMN_YEAR_MONTH_FORMAT = "YEAR({0})*100 + MONTH({0})";
        /// <summary>
        /// Combines month and day into one integer that ignores the year. Month 3, day 5 gives 305
        /// and month 12, day 1 gives 1201, so a BETWEEN range works within a calendar year.
        /// </summary>
        const string STR_COLUMN_MONTH_DAY_FORMAT = "MONTH({0})*100 + DAY({0})";
        /// <summary>
        /// Tomorrow, today and yesterday at midnight. getdate() plus or minus 1 shifts by one day,
        /// and the CONVERT pair then drops the time, the same as STR_YYYYMMDD_COLUMN_FORMAT.
        /// </summary>
        const string STR_NEXT_DAY = "CONVERT(DATETIME,CONVERT(VARCHAR,getdate()+1,111),120)";
        const string STR_THIS_DAY = "CONVERT(DATETIME,CONVERT(VARCHAR,getdate(),111),120)";
        const string STR_LAST_DAY = "CONVERT(DATETIME,CONVERT(VARCHAR,getdate()-1,111),120)";
        /// <summary>
        /// Next, current and previous year as integers. DateAdd with yyyy shifts getdate() by one
        /// year before YEAR extracts the year.
        /// </summary>
        const string STR_NEXT_YEAR = "YEAR(DateAdd(yyyy,1,getdate()))";
        const string STR_THIS_YEAR = "YEAR(getdate())";
        const string STR_LAST_YEAR = "YEAR(DateAdd(yyyy,-1,getdate()))";
        /// <summary>
        /// Month number only, with no year. DateAdd rolls over year ends, so next month from
        /// December yields 1.
        /// </summary>
        const string STR_NEXT_MONTH = "MONTH(DateAdd(m,1,getdate()))";
        const string STR_THIS_MONTH = "MONTH(getdate())";
        const string STR_LAST_MONTH = "MONTH(DateAdd(m,-1,getdate()))";
        /// <summary>
        /// Next, current and previous month as a YEAR*100+MONTH integer. Because DateAdd shifts the
        /// whole date first, the previous month from January gives the prior year times 100 plus
        /// 12, not the current year plus 0.
        /// </summary>
        const string STR_NUMERIC_NEXT_MONTH = "YEAR(DateAdd(m,1,getdate()))*100 + MONTH(DateAdd(m,1,getdate()))";
        const string STR_NUMERIC_THIS_MONTH = "YEAR(getdate())*100 + MONTH(getdate())";
        const string STR_NUMERIC_LAST_MONTH = "YEAR(DateAdd(m,-1,getdate()))*100 + MONTH(DateAdd(m,-1,getdate()))";
        const string STR_COMPARE_FORMAT = "CONVERT(DATETIME,CONVERT(VARCHAR,{0},111),120)";
        /// <summary>
        /// Reads a character column as a date with style 120, for CHAR and VARCHAR left-hand
        /// columns in date comparisons.
        /// </summary>
        const string STR_COMPARE_CHAR_FORMAT = "CONVERT(DATETIME,{0},120)";
        const string STR_COMPARE_BUGYO_FORMAT = "convert(datetime,replace(substring({0},1,8),' ','/0'),120)";
        /// <summary>
        /// Reads an integer column as a date by casting it to varchar(8) first. It expects eight
        /// digits in year-month-day order.
        /// </summary>
        const string STR_COMPARE_INT_FORMAT = "convert(datetime,cast({0} as varchar(8)),120)";
        /// <summary>
        /// dateadd template for date arithmetic. {0} is the unit (the year unit, "m" or "d"), {1}
        /// the sign ("" or "-"), {2} the amount and {3} the base expression.
        /// </summary>
        const string STR_COMPARE_COLUMN_FORMAT = "dateadd({0},{1}{2},{3})";
        const string STR_COMPARE_YYYYMMDD_FORMAT = "{0} {1} {2}";
        /// <summary>
        /// getdate() with no time stripping. It is used only where a dateadd is applied first and
        /// STR_COMPARE_FORMAT strips the time afterwards.
        /// </summary>
        const string STR_COMPARE_NEXT_DAY = "getdate()+1";
        const string STR_COMPARE_THIS_DAY = "getdate()";
        const string STR_COMPARE_LAST_DAY = "getdate()-1";
        /// <summary>
        /// Year integers relative to getdate(), as the right-hand side of YYYY comparisons.
        /// </summary>
        const string STR_COMPARE_NEXT_YEAR = "YEAR(getdate())+1";
        const string STR_COMPARE_THIS_YEAR = "YEAR(getdate())";
        const string STR_COMPARE_LAST_YEAR = "YEAR(getdate())-1";
        /// <summary>
        /// YEAR, MONTH and DAY of a character column, parsed with style 120. GetCompareDateOf*
        /// select these when the left column's attribute name is CHAR or VARCHAR.
        /// </summary>
        const string STR_COMPARE_COLUMN_YAER_CHAR_FORMAT = "YEAR(CONVERT(DATETIME,{0},120))";
        const string STR_COMPARE_COLUMN_MONTH_CHAR_FORMAT = "MONTH(CONVERT(DATETIME,{0},120))";
        const string STR_COMPARE_COLUMN_DAY_CHAR_FORMAT = "DAY(CONVERT(DATETIME,{0},120))";
        /// <summary>
        /// Year or month of getdate() shifted by {0} months. Callers pass 1, 0 or -1, so year and
        /// month stay consistent across a year boundary.
        /// </summary>
        const string STR_COMPARE_YEAR_DATE_PATTERN_FORMAT = "YEAR(dateadd(m,{0},getdate()))";
        const string STR_COMPARE_MONTH_DATE_PATTERN_FORMAT = "MONTH(dateadd(m,{0},getdate()))";
        /// <summary>
        /// Year or month of {3} shifted by {0}{1}{2} months. The three pieces join as text, so
        /// offset 1, sign "-" and value 3 give "1-3", a two-month step back.
        /// </summary>
        const string STR_COMPARE_YYYY_OF_YYYYMM_FORMAT = "YEAR(DATEADD(m,{0}{1}{2},{3}))";
        const string STR_COMPARE_MM_OF_YYYYMM_FORMAT = "MONTH(DATEADD(m,{0}{1}{2},{3}))";
        /// <summary>
        /// YEAR, MONTH and DAY of an integer column cast through varchar(8). They are used for INT
        /// and BIGINT left columns.
        /// </summary>
        const string STR_COMPARE_COLUMN_YAER_INT_FORMAT = "YEAR(convert(datetime,cast({0} as varchar(8)),120))";
        const string STR_COMPARE_COLUMN_MONTH_INT_FORMAT = "MONTH(convert(datetime,cast({0} as varchar(8)),120))";
        const string STR_COMPARE_COLUMN_DAY_INT_FORMAT = "DAY(convert(datetime,cast({0} as varchar(8)),120))";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CSQLServer2005()
        {
            // A double quote is the identifier quoting character. Every column reference in this
            // class is built with GetColumnName(Quotation), so changing this changes every
            // generated name.
            m_Quotation = "\"";
        }
        /// <summary>
        /// Stringのカラムか？
        /// </summary>
        /// <param name="ColumnType">データ型</param>
        /// <returns>true:比較可能 false:比較不可</returns>
        public override bool IsStringType(string ColumnType)
        {
            bool bResult = false;
            // Normalizes the type name before matching, so the check is insensitive to letter
            // case. TEXT and NTEXT count as string types here, although CanDistinct rejects them.
            string ColumnTypeTmp = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();

            if ((ColumnTypeTmp == STR_CHAR) ||
                (ColumnTypeTmp == STR_VARCHAR) ||
                (ColumnTypeTmp == STR_TEXT) ||
                (ColumnTypeTmp == STR_NCHAR) ||
                (ColumnTypeTmp == STR_NVARCHAR) ||
                (ColumnTypeTmp == STR_NTEXT))
            {
                //true
                bResult = true;
            }

            return bResult;
        }
        /// <summary>
        /// 期間指定可能なカラムか？
        /// </summary>
        /// <param name="ColumnType">データ型</param>
        /// <returns>true:指定可 false:指定不可</returns>
        public override bool IsDatePeriodType(string ColumnType)
        {
            bool bResult = false;
            string ColumnTypeTmp = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();

            if ((ColumnTypeTmp == STR_DATETIME) ||
                (ColumnTypeTmp == STR_SMALLDATETIME))
            {
                //true
                bResult = true;
            }

            return bResult;
        }
    /// <summary>
    /// 日付比較可能なカラムか？
    /// </summary>
        public override bool IsDateCompareType(string ColumnType)
        {
            bool bResult = false;
            string ColumnTypeTmp = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();

            // Six types are accepted: the two datetime types, CHAR, VARCHAR, INT and BIGINT. These
            // match the branches of the GetCompareDateOfLeft* helpers: CHAR and VARCHAR are parsed
            // as text, INT and BIGINT are cast through varchar(8), and the datetime types take the
            // default branch.
            if ((ColumnTypeTmp == STR_DATETIME) ||
                (ColumnTypeTmp == STR_SMALLDATETIME) ||
                (ColumnTypeTmp == STR_CHAR) ||
                (ColumnTypeTmp == STR_VARCHAR) ||
                (ColumnTypeTmp == STR_INT) ||
                (ColumnTypeTmp == STR_BIGINT))
            {
                //true
                bResult = true;
            }

            return bResult;
        }
        /// <summary>
        /// 数値のカラムか？
        /// </summary>
        /// <param name="ColumnType">データ型</param>
        /// <returns>true:比較可能 false:比較不可</returns>
        public override bool IsNumericType(string ColumnType)
        {
            bool bResult = false;
            string ColumnTypeTmp = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();

            // BIT is treated as numeric here, but GetGroupByType gives BIT only the none and count
            // choices.
            switch (ColumnTypeTmp)
            {
                case STR_BIGINT:
                case STR_BIT:
                case STR_DECIMAL:
                case STR_INT:
                case STR_MONEY:
                case STR_NUMERIC:
                case STR_SMALLINT:
                case STR_SMALLMONEY:
                case STR_TINYINT:
                case STR_FLOAT:
                case STR_REAL:
                    //true
                    bResult = true;

                    break;
                default:
                    break;
            }

            return bResult;
        }
        /// <summary>
        /// 固有にカラムのユニークを取得できるか？
        /// </summary>
        public override bool CanDistinct(string ColumnType)
        {
            // Starts as true, so any type name not listed, including unknown or user-defined ones,
            // is reported as usable with DISTINCT.
            bool bResult = true;
            string ColumnTypeTmp = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();

            // Only TEXT and NTEXT turn the result false.
            if ((ColumnTypeTmp == STR_TEXT) ||
                (ColumnTypeTmp == STR_NTEXT))
            {
                //TEXTとNTEXTの場合はユニークが取得できない。
                bResult = false;
            }

            return bResult;
        }
        /// <summary>
        /// bitのカラムか？
        /// </summary>
        /// <param name="ColumnType">データ型</param>
        /// <returns>true:比較可能 false:比較不可</returns>
        public override bool IsBit(string ColumnType)
        {
            bool bResult = false;
            string ColumnTypeTmp = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();

            // Only an exact match on BIT after normalization returns true.
            if (ColumnTypeTmp == STR_BIT)
            {
                //true
                bResult = true;
            }

            return bResult;
        }
        /// <summary>
        /// Queryのグループ化できるメソッドを取得
        /// </summary>
        /// <param name="ColumnType">データ型</param>
        /// <param name="MethodName">メソッド名</param>
        public override void GetGroupByType(string ColumnType, ref List<string> MethodName)
        {
            // The caller's list is emptied first, so on return it holds only the choices for this
            // type, in the order added below.
            MethodName.Clear();

            string ColumnTypeTmp = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();

            switch (ColumnTypeTmp)
            {
                // Fixed-length and variable-length character types get none, count, min and max.
                // There is no sum or average, since those need numbers.
                case STR_CHAR:
                case STR_VARCHAR:
                case STR_NCHAR:
                case STR_NVARCHAR:
                    MethodName.Add("指定なし");
                    MethodName.Add("件数");
                    MethodName.Add("最小");
                    MethodName.Add("最大");
                    break;

                // TEXT and NTEXT get only the none choice, consistent with CanDistinct returning
                // false for them.
                case STR_TEXT:
                case STR_NTEXT:
                    MethodName.Add("指定なし");
                    break;

                // BIT allows none and count only.
                case STR_BIT:
                    MethodName.Add("指定なし");
                    MethodName.Add("件数");
                    break;

                // Numeric types get the full set: none, sum, count, average, min and max.
                case STR_BIGINT:
                case STR_DECIMAL:
                case STR_INT:
                case STR_MONEY:
                case STR_NUMERIC:
                case STR_SMALLINT:
                case STR_SMALLMONEY:
                case STR_TINYINT:
                case STR_FLOAT:
                case STR_REAL:
                    MethodName.Add("指定なし");
                    MethodName.Add("合計");
                    MethodName.Add("件数");
                    MethodName.Add("平均");
                    MethodName.Add("最小");
                    MethodName.Add("最大");
                    break;

                // Datetime types get none, count, min and max.
                case STR_DATETIME:
                case STR_SMALLDATETIME:
                    MethodName.Add("指定なし");
                    MethodName.Add("件数");
                    MethodName.Add("最小");
                    MethodName.Add("最大");
                    break;

                // An unrecognized type, such as a user-defined one, falls back to the full numeric
                // set.
                default:
                    MethodName.Add("指定なし");
                    MethodName.Add("合計");
                    MethodName.Add("件数");
                    MethodName.Add("平均");
                    MethodName.Add("最小");
                    MethodName.Add("最大");
                    break;
            }
        }
        /// <summary>
        /// 指定したカラムは条件項目として使用できるか？
        /// </summary>
        /// <param name="ColumnType">カラムタイプ</param>
        /// <returns>true = 使用できる false= できない</returns>
        public override bool CanUseColumnType(string ColumnType)
        {
            bool bResult = false;
            string ColumnTypeTmp = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();

            // The type passes if it is a built-in string, numeric or datetime type.
            switch (ColumnTypeTmp)
            {
                case STR_CHAR:
                case STR_VARCHAR:
                case STR_TEXT:
                case STR_NCHAR:
                case STR_NVARCHAR:
                case STR_NTEXT:
                    //常にtrue
                    bResult = true;

                    break;
                case STR_BIGINT:
                case STR_BIT:
                case STR_DECIMAL:
                case STR_INT:
                case STR_MONEY:
                case STR_NUMERIC:
                case STR_SMALLINT:
                case STR_SMALLMONEY:
                case STR_TINYINT:
                case STR_FLOAT:
                case STR_REAL:
                    //常にtrue
                    bResult = true;

                    break;
                case STR_DATETIME:
                case STR_SMALLDATETIME:
                    //常にtrue
                    bResult = true;

                    break;
                default:
                    break;
            }

            //ユーザー定義のデータタイプはtrue
            if ((false == bResult) && (m_UserDefineDataType.Contains(SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper())))
            {
                // If no built-in type matched, a type name found in the inherited
                // m_UserDefineDataType collection is accepted. The lookup uses the same
                // normalization and upper-casing, so the collection's entries must be stored
                // upper-case to match.
                bResult = true;
            }

            return bResult;
        }
        /// <summary>
        /// カラム日付変換SQL文の取得
        /// </summary>
        /// <param name="SchemaName">スキーマ名</param>
        /// <param name="TableName">テーブル名</param>
        /// <param name="ColumnName">カラム名</param>
        /// <returns>変換後の文字列</returns>
        public override string ConvertColumnData(string SchemaName, string TableName, string ColumnName)
        {
            string Result = string.Empty;

            // Packs schema, table and column into an SDataSourceTable so GetColumnName can build
            // the quoted, qualified reference.
            SDataSourceTable sDataSourceTable = new SDataSourceTable();
            sDataSourceTable.SchemaName = SchemaName;
            sDataSourceTable.TableName = TableName;
            sDataSourceTable.ColumnName = ColumnName;

            // Wraps the reference in the time-stripping CONVERT, so the caller gets a date-only
            // value for that column.
            Result = string.Format(STR_YYYYMMDD_COLUMN_FORMAT,sDataSourceTable.GetColumnName(Quotation));

            return Result;
        }

        /// <summary>
        /// YYYYMMDDフォーマットを取得する
        /// </summary>
        /// <param name="nYear">年</param>
        /// <param name="nMonth">月</param>
        /// <param name="nDay">日</param>
        public override string GetYYYYMMDDPeriodString(int nYear, int nMonth, int nDay)
        {
            string Result = "";

            // Adds the ODBC braces around the padded literal, for example "{d 'YYYY-MM-DD'}" with
            // two-digit month and day.
            Result = "{" + string.Format(STR_YYYYMMDD_CONST_FORMAT,nYear,nMonth,nDay) + "}";

            return Result;
        }
        /// <summary>
        /// SQLの日付リレーショナル化
        /// </summary>
        /// <param name="DBADateString">DBADate用の文字列表現</param>
        /// <param name="cSQLDateRelationalOperation">日付クラス</param>
        public override string ConvertSqlDateRlationalOperation(string DBADateString, CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // The incoming DBADateString is the fallback. It is returned unchanged, without
            // parentheses, if any exception is raised below.
            string Result = DBADateString;

            try
            {
                //比較日付変換
                if (EMethodType.PERIOD == cSQLDateRelationalOperation.MethodType)
                {
                    // A period condition becomes a BETWEEN or NOT BETWEEN range from the start and
                    // end dates.
                    Result = ConvertPeriod(cSQLDateRelationalOperation);
                }
                else if (EMethodType.DATE == cSQLDateRelationalOperation.MethodType)
                {
                    // A compare condition becomes one relational comparison against the start
                    // date, optionally shifted by an amount.
                    Result = ConvertCompareDate(cSQLDateRelationalOperation);
                }

                // Parentheses keep the fragment self-contained when it is joined with AND or OR.
                // If MethodType is neither kind, the original string is still wrapped.
                Result = "(" + Result + ")";
            }
            catch
            {
                // Any failure while building the SQL yields the original text.
                Result = DBADateString;
            }

            return Result;
        }

        // 期間指定(H21.5.27機能追加) start.
        /// <summary>
        /// 【期間指定】SQLの日付リレーショナル化
        /// </summary>
        /// <param name="cSQLDateRelationalOperation">日付クラス</param>
        /// <returns>SQL文</returns>
        private string ConvertPeriod(CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            string Result = "";

            // 日付単位の切換
            switch (cSQLDateRelationalOperation.DateUnit)
            {
                // Selects a builder by the granularity of the comparison. Each builder writes its
                // SQL through the out parameter.
                case EDateUnit.YYYYMMDD:

                    // 期間指定(日付単位：YYYYMMDD)
                    ConvertPeriodOfYyyymmdd(out Result, cSQLDateRelationalOperation);

                    break;

                case EDateUnit.YYYYMM:

                    // 期間指定(日付単位：YYYYMM)
                    ConvertPeriodOfYyyymm(out Result, cSQLDateRelationalOperation);

                    break;

                case EDateUnit.YYYY:

                    // 期間指定(日付単位：YYYY)
                    ConvertPeriodOfYyyy(out Result, cSQLDateRelationalOperation);

                    break;

                case EDateUnit.MMDD:

                    // 期間指定(日付単位：MMDD)
                    ConvertPeriodOfMmdd(out Result, cSQLDateRelationalOperation);

                    break;

                case EDateUnit.MM:

                    // 期間指定(日付単位：MM)
                    ConvertPeriodOfMm(out Result, cSQLDateRelationalOperation);

                    break;

                case EDateUnit.DD:

                    // 期間指定(日付単位：DD)
                    ConvertPeriodOfDd(out Result, cSQLDateRelationalOperation);

                    break;
            }

            // A DateUnit matching no case returns "", which the caller then wraps as "()".
            return Result;
        }

        /// <summary>
        /// 【期間指定】SQLの日付リレーショナル化：期間指定(日付単位：DD)
        /// </summary>
        /// <param name="ConvertSqlString">変換後SQL文</param>
        /// <param name="cSQLDateRelationalOperation">日付クラス</param>
        private void ConvertPeriodOfDd(out string ConvertSqlString,
                                    CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // Compares DAY(left column) with the day values of the start and end operands. EQUAL
            // selects BETWEEN, and every other Operation value selects NOT BETWEEN. With constant
            // days 10 and 20 the result is "DAY(col) BETWEEN 10 AND 20".
            string ConvertSqlLeftColumnString = "";
            string ConvertSqlStartDateString = "";
            string ConvertSqlEndDateString = "";

            // 左辺のDAYを取得する
            ConvertSqlLeftColumnString
                = string.Format(STR_COLUMN_DAY_FORMAT,
                                cSQLDateRelationalOperation.GetLeftColumnName(Quotation));

            // 開始日付のDAYを取得する
            ConvertSqlStartDateString = GetDayInfo(cSQLDateRelationalOperation.StartDateComOpe);

            // 完了日付の日を取得する
            ConvertSqlEndDateString = GetDayInfo(cSQLDateRelationalOperation.EndDateComOpe);

            // BETWEENか以外か判断する
            if (EComOpe.EQUAL == cSQLDateRelationalOperation.Operation)
            {
                // BETWEEN(範囲内)

                // SQL文をセットする
                ConvertSqlString
                        = string.Format("{0} BETWEEN {1} AND {2}",
                                        ConvertSqlLeftColumnString,
                                        ConvertSqlStartDateString,
                                        ConvertSqlEndDateString);
            }
            else
            {
                // BETWEENは以外(範囲外)

                // SQL文をセットする
                ConvertSqlString
                        = string.Format("{0} NOT BETWEEN {1} AND {2}",
                                        ConvertSqlLeftColumnString,
                                        ConvertSqlStartDateString,
                                        ConvertSqlEndDateString);
            }
        }

        /// <summary>
        /// 【期間指定】SQLの日付リレーショナル化：期間指定(日付単位：MM)
        /// </summary>
        /// <param name="ConvertSqlString">変換後SQL文</param>
        /// <param name="cSQLDateRelationalOperation">日付クラス</param>
        private void ConvertPeriodOfMm(out string ConvertSqlString,
                                    CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // Same shape as the DD builder, using MONTH values from GetMonthInfo. Constant months
            // 4 and 6 give "MONTH(col) BETWEEN 4 AND 6".
            string ConvertSqlLeftColumnString = "";
            string ConvertSqlStartDateString = "";
            string ConvertSqlEndDateString = "";

            // 左辺のMONTHを取得する
            ConvertSqlLeftColumnString
                = string.Format(STR_COLUMN_MONTH_FORMAT,
                                cSQLDateRelationalOperation.GetLeftColumnName(Quotation));

            // 開始日付のMONTHを取得する
            ConvertSqlStartDateString = GetMonthInfo(cSQLDateRelationalOperation.StartDateComOpe);

            // 完了日付の月を取得する
            ConvertSqlEndDateString = GetMonthInfo(cSQLDateRelationalOperation.EndDateComOpe);

            // BETWEENか以外か判断する
            if (EComOpe.EQUAL == cSQLDateRelationalOperation.Operation)
            {
                // BETWEEN(範囲内)

                // SQL文をセットする
                ConvertSqlString
                        = string.Format("{0} BETWEEN {1} AND {2}",
                                        ConvertSqlLeftColumnString,
                                        ConvertSqlStartDateString,
                                        ConvertSqlEndDateString);
            }
            else
            {
                // BETWEENは以外(範囲外)

                // SQL文をセットする
                ConvertSqlString
                        = string.Format("{0} NOT BETWEEN {1} AND {2}",
                                        ConvertSqlLeftColumnString,
                                        ConvertSqlStartDateString,
                                        ConvertSqlEndDateString);
            }
        }

        /// <summary>
        /// 【期間指定】SQLの日付リレーショナル化：期間指定(日付単位：MMDD)
        /// </summary>
        /// <param name="ConvertSqlString">変換後SQL文</param>
        /// <param name="cSQLDateRelationalOperation">日付クラス</param>
        private void ConvertPeriodOfMmdd(out string ConvertSqlString,
                                        CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // Compares MONTH*100+DAY of the left column with GetMonthDayInfo values. Constants
            // give padded literals such as 0305 and 0420, which SQL reads as 305 and 420.
            string ConvertSqlLeftColumnString = "";
            string ConvertSqlStartDateString = "";
            string ConvertSqlEndDateString = "";

            // 左辺のMONTH*100+DAYを取得する
            ConvertSqlLeftColumnString
                = string.Format(STR_COLUMN_MONTH_DAY_FORMAT,
                                cSQLDateRelationalOperation.GetLeftColumnName(Quotation));

            // 開始日付の月日を取得する
            ConvertSqlStartDateString = GetMonthDayInfo(cSQLDateRelationalOperation.StartDateComOpe);

            // 完了日付の月日を取得する
            ConvertSqlEndDateString = GetMonthDayInfo(cSQLDateRelationalOperation.EndDateComOpe);

            // BETWEENか以外か判断する
            if (EComOpe.EQUAL == cSQLDateRelationalOperation.Operation)
            {
                // BETWEEN(範囲内)

                // SQL文をセットする
                ConvertSqlString
                        = string.Format("{0} BETWEEN {1} AND {2}",
                                        ConvertSqlLeftColumnString,
                                        ConvertSqlStartDateString,
                                        ConvertSqlEndDateString);
            }
            else
            {
                // BETWEENは以外(範囲外)

                // SQL文をセットする
                ConvertSqlString
                        = string.Format("{0} NOT BETWEEN {1} AND {2}",
                                        ConvertSqlLeftColumnString,
                                        ConvertSqlStartDateString,
                                        ConvertSqlEndDateString);
            }
        }

        /// <summary>
        /// 【期間指定】SQLの日付リレーショナル化：期間指定(日付単位：YYYY)
        /// </summary>
        /// <param name="ConvertSqlString">変換後SQL文</param>
        /// <param name="cSQLDateRelationalOperation">日付クラス</param>
        private void ConvertPeriodOfYyyy(out string ConvertSqlString,
                                        CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // Compares YEAR(left column) with the start and end values from GetYearInfo. EQUAL
            // selects BETWEEN and anything else NOT BETWEEN.
            string ConvertSqlLeftColumnString = "";
            string ConvertSqlStartDateString = "";
            string ConvertSqlEndDateString = "";

            // 左辺のYEARを取得する
            ConvertSqlLeftColumnString
                = string.Format(STR_COLUMN_YEAR_FORMAT,
                                cSQLDateRelationalOperation.GetLeftColumnName(Quotation));

            // 開始日付の年を取得する
            ConvertSqlStartDateString = GetYearInfo(cSQLDateRelationalOperation.StartDateComOpe);

            // 完了日付の年を取得する
            ConvertSqlEndDateString = GetYearInfo(cSQLDateRelationalOperation.EndDateComOpe);

            // BETWEENか以外か判断する
            if (EComOpe.EQUAL == cSQLDateRelationalOperation.Operation)
            {
                // BETWEEN(範囲内)

                // SQL文をセットする
                ConvertSqlString
                        = string.Format("{0} BETWEEN {1} AND {2}",
                                        ConvertSqlLeftColumnString,
                                        ConvertSqlStartDateString,
                                        ConvertSqlEndDateString);
            }
            else
            {
                // BETWEENは以外(範囲外)

                // SQL文をセットする
                ConvertSqlString
                        = string.Format("{0} NOT BETWEEN {1} AND {2}",
                                        ConvertSqlLeftColumnString,
                                        ConvertSqlStartDateString,
                                        ConvertSqlEndDateString);
            }
        }

        /// <summary>
        /// 【期間指定】SQLの日付リレーショナル化：期間指定(日付単位：YYYYMM)
        /// </summary>
        /// <param name="ConvertSqlString">変換後SQL文</param>
        /// <param name="cSQLDateRelationalOperation">日付クラス</param>
        private void ConvertPeriodOfYyyymm(out string ConvertSqlString,
                                    CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // Compares YEAR*100+MONTH of the left column with the combined year-month integers
            // from GetYearMonthInfo.
            string ConvertSqlLeftColumnString = "";
            string ConvertSqlStartDateString = "";
            string ConvertSqlEndDateString = "";

            // 左辺のYEAR*100+MONTHを取得する
            ConvertSqlLeftColumnString
                = string.Format(STR_COLUMN_YEAR_MONTH_FORMAT,
                                cSQLDateRelationalOperation.GetLeftColumnName(Quotation));

            // 開始日付の年月を取得する
            ConvertSqlStartDateString = GetYearMonthInfo(cSQLDateRelationalOperation.StartDateComOpe);

            // 完了日付の年月を取得する
            ConvertSqlEndDateString = GetYearMonthInfo(cSQLDateRelationalOperation.EndDateComOpe);

            // BETWEENか以外か判断する
            if (EComOpe.EQUAL == cSQLDateRelationalOperation.Operation)
            {
                // BETWEEN(範囲内)

                // SQL文をセットする
                ConvertSqlString
                        = string.Format("{0} BETWEEN {1} AND {2}",
                                        ConvertSqlLeftColumnString,
                                        ConvertSqlStartDateString,
                                        ConvertSqlEndDateString);
            }
            else
            {
                // BETWEENは以外(範囲外)

                // SQL文をセットする
                ConvertSqlString
                        = string.Format("{0} NOT BETWEEN {1} AND {2}",
                                        ConvertSqlLeftColumnString,
                                        ConvertSqlStartDateString,
                                        ConvertSqlEndDateString);
            }
        }

        /// <summary>
        /// 【期間指定】SQLの日付リレーショナル化：期間指定(日付単位：YYYYMMDD)
        /// </summary>
        /// <param name="ConvertSqlString">変換後SQL文</param>
        /// <param name="cSQLDateRelationalOperation">日付クラス</param>
        private void ConvertPeriodOfYyyymmdd(out string ConvertSqlString,
                                            CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // The left column is stripped of its time, so a start and end on the same day still
            // include rows from later in that day.
            string ConvertSqlLeftColumnString = "";
            string ConvertSqlStartDateString = "";
            string ConvertSqlEndDateString = "";
            // Holds "BETWEEN" or "NOT BETWEEN". The STR_YYYYMMDD_FORMAT template receives left,
            // operator, start and end in that order.
            string ConvertSqlBetweenOperatorString = "";

            // 左辺のDATETIMEを取得する
            ConvertSqlLeftColumnString
                = string.Format(STR_YYYYMMDD_COLUMN_FORMAT,
                                cSQLDateRelationalOperation.GetLeftColumnName(Quotation));

            // BETWEENか以外か判断する
            if (EComOpe.EQUAL == cSQLDateRelationalOperation.Operation)
            {
                // EQUALはBETWEEN(範囲内)

                ConvertSqlBetweenOperatorString = "BETWEEN";
            }
            else
            {
                // EQUAL以外(範囲外)

                ConvertSqlBetweenOperatorString = "NOT BETWEEN";
            }

            // 開始日付を取得する
            ConvertSqlStartDateString
                = GetYearMonthDayInfo(cSQLDateRelationalOperation.StartDateComOpe);

            // 完了日付を取得する
            ConvertSqlEndDateString
                = GetYearMonthDayInfo(cSQLDateRelationalOperation.EndDateComOpe);

            //---SQL文を生成する---
            ConvertSqlString
                    = string.Format(STR_YYYYMMDD_FORMAT,
                                    ConvertSqlLeftColumnString,
                                    ConvertSqlBetweenOperatorString,
                                    ConvertSqlStartDateString,
                                    ConvertSqlEndDateString);
        }

        /// <summary>
        /// 【期間指定】YEAR/MONTH/DAY/文字列変換
        /// </summary>
        /// <param name="sDateComOpe">年/月/日特定構造体</param>
        /// <returns>変換文字列</returns>
        private string GetYearMonthDayInfo(SDateComOpe sDateComOpe)
        {
            // Builds a date-only right-hand value. Within DATE_PATTERN only the three day patterns
            // fill it, so other patterns return "".
            string Result = "";
            //--- 開始日付の日付種別で分岐する ---
            switch (sDateComOpe.eDateType)
            {
                // Day patterns use the midnight-truncated getdate() expressions.
                case ESpecificDateType.DATE_PATTERN:

                    //- 日付指定の種別で分岐する -
                    switch (sDateComOpe.eDatePattern)
                    {
                        case EDatePattern.NEXT_DAY:
                            // 翌日

                            // セットする
                            Result = STR_NEXT_DAY;

                            break;

                        case EDatePattern.THIS_DAY:
                            // 当日

                            // セットする
                            Result = STR_THIS_DAY;

                            break;

                        case EDatePattern.LAST_DAY:
                            // 前日

                            // セットする
                            Result = STR_LAST_DAY;

                            break;
                    }

                    break;

                // A column operand is stripped of its time, matching the stripped left side.
                case ESpecificDateType.COLUMN_VALUE:
                    // カラム値

                    //- カラム名を取得する -
                    Result = string.Format(STR_YYYYMMDD_COLUMN_FORMAT,
                                        sDateComOpe.sDataSourceTable.GetColumnName(Quotation));

                    break;

                // A constant becomes an ODBC date literal from nYear, nMonth and nDay.
                case ESpecificDateType.CONST_VALUE:
                    // 定数指定

                    //- 年月日を取得する -
                    Result = "{";
                    Result += string.Format(STR_YYYYMMDD_CONST_FORMAT,
                                            sDateComOpe.nYear,
                                            sDateComOpe.nMonth,
                                            sDateComOpe.nDay);
                    Result += "}";

                    break;
                // Variable parts go through ConvertFourFig and ConvertTwoFig before being placed
                // in the same literal as the constant case.
                case ESpecificDateType.VARIABLE:
                    // 変数指定

                    //- 年月日を取得する -
                    Result = "{";
                    Result += string.Format(STR_YYYYMMDD_CONST_FORMAT,
                                            ConvertFourFig(sDateComOpe.VariableYear),
                                            ConvertTwoFig(sDateComOpe.VariableMonth),
                                            ConvertTwoFig(sDateComOpe.VariableDay));
                    Result += "}";

                    break;
            }

            return Result;
        }

        /// <summary>
        /// 【期間指定】YEAR/MONTH文字列変換
        /// </summary>
        /// <param name="sDateComOpe">年/月特定構造体</param>
        /// <returns>変換文字列</returns>
        private string GetYearMonthInfo(SDateComOpe sDateComOpe)
        {
            // Produces a YEAR*100+MONTH-style value to match STR_COLUMN_YEAR_MONTH_FORMAT on the
            // left.
            string Result = "";
            //--- 開始日付の日付種別で分岐する ---
            switch (sDateComOpe.eDateType)
            {
                // Only the three month patterns fill the value here. Other patterns leave "".
                case ESpecificDateType.DATE_PATTERN:
                    //- 日付指定の種別で分岐する -
                    switch (sDateComOpe.eDatePattern)
                    {
                        case EDatePattern.NEXT_MONTH:
                            // 翌月

                            // セットする
                            Result = STR_NUMERIC_NEXT_MONTH;

                            break;

                        case EDatePattern.THIS_MONTH:
                            // 当月

                            // セットする
                            Result = STR_NUMERIC_THIS_MONTH;

                            break;

                        case EDatePattern.LAST_MONTH:
                            // 前月

                            // セットする
                            Result = STR_NUMERIC_LAST_MONTH;

                            break;
                    }

                    break;

                // A column operand is reduced with the same YEAR*100 + MONTH formula as the left
                // side.
                case ESpecificDateType.COLUMN_VALUE:
                    // カラム値

                    //- カラム名を取得する -
                    Result = string.Format(STR_COLUMN_YEAR_MONTH_FORMAT,
                                        sDateComOpe.sDataSourceTable.GetColumnName(Quotation));

                    break;

                // A constant becomes the year followed by the two-digit month, for example year Y
                // with month 7 gives Y then "07".
                case ESpecificDateType.CONST_VALUE:
                    // 定数指定

                    //- 年月を取得する -
                    Result = string.Format(STR_YYYYMM_CONST_FORMAT,
                                            sDateComOpe.nYear,
                                            sDateComOpe.nMonth);

                    break;
                // Variable year and month are normalized to four and two figures, then formatted
                // like the constant case.
                case ESpecificDateType.VARIABLE:
                    // 変数指定

                    //- 年月を取得する -
                    Result = string.Format(STR_YYYYMM_CONST_FORMAT,
                                            ConvertFourFig(sDateComOpe.VariableYear),
                                            ConvertTwoFig(sDateComOpe.VariableMonth));

                    break;
            }


            return Result;
        }

        /// <summary>
        /// 【期間指定】MONTH/DAY文字列変換
        /// </summary>
        /// <param name="sDateComOpe">月/日特定構造体</param>
        /// <returns>変換文字列</returns>
        private string GetMonthDayInfo(SDateComOpe sDateComOpe)
        {
            // There is no DATE_PATTERN branch here, so a pattern operand yields "".
            string Result = "";
            //--- 開始日付の日付種別で分岐する ---
            switch (sDateComOpe.eDateType)
            {
                // A column operand becomes MONTH(col)*100 + DAY(col).
                case ESpecificDateType.COLUMN_VALUE:
                    // カラム値

                    //- カラム名を取得する -
                    Result = string.Format(STR_COLUMN_MONTH_DAY_FORMAT,
                                        sDateComOpe.sDataSourceTable.GetColumnName(Quotation));

                    break;

                // Constant month 3 and day 5 become 0305, equal to the left-side value 305.
                case ESpecificDateType.CONST_VALUE:
                    // 定数指定

                    //- 月/日を取得する -
                    Result = string.Format(STR_MMDD_CONST_FORMAT,
                                        sDateComOpe.nMonth,
                                        sDateComOpe.nDay);

                    break;
                // Variable month and day pass through ConvertTwoFig before formatting.
                case ESpecificDateType.VARIABLE:
                    // 変数指定

                    //- 月/日を取得する -
                    Result = string.Format(STR_MMDD_CONST_FORMAT,
                                        ConvertTwoFig(sDateComOpe.VariableMonth),
                                        ConvertTwoFig(sDateComOpe.VariableDay));

                    break;
            }


            return Result;
        }

        /// <summary>
        /// 【期間指定】YEAR文字列変換
        /// </summary>
        /// <param name="sDateComOpe">年特定構造体</param>
        /// <returns>変換文字列</returns>
        private string GetYearInfo(SDateComOpe sDateComOpe)
        {
            // Returns a year integer expression for the YYYY period builder.
            string Result = "";
            //--- 開始日付の日付種別で分岐する ---
            switch (sDateComOpe.eDateType)
            {
                // Each pattern is grouped with its month counterpart, and each group yields a year
                // expression relative to getdate() from the STR_*_YEAR constants.
                case ESpecificDateType.DATE_PATTERN:
                    //- 日付指定の種別で分岐する -
                    switch (sDateComOpe.eDatePattern)
                    {
                        case EDatePattern.NEXT_YEAR:
                        case EDatePattern.NEXT_MONTH:
                            // 翌年

                            // セットする
                            Result = STR_NEXT_YEAR;

                            break;

                        case EDatePattern.THIS_YEAR:
                        case EDatePattern.THIS_MONTH:
                            // 今月
                            // 今年

                            // セットする
                            Result = STR_THIS_YEAR;

                            break;

                        case EDatePattern.LAST_YEAR:
                        case EDatePattern.LAST_MONTH:
                            // 前年

                            // セットする
                            Result = STR_LAST_YEAR;

                            break;
                    }

                    break;

                // A column operand becomes YEAR(col).
                case ESpecificDateType.COLUMN_VALUE:
                    // カラム値

                    //- カラム名を取得する -
                    Result = string.Format(STR_COLUMN_YEAR_FORMAT,
                                        sDateComOpe.sDataSourceTable.GetColumnName(Quotation));

                    break;

                // A constant year is written as its plain number.
                case ESpecificDateType.CONST_VALUE:
                    // 定数指定

                    //- 年を取得する -
                    Result = sDateComOpe.nYear.ToString();

                    break;
                // A variable year is inserted as the text held in VariableYear, without
                // conversion.
                case ESpecificDateType.VARIABLE:
                    // 変数指定

                    //- 年を取得する -
                    Result = sDateComOpe.VariableYear;

                    break;
            }

            return Result;
        }

        /// <summary>
        /// 【期間指定】MONTH文字列変換
        /// </summary>
        /// <param name="sDateComOpe">月特定構造体</param>
        /// <returns>変換文字列</returns>
        private string GetMonthInfo(SDateComOpe sDateComOpe)
        {
            // Returns a month number expression for the MM period builder.
            string Result = "";
            //--- 開始日付の日付種別で分岐する ---
            switch (sDateComOpe.eDateType)
            {
                // Month patterns use MONTH(DateAdd(...)), so next month from December yields 1.
                case ESpecificDateType.DATE_PATTERN:
                    //- 日付指定の種別で分岐する -
                    switch (sDateComOpe.eDatePattern)
                    {
                        case EDatePattern.NEXT_MONTH:
                            // 翌月

                            // セットする
                            Result = STR_NEXT_MONTH;

                            break;

                        case EDatePattern.THIS_MONTH:
                            // 当月

                            // セットする
                            Result = STR_THIS_MONTH;

                            break;

                        case EDatePattern.LAST_MONTH:
                            // 前月

                            // セットする
                            Result = STR_LAST_MONTH;

                            break;
                    }

                    break;

                // A column operand becomes MONTH(col).
                case ESpecificDateType.COLUMN_VALUE:
                    // カラム値

                    //- カラム名を取得する -
                    Result = string.Format(STR_COLUMN_MONTH_FORMAT,
                                        sDateComOpe.sDataSourceTable.GetColumnName(Quotation));

                    break;

                // A constant month is its plain number, for example 7, with no padding.
                case ESpecificDateType.CONST_VALUE:
                    // 定数指定

                    //- 月を取得する -
                    Result = sDateComOpe.nMonth.ToString();

                    break;
                // A variable month is inserted as the raw VariableMonth text.
                case ESpecificDateType.VARIABLE:
                    // 変数指定

                    //- 月を取得する -
                    Result = sDateComOpe.VariableMonth;

                    break;
            }

            return Result;
        }

        /// <summary>
        /// 【期間指定】DAY文字列変換
        /// </summary>
        /// <param name="sDateComOpe">日特定構造体</param>
        /// <returns>変換文字列</returns>
        private string GetDayInfo(SDateComOpe sDateComOpe)
        {
            // Returns a day number expression. Like GetMonthDayInfo, it handles only column,
            // constant and variable operands.
            string Result = "";
            //--- 開始日付の日付種別で分岐する ---
            switch (sDateComOpe.eDateType)
            {
                // A column operand becomes DAY(col).
                case ESpecificDateType.COLUMN_VALUE:
                    // カラム値

                    //- カラム名を取得する -
                    Result = string.Format(STR_COLUMN_DAY_FORMAT,
                                        sDateComOpe.sDataSourceTable.GetColumnName(Quotation));

                    break;

                // A constant day is its plain number.
                case ESpecificDateType.CONST_VALUE:
                    // 定数指定

                    //- 日を取得する -
                    Result = sDateComOpe.nDay.ToString();

                    break;
                // A variable day is inserted as the raw VariableDay text.
                case ESpecificDateType.VARIABLE:
                    // 変数指定

                    //- 日を取得する -
                    Result = sDateComOpe.VariableDay;

                    break;
            }

            return Result;
        }
        // 期間指定(H20.10.10機能追加) end.

        // 比較日付(H21.5.27機能追加) start.
        /// <summary>
        /// 【比較日付】SQLの日付リレーショナル化
        /// </summary>
        /// <param name="cSQLDateRelationalOperation">日付クラス</param>
        /// <returns>SQL文</returns>
        private string ConvertCompareDate(CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // Selects the comparison builder by DateUnit, mirroring ConvertPeriod. These builders
            // use only StartDateComOpe and do not read EndDateComOpe.
            string Result = "";

            // 日付単位の切換
            switch (cSQLDateRelationalOperation.DateUnit)
            {
                case EDateUnit.YYYYMMDD:

                    // 比較日付(日付単位：YYYYMMDD)
                    ConvertCompareDateOfYyyymmdd(out Result, cSQLDateRelationalOperation);

                    break;

                case EDateUnit.YYYYMM:

                    // 比較日付(日付単位：YYYYMM)
                    ConvertCompareDateOfYyyymm(out Result, cSQLDateRelationalOperation);

                    break;

                case EDateUnit.YYYY:

                    // 比較日付(日付単位：YYYY)
                    ConvertCompareDateOfYyyy(out Result, cSQLDateRelationalOperation);

                    break;

                case EDateUnit.MMDD:

                    // 比較日付(日付単位：MMDD)
                    ConvertCompareDateOfMmdd(out Result, cSQLDateRelationalOperation);

                    break;

                case EDateUnit.MM:

                    // 比較日付(日付単位：MM)
                    ConvertCompareDateOfMm(out Result, cSQLDateRelationalOperation);

                    break;

                case EDateUnit.DD:

                    // 比較日付(日付単位：DD)
                    ConvertCompareDateOfDd(out Result, cSQLDateRelationalOperation);

                    break;
            }

            // An unmatched unit returns "".
            return Result;
        }

        /// <summary>
        /// 【比較日付】SQLの日付リレーショナル化：比較日付(日付単位：DD)
        /// </summary>
        /// <param name="ConvertSqlString">変換後SQL文</param>
        /// <param name="cSQLDateRelationalOperation">日付クラス</param>
        private void ConvertCompareDateOfDd(out string ConvertSqlString,
                                            CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // The left DAY expression depends on the left column's type, through
            // GetCompareDateOfLeftDayString.
            string ConvertSqlLeftColumnString = "";
            string ConvertSqlStartColumnString = "";
            string ConvertSqlComOperatorString = "";

            // 左辺のDAYを取得する
            ConvertSqlLeftColumnString = GetCompareDateOfLeftDayString(cSQLDateRelationalOperation);

            // 開始日付のDAYを取得する
            ConvertSqlStartColumnString = "";
            // The right-hand day comes from the start operand only.
            switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
            {
                // A column operand becomes DAY(col), the same as GetDayInfo.
                case ESpecificDateType.COLUMN_VALUE:
                    // カラム値

                    //- カラム名を取得する -
                    ConvertSqlStartColumnString = string.Format(STR_COLUMN_DAY_FORMAT,
                                        cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation));

                    break;

                // A constant day is written as its plain number.
                case ESpecificDateType.CONST_VALUE:
                    // 定数指定

                    //- 日を取得する -
                    ConvertSqlStartColumnString = cSQLDateRelationalOperation.StartDateComOpe.nDay.ToString();

                    break;
                // A variable day is inserted as raw text.
                case ESpecificDateType.VARIABLE:
                    // 変数指定

                    //- 日を取得する -
                    ConvertSqlStartColumnString = cSQLDateRelationalOperation.StartDateComOpe.VariableDay;

                    break;
            }


            // 比較演算子文字列取得
            ConvertSqlComOperatorString = ConvertCompareOperetionString(cSQLDateRelationalOperation.Operation);

            //---SQL文を生成する---
            ConvertSqlString = string.Format("{0} {1} {2}",
                                                ConvertSqlLeftColumnString,
                                                ConvertSqlComOperatorString,
                                                ConvertSqlStartColumnString);
        }

        /// <summary>
        ///【比較日付】SQLの日付リレーショナル化：比較日付(日付単位：MM)
        /// </summary>
        /// <param name="ConvertSqlString">変換後SQL文</param>
        /// <param name="cSQLDateRelationalOperation">日付クラス</param>
        private void ConvertCompareDateOfMm(out string ConvertSqlString,
                                            CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // Same as the DD builder with MONTH. The result reads "left operator right", for
            // example "MONTH(col) >= 4".
            string ConvertSqlLeftColumnString = "";
            string ConvertSqlStartColumnString = "";
            string ConvertSqlComOperatorString = "";

            // 左辺のMONTHを取得する
            ConvertSqlLeftColumnString = GetCompareDateOfLeftMonthString(cSQLDateRelationalOperation);

            // 開始日付のMONTHを取得する
            ConvertSqlStartColumnString = "";
            // The right-hand month comes from the start operand's column, constant or variable
            // month.
            switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
            {
                case ESpecificDateType.COLUMN_VALUE:
                    // カラム値

                    //- カラム名を取得する -
                    ConvertSqlStartColumnString = string.Format(STR_COLUMN_MONTH_FORMAT,
                                        cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation));

                    break;

                case ESpecificDateType.CONST_VALUE:
                    // 定数指定

                    //- 月を取得する -
                    ConvertSqlStartColumnString = cSQLDateRelationalOperation.StartDateComOpe.nMonth.ToString();

                    break;
                case ESpecificDateType.VARIABLE:
                    // 変数指定

                    //- 月を取得する -
                    ConvertSqlStartColumnString = cSQLDateRelationalOperation.StartDateComOpe.VariableMonth;

                    break;
            }


            // 比較演算子文字列取得
            ConvertSqlComOperatorString = ConvertCompareOperetionString(cSQLDateRelationalOperation.Operation);

            //---SQL文を生成する---
            ConvertSqlString = string.Format("{0} {1} {2}",
                                                ConvertSqlLeftColumnString,
                                                ConvertSqlComOperatorString,
                                                ConvertSqlStartColumnString);
        }

        /// <summary>
        /// 【比較日付】SQLの日付リレーショナル化：比較日付(日付単位：MMDD)
        /// </summary>
        /// <param name="ConvertSqlString">変換後SQL文</param>
        /// <param name="cSQLDateRelationalOperation">日付クラス</param>
        private void ConvertCompareDateOfMmdd(out string ConvertSqlString,
                                            CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // Compares month and day separately. ConvertSqlLeftYearString and
            // ConvertSqlStartYearString actually hold month expressions, and the Day strings hold
            // day expressions.
            string ConvertSqlLeftYearString = "";
            string ConvertSqlLeftDayString = "";
            string ConvertSqlStartYearString = "";
            string ConvertSqlStartDayString = "";
            string ConvertSqlComOperatorString = "";

            // 左辺のMONTHを取得する
            ConvertSqlLeftYearString = GetCompareDateOfLeftMonthString(cSQLDateRelationalOperation);

            // 左辺のDAYを取得する
            ConvertSqlLeftDayString = GetCompareDateOfLeftDayString(cSQLDateRelationalOperation);

            // 開始日付のMONTHとDAYを取得する
            switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
            {
                // For a column operand, the same start column supplies both MONTH and DAY.
                case ESpecificDateType.COLUMN_VALUE:
                    // カラム値

                    //- カラム名を取得する -
                    ConvertSqlStartYearString = string.Format(STR_COLUMN_MONTH_FORMAT,
                                        cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation));

                    //- カラム名を取得する -
                    ConvertSqlStartDayString = string.Format(STR_COLUMN_DAY_FORMAT,
                                        cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation));

                    break;

                // Constant month and day are written as plain numbers.
                case ESpecificDateType.CONST_VALUE:
                    // 定数指定

                    //- 月を取得する -
                    ConvertSqlStartYearString = cSQLDateRelationalOperation.StartDateComOpe.nMonth.ToString();

                    //- 日を取得する -
                    ConvertSqlStartDayString = cSQLDateRelationalOperation.StartDateComOpe.nDay.ToString();

                    break;
                // Variable month and day are inserted as raw text.
                case ESpecificDateType.VARIABLE:
                    // 変数指定

                    //- 月を取得する -
                    ConvertSqlStartYearString = cSQLDateRelationalOperation.StartDateComOpe.VariableMonth;

                    //- 日を取得する -
                    ConvertSqlStartDayString = cSQLDateRelationalOperation.StartDateComOpe.VariableDay;

                    break;
            }


            // 比較演算子文字列取得
            ConvertSqlComOperatorString = ConvertCompareOperetionString(cSQLDateRelationalOperation.Operation);

            // The template depends on the operator, because an ordered comparison on two fields
            // needs both month and day logic and cannot be one relational test.
            switch (cSQLDateRelationalOperation.Operation)
            {
                // The STR_COMPARE_EQUAL_FORMAT template takes left month, right month, left day
                // and right day.
                case EComOpe.EQUAL:
                    {
                        //---SQL文を生成する---
                        ConvertSqlString = string.Format(STR_COMPARE_EQUAL_FORMAT,
                                                         ConvertSqlLeftYearString,
                                                         ConvertSqlStartYearString,
                                                         ConvertSqlLeftDayString,
                                                         ConvertSqlStartDayString);
                    }
                    break;
                // The not-equal template takes the same four values as the equal case.
                case EComOpe.NOT_EQUAL:
                    {
                        //---SQL文を生成する---
                        ConvertSqlString = string.Format(STR_COMPARE_NOT_EQUAL_FORMAT,
                                                         ConvertSqlLeftYearString,
                                                         ConvertSqlStartYearString,
                                                         ConvertSqlLeftDayString,
                                                         ConvertSqlStartDayString);
                    }
                    break;
                // GREATER_THAN and NOT_GREATER_THAN share one template. The operator text from
                // ConvertCompareOperetionString is passed as the fourth argument, between left day
                // and right day.
                case EComOpe.GREATER_THAN:
                case EComOpe.NOT_GREATER_THAN:
                    {
                        //---SQL文を生成する---
                        ConvertSqlString = string.Format(STR_COMPARE_GREATER_THAN_FORMAT,
                                                        ConvertSqlLeftYearString,
                                                        ConvertSqlStartYearString,
                                                        ConvertSqlLeftDayString,
                                                        ConvertSqlComOperatorString,
                                                        ConvertSqlStartDayString);
                    }
                    break;
                // LESS_THAN and NOT_LESS_THAN share the less-than template, with the operator text
                // passed in the same position.
                case EComOpe.LESS_THAN:
                case EComOpe.NOT_LESS_THAN:
                    {
                        //---SQL文を生成する---
                        ConvertSqlString = string.Format(STR_COMPARE_LESS_THAN_FORMAT,
                                                        ConvertSqlLeftYearString,
                                                        ConvertSqlStartYearString,
                                                        ConvertSqlLeftDayString,
                                                        ConvertSqlComOperatorString,
                                                        ConvertSqlStartDayString);
                    }
                    break;
                // Any other Operation value falls back to the equality template.
                default:
                    {
                        //---SQL文を生成する---
                        ConvertSqlString = string.Format(STR_COMPARE_EQUAL_FORMAT,
                                                        ConvertSqlLeftYearString,
                                                        ConvertSqlStartYearString,
                                                        ConvertSqlLeftDayString,
                                                        ConvertSqlStartDayString);
                    }
                    break;
            }
        }

        /// <summary>
        /// 【比較日付】SQLの日付リレーショナル化：比較日付(日付単位YYYY)
        /// </summary>
        /// <param name="ConvertSqlString">変換後SQL文</param>
        /// <param name="cSQLDateRelationalOperation">日付クラス</param>
        private void ConvertCompareDateOfYyyy(out string ConvertSqlString,
                                            CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // Builds "left op right [sign amount]" for year comparisons, with an optional plus or
            // minus offset appended to the right side.
            string ConvertSqlLeftString = "";
            string ConvertSqlComOperatorString = "";
            string ConvertSqlStartString = "";
            string ConvertSqlOperatorValueString = "";

            // 左辺のYEARを取得する
            ConvertSqlLeftString = GetCompareDateOfLeftYearString(cSQLDateRelationalOperation);

            // 比較演算子文字列取得
            ConvertSqlComOperatorString = ConvertCompareOperetionString(cSQLDateRelationalOperation.Operation);

            // 開始日付のYEARを取得する
            ConvertSqlStartString = "";
            // The right-hand year comes from the start operand.
            switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
            {
                // Year patterns give getdate()'s year plus 1, plain, or minus 1.
                case ESpecificDateType.DATE_PATTERN:
                    //- 日付指定の種別で分岐する -
                    switch (cSQLDateRelationalOperation.StartDateComOpe.eDatePattern)
                    {
                        case EDatePattern.NEXT_YEAR:
                            // 翌年

                            // セットする
                            ConvertSqlStartString = STR_COMPARE_NEXT_YEAR;

                            break;

                        // STR_THIS_YEAR has the same text as STR_COMPARE_THIS_YEAR,
                        // YEAR(getdate()).
                        case EDatePattern.THIS_YEAR:
                            // 今年

                            // セットする
                            ConvertSqlStartString = STR_THIS_YEAR;

                            break;

                        case EDatePattern.LAST_YEAR:
                            // 前年

                            // セットする
                            ConvertSqlStartString = STR_COMPARE_LAST_YEAR;

                            break;
                    }

                    break;

                case ESpecificDateType.COLUMN_VALUE:
                    // カラム値

                    //- カラム名を取得する -
                    ConvertSqlStartString = string.Format(STR_COLUMN_YEAR_FORMAT,
                                        cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation));

                    break;

                // A constant year is its plain number.
                case ESpecificDateType.CONST_VALUE:
                    // 定数指定

                    //- 年を取得する -
                    ConvertSqlStartString = cSQLDateRelationalOperation.StartDateComOpe.nYear.ToString();

                    break;
                // A variable year is inserted as raw text.
                case ESpecificDateType.VARIABLE:
                    // 変数指定

                    //- 年を取得する -
                    ConvertSqlStartString = cSQLDateRelationalOperation.StartDateComOpe.VariableYear;

                    break;
            }

            // 計算演算子文字列取得

            // 演算子値の判断
            if (SCDBAccessCommon.ESpecificDateType.CONST_VALUE == cSQLDateRelationalOperation.CalOpeDateType)
            {
                // 固定値の場合

                ConvertSqlOperatorValueString = cSQLDateRelationalOperation.OperatorValue.ToString();
            }
            else
            {
                // 変数の場合

                ConvertSqlOperatorValueString = cSQLDateRelationalOperation.OperatorVariableString;
            }

            // 手元変数
            string tmpCalOperator = "";

            // (-)演算子の判断(文字列)
            switch (cSQLDateRelationalOperation.CalOperator)
            {
                // Only PLUS and MINUS produce an offset. A right year of YEAR(getdate()) with
                // MINUS and amount 2 gives "YEAR(getdate())-2".
                case ECalOperator.PLUS:
                    tmpCalOperator = "+";
                    break;

                case ECalOperator.MINUS:
                    tmpCalOperator = "-";
                    break;

                // Any other CalOperator clears the amount as well. Sign and amount are then both
                // empty, and the template ends at the bare right-hand year.
                default:

                    // 演算子と値も空にする。
                    ConvertSqlOperatorValueString = "";

                    break;
            }

            //---SQL文を生成する---
            ConvertSqlString = string.Format(STR_COMPARE_YYYY_FORMAT,
                                            ConvertSqlLeftString,
                                            ConvertSqlComOperatorString,
                                            ConvertSqlStartString,
                                            tmpCalOperator,
                                            ConvertSqlOperatorValueString);
        }

        /// <summary>
        /// 【比較日付】SQLの日付リレーショナル化：比較日付(日付単位YYYYMM)
        /// </summary>
        /// <param name="ConvertSqlString">変換後SQL文</param>
        /// <param name="cSQLDateRelationalOperation">日付クラス</param>
        private void ConvertCompareDateOfYyyymm(out string ConvertSqlString,
                                            CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // Builds a year-month comparison from separate YEAR and MONTH expressions, then feeds
            // them to the same operator templates as the MMDD builder.
            string ConvertSqlLeftYearString = "";
            string ConvertSqlLeftMonthString = "";
            string ConvertSqlComOperatorString = "";
            string ConvertSqlStartYearString = "";
            string ConvertSqlStartMonthString = "";
            string ConvertSqlOperatorValueString = "";

            // 左辺のYEARを取得する
            ConvertSqlLeftYearString = GetCompareDateOfLeftYearString(cSQLDateRelationalOperation);

            // 左辺のMONTHを取得する
            ConvertSqlLeftMonthString = GetCompareDateOfLeftMonthString(cSQLDateRelationalOperation);

            // 開始日付のYEARとMONTHを取得する
            ConvertSqlStartYearString = "";
            ConvertSqlStartMonthString = "";
            // Without arithmetic, the right year and month are taken directly. With arithmetic,
            // both are computed by DATEADD so a month offset can carry into the year.
            if (ECalOperator.NONE == cSQLDateRelationalOperation.CalOperator)
            {
                // 加減算演算子が設定されていない場合

                switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
                {
                    // Patterns shift getdate() by 1, 0 or -1 months before extracting year and
                    // month, so the pair stays consistent across a year boundary.
                    case ESpecificDateType.DATE_PATTERN:
                        //- 日付指定の種別で分岐する -
                        switch (cSQLDateRelationalOperation.StartDateComOpe.eDatePattern)
                        {
                            case EDatePattern.NEXT_MONTH:
                                // 翌月

                                // セットする
                                ConvertSqlStartYearString = string.Format(STR_COMPARE_YEAR_DATE_PATTERN_FORMAT, 1);
                                // Next month uses offset 1 for both the year and the month
                                // expression.
                                ConvertSqlStartMonthString = string.Format(STR_COMPARE_MONTH_DATE_PATTERN_FORMAT, 1);

                                break;

                            case EDatePattern.THIS_MONTH:
                                // 今月

                                // セットする
                                ConvertSqlStartYearString = string.Format(STR_COMPARE_YEAR_DATE_PATTERN_FORMAT, 0);
                                ConvertSqlStartMonthString = string.Format(STR_COMPARE_MONTH_DATE_PATTERN_FORMAT, 0);

                                break;

                            // Last month uses offset -1, so from January it yields the prior year
                            // and month 12.
                            case EDatePattern.LAST_MONTH:
                                // 前月

                                // セットする
                                ConvertSqlStartYearString = string.Format(STR_COMPARE_YEAR_DATE_PATTERN_FORMAT, -1);
                                ConvertSqlStartMonthString = string.Format(STR_COMPARE_MONTH_DATE_PATTERN_FORMAT, -1);

                                break;
                        }

                        break;

                    // A column operand supplies YEAR(col) and MONTH(col) with no conversion.
                    case ESpecificDateType.COLUMN_VALUE:
                        // カラム値

                        //- カラム名を取得する -
                        ConvertSqlStartYearString = string.Format(STR_COLUMN_YEAR_FORMAT,
                                            cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation));

                        //- カラム名を取得する -
                        ConvertSqlStartMonthString = string.Format(STR_COLUMN_MONTH_FORMAT,
                                            cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation));

                        break;

                    // Constant year and month are plain numbers.
                    case ESpecificDateType.CONST_VALUE:
                        // 定数指定

                        //- 年を取得する -
                        ConvertSqlStartYearString = cSQLDateRelationalOperation.StartDateComOpe.nYear.ToString();

                        //- 月を取得する -
                        ConvertSqlStartMonthString = cSQLDateRelationalOperation.StartDateComOpe.nMonth.ToString();

                        break;
                    case ESpecificDateType.VARIABLE:
                        // 変数指定

                        //- 年を取得する -
                        ConvertSqlStartYearString = cSQLDateRelationalOperation.StartDateComOpe.VariableYear;

                        //- 月を取得する -
                        ConvertSqlStartMonthString = cSQLDateRelationalOperation.StartDateComOpe.VariableMonth;

                        break;

                }
            }
            else
            {
                // 加算演算子がある場合

                // (-)演算子の判断
                string tmpCalOperator = "+";
                // The sign defaults to "+", and only MINUS changes it to "-".
                if (ECalOperator.MINUS == cSQLDateRelationalOperation.CalOperator)
                {
                    tmpCalOperator = "-";
                }

                // 演算子値の判断
                if (SCDBAccessCommon.ESpecificDateType.CONST_VALUE == cSQLDateRelationalOperation.CalOpeDateType)
                {
                    // 固定値の場合

                    ConvertSqlOperatorValueString = cSQLDateRelationalOperation.OperatorValue.ToString();
                }
                else
                {
                    // 変数の場合

                    ConvertSqlOperatorValueString = cSQLDateRelationalOperation.OperatorVariableString;
                }

                // 加算演算子がある場合
                string tmpStartDateString = "";

                // Each operand kind is wrapped in DATEADD by month, so year and month are read
                // after the offset is applied.
                switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
                {
                    case ESpecificDateType.DATE_PATTERN:
                        //- 日付指定の種別で分岐する -
                        switch (cSQLDateRelationalOperation.StartDateComOpe.eDatePattern)
                        {
                            // Next month combines the pattern offset 1 with the user offset. MINUS
                            // with amount 3 gives "DATEADD(m,1-3,getdate())", two months back.
                            case EDatePattern.NEXT_MONTH:
                                // 翌月

                                // セットする
                                ConvertSqlStartYearString = string.Format(STR_COMPARE_YYYY_OF_YYYYMM_FORMAT,
                                                                        1,
                                                                        tmpCalOperator,
                                                                        ConvertSqlOperatorValueString,
                                                                        STR_COMPARE_THIS_DAY);
                                ConvertSqlStartMonthString = string.Format(STR_COMPARE_MM_OF_YYYYMM_FORMAT,
                                                                        1,
                                                                        tmpCalOperator,
                                                                        ConvertSqlOperatorValueString,
                                                                        STR_COMPARE_THIS_DAY);

                                break;

                            // This month uses base offset 0, so only the user offset takes effect,
                            // for example "0+2".
                            case EDatePattern.THIS_MONTH:
                                // 今月

                                // セットする
                                ConvertSqlStartYearString = string.Format(STR_COMPARE_YYYY_OF_YYYYMM_FORMAT,
                                                                            0,
                                                                            tmpCalOperator,
                                                                            ConvertSqlOperatorValueString,
                                                                            STR_COMPARE_THIS_DAY);
                                ConvertSqlStartMonthString = string.Format(STR_COMPARE_MM_OF_YYYYMM_FORMAT,
                                                                            0,
                                                                            tmpCalOperator,
                                                                            ConvertSqlOperatorValueString,
                                                                            STR_COMPARE_THIS_DAY);

                                break;

                            case EDatePattern.LAST_MONTH:
                                // 前月

                                // セットする
                                ConvertSqlStartYearString = string.Format(STR_COMPARE_YYYY_OF_YYYYMM_FORMAT,
                                                                            -1,
                                                                            tmpCalOperator,
                                                                            ConvertSqlOperatorValueString,
                                                                            STR_COMPARE_THIS_DAY);
                                ConvertSqlStartMonthString = string.Format(STR_COMPARE_MM_OF_YYYYMM_FORMAT,
                                                                            -1,
                                                                            tmpCalOperator,
                                                                            ConvertSqlOperatorValueString,
                                                                            STR_COMPARE_THIS_DAY);

                                break;
                        }

                        break;

                    // A column operand uses base offset 0 with the column as the base, for example
                    // "DATEADD(m,0+2,col)".
                    case ESpecificDateType.COLUMN_VALUE:
                        // カラム値

                        //- カラム名を取得する -
                        ConvertSqlStartYearString = string.Format(STR_COMPARE_YYYY_OF_YYYYMM_FORMAT,
                                                                    0,
                                                                    tmpCalOperator,
                                                                    ConvertSqlOperatorValueString,
                                                                    cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation));

                        //- カラム名を取得する -
                        ConvertSqlStartMonthString = string.Format(STR_COMPARE_MM_OF_YYYYMM_FORMAT,
                                                                    0,
                                                                    tmpCalOperator,
                                                                    ConvertSqlOperatorValueString,
                                                                    cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation));

                        break;

                    // A constant year and month become an ODBC date on day 1. Starting from the
                    // first of the month keeps the month step from running past a month's last
                    // day.
                    case ESpecificDateType.CONST_VALUE:
                        // 定数指定

                        //- 年を取得する -
                        tmpStartDateString = "";
                        tmpStartDateString += "{";
                        tmpStartDateString += string.Format(STR_YYYYMMDD_CONST_FORMAT,
                                                            cSQLDateRelationalOperation.StartDateComOpe.nYear,
                                                            cSQLDateRelationalOperation.StartDateComOpe.nMonth,
                                                            1);
                        tmpStartDateString += "}";
                        // The empty first argument leaves only the sign and amount, for example
                        // "YEAR(DATEADD(m,+3,{d '...-01'}))".
                        ConvertSqlStartYearString = string.Format(STR_COMPARE_YYYY_OF_YYYYMM_FORMAT,
                                                                    "",
                                                                    tmpCalOperator,
                                                                    ConvertSqlOperatorValueString,
                                                                    tmpStartDateString);

                        //- 月を取得する -
                        tmpStartDateString = "";
                        tmpStartDateString += "{";
                        tmpStartDateString += string.Format(STR_YYYYMMDD_CONST_FORMAT,
                                                            cSQLDateRelationalOperation.StartDateComOpe.nYear,
                                                            cSQLDateRelationalOperation.StartDateComOpe.nMonth,
                                                            1);
                        tmpStartDateString += "}";
                        ConvertSqlStartMonthString = string.Format(STR_COMPARE_MM_OF_YYYYMM_FORMAT,
                                                                    "",
                                                                    tmpCalOperator,
                                                                    ConvertSqlOperatorValueString,
                                                                    tmpStartDateString);

                        break;
                    // Variable year and month are normalized by ConvertFourFig and ConvertTwoFig
                    // and placed in the same day-1 literal as constants.
                    case ESpecificDateType.VARIABLE:
                        // 変数指定

                        //- 年を取得する -
                        tmpStartDateString = "";
                        tmpStartDateString += "{";
                        tmpStartDateString += string.Format(STR_YYYYMMDD_CONST_FORMAT,
                                                            ConvertFourFig(cSQLDateRelationalOperation.StartDateComOpe.VariableYear),
                                                            ConvertTwoFig(cSQLDateRelationalOperation.StartDateComOpe.VariableMonth),
                                                            1);
                        tmpStartDateString += "}";
                        ConvertSqlStartYearString = string.Format(STR_COMPARE_YYYY_OF_YYYYMM_FORMAT,
                                                                    "",
                                                                    tmpCalOperator,
                                                                    ConvertSqlOperatorValueString,
                                                                    tmpStartDateString);

                        //- 月を取得する -
                        tmpStartDateString = "";
                        tmpStartDateString += "{";
                        tmpStartDateString += string.Format(STR_YYYYMMDD_CONST_FORMAT,
                                                            ConvertFourFig(cSQLDateRelationalOperation.StartDateComOpe.VariableYear),
                                                            ConvertTwoFig(cSQLDateRelationalOperation.StartDateComOpe.VariableMonth),
                                                            1);
                        tmpStartDateString += "}";
                        ConvertSqlStartMonthString = string.Format(STR_COMPARE_MM_OF_YYYYMM_FORMAT,
                                                                    "",
                                                                    tmpCalOperator,
                                                                    ConvertSqlOperatorValueString,
                                                                    tmpStartDateString);

                        break;
                }
            }

            // 比較演算子文字列取得
            ConvertSqlComOperatorString = ConvertCompareOperetionString(cSQLDateRelationalOperation.Operation);

            // The operator switch matches the one in the MMDD builder. Templates receive year and
            // month pairs, and ordered operators also get the operator text.
            switch (cSQLDateRelationalOperation.Operation)
            {
                case EComOpe.EQUAL:
                    {
                        //---SQL文を生成する---
                        ConvertSqlString = string.Format(STR_COMPARE_EQUAL_FORMAT,
                                                         ConvertSqlLeftYearString,
                                                         ConvertSqlStartYearString,
                                                         ConvertSqlLeftMonthString,
                                                         ConvertSqlStartMonthString);
                    }
                    break;
                case EComOpe.NOT_EQUAL:
                    {
                        //---SQL文を生成する---
                        ConvertSqlString = string.Format(STR_COMPARE_NOT_EQUAL_FORMAT,
                                                         ConvertSqlLeftYearString,
                                                         ConvertSqlStartYearString,
                                                         ConvertSqlLeftMonthString,
                                                         ConvertSqlStartMonthString);
                    }
                    break;
                // GREATER_THAN and NOT_GREATER_THAN both use the greater-than template, with the
                // actual operator text passed in.
                case EComOpe.GREATER_THAN:
                case EComOpe.NOT_GREATER_THAN:
                    {
                        //---SQL文を生成する---
                        ConvertSqlString = string.Format(STR_COMPARE_GREATER_THAN_FORMAT,
                                                        ConvertSqlLeftYearString,
                                                        ConvertSqlStartYearString,
                                                        ConvertSqlLeftMonthString,
                                                        ConvertSqlComOperatorString,
                                                        ConvertSqlStartMonthString);
                    }
                    break;
                case EComOpe.LESS_THAN:
                case EComOpe.NOT_LESS_THAN:
                    {
                        //---SQL文を生成する---
                        ConvertSqlString = string.Format(STR_COMPARE_LESS_THAN_FORMAT,
                                                        ConvertSqlLeftYearString,
                                                        ConvertSqlStartYearString,
                                                        ConvertSqlLeftMonthString,
                                                        ConvertSqlComOperatorString,
                                                        ConvertSqlStartMonthString);
                    }
                    break;
                // An unlisted operator falls back to the equality template.
                default:
                    {
                        //---SQL文を生成する---
                        ConvertSqlString = string.Format(STR_COMPARE_EQUAL_FORMAT,
                                                        ConvertSqlLeftYearString,
                                                        ConvertSqlStartYearString,
                                                        ConvertSqlLeftMonthString,
                                                        ConvertSqlStartMonthString);
                    }
                    break;
            }
        }

        /// <summary>
        /// 【比較日付】SQLの日付リレーショナル化：比較日付(日付単位YYYYMMDD)
        /// </summary>
        /// <param name="ConvertSqlString">変換後SQL文</param>
        /// <param name="cSQLDateRelationalOperation">日付クラス</param>
        private void ConvertCompareDateOfYyyymmdd(out string ConvertSqlString,
                                            CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // Builds a date comparison. The left side is converted to a date according to its
            // column type. The right side is either a direct date, or a dateadd result stripped of
            // its time.
            string ConvertSqlLeftYearString = "";
            string ConvertSqlComOperatorString = "";
            string ConvertSqlStartYearString = "";
            string ConvertSqlOperatorValueString = "";

            // 左辺の日付を取得する
            ConvertSqlLeftYearString = GetCompareDateOfLeftYearStringOfYYYYMMDD(cSQLDateRelationalOperation);

            // 比較演算子文字列取得
            ConvertSqlComOperatorString = ConvertCompareOperetionString(cSQLDateRelationalOperation.Operation);

            // 開始日付を取得する
            ConvertSqlStartYearString = "";
            // Without arithmetic, every right-hand form is already date-only: midnight patterns, a
            // stripped column, or an ODBC literal.
            if (ECalOperator.NONE == cSQLDateRelationalOperation.CalOperator)
            {
                // 加減算演算子が設定されていない場合

                switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
                {
                    // Day patterns use the midnight-truncated getdate() expressions.
                    case ESpecificDateType.DATE_PATTERN:
                        //- 日付指定の種別で分岐する -
                        switch (cSQLDateRelationalOperation.StartDateComOpe.eDatePattern)
                        {
                            case EDatePattern.NEXT_DAY:
                                // 翌日

                                // セットする
                                ConvertSqlStartYearString = STR_NEXT_DAY;

                                break;

                            case EDatePattern.THIS_DAY:
                                // 今日

                                // セットする
                                ConvertSqlStartYearString = STR_THIS_DAY;

                                break;

                            case EDatePattern.LAST_DAY:
                                // 前日

                                // セットする
                                ConvertSqlStartYearString = STR_LAST_DAY;

                                break;
                        }

                        break;

                    // A column operand is stripped of its time.
                    case ESpecificDateType.COLUMN_VALUE:
                        // カラム値

                        //- カラム名を取得する -
                        ConvertSqlStartYearString = string.Format(STR_YYYYMMDD_COLUMN_FORMAT,
                                            cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation));

                        break;

                    // A constant becomes "{d 'YYYY-MM-DD'}", appended to the empty string
                    // initialized above.
                    case ESpecificDateType.CONST_VALUE:
                        // 定数指定

                        //- 年月日を取得する -
                        ConvertSqlStartYearString += "{";
                        ConvertSqlStartYearString += string.Format(STR_YYYYMMDD_CONST_FORMAT,
                                                        cSQLDateRelationalOperation.StartDateComOpe.nYear,
                                                        cSQLDateRelationalOperation.StartDateComOpe.nMonth,
                                                        cSQLDateRelationalOperation.StartDateComOpe.nDay);
                        ConvertSqlStartYearString += "}";

                        break;
                    // Variable parts are normalized and placed in the same ODBC literal as
                    // constants.
                    case ESpecificDateType.VARIABLE:
                        // 変数指定

                        //- 年月日を取得する -
                        ConvertSqlStartYearString += "{";
                        ConvertSqlStartYearString += string.Format(STR_YYYYMMDD_CONST_FORMAT,
                                                        ConvertFourFig(cSQLDateRelationalOperation.StartDateComOpe.VariableYear),
                                                        ConvertTwoFig(cSQLDateRelationalOperation.StartDateComOpe.VariableMonth),
                                                        ConvertTwoFig(cSQLDateRelationalOperation.StartDateComOpe.VariableDay));
                        ConvertSqlStartYearString += "}";

                        break;
                }
            }
            else
            {
                // 加算演算子がある場合

                // (-)演算子の判断
                string tmpCalOperator = "";
                // PLUS leaves the sign empty because dateadd's amount is positive on its own. Only
                // MINUS prefixes "-".
                if (ECalOperator.MINUS == cSQLDateRelationalOperation.CalOperator)
                {
                    tmpCalOperator = "-";
                }

                // 演算子値の判断
                switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
                {
                    // With arithmetic, patterns use raw getdate() forms, because the time is
                    // stripped once after dateadd.
                    case ESpecificDateType.DATE_PATTERN:
                        //- 日付指定の種別で分岐する -
                        switch (cSQLDateRelationalOperation.StartDateComOpe.eDatePattern)
                        {
                            // Next day uses the raw form "getdate()+1".
                            case EDatePattern.NEXT_DAY:
                                // 翌日

                                // セットする
                                ConvertSqlStartYearString = STR_COMPARE_NEXT_DAY;

                                break;

                            case EDatePattern.THIS_DAY:
                                // 今日

                                // セットする
                                ConvertSqlStartYearString = STR_COMPARE_THIS_DAY;

                                break;

                            case EDatePattern.LAST_DAY:
                                // 前日

                                // セットする
                                ConvertSqlStartYearString = STR_COMPARE_LAST_DAY;

                                break;
                        }

                        break;

                    // A column is used raw as the dateadd base. The time is stripped only after
                    // the shift.
                    case ESpecificDateType.COLUMN_VALUE:
                        // カラム値

                        //- カラム名を取得する -
                        ConvertSqlStartYearString = cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation);

                        break;

                    // A constant date is an ODBC literal, the same as the non-arithmetic case.
                    case ESpecificDateType.CONST_VALUE:
                        // 定数指定

                        //- 年月日を取得する -
                        ConvertSqlStartYearString += "{";
                        ConvertSqlStartYearString += string.Format(STR_YYYYMMDD_CONST_FORMAT,
                                                        cSQLDateRelationalOperation.StartDateComOpe.nYear,
                                                        cSQLDateRelationalOperation.StartDateComOpe.nMonth,
                                                        cSQLDateRelationalOperation.StartDateComOpe.nDay);
                        ConvertSqlStartYearString += "}";

                        break;
                    // A variable date is normalized the same way as the non-arithmetic case.
                    case ESpecificDateType.VARIABLE:
                        // 変数指定

                        //- 年月日を取得する -
                        ConvertSqlStartYearString += "{";
                        ConvertSqlStartYearString += string.Format(STR_YYYYMMDD_CONST_FORMAT,
                                                        ConvertFourFig(cSQLDateRelationalOperation.StartDateComOpe.VariableYear),
                                                        ConvertTwoFig(cSQLDateRelationalOperation.StartDateComOpe.VariableMonth),
                                                        ConvertTwoFig(cSQLDateRelationalOperation.StartDateComOpe.VariableDay));
                        ConvertSqlStartYearString += "}";

                        break;
                }
                // 計算単位文字列取得
                string tmpCalOpeUnitString = "";
                // Maps the arithmetic unit to a dateadd datepart: STR_YYYY for years, "m" for
                // months and "d" for days. An unmatched unit leaves it empty.
                switch (cSQLDateRelationalOperation.CalOperatorUnit)
                {
                    case ECalOperatorUnit.YEAR:
                        tmpCalOpeUnitString = STR_YYYY;
                        break;

                    case ECalOperatorUnit.MONTH:
                        tmpCalOpeUnitString = "m";
                        break;

                    // Example: unit DAY, MINUS, amount 7, base this day gives
                    // "dateadd(d,-7,getdate())". STR_COMPARE_FORMAT then wraps this in the
                    // time-stripping CONVERT.
                    case ECalOperatorUnit.DAY:
                        tmpCalOpeUnitString = "d";
                        break;
                }

                // 演算子値の判断
                if (SCDBAccessCommon.ESpecificDateType.CONST_VALUE == cSQLDateRelationalOperation.CalOpeDateType)
                {
                    // 固定値の場合

                    ConvertSqlOperatorValueString = cSQLDateRelationalOperation.OperatorValue.ToString();
                }
                else
                {
                    // 変数の場合

                    ConvertSqlOperatorValueString = cSQLDateRelationalOperation.OperatorVariableString;
                }

                // 算術式を繋げる
                string tmpSqlString = string.Format(STR_COMPARE_COLUMN_FORMAT,
                                                        tmpCalOpeUnitString,
                                                        tmpCalOperator,
                                                        ConvertSqlOperatorValueString,
                                                        ConvertSqlStartYearString);

                // CONVERTで括ってやる
                ConvertSqlStartYearString = string.Format(STR_COMPARE_FORMAT, tmpSqlString);
            }

            //---SQL文を生成する---
            ConvertSqlString = string.Format("{0} {1} {2}",
                                                ConvertSqlLeftYearString,
                                                ConvertSqlComOperatorString,
                                                ConvertSqlStartYearString);
        }

        /// <summary>
        /// 【比較日付】左辺カラムの日付単位YYYYMMDD型で変換文字列取得
        /// YYYYMMDD(DATETIME型) = CONVERT(DATETIME,CONVERT(VARCHAR,YYYYMMDD,111),120)
        /// </summary>
        /// <param name="cSQLDateRelationalOperation">日付クラス</param>
        /// <returns>比較日付変換文字列</returns>
        private string GetCompareDateOfLeftYearStringOfYYYYMMDD(CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // Returns the left operand of a YYYYMMDD comparison as a DATETIME. The switch is on
            // LeftColumnAttrName upper-cased, without GetRemoveIdentity, so the attribute name
            // must be the bare type name to hit the CHAR or INT branches.
            string Result;

            switch (cSQLDateRelationalOperation.LeftColumnAttrName.ToUpper())
            {
                // Character columns are parsed as date text with style 120.
                case STR_CHAR:
                case STR_VARCHAR:
                    Result = string.Format(STR_COMPARE_CHAR_FORMAT,
                                        cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
                // Integer columns are cast to varchar(8) and parsed, so they must hold eight
                // digits in year-month-day order.
                case STR_INT:
                case STR_BIGINT:
                    Result = string.Format(STR_COMPARE_INT_FORMAT,
                                        cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
                // Any other type, such as the datetime types, is stripped of its time with
                // STR_YYYYMMDD_COLUMN_FORMAT.
                default:
                    Result = string.Format(STR_YYYYMMDD_COLUMN_FORMAT,
                                        cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
            }

            return Result;
        }

        /// <summary>
        /// 【比較日付】左辺カラムの日付単位YYYY型で変換文字列取得
        /// </summary>
        /// <param name="cSQLDateRelationalOperation">日付クラス</param>
        /// <returns>比較日付変換文字列</returns>
        private string GetCompareDateOfLeftYearString(CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // Returns the year of the left column by the same type rules as the YYYYMMDD helper,
            // using the YEAR templates for CHAR, integer and other columns.
            string Result;

            // Matches the upper-cased attribute name directly. NCHAR and NVARCHAR are not listed
            // and take the default YEAR(col) branch.
            switch (cSQLDateRelationalOperation.LeftColumnAttrName.ToUpper())
            {
                case STR_CHAR:
                case STR_VARCHAR:
                    Result = string.Format(STR_COMPARE_COLUMN_YAER_CHAR_FORMAT,
                                        cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
                case STR_INT:
                case STR_BIGINT:
                    Result = string.Format(STR_COMPARE_COLUMN_YAER_INT_FORMAT,
                                        cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
                default:
                    Result = string.Format(STR_COLUMN_YEAR_FORMAT,
                                        cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
            }

            return Result;
        }

        /// <summary>
        /// 【比較日付】左辺カラムの日付単位MM型で変換文字列取得
        /// </summary>
        /// <param name="cSQLDateRelationalOperation">日付クラス</param>
        /// <returns>比較日付変換文字列</returns>
        private string GetCompareDateOfLeftMonthString(CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // Returns the month of the left column, choosing the CHAR, INT/BIGINT or default MONTH
            // template by attribute name. Both the MM and MMDD comparison builders use it.
            string Result;

            switch (cSQLDateRelationalOperation.LeftColumnAttrName.ToUpper())
            {
                case STR_CHAR:
                case STR_VARCHAR:
                    Result = string.Format(STR_COMPARE_COLUMN_MONTH_CHAR_FORMAT,
                                        cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
                case STR_INT:
                case STR_BIGINT:
                    Result = string.Format(STR_COMPARE_COLUMN_MONTH_INT_FORMAT,
                                        cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
                default:
                    Result = string.Format(STR_COLUMN_MONTH_FORMAT,
                                        cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
            }

            return Result;
        }

        /// <summary>
        /// 【比較日付】左辺カラムの日付単位DD型で変換文字列取得
        /// </summary>
        /// <param name="cSQLDateRelationalOperation">日付クラス</param>
        /// <returns>比較日付変換文字列</returns>
        private string GetCompareDateOfLeftDayString(CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // Returns the day of the left column with the same three-way choice, using the DAY
            // templates. Both the DD and MMDD comparison builders use it.
            string Result;

            switch (cSQLDateRelationalOperation.LeftColumnAttrName.ToUpper())
            {
                case STR_CHAR:
                case STR_VARCHAR:
                    Result = string.Format(STR_COMPARE_COLUMN_DAY_CHAR_FORMAT,
                                        cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
                case STR_INT:
                case STR_BIGINT:
                    Result = string.Format(STR_COMPARE_COLUMN_DAY_INT_FORMAT,
                                        cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
                default:
                    Result = string.Format(STR_COLUMN_DAY_FORMAT,
                                        cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
            }

            return Result;
        }
        // 比較日付(H21.5.27機能追加) end.
    }
}
