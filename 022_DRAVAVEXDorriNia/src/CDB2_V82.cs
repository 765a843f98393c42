/*
 * Tells a generic report-query layer which DB2 column types support string, numeric, date-period,
 * date-compare, distinct, grouping and filter use, and rewrites date conditions into DB2 SQL text.
 * Each type check strips the incoming type name with SCDBAccessCommon.GetRemoveIdentity,
 * upper-cases it and compares it by exact equality against the private type-name constants. Date
 * conditions enter through ConvertSqlDateRlationalOperation, which dispatches on the method type
 * to ConvertPeriod (BETWEEN ranges) or ConvertCompareDate (single comparisons). Each of those
 * dispatches again on the date unit to a per-unit builder. A builder joins a left-side expression,
 * chosen by the left column's type, to right-side text built from a relative pattern, another
 * column, a constant or a variable, using the format constants above.
 */
using System;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 機　能：IBM　DB2 V8.2の動作変更を行うクラス。
    /// 補　足：CDBMS名は、DBMSの名前をそのまま使用する。
    /// </summary>
    class CDB2_V82 : VCDBMS
    {
        /*------------------------------------------*/
        /*        DB2特有文字列                     */
        /*------------------------------------------*/
        /// <summary>
        /// キャラクター型
        /// </summary>
        private const string STR_CHARACTER = "CHAR";
        /// <summary>
        /// ビルトイン可変長文字列データ型
        /// </summary>
        private const string STR_VARCHAR = "VARCHAR";
        /// <summary>
        /// 非常に長い文字ストリング・デー形
        /// </summary>
        private const string STR_LONGVARCHAR = "LONG VARCHAR";
        /// <summary>
        /// 2バイト符号付き整数
        /// </summary>
        private const string STR_SMALLINT = "SMALLINT";
        /// <summary>
        /// 4バイト符号付き整数
        /// </summary>
        private const string STR_INTEGER = "INTEGER";
        /// <summary>
        /// 8バイト符号付き整数
        /// </summary>
        private const string STR_BIGINT = "BIGINT";
        /// <summary>
        /// 23桁以上有効の浮動小数点数
        /// </summary>
        private const string STR_DECIMAL = "DECIMAL";
        /// <summary>
        /// 4バイト浮動小数点数データ型
        /// </summary>
        private const string STR_REAL = "REAL";
        /// <summary>
        /// 8バイト浮動小数点数データ型
        /// </summary>
        private const string STR_DOUBLE = "DOUBLE";
        /// <summary>
        /// 時-分-秒データ型
        /// </summary>
        private const string STR_TIME = "TIME";
        /// <summary>
        /// タイムスタンプ型
        /// </summary>
        private const string STR_TIMESTAMP = "TIMESTAMP";
        /// <summary>
        /// 年-月-日データ型
        /// </summary>
        private const string STR_DATE = "DATE";
        /// <summary> タイムスタンプの期間を表すフォーマット </summary>
        private const string STR_TIMESTAMP_COLUMN_FORMAT = "DATE({0})";
        /// <summary>
        /// YYYYMMDD形式の期間文字型表現
        /// </summary>
        private const string STR_YYYYMMDD_COLUMN_FORMAT = "date({0})";
        /// <summary>
        /// YYYYMMDD形式の日付型表現
        /// </summary>
        private const string STR_YYYYMMDD_CONST_FORMAT = "date('{0:D4}-{1:D2}-{2:D2}')";
        /// <summary>
        /// 翌日
        /// </summary>
        private const string STR_NEXT_DAY = "current date + 1 days";
        /// <summary>
        /// 本日
        /// </summary>
        private const string STR_THIS_DAY = "current date";
        /// <summary>
        /// 前日
        /// </summary>
        private const string STR_LAST_DAY = "current date - 1 days";
        /// <summary>
        /// 翌月
        /// </summary>
        private const string STR_NEXT_MONTH = "current date + 1 months";
        /// <summary>
        /// 本月
        /// </summary>
        private const string STR_THIS_MONTH = "current date";
        /// <summary>
        /// 前月
        /// </summary>
        private const string STR_LAST_MONTH = "current date - 1 months";
        /// <summary>
        /// 翌年
        /// </summary>
        private const string STR_NEXT_YEAR = "current date + 1 years";
        /// <summary>
        /// 本年
        /// </summary>
        private const string STR_THIS_YEAR = "current date";
        /// <summary>
        /// 前年
        /// </summary>
        private const string STR_LAST_YEAR = "current date - 1 years";
        /// <summary>
        /// 翌月を表す数値の期間記述
        /// </summary>
        private const string STR_NUMERIC_NEXT_MONTH = "YEAR(current date + 1 months)*100 + MONTH(current date + 1 months)";
        /// <summary>
        /// 本月を表す数値の期間記述
        /// </summary>
        private const string STR_NUMERIC_THIS_MONTH = "YEAR(current date)*100 + MONTH(current date)";
        /// <summary>
        /// 前月を表す数値の期間記述
        /// </summary>
        private const string STR_NUMERIC_LAST_MONTH = "YEAR(current date - 1 months)*100 + MONTH(current date - 1 months)";
        /// <summary>
        /// YYYYMM形式の定数表現
        /// </summary>
        private const string STR_YYYYMM_CONST_FORMAT = "{0:D4}{1:D2}";
        /// <summary>
        /// MMDD形式の定数表現
        /// </summary>
        private const string STR_MMDD_CONST_FORMAT = "{0:D2}{1:D2}";
        /// <summary>
        /// 日付データから年を取得する
        /// </summary>
        private const string STR_YEAR_COLUMN_FORMAT = "YEAR({0})";
        /// <summary>
        /// 日付データから月を取得する
        /// </summary>
        private const string STR_MONTH_COLUMN_FORMAT = "MONTH({0})";
        /// <summary>
        /// 日付データから日を取得する
        /// </summary>
        private const string STR_DAY_COLUMN_FORMAT = "DAY({0})";
        /// <summary>
        /// YYYYMM形式を表すカラム表現
        /// </summary>
        private const string STR_COLUMN_YEAR_MONTH_FORMAT = "YEAR({0})*100 + MONTH({0})";
        /// <summary>
        /// MMDDを表すカラム表現
        /// </summary>
        private const string STR_COLUMN_MONTH_DAY_FORMAT = "MONTH({0})*100 + DAY({0})";
        /// <summary>
        /// YYYY単独表現
        /// </summary>
        private const string STR_YEAR_FORMAT = "{0:D4}";
        /// <summary>
        /// MM単独表現
        /// </summary>
        private const string STR_MONTH_FORMAT = "{0:D2}";
        /// <summary>
        /// DD単独表現
        /// </summary>
        private const string STR_DAY_FORMAT = "{0:D2}";
        /// <summary>
        /// タイムスタンプ型を表すカラム表現
        /// </summary>
        private const string STR_COMPARE_TIMESTAMP_COLUMN_FORMAT = "date({0})";
        /// <summary>
        /// YYYYMMDD型を表すカラム表現（DB側データ型が文字型）
        /// </summary>
        private const string STR_CHARACTER_COLUMN_FORMAT = "CAST(SUBSTR({0},1,4)||'-'||SUBSTR({0},5,2)||'-'||SUBSTR({0},7,2) AS DATE)";
        /// <summary>
        /// YYYYMMDD型を表すカラム表現（DB側データ型が数値型）
        /// </summary>
        private const string STR_INTEGER_COLUMN_FORMAT = "DATE(SUBSTR(char({0}),1,4)||'-'||SUBSTR(char({0}),5,2)||'-'||SUBSTR(char({0}),7,2))";
        /// <summary>
        /// YYYYMMDD型を表すカラム表現（YIYYカラム表現文字型）
        /// </summary>
        private const string STR_CHARACTER_YEAR_COLUMN_FORMAT = "INT(SUBSTR({0},1,4))";
        /// <summary>
        /// YYYYMMDD型を表すカラム表現（YIYYカラム表現数値型）
        /// </summary>
        private const string STR_INTEGER_YEAR_COLUMN_FORMAT = "INT(SUBSTR(char({0}),1,4))";
        /// <summary>
        /// YYYYMMDD型を表すカラム表現（MMカラム表現文字型）
        /// </summary>
        private const string STR_CHARACTER_MONTH_COLUMN_FORMAT = "INT(SUBSTR({0},5,2))";
        /// <summary>
        /// YYYYMMDD型を表すカラム表現（MMカラム表現数値型）
        /// </summary>
        private const string STR_INTEGER_MONTH_COLUMN_FORMAT = "INT(SUBSTR(char({0}),5,2))";
        /// <summary>
        /// YYYYMMDD型を表すカラム表現（DDカラム表現文字型）
        /// </summary>
        private const string STR_CHARACTER_DAY_COLUMN_FORMAT = "INT(SUBSTR({0},7,2))";
        /// <summary>
        /// YYYYMMDD型を表すカラム表現（DDカラム表現数値型）
        /// </summary>
        private const string STR_INTEGER_DAY_COLUMN_FORMAT = "INT(SUBSTR(char({0}),7,2))";
        /// <summary>
        /// 期間比較 年の指定
        /// </summary>
        private const string STR_YEAR_UNIT = "years";
        /// <summary>
        /// 期間比較 月の指定
        /// </summary>
        private const string STR_MONTH_UNIT = "months";
        /// <summary>
        /// 期間比較 日の指定
        /// </summary>
        private const string STR_DAY_UNIT = "days";
        /// <summary>
        /// 比較演算文字列格納用フォーマット
        /// </summary>
        private const string STR_COMPARE_CAL_OPERATION_FORMAT = " {0} {1} {2}";
        /// <summary>
        /// 比較式格納用
        /// </summary>
        private const string STR_COMPARE_CALCULATION_FORMAT = "{0} {1} {2}{3}";
        /// <summary>
        /// 比較演算年用のフォーマット
        /// </summary>
        private const string STR_COMPARE_YEAR_COLUMN_FORMAT = "YEAR(({0}) {1} {2} {3})";
        /// <summary>
        /// 比較演算月用のフォーマット
        /// </summary>
        private const string STR_COMPARE_MONTH_COLUMN_FORMAT = "MONTH(({0}) {1} {2} {3})";
        /// <summary>
        /// 比較演算日用のフォーマット
        /// </summary>
        private const string STR_COMPARE_DAY_COLUMN_FORMAT = "DAY(({0}) {1} {2} {3})";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CDB2_V82()
        {
            // @"""" is a verbatim literal holding a single double-quote character, stored in the
            // inherited m_Quotation field when the object is created. Every GetColumnName and
            // GetLeftColumnName call in this class passes the inherited Quotation value, so the
            // way the generated SQL quotes column names depends on that base member rather than on
            // anything local.
            base.m_Quotation = @"""";
        }

        /// <summary>
        /// 与えられたカラムの型が文字列かを判定する
        /// </summary>
        /// <param name="ColumnType">判定するカラムの型</param>
        /// <returns>
        /// 文字列型であるか
        /// </returns>
        public override bool IsStringType(string ColumnType)
        {
            // Starts as false, so any name outside the three text constants is reported as
            // non-string, including user-defined types. For example, "varchar" normalizes to
            // "VARCHAR" and returns true, while "CLOB" returns false because this class declares
            // no constant for it.
            bool IsResult = false;

            //ColumnTypeは識別子を含む為、識別子を外して大文字にする。
            string StringType = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();

            // Only exact matches count: the test is plain string equality after upper-casing, so a
            // name matches only when its normalized text is exactly CHAR, VARCHAR or LONG VARCHAR.
            if ((StringType == STR_CHARACTER) ||
                (StringType == STR_VARCHAR) ||
                (StringType == STR_LONGVARCHAR))
            {
                //文字列系の型の場合
                IsResult = true;
            }

            return IsResult;
        }

        /// <summary>
        /// カラムの型が期間計上関数を使用できるか
        /// </summary>
        /// <param name="ColumnType">判定するカラムの型</param>
        /// <returns>
        /// 期間計上関数を使用できるか
        /// </returns>
        public override bool IsDatePeriodType(string ColumnType)
        {
            // Only DATE and TIMESTAMP qualify for period aggregation. TIME is listed with the date
            // types in GetGroupByType, but it returns false here because the test below leaves it
            // out.
            bool IsResult = false;

            //ColumnTypeは識別子を含む為、識別子を外して大文字にする。
            string DateType = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();

            // Both accepted types are the ones ConvertPeriodOfYyyymmdd and the other period
            // builders can pass to YEAR(), MONTH() or DAY(), or reduce with DATE() when the
            // attribute is TIMESTAMP.
            if ((DateType == STR_DATE) ||
                (DateType == STR_TIMESTAMP))
            {
                //期間計上関数を使用できる型の場合
                IsResult = true;
            }

            return IsResult;
        }

        /// <summary>
        /// カラムの型が日付比較を使用できるか
        /// </summary>
        /// <param name="ColumnType">判定するカラムの型</param>
        /// <returns>
        /// 日付比較を使用できるか
        /// </returns>
        public override bool IsDateCompareType(string ColumnType)
        {
            // Six types are accepted, and they line up with the left-side helpers used by the
            // comparison builders. CHAR and VARCHAR are sliced as YYYYMMDD text, INTEGER and
            // BIGINT are turned into text with char() before slicing, and DATE and TIMESTAMP are
            // handled as native dates.
            bool IsResult = false;

            //ColumnTypeは識別子を含む為、識別子を外して大文字にする。
            string DateType = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();

            // LONG VARCHAR, SMALLINT, DECIMAL, REAL, DOUBLE and TIME all fall outside this list,
            // so a date comparison is not offered for columns of those types.
            if ((DateType == STR_DATE) ||
                (DateType == STR_TIMESTAMP) ||
                (DateType == STR_CHARACTER) ||
                (DateType == STR_VARCHAR) ||
                (DateType == STR_INTEGER) ||
                (DateType == STR_BIGINT))
            {
                //日付比較ができる型の場合
                IsResult = true;
            }

            return IsResult;
        }

        /// <summary>
        /// カラムの型が数値系型か
        /// </summary>
        /// <param name="ColumnType">判定するカラムの型</param>
        /// <returns>
        /// 数値系型であるか
        /// </returns>
        public override bool IsNumericType(string ColumnType)
        {
            // The six accepted names are DB2's built-in numeric types. A user-defined type returns
            // false here, even though GetGroupByType gives unknown names the numeric aggregate
            // list through its default branch.
            bool IsResult = false;

            //ColumnTypeは識別子を含む為、識別子を外して大文字にする。
            string NumericType = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();

            // An INTEGER or BIGINT column is numeric here and also date-comparable in
            // IsDateCompareType, because a number such as 20300705 can be read as a YYYYMMDD date
            // by the comparison helpers.
            if ((NumericType == STR_SMALLINT) ||
                (NumericType == STR_INTEGER) ||
                (NumericType == STR_BIGINT) ||
                (NumericType == STR_DECIMAL) ||
                (NumericType == STR_REAL) ||
                (NumericType == STR_DOUBLE))
            {
                IsResult = true;
            }

            return IsResult;
        }

        /// <summary>
        /// カラムの型が重複データ削除関数を使用できるか
        /// </summary>
        /// <param name="ColumnType">判定するカラムの型</param>
        /// <returns>
        /// 重複データ削除関数を使用できるか
        /// </returns>
        public override bool CanDistinct(string ColumnType)
        {
            // デフォルトは重複データの削除ができるため、使用できないものを列挙する。
            bool IsResult = true;

            //ColumnTypeは識別子を含む為、識別子を外して大文字にする。
            string DistinctType = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();

            // LONG VARCHAR is the only exclusion, so every other name returns true, including
            // unknown and user-defined types. Callers that need DISTINCT therefore only need this
            // single rejection.
            if (DistinctType == STR_LONGVARCHAR)
            {
                IsResult = false;
            }

            return IsResult;
        }

        /// <summary>
        /// グループ化に指定した方法のリスト取得
        /// </summary>
        /// <param name="ColumnType">カラムの型</param>
        /// <param name="MethodName">計上関数名リスト</param>
        public override void GetGroupByType(string ColumnType, ref List<string> MethodName)
        {
            //渡されたリストをクリアする。
            MethodName.Clear();

            //ColumnTypeは識別子を含む為、識別子を外して大文字にする。
            string DateType = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();

            // The list passed by reference is cleared first, so a caller can reuse one list across
            // columns and get only the current column's choices. In every branch the first entry
            // added is the same no-aggregation label, followed by the aggregate labels allowed for
            // that type.
            switch (DateType) //どのカラムの型か
            {
                // Text columns get count, minimum and maximum. Sum and average are not offered
                // because they need numeric values.
                case STR_CHARACTER:
                case STR_VARCHAR:
                    /* CHARACTER,VARCHARの場合 */
                    MethodName.Add("指定なし");

                    MethodName.Add("件数");
                    MethodName.Add("最小");
                    MethodName.Add("最大");
                    break;

                // LONG VARCHAR gets only the count entry after the no-aggregation label. This fits
                // CanDistinct, which also treats this type as a special case.
                case STR_LONGVARCHAR:
                    /* LONGVARCHAR */
                    MethodName.Add("指定なし");
                    MethodName.Add("件数");
                    break;

                // All six numeric types get the full set, in this order after the no-aggregation
                // label: sum, count, average, minimum, maximum.
                case STR_SMALLINT:
                case STR_INTEGER:
                case STR_BIGINT:
                case STR_DECIMAL:
                case STR_REAL:
                case STR_DOUBLE:
                    /* 数値型の場合 */
                    MethodName.Add("指定なし");

                    MethodName.Add("合計");
                    MethodName.Add("件数");
                    MethodName.Add("平均");
                    MethodName.Add("最小");
                    MethodName.Add("最大");
                    break;

                // TIME is grouped here with TIMESTAMP and DATE even though the period and compare
                // checks reject it. All three get count, minimum and maximum, which work on
                // ordered date or time values.
                case STR_TIME:
                case STR_TIMESTAMP:
                case STR_DATE:
                    /* 日付型の場合 */
                    MethodName.Add("指定なし");

                    MethodName.Add("件数");
                    MethodName.Add("最小");
                    MethodName.Add("最大");
                    break;

                // Any other normalized name lands here and receives the same full list as the
                // numeric types. That includes user-defined types accepted by CanUseColumnType.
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
        /// 与えられたカラムの型が帳票出力抽出条件に使用できる型かどうかを判定する
        /// </summary>
        /// <param name="ColumnType">カラム型名</param>
        /// <returns>
        /// true:カラムの型が帳票出力抽出条件に使用できる
        /// false:カラムの型が帳票出力抽出条件に使用できない
        /// </returns>
        public override bool CanUseColumnType(string ColumnType)
        {
            // The built-in check runs first. The user-defined collection is consulted only when
            // none of the twelve type constants matched.
            bool IsResult = false;

            //ColumnTypeは識別子を含む為、識別子を外して大文字にする。
            string ChkType = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();

            // All twelve type-name constants declared in this class are accepted as filter
            // columns. The switch has no default, so an unmatched name leaves IsResult false for
            // the user-defined check below.
            switch (ChkType)  //どのカラムの型か
            {
                case STR_CHARACTER:
                case STR_VARCHAR:
                case STR_LONGVARCHAR:
                case STR_SMALLINT:
                case STR_INTEGER:
                case STR_BIGINT:
                case STR_DECIMAL:
                case STR_REAL:
                case STR_DOUBLE:
                case STR_TIME:
                case STR_TIMESTAMP:
                case STR_DATE:
                    IsResult = true;    //条件として使用可能
                    break;
            }

            if (false == IsResult)
            {
                // m_UserDefineDataType is inherited. The lookup applies the same normalization as
                // the switch, so an entry matches only when it equals the stripped, upper-cased
                // name under the collection's own equality.
                if (true == m_UserDefineDataType.Contains(SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper()))
                {
                    IsResult = true;    //条件として使用可能;
                }
            }

            return IsResult;
        }

        /// <summary>
        /// 指定のカラムから抽出する一月分のデータの開始日終了日を文字列の期間で取得する
        /// </summary>
        /// <param name="SchemaName">スキーマ名</param>
        /// <param name="TableName">テーブル名</param>
        /// <param name="ColumnName">カラム名</param>
        /// <returns>条件つき選択文からのカラム名</returns>
        public override string ConvertColumnData(string SchemaName, string TableName, string ColumnName)
        {
            // Nothing is parsed here. The result is simply the qualified column name wrapped in
            // date(), for example a column X becomes date(X), with X in whatever quoted form
            // GetColumnName returns.
            string ResultSQLString = string.Empty;  //変換された文字列

            //データソースのセット
            SCDBAccessCommon.SDataSourceTable TableInfo = new SCDBAccessCommon.SDataSourceTable();
            // The schema, table and column names are copied into a data-source structure only so
            // that its GetColumnName can build the qualified, quoted name with the current
            // Quotation.
            TableInfo.SchemaName = SchemaName;
            TableInfo.TableName = TableName;
            TableInfo.ColumnName = ColumnName;

            //DB2の場合は文字列の期間に特化した関数があるので、
            //カラムの名前のみを変換して返せばよい。
            ResultSQLString = string.Format(STR_YYYYMMDD_COLUMN_FORMAT
                                        , TableInfo.GetColumnName(Quotation));

            return ResultSQLString;
        }

        /// <summary>
        /// YYYYMMDD形式の期間文字型表現取得
        /// </summary>
        /// <param name="nYear">年</param>
        /// <param name="nMonth">月</param>
        /// <param name="nDay">日</param>
        /// <returns>>YYYYMMDD形式の期間文字型表現</returns>
        public override string GetYYYYMMDDPeriodString(int nYear, int nMonth, int nDay)
        {
            // The D4 and D2 specifiers zero-pad each part: year 2030, month 7, day 5 gives
            // date('2030-07-05'). No range check is made, so month 13 would be written out as
            // given, and any validation is left to the database.
            return string.Format(STR_YYYYMMDD_CONST_FORMAT, nYear, nMonth, nDay);
        }

        /// <summary>
        /// 指定のカラムから抽出する日付(period)のデータの開始日終了日を文字列の期間で取得する
        /// </summary>
        /// <param name="DBADateString">DBAで作成した条件の文字列</param>
        /// <param name="cSQLDateRelationalOperation">日付の条件オブジェクト</param>
        /// <returns>
        /// 文字列期間内のデータを選択する条件文字列
        /// セットされた条件が期間文字列であった場合はそのまま返す。
        /// </returns>
        public override string ConvertSqlDateRlationalOperation(
            string DBADateString,
            CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            //返却用
            //期間計上演算子に使われていないカラムの場合はそのまま返却する
            string ConvertSqlString = DBADateString;

            // Any exception raised while building the condition is caught, and the caller then
            // receives the original DBA text unchanged, without the parentheses added on the
            // success path. A MethodType that is neither PERIOD nor DATE skips both branches and
            // keeps the original text.
            try
            {
                //期間指定かどうか
                if (SCDBAccessCommon.EMethodType.PERIOD == cSQLDateRelationalOperation.MethodType)
                {
                    //期間計上演算子に使われている
                    ConvertSqlString = ConvertPeriod(cSQLDateRelationalOperation);
                }
                else if (SCDBAccessCommon.EMethodType.DATE == cSQLDateRelationalOperation.MethodType)
                {
                    //日付計算式の処理
                    ConvertSqlString = ConvertCompareDate(cSQLDateRelationalOperation);
                }

                // Parentheses are added on every path that completes, including when neither
                // branch ran, so even an unconverted DBA string comes back wrapped. This keeps a
                // multi-part condition such as NOT BETWEEN together when it is combined with AND
                // or OR.
                ConvertSqlString = "(" + ConvertSqlString + ")";
            }
            catch
            {
                // Only the failure path returns the text without the surrounding parentheses.
                ConvertSqlString = DBADateString;
            }

            return ConvertSqlString;
        }

        /// <summary>
        /// 日付期間の条件式の変換
        /// </summary>
        /// <param name="cSQLDateRelationalOperation">変換対象</param>
        /// <returns>変換結果</returns>
        private string ConvertPeriod(
            CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            //返却用
            string ConvertSqlString = "";
            
            // Each period builder writes its result through an out parameter. The unit decides
            // both the SQL function applied to the left column and the helper used for the start
            // and end bounds; for example, YYYYMM pairs YEAR*100+MONTH on the left with
            // GetYearMonthInfo on both bounds.
            switch (cSQLDateRelationalOperation.DateUnit)
            {
                case SCDBAccessCommon.EDateUnit.YYYYMMDD:   //YYYYMMDD形式の日付型
                    //期間指定
                    ConvertPeriodOfYyyymmdd(out ConvertSqlString, cSQLDateRelationalOperation);

                    break;
                case SCDBAccessCommon.EDateUnit.YYYYMM:     //YYYYMM形式の日付型
                    //期間指定
                    ConvertPeriodOfYyyymm(out ConvertSqlString, cSQLDateRelationalOperation);
                    break;
                case SCDBAccessCommon.EDateUnit.YYYY:       //YYYY形式の日付型
                    //期間指定
                    ConvertPeriodOfYyyy(out ConvertSqlString, cSQLDateRelationalOperation);
                    break;
                case SCDBAccessCommon.EDateUnit.MMDD:       //MMDD形式の日付型
                    //期間指定
                    ConvertPeriodOfMmdd(out ConvertSqlString, cSQLDateRelationalOperation);
                    break;
                case SCDBAccessCommon.EDateUnit.MM:         //MM形式の日付型
                    //期間指定
                    ConvertPeriodOfMm(out ConvertSqlString, cSQLDateRelationalOperation);
                    break;
                case SCDBAccessCommon.EDateUnit.DD:         //DD形式の日付型
                    //期間指定
                    ConvertPeriodOfDd(out ConvertSqlString, cSQLDateRelationalOperation);
                    break;
                // An unrecognized unit leaves the result empty, and
                // ConvertSqlDateRlationalOperation then returns "()".
                default:
                    break;
            }

            return ConvertSqlString;
        }

        /// <summary>
        /// 日型の期間の比較演算式(期間)変換
        /// </summary>
        /// <param name="ConvertSqlString">出力変換される文字列</param>
        /// <param name="cSQLDateRelationalOperation">変換対象の文字列の条</param>
        private void ConvertPeriodOfDd(
            out string ConvertSqlString,
            CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            //左辺のカラム
            string LeftColumn  = string.Format(STR_DAY_COLUMN_FORMAT
                                            ,cSQLDateRelationalOperation.GetLeftColumnName(Quotation));
            // Both bounds come from GetDayInfo, which has no relative-date branch, so only column,
            // constant and variable bounds produce text. With constant days 5 and 20, the result
            // is DAY(X) BETWEEN 5 AND 20, where X is the quoted column.
            string StartPeriod = GetDayInfo(cSQLDateRelationalOperation.StartDateComOpe);
            string EndPeriod = GetDayInfo(cSQLDateRelationalOperation.EndDateComOpe);

            // EQUAL selects the inclusive range. Every other operation value, not only NOT_EQUAL,
            // selects the excluded range.
            if (SCDBAccessCommon.EComOpe.EQUAL
                == cSQLDateRelationalOperation.Operation)
            {
                //期間内
                ConvertSqlString = string.Format("{0} BETWEEN {1} AND {2}"
                                            ,LeftColumn
                                            ,StartPeriod
                                            ,EndPeriod);
            }
            else
            {
                //期間外
                ConvertSqlString = string.Format("{0} NOT BETWEEN {1} AND {2}"
                                            ,LeftColumn
                                            ,StartPeriod
                                            ,EndPeriod);
            }
        }

        /// <summary>
        /// 月型の期間の比較演算式(期間)変換
        /// </summary>
        /// <param name="ConvertSqlString">出力変換される文字列</param>
        /// <param name="cSQLDateRelationalOperation">変換対象の文字列の条</param>
        private void ConvertPeriodOfMm(
            out string ConvertSqlString,
            CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            //左辺のカラム
            string LeftColumn = string.Format(STR_MONTH_COLUMN_FORMAT
                                            , cSQLDateRelationalOperation.GetLeftColumnName(Quotation));
            // Constant months come from ToString and are not padded, so start 4 and end 9 give
            // MONTH(X) BETWEEN 4 AND 9. A relative next month becomes MONTH(current date + 1
            // months).
            string StartPeriod = GetMonthInfo(cSQLDateRelationalOperation.StartDateComOpe);
            string EndPeriod = GetMonthInfo(cSQLDateRelationalOperation.EndDateComOpe);

            // Any operation other than EQUAL is written as NOT BETWEEN with the same two bounds,
            // including ordered operations such as less-than.
            if (SCDBAccessCommon.EComOpe.EQUAL == cSQLDateRelationalOperation.Operation)
            {
                //期間内
                ConvertSqlString = string.Format("{0} BETWEEN {1} AND {2}"
                                            , LeftColumn
                                            , StartPeriod
                                            , EndPeriod);
            }
            else
            {
                //期間外
                ConvertSqlString = string.Format("{0} NOT BETWEEN {1} AND {2}"
                                            , LeftColumn
                                            , StartPeriod
                                            , EndPeriod);
            }
        }

        /// <summary>
        /// 月日型の期間の比較演算式(期間)変換
        /// </summary>
        /// <param name="ConvertSqlString">出力変換される文字列</param>
        /// <param name="cSQLDateRelationalOperation">変換対象の文字列の条</param>
        private void ConvertPeriodOfMmdd(
            out string ConvertSqlString,
            CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            //左辺のカラム
            string LeftColumn = string.Format(STR_COLUMN_MONTH_DAY_FORMAT
                                            , cSQLDateRelationalOperation.GetLeftColumnName(Quotation));
            // The left side becomes a month-day number through MONTH*100+DAY, so March 5 in the
            // column becomes 305. GetMonthDayInfo writes constants as MMDD text such as 0305,
            // which SQL reads as the numeric literal 305, so both sides compare as integers.
            string StartPeriod = GetMonthDayInfo(cSQLDateRelationalOperation.StartDateComOpe);
            string EndPeriod = GetMonthDayInfo(cSQLDateRelationalOperation.EndDateComOpe);

            // BETWEEN is inclusive at both ends, so a start and end of 0305 match March 5 of any
            // year. Every operation except EQUAL produces NOT BETWEEN.
            if (SCDBAccessCommon.EComOpe.EQUAL == cSQLDateRelationalOperation.Operation)
            {
                //期間内
                ConvertSqlString = string.Format("{0} BETWEEN {1} AND {2}"
                                            , LeftColumn
                                            , StartPeriod
                                            , EndPeriod);
            }
            else
            {
                //期間外
                ConvertSqlString = string.Format("{0} NOT BETWEEN {1} AND {2}"
                                            , LeftColumn
                                            , StartPeriod
                                            , EndPeriod);
            }
        }

        /// <summary>
        /// 年型の期間の比較演算式(期間)変換
        /// </summary>
        /// <param name="ConvertSqlString">出力変換される文字列</param>
        /// <param name="cSQLDateRelationalOperation">変換対象の文字列の条</param>
        private void ConvertPeriodOfYyyy(
            out string ConvertSqlString,
            CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            //左辺のカラム
            string LeftColumn = string.Format(STR_YEAR_COLUMN_FORMAT
                                            ,cSQLDateRelationalOperation.GetLeftColumnName(Quotation));
            // Relative years arrive wrapped as YEAR(current date + 1 years) and similar, constants
            // as plain year numbers, and variables as their text. For bounds 2030 and 2032, the
            // condition reads YEAR(X) BETWEEN 2030 AND 2032.
            string StartPeriod = GetYearInfo(cSQLDateRelationalOperation.StartDateComOpe);
            string EndPeriod = GetYearInfo(cSQLDateRelationalOperation.EndDateComOpe);

            // Only EQUAL yields the inclusive range; all other operation values exclude it.
            if (SCDBAccessCommon.EComOpe.EQUAL
                 == cSQLDateRelationalOperation.Operation)
            {
                //期間内
                ConvertSqlString = string.Format("{0} BETWEEN {1} AND {2}"
                                            ,LeftColumn
                                            ,StartPeriod
                                            ,EndPeriod);
            }
            else
            {
                //期間外
                ConvertSqlString = string.Format("{0} NOT BETWEEN {1} AND {2}"
                                            ,LeftColumn
                                            ,StartPeriod
                                            ,EndPeriod);
            }
        }

        /// <summary>
        /// 年月型の期間の比較演算式(期間)変換
        /// </summary>
        /// <param name="ConvertSqlString">出力変換される文字列</param>
        /// <param name="cSQLDateRelationalOperation">変換対象の文字列の条</param>
        private void ConvertPeriodOfYyyymm(
            out string ConvertSqlString,
            CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            //左辺のカラム
            string LeftColumn = string.Format(STR_COLUMN_YEAR_MONTH_FORMAT
                                            ,cSQLDateRelationalOperation.GetLeftColumnName(Quotation));

            // YEAR(X)*100 + MONTH(X) turns a date column into a six-digit number, so July 2030
            // gives 2030*100+7 = 203007. GetYearMonthInfo builds the same number as text from year
            // 2030 and month 7, so a range can span a year boundary, for example 203011 to 203102.
            string StartPeriod = GetYearMonthInfo(cSQLDateRelationalOperation.StartDateComOpe);
            string EndPeriod = GetYearMonthInfo(cSQLDateRelationalOperation.EndDateComOpe);

            // Inclusive BETWEEN is used for EQUAL, and NOT BETWEEN for every other operation
            // value.
            if (SCDBAccessCommon.EComOpe.EQUAL
                == cSQLDateRelationalOperation.Operation)
            {
                //期間内
                ConvertSqlString = string.Format("{0} BETWEEN {1} AND {2}"
                                                , LeftColumn
                                                , StartPeriod
                                                , EndPeriod);
            }
            else
            {
                //期間外
                ConvertSqlString = string.Format("{0} NOT BETWEEN {1} AND {2}"
                                                , LeftColumn
                                                , StartPeriod
                                                , EndPeriod);
            }
        }

        /// <summary>
        /// 年月日型の期間の比較演算式(期間)変換
        /// </summary>
        /// <param name="ConvertSqlString">出力変換される文字列</param>
        /// <param name="cSQLDateRelationalOperation">変換対象の文字列の条</param>
        private void ConvertPeriodOfYyyymmdd(
            out string ConvertSqlString,
            CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            //左辺のカラム
            string LeftColumn = GetColumnNameOfYYYYMMDD(cSQLDateRelationalOperation);

            // Only the keyword differs between the two branches below. The final string is
            // assembled once from the column, the keyword and both bounds through
            // STR_YYYYMMDD_FORMAT, which this class takes from its base.
            string EqualOpe;
            // The bounds are DB2 date expressions: relative days such as current date - 1 days,
            // date('...') literals, or another column. A text or numeric left column is used as it
            // is against them.
            string StartPeriod = GetYearMonthDayInfo(cSQLDateRelationalOperation.StartDateComOpe);
            string EndPeriod = GetYearMonthDayInfo(cSQLDateRelationalOperation.EndDateComOpe);

            // EQUAL maps to BETWEEN; any other operation value maps to NOT BETWEEN.
            if (SCDBAccessCommon.EComOpe.EQUAL
                == cSQLDateRelationalOperation.Operation)
            {
                EqualOpe = "BETWEEN";

            }
            else
            {
                EqualOpe = "NOT BETWEEN";
            }
            // The four arguments are passed in column, keyword, start, end order, so the shared
            // format must place its placeholders in that order.
            ConvertSqlString = string.Format(STR_YYYYMMDD_FORMAT
                                            ,LeftColumn
                                            ,EqualOpe
                                            ,StartPeriod
                                            ,EndPeriod);
        }

        /// <summary>
        /// YYYYMMDDの期間型に対応した左辺のカラム名の取得
        /// </summary>
        /// <param name="cSQLDateRelationalOperation">左辺の情報</param>
        /// <returns>条件つき選択文からのカラム名</returns>
        private string GetColumnNameOfYYYYMMDD(CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            //左辺のカラム
            string LeftColumn;
            // LeftColumnAttrName is upper-cased before the test, so the attribute matches in any
            // letter case. A TIMESTAMP column becomes DATE(X), which drops the time, so a row
            // stamped at any hour of the end date still falls inside the range.
            if (cSQLDateRelationalOperation.LeftColumnAttrName.ToUpper() == STR_TIMESTAMP)
            {
                //期間指定がTIMESTAMP型の場合
                LeftColumn = string.Format(STR_TIMESTAMP_COLUMN_FORMAT
                                                , cSQLDateRelationalOperation.GetLeftColumnName(Quotation));
            }
            else
            {
                //文字列型の場合
                LeftColumn = cSQLDateRelationalOperation.GetLeftColumnName(Quotation);
            }

            return LeftColumn;
        }

        /// <summary>
        /// YYYYMMDD型の演算式の右辺を作成する
        /// </summary>
        /// <param name="sDateComOpe">期間比較演算を構成している情報</param>
        /// <returns>期間比較演算の右辺</returns>
        private string GetYearMonthDayInfo(SCDBAccessCommon.SDateComOpe sDateComOpe)
        {
            //可変言語
            string RightColumn = "";

            //期間比較演算タイプにより
            switch (sDateComOpe.eDateType)
            {
                // Only the three day patterns produce text here; a month or year pattern leaves
                // the bound empty. Each day pattern is a DB2 expression that the server evaluates
                // when the query runs.
                case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:   //相対日付
                    switch (sDateComOpe.eDatePattern)
                    {
                        case SCDBAccessCommon.EDatePattern.NEXT_DAY:    //翌日
                            RightColumn = STR_NEXT_DAY;
                            break;
                        case SCDBAccessCommon.EDatePattern.THIS_DAY:    //本日
                            RightColumn = STR_THIS_DAY;
                            break;
                        case SCDBAccessCommon.EDatePattern.LAST_DAY:    //前日
                            RightColumn = STR_LAST_DAY;
                            break;
                    }
                    break;
                // The right-hand column's attribute is upper-cased before the test. A TIMESTAMP
                // column is reduced with date() so both sides are dates, and any other type is
                // used by name alone.
                case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:   //カラム
                    if (STR_TIMESTAMP == sDateComOpe.ColumnAttrName.ToUpper())
                    {
                        RightColumn = string.Format(STR_COMPARE_TIMESTAMP_COLUMN_FORMAT
                                                    , sDateComOpe.sDataSourceTable.GetColumnName(Quotation));
                    }
                    else
                    {
                        RightColumn = sDateComOpe.sDataSourceTable.GetColumnName(Quotation);
                    }
                    break;
                // A constant becomes a padded DB2 date literal: year 2030, month 12, day 1 gives
                // date('2030-12-01').
                case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:    //定数
                    RightColumn = string.Format(STR_YYYYMMDD_CONST_FORMAT
                                                , sDateComOpe.nYear
                                                , sDateComOpe.nMonth
                                                , sDateComOpe.nDay);
                    break;
                // Variable parts pass through ConvertFourFig and ConvertTwoFig and are then placed
                // into the same date-literal layout as constants.
                case SCDBAccessCommon.ESpecificDateType.VARIABLE:       //可変
                    RightColumn = string.Format(STR_YYYYMMDD_CONST_FORMAT
                                                , ConvertFourFig(sDateComOpe.VariableYear)
                                                , ConvertTwoFig(sDateComOpe.VariableMonth)
                                                , ConvertTwoFig(sDateComOpe.VariableDay));
                    break;
            }

            return RightColumn;
        }

        /// <summary>
        /// YYYYMM型の演算式の右辺を作成する
        /// </summary>
        /// <param name="sDateComOpe">期間比較演算を構成している情報</param>
        /// <returns>期間比較演算の右辺</returns>
        private string GetYearMonthInfo(SCDBAccessCommon.SDateComOpe sDateComOpe)
        {
            //可変言語
            string RightColumn = "";

            //期間比較演算タイプにより
            switch (sDateComOpe.eDateType)
            {
                // Relative months use the precomputed YEAR*100+MONTH expressions, so they line up
                // with the numeric left side. From a December date, next month evaluates to the
                // next year's January, for example 203101 after 203012.
                case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:   //相対日付
                    switch (sDateComOpe.eDatePattern)
                    {
                        case SCDBAccessCommon.EDatePattern.NEXT_MONTH:  //翌月
                            RightColumn = STR_NUMERIC_NEXT_MONTH;
                            break;
                        case SCDBAccessCommon.EDatePattern.THIS_MONTH:  //本月
                            RightColumn = STR_NUMERIC_THIS_MONTH;
                            break;
                        case SCDBAccessCommon.EDatePattern.LAST_MONTH:  //前月
                            RightColumn = STR_NUMERIC_LAST_MONTH;
                            break;
                    }
                    break;
                // A column bound goes through the same YEAR*100+MONTH expression as the left side,
                // so both sides are six-digit numbers.
                case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:   //カラム
                    RightColumn = string.Format(STR_COLUMN_YEAR_MONTH_FORMAT
                                                ,sDateComOpe.sDataSourceTable.GetColumnName(Quotation));
                    break;
                // Year 2030 and month 7 give the text 203007. The month is padded to two digits so
                // the result is not 20307.
                case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:    //定数
                    RightColumn = string.Format(STR_YYYYMM_CONST_FORMAT
                                                , sDateComOpe.nYear
                                                , sDateComOpe.nMonth);
                    break;
                // Variable year and month pass through ConvertFourFig and ConvertTwoFig before the
                // same YYYYMM layout is applied.
                case SCDBAccessCommon.ESpecificDateType.VARIABLE:       //可変
                    RightColumn = string.Format(STR_YYYYMM_CONST_FORMAT
                                                , ConvertFourFig(sDateComOpe.VariableYear)
                                                , ConvertTwoFig(sDateComOpe.VariableMonth));
                    break;
            }

            return RightColumn;
        }

        /// <summary>
        /// MMDD型の演算式の右辺を作成する
        /// </summary>
        /// <param name="sDateComOpe">期間比較演算を構成している情報</param>
        /// <returns>期間比較演算の右辺</returns>
        private string GetMonthDayInfo(SCDBAccessCommon.SDateComOpe sDateComOpe)
        {
            //可変言語
            string RightColumn = "";

            //期間比較演算タイプにより
            switch (sDateComOpe.eDateType)
            {
                // There is no relative-pattern case for month-day bounds, so a pattern yields an
                // empty bound. A column bound becomes MONTH(C)*100 + DAY(C), which matches the
                // left side.
                case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:   //カラム
                    RightColumn = string.Format(STR_COLUMN_MONTH_DAY_FORMAT
                                                , sDateComOpe.sDataSourceTable.GetColumnName(Quotation));
                    break;
                // Month 3 and day 5 are padded to 0305. As a SQL number this equals 305, the value
                // MONTH*100+DAY gives for March 5.
                case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:    //定数
                    RightColumn = string.Format(STR_MMDD_CONST_FORMAT
                                                ,sDateComOpe.nMonth
                                                , sDateComOpe.nDay);
                    break;
                // Variable month and day are padded through ConvertTwoFig in the same MMDD layout
                // as constants.
                case SCDBAccessCommon.ESpecificDateType.VARIABLE:       //可変
                    RightColumn = string.Format(STR_MMDD_CONST_FORMAT
                                                ,ConvertTwoFig(sDateComOpe.VariableMonth)
                                                ,ConvertTwoFig(sDateComOpe.VariableDay));
                    break;
            }

            return RightColumn;
        }

        /// <summary>
        /// YYYY型の演算式の右辺を作成する
        /// </summary>
        /// <param name="sDateComOpe">期間比較演算を構成している情報</param>
        /// <returns>期間比較演算の右辺</returns>
        private string GetYearInfo(SCDBAccessCommon.SDateComOpe sDateComOpe)
        {
            //可変言語
            string RightColumn = "";

            //期間比較演算タイプにより
            switch (sDateComOpe.eDateType)
            {
                // Each relative year is wrapped in YEAR(). THIS_YEAR's constant is just current
                // date, so it yields YEAR(current date), and LAST_YEAR yields YEAR(current date -
                // 1 years).
                case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:   //相対日付
                    switch (sDateComOpe.eDatePattern)
                    {
                        case SCDBAccessCommon.EDatePattern.NEXT_YEAR:  //翌年
                            RightColumn = string.Format(STR_YEAR_COLUMN_FORMAT, STR_NEXT_YEAR);
                            break;
                        case SCDBAccessCommon.EDatePattern.THIS_YEAR:  //本年
                            RightColumn = string.Format(STR_YEAR_COLUMN_FORMAT, STR_THIS_YEAR);
                            break;
                        case SCDBAccessCommon.EDatePattern.LAST_YEAR:  //前年
                            RightColumn = string.Format(STR_YEAR_COLUMN_FORMAT, STR_LAST_YEAR);
                            break;
                    }
                    break;
                // A column bound is treated as a native date and wrapped in YEAR() to match the
                // left side.
                case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:   //カラム
                    RightColumn = string.Format(STR_YEAR_COLUMN_FORMAT
                                                ,sDateComOpe.sDataSourceTable.GetColumnName(Quotation));
                    break;
                // A constant year is written with ToString and no padding, so 987 stays 987. This
                // is harmless because the comparison is numeric against YEAR().
                case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:    //定数
                    RightColumn = sDateComOpe.nYear.ToString();
                    break;
                // The variable text goes in as it is, without the ConvertFourFig step used by the
                // YYYYMMDD and YYYYMM helpers.
                case SCDBAccessCommon.ESpecificDateType.VARIABLE:       //可変
                    RightColumn = sDateComOpe.VariableYear;
                    break;
            }

            return RightColumn;
        }

        /// <summary>
        /// MM型の演算式の右辺を作成する
        /// </summary>
        /// <param name="sDateComOpe">期間比較演算を構成している情報</param>
        /// <returns>期間比較演算の右辺</returns>
        private string GetMonthInfo(SCDBAccessCommon.SDateComOpe sDateComOpe)
        {
            //可変言語
            string RightColumn = "";

            //期間比較演算タイプにより
            switch (sDateComOpe.eDateType)
            {
                // Relative months are written as MONTH(current date + 1 months) and similar, so
                // next month from a December date evaluates to 1.
                case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:   //相対日付
                    switch (sDateComOpe.eDatePattern)
                    {
                        case SCDBAccessCommon.EDatePattern.NEXT_MONTH:  //翌月
                            RightColumn = string.Format(STR_MONTH_COLUMN_FORMAT, STR_NEXT_MONTH);
                            break;
                        case SCDBAccessCommon.EDatePattern.THIS_MONTH:  //本月
                            RightColumn = string.Format(STR_MONTH_COLUMN_FORMAT, STR_THIS_MONTH);
                            break;
                        case SCDBAccessCommon.EDatePattern.LAST_MONTH:  //前月
                            RightColumn = string.Format(STR_MONTH_COLUMN_FORMAT, STR_LAST_MONTH);
                            break;
                    }
                    break;
                case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:   //カラム
                    RightColumn = string.Format(STR_MONTH_COLUMN_FORMAT
                                                , sDateComOpe.sDataSourceTable.GetColumnName(Quotation));
                    break;
                // Unpadded ToString output such as 7 is enough here because the left side MONTH(X)
                // is an integer.
                case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:    //定数
                    RightColumn = sDateComOpe.nMonth.ToString();
                    break;
                case SCDBAccessCommon.ESpecificDateType.VARIABLE:       //可変
                    RightColumn = sDateComOpe.VariableMonth;
                    break;
            }

            return RightColumn;
        }

        /// <summary>
        /// DD型の演算式の右辺を作成する
        /// </summary>
        /// <param name="sDateComOpe">期間比較演算を構成している情報</param>
        /// <returns>期間比較演算の右辺</returns>
        private string GetDayInfo(SCDBAccessCommon.SDateComOpe sDateComOpe)
        {
            //可変言語
            string RightColumn = "";

            //期間比較演算タイプにより
            switch (sDateComOpe.eDateType)
            {
                // Like GetMonthDayInfo, this helper handles only column, constant and variable
                // bounds, so a relative day pattern produces an empty string.
                case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:   //カラム
                    RightColumn = string.Format(STR_DAY_COLUMN_FORMAT
                                                , sDateComOpe.sDataSourceTable.GetColumnName(Quotation));
                    break;
                case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:    //定数
                    RightColumn = sDateComOpe.nDay.ToString();
                    break;
                case SCDBAccessCommon.ESpecificDateType.VARIABLE:       //可変
                    RightColumn = sDateComOpe.VariableDay;
                    break;
            }

            return RightColumn;
        }

        /// <summary>
        /// 日付計算式の処理（比較用）
        /// </summary>
        /// <param name="cSQLDateRelationalOperation">変換対象</param>
        /// <returns>変換結果</returns>
        private string ConvertCompareDate(CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            //返却用
            string ConvertSqlString = "";

            // The comparison builders read only StartDateComOpe for the right side; the end bound
            // that the period builders use plays no part here. Each builder writes its result
            // through an out parameter, and an unknown unit leaves the result empty.
            switch (cSQLDateRelationalOperation.DateUnit)
            {
                case SCDBAccessCommon.EDateUnit.YYYYMMDD:
                    //日付比較 YYYYMMDD型
                    ConvertCompareDateOfYyyymmdd(out ConvertSqlString, cSQLDateRelationalOperation);
                    break;
                case SCDBAccessCommon.EDateUnit.YYYYMM:
                    //日付比較 YYYYMM型
                    ConvertCompareDateOfYyyymm(out ConvertSqlString, cSQLDateRelationalOperation);
                    break;
                case SCDBAccessCommon.EDateUnit.YYYY:
                    //日付比較 YYYY型
                    ConvertCompareDateOfYyyy(out ConvertSqlString, cSQLDateRelationalOperation);
                    break;
                case SCDBAccessCommon.EDateUnit.MMDD:
                    //日付比較 MMDD型
                    ConvertCompareDateOfMmdd(out ConvertSqlString, cSQLDateRelationalOperation);
                    break;
                case SCDBAccessCommon.EDateUnit.MM:
                    //日付比較 MM型
                    ConvertCompareDateOfMm(out ConvertSqlString, cSQLDateRelationalOperation);
                    break;
                case SCDBAccessCommon.EDateUnit.DD:
                    //日付比較 DD型
                    ConvertCompareDateOfDd(out ConvertSqlString, cSQLDateRelationalOperation);
                    break;
                default:
                    break;
            }

            return ConvertSqlString;
        }

        /// <summary>
        /// 日型の日付計算式文字列に変換
        /// </summary>
        /// <param name="ConvertSqlString">出力変換される文字列</param>
        /// <param name="cSQLDateRelationalOperation">変換対象</param>
        private void ConvertCompareDateOfDd(
            out string ConvertSqlString,
            CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            //左辺のカラム
            string LeftColumn = GetCompareDateOfLeftDayString(cSQLDateRelationalOperation);

            //定数組み立て用の変数
            string RightColumn = "";

            //日付比較演算タイプにより
            switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
            {
                // The left side is the day taken according to the left column's type, for example
                // INT(SUBSTR(X,7,2)) for text. The right side is DAY(C) for a column or the plain
                // day number for a constant. The three pieces are joined through
                // STR_COMPARE_MONOMIAL_FORMAT with the operator text from
                // ConvertCompareOperetionString.
                case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:   //カラム
                    RightColumn = string.Format(STR_DAY_COLUMN_FORMAT
                                                ,cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation));
                    break;
                case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:    //定数
                    RightColumn = cSQLDateRelationalOperation.StartDateComOpe.nDay.ToString();
                    break;
                case SCDBAccessCommon.ESpecificDateType.VARIABLE:       //可変
                    // Day comparisons have no branch for a relative pattern or a calculation
                    // operator, so a pattern leaves the right side empty and CalOperator is not
                    // read.
                    RightColumn = cSQLDateRelationalOperation.StartDateComOpe.VariableDay;
                    break;
            }

            //比較演算用文字列
            string CompareOperator = ConvertCompareOperetionString(cSQLDateRelationalOperation.Operation);

            //日付計算式に変換
            ConvertSqlString = string.Format(STR_COMPARE_MONOMIAL_FORMAT
                                            , LeftColumn
                                            , CompareOperator
                                            , RightColumn);
        }

        /// <summary>
        /// 月型の日付計算式文字列に変換
        /// </summary>
        /// <param name="ConvertSqlString">出力変換される文字列</param>
        /// <param name="cSQLDateRelationalOperation">変換対象</param>
        private void ConvertCompareDateOfMm(
            out string ConvertSqlString,
            CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            //左辺のカラム
            string LeftColumn = GetCompareDateOfLeftMonthString(cSQLDateRelationalOperation);

            //定数組み立て用の変数
            string RightColumn = "";

            //日付比較演算タイプにより
            switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
            {
                // Months follow the same scheme as days: the left month is taken by column type,
                // the right side is MONTH(C) or the plain month number, and CalOperator is not
                // consulted for this unit.
                case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:   //カラム
                    RightColumn = string.Format(STR_MONTH_COLUMN_FORMAT
                                                ,cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation));
                    break;
                case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:    //定数
                    RightColumn = cSQLDateRelationalOperation.StartDateComOpe.nMonth.ToString();
                    break;
                case SCDBAccessCommon.ESpecificDateType.VARIABLE:       //可変
                    // A variable month is inserted as its text, without ConvertTwoFig, because the
                    // comparison is numeric.
                    RightColumn = cSQLDateRelationalOperation.StartDateComOpe.VariableMonth;
                    break;
            }

            //比較演算用文字列
            string CompareOperator = ConvertCompareOperetionString(cSQLDateRelationalOperation.Operation);

            //日付計算式に変換
            ConvertSqlString = string.Format(STR_COMPARE_MONOMIAL_FORMAT
                                            , LeftColumn
                                            , CompareOperator
                                            , RightColumn);
        }

        /// <summary>
        /// 月日型の日付計算式文字列に変換
        /// </summary>
        /// <param name="ConvertSqlString">出力変換される文字列</param>
        /// <param name="cSQLDateRelationalOperation">変換対象</param>
        private void ConvertCompareDateOfMmdd(
            out string ConvertSqlString,
            CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            //左辺のカラム
            string LeftColumnMonth = GetCompareDateOfLeftMonthString(cSQLDateRelationalOperation);
            // Month and day are taken separately because this unit is written as two part
            // conditions. For a text column holding 20300705, the left parts evaluate to
            // INT(SUBSTR(X,5,2)) = 7 and INT(SUBSTR(X,7,2)) = 5.
            string LeftColumnDay = GetCompareDateOfLeftDayString(cSQLDateRelationalOperation);

            //定数組み立て用の変数
            string RightColumnMonth = "";
            string RightColumnDay = "";

            //日付比較演算タイプにより
            switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
            {
                // A right-hand column is split with MONTH() and DAY(), so it is read as a native
                // date even when the left column is text or a number.
                case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:   //カラム
                    RightColumnMonth = string.Format(STR_MONTH_COLUMN_FORMAT
                                                    ,cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation));
                    RightColumnDay = string.Format(STR_DAY_COLUMN_FORMAT
                                                    , cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation));
                    break;
                // Constants are not padded, so month 7 and day 5 become 7 and 5, which suits the
                // integer values on the left.
                case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:    //定数
                    RightColumnMonth = cSQLDateRelationalOperation.StartDateComOpe.nMonth.ToString();
                    RightColumnDay = cSQLDateRelationalOperation.StartDateComOpe.nDay.ToString();
                    break;
                // Variable month and day text are used directly, with no padding step.
                case SCDBAccessCommon.ESpecificDateType.VARIABLE:       //可変
                    RightColumnMonth = cSQLDateRelationalOperation.StartDateComOpe.VariableMonth;
                    RightColumnDay = cSQLDateRelationalOperation.StartDateComOpe.VariableDay;
                    break;
            }

            //比較演算用文字列
            string CompareOperator = ConvertCompareOperetionString(cSQLDateRelationalOperation.Operation);

            //日付計算式に変換
            switch (cSQLDateRelationalOperation.Operation)
            {
                // Equality and inequality pass only the month and day pairs to their formats; the
                // CompareOperator string computed above is used only by the ordered cases.
                case SCDBAccessCommon.EComOpe.EQUAL:                //＝
                    ConvertSqlString = string.Format(STR_COMPARE_EQUAL_FORMAT
                                                    , LeftColumnMonth
                                                    ,RightColumnMonth
                                                    ,LeftColumnDay
                                                    ,RightColumnDay);
                    break;
                case SCDBAccessCommon.EComOpe.NOT_EQUAL:            //≠
                    ConvertSqlString = string.Format(STR_COMPARE_NOT_EQUAL_FORMAT
                                                    , LeftColumnMonth
                                                    ,RightColumnMonth
                                                    ,LeftColumnDay
                                                    ,RightColumnDay);
                    break;
                // Greater-than and not-greater-than share one format and differ only through
                // CompareOperator, which is passed between the day pair. Less-than and
                // not-less-than share the other ordered format.
                case SCDBAccessCommon.EComOpe.GREATER_THAN:         //＞
                case SCDBAccessCommon.EComOpe.NOT_GREATER_THAN:     //≦
                    ConvertSqlString = string.Format(STR_COMPARE_GREATER_THAN_FORMAT
                                                    , LeftColumnMonth
                                                    ,RightColumnMonth
                                                    ,LeftColumnDay
                                                    ,CompareOperator
                                                    ,RightColumnDay);
                    break;
                case SCDBAccessCommon.EComOpe.LESS_THAN:            //＜
                case SCDBAccessCommon.EComOpe.NOT_LESS_THAN:        //≧
                    ConvertSqlString = string.Format(STR_COMPARE_LESS_THAN_FORMAT
                                                    , LeftColumnMonth
                                                    ,RightColumnMonth
                                                    ,LeftColumnDay
                                                    ,CompareOperator
                                                    ,RightColumnDay);
                    break;
                // Any other operation value falls back to the equality form.
                default:
                    ConvertSqlString = string.Format(STR_COMPARE_EQUAL_FORMAT
                                                    , LeftColumnMonth
                                                    ,RightColumnMonth
                                                    ,LeftColumnDay
                                                    ,RightColumnDay);
                    break;
            }
        }

        /// <summary>
        /// 年型の日付計算式文字列に変換
        /// </summary>
        /// <param name="ConvertSqlString">出力変換される文字列</param>
        /// <param name="cSQLDateRelationalOperation">変換対象</param>
        private void ConvertCompareDateOfYyyy(
            out string ConvertSqlString,
            CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            //左辺のカラム
            string LeftColumn = GetCompareDateOfLeftYearString(cSQLDateRelationalOperation);

            //比較演算用文字列
            string CompareOperator = ConvertCompareOperetionString(cSQLDateRelationalOperation.Operation);

            //定数組み立て用の変数
            string RightColumn = "";

            //演算オペレータが使用されているか
            if (SCDBAccessCommon.ECalOperator.NONE == cSQLDateRelationalOperation.CalOperator)
            {
                //日付比較演算タイプにより
                switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
                {
                    // With no calculation operator, relative years become YEAR(current date ...)
                    // and are compared against the year taken from the left column according to
                    // its type.
                    case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:   //相対日付
                        switch (cSQLDateRelationalOperation.StartDateComOpe.eDatePattern)
                        {
                            case SCDBAccessCommon.EDatePattern.NEXT_YEAR:   //翌年
                                RightColumn = string.Format(STR_YEAR_COLUMN_FORMAT, STR_NEXT_YEAR);
                                break;
                            case SCDBAccessCommon.EDatePattern.THIS_YEAR:   //本年
                                RightColumn = string.Format(STR_YEAR_COLUMN_FORMAT, STR_THIS_YEAR);
                                break;
                            case SCDBAccessCommon.EDatePattern.LAST_YEAR:   //前年
                                RightColumn = string.Format(STR_YEAR_COLUMN_FORMAT, STR_LAST_YEAR);
                                break;
                        }
                        break;
                    // A right-hand column is treated as a native date here and wrapped in YEAR().
                    case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:   //カラム
                        RightColumn = string.Format(STR_YEAR_COLUMN_FORMAT
                                                    ,cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation));
                        break;
                    // STR_YEAR_FORMAT pads the integer year to four digits, so 987 becomes 0987.
                    // The numeric comparison is unchanged by the padding.
                    case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:    //定数
                        RightColumn = string.Format(STR_YEAR_FORMAT
                                                    ,cSQLDateRelationalOperation.StartDateComOpe.nYear);
                        break;
                    // VariableYear is assigned straight to a string in GetYearInfo. String.Format
                    // applies the D4 specifier only to formattable values, so a string variable is
                    // inserted unchanged.
                    case SCDBAccessCommon.ESpecificDateType.VARIABLE:       //可変
                        RightColumn = string.Format(STR_YEAR_FORMAT
                                                    ,cSQLDateRelationalOperation.StartDateComOpe.VariableYear);
                        break;
                }

                //日付計算式に変換
                ConvertSqlString = string.Format(STR_COMPARE_MONOMIAL_FORMAT
                                                , LeftColumn
                                                , CompareOperator
                                                , RightColumn);
            }
            else
            {
                //演算オペレータ
                string Operator = "+";
                // With a calculation operator, the right side becomes a shifted date whose year is
                // then taken. The offset is therefore applied by DB2 date arithmetic, not added to
                // a year number.
                if (SCDBAccessCommon.ECalOperator.MINUS
                     == cSQLDateRelationalOperation.CalOperator)
                {
                    Operator = "-";
                }

                //数値情報組立用
                string Num = "";
                //演算オペレータ(年の部分)グ判定
                if (SCDBAccessCommon.ESpecificDateType.CONST_VALUE
                    == cSQLDateRelationalOperation.CalOpeDateType)
                {
                    // A constant offset is written from OperatorValue. Any CalOpeDateType other
                    // than CONST_VALUE uses OperatorVariableString instead.
                    Num = cSQLDateRelationalOperation.OperatorValue.ToString();
                }
                else
                {
                    Num = cSQLDateRelationalOperation.OperatorVariableString;
                }

                //期間比較演算タイプにより
                switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
                {
                    // Relative patterns are used raw here, without YEAR(), because YEAR() is
                    // applied once to the shifted expression built below.
                    case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:   //相対日付
                        switch (cSQLDateRelationalOperation.StartDateComOpe.eDatePattern)
                        {
                            case SCDBAccessCommon.EDatePattern.NEXT_YEAR:   //翌年
                                RightColumn = STR_NEXT_YEAR;
                                break;
                            case SCDBAccessCommon.EDatePattern.THIS_YEAR:   //本年
                                RightColumn = STR_THIS_YEAR;
                                break;
                            case SCDBAccessCommon.EDatePattern.LAST_YEAR:   //前年
                                RightColumn = STR_LAST_YEAR;
                                break;
                        }
                        break;
                    case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:   //カラム
                        RightColumn = cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation);
                        break;
                    // A constant year becomes January 1 of that year so it can take part in date
                    // arithmetic. With year 2030, MINUS and offset 2, the right side becomes
                    // YEAR((date('2030-01-01')) - 2 years), which evaluates to 2028.
                    case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:    //定数
                        RightColumn = string.Format(STR_YYYYMMDD_CONST_FORMAT
                                                    , cSQLDateRelationalOperation.StartDateComOpe.nYear
                                                    , 1
                                                    , 1);
                        break;
                    // The variable year gets the same January 1 treatment and is inserted without
                    // the ConvertFourFig step.
                    case SCDBAccessCommon.ESpecificDateType.VARIABLE:       //可変
                        RightColumn = string.Format(STR_YYYYMMDD_CONST_FORMAT
                                                    , cSQLDateRelationalOperation.StartDateComOpe.VariableYear
                                                    , 1
                                                    , 1);
                        break;
                }

                //年日付計算式（演算オペレータ付き）定数部分
                RightColumn = string.Format(STR_COMPARE_YEAR_COLUMN_FORMAT
                                            , RightColumn
                                            , Operator
                                            , Num
                                            , STR_YEAR_UNIT);

                //日付計算式に変換
                ConvertSqlString = string.Format(STR_COMPARE_MONOMIAL_FORMAT
                                                , LeftColumn
                                                , CompareOperator
                                                , RightColumn);
            }
        }

        /// <summary>
        /// 年月型の日付計算式文字列に変換
        /// </summary>
        /// <param name="ConvertSqlString">出力変換される文字列</param>
        /// <param name="cSQLDateRelationalOperation">変換対象</param>
        private void ConvertCompareDateOfYyyymm(
            out string ConvertSqlString,
            CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            //左辺のカラム
            string LeftColumnYear = GetCompareDateOfLeftYearString(cSQLDateRelationalOperation);
            // Both the year and the month of the left column are taken by column type, because
            // this unit is compared as a year pair and a month pair through the shared comparison
            // formats.
            string LeftColumnMonth = GetCompareDateOfLeftMonthString(cSQLDateRelationalOperation);

            //比較演算用文字列
            string CompareOperator = ConvertCompareOperetionString(cSQLDateRelationalOperation.Operation);

            //定数組み立て用の変数
            string RightColumnYear = "";
            // One of the branches below fills these. A relative pattern other than the three month
            // patterns leaves both empty.
            string RightColumnMonth = "";

            //演算オペレータが使用されているか
            if (SCDBAccessCommon.ECalOperator.NONE == cSQLDateRelationalOperation.CalOperator)
            {
                //日付比較演算タイプにより
                switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
                {
                    // For a relative month, the year and month both come from the same shifted
                    // date. Next month from December therefore gives the following year with month
                    // 1, not the same year with month 13.
                    case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:   //相対日付
                        switch (cSQLDateRelationalOperation.StartDateComOpe.eDatePattern)
                        {
                            case SCDBAccessCommon.EDatePattern.NEXT_MONTH:  //翌月
                                RightColumnYear = string.Format(STR_YEAR_COLUMN_FORMAT, STR_NEXT_MONTH);
                                RightColumnMonth = string.Format(STR_MONTH_COLUMN_FORMAT, STR_NEXT_MONTH);
                                break;
                            case SCDBAccessCommon.EDatePattern.THIS_MONTH:  //本月
                                RightColumnYear = string.Format(STR_YEAR_COLUMN_FORMAT, STR_THIS_MONTH);
                                RightColumnMonth = string.Format(STR_MONTH_COLUMN_FORMAT, STR_THIS_MONTH);
                                break;
                            case SCDBAccessCommon.EDatePattern.LAST_MONTH:  //前月
                                RightColumnYear = string.Format(STR_YEAR_COLUMN_FORMAT, STR_LAST_MONTH);
                                RightColumnMonth = string.Format(STR_MONTH_COLUMN_FORMAT, STR_LAST_MONTH);
                                break;
                        }
                        break;
                    // A right-hand column yields YEAR(C) and MONTH(C), so it is read as a native
                    // date whatever the left column's type.
                    case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:   //カラム
                        RightColumnYear = string.Format(STR_YEAR_COLUMN_FORMAT
                                                        ,cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation));
                        RightColumnMonth = string.Format(STR_MONTH_COLUMN_FORMAT
                                                        ,cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation));
                        break;
                    // Constants are padded, the year to four digits and the month to two, so 2030
                    // and 7 become 2030 and 07. These still compare numerically against
                    // INT(SUBSTR(...)) or YEAR() and MONTH() on the left.
                    case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:    //定数
                        RightColumnYear = string.Format(STR_YEAR_FORMAT
                                                        , cSQLDateRelationalOperation.StartDateComOpe.nYear);
                        RightColumnMonth = string.Format(STR_MONTH_FORMAT
                                                        , cSQLDateRelationalOperation.StartDateComOpe.nMonth);
                        break;
                    // Variable texts go through STR_YEAR_FORMAT and STR_MONTH_FORMAT without
                    // ConvertFourFig or ConvertTwoFig, so their text is inserted as it is.
                    case SCDBAccessCommon.ESpecificDateType.VARIABLE:       //可変
                        RightColumnYear = string.Format(STR_YEAR_FORMAT
                                                        , cSQLDateRelationalOperation.StartDateComOpe.VariableYear);
                        RightColumnMonth = string.Format(STR_MONTH_FORMAT
                                                        , cSQLDateRelationalOperation.StartDateComOpe.VariableMonth);
                        break;
                }

                //日付計算式に変換
                switch (cSQLDateRelationalOperation.Operation)
                {
                    // Equality and inequality use the four-argument formats. The ordered cases
                    // pass CompareOperator between the month pair: greater-than with
                    // not-greater-than share one format, less-than with not-less-than share
                    // another, and any other value falls back to equality.
                    case SCDBAccessCommon.EComOpe.EQUAL:                //＝
                        ConvertSqlString = string.Format(STR_COMPARE_EQUAL_FORMAT
                                                        , LeftColumnYear
                                                        ,RightColumnYear
                                                        ,LeftColumnMonth
                                                        ,RightColumnMonth);
                        break;
                    case SCDBAccessCommon.EComOpe.NOT_EQUAL:            //≠
                        ConvertSqlString = string.Format(STR_COMPARE_NOT_EQUAL_FORMAT
                                                        , LeftColumnYear
                                                        ,RightColumnYear
                                                        ,LeftColumnMonth
                                                        ,RightColumnMonth);
                        break;
                    case SCDBAccessCommon.EComOpe.GREATER_THAN:         //＞
                    case SCDBAccessCommon.EComOpe.NOT_GREATER_THAN:     //≦
                        ConvertSqlString = string.Format(STR_COMPARE_GREATER_THAN_FORMAT
                                                        , LeftColumnYear
                                                        ,RightColumnYear
                                                        ,LeftColumnMonth
                                                        ,CompareOperator
                                                        ,RightColumnMonth);
                        break;
                    case SCDBAccessCommon.EComOpe.LESS_THAN:            //＜
                    case SCDBAccessCommon.EComOpe.NOT_LESS_THAN:        //≧
                        ConvertSqlString = string.Format(STR_COMPARE_LESS_THAN_FORMAT
                                                        , LeftColumnYear
                                                        ,RightColumnYear
                                                        ,LeftColumnMonth
                                                        ,CompareOperator
                                                        ,RightColumnMonth);
                        break;
                    default:
                        ConvertSqlString = string.Format(STR_COMPARE_EQUAL_FORMAT
                                                        , LeftColumnYear
                                                        ,RightColumnYear
                                                        ,LeftColumnMonth
                                                        ,RightColumnMonth);
                        break;
                }
            }
            else
            {
                //演算オペレータ
                string Operator = "+";
                // With a calculation operator, the base month is shifted by Num months in DB2
                // arithmetic before the year and month are taken, so a shift across December rolls
                // into the next year.
                if (SCDBAccessCommon.ECalOperator.MINUS == cSQLDateRelationalOperation.CalOperator)
                {
                    Operator = "-";
                }

                //数値情報組立用
                string Num = "";
                //演算オペレータ(年の部分)グ判定
                if (SCDBAccessCommon.ESpecificDateType.CONST_VALUE
                    == cSQLDateRelationalOperation.CalOpeDateType)
                {
                    // A constant offset comes from OperatorValue. Any non-constant CalOpeDateType
                    // reads OperatorVariableString.
                    Num = cSQLDateRelationalOperation.OperatorValue.ToString();
                }
                else
                {
                    Num = cSQLDateRelationalOperation.OperatorVariableString;
                }

                //基準日付組立用
                string RightColumn = "";

                //期間比較演算タイプにより
                switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
                {
                    // Relative month patterns are kept as raw date expressions so the offset can
                    // be added before YEAR() and MONTH() are applied.
                    case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:   //相対日付
                        switch (cSQLDateRelationalOperation.StartDateComOpe.eDatePattern)
                        {
                            case SCDBAccessCommon.EDatePattern.NEXT_MONTH:  //翌月
                                RightColumn = STR_NEXT_MONTH;
                                break;
                            case SCDBAccessCommon.EDatePattern.THIS_MONTH:  //本月
                                RightColumn = STR_THIS_MONTH;
                                break;
                            case SCDBAccessCommon.EDatePattern.LAST_MONTH:  //前月
                                RightColumn = STR_LAST_MONTH;
                                break;
                        }
                        break;
                    case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:   //カラム
                        RightColumn = cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation);
                        break;
                    // A constant base is the first day of its month, so the month shift never
                    // depends on how many days the target month has. Year 2030, month 11 and PLUS
                    // 3 give date('2030-11-01') + 3 months, whose YEAR is 2031 and MONTH is 2.
                    case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:    //定数
                        RightColumn = string.Format(STR_YYYYMMDD_CONST_FORMAT
                                                    , cSQLDateRelationalOperation.StartDateComOpe.nYear
                                                    , cSQLDateRelationalOperation.StartDateComOpe.nMonth
                                                    , 1);
                        break;
                    // Variable year and month pass through ConvertFourFig and ConvertTwoFig, and
                    // the day is fixed at 1 as in the constant case.
                    case SCDBAccessCommon.ESpecificDateType.VARIABLE:       //可変
                        RightColumn = string.Format(STR_YYYYMMDD_CONST_FORMAT
                                                    , ConvertFourFig(cSQLDateRelationalOperation.StartDateComOpe.VariableYear)
                                                    , ConvertTwoFig(cSQLDateRelationalOperation.StartDateComOpe.VariableMonth)
                                                    , 1);
                        break;
                }

                //年日付計算式（演算オペレータ付き）定数部分
                RightColumnYear = string.Format(STR_COMPARE_YEAR_COLUMN_FORMAT
                                                , RightColumn
                                                , Operator
                                                , Num
                                                , STR_MONTH_UNIT);

                // The year and month are both taken from the same shifted expression. The year
                // part above also uses STR_MONTH_UNIT because the offset for this unit counts
                // months. The pair then goes through the same operation switch as the branch
                // without an operator.
                RightColumnMonth = string.Format(STR_COMPARE_MONTH_COLUMN_FORMAT
                                                , RightColumn
                                                , Operator
                                                , Num
                                                , STR_MONTH_UNIT);

                //日付計算式に変換
                switch (cSQLDateRelationalOperation.Operation)
                {
                    // Same mapping as above: equality and inequality take four arguments, the
                    // ordered cases insert CompareOperator before the right month, and unknown
                    // operations fall back to equality.
                    case SCDBAccessCommon.EComOpe.EQUAL:                //＝
                        ConvertSqlString = string.Format(STR_COMPARE_EQUAL_FORMAT
                                                        , LeftColumnYear
                                                        ,RightColumnYear
                                                        ,LeftColumnMonth
                                                        ,RightColumnMonth);
                        break;
                    case SCDBAccessCommon.EComOpe.NOT_EQUAL:            //≠
                        ConvertSqlString = string.Format(STR_COMPARE_NOT_EQUAL_FORMAT
                                                        , LeftColumnYear
                                                        ,RightColumnYear
                                                        ,LeftColumnMonth
                                                        ,RightColumnMonth);
                        break;
                    case SCDBAccessCommon.EComOpe.GREATER_THAN:         //＞
                    case SCDBAccessCommon.EComOpe.NOT_GREATER_THAN:     //≦
                        ConvertSqlString = string.Format(STR_COMPARE_GREATER_THAN_FORMAT
                                                        , LeftColumnYear
                                                        ,RightColumnYear
                                                        ,LeftColumnMonth
                                                        ,CompareOperator
                                                        ,RightColumnMonth);
                        break;
                    case SCDBAccessCommon.EComOpe.LESS_THAN:            //＜
                    case SCDBAccessCommon.EComOpe.NOT_LESS_THAN:        //≧
                        ConvertSqlString = string.Format(STR_COMPARE_LESS_THAN_FORMAT
                                                        , LeftColumnYear
                                                        ,RightColumnYear
                                                        ,LeftColumnMonth
                                                        ,CompareOperator
                                                        ,RightColumnMonth);
                        break;
                    default:
                        ConvertSqlString = string.Format(STR_COMPARE_EQUAL_FORMAT
                                                        , LeftColumnYear
                                                        ,RightColumnYear
                                                        ,LeftColumnMonth
                                                        ,RightColumnMonth);
                        break;
                }
            }
        }

        /// <summary>
        /// 日付比較演算式(YYYYMMDD型)変換
        /// </summary>
        /// <param name="ConvertSqlString">出力変換される文字列</param>
        /// <param name="cSQLDateRelationalOperation">変換対象</param>
        private void ConvertCompareDateOfYyyymmdd(
            out string ConvertSqlString,
            CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            //左辺のカラム
            string LeftColumn = GetCompareDateOfLeftYearStringOfYYYYMMDD(cSQLDateRelationalOperation);

            //比較演算用文字列
            string CompareOperator = ConvertCompareOperetionString(cSQLDateRelationalOperation.Operation);

            //定数組み立て用の変数
            string RightColumn = "";

            //日付比較演算タイプにより
            switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
            {
                // The left side for this unit is a full date expression chosen by the left
                // column's type, and the right side starts as a date, so DB2 compares dates
                // directly. Only the three day patterns are recognized here.
                case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:   //相対日付
                    switch (cSQLDateRelationalOperation.StartDateComOpe.eDatePattern)
                    {
                        case SCDBAccessCommon.EDatePattern.NEXT_DAY:    //翌日
                            RightColumn = STR_NEXT_DAY;
                            break;
                        case SCDBAccessCommon.EDatePattern.THIS_DAY:    //本日
                            RightColumn = STR_THIS_DAY;
                            break;
                        case SCDBAccessCommon.EDatePattern.LAST_DAY:    //前日
                            RightColumn = STR_LAST_DAY;
                            break;
                    }
                    break;
                // A TIMESTAMP right-hand column is reduced with date() so both sides compare as
                // dates; other columns are used by name alone.
                case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:   //カラム
                    if (STR_TIMESTAMP == cSQLDateRelationalOperation.StartDateComOpe.ColumnAttrName)
                    {
                        RightColumn = string.Format(STR_COMPARE_TIMESTAMP_COLUMN_FORMAT
                                                    , cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation));
                    }
                    else
                    {
                        RightColumn = cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation);
                    }
                    break;
                // A constant becomes a DB2 date literal such as date('2030-07-05').
                case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:    //定数
                    RightColumn = string.Format(STR_YYYYMMDD_CONST_FORMAT
                                                    , cSQLDateRelationalOperation.StartDateComOpe.nYear
                                                    , cSQLDateRelationalOperation.StartDateComOpe.nMonth
                                                    , cSQLDateRelationalOperation.StartDateComOpe.nDay);
                    break;
                case SCDBAccessCommon.ESpecificDateType.VARIABLE:       //可変
                    // Variable parts go through ConvertFourFig and ConvertTwoFig into the same
                    // date-literal layout.
                    RightColumn = string.Format(STR_YYYYMMDD_CONST_FORMAT
                                                    , ConvertFourFig(cSQLDateRelationalOperation.StartDateComOpe.VariableYear)
                                                    , ConvertTwoFig(cSQLDateRelationalOperation.StartDateComOpe.VariableMonth)
                                                    , ConvertTwoFig(cSQLDateRelationalOperation.StartDateComOpe.VariableDay));
                    break;
            }

            //演算オペレータ定数部分
            string RightColumnOpe = "";


            //演算オペレータが使用されているか
            if (SCDBAccessCommon.ECalOperator.NONE != cSQLDateRelationalOperation.CalOperator)
            {
                //演算オペレータ
                string Operator = "+";
                // With an operator, a suffix such as " - 10 days" is built and appended straight
                // after the right side; with no operator, RightColumnOpe stays empty. For constant
                // date('2030-07-05'), MINUS, offset 10 and unit DAY, the right side reads
                // date('2030-07-05') - 10 days, because STR_COMPARE_CAL_OPERATION_FORMAT starts
                // with a space and {3} follows {2} directly.
                if (SCDBAccessCommon.ECalOperator.MINUS
                    == cSQLDateRelationalOperation.CalOperator)
                {
                    Operator = "-";
                }

                //数値情報組立用
                string Num = "";
                //演算オペレータ(年の部分)グ判定
                if (SCDBAccessCommon.ESpecificDateType.CONST_VALUE
                    == cSQLDateRelationalOperation.CalOpeDateType)
                {
                    // A constant offset comes from OperatorValue. Any other CalOpeDateType reads
                    // OperatorVariableString.
                    Num = cSQLDateRelationalOperation.OperatorValue.ToString();
                }
                else
                {
                    Num = cSQLDateRelationalOperation.OperatorVariableString;
                }

                //単位名組立用
                string OpeUnitName = "";
                // The offset unit is chosen separately from the date unit, so a YYYYMMDD
                // comparison can shift by years, months or days. A unit outside those three leaves
                // OpeUnitName empty.
                switch (cSQLDateRelationalOperation.CalOperatorUnit)
                {
                    case SCDBAccessCommon.ECalOperatorUnit.YEAR:        //演算オペレータの単位:年
                        OpeUnitName = STR_YEAR_UNIT;
                        break;
                    case SCDBAccessCommon.ECalOperatorUnit.MONTH:       //演算オペレータの単位:月
                        OpeUnitName = STR_MONTH_UNIT;
                        break;
                    case SCDBAccessCommon.ECalOperatorUnit.DAY:         //演算オペレータの単位:日
                        OpeUnitName = STR_DAY_UNIT;
                        break;
                }

                //比較演算
                RightColumnOpe = string.Format(STR_COMPARE_CAL_OPERATION_FORMAT
                                                 ,Operator
                                                 ,Num
                                                 ,OpeUnitName);
            }
            //日付計算式に変換
            ConvertSqlString = string.Format(STR_COMPARE_CALCULATION_FORMAT
                                                ,LeftColumn
                                                ,CompareOperator
                                                ,RightColumn
                                                ,RightColumnOpe);
        }

        /// <summary>
        /// YYYYMMDD型に対応した左辺の年カラム情報の取得
        /// </summary>
        /// <param name="cSQLDateRelationalOperation">変換対象</param>
        /// <returns>カラムのフォーマット並びカラム名</returns>
        private string GetCompareDateOfLeftYearStringOfYYYYMMDD(
                    CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // Builds the left side of a YYYYMMDD comparison from LeftColumnInfo, choosing the
            // expression by the upper-cased left column attribute.
            string LeftColumn = "";

            switch (cSQLDateRelationalOperation.LeftColumnAttrName.ToUpper())
            {
                // A TIMESTAMP column is cut to its date, so a comparison with date('...') ignores
                // the time of day.
                case STR_TIMESTAMP:
                    //タイムスタンプ型の場合
                    LeftColumn = string.Format(STR_COMPARE_TIMESTAMP_COLUMN_FORMAT
                                                , cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
                // Text holding YYYYMMDD is rearranged into YYYY-MM-DD and cast to DATE, so
                // 20300705 becomes 2030-07-05. The result is only meaningful when the first eight
                // characters are the date digits in that order.
                case STR_CHARACTER:
                case STR_VARCHAR:
                    //文字列型の場合
                    LeftColumn = string.Format(STR_CHARACTER_COLUMN_FORMAT
                                                , cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
                // A number such as 20300705 is turned into text with char() first, then sliced the
                // same way and passed to DATE().
                case STR_INTEGER:
                case STR_BIGINT:
                    //数値型の場合
                    LeftColumn = string.Format(STR_INTEGER_COLUMN_FORMAT
                                                , cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
                // DATE and every other unlisted type are used without conversion, so a native DATE
                // column compares directly with the right side.
                default:
                    //なにがくるのかわからないのでDB2の標準型としてください
                    LeftColumn = cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation);
                    break;
            }

            return LeftColumn;
        }

        /// <summary>
        /// 年型の演算式の左辺を作成する
        /// </summary>
        /// <param name="cSQLDateRelationalOperation">変換対象</param>
        /// <returns>カラムのフォーマット並びカラム名</returns>
        private string GetCompareDateOfLeftYearString(CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // Produces an integer year for the left side, with the expression chosen by how the
            // left column stores its date.
            string LeftColumn = "";

            switch (cSQLDateRelationalOperation.LeftColumnAttrName.ToUpper())
            {
                // For text such as 20300705, SUBSTR(X,1,4) is 2030, and INT() makes it numeric so
                // it compares with YEAR() results and plain year numbers.
                case STR_CHARACTER:
                case STR_VARCHAR:
                    //文字列型の場合
                    LeftColumn = string.Format(STR_CHARACTER_YEAR_COLUMN_FORMAT
                                                ,cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
                // A numeric column goes through char() first, so 20300705 also yields 2030.
                case STR_INTEGER:
                case STR_BIGINT:
                    //数値型の場合
                    LeftColumn = string.Format(STR_INTEGER_YEAR_COLUMN_FORMAT
                                                ,cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
                // Other types, including DATE and TIMESTAMP, use YEAR(). This branch reads the
                // name through GetLeftColumnName, while the other branches use
                // LeftColumnInfo.GetColumnName.
                default:
                    //なにがくるのかわからないのでDB2の標準型としてください
                    LeftColumn = string.Format(STR_YEAR_COLUMN_FORMAT
                                                , cSQLDateRelationalOperation.GetLeftColumnName(Quotation));
                    break;
            }

            return LeftColumn;
        }

        /// <summary>
        /// 月型の演算式の左辺を作成する
        /// </summary>
        /// <param name="cSQLDateRelationalOperation">変換対象</param>
        /// <returns>カラムフォーマット並びカラム名</returns>
        private string GetCompareDateOfLeftMonthString(CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // Produces an integer month for the left side, using the same type split as the year
            // helper.
            string LeftColumn = "";

            switch (cSQLDateRelationalOperation.LeftColumnAttrName.ToUpper())
            {
                // For text 20300705, SUBSTR(X,5,2) is 07, and INT() turns it into 7 so it compares
                // with MONTH() results and unpadded constants.
                case STR_CHARACTER:
                case STR_VARCHAR:
                    //文字列型の場合
                    LeftColumn = string.Format(STR_CHARACTER_MONTH_COLUMN_FORMAT
                                                , cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
                // A numeric column is converted with char() before the month characters are sliced
                // out.
                case STR_INTEGER:
                case STR_BIGINT:
                    //数値型の場合
                    LeftColumn = string.Format(STR_INTEGER_MONTH_COLUMN_FORMAT
                                                , cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
                // Native dates and all unlisted types use MONTH() on the column name from
                // LeftColumnInfo.
                default:
                    //なにがくるのかわからないのでDB2の標準型としてください
                    LeftColumn = string.Format(STR_MONTH_COLUMN_FORMAT
                                                , cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
            }

            return LeftColumn;
        }

        /// <summary>
        /// 日型の演算式の左辺を作成する
        /// </summary>
        /// <param name="cSQLDateRelationalOperation">変換対象</param>
        /// <returns>カラムフォーマット並びカラム名</returns>
        private string GetCompareDateOfLeftDayString(CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // Produces an integer day for the left side, used by both the DD and the MMDD
            // comparison builders.
            string LeftColumn = "";

            switch (cSQLDateRelationalOperation.LeftColumnAttrName.ToUpper())
            {
                // For text 20300705, SUBSTR(X,7,2) is 05, and INT() turns it into 5.
                case STR_CHARACTER:
                case STR_VARCHAR:
                    //文字列型の場合
                    LeftColumn = string.Format(STR_CHARACTER_DAY_COLUMN_FORMAT
                                                ,cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
                // A numeric column is converted with char() first, so 20300705 also yields 5.
                case STR_INTEGER:
                case STR_BIGINT:
                    //数値型の場合
                    LeftColumn = string.Format(STR_INTEGER_DAY_COLUMN_FORMAT
                                                ,cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
                // DATE, TIMESTAMP and any unlisted type use DAY() on the column name from
                // LeftColumnInfo.
                default:
                    //なにがくるのかわからないのでDB2の標準型としてください
                    LeftColumn = string.Format(STR_DAY_COLUMN_FORMAT
                                                ,cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
                    break;
            }

            return LeftColumn;
        }
    }
}
