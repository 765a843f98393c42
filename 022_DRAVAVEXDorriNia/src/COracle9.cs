/*
 * Builds Oracle-specific SQL fragments for a query builder: it classifies column type names, lists
 * the aggregations each type allows, and turns date-comparison and date-range descriptions into
 * Oracle expressions. Each type check strips the type name with
 * SCDBAccessCommon.GetRemoveIdentity, upper-cases it, and matches it against the Oracle type-name
 * constants. ConvertSqlDateRlationalOperation is the entry point for date conditions. It sends
 * range requests through ConvertPeriod and a per-unit delegate, and single comparisons through one
 * ConvertCompareDateOf method per date unit. Every column reference is produced by GetColumnName
 * with the quote character set in the constructor, so that setting must be in place before any
 * conversion runs.
 */
using Oracle.DataAccess.Client;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Oracle用データアクセスクラス
    /// </summary>
    class COracle9 : VCDBMS
    {
        #region 定義
        /// <summary>
        /// Oracleのカラム情報を取得するSQL
        /// </summary>
        public const string SQL_GET_COLUMN_NAME_AND_TYPE_FORMAT = "select COLUMN_NAME, DATA_TYPE"
                                                                + " from all_tab_columns"
                                                                + " where owner = '{0}'"
                                                                + " and table_name = '{1}'"
                                                                + " order by COLUMN_ID"
            ;
        /// <summary>
        /// Oracleのカラム情報を取得するSQL（シノニム）
        /// </summary>
        public const string SQL_GET_COLUMN_NAME_AND_TYPE_FORMAT_OF_SYNONYMS = "select column_name,data_type from all_synonyms a,all_tab_columns b"
                                                                            + " where"
                                                                            + " synonym_name = '{0}'"
                                                                            + " and a.table_name = b.table_name"
                                                                            + " and a.table_owner = b.owner"
                                                                            + " order by column_id;"
            ;

        /// <summary>
        /// varchar型(可変長文字列)
        /// </summary>
        private const string STR_VARCHAR = "VARCHAR2";
        /// <summary>
        /// nvarchar2型(可変長文字列)
        /// </summary>
        private const string STR_NVARCHAR2 = "NVARCHAR2";
        /// <summary>
        /// char型(固定長文字列)
        /// </summary>
        private const string STR_CHAR = "CHAR";
        /// <summary>
        /// nchar型(固定長文字列)
        /// </summary>
        private const string STR_NCHAR = "NCHAR";
        /// <summary>
        /// long型(LOBデータ型)
        /// </summary>
        private const string STR_LONG = "LONG";
        /// <summary>
        /// clob型(LOBデータ型)
        /// </summary>
        private const string STR_CLOB = "CLOB";
        /// <summary>
        /// nclob型(LOBデータ型)
        /// </summary>
        private const string STR_NCLOB = "NCLOB";
        /// <summary>
        /// number型(数値型)
        /// </summary>
        private const string STR_NUMBER = "DECIMAL";
        /// <summary>
        /// number型(数値型)
        /// </summary>
        private const string STR_NUMBER2 = "DOUBLE PRECISION";
        /// <summary>
        /// number型(数値型)
        /// </summary>
        private const string STR_NUMBER3 = "NUMBER";
        /// <summary>
        /// float型(数値型の一種)
        /// </summary>
        private const string STR_FLOAT = "FLOAT";
        /// <summary>
        /// date型
        /// </summary>
        private const string STR_DATE = "DATE";
        /// <summary>
        /// timestamp(0)型
        /// </summary>
        private const string STR_TIMESTAMP0 = "TIMESTAMP(0)";
        /// <summary>
        /// timestamp(1)型
        /// </summary>
        private const string STR_TIMESTAMP1 = "TIMESTAMP(1)";
        /// <summary>
        /// timestamp(2)型
        /// </summary>
        private const string STR_TIMESTAMP2 = "TIMESTAMP(2)";
        /// <summary>
        /// timestamp(3)型
        /// </summary>
        private const string STR_TIMESTAMP3 = "TIMESTAMP(3)";
        /// <summary>
        /// timestamp(4)型
        /// </summary>
        private const string STR_TIMESTAMP4 = "TIMESTAMP(4)";
        /// <summary>
        /// timestamp(5)型
        /// </summary>
        private const string STR_TIMESTAMP5 = "TIMESTAMP(5)";
        /// <summary>
        /// timestamp(6)型
        /// </summary>
        private const string STR_TIMESTAMP6 = "TIMESTAMP(6)";
        /// <summary>
        /// timestamp(7)型
        /// </summary>
        private const string STR_TIMESTAMP7 = "TIMESTAMP(7)";
        /// <summary>
        /// timestamp(8)型
        /// </summary>
        private const string STR_TIMESTAMP8 = "TIMESTAMP(8)";
        /// <summary>
        /// timestamp(9)型
        /// </summary>
        private const string STR_TIMESTAMP9 = "TIMESTAMP(9)";

        /// <summary>
        /// 引数で指定した文字列を、日付に変換する
        /// </summary>
        private const string STR_TO_DATE = "to_date({0})";
        /// <summary>
        /// 引数で指定した文字列を、数値に変換する
        /// </summary>
        private const string STR_TO_NUMBER_FORMAT = "to_number({0})";
        /// <summary>
        /// 年月日の置換え文字列（カラム情報）
        /// </summary>
        private const string STR_YYYYMMDD_COLUMN_FORMAT = "TRUNC({0},'DD')";
        /// <summary>
        /// 年月の置換え文字列（カラム情報）
        /// </summary>
        private const string STR_YYYYMM_COLUMN_FORMAT = "to_char({0},'YYYYMM')";
        /// <summary>
        /// 年の置換え文字列（カラム情報）
        /// </summary>
        private const string STR_YYYY_COLUMN_FORMAT = "to_char({0},'YYYY')";
        /// <summary>
        /// 月日の置換え文字列（カラム情報）
        /// </summary>
        private const string STR_MMDD_COLUMN_FORMAT = "to_char({0},'MMDD')";
        /// <summary>
        /// 月の置換え文字列（カラム情報）
        /// </summary>
        private const string STR_MM_COLUMN_FORMAT = "to_char({0},'MM')";
        /// <summary>
        /// 日の置換え文字列（カラム情報）
        /// </summary>
        private const string STR_DD_COLUMN_FORMAT = "to_char({0},'DD')";
        /// <summary>
        /// 翌日（システム）の置換え文字列
        /// </summary>
        private const string STR_NEXT_DAY = "sysdate+1";
        /// <summary>
        /// 今日（システム）の置換え文字列
        /// </summary>
        private const string STR_THIS_DAY = "sysdate";
        /// <summary>
        /// 前日（システム）の置換え文字列
        /// </summary>
        private const string STR_LAST_DAY = "sysdate-1";
        /// <summary>
        /// 翌月（システム）の置換え文字列
        /// </summary>
        private const string STR_NEXT_MONTH = "add_months(sysdate,1)";
        /// <summary>
        /// 今月（システム）の置換え文字列
        /// </summary>
        private const string STR_THIS_MONTH = "sysdate";
        /// <summary>
        /// 先月（システム）の置換え文字列
        /// </summary>
        private const string STR_LAST_MONTH = "add_months(sysdate,-1)";
        /// <summary>
        /// 翌年（システム）の置換え文字列
        /// </summary>
        private const string STR_NEXT_YEAR = "add_months(sysdate,12)";
        /// <summary>
        /// 今年（システム）の置換え文字列
        /// </summary>
        private const string STR_THIS_YEAR = "sysdate";
        /// <summary>
        /// 去年（システム）の置換え文字列
        /// </summary>
        private const string STR_LAST_YEAR = "add_months(sysdate,-12)";
        /// <summary>
        /// 年月日の置換え文字列（定数情報）
        /// </summary>
        private const string STR_YYYYMMDD_CONST_FORMAT = "to_date('{0:D4}-{1:D2}-{2:D2}','YYYY-MM-DD')";
        /// <summary>
        /// 年月の置換え文字列（定数情報）
        /// </summary>
        private const string STR_YYYYMM_CONST_FORMAT = "{0:D4}{1:D2}";
        /// <summary>
        /// 年の置換え文字列（定数情報）
        /// </summary>
        private const string STR_YYYY_CONST_FORMAT = "{0:D4}";
        /// <summary>
        /// 月日の置換え文字列（定数情報）
        /// </summary>
        private const string STR_MMDD_CONST_FORMAT = "{0:D2}{1:D2}";
        /// <summary>
        /// 月の置換え文字列（定数情報）
        /// </summary>
        private const string STR_MM_CONST_FORMAT = "{0:D2}";
        /// <summary>
        /// 日の置換え文字列（定数情報）
        /// </summary>
        private const string STR_DD_CONST_FORMAT = "{0:D2}";

        /// <summary>
        /// 年月日(日指定)の置換え文字列（カラム情報）
        /// </summary>
        private const string STR_COMPARE_YYYYMMDD_COLUMN_DAY_FORMAT = "TRUNC({0}{1}{2},'DD')";
        /// <summary>
        /// 年月日(月指定)の置換え文字列（カラム情報）
        /// </summary>
        private const string STR_COMPARE_YYYYMMDD_COLUMN_MONTH_FORMAT = "TRUNC(add_months({0},{1}{2}),'DD')";
        /// <summary>
        /// 年月日(年指定)の置換え文字列（カラム情報）
        /// </summary>
        private const string STR_COMPARE_YYYYMMDD_COLUMN_YEAR_FORMAT = "TRUNC(add_months({0},{1}{2}*12),'DD')";
        /// <summary>
        /// 年月日(日指定)の置換え文字列（定数情報）
        /// </summary>
        private const string STR_COMPARE_YYYYMMDD_CONST_DAY_FORMAT = "to_date('{0:D4}-{1:D2}-{2:D2}','YYYY-MM-DD'){3}{4}";
        /// <summary>
        /// 年月日(月指定)の置換え文字列（定数情報）
        /// </summary>
        private const string STR_COMPARE_YYYYMMDD_CONST_MONTH_FORMAT = "add_months(to_date('{0:D4}-{1:D2}-{2:D2}','YYYY-MM-DD'),{3}{4})";
        /// <summary>
        /// 年月日(年指定)の置換え文字列（定数情報）
        /// </summary>
        private const string STR_COMPARE_YYYYMMDD_CONST_YEAR_FORMAT = "add_months(to_date('{0:D4}-{1:D2}-{2:D2}','YYYY-MM-DD'),{3}{4}*12)";
        /// <summary>
        /// 年月日(日指定)の置換え文字列（システム日付）
        /// </summary>
        private const string STR_COMPARE_YYYYMMDD_DAY_FORMAT = "TRUNC(sysdate{0}{1}{2},'DD')";
        /// <summary>
        /// 年月日(月指定)の置換え文字列（システム日付）
        /// </summary>
        private const string STR_COMPARE_YYYYMMDD_MONTH_FORMAT = "TRUNC(add_months(sysdate{0},{1}{2}),'DD')";
        /// <summary>
        /// 年月日(年指定)の置換え文字列（システム日付）
        /// </summary>
        private const string STR_COMPARE_YYYYMMDD_YEAR_FORMAT = "TRUNC(add_months(sysdate{0},{1}{2}*12),'DD')";
        /// <summary>
        /// 年月(月指定)の置換え文字列（システム日付）
        /// </summary>
        private const string STR_COMPARE_YYYYMM_MONTH_FORMAT = "to_char(add_months(sysdate,{0}{1}{2}),'YYYYMM')";
        /// <summary>
        /// 年月(月指定)の置換え文字列（カラム情報）
        /// </summary>
        private const string STR_COMPARE_YYYYMM_COLUMN_FORMAT = "to_char(add_months({0},{1}{2}),'YYYYMM')";
        /// <summary>
        /// 年月(月指定)の置換え文字列（定数情報）
        /// </summary>
        private const string STR_COMPARE_YYYYMM_CONST_FORMAT = "to_char(add_months(to_date('{0:D4}-{1:D2}-01','YYYY-MM-DD'),{2}{3}),'YYYYMM')";
        /// <summary>
        /// 年(年指定)の置換え文字列（システム日付）
        /// </summary>
        private const string STR_COMPARE_YYYY_YEAR_FORMAT = "to_char(add_months(sysdate,{0}{1}{2}*12),'YYYY')";
        /// <summary>
        /// 年(年指定)の置換え文字列（カラム情報）
        /// </summary>
        private const string STR_COMPARE_YYYY_COLUMN_FORMAT = "to_char(add_months({0},{1}{2}*12),'YYYY')";
        /// <summary>
        /// 年(年指定)の置換え文字列（定数情報）
        /// </summary>
        private const string STR_COMPARE_YYYY_CONST_FORMAT = "to_char(add_months(to_date('{0:D4}-01-01','YYYY-MM-DD'),{1}{2}*12),'YYYY')";
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public COracle9()
        {
            // Sets the inherited m_Quotation to a double quote, Oracle's delimiter for quoted
            // identifiers. Every GetColumnName(Quotation) call below wraps names with this
            // character, so a case-sensitive name such as MyCol stays case-sensitive in the
            // generated SQL.
            m_Quotation = "\"";
        }

        /// <summary>
        /// 指定したカラムの型が文字列型であるかを調べる
        /// </summary>
        /// <param name="ColumnType">カラムの型</param>
        /// <returns>文字列型の場合、真</returns>
        public override bool IsStringType(string ColumnType)
        {
            bool bRetValue = false;
            // The name is first passed through GetRemoveIdentity and then upper-cased, because the
            // case labels are upper-case constants. A lower-case "varchar2" therefore still
            // matches. Any name the switch does not list leaves the result false.
            string strType = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();

            // The listed types are the variable and fixed-length character types plus the three
            // large text types LONG, CLOB and NCLOB. A type such as RAW or NUMBER falls through
            // and returns false.
            switch (strType)
            {
                case STR_VARCHAR:
                case STR_NVARCHAR2:
                case STR_CHAR:
                case STR_NCHAR:
                case STR_LONG:
                case STR_CLOB:
                case STR_NCLOB:
                    bRetValue = true;
                    break;
            }

            return bRetValue;
        }

        /// <summary>
        /// 指定したカラムの型が日時型であるかを調べる
        /// </summary>
        /// <param name="ColumnType">カラムの型</param>
        /// <returns>日時型の場合、真</returns>
        public override bool IsDatePeriodType(string ColumnType)
        {
            bool bRetValue = false;
            // Normalised the same way as IsStringType, so "timestamp(3)" matches STR_TIMESTAMP3.
            string strType = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();

            // Only DATE and TIMESTAMP with an explicit precision from 0 to 9 count as date types.
            // The text must match exactly, so a name like "TIMESTAMP(6) WITH TIME ZONE" does not
            // match and returns false.
            switch (strType)
            {
                case STR_DATE:
                case STR_TIMESTAMP0:
                case STR_TIMESTAMP1:
                case STR_TIMESTAMP2:
                case STR_TIMESTAMP3:
                case STR_TIMESTAMP4:
                case STR_TIMESTAMP5:
                case STR_TIMESTAMP6:
                case STR_TIMESTAMP7:
                case STR_TIMESTAMP8:
                case STR_TIMESTAMP9:
                    bRetValue = true;
                    break;
            }

            return bRetValue;
        }

        /// <summary>
        /// 指定したカラムの型が日付比較型であるかを調べる
        /// </summary>
        /// <param name="ColumnType">カラムの型</param>
        /// <returns>日付比較型の場合、真</returns>
        public override bool IsDateCompareType(string ColumnType)
        {
            bool bRetValue = false;
            // The normalisation matches IsStringType, so the match is case-insensitive.
            string strType = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();

            // This list admits exactly the types that the ConvertCompareDateOf methods treat
            // specially: DATE and the TIMESTAMP precisions go straight into to_char/TRUNC, while
            // CHAR, VARCHAR2 and the three numeric names are wrapped in to_date first. NVARCHAR2,
            // NCHAR and FLOAT are not in the list, so they return false.
            switch (strType)
            {
                case STR_DATE:
                case STR_TIMESTAMP0:
                case STR_TIMESTAMP1:
                case STR_TIMESTAMP2:
                case STR_TIMESTAMP3:
                case STR_TIMESTAMP4:
                case STR_TIMESTAMP5:
                case STR_TIMESTAMP6:
                case STR_TIMESTAMP7:
                case STR_TIMESTAMP8:
                case STR_TIMESTAMP9:
                case STR_CHAR:
                case STR_VARCHAR:
                case STR_NUMBER:
                case STR_NUMBER2:
                case STR_NUMBER3:
                    bRetValue = true;
                    break;
            }

            return bRetValue;
        }

        /// <summary>
        /// 指定したカラムの型が数値型であるかを調べる
        /// </summary>
        /// <param name="ColumnType">カラムの型</param>
        /// <returns>数値型の場合、真</returns>
        public override bool IsNumericType(string ColumnType)
        {
            bool bRetValue = false;
            // The type name is normalised before matching, as in the other type checks.
            string strType = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();

            // DECIMAL, DOUBLE PRECISION, NUMBER and FLOAT count as numeric. Integer aliases or
            // BINARY_DOUBLE are not listed, so they return false.
            switch (strType)
            {
                case STR_NUMBER:
                case STR_NUMBER2:
                case STR_NUMBER3:
                case STR_FLOAT:
                    bRetValue = true;
                    break;
            }

            return bRetValue;
        }

        /// <summary>
        /// 指定したカラムの型が重複排除可能であるかを調べる
        /// </summary>
        /// <param name="ColumnType">カラムの型</param>
        /// <returns>重複排除可能の場合、真</returns>
        public override bool CanDistinct(string ColumnType)
        {
            // The result starts as true, so DISTINCT is allowed for any type that is not matched
            // below, including unknown or user-defined types.
            bool bRetValue = true;
            string strType = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();

            // Only the three LOB/LONG names turn DISTINCT off. Those are the same types for which
            // GetGroupByType offers nothing beyond "指定なし".
            switch (strType)
            {
                case STR_LONG:
                case STR_CLOB:
                case STR_NCLOB:
                    bRetValue = false;
                    break;
            }

            return bRetValue;
        }

        /// <summary>
        /// 指定したカラムの型で利用可能なグルーピング方法を取得する
        /// </summary>
        /// <param name="ColumnType">カラムの型</param>
        /// <param name="MethodName">グルーピング方法</param>
        public override void GetGroupByType(string ColumnType, ref List<string> MethodName)
        {
            // The type name is normalised exactly as in the Is… checks, so both methods classify a
            // given type the same way.
            string strType = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();

            // グルーピング方法を設定する
            MethodName.Clear();
            // The caller's list is cleared first and then refilled, so it holds only this type's
            // methods. Each branch starts with "指定なし", so the list is never empty after the call.
            switch (strType)
            {
                case STR_VARCHAR:
                case STR_NVARCHAR2:
                case STR_CHAR:
                case STR_NCHAR:
                    // Character types get count, minimum and maximum, but no sum or average,
                    // because those need numeric values.
                    MethodName.Add("指定なし");
                    MethodName.Add("件数");
                    MethodName.Add("最小");
                    MethodName.Add("最大");
                    break;
                case STR_LONG:
                case STR_CLOB:
                case STR_NCLOB:
                    // LONG/CLOB/NCLOB offer only "指定なし", which matches CanDistinct returning false
                    // for these types.
                    MethodName.Add("指定なし");
                    break;
                case STR_NUMBER:
                case STR_NUMBER2:
                case STR_NUMBER3:
                case STR_FLOAT:
                    // Numeric types get the full list of six entries in a fixed order. A caller
                    // that picks methods by position depends on this order.
                    MethodName.Add("指定なし");
                    MethodName.Add("合計");
                    MethodName.Add("件数");
                    MethodName.Add("平均");
                    MethodName.Add("最小");
                    MethodName.Add("最大");
                    break;
                // Date and timestamp types get the same four entries as the character types.
                case STR_DATE:
                case STR_TIMESTAMP0:
                case STR_TIMESTAMP1:
                case STR_TIMESTAMP2:
                case STR_TIMESTAMP3:
                case STR_TIMESTAMP4:
                case STR_TIMESTAMP5:
                case STR_TIMESTAMP6:
                case STR_TIMESTAMP7:
                case STR_TIMESTAMP8:
                case STR_TIMESTAMP9:
                    MethodName.Add("指定なし");
                    MethodName.Add("件数");
                    MethodName.Add("最小");
                    MethodName.Add("最大");
                    break;
                default:
                    // Any type not matched above, such as a user-defined one, gets the full
                    // numeric list of six entries.
                    MethodName.Add("指定なし");
                    MethodName.Add("合計");
                    MethodName.Add("件数");
                    MethodName.Add("平均");
                    MethodName.Add("最小");
                    MethodName.Add("最大");
                    break;
            }

            return;
        }

        /// <summary>
        /// 指定したカラムの型が使用可能であるかを調べる
        /// </summary>
        /// <param name="ColumnType">カラムの型</param>
        /// <returns>使用可能の場合、真</returns>
        public override bool CanUseColumnType(string ColumnType)
        {
            bool bRetValue = false;
            // The switch below accepts every built-in type that this class recognises elsewhere.
            string strType = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();

            switch (strType)
            {
                case STR_VARCHAR:
                case STR_NVARCHAR2:
                case STR_CHAR:
                case STR_NCHAR:
                case STR_LONG:
                case STR_CLOB:
                case STR_NCLOB:
                case STR_NUMBER:
                case STR_NUMBER2:
                case STR_NUMBER3:
                case STR_FLOAT:
                case STR_DATE:
                case STR_TIMESTAMP0:
                case STR_TIMESTAMP1:
                case STR_TIMESTAMP2:
                case STR_TIMESTAMP3:
                case STR_TIMESTAMP4:
                case STR_TIMESTAMP5:
                case STR_TIMESTAMP6:
                case STR_TIMESTAMP7:
                case STR_TIMESTAMP8:
                case STR_TIMESTAMP9:
                    bRetValue = true;
                    break;
            }

            // 未知の型の場合
            if ((false == bRetValue) && (m_UserDefineDataType.Contains(SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper())))
            {
                // A type not listed above is still accepted if its normalised name is in the
                // inherited m_UserDefineDataType collection. The name is normalised again here
                // with GetRemoveIdentity and ToUpper, so entries in that collection must be stored
                // in upper case to match.
                bRetValue = true;
            }

            return bRetValue;
        }

        /// <summary>
        /// 指定したカラムの型をデータベース依存の読込可能な形式に変換する
        /// （比較値をシステム日付にする事も可能）
        /// </summary>
        /// <param name="SchemaName">スキーマ名称</param>
        /// <param name="TableName">テーブル名称</param>
        /// <param name="ColumnName">カラム名称</param>
        /// <returns>変換後のカラムの型</returns>
        public override string ConvertColumnData(string SchemaName, string TableName, string ColumnName)
        {
            string strRetValue = string.Empty;
            // A temporary SDataSourceTable is filled only so that its GetColumnName can produce
            // the quoted, qualified column reference.
            SCDBAccessCommon.SDataSourceTable sDataSourceTable = new SCDBAccessCommon.SDataSourceTable();

            sDataSourceTable.SchemaName = SchemaName;
            sDataSourceTable.TableName = TableName;
            sDataSourceTable.ColumnName = ColumnName;

            // The column is truncated to the day, giving TRUNC(<column>,'DD'). This is the same
            // left-side shape that ConvertPeriod uses for the YYYYMMDD unit.
            strRetValue = string.Format(STR_YYYYMMDD_COLUMN_FORMAT, sDataSourceTable.GetColumnName(Quotation));

            return strRetValue;
        }

        /// <summary>
        /// データベース依存の期間文字列へ置換える
        /// </summary>
        /// <param name="nYear">年</param>
        /// <param name="nMonth">月</param>
        /// <param name="nDay">日</param>
        /// <returns>置換えた結果</returns>
        public override string GetYYYYMMDDPeriodString(int nYear, int nMonth, int nDay)
        {
            // D4/D2 zero-pad the parts. nYear 7, nMonth 3, nDay 5 gives
            // to_date('0007-03-05','YYYY-MM-DD'). A year above 9999 is not cut, because the
            // padding only sets a minimum width.
            return string.Format(STR_YYYYMMDD_CONST_FORMAT, nYear, nMonth, nDay);
        }

        /// <summary>
        /// SQL文「複数要素での比較」をデータベース依存の置換え文字列へ置換える
        /// </summary>
        /// <param name="DBADateString">カラムの型（置換え前）</param>
        /// <param name="cSQLDateRelationalOperation">複数要素での比較</param>
        /// <returns>置換え文字列（置換え失敗時は、引数の文字列をそのまま戻す）</returns>
        public override string ConvertSqlDateRlationalOperation(string DBADateString, CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // The input string is both the default result and the fallback. It is returned without
            // parentheses if conversion throws.
            string strRetValue = DBADateString;        // 戻り値

            try
            {
                // 期間指定の場合
                if (SCDBAccessCommon.EMethodType.PERIOD == cSQLDateRelationalOperation.MethodType)
                {
                    // The range form: the column is tested against start and end values with
                    // BETWEEN or NOT BETWEEN.
                    strRetValue = ConvertPeriod(cSQLDateRelationalOperation);
                }

                // 日付比較の場合
                else if (SCDBAccessCommon.EMethodType.DATE == cSQLDateRelationalOperation.MethodType)
                {
                    // The single-comparison form: the column is tested against one value with the
                    // operator from ConvertCompareOperetionString.
                    strRetValue = ConvertCompareDate(cSQLDateRelationalOperation);
                }

                // 文字列を()でくくる
                strRetValue = "(" + strRetValue + ")";
            }
            catch
            {
                // Any exception from the helpers is caught, and the caller gets the original text
                // back without the added parentheses. When MethodType is neither PERIOD nor DATE
                // no exception occurs, and the result is the input wrapped in parentheses.
                strRetValue = DBADateString;
            }

            // The parentheses added in the try block keep the generated BETWEEN or comparison from
            // mixing with surrounding AND/OR clauses.
            return strRetValue;
        }

        #region 期間指定の置換え文字列の作成
        /// <summary>
        /// 期間指定の置換え文字列の作成
        /// </summary>
        /// <param name="cSQLDateRelationalOperation">複数要素での比較</param>
        /// <returns>期間指定の置換え文字列</returns>
        private string ConvertPeriod(CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // Stays empty when DateUnit matches no case, and the caller then wraps that empty text
            // in parentheses.
            string strRetValue = "";       // 戻り値

            // Each unit pairs a left-side column format with the delegate that builds the start
            // and end values in the same representation. A new unit needs both parts.
            switch (cSQLDateRelationalOperation.DateUnit)
            {
                // 年月日の場合
                case SCDBAccessCommon.EDateUnit.YYYYMMDD:
                    // Only this unit compares real dates. The left side is TRUNC(column,'DD'), and
                    // the right sides are built by GetYearMonthDayInfo as TRUNC or to_date
                    // expressions.
                    strRetValue = ConvertPeriodSqlSentence(STR_YYYYMMDD_COLUMN_FORMAT, cSQLDateRelationalOperation, new GetDateInfo(GetYearMonthDayInfo));
                    break;
                // 年月の場合
                case SCDBAccessCommon.EDateUnit.YYYYMM:
                    // YYYYMM compares six-digit numbers. The left side is
                    // to_char(column,'YYYYMM'), which ConvertPeriodSqlSentence then wraps in
                    // to_number.
                    strRetValue = ConvertPeriodSqlSentence(STR_YYYYMM_COLUMN_FORMAT, cSQLDateRelationalOperation, new GetDateInfo(GetYearMonthInfo));
                    break;
                // 年の場合
                case SCDBAccessCommon.EDateUnit.YYYY:
                    strRetValue = ConvertPeriodSqlSentence(STR_YYYY_COLUMN_FORMAT, cSQLDateRelationalOperation, new GetDateInfo(GetYearInfo));
                    break;
                // 月日の場合
                case SCDBAccessCommon.EDateUnit.MMDD:
                    strRetValue = ConvertPeriodSqlSentence(STR_MMDD_COLUMN_FORMAT, cSQLDateRelationalOperation, new GetDateInfo(GetMonthDayInfo));
                    break;
                // 月の場合
                case SCDBAccessCommon.EDateUnit.MM:
                    strRetValue = ConvertPeriodSqlSentence(STR_MM_COLUMN_FORMAT, cSQLDateRelationalOperation, new GetDateInfo(GetMonthInfo));
                    break;
                // 日の場合
                case SCDBAccessCommon.EDateUnit.DD:
                    // The day unit compares a day number (1 to 31) taken from
                    // to_char(column,'DD').
                    strRetValue = ConvertPeriodSqlSentence(STR_DD_COLUMN_FORMAT, cSQLDateRelationalOperation, new GetDateInfo(GetDayInfo));
                    break;
            }

            return strRetValue;

        }

        /// <summary>
        /// 期間指定の置換え文字列の作成
        /// </summary>
        /// <param name="LeftDateFormat">左日付のフォーマットなし時の置換え文字列</param>
        /// <param name="cSQLDateRelationalOperation">複数要素での比較</param>
        /// <param name="GetDateInfo">右日付の置換え文字列取得のデリゲート</param>
        /// <returns>期間指定の置換え文字列</returns>
        private string ConvertPeriodSqlSentence(string LeftDateFormat, CSQLDateRelationalOperation cSQLDateRelationalOperation, GetDateInfo GetDateInfo)
        {
            // The left column reference is placed into the unit's format, for example
            // to_char(<column>,'MM') for the month unit.
            string strRetValue = string.Format(LeftDateFormat, cSQLDateRelationalOperation.GetLeftColumnName(Quotation));
            // 数値フォーマットの場合は、データ型を数値型に変換する
            if (STR_YYYYMMDD_COLUMN_FORMAT != LeftDateFormat)
            {
                // The test is on the format string itself. Every format other than the
                // day-truncation one yields text from to_char, so it is wrapped in to_number.
                // Month '03' becomes 3 and is compared as a number with the right-side values,
                // which are plain digit literals or to_number expressions.
                strRetValue = string.Format(STR_TO_NUMBER_FORMAT, strRetValue);
            }
            string strBetweenOperator;
            // Only EQUAL produces an inclusive BETWEEN. Every other comparison operator produces
            // NOT BETWEEN, so the range form supports only "inside" and "outside".
            if (SCDBAccessCommon.EComOpe.EQUAL == cSQLDateRelationalOperation.Operation)
            {
                strBetweenOperator = "BETWEEN";
            }
            else
            {
                strBetweenOperator = "NOT BETWEEN";
            }
            // The same delegate builds both ends, so start and end always share the unit's
            // representation. A DateType it does not handle yields an empty string.
            string strStartDate = GetDateInfo(cSQLDateRelationalOperation.StartDateComOpe);
            string strEndDate = GetDateInfo(cSQLDateRelationalOperation.EndDateComOpe);

            // The final shape comes from the inherited STR_YYYYMMDD_FORMAT. It receives the left
            // expression, the BETWEEN keyword, the start value and the end value in that order.
            return string.Format(STR_YYYYMMDD_FORMAT, strRetValue, strBetweenOperator, strStartDate, strEndDate);
        }
        #endregion

        #region 期間指定の右日付の置換え文字列取得デリゲート
        /// <summary>
        /// Signature shared by the six right-side builders. ConvertPeriod picks one per date unit
        /// and passes it to ConvertPeriodSqlSentence.
        /// </summary>
        private delegate string GetDateInfo(SCDBAccessCommon.SDateComOpe sDateComOpe);
        #endregion

        #region 期間指定の右日付の置換え文字列取得
        /// <summary>
        /// 期間指定の右日付（年月日）の置換え文字列取得
        /// </summary>
        /// <param name="sDateComOpe">日付情報</param>
        /// <returns>右日付の置換え文字列</returns>
        private string GetYearMonthDayInfo(SCDBAccessCommon.SDateComOpe sDateComOpe)
        {
            string strRetValue = "";       // 戻り値

            // Each date source becomes a day-precision Oracle date expression, so it compares
            // directly with the TRUNC'd left column.
            switch (sDateComOpe.eDateType)
            {
                // 日付パターンの場合
                case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:
                    switch (sDateComOpe.eDatePattern)
                    {
                        // 翌日の場合
                        case SCDBAccessCommon.EDatePattern.NEXT_DAY:
                            // NEXT_DAY gives TRUNC(sysdate+1,'DD'), which is midnight of tomorrow
                            // on the database server's clock. A pattern other than these three
                            // leaves the result empty.
                            strRetValue = string.Format(STR_YYYYMMDD_COLUMN_FORMAT, STR_NEXT_DAY);
                            break;
                        // 今日の場合
                        case SCDBAccessCommon.EDatePattern.THIS_DAY:
                            strRetValue = string.Format(STR_YYYYMMDD_COLUMN_FORMAT, STR_THIS_DAY);
                            break;
                        // 前日の場合
                        case SCDBAccessCommon.EDatePattern.LAST_DAY:
                            strRetValue = string.Format(STR_YYYYMMDD_COLUMN_FORMAT, STR_LAST_DAY);
                            break;
                    }
                    break;
                // カラムの日付の場合
                case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
                    // A column on the right side is truncated to the day as well, so times of day
                    // on either side do not affect the comparison.
                    strRetValue = string.Format(STR_YYYYMMDD_COLUMN_FORMAT, sDateComOpe.sDataSourceTable.GetColumnName(Quotation));
                    break;
                // 定数の日付の場合
                case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
                    // A constant date gets zero-padded parts. nYear 7, nMonth 3, nDay 5 gives
                    // to_date('0007-03-05','YYYY-MM-DD').
                    strRetValue = string.Format(STR_YYYYMMDD_CONST_FORMAT, sDateComOpe.nYear, sDateComOpe.nMonth, sDateComOpe.nDay);
                    break;
                // 変数の場合
                case SCDBAccessCommon.ESpecificDateType.VARIABLE:
                    // Variable parts go through ConvertFourFig/ConvertTwoFig, and whatever these
                    // return fills the year, month and day slots of the same to_date literal.
                    strRetValue = string.Format(STR_YYYYMMDD_CONST_FORMAT
                                                , ConvertFourFig(sDateComOpe.VariableYear)
                                                , ConvertTwoFig(sDateComOpe.VariableMonth)
                                                , ConvertTwoFig(sDateComOpe.VariableDay));
                    break;
            }

            return strRetValue;
        }

        /// <summary>
        /// 期間指定の右日付（年月）の置換え文字列取得
        /// </summary>
        /// <param name="sDateComOpe">日付情報</param>
        /// <returns>右日付の置換え文字列</returns>
        private string GetYearMonthInfo(SCDBAccessCommon.SDateComOpe sDateComOpe)
        {
            string strRetValue = "";       // 戻り値

            switch (sDateComOpe.eDateType)
            {
                // 日付パターンの場合
                case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:
                    // Starts empty and is set only for the three month patterns. The chosen date
                    // expression is then fed into to_char(…,'YYYYMM').
                    string strDate = "";
                    switch (sDateComOpe.eDatePattern)
                    {
                        // 翌月の場合
                        case SCDBAccessCommon.EDatePattern.NEXT_MONTH:
                            strDate = STR_NEXT_MONTH;
                            break;
                        // 今月の場合
                        case SCDBAccessCommon.EDatePattern.THIS_MONTH:
                            strDate = STR_THIS_MONTH;
                            break;
                        // 先月の場合
                        case SCDBAccessCommon.EDatePattern.LAST_MONTH:
                            strDate = STR_LAST_MONTH;
                            break;
                    }
                    // Gives, for example, to_number(to_char(add_months(sysdate,-1),'YYYYMM')) for
                    // LAST_MONTH. THIS_MONTH uses sysdate alone.
                    strRetValue = string.Format(STR_TO_NUMBER_FORMAT, string.Format(STR_YYYYMM_COLUMN_FORMAT, strDate));
                    break;
                // カラムの日付の場合
                case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
                    strRetValue = string.Format(STR_TO_NUMBER_FORMAT, string.Format(STR_YYYYMM_COLUMN_FORMAT, sDateComOpe.sDataSourceTable.GetColumnName(Quotation)));
                    break;
                // 定数の日付の場合
                case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
                    // A bare numeric literal with the year padded to four digits and the month to
                    // two. Year 1234, month 5 gives 123405, which compares numerically with the
                    // to_number left side.
                    strRetValue = string.Format(STR_YYYYMM_CONST_FORMAT, sDateComOpe.nYear, sDateComOpe.nMonth);
                    break;
                // 変数の場合
                case SCDBAccessCommon.ESpecificDateType.VARIABLE:
                    // Variable year and month fill the same YYYYMM literal through
                    // ConvertFourFig/ConvertTwoFig.
                    strRetValue = string.Format(STR_YYYYMM_CONST_FORMAT
                                                , ConvertFourFig(sDateComOpe.VariableYear)
                                                , ConvertTwoFig(sDateComOpe.VariableMonth));
                    break;
            }

            return strRetValue;
        }

        /// <summary>
        /// 期間指定の右日付（年）の置換え文字列取得
        /// </summary>
        /// <param name="sDateComOpe">日付情報</param>
        /// <returns>右日付の置換え文字列</returns>
        private string GetYearInfo(SCDBAccessCommon.SDateComOpe sDateComOpe)
        {
            string strRetValue = "";       // 戻り値

            switch (sDateComOpe.eDateType)
            {
                // 日付パターンの場合
                case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:
                    string strDate = "";
                    switch (sDateComOpe.eDatePattern)
                    {
                        // 翌年の場合
                        case SCDBAccessCommon.EDatePattern.NEXT_YEAR:
                            strDate = STR_NEXT_YEAR;
                            break;
                        // 今年の場合
                        case SCDBAccessCommon.EDatePattern.THIS_YEAR:
                            strDate = STR_THIS_YEAR;
                            break;
                        // 去年の場合
                        case SCDBAccessCommon.EDatePattern.LAST_YEAR:
                            strDate = STR_LAST_YEAR;
                            break;
                    }
                    // Gives, for example, to_number(to_char(add_months(sysdate,-12),'YYYY')) for
                    // LAST_YEAR. Years are moved in twelve-month steps.
                    strRetValue = string.Format(STR_TO_NUMBER_FORMAT, string.Format(STR_YYYY_COLUMN_FORMAT, strDate));
                    break;
                // カラムの日付の場合
                case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
                    strRetValue = string.Format(STR_TO_NUMBER_FORMAT, string.Format(STR_YYYY_COLUMN_FORMAT, sDateComOpe.sDataSourceTable.GetColumnName(Quotation)));
                    break;
                // 定数の日付の場合
                case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
                    // Only the first argument is used by the format, so the output is the year
                    // padded to four digits: 987 gives 0987, which Oracle reads as the number 987.
                    strRetValue = string.Format(STR_YYYY_CONST_FORMAT, sDateComOpe.nYear, sDateComOpe.nMonth);
                    break;
                // 変数の場合
                case SCDBAccessCommon.ESpecificDateType.VARIABLE:
                    // Only the year argument reaches the output. The month value passed here is
                    // not referenced by the format.
                    strRetValue = string.Format(STR_YYYY_CONST_FORMAT
                                                , ConvertFourFig(sDateComOpe.VariableYear)
                                                , ConvertTwoFig(sDateComOpe.VariableMonth));
                    break;
            }

            return strRetValue;
        }

        /// <summary>
        /// 期間指定の右日付（月日）の置換え文字列取得
        /// </summary>
        /// <param name="sDateComOpe">日付情報</param>
        /// <returns>右日付の置換え文字列</returns>
        private string GetMonthDayInfo(SCDBAccessCommon.SDateComOpe sDateComOpe)
        {
            string strRetValue = "";       // 戻り値

            // Month-day has no date-pattern case, so a DATE_PATTERN source yields an empty value.
            switch (sDateComOpe.eDateType)
            {
                // カラムの日付の場合
                case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
                    strRetValue = string.Format(STR_TO_NUMBER_FORMAT, string.Format(STR_MMDD_COLUMN_FORMAT, sDateComOpe.sDataSourceTable.GetColumnName(Quotation)));
                    break;
                // 定数の日付の場合
                case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
                    // Month 3, day 5 gives 0305. Read as a number this is 305, the same value
                    // to_number gives for the left side's to_char(…,'MMDD').
                    strRetValue = string.Format(STR_MMDD_CONST_FORMAT, sDateComOpe.nMonth, sDateComOpe.nDay);
                    break;
                // 変数の場合
                case SCDBAccessCommon.ESpecificDateType.VARIABLE:
                    // Variable month and day fill the same MMDD literal.
                    strRetValue = string.Format(STR_MMDD_CONST_FORMAT
                                                , ConvertTwoFig(sDateComOpe.VariableMonth)
                                                , ConvertTwoFig(sDateComOpe.VariableDay));
                    break;
            }

            return strRetValue;
        }

        /// <summary>
        /// 期間指定の右日付（月）の置換え文字列取得
        /// </summary>
        /// <param name="sDateComOpe">日付情報</param>
        /// <returns>右日付の置換え文字列</returns>
        private string GetMonthInfo(SCDBAccessCommon.SDateComOpe sDateComOpe)
        {
            string strRetValue = "";       // 戻り値

            switch (sDateComOpe.eDateType)
            {
                // カラムの日付の場合
                case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
                    // The column's month is extracted as text and converted to a number, for
                    // example '07' becomes 7.
                    strRetValue = string.Format(STR_TO_NUMBER_FORMAT, string.Format(STR_MM_COLUMN_FORMAT, sDateComOpe.sDataSourceTable.GetColumnName(Quotation)));
                    break;
                // 定数の日付の場合
                case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
                    // Month 7 gives 07, a numeric literal equal to 7.
                    strRetValue = string.Format(STR_MM_CONST_FORMAT, sDateComOpe.nMonth);
                    break;
                // 変数の場合
                case SCDBAccessCommon.ESpecificDateType.VARIABLE:
                    strRetValue = string.Format(STR_MM_CONST_FORMAT, ConvertTwoFig(sDateComOpe.VariableMonth));
                    break;
            }

            return strRetValue;
        }

        /// <summary>
        /// 期間指定の右日付（日）の置換え文字列取得
        /// </summary>
        /// <param name="sDateComOpe">日付情報</param>
        /// <returns>右日付の置換え文字列</returns>
        private string GetDayInfo(SCDBAccessCommon.SDateComOpe sDateComOpe)
        {
            string strRetValue = "";       // 戻り値

            switch (sDateComOpe.eDateType)
            {
                // カラムの日付の場合
                case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
                    // The column's day of month becomes a number from 1 to 31.
                    strRetValue = string.Format(STR_TO_NUMBER_FORMAT, string.Format(STR_DD_COLUMN_FORMAT, sDateComOpe.sDataSourceTable.GetColumnName(Quotation)));
                    break;
                // 定数の日付の場合
                case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
                    // Day 5 gives 05, a numeric literal equal to 5.
                    strRetValue = string.Format(STR_DD_CONST_FORMAT, sDateComOpe.nDay);
                    break;
                // 変数の場合
                case SCDBAccessCommon.ESpecificDateType.VARIABLE:
                    strRetValue = string.Format(STR_DD_CONST_FORMAT, ConvertTwoFig(sDateComOpe.VariableDay));
                    break;
            }

            return strRetValue;
        }
        #endregion

        #region 日付比較の置換え文字列の作成
        /// <summary>
        /// 日付比較時のSQL文作成
        /// </summary>
        /// <param name="cSQLDateRelationalOperation">複数要素での比較</param>
        /// <returns>日付比較時のSQL文</returns>
        private string ConvertCompareDate(CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // Stays empty when DateUnit matches no case, because no ConvertCompareDateOf method
            // runs then.
            string strRetValue = "";   // 戻り値

            // 日付の単位で分岐
            switch (cSQLDateRelationalOperation.DateUnit)
            {
                // Each unit has its own builder that returns the finished comparison through its
                // out parameter.
                case SCDBAccessCommon.EDateUnit.YYYYMMDD:
                    ConvertCompareDateOfYyyymmdd(out strRetValue, cSQLDateRelationalOperation);
                    break;
                case SCDBAccessCommon.EDateUnit.YYYYMM:
                    ConvertCompareDateOfYyyymm(out strRetValue, cSQLDateRelationalOperation);
                    break;
                case SCDBAccessCommon.EDateUnit.YYYY:
                    ConvertCompareDateOfYyyy(out strRetValue, cSQLDateRelationalOperation);
                    break;
                case SCDBAccessCommon.EDateUnit.MMDD:
                    ConvertCompareDateOfMmdd(out strRetValue, cSQLDateRelationalOperation);
                    break;
                case SCDBAccessCommon.EDateUnit.MM:
                    ConvertCompareDateOfMm(out strRetValue, cSQLDateRelationalOperation);
                    break;
                case SCDBAccessCommon.EDateUnit.DD:
                    ConvertCompareDateOfDd(out strRetValue, cSQLDateRelationalOperation);
                    break;
            }

            return strRetValue;
        }

        /// <summary>
        /// 日付比較時のSQL文（日）の作成
        /// </summary>
        /// <param name="ConvertSqlString">作成されたSQL文</param>
        /// <param name="cSQLDateRelationalOperation">複数要素での比較</param>
        private void ConvertCompareDateOfDd(out string ConvertSqlString, CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // The left side's handling depends on the column's declared type, taken from
            // LeftColumnAttrName. That name is compared exactly as given, without the
            // normalisation the Is… checks apply.
            string strLeftDateString = "";

            // 左辺データの生成
            switch (cSQLDateRelationalOperation.LeftColumnAttrName)
            {
                // 日付型の場合
                case STR_DATE:
                case STR_TIMESTAMP0:
                case STR_TIMESTAMP1:
                case STR_TIMESTAMP2:
                case STR_TIMESTAMP3:
                case STR_TIMESTAMP4:
                case STR_TIMESTAMP5:
                case STR_TIMESTAMP6:
                case STR_TIMESTAMP7:
                case STR_TIMESTAMP8:
                case STR_TIMESTAMP9:
                    // Date and timestamp columns take the day straight from the value, for example
                    // to_char(<column>,'DD').
                    strLeftDateString = string.Format(STR_DD_COLUMN_FORMAT, cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
                // 文字、数値型の場合
                case STR_CHAR:
                case STR_VARCHAR:
                case STR_NUMBER:
                case STR_NUMBER2:
                case STR_NUMBER3:
                    // Text and numeric columns are converted with to_date before the day is taken,
                    // so their content must be readable by to_date without an explicit format
                    // mask.
                    strLeftDateString = string.Format(STR_DD_COLUMN_FORMAT, string.Format(STR_TO_DATE, cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation)));
                    break;
                default:
                    // Any other type name is treated like a date column.
                    strLeftDateString = string.Format(STR_DD_COLUMN_FORMAT, cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
            }
            // The extracted day text is made numeric, so it compares with the numeric right side
            // as 5 rather than '05'.
            strLeftDateString = string.Format(STR_TO_NUMBER_FORMAT, strLeftDateString);

            // 演算子の生成
            string strOperater = ConvertCompareOperetionString(cSQLDateRelationalOperation.Operation);

            // 右辺データ（日）の生成
            string strRightDateString = "";
            // Only the start value is used, and the day unit ignores CalOperator. Date patterns
            // are not handled, so they leave the right side empty.
            switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
            {
                // カラムの日付の場合
                case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
                    strRightDateString = string.Format(STR_TO_NUMBER_FORMAT, string.Format(STR_DD_COLUMN_FORMAT, cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation)));
                    break;
                // 定数の日付の場合
                case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
                    // Constant day 5 gives the literal 05.
                    strRightDateString = string.Format(STR_DD_CONST_FORMAT, cSQLDateRelationalOperation.StartDateComOpe.nDay);
                    break;
                // 変数の場合
                case SCDBAccessCommon.ESpecificDateType.VARIABLE:
                    // The variable day is inserted through ConvertTwoFig.
                    strRightDateString = string.Format(STR_DD_CONST_FORMAT, ConvertTwoFig(cSQLDateRelationalOperation.StartDateComOpe.VariableDay));
                    break;
            }

            // 完成
            ConvertSqlString = string.Format(STR_COMPARE_MONOMIAL_FORMAT, strLeftDateString, strOperater, strRightDateString);
        }

        /// <summary>
        /// 日付比較時のSQL文（月）の作成
        /// </summary>
        /// <param name="ConvertSqlString">作成されたSQL文</param>
        /// <param name="cSQLDateRelationalOperation">複数要素での比較</param>
        private void ConvertCompareDateOfMm(out string ConvertSqlString, CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // The month comparison follows the same steps as the day comparison, with 'MM' in
            // place of 'DD'.
            string strLeftDateString = "";

            // 左辺データの生成
            switch (cSQLDateRelationalOperation.LeftColumnAttrName)
            {
                // 日付型の場合
                case STR_DATE:
                case STR_TIMESTAMP0:
                case STR_TIMESTAMP1:
                case STR_TIMESTAMP2:
                case STR_TIMESTAMP3:
                case STR_TIMESTAMP4:
                case STR_TIMESTAMP5:
                case STR_TIMESTAMP6:
                case STR_TIMESTAMP7:
                case STR_TIMESTAMP8:
                case STR_TIMESTAMP9:
                    // Date and timestamp columns give to_char(<column>,'MM').
                    strLeftDateString = string.Format(STR_MM_COLUMN_FORMAT, cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
                // 文字、数値型の場合
                case STR_CHAR:
                case STR_VARCHAR:
                case STR_NUMBER:
                case STR_NUMBER2:
                case STR_NUMBER3:
                    // Text and numeric columns are converted with to_date first, then the month is
                    // extracted.
                    strLeftDateString = string.Format(STR_MM_COLUMN_FORMAT, string.Format(STR_TO_DATE, cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation)));
                    break;
                default:
                    strLeftDateString = string.Format(STR_MM_COLUMN_FORMAT, cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
            }
            // The month text becomes a number from 1 to 12 for the comparison.
            strLeftDateString = string.Format(STR_TO_NUMBER_FORMAT, strLeftDateString);

            // 演算子の生成
            string strOperater = ConvertCompareOperetionString(cSQLDateRelationalOperation.Operation);

            // 右辺データ（月）の生成
            string strRightDateString = "";
            // Only COLUMN_VALUE, CONST_VALUE and VARIABLE are handled. There are no date patterns
            // and no added offset for this unit.
            switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
            {
                // カラムの日付の場合
                case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
                    strRightDateString = string.Format(STR_TO_NUMBER_FORMAT, string.Format(STR_MM_COLUMN_FORMAT, cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation)));
                    break;
                // 定数の日付の場合
                case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
                    strRightDateString = string.Format(STR_MM_CONST_FORMAT, cSQLDateRelationalOperation.StartDateComOpe.nMonth);
                    break;
                // 変数の場合
                case SCDBAccessCommon.ESpecificDateType.VARIABLE:
                    // Constant month 7 would give the literal 07, and a variable month is inserted
                    // through ConvertTwoFig.
                    strRightDateString = string.Format(STR_MM_CONST_FORMAT, ConvertTwoFig(cSQLDateRelationalOperation.StartDateComOpe.VariableMonth));
                    break;
            }

            // 完成
            ConvertSqlString = string.Format(STR_COMPARE_MONOMIAL_FORMAT, strLeftDateString, strOperater, strRightDateString);
        }

        /// <summary>
        /// 日付比較時のSQL文（月日）の作成
        /// </summary>
        /// <param name="ConvertSqlString">作成されたSQL文</param>
        /// <param name="cSQLDateRelationalOperation">複数要素での比較</param>
        private void ConvertCompareDateOfMmdd(out string ConvertSqlString, CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // The month-day comparison follows the same steps as the day comparison, with the
            // 'MMDD' format.
            string strLeftDateString = "";

            // 左辺データの生成
            switch (cSQLDateRelationalOperation.LeftColumnAttrName)
            {
                // 日付型の場合
                case STR_DATE:
                case STR_TIMESTAMP0:
                case STR_TIMESTAMP1:
                case STR_TIMESTAMP2:
                case STR_TIMESTAMP3:
                case STR_TIMESTAMP4:
                case STR_TIMESTAMP5:
                case STR_TIMESTAMP6:
                case STR_TIMESTAMP7:
                case STR_TIMESTAMP8:
                case STR_TIMESTAMP9:
                    // Date columns give to_char(<column>,'MMDD'), for example '0305' for the fifth
                    // of March.
                    strLeftDateString = string.Format(STR_MMDD_COLUMN_FORMAT, cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
                // 文字、数値型の場合
                case STR_CHAR:
                case STR_VARCHAR:
                case STR_NUMBER:
                case STR_NUMBER2:
                case STR_NUMBER3:
                    // Text and numeric columns are converted with to_date before the month and day
                    // are taken.
                    strLeftDateString = string.Format(STR_MMDD_COLUMN_FORMAT, string.Format(STR_TO_DATE, cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation)));
                    break;
                default:
                    strLeftDateString = string.Format(STR_MMDD_COLUMN_FORMAT, cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
            }
            // As a number, 0305 becomes 305, so month-day values order correctly: 305 < 1231.
            strLeftDateString = string.Format(STR_TO_NUMBER_FORMAT, strLeftDateString);

            // 演算子の生成
            string strOperater = ConvertCompareOperetionString(cSQLDateRelationalOperation.Operation);

            // 右辺データ（月日）の生成
            string strRightDateString = "";
            // Only the start value is used, and no offset is applied for this unit.
            switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
            {
                // カラムの日付の場合
                case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
                    strRightDateString = string.Format(STR_TO_NUMBER_FORMAT, string.Format(STR_MMDD_COLUMN_FORMAT, cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation)));
                    break;
                // 定数の日付の場合
                case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
                    strRightDateString = string.Format(STR_MMDD_CONST_FORMAT
                                                        , cSQLDateRelationalOperation.StartDateComOpe.nMonth
                                                        , cSQLDateRelationalOperation.StartDateComOpe.nDay);
                    break;
                // 変数の場合
                case SCDBAccessCommon.ESpecificDateType.VARIABLE:
                    // Variable month and day fill the MMDD literal, which Oracle reads as a
                    // number.
                    strRightDateString = string.Format(STR_MMDD_CONST_FORMAT
                                                        , ConvertTwoFig(cSQLDateRelationalOperation.StartDateComOpe.VariableMonth)
                                                        , ConvertTwoFig(cSQLDateRelationalOperation.StartDateComOpe.VariableDay));
                    break;
            }

            // 完成
            ConvertSqlString = string.Format(STR_COMPARE_MONOMIAL_FORMAT, strLeftDateString, strOperater, strRightDateString);
        }

        /// <summary>
        /// 日付比較時のSQL文（年）の作成
        /// </summary>
        /// <param name="ConvertSqlString">作成されたSQL文</param>
        /// <param name="cSQLDateRelationalOperation">複数要素での比較</param>
        private void ConvertCompareDateOfYyyy(out string ConvertSqlString, CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // The year comparison is the first unit that also supports adding or subtracting an
            // offset on the right side.
            string strLeftDateString = "";

            // 左辺データの生成
            switch (cSQLDateRelationalOperation.LeftColumnAttrName)
            {
                // 日付型の場合
                case STR_DATE:
                case STR_TIMESTAMP0:
                case STR_TIMESTAMP1:
                case STR_TIMESTAMP2:
                case STR_TIMESTAMP3:
                case STR_TIMESTAMP4:
                case STR_TIMESTAMP5:
                case STR_TIMESTAMP6:
                case STR_TIMESTAMP7:
                case STR_TIMESTAMP8:
                case STR_TIMESTAMP9:
                    // Date columns give to_char(<column>,'YYYY').
                    strLeftDateString = string.Format(STR_YYYY_COLUMN_FORMAT, cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
                // 文字、数値型の場合
                case STR_CHAR:
                case STR_VARCHAR:
                case STR_NUMBER:
                case STR_NUMBER2:
                case STR_NUMBER3:
                    // Text and numeric columns are converted with to_date before the year is
                    // taken.
                    strLeftDateString = string.Format(STR_YYYY_COLUMN_FORMAT, string.Format(STR_TO_DATE, cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation)));
                    break;
                default:
                    strLeftDateString = string.Format(STR_YYYY_COLUMN_FORMAT, cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
            }
            // The year becomes a number, such as 2000, for the comparison.
            strLeftDateString = string.Format(STR_TO_NUMBER_FORMAT, strLeftDateString);

            // 演算子の生成
            string strOperater = ConvertCompareOperetionString(cSQLDateRelationalOperation.Operation);

            // 右辺データ（年）の生成
            string strRightDateString = "";

            // 加算・減算がない場合
            if (SCDBAccessCommon.ECalOperator.NONE == cSQLDateRelationalOperation.CalOperator)
            {
                // With no offset, the right side is the year of the chosen source, with no
                // arithmetic applied.
                switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
                {
                    // 日付パターンの場合
                    case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:
                        switch (cSQLDateRelationalOperation.StartDateComOpe.eDatePattern)
                        {
                            // 翌年の場合
                            case SCDBAccessCommon.EDatePattern.NEXT_YEAR:
                                // NEXT_YEAR gives
                                // to_number(to_char(add_months(sysdate,12),'YYYY')).
                                strRightDateString = string.Format(STR_TO_NUMBER_FORMAT, string.Format(STR_YYYY_COLUMN_FORMAT, STR_NEXT_YEAR));
                                break;
                            // 今年の場合
                            case SCDBAccessCommon.EDatePattern.THIS_YEAR:
                                strRightDateString = string.Format(STR_TO_NUMBER_FORMAT, string.Format(STR_YYYY_COLUMN_FORMAT, STR_THIS_YEAR));
                                break;
                            // 去年の場合
                            case SCDBAccessCommon.EDatePattern.LAST_YEAR:
                                strRightDateString = string.Format(STR_TO_NUMBER_FORMAT, string.Format(STR_YYYY_COLUMN_FORMAT, STR_LAST_YEAR));
                                break;
                        }
                        break;
                    // カラムの日付の場合
                    case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
                        strRightDateString = string.Format(STR_TO_NUMBER_FORMAT, string.Format(STR_YYYY_COLUMN_FORMAT, cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation)));
                        break;
                    // 定数の日付の場合
                    case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
                        // A constant year is padded to four digits and used as a bare numeric
                        // literal.
                        strRightDateString = string.Format(STR_YYYY_CONST_FORMAT, cSQLDateRelationalOperation.StartDateComOpe.nYear);
                        break;
                    // 変数の場合
                    case SCDBAccessCommon.ESpecificDateType.VARIABLE:
                        strRightDateString = string.Format(STR_YYYY_CONST_FORMAT, ConvertFourFig(cSQLDateRelationalOperation.StartDateComOpe.VariableYear));
                        break;
                }
            }

            // 加算・減算がある場合
            else
            {
                // 加減演算子の設定
                string strCalenderOperator = "+";
                // The sign is "+" unless CalOperator is MINUS, so any other non-NONE operator
                // adds.
                if (SCDBAccessCommon.ECalOperator.MINUS == cSQLDateRelationalOperation.CalOperator)
                {
                    strCalenderOperator = "-";
                }

                // 加減演算値の設定
                string strCalenderOperatorValue;
                // A constant offset comes from OperatorValue. Any other CalOpeDateType takes
                // OperatorVariableString as SQL text placed directly into the expression.
                if (SCDBAccessCommon.ESpecificDateType.CONST_VALUE == cSQLDateRelationalOperation.CalOpeDateType)
                {
                    strCalenderOperatorValue = cSQLDateRelationalOperation.OperatorValue.ToString();
                }
                else
                {
                    strCalenderOperatorValue = cSQLDateRelationalOperation.OperatorVariableString;
                }

                switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
                {
                    // 日付パターンの場合
                    case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:
                        switch (cSQLDateRelationalOperation.StartDateComOpe.eDatePattern)
                        {
                            // 翌年の場合
                            case SCDBAccessCommon.EDatePattern.NEXT_YEAR:
                                // STR_COMPARE_YYYY_YEAR_FORMAT is
                                // to_char(add_months(sysdate,{0}{1}{2}*12),'YYYY'). Here {0} is
                                // the inherited STR_MONTH_COUNT_OF_YEAR, followed by the sign and
                                // the offset times twelve.
                                strRightDateString = string.Format(STR_TO_NUMBER_FORMAT, string.Format(STR_COMPARE_YYYY_YEAR_FORMAT, STR_MONTH_COUNT_OF_YEAR, strCalenderOperator, strCalenderOperatorValue));
                                break;
                            // 今年の場合
                            case SCDBAccessCommon.EDatePattern.THIS_YEAR:
                                // For this year the first slot is empty. An offset of minus 2
                                // gives to_char(add_months(sysdate,-2*12),'YYYY'), which is two
                                // years back.
                                strRightDateString = string.Format(STR_TO_NUMBER_FORMAT, string.Format(STR_COMPARE_YYYY_YEAR_FORMAT, "", strCalenderOperator, strCalenderOperatorValue));
                                break;
                            // 去年の場合
                            case SCDBAccessCommon.EDatePattern.LAST_YEAR:
                                // Last year places the inherited STR_MINUS_MONTH_COUNT_OF_YEAR
                                // before the signed offset.
                                strRightDateString = string.Format(STR_TO_NUMBER_FORMAT, string.Format(STR_COMPARE_YYYY_YEAR_FORMAT, STR_MINUS_MONTH_COUNT_OF_YEAR, strCalenderOperator, strCalenderOperatorValue));
                                break;
                        }
                        break;
                    // カラムの日付の場合
                    case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
                        // For a column source, an offset of +3 gives
                        // to_number(to_char(add_months(<column>,+3*12),'YYYY')).
                        strRightDateString = string.Format(STR_TO_NUMBER_FORMAT, string.Format(STR_COMPARE_YYYY_COLUMN_FORMAT, cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation), strCalenderOperator, strCalenderOperatorValue));
                        break;
                    // 定数の日付の場合
                    case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
                        // A constant year is anchored to January 1 so that add_months can shift
                        // it. Year 987 with -1 gives
                        // to_char(add_months(to_date('0987-01-01','YYYY-MM-DD'),-1*12),'YYYY').
                        strRightDateString = string.Format(STR_TO_NUMBER_FORMAT, string.Format(STR_COMPARE_YYYY_CONST_FORMAT, cSQLDateRelationalOperation.StartDateComOpe.nYear, strCalenderOperator, strCalenderOperatorValue));
                        break;
                    // 変数の場合
                    case SCDBAccessCommon.ESpecificDateType.VARIABLE:
                        // The variable year fills the same January 1 anchor through
                        // ConvertFourFig.
                        strRightDateString = string.Format(STR_TO_NUMBER_FORMAT, string.Format(STR_COMPARE_YYYY_CONST_FORMAT, ConvertFourFig(cSQLDateRelationalOperation.StartDateComOpe.VariableYear), strCalenderOperator, strCalenderOperatorValue));
                        break;
                }
            }

            // 完成
            ConvertSqlString = string.Format(STR_COMPARE_MONOMIAL_FORMAT, strLeftDateString, strOperater, strRightDateString);
        }

        /// <summary>
        /// 日付比較時のSQL文（年月）の作成
        /// </summary>
        /// <param name="ConvertSqlString">作成されたSQL文</param>
        /// <param name="cSQLDateRelationalOperation">複数要素での比較</param>
        private void ConvertCompareDateOfYyyymm(out string ConvertSqlString, CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // The year-month comparison produces six-digit numbers like 200012 on both sides.
            string strLeftDateString = "";

            // 左辺データの生成
            switch (cSQLDateRelationalOperation.LeftColumnAttrName)
            {
                // 日付型の場合
                case STR_DATE:
                case STR_TIMESTAMP0:
                case STR_TIMESTAMP1:
                case STR_TIMESTAMP2:
                case STR_TIMESTAMP3:
                case STR_TIMESTAMP4:
                case STR_TIMESTAMP5:
                case STR_TIMESTAMP6:
                case STR_TIMESTAMP7:
                case STR_TIMESTAMP8:
                case STR_TIMESTAMP9:
                    // Date columns give to_char(<column>,'YYYYMM').
                    strLeftDateString = string.Format(STR_YYYYMM_COLUMN_FORMAT, cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
                // 文字、数値型の場合
                case STR_CHAR:
                case STR_VARCHAR:
                case STR_NUMBER:
                case STR_NUMBER2:
                case STR_NUMBER3:
                    // Text and numeric columns are converted with to_date before formatting.
                    strLeftDateString = string.Format(STR_YYYYMM_COLUMN_FORMAT, string.Format(STR_TO_DATE, cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation)));
                    break;
                default:
                    strLeftDateString = string.Format(STR_YYYYMM_COLUMN_FORMAT,cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
            }
            // Comparing to_number(YYYYMM) values orders months correctly across year boundaries:
            // 199912 < 200001.
            strLeftDateString = string.Format(STR_TO_NUMBER_FORMAT, strLeftDateString);

            // 演算子の生成
            string strOperater = ConvertCompareOperetionString(cSQLDateRelationalOperation.Operation);

            // 右辺データ（年月）の生成
            string strRightDateString = "";

            // 加算・減算がない場合
            if (SCDBAccessCommon.ECalOperator.NONE == cSQLDateRelationalOperation.CalOperator)
            {
                // With no offset, the right side mirrors GetYearMonthInfo: patterns and columns go
                // through to_char and to_number, while constants become bare digit literals.
                switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
                {
                    // 日付パターンの場合
                    case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:
                        switch (cSQLDateRelationalOperation.StartDateComOpe.eDatePattern)
                        {
                            // 翌月の場合
                            case SCDBAccessCommon.EDatePattern.NEXT_MONTH:
                                strRightDateString = string.Format(STR_TO_NUMBER_FORMAT, string.Format(STR_YYYYMM_COLUMN_FORMAT, STR_NEXT_MONTH));
                                break;
                            // 今月の場合
                            case SCDBAccessCommon.EDatePattern.THIS_MONTH:
                                strRightDateString = string.Format(STR_TO_NUMBER_FORMAT, string.Format(STR_YYYYMM_COLUMN_FORMAT, STR_THIS_MONTH));
                                break;
                            // 先月の場合
                            case SCDBAccessCommon.EDatePattern.LAST_MONTH:
                                strRightDateString = string.Format(STR_TO_NUMBER_FORMAT, string.Format(STR_YYYYMM_COLUMN_FORMAT, STR_LAST_MONTH));
                                break;
                        }
                        break;
                    // カラムの日付の場合
                    case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
                        strRightDateString = string.Format(STR_TO_NUMBER_FORMAT, string.Format(STR_YYYYMM_COLUMN_FORMAT, cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation)));
                        break;
                    // 定数の日付の場合
                    case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
                        // Year 1234, month 5 gives 123405.
                        strRightDateString = string.Format(STR_YYYYMM_CONST_FORMAT, cSQLDateRelationalOperation.StartDateComOpe.nYear, cSQLDateRelationalOperation.StartDateComOpe.nMonth);
                        break;
                    // 変数の場合
                    case SCDBAccessCommon.ESpecificDateType.VARIABLE:
                        strRightDateString = string.Format(STR_YYYYMM_CONST_FORMAT
                                                            , ConvertFourFig(cSQLDateRelationalOperation.StartDateComOpe.VariableYear)
                                                            , ConvertTwoFig(cSQLDateRelationalOperation.StartDateComOpe.VariableMonth));
                        break;
                }
            }

            // 加算・減算がある場合
            else
            {
                // 加減演算子の設定
                string strCalenderOperator = "+";
                // As in the year unit, only MINUS gives "-". Every other operator value gives "+".
                if (SCDBAccessCommon.ECalOperator.MINUS == cSQLDateRelationalOperation.CalOperator)
                {
                    strCalenderOperator = "-";
                }

                // 加減演算値の設定
                string strCalenderOperatorValue;
                // A constant offset comes from OperatorValue, and any other type uses
                // OperatorVariableString as raw SQL text.
                if (SCDBAccessCommon.ESpecificDateType.CONST_VALUE == cSQLDateRelationalOperation.CalOpeDateType)
                {
                    strCalenderOperatorValue = cSQLDateRelationalOperation.OperatorValue.ToString();
                }
                else
                {
                    strCalenderOperatorValue = cSQLDateRelationalOperation.OperatorVariableString;
                }

                switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
                {
                    // 日付パターンの場合
                    case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:
                        switch (cSQLDateRelationalOperation.StartDateComOpe.eDatePattern)
                        {
                            // 翌月の場合
                            case SCDBAccessCommon.EDatePattern.NEXT_MONTH:
                                // The pattern's own month shift comes first, then the signed
                                // offset, all inside one add_months. NEXT_MONTH with +2 gives
                                // add_months(sysdate,1+2), which is three months ahead.
                                strRightDateString = string.Format(STR_TO_NUMBER_FORMAT, string.Format(STR_COMPARE_YYYYMM_MONTH_FORMAT, 1, strCalenderOperator, strCalenderOperatorValue));
                                break;
                            // 今月の場合
                            case SCDBAccessCommon.EDatePattern.THIS_MONTH:
                                // For this month the first slot is empty. An offset of +2 gives
                                // add_months(sysdate,+2).
                                strRightDateString = string.Format(STR_TO_NUMBER_FORMAT, string.Format(STR_COMPARE_YYYYMM_MONTH_FORMAT, "", strCalenderOperator, strCalenderOperatorValue));
                                break;
                            // 先月の場合
                            case SCDBAccessCommon.EDatePattern.LAST_MONTH:
                                // LAST_MONTH with minus 2 gives add_months(sysdate,-1-2), which is
                                // three months back.
                                strRightDateString = string.Format(STR_TO_NUMBER_FORMAT, string.Format(STR_COMPARE_YYYYMM_MONTH_FORMAT, -1, strCalenderOperator, strCalenderOperatorValue));
                                break;
                        }
                        break;
                    // カラムの日付の場合
                    case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
                        // For a column source, the column is shifted by the signed offset and then
                        // formatted as YYYYMM.
                        strRightDateString = string.Format(STR_TO_NUMBER_FORMAT, string.Format(STR_COMPARE_YYYYMM_COLUMN_FORMAT, cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation), strCalenderOperator, strCalenderOperatorValue));
                        break;
                    // 定数の日付の場合
                    case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
                        // A constant year and month are anchored to the first of that month before
                        // shifting. Year 1234, month 5, +1 gives
                        // to_char(add_months(to_date('1234-05-01','YYYY-MM-DD'),+1),'YYYYMM').
                        strRightDateString = string.Format(STR_TO_NUMBER_FORMAT, string.Format(STR_COMPARE_YYYYMM_CONST_FORMAT, cSQLDateRelationalOperation.StartDateComOpe.nYear, cSQLDateRelationalOperation.StartDateComOpe.nMonth, strCalenderOperator, strCalenderOperatorValue));
                        break;
                    // 変数の場合
                    case SCDBAccessCommon.ESpecificDateType.VARIABLE:
                        // Variable year and month fill the same first-of-month anchor.
                        strRightDateString = string.Format(STR_TO_NUMBER_FORMAT
                                                            , string.Format(STR_COMPARE_YYYYMM_CONST_FORMAT
                                                                                , ConvertFourFig(cSQLDateRelationalOperation.StartDateComOpe.VariableYear)
                                                                                , ConvertTwoFig(cSQLDateRelationalOperation.StartDateComOpe.VariableMonth)
                                                                                , strCalenderOperator, strCalenderOperatorValue));
                        break;
                }
            }

            // 完成
            ConvertSqlString = string.Format(STR_COMPARE_MONOMIAL_FORMAT, strLeftDateString, strOperater, strRightDateString);

        }

        /// <summary>
        /// 日付比較時のSQL文（年月日）の作成
        /// </summary>
        /// <param name="ConvertSqlString">作成されたSQL文</param>
        /// <param name="cSQLDateRelationalOperation">複数要素での比較</param>
        private void ConvertCompareDateOfYyyymmdd(out string ConvertSqlString, CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // The full-date comparison works on date values rather than numbers, so neither side
            // goes through to_number here.
            string strLeftDateString = "";

            // 左辺データの生成
            switch (cSQLDateRelationalOperation.LeftColumnAttrName)
            {
                // 日付型の場合
                case STR_DATE:
                case STR_TIMESTAMP0:
                case STR_TIMESTAMP1:
                case STR_TIMESTAMP2:
                case STR_TIMESTAMP3:
                case STR_TIMESTAMP4:
                case STR_TIMESTAMP5:
                case STR_TIMESTAMP6:
                case STR_TIMESTAMP7:
                case STR_TIMESTAMP8:
                case STR_TIMESTAMP9:
                    // Date and timestamp columns are truncated to midnight, so a value with a time
                    // of day still equals that day.
                    strLeftDateString = string.Format(STR_YYYYMMDD_COLUMN_FORMAT, cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
                // 文字、数値型の場合
                case STR_CHAR:
                case STR_VARCHAR:
                case STR_NUMBER:
                case STR_NUMBER2:
                case STR_NUMBER3:
                    // Text and numeric columns get to_date only, without TRUNC. Whatever time part
                    // that conversion yields stays in the comparison.
                    strLeftDateString = string.Format(STR_TO_DATE, cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
                default:
                    strLeftDateString = string.Format(STR_YYYYMMDD_COLUMN_FORMAT, cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
            }

            // 演算子の生成
            string strOperater = ConvertCompareOperetionString(cSQLDateRelationalOperation.Operation);

            // 右辺データ（年月日）の生成
            string strRightDateString = "";

            // 加算・減算がない場合
            if (SCDBAccessCommon.ECalOperator.NONE == cSQLDateRelationalOperation.CalOperator)
            {
                // With no offset, the right side is a day-precision date from a pattern, a column
                // or a constant.
                switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
                {
                    // 日付パターンの場合
                    case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:
                        switch (cSQLDateRelationalOperation.StartDateComOpe.eDatePattern)
                        {
                            // 翌日の場合
                            case SCDBAccessCommon.EDatePattern.NEXT_DAY:
                                // Tomorrow gives TRUNC(sysdate+1,'DD'), so today's rows never
                                // match "= tomorrow" because of their time of day.
                                strRightDateString = string.Format(STR_YYYYMMDD_COLUMN_FORMAT, STR_NEXT_DAY);
                                break;
                            // 今日の場合
                            case SCDBAccessCommon.EDatePattern.THIS_DAY:
                                strRightDateString = string.Format(STR_YYYYMMDD_COLUMN_FORMAT, STR_THIS_DAY);
                                break;
                            // 前日の場合
                            case SCDBAccessCommon.EDatePattern.LAST_DAY:
                                strRightDateString = string.Format(STR_YYYYMMDD_COLUMN_FORMAT, STR_LAST_DAY);
                                break;
                        }
                        break;
                    // カラムの日付の場合
                    case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
                        strRightDateString = string.Format(STR_YYYYMMDD_COLUMN_FORMAT, cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation));
                        break;
                    // 定数の日付の場合
                    case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
                        // A constant date becomes to_date('YYYY-MM-DD') with zero-padded parts.
                        strRightDateString = string.Format(STR_YYYYMMDD_CONST_FORMAT, cSQLDateRelationalOperation.StartDateComOpe.nYear, cSQLDateRelationalOperation.StartDateComOpe.nMonth, cSQLDateRelationalOperation.StartDateComOpe.nDay);
                        break;
                    // 変数の場合
                    case SCDBAccessCommon.ESpecificDateType.VARIABLE:
                        strRightDateString = string.Format(STR_YYYYMMDD_CONST_FORMAT
                                                            , ConvertFourFig(cSQLDateRelationalOperation.StartDateComOpe.VariableYear)
                                                            , ConvertTwoFig(cSQLDateRelationalOperation.StartDateComOpe.VariableMonth)
                                                            , ConvertTwoFig(cSQLDateRelationalOperation.StartDateComOpe.VariableDay));
                        break;
                }
            }

            // 加算・減算がある場合
            else
            {
                // 加減演算子の設定
                string strCalenderOperator = "+";
                // The sign is "-" only for MINUS, as in the other units.
                if (SCDBAccessCommon.ECalOperator.MINUS == cSQLDateRelationalOperation.CalOperator)
                {
                    strCalenderOperator = "-";
                }

                // 加減演算値の設定
                string strCalenderOperatorValue;
                // The offset text comes from OperatorValue for constants, and otherwise from
                // OperatorVariableString inserted into the SQL as it is.
                if (SCDBAccessCommon.ESpecificDateType.CONST_VALUE == cSQLDateRelationalOperation.CalOpeDateType)
                {
                    strCalenderOperatorValue = cSQLDateRelationalOperation.OperatorValue.ToString();
                }
                else
                {
                    strCalenderOperatorValue = cSQLDateRelationalOperation.OperatorVariableString;
                }

                switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
                {
                    // 日付パターンの場合
                    case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:
                        switch (cSQLDateRelationalOperation.StartDateComOpe.eDatePattern)
                        {
                            // 翌日の場合
                            case SCDBAccessCommon.EDatePattern.NEXT_DAY:
                                // For date patterns, CalOperatorUnit picks whether the offset is
                                // counted in years, months or days. A unit that matches no case
                                // leaves the right side empty.
                                switch (cSQLDateRelationalOperation.CalOperatorUnit)
                                {
                                    case SCDBAccessCommon.ECalOperatorUnit.YEAR:
                                        // The pattern's one-day shift is applied to sysdate first,
                                        // then the offset in years. +2 gives
                                        // TRUNC(add_months(sysdate+1,+2*12),'DD').
                                        strRightDateString = string.Format(STR_COMPARE_YYYYMMDD_YEAR_FORMAT, "+1", strCalenderOperator, strCalenderOperatorValue);
                                        break;
                                    case SCDBAccessCommon.ECalOperatorUnit.MONTH:
                                        // Tomorrow plus 3 months gives
                                        // TRUNC(add_months(sysdate+1,+3),'DD').
                                        strRightDateString = string.Format(STR_COMPARE_YYYYMMDD_MONTH_FORMAT, "+1", strCalenderOperator, strCalenderOperatorValue);
                                        break;
                                    case SCDBAccessCommon.ECalOperatorUnit.DAY:
                                        // Day offsets use plain date arithmetic. Tomorrow plus 3
                                        // gives TRUNC(sysdate+1+3,'DD'), which is four days ahead.
                                        strRightDateString = string.Format(STR_COMPARE_YYYYMMDD_DAY_FORMAT, "+1", strCalenderOperator, strCalenderOperatorValue);
                                        break;
                                }
                                break;
                            // 今日の場合
                            case SCDBAccessCommon.EDatePattern.THIS_DAY:
                                switch (cSQLDateRelationalOperation.CalOperatorUnit)
                                {
                                    case SCDBAccessCommon.ECalOperatorUnit.YEAR:
                                        // For today the pattern slot is empty, so only the offset
                                        // moves sysdate.
                                        strRightDateString = string.Format(STR_COMPARE_YYYYMMDD_YEAR_FORMAT, "", strCalenderOperator, strCalenderOperatorValue);
                                        break;
                                    case SCDBAccessCommon.ECalOperatorUnit.MONTH:
                                        strRightDateString = string.Format(STR_COMPARE_YYYYMMDD_MONTH_FORMAT, "", strCalenderOperator, strCalenderOperatorValue);
                                        break;
                                    case SCDBAccessCommon.ECalOperatorUnit.DAY:
                                        strRightDateString = string.Format(STR_COMPARE_YYYYMMDD_DAY_FORMAT, "", strCalenderOperator, strCalenderOperatorValue);
                                        break;
                                }
                                break;
                            // 前日の場合
                            case SCDBAccessCommon.EDatePattern.LAST_DAY:
                                switch (cSQLDateRelationalOperation.CalOperatorUnit)
                                {
                                    case SCDBAccessCommon.ECalOperatorUnit.YEAR:
                                        // Yesterday minus one year gives
                                        // TRUNC(add_months(sysdate-1,-1*12),'DD').
                                        strRightDateString = string.Format(STR_COMPARE_YYYYMMDD_YEAR_FORMAT, "-1", strCalenderOperator, strCalenderOperatorValue);
                                        break;
                                    case SCDBAccessCommon.ECalOperatorUnit.MONTH:
                                        strRightDateString = string.Format(STR_COMPARE_YYYYMMDD_MONTH_FORMAT, "-1", strCalenderOperator, strCalenderOperatorValue);
                                        break;
                                    case SCDBAccessCommon.ECalOperatorUnit.DAY:
                                        strRightDateString = string.Format(STR_COMPARE_YYYYMMDD_DAY_FORMAT, "-1", strCalenderOperator, strCalenderOperatorValue);
                                        break;
                                }
                                break;
                        }
                        break;
                    // カラムの日付の場合
                    case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
                        // For a column source the offset is applied to the column value, and the
                        // result is truncated to the day.
                        switch (cSQLDateRelationalOperation.CalOperatorUnit)
                        {
                            case SCDBAccessCommon.ECalOperatorUnit.YEAR:
                                // A year offset becomes add_months(<column>,±n*12).
                                strRightDateString = string.Format(STR_COMPARE_YYYYMMDD_COLUMN_YEAR_FORMAT
                                                                    , cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation)
                                                                    , strCalenderOperator, strCalenderOperatorValue);
                                break;
                            case SCDBAccessCommon.ECalOperatorUnit.MONTH:
                                strRightDateString = string.Format(STR_COMPARE_YYYYMMDD_COLUMN_MONTH_FORMAT
                                                                    , cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation)
                                                                    , strCalenderOperator, strCalenderOperatorValue);
                                break;
                            case SCDBAccessCommon.ECalOperatorUnit.DAY:
                                // A day offset gives TRUNC(<column>+3,'DD') for +3.
                                strRightDateString = string.Format(STR_COMPARE_YYYYMMDD_COLUMN_DAY_FORMAT
                                                                    , cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation)
                                                                    , strCalenderOperator, strCalenderOperatorValue);
                                break;
                        }
                        break;
                    // 定数の日付の場合
                    case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
                        // A constant date is shifted, and the result has no TRUNC because the
                        // to_date literal already has no time part.
                        switch (cSQLDateRelationalOperation.CalOperatorUnit)
                        {
                            case SCDBAccessCommon.ECalOperatorUnit.YEAR:
                                // Years are turned into months: +1 gives
                                // add_months(to_date('…'),+1*12).
                                strRightDateString = string.Format(STR_COMPARE_YYYYMMDD_CONST_YEAR_FORMAT
                                                                    , cSQLDateRelationalOperation.StartDateComOpe.nYear
                                                                    , cSQLDateRelationalOperation.StartDateComOpe.nMonth
                                                                    , cSQLDateRelationalOperation.StartDateComOpe.nDay
                                                                    , strCalenderOperator, strCalenderOperatorValue);
                                break;
                            case SCDBAccessCommon.ECalOperatorUnit.MONTH:
                                strRightDateString = string.Format(STR_COMPARE_YYYYMMDD_CONST_MONTH_FORMAT
                                                                    , cSQLDateRelationalOperation.StartDateComOpe.nYear
                                                                    , cSQLDateRelationalOperation.StartDateComOpe.nMonth
                                                                    , cSQLDateRelationalOperation.StartDateComOpe.nDay
                                                                    , strCalenderOperator, strCalenderOperatorValue);
                                break;
                            case SCDBAccessCommon.ECalOperatorUnit.DAY:
                                // The day offset is appended after the literal:
                                // to_date('0007-03-05','YYYY-MM-DD')+3.
                                strRightDateString = string.Format(STR_COMPARE_YYYYMMDD_CONST_DAY_FORMAT
                                                                    , cSQLDateRelationalOperation.StartDateComOpe.nYear
                                                                    , cSQLDateRelationalOperation.StartDateComOpe.nMonth
                                                                    , cSQLDateRelationalOperation.StartDateComOpe.nDay
                                                                    , strCalenderOperator, strCalenderOperatorValue);
                                break;
                        }
                        break;
                    // 変数の場合
                    case SCDBAccessCommon.ESpecificDateType.VARIABLE:
                        // Variable parts fill the same three constant-date formats through
                        // ConvertFourFig/ConvertTwoFig.
                        switch (cSQLDateRelationalOperation.CalOperatorUnit)
                        {
                            case SCDBAccessCommon.ECalOperatorUnit.YEAR:
                                strRightDateString = string.Format(STR_COMPARE_YYYYMMDD_CONST_YEAR_FORMAT
                                                                    , ConvertFourFig(cSQLDateRelationalOperation.StartDateComOpe.VariableYear)
                                                                    , ConvertTwoFig(cSQLDateRelationalOperation.StartDateComOpe.VariableMonth)
                                                                    , ConvertTwoFig(cSQLDateRelationalOperation.StartDateComOpe.VariableDay)
                                                                    , strCalenderOperator, strCalenderOperatorValue);
                                break;
                            case SCDBAccessCommon.ECalOperatorUnit.MONTH:
                                strRightDateString = string.Format(STR_COMPARE_YYYYMMDD_CONST_MONTH_FORMAT
                                                                    , ConvertFourFig(cSQLDateRelationalOperation.StartDateComOpe.VariableYear)
                                                                    , ConvertTwoFig(cSQLDateRelationalOperation.StartDateComOpe.VariableMonth)
                                                                    , ConvertTwoFig(cSQLDateRelationalOperation.StartDateComOpe.VariableDay)
                                                                    , strCalenderOperator, strCalenderOperatorValue);
                                break;
                            case SCDBAccessCommon.ECalOperatorUnit.DAY:
                                // The variable date gets a day offset appended, as in the constant
                                // case.
                                strRightDateString = string.Format(STR_COMPARE_YYYYMMDD_CONST_DAY_FORMAT
                                                                    , ConvertFourFig(cSQLDateRelationalOperation.StartDateComOpe.VariableYear)
                                                                    , ConvertTwoFig(cSQLDateRelationalOperation.StartDateComOpe.VariableMonth)
                                                                    , ConvertTwoFig(cSQLDateRelationalOperation.StartDateComOpe.VariableDay)
                                                                    , strCalenderOperator, strCalenderOperatorValue);
                                break;
                        }
                        break;
                }
            }

            // 完成
            ConvertSqlString = string.Format(STR_COMPARE_MONOMIAL_FORMAT, strLeftDateString, strOperater, strRightDateString);
        }
        #endregion
    }
}
