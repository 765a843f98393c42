/*
 * Serves as the common base for per-database SQL text builders. Derived classes supply column-type
 * classification, period strings, date comparison text and column conversion, while the base maps
 * comparison enums to operator strings, wraps identifiers in m_Quotation, and keeps upper-cased
 * user-defined type names. DBMSName, after being mapped by SCDBAccessCommon.GetDBType, selects the
 * CFilterWord key for the injection check and decides, together with VersionSupport, whether date
 * assistance is offered. CreateFileterWord must run before IsDangerSqlInjection, because until
 * then m_cFilterWord is null and the call throws NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// VCDBMSクラス
    /// </summary>
    public abstract class VCDBMS
    {
        /// <summary>
        /// Two levels of group-by support for a column, either only counting or every grouping
        /// function.
        /// </summary>
        public enum EGroupByType
        {
            /// <summary>
            /// カウントのみ有効
            /// </summary>
            ONLY_COUNT,

            /// <summary>
            /// すべて有効
            /// </summary>
            ALL,
        }

        /// <summary>
        ///比較演算子定数
        /// </summary>
        private const string STR_EQUAL = "=";
        /// <summary>
        /// ConvertCompareOperetionString returns these texts, and the NOT_ names hold the inclusive
        /// forms: EComOpe.NOT_GREATER_THAN yields "&gt;=" and EComOpe.NOT_LESS_THAN yields "&lt;=".
        /// </summary>
        private const string STR_NOT_EQUAL = "<>";
        private const string STR_LESS_THAN = "<";
        private const string STR_NOT_LESS_THAN = "<=";
        private const string STR_GREATER_THAN = ">";
        private const string STR_NOT_GREATER_THAN = ">=";

        /// <summary>
        ///月を示す定数
        /// </summary>
        protected const string STR_MONTH_COUNT_OF_YEAR = "12";
        /// <summary>
        /// Kept as strings so they can be spliced directly into SQL text instead of being formatted
        /// from an int.
        /// </summary>
        protected const string STR_MINUS_MONTH_COUNT_OF_YEAR = "-12";

        /// <summary>
        ///YYYYMMDD桁ずつの比較演算文をつくるためのフォーマット
        /// </summary>
        protected const string STR_YYYYMMDD_FORMAT = "{0} {1} {2} AND {3}";

        /// <summary>
        ///比較演算文をつくるためのフォーマット
        /// </summary>
        protected const string STR_COMPARE_EQUAL_FORMAT = "{0} = {1} AND {2} = {3}";
        /// <summary>
        /// Negates the whole two-part equality, so a row differs if either part differs; with a,
        /// 2020, b, 4 it gives "NOT(a = 2020 AND b = 4)".
        /// </summary>
        protected const string STR_COMPARE_NOT_EQUAL_FORMAT = "NOT({0} = {1} AND {2} = {3})";
        /// <summary>
        /// Compares in two steps: the first part strictly wins, or it ties and the second part
        /// decides with operator {3}. For example a, 2020, b, "&gt;=", 4 gives "a &gt; 2020 OR (a =
        /// 2020 AND b &gt;= 4)".
        /// </summary>
        protected const string STR_COMPARE_GREATER_THAN_FORMAT = "{0} > {1} OR ({0} = {1} AND {2} {3} {4})";
        /// <summary>
        /// Mirror of the greater-than form; a, 2020, b, "&lt;", 4 gives "a &lt; 2020 OR (a = 2020
        /// AND b &lt; 4)".
        /// </summary>
        protected const string STR_COMPARE_LESS_THAN_FORMAT = "{0} < {1} OR ({0} = {1} AND {2} {3} {4})";

        /// <summary>
        ///別桁に桁が重なる比較文をつくるためのフォーマット(ex:YYYY = nYear * 12 + nMonthなど)
        /// </summary>
        protected const string STR_COMPARE_YYYY_FORMAT = "{0} {1} {2}{3}{4}";
        /// <summary>
        /// Slots {2}{3}{4} are joined with no spaces, so an expression such as "2020*12+4" can fill
        /// the right side as one token; the monomial form instead takes a single ready operand.
        /// </summary>
        protected const string STR_COMPARE_MONOMIAL_FORMAT = "{0} {1} {2}";

        /// <summary>
        ///YYYY/MMをBETWEENで示す際使われる文字列
        /// </summary>
        protected const string STR_YYYYMM_FORMAT = "{0} BETWEEN {1} AND {2}";
        /// <summary>
        /// Has the same text as STR_YYYYMM_FORMAT with NOT added; the other BETWEEN pairs below
        /// share these exact strings, and only their names differ.
        /// </summary>
        protected const string STR_YYYYMM_NOT_EQUAL_FORMAT = "{0} NOT BETWEEN {1} AND {2}";

        /// <summary>
        /// YYYYをBETWEENで示す際使われる文字列
        /// </summary>
        protected const string STR_YYYY_FORMAT = "{0} BETWEEN {1} AND {2}";
        /// <summary>
        /// Inclusive range on both ends, as SQL BETWEEN defines; the NOT form excludes both
        /// endpoints.
        /// </summary>
        protected const string STR_YYYY_NOT_EQUAL_FORMAT = "{0} NOT BETWEEN {1} AND {2}";

        /// <summary>
        /// MM/DDをBETWEENで示す際使われる文字列
        /// </summary>
        protected const string STR_MMDD_FORMAT = "{0} BETWEEN {1} AND {2}";
        protected const string STR_MMDD_NOT_EQUAL_FORMAT = "{0} NOT BETWEEN {1} AND {2}";

        /// <summary>
        /// MMをBETWEENで示す際使われる文字列
        /// </summary>
        protected const string STR_MM_FORMAT = "{0} BETWEEN {1} AND {2}";
        protected const string STR_MM_NOT_EQUAL_FORMAT = "{0} NOT BETWEEN {1} AND {2}";

        /// <summary>
        /// DDをBETWEENで示す際使われる文字列
        /// </summary>
        protected const string STR_DD_FORMAT = "{0} BETWEEN {1} AND {2}";
        protected const string STR_DD_NOT_EQUAL_FORMAT = "{0} NOT BETWEEN {1} AND {2}";

        /// <summary>
        /// FormatDataParameterで引数にわたす種類の定数
        /// </summary>
        protected const string STR_YYYY = "yyyy";
        /// <summary>
        /// The year token has four letters, while the month and day tokens are single lower-case
        /// letters.
        /// </summary>
        protected const string STR_MM = "m";
        protected const string STR_DD = "d";

        /// <summary>
        /// VCDBMSコンストラクタ
        /// </summary>
        protected VCDBMS()
        {
        }

        /// <summary>
        /// 識別子を囲む引用符
        /// </summary>
        protected String m_Quotation = "\"";
        /// <summary>
        /// Read-only to callers; only m_Quotation, which derived classes can reassign, changes it.
        /// The default double quote is the SQL standard identifier delimiter.
        /// </summary>
        public String Quotation
        {
            get
            {
                return this.m_Quotation;
            }
        }

        /// <summary>
        /// DBタイプ文字列
        /// </summary>
        public String DBMSName { get; set; }

        /// <summary>
        /// データベースバージョンメジャー
        /// </summary>
        public int DBMajorVersion { get; set; }

        /// <summary>
        /// データベースバージョンマイナー
        /// </summary>
        public int DBMinorVersion { get; set; }

        /// <summary>
        /// バージョン対応
        /// </summary>
        public enum EVersionSupport
        {
            NON_SUPPORT_UP,    // 上位バージョン未対応
            SUPPORT,           // バージョン対応
            NON_SUPPORT_DOWN,  // 下位バージョン未対応
            NON_SUPPORT        // バージョン未対応
        }
        /// <summary>
        /// Only NON_SUPPORT_DOWN is tested in this class (in CanUsedDateAssistFunction). An unset
        /// property holds NON_SUPPORT_UP, the enum's first member.
        /// </summary>
        public EVersionSupport VersionSupport { get; set; }

        /// <summary>
        /// ユーザ定義データタイプ
        /// </summary>
        protected List<String> m_UserDefineDataType = new List<String>();
        /// <summary>
        /// Reads the type names through CUserDefineAtr and replaces the list; the list starts
        /// empty, so derived classes never see null even if this is never called.
        /// </summary>
        public void SetUserDefineAtr(String UserDefineAtrPath)
        {
            CUserDefineAtr cUserDefineAtr = new CUserDefineAtr(UserDefineAtrPath);

            // Clearing first makes a repeated call replace the earlier set instead of appending
            // duplicates to it.
            this.m_UserDefineDataType.Clear();

            foreach (String strUserDefineAtrDataType in cUserDefineAtr.GetUserDefineArt) {
                // Stored upper-cased, so any lookup against this list must upper-case the column
                // type before comparing.
                this.m_UserDefineDataType.Add(strUserDefineAtrDataType.ToUpper());
            }
        }

        /// <summary>
        /// このカラムタイプは利用できるか を返します。
        /// </summary>
        /// <param name="ColumnType"></param>
        /// <returns></returns>
        public abstract bool CanUseColumnType(String ColumnType);

        /// <summary>
        /// 文字列型か　を返します。
        /// </summary>
        /// <param name="ColumnType"></param>
        /// <returns></returns>
        public abstract bool IsStringType(String ColumnType);

        /// <summary>
        /// 期間型か　を返します。
        /// </summary>
        /// <param name="ColumnType"></param>
        /// <returns></returns>
        public abstract bool IsDatePeriodType(String ColumnType);

        /// <summary>
        /// Beforeやafterなどの期間を指定する日付型ではなく、＞＜＝を使用できる日付型であるか
        /// </summary>
        /// <param name="ColumnType"></param>
        /// <returns></returns>
        public abstract bool IsDateCompareType(String ColumnType);

        /// <summary>
        /// 数値型か　を返します。
        /// </summary>
        /// <param name="ColumnType"></param>
        /// <returns></returns>
        public abstract bool IsNumericType(String ColumnType);

        /// <summary>
        /// ColumnTypeでColumnのグループ化させる機能を返す。
        /// </summary>
        public abstract void GetGroupByType(String ColumnType, ref List<String> MethodName);

        /// <summary>
        /// データベース毎のYYYYMMDD形式の期間指定の文字列を作成して返す
        /// </summary>
        /// <param name="nYear">年</param>
        /// <param name="nMonth">月</param>
        /// <param name="nDay">日</param>
        /// <returns>データベース毎のYYYYMM型の期間指定の文字列</returns>
        public abstract String GetYYYYMMDDPeriodString(int nYear, int nMonth, int nDay);

        /// <summary>
        /// SQL日付関連比較文を返す
        /// </summary>
        /// <param name="DBADateString">日付を示すDBA文字列</param>
        /// <param name="cSQLDateRelationalOperation">SQL日付関係演算</param>
        /// <returns>引数代入済み比較文</returns>
        public abstract String ConvertSqlDateRlationalOperation(String DBADateString, CSQLDateRelationalOperation cSQLDateRelationalOperation);

        #region カラムの表示判定

        /// <summary>
        /// DISTINCTを利用できるか
        /// </summary>
        /// <param name="ColumnType"></param>
        /// <returns></returns>
        public virtual bool CanDistinct(String ColumnType)
        {
            // The base allows DISTINCT for every type; derived classes override it to exclude
            // types.
            return true;
        }

        /// <summary>
        /// Boolean型か？
        /// </summary>
        /// <param name="ColumnType"></param>
        /// <returns></returns>
        public virtual bool IsBit(String ColumnType)
        {
            // The base treats no type as boolean unless a derived class overrides this.
            return false;
        }

        #endregion カラムの表示判定

        #region 外部結合のためのメソッド

        /// <summary>
        /// WHEREやJOINのまえのFROM句に特別な文字列を挿入します。
        /// </summary>
        /// <param name="CFromPhaseData"></param>
        /// <returns></returns>
        public virtual String SetFromPhaseExistOuterJoin(CFromPhaseData CFromPhaseData)
        {
            // The base adds no text; a DBMS that needs extra FROM-clause text for outer joins
            // overrides this.
            return String.Empty;
        }

        /// <summary>
        /// モデルから物理名を得るデリゲート
        /// </summary>
        public delegate bool delGetDBTableName(String SchemaName, String TableName, out String DBTableName);

        /// <summary>
        /// モデルから物理名を得るデリゲート
        /// </summary>
        public delegate bool delGetDBColumnName(String SchemaName, String TableName, String ColumnName, out String DBTableName, out String DBColumnName);

        /// <summary>
        /// 外部結合のためにFROM句を作成するのに必要なデータをまとめたクラス
        /// </summary>
        public class CFromPhaseData
        {
            /// <summary>
            /// テーブルのジョインの情報のリスト
            /// </summary>
            public List<SCDBAccessCommon.SJoinCondition> JoinConditionList { get; set; }

            /// <summary>
            /// スキーマ名を付加するか
            /// </summary>
            public bool IsExistSchemaName { get; set; }

            /// <summary>
            /// Resolves a schema and table model name to its physical table name; the bool result
            /// reports whether a name was found.
            /// </summary>
            public delGetDBTableName GetDBTableName { get; set; }

            /// <summary>
            /// Like GetDBTableName but for a column, giving both the physical table name and the
            /// physical column name through out parameters.
            /// </summary>
            public delGetDBColumnName GetDBColumnName { get; set; }
        }

        #endregion 外部結合のためのメソッド

        /// <summary>
        /// 選択したカラム名を変換して返す
        /// </summary>
        /// <param name="SchemaName"></param>
        /// <param name="TableName"></param>
        /// <param name="ColumnName"></param>
        /// <returns></returns>
        public abstract String ConvertColumnData(String SchemaName, String TableName, String ColumnName);

        /// <summary>
        /// Stringのほうの比較演算子を返します。
        /// </summary>
        /// <param name="eComOpe"></param>
        /// <returns></returns>
        protected String ConvertCompareOperetionString(SCDBAccessCommon.EComOpe eComOpe)
        {
            // Each listed member maps to exactly one operator string.
            switch (eComOpe) {

                case SCDBAccessCommon.EComOpe.EQUAL:
                    return STR_EQUAL;

                case SCDBAccessCommon.EComOpe.NOT_EQUAL:
                    return STR_NOT_EQUAL;

                case SCDBAccessCommon.EComOpe.GREATER_THAN:
                    return STR_GREATER_THAN;

                case SCDBAccessCommon.EComOpe.NOT_GREATER_THAN:
                    return STR_NOT_GREATER_THAN;

                case SCDBAccessCommon.EComOpe.LESS_THAN:
                    return STR_LESS_THAN;

                case SCDBAccessCommon.EComOpe.NOT_LESS_THAN:
                    return STR_NOT_LESS_THAN;

                default:
                    // Any member not listed above, including values added to EComOpe later, falls
                    // back to equality.
                    return STR_EQUAL;
            }
        }

        /// <summary>
        /// SQLインジェクション判定に使うフィルタワード
        /// </summary>
        protected CFilterWord m_cFilterWord;
        /// <summary>
        /// Calling this again replaces the filter with one built from the new file.
        /// </summary>
        public void CreateFileterWord(String FilterWordFilePath)
        {
            this.m_cFilterWord = new CFilterWord(FilterWordFilePath);
        }
        public CFilterWord.EError IsDangerSqlInjection(String SqlSentence, out String NonUsedWord)
        {
            String strDBType;
            // Picks the key CFilterWord uses to choose its word set; POSTGRES has no case here, so
            // it goes to the "Etc" branch.
            switch (SCDBAccessCommon.GetDBType(DBMSName)) {
                case SCDBAccessCommon.EDBType.SQL_SERVER:
                    strDBType = CFilterWord.SQLSERVER;
                    break;
                case SCDBAccessCommon.EDBType.ORACLE:
                    strDBType = CFilterWord.ORACLE;
                    break;
                case SCDBAccessCommon.EDBType.DB2:
                    strDBType = CFilterWord.DB2;
                    break;
                case SCDBAccessCommon.EDBType.ACCESS:
                    strDBType = CFilterWord.ACCESS;
                    break;
                default:
                    strDBType = "Etc";	// 上記以外はEtcに繰り入れる。
                    break;
            }

            // Throws NullReferenceException if CreateFileterWord has not been called; NonUsedWord
            // is filled by CFilterWord.
            return this.m_cFilterWord.IsDangerSqlInjection(strDBType, SqlSentence, out NonUsedWord);
        }

        /// <summary>
        /// 日付補助機能を利用できるか を返します。
        /// 対応DB以外、または下位バージョン未対応の場合は利用できない。
        /// </summary>
        /// <returns></returns>
        public bool CanUsedDateAssistFunction()
        {
            // Starts permissive, so a DBMS that passes both checks below ends as usable.
            bool fCanUse = true;
            String strDBType;
            switch (SCDBAccessCommon.GetDBType(DBMSName)) {
                case SCDBAccessCommon.EDBType.SQL_SERVER:
                    strDBType = CFilterWord.SQLSERVER;
                    break;
                case SCDBAccessCommon.EDBType.ORACLE:
                    strDBType = CFilterWord.ORACLE;
                    break;
                case SCDBAccessCommon.EDBType.DB2:
                    strDBType = CFilterWord.DB2;
                    break;
                case SCDBAccessCommon.EDBType.ACCESS:
                    strDBType = CFilterWord.ACCESS;
                    break;
                case SCDBAccessCommon.EDBType.POSTGRES:
                    // Unlike IsDangerSqlInjection, PostgreSQL gets its own key here, so it is not
                    // blocked by the "Etc" test.
                    strDBType = "PostgreSQL";
                    break;
                default:
                    strDBType = "Etc";	// 上記以外はEtcに繰り入れる。
                    break;
            }

            // Only the fallback key is tested, so any recognized DBMS passes this step whatever
            // key it received.
            if (strDBType == "Etc") {
                fCanUse = false;
            } else if (this.VersionSupport == EVersionSupport.NON_SUPPORT_DOWN) {
                // Only NON_SUPPORT_DOWN blocks the function; SUPPORT, NON_SUPPORT_UP and
                // NON_SUPPORT all leave it enabled.
                fCanUse = false;
            }

            return fCanUse;
        }

        /// <summary>
        /// 一桁の数字を二桁の文字列にキャストする。
        /// </summary>
        /// <param name="NumberString"></param>
        /// <returns></returns>
        protected String ConvertTwoFig(String NumberString)
        {
            try {
                // D2 sets a minimum width: "5" becomes "05", "12" stays "12", "123" stays "123",
                // and "-3" becomes "-03". Leading spaces such as " 7" are accepted by int.Parse
                // and give "07".
                return String.Format("{0:D2}", int.Parse(NumberString));
            } catch {
                // Text that int.Parse rejects (letters, an empty string, null, or a value past int
                // range) is returned unchanged, so null comes back as null.
                return NumberString;
            }
        }

        /// <summary>
        /// 一、二桁の数字を四桁の文字列にキャストする。
        /// 旧来のコードを継承して、いきなりエラーメッセージとなるのを防ぎます。
        /// </summary>
        /// <param name="NumberString"></param>
        /// <returns></returns>
        protected String ConvertFourFig(String NumberString)
        {
            try {
                // "7" becomes "0007" and "99" becomes "0099"; inputs of five or more digits keep
                // their length.
                return String.Format("{0:D4}", int.Parse(NumberString));
            } catch {
                // Unparsable input is passed through as in ConvertTwoFig, leaving the error to
                // surface later instead of here.
                return NumberString;
            }
        }


        #region 【テーブル／ビューを作れるようになったので】ダブルクオート付きのカラム文字列のメソッド群

        /// <summary>
        /// Builds a quoted, optionally schema-qualified table reference followed by an alias. With
        /// the default quote, schema dbo, table T, alias A and the flag set, the result is
        /// "dbo"."T" "A". Names are appended as given, and a StringBuilder is returned so callers
        /// can keep appending.
        /// </summary>
        public StringBuilder CreateSelectTableName(String SchemaName, String TableName, String ButtonTableName, bool fIsExistSchemaName)
        {
            StringBuilder SelectTableNameBuilder = new StringBuilder();

            // The schema prefix is written only when the flag is set and the schema is non-null
            // and non-empty.
            if (fIsExistSchemaName && SchemaName != null && 0 < SchemaName.Length) {

                SelectTableNameBuilder.Append(this.Quotation);
                SelectTableNameBuilder.Append(SchemaName);
                SelectTableNameBuilder.Append(this.Quotation);
                SelectTableNameBuilder.Append(".");
            }

            SelectTableNameBuilder.Append(this.Quotation);
            SelectTableNameBuilder.Append(TableName);
            SelectTableNameBuilder.Append(this.Quotation);

            // The alias is written only when it is present and differs from TableName, so passing
            // the table name itself as the alias produces no duplicate.
            if (ButtonTableName != null && ButtonTableName != TableName) {
                SelectTableNameBuilder.Append(" ");
                SelectTableNameBuilder.Append(this.Quotation);
                SelectTableNameBuilder.Append(ButtonTableName);
                SelectTableNameBuilder.Append(this.Quotation);
            }

            return SelectTableNameBuilder;
        }

        /// <summary>
        /// SELECT句でカラム表示させる時とかに使ってください
        /// </summary>
        /// <param name="SchemaName"></param>
        /// <param name="TableName"></param>
        /// <param name="ColumnName"></param>
        /// <returns></returns>
        public StringBuilder CreateSelectColumnName(String SchemaName, String TableName, String ColumnName, bool fIsExistSchemaName)
        {
            // Produces schema.table.column with each part quoted, for example "dbo"."T"."C"; the
            // table segment is always present and no alias is involved.
            StringBuilder SelectColumnNameBuilder = new StringBuilder();

            if (fIsExistSchemaName && SchemaName != null && 0 < SchemaName.Length) {

                SelectColumnNameBuilder.Append(this.Quotation);
                SelectColumnNameBuilder.Append(SchemaName);
                SelectColumnNameBuilder.Append(this.Quotation);
                SelectColumnNameBuilder.Append(".");
            }

            SelectColumnNameBuilder.Append(this.Quotation);
            SelectColumnNameBuilder.Append(TableName);
            SelectColumnNameBuilder.Append(this.Quotation);
            SelectColumnNameBuilder.Append(".");
            SelectColumnNameBuilder.Append(this.Quotation);
            SelectColumnNameBuilder.Append(ColumnName);
            SelectColumnNameBuilder.Append(this.Quotation);

            return SelectColumnNameBuilder;
        }
        /// <summary>
        /// In this overload the alias only decides whether the schema prefix is written; the table
        /// segment still uses TableName.
        /// </summary>
        public StringBuilder CreateSelectColumnName(String SchemaName, String TableName, String TableAliasName, String ColumnName, bool fIsExistSchemaName)
        {

            StringBuilder SelectColumnNameBuilder = new StringBuilder();

            // エイリアスがあるときにはスキーマを利用しないようにする意味合いもあるか。
            if (fIsExistSchemaName && (TableAliasName == null || TableAliasName.Length == 0)) {

                SelectColumnNameBuilder.Append(this.Quotation);
                SelectColumnNameBuilder.Append(SchemaName);
                SelectColumnNameBuilder.Append(this.Quotation);
                SelectColumnNameBuilder.Append(".");
            }

            // The table and column segments are built the same way as in the overload without an
            // alias.
            SelectColumnNameBuilder.Append(this.Quotation);
            SelectColumnNameBuilder.Append(TableName);
            SelectColumnNameBuilder.Append(this.Quotation);
            SelectColumnNameBuilder.Append(".");
            SelectColumnNameBuilder.Append(this.Quotation);
            SelectColumnNameBuilder.Append(ColumnName);
            SelectColumnNameBuilder.Append(this.Quotation);

            return SelectColumnNameBuilder;
        }
        #endregion


    }
}
