/*
 * Adapts the shared VCDBMS interface to PostgreSQL: it classifies column type names, lists the
 * aggregations allowed per type, and turns a CSQLDateRelationalOperation into a SQL condition
 * fragment. Each type check first runs the name through SCDBAccessCommon.GetRemoveIdentity and
 * ToUpper, then compares it with the upper-case constants. For date conditions,
 * ConvertSqlDateRlationalOperation dispatches to _ConvertPeriod (BETWEEN form) or
 * _ConvertCompareDate (single operator). Both build the left side with _MakeLeftExpression and
 * right-hand values from constants, variables, columns or CURRENT_DATE patterns. Each side is
 * reduced to the chosen date unit through the m_cstrConvPatn templates, and units other than
 * YYYYMMDD are compared as numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Besides its constants, the class reads the inherited m_UserDefineDataType collection in
    /// CanUseColumnType and the Quotation value wherever it builds a column reference; the
    /// constructor sets m_Quotation before any of that runs.
    /// </summary>
    class CPostgreSQL : VCDBMS
    {
        // PostgreSQL データ型名文字列
        //character
        private const string STR_BPCHAR = "BPCHAR";
        //character varying
        private const string STR_VARCHAR = "VARCHAR";
        //text
        private const string STR_TEXT = "TEXT";
        //smallint
        private const string STR_INT2 = "INT2";
        //integer
        private const string STR_INT4 = "INT4";
        //bigint
        private const string STR_INT8 = "INT8";
        //numeric
        private const string STR_NUMERIC = "NUMERIC";
        //float4
        private const string STR_FLOAT4 = "FLOAT4";
        //float8
        private const string STR_FLOAT8 = "FLOAT8";
        //date
        private const string STR_DATE = "DATE";
        //time with time zone
        private const string STR_TIMETZ = "TIMETZ";
        //time without time zone
        private const string STR_TIME = "TIME";
        //timestamp with time zone
        private const string STR_TIMESTAMPTZ = "TIMESTAMPTZ";
        //timestamp without time zone
        private const string STR_TIMESTAMP = "TIMESTAMP";
        //interval
        private const string STR_INTERVAL = "INTERVAL";
        //money
        private const string STR_MONEY = "MONEY";
        //bytea
        private const string STR_BYTEA = "BYTEA";
        //boolean
        private const string STR_BOOL = "BOOL";
        //point
        private const string STR_POINT = "POINT";
        //line
        private const string STR_LINE = "LINE";
        //lseg
        private const string STR_LSEG = "LSEG";
        //box
        private const string STR_BOX = "BOX";
        //path
        private const string STR_PATH = "PATH";
        //polygon
        private const string STR_POLYGON = "POLYGON";
        //circle
        private const string STR_CIRCLE = "CIRCLE";
        //cidr
        private const string STR_CIDR = "CIDR";
        //inet
        private const string STR_INET = "INET";
        //macaddr
        private const string STR_MACADDR = "MACADDR";
        //macaddr8
        private const string STR_MACADDR8 = "MACADDR8";
        //bit
        private const string STR_BIT = "BIT";
        //bit varying
        private const string STR_VARBIT = "VARBIT";
        //tsquery
        private const string STR_TSQUERY = "TSQUERY";
        //tsvector
        private const string STR_TSVECTOR = "TSVECTOR";
        //json
        private const string STR_JSON = "JSON";
        //jsonb
        private const string STR_JSONB = "JSONB";
        //pg_lsn
        private const string STR_PG_LSN = "PG_LSN";
        //txid_snapshot
        private const string STR_TXID_SNAPSHOT = "TXID_SNAPSHOT";
        //uuid
        private const string STR_UUID = "UUID";
        //xml
        private const string STR_XML = "XML";

        /// <summary>
        /// _GetDateConvPatID casts these values to int and uses them as indexes into
        /// m_cstrConvPatn, so their order must stay aligned with that array: 0 day truncation, 1
        /// YYYYMM, 2 YYYY, 3 MMDD, 4 MM, 5 DD.
        /// </summary>
        private enum EDateConvPat
        {
            EDCP_DATE_FULL,     // データベース上の日付値を年月日形式に変換するフォーマット
            EDCP_YEAR_MONTH,    // データベース上の日付値を年月形式に変換するフォーマット
            EDCP_YEAR_ONLY,     // データベース上の日付値を年形式に変換するフォーマット
            EDCP_MONTH_DAY,     // データベース上の日付値を月日形式に変換するフォーマット
            EDCP_MONTH_ONLY,    // データベース上の日付値を月形式に変換するフォーマット
            EDCP_DAY_ONLY       // データベース上の日付値を日に変換するフォーマット
        }

        /// <summary>
        /// データベース上の日付値を年月日形式に変換するフォーマット
        /// </summary>
        private const string STR_CONST_FORMAT_YYYYMMDD = "cast('{0:D4}{1:D2}{2:D2}' AS date)";
        /// <summary>
        /// データベース上の日付値を年月形式に変換するフォーマット
        /// </summary>
        private const string STR_CONST_FORMAT_YYYYMM = "{0:D4}{1:D2}";
        /// <summary>
        /// データベース上の日付値を年形式に変換するフォーマット
        /// </summary>
        private const string STR_CONST_FORMAT_YYYY = "{0:D4}";
        /// <summary>
        /// データベース上の日付値を月日形式に変換するフォーマット
        /// </summary>
        private const string STR_CONST_FORMAT_MMDD = "{0:D2}{1:D2}";
        /// <summary>
        /// データベース上の日付値を月形式に変換するフォーマット
        /// </summary>
        private const string STR_CONST_FORMAT_MM = "{0:D2}";
        /// <summary>
        /// データベース上の日付値を日形式に変換するフォーマット
        /// </summary>
        private const string STR_CONST_FORMAT_DD = "{0:D2}";
        /// <summary>
        /// 日付文字列に変換するためのフォーマット
        /// </summary>
        private static string[] m_cstrConvPatn = { "date_trunc('day', {0})",
                                                   "to_char({0},'YYYYMM')",
                                                   "to_char({0},'YYYY')",
                                                   "to_char({0},'MMDD')",
                                                   "to_char({0},'MM')",
                                                   "to_char({0},'DD')" };
        /// <summary>
        /// データベース上の日付値を年月日形式に変換するフォーマット
        /// </summary>
        private const string STR_COLUMN_FORMAT_YYYYMMDD = "date_trunc('day', {0})";
        /// <summary>
        /// データベース上の日付値を年月形式に変換するフォーマット
        /// </summary>
        private const string STR_COLUMN_FORMAT_YYYYMM = "to_char({0},'YYYYMM')";
        /// <summary>
        /// データベース上の日付値を年形式に変換するフォーマット
        /// </summary>
        private const string STR_COLUMN_FORMAT_YYYY = "to_char({0},'YYYY')";
        /// <summary>
        /// データベース上の日付値を月日形式に変換するフォーマット
        /// </summary>
        private const string STR_COLUMN_FORMAT_MMDD = "to_char({0},'MMDD')";
        /// <summary>
        /// データベース上の日付値を月形式に変換するフォーマット
        /// </summary>
        private const string STR_COLUMN_FORMAT_MM = "to_char({0},'MM')";
        /// <summary>
        /// データベース上の日付値を日形式に変換するフォーマット
        /// </summary>
        private const string STR_COLUMN_FORMAT_DD = "to_char({0},'DD')";
        
        /// <summary>
        /// 日付情報を日付型文字列に変換するフォーマット
        /// </summary>
        private const string STR_TO_DATE_FORMAT = "cast({0} AS date)";

        /// <summary>
        /// 数値文字列(int4, int2, int8, numeric, float4, float8)に変換するためのフォーマット
        /// </summary>
        private const string STR_TO_NUMBER_FORMAT = "cast({0} AS numeric)";

        /// <summary>
        /// 文字列(char, varchar, text, int)に変換するためのフォーマット
        /// </summary>
        private const string STR_TO_CHAR_FORMAT = "to_char({0}, '99999990')";

        /// <summary>
        /// 演算文字列：加算式
        /// </summary>
        private const string STR_NUM_PLUS_INTERVAL = "{0} + {1}";
        /// <summary>
        /// 演算文字列：減算式
        /// </summary>
        private const string STR_NUM_MINUS_INTERVAL = "{0} - {1}";

        /// <summary>
        /// 日付演算文字列：加算式
        /// </summary>
        private const string STR_DATE_PLUS_INTERVAL = "{0} + interval '{1} {2}'";
        /// <summary>
        /// 日付演算文字列：減算式
        /// </summary>
        private const string STR_DATE_MINUS_INTERVAL = "{0} - interval '{1} {2}'";

        /// <summary>
        /// 演算：年
        /// </summary>
        private const string STR_INTERVAL_UNIT_YEAR = "year";
        /// <summary>
        /// 演算：月
        /// </summary>
        private const string STR_INTERVAL_UNIT_MONTH = "month";
        /// <summary>
        /// 演算：日
        /// </summary>
        private const string STR_INTERVAL_UNIT_DAY = "day";

        /// <summary>
        /// 定数リテラル：翌日
        /// </summary>
        private const string STR_NEXT_DAY = "CURRENT_DATE + interval '1 day'";
        /// <summary>
        /// 定数リテラル：今日
        /// </summary>
        private const string STR_THIS_DAY = "CURRENT_DATE";
        /// <summary>
        /// 定数リテラル：昨日
        /// </summary>
        private const string STR_LAST_DAY = "CURRENT_DATE - interval '1 day'";

        /// <summary>
        /// 定数リテラル：来月
        /// </summary>
        private const string STR_NEXT_MONTH = "CURRENT_DATE + interval '1 month'";
        /// <summary>
        /// 定数リテラル：今月
        /// </summary>
        private const string STR_THIS_MONTH = "CURRENT_DATE";
        /// <summary>
        /// 定数リテラル：先月
        /// </summary>
        private const string STR_LAST_MONTH = "CURRENT_DATE - interval '1 month'";

        /// <summary>
        /// 定数リテラル：来年
        /// </summary>
        private const string STR_NEXT_YEAR = "CURRENT_DATE + interval '1 year'";
        /// <summary>
        /// 定数リテラル：今年
        /// </summary>
        private const string STR_THIS_YEAR = "CURRENT_DATE";
        /// <summary>
        /// 定数リテラル：去年
        /// </summary>
        private const string STR_LAST_YEAR = "CURRENT_DATE - interval '1 year'";

        /// <summary>
        /// 期間ありの場合のフォーマット
        /// </summary>
        private const string STR_BETWEEN = "{0} BETWEEN {1} AND {2}";

        /// <summary>
        /// 期間なしの場合のフォーマット
        /// </summary>
        private const string STR_NOT_BETWEEN = "{0} NOT BETWEEN {1} AND {2}";

        public CPostgreSQL() : base()
        {
            // Sets the inherited quoting character to the double quote, which PostgreSQL uses to
            // quote identifiers.
            m_Quotation = "\"";
        }

        /// <summary>
        /// 指定されたカラム型の文字列かどうか
        /// </summary>
        /// <param name="ColumnType">カラム型名</param>
        /// <returns>true:文字列型かどうか or false：文字列型ではない</returns>
        public override bool IsStringType(string ColumnType)
        {
            bool bRet = false;
            // Upper-casing lets names such as varchar or VarChar match STR_VARCHAR; the same
            // normalization precedes every type check in this class.
            string strColumnType = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();

            // Only bpchar, varchar and text count as strings; _MakeLeftExpression uses this to
            // decide whether a stored date value needs to_char before it is cast to a date.
            if ((strColumnType == CPostgreSQL.STR_BPCHAR) ||
                   (strColumnType == CPostgreSQL.STR_VARCHAR) ||
                   (strColumnType == CPostgreSQL.STR_TEXT))
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// 指定されたカラム型の期間かどうか
        /// </summary>
        /// <param name="ColumnType">カラム型名</param>
        /// <returns>true:期間指定できる型かどうか or false：期間指定できる型ではない</returns>
        public override bool IsDatePeriodType(string ColumnType)
        {
            bool bRet = false;
            string strColumnType = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();

            // Only DATE and plain TIMESTAMP qualify; TIMESTAMPTZ, TIME and TIMETZ return false.
            // _MakeLeftExpression uses this result to choose between formatting the column
            // directly and casting it to a date first.
            if ((strColumnType == CPostgreSQL.STR_DATE) ||
                   (strColumnType == CPostgreSQL.STR_TIMESTAMP))
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// 指定されたカラム型が検索指定時の日付範囲判定に使用可能な文字列かどうか
        /// </summary>
        /// <param name="ColumnType">カラム型名</param>
        /// <returns>true:文字列型かどうか or false：文字列型ではない</returns>
        public override bool IsDateCompareType(string ColumnType)
        {
            bool bRet = false;
            string strColumnType = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();

            // Besides the two real date types, fixed-width or varying character columns and 4- or
            // 8-byte integer columns pass, because _MakeLeftExpression can cast their stored day
            // values to a date. TEXT, INT2 and NUMERIC are not accepted here.
            if ((strColumnType == CPostgreSQL.STR_DATE) ||
                   (strColumnType == CPostgreSQL.STR_TIMESTAMP) ||
                   (strColumnType == CPostgreSQL.STR_BPCHAR) ||
                   (strColumnType == CPostgreSQL.STR_VARCHAR) ||
                   (strColumnType == CPostgreSQL.STR_INT4) ||
                   (strColumnType == CPostgreSQL.STR_INT8))
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// 指定されたカラム型が数値かどうか
        /// </summary>
        /// <param name="ColumnType">カラム型名</param>
        /// <returns>true:数値かどうか or false：文字列型でない</returns>
        public override bool IsNumericType(string ColumnType)
        {
            bool bRet = false;
            string strColumnType = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();

            // Only the six integer, numeric and float types count; MONEY and INTERVAL return false
            // here even though GetGroupByType offers SUM for them.
            if ((strColumnType == CPostgreSQL.STR_INT2) ||
                   (strColumnType == CPostgreSQL.STR_INT4) ||
                   (strColumnType == CPostgreSQL.STR_INT8) ||
                   (strColumnType == CPostgreSQL.STR_NUMERIC) ||
                   (strColumnType == CPostgreSQL.STR_FLOAT4) ||
                   (strColumnType == CPostgreSQL.STR_FLOAT8))
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// 指定されたカラム型がビットかどうか
        /// </summary>
        /// <param name="ColumnType">カラム型名</param>
        /// <returns>true:ビットかどうか or false：文字列型でない</returns>
        public override bool IsBit(string ColumnType)
        {
            bool bRet = false;
            string strColumnType = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();

            // Both fixed-length bit and bit varying qualify; every other name, including unknown
            // ones, returns false.
            if ((strColumnType == CPostgreSQL.STR_BIT) ||
                   (strColumnType == CPostgreSQL.STR_VARBIT))
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// 指定カラム型のないDISTICT文を出力できるかどうか
        /// </summary>
        /// <param name="ColumnType">カラム型名</param>
        /// <returns>true:DISTICT可能かどうか or false：DISTICT不可</returns>
        public override bool CanDistinct(string ColumnType)
        {
            bool Ret = true;

            string strColumnType = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();
            
            // TEXT, BYTEA, JSON, XML and POINT columns are excluded from DISTINCT. All other types,
            // including unknown ones, are allowed.
            if ((strColumnType == CPostgreSQL.STR_TEXT) ||
                (strColumnType == CPostgreSQL.STR_BYTEA) ||
                (strColumnType == CPostgreSQL.STR_JSON) ||
                (strColumnType == CPostgreSQL.STR_XML) ||
                (strColumnType == CPostgreSQL.STR_POINT))
            {
                Ret = false;
            }

            return Ret;
        }

        /// <summary>
        /// 指定されたカラム型に対して実施可能な集計方法を取得する
        /// </summary>
        /// <param name="ColumnType">カラム型名</param>
        /// <param name="MethodName">実施可能な集計方法一覧</param>
        public override void GetGroupByType(string ColumnType, ref List<string> MethodName)
        {
            // The caller's list is emptied first, so afterwards it holds only the methods for this
            // one type; the list passed in must not be null.
            MethodName.Clear();

            // 日本語ヘッダの場合はRememberNet内部情報（ColumnControl）を参照デキナイので
            // Schema.Tableの情報からColumnTypeを直接取得
            string strColumnType = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();
            // Every branch starts with STR_METHOD_NON and STR_METHOD_COUNT, so those two are
            // offered for any type name.
            switch (strColumnType)
            {
                case CPostgreSQL.STR_BPCHAR:
                case CPostgreSQL.STR_VARCHAR:
                case CPostgreSQL.STR_TEXT:
                    MethodName.Add(CDBMS.STR_METHOD_NON);
                    MethodName.Add(CDBMS.STR_METHOD_COUNT);
                    MethodName.Add(CDBMS.STR_METHOD_MIN);
                    MethodName.Add(CDBMS.STR_METHOD_MAX);
                    break;

                case CPostgreSQL.STR_INT2:
                case CPostgreSQL.STR_INT4:
                case CPostgreSQL.STR_INT8:
                case CPostgreSQL.STR_NUMERIC:
                case CPostgreSQL.STR_FLOAT4:
                case CPostgreSQL.STR_FLOAT8:
                // INTERVAL joins the numeric group, so it gets SUM and AVERAGE as well as MIN and
                // MAX.
                case CPostgreSQL.STR_INTERVAL:
                    MethodName.Add(CDBMS.STR_METHOD_NON);
                    MethodName.Add(CDBMS.STR_METHOD_SUM);
                    MethodName.Add(CDBMS.STR_METHOD_COUNT);
                    MethodName.Add(CDBMS.STR_METHOD_AVERAGE);
                    MethodName.Add(CDBMS.STR_METHOD_MIN);
                    MethodName.Add(CDBMS.STR_METHOD_MAX);
                    break;

                // MONEY gets SUM, MIN and MAX but no AVERAGE.
                case CPostgreSQL.STR_MONEY:
                    MethodName.Add(CDBMS.STR_METHOD_NON);
                    MethodName.Add(CDBMS.STR_METHOD_SUM);
                    MethodName.Add(CDBMS.STR_METHOD_COUNT);
                    MethodName.Add(CDBMS.STR_METHOD_MIN);
                    MethodName.Add(CDBMS.STR_METHOD_MAX);
                    break;

                // Date and time types support only counting and MIN/MAX, with no SUM or AVERAGE.
                case CPostgreSQL.STR_DATE:
                case CPostgreSQL.STR_TIMESTAMP:
                case CPostgreSQL.STR_TIME:
                case CPostgreSQL.STR_TIMETZ:
                case CPostgreSQL.STR_TIMESTAMPTZ:
                    MethodName.Add(CDBMS.STR_METHOD_NON);
                    MethodName.Add(CDBMS.STR_METHOD_COUNT);
                    MethodName.Add(CDBMS.STR_METHOD_MIN);
                    MethodName.Add(CDBMS.STR_METHOD_MAX);
                    break;

                // Bit types get the narrowest list: no method and COUNT only.
                case CPostgreSQL.STR_BIT:
                case CPostgreSQL.STR_VARBIT:
                    MethodName.Add(CDBMS.STR_METHOD_NON);
                    MethodName.Add(CDBMS.STR_METHOD_COUNT);
                    break;

                // Any unlisted name, user-defined types included, gets the same four methods as
                // the character types.
                default:
                    MethodName.Add(CDBMS.STR_METHOD_NON);
                    MethodName.Add(CDBMS.STR_METHOD_COUNT);
                    MethodName.Add(CDBMS.STR_METHOD_MIN);
                    MethodName.Add(CDBMS.STR_METHOD_MAX);
                    break;
            }
        }

        /// <summary>
        /// 指定されたカラム型が、検索指定に利用可能かどうか
        /// </summary>
        /// <param name="ColumnType">カラム型名</param>
        /// <returns>true:利用可能 or false：利用不可能</returns>
        public override bool CanUseColumnType(string ColumnType)
        {
            bool bRet = false;

            string strColumnType = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();
            // Only these thirteen built-in names pass directly; the check that follows the switch
            // can still admit a name that fails here.
            switch (strColumnType)
            {
                case CPostgreSQL.STR_BPCHAR:
                case CPostgreSQL.STR_VARCHAR:
                case CPostgreSQL.STR_TEXT:
                case CPostgreSQL.STR_INT2:
                case CPostgreSQL.STR_INT4:
                case CPostgreSQL.STR_INT8:
                case CPostgreSQL.STR_NUMERIC:
                case CPostgreSQL.STR_FLOAT4:
                case CPostgreSQL.STR_FLOAT8:
                case CPostgreSQL.STR_DATE:
                case CPostgreSQL.STR_TIMESTAMP:
                case CPostgreSQL.STR_BIT:
                case CPostgreSQL.STR_VARBIT:
                    // これらは使用可能な型
                    bRet = true;
                    break;

                default:
                    // これ以外は不可
                    bRet = false;
                    break;
            }

            // 型が使用不可となっている場合
            if (!bRet)
            {
                // ユーザ定義型かどうか
                if (m_UserDefineDataType.Contains(SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper()))
                {
                    // ユーザ定義型は使用可能
                    bRet = true;
                }
            }

            // The result is true for the listed built-in types, or for any other name whose
            // normalized upper-case form is found in m_UserDefineDataType; for example, JSON is
            // accepted only if it appears in that collection.
            return bRet;
        }

        /// <summary>
        /// 指定されたカラム名のデータ内容を変換して取得する
        /// </summary>
        /// <param name="SchemaName">スキーマ名</param>
        /// <param name="TableName">テーブル名</param>
        /// <param name="ColumnName">カラム名</param>
        /// <returns>変換された条件用文字列</returns>
        public override string ConvertColumnData(string SchemaName, string TableName, string ColumnName)
        {
            SCDBAccessCommon.SDataSourceTable sDataSourceTable;

            // The three names are packed into an SDataSourceTable so GetColumnName can build the
            // qualified, quoted column reference.
            sDataSourceTable = new SCDBAccessCommon.SDataSourceTable();
            sDataSourceTable.SchemaName = SchemaName;
            sDataSourceTable.TableName = TableName;
            sDataSourceTable.ColumnName = ColumnName;

            // Wraps the column as date_trunc('day', column), the same template as index 0 of
            // m_cstrConvPatn, so the value compares at day precision.
            return string.Format(STR_COLUMN_FORMAT_YYYYMMDD, sDataSourceTable.GetColumnName(this.Quotation));
        }

        /// <summary>
        /// 指定された日付情報をYYYYMMDD形式にして返す
        /// </summary>
        /// <param name="nYear">年</param>
        /// <param name="nMonth">月</param>
        /// <param name="nDay">日</param>
        /// <returns>日付情報の取得</returns>
        public override string GetYYYYMMDDPeriodString(int nYear, int nMonth, int nDay)
        {
            // D4 and D2 pad with zeros. For example, year 123, month 4 and day 5 give
            // cast('01230405' AS date).
            return string.Format(STR_CONST_FORMAT_YYYYMMDD, nYear, nMonth, nDay);
        }

        /// <summary>
        /// 日付作業用フィールド（YYYYMMDD型）の日付範囲判定用の比較文字列の変換
        /// </summary>
        /// <param name="DBADateString">日付型の日付期間判定検索を行う場合のSQL検索文字列</param>
        /// <param name="cSQLDateRelationalOperation">日付演算情報</param>
        /// <returns>日付演算情報に基づいた日付型の日付期間判定検索を行う場合のSQL検索文字列</returns>
        public override string ConvertSqlDateRlationalOperation(string DBADateString, CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // The input is kept as the fallback for both an unmatched method type and a failure
            // during conversion.
            string strDBADateString = DBADateString;
            try
            {
                if (SCDBAccessCommon.EMethodType.PERIOD == cSQLDateRelationalOperation.MethodType)
                {
                    // PERIOD conditions become a BETWEEN or NOT BETWEEN range over start and end
                    // values.
                    strDBADateString = _ConvertPeriod(cSQLDateRelationalOperation);
                }
                else if (SCDBAccessCommon.EMethodType.DATE == cSQLDateRelationalOperation.MethodType)
                {
                    // DATE conditions become a single comparison: the left side, the operator
                    // string from ConvertCompareOperetionString, and the right side joined by
                    // STR_COMPARE_MONOMIAL_FORMAT.
                    strDBADateString = _ConvertCompareDate(cSQLDateRelationalOperation);
                }
                // The parentheses keep the fragment intact when it is joined with AND or OR. The
                // input itself is also wrapped when the method type is neither PERIOD nor DATE.
                strDBADateString = "(" + strDBADateString + ")";
            }
            catch
            {
                // Any exception from the builders returns the caller's original string without the
                // added parentheses.
                strDBADateString = DBADateString;
            }

            return strDBADateString;
        }

        /// <summary>
        /// 日付作業用フィールドを使って日付範囲判定を行う際の日付単位の特定
        /// </summary>
        /// <param name="eDateUnit">日付単位</param>
        /// <returns>EDateConvPatにおいて値が特定された日付年月単位を基に、、、</returns>
        private int _GetDateConvPatID(SCDBAccessCommon.EDateUnit eDateUnit)
        {
            // The default maps any unit outside the six cases to index 0, day truncation.
            EDateConvPat eDCP = CPostgreSQL.EDateConvPat.EDCP_DATE_FULL;
            switch (eDateUnit)
            {
                case SCDBAccessCommon.EDateUnit.YYYYMMDD:
                    eDCP = CPostgreSQL.EDateConvPat.EDCP_DATE_FULL;
                    break;
                case SCDBAccessCommon.EDateUnit.YYYYMM:
                    eDCP = CPostgreSQL.EDateConvPat.EDCP_YEAR_MONTH;
                    break;
                case SCDBAccessCommon.EDateUnit.YYYY:
                    eDCP = CPostgreSQL.EDateConvPat.EDCP_YEAR_ONLY;
                    break;
                case SCDBAccessCommon.EDateUnit.MMDD:
                    eDCP = CPostgreSQL.EDateConvPat.EDCP_MONTH_DAY;
                    break;
                case SCDBAccessCommon.EDateUnit.MM:
                    eDCP = CPostgreSQL.EDateConvPat.EDCP_MONTH_ONLY;
                    break;
                case SCDBAccessCommon.EDateUnit.DD:
                    eDCP = CPostgreSQL.EDateConvPat.EDCP_DAY_ONLY;
                    break;
            }
            // The int is an index into m_cstrConvPatn. For example, YYYYMM gives 1, which selects
            // to_char({0},'YYYYMM').
            return (int)eDCP;
        }

        /// <summary>
        /// 日付作業用フィールドを使って日付範囲判定を行う際、条件内容によって該当する文字列への変換
        /// </summary>
        /// <param name="strDatePhrase">日付条件を含む文字列</param>
        /// <param name="eDateUnit">日付単位</param>
        /// <returns>該当する文字列に変換された文字列</returns>
        private string _GetDatePhraseOnUnit(string strDatePhrase, SCDBAccessCommon.EDateUnit eDateUnit)
        {
            // Example: CURRENT_DATE with unit MMDD selects index 3 and gives
            // to_char(CURRENT_DATE,'MMDD'). The result is still text or a timestamp, so callers
            // add the numeric cast themselves where they need it.
            return string.Format(m_cstrConvPatn[this._GetDateConvPatID(eDateUnit)],
                strDatePhrase);
        }

        /// <summary>
        /// 日付作業用フィールドを使って日付範囲判定を行う際、条件内容の日付パターン（当日、当月、当年など）によって該当する文字列への変換
        /// </summary>
        /// <param name="eDatePattern">日付パターン</param>
        /// <param name="eDateUnit">日付単位</param>
        /// <returns>該当する日付パターンの文字列に変換された文字列</returns>
        private string _GetDatePatternPhrase(SCDBAccessCommon.EDatePattern eDatePattern, SCDBAccessCommon.EDateUnit eDateUnit)
        {
            // If eDatePattern matches none of the nine cases, the phrase stays empty and only the
            // unit template is applied to it.
            string strReturn = "";

            switch (eDatePattern)
            {
                // THIS_YEAR, THIS_MONTH and THIS_DAY all map to plain CURRENT_DATE; the unit
                // formatting at the end narrows it to the year, month or day being compared.
                case SCDBAccessCommon.EDatePattern.NEXT_YEAR:
                    strReturn = CPostgreSQL.STR_NEXT_YEAR;
                    break;
                case SCDBAccessCommon.EDatePattern.THIS_YEAR:
                    strReturn = CPostgreSQL.STR_THIS_YEAR;
                    break;
                case SCDBAccessCommon.EDatePattern.LAST_YEAR:
                    strReturn = CPostgreSQL.STR_LAST_YEAR;
                    break;

                case SCDBAccessCommon.EDatePattern.NEXT_MONTH:
                    strReturn = CPostgreSQL.STR_NEXT_MONTH;
                    break;
                case SCDBAccessCommon.EDatePattern.THIS_MONTH:
                    strReturn = CPostgreSQL.STR_THIS_MONTH;
                    break;
                case SCDBAccessCommon.EDatePattern.LAST_MONTH:
                    strReturn = CPostgreSQL.STR_LAST_MONTH;
                    break;

                case SCDBAccessCommon.EDatePattern.NEXT_DAY:
                    strReturn = CPostgreSQL.STR_NEXT_DAY;
                    break;
                case SCDBAccessCommon.EDatePattern.THIS_DAY:
                    strReturn = CPostgreSQL.STR_THIS_DAY;
                    break;
                case SCDBAccessCommon.EDatePattern.LAST_DAY:
                    strReturn = CPostgreSQL.STR_LAST_DAY;
                    break;
            }
            // Example: LAST_MONTH with unit YYYYMM gives to_char(CURRENT_DATE - interval '1
            // month','YYYYMM').
            return _GetDatePhraseOnUnit(strReturn, eDateUnit);
        }

        /// <summary>
        /// 日付作業用フィールドを使って日付範囲判定を行う際、条件内容の定数（21130101など）によって該当する文字列への変換
        /// </summary>
        /// <param name="sDateComOpe"></param>
        /// <param name="eDateUnit"></param>
        /// <returns>該当する定数の文字列に変換された文字列</returns>
        private string _GetDateConstantPhrase(SCDBAccessCommon.SDateComOpe sDateComOpe, SCDBAccessCommon.EDateUnit eDateUnit)
        {
            // An unit outside the six cases returns this empty string.
            string strReturn = "";

            switch (eDateUnit)
            {
                case SCDBAccessCommon.EDateUnit.YYYYMMDD:
                    // Only the day unit produces a typed date literal. The other units produce a
                    // bare zero-padded digit string, which SQL reads as a number: year 123 and
                    // month 4 with YYYYMM give 012304, the value 12304, matching the numeric-cast
                    // left side.
                    strReturn = string.Format(STR_CONST_FORMAT_YYYYMMDD, sDateComOpe.nYear, sDateComOpe.nMonth, sDateComOpe.nDay);
                    break;
                case SCDBAccessCommon.EDateUnit.YYYYMM:
                    strReturn = string.Format(STR_CONST_FORMAT_YYYYMM, sDateComOpe.nYear, sDateComOpe.nMonth);
                    break;
                case SCDBAccessCommon.EDateUnit.YYYY:
                    strReturn = string.Format(STR_CONST_FORMAT_YYYY, sDateComOpe.nYear);
                    break;
                case SCDBAccessCommon.EDateUnit.MMDD:
                    strReturn = string.Format(STR_CONST_FORMAT_MMDD, sDateComOpe.nMonth, sDateComOpe.nDay);
                    break;
                case SCDBAccessCommon.EDateUnit.MM:
                    strReturn = string.Format(STR_CONST_FORMAT_MM, sDateComOpe.nMonth);
                    break;
                case SCDBAccessCommon.EDateUnit.DD:
                    strReturn = string.Format(STR_CONST_FORMAT_DD, sDateComOpe.nDay);
                    break;
            }
            return strReturn;
        }

        /// <summary>
        /// 日付作業用フィールドを使って日付範囲判定を行う際、条件内容が、システム変数（業務日付や、コード値などの変数）により該当する文字列への変換
        /// </summary>
        /// <param name="sDateComOpe"></param>
        /// <param name="eDateUnit"></param>
        /// <returns>該当するシステム変数の文字列に変換された文字列</returns>
        private string _GetDateVariablesPhrase(SCDBAccessCommon.SDateComOpe sDateComOpe, SCDBAccessCommon.EDateUnit eDateUnit)
        {
            // 変数は固定4文字で値を表現する
            string strYear = this.ConvertFourFig(sDateComOpe.VariableYear);
            // 変数は固定2文字で値を表現する
            string strMonth = this.ConvertTwoFig(sDateComOpe.VariableMonth);
            // 変数は固定2文字で値を表現する
            string strDay = this.ConvertTwoFig(sDateComOpe.VariableDay);
            // An unit outside the six cases returns this empty string.
            string strReturn = "";
            switch (eDateUnit)
            {
                case SCDBAccessCommon.EDateUnit.YYYYMMDD:
                    // These arguments are strings, and string.Format ignores D4/D2 for arguments
                    // that are not IFormattable, so the width comes only from ConvertFourFig and
                    // ConvertTwoFig.
                    strReturn = string.Format(STR_CONST_FORMAT_YYYYMMDD, strYear, strMonth, strDay);
                    break;
                case SCDBAccessCommon.EDateUnit.YYYYMM:
                    strReturn = string.Format(STR_CONST_FORMAT_YYYYMM, strYear, strMonth);
                    break;
                case SCDBAccessCommon.EDateUnit.YYYY:
                    strReturn = string.Format(STR_CONST_FORMAT_YYYY, strYear);
                    break;
                case SCDBAccessCommon.EDateUnit.MMDD:
                    strReturn = string.Format(STR_CONST_FORMAT_MMDD, strMonth, strDay);
                    break;
                case SCDBAccessCommon.EDateUnit.MM:
                    strReturn = string.Format(STR_CONST_FORMAT_MM, strMonth);
                    break;
                case SCDBAccessCommon.EDateUnit.DD:
                    strReturn = string.Format(STR_CONST_FORMAT_DD, strDay);
                    break;
            }
            return strReturn;
        }
        /// <summary>
        /// 日付作業用フィールドを使って日付範囲判定を行う際、条件内容が指定されている箇所の文字列を取得して変換する
        /// </summary>
        /// <param name="sDateComOpe">日時比較指定情報クラス</param>
        /// <param name="eDateUnit">比較利用する日時単位</param>
        /// <returns>日時比較指定の条件文字列</returns>
        private string _GetDatePeriodInfo(SCDBAccessCommon.SDateComOpe sDateComOpe, SCDBAccessCommon.EDateUnit eDateUnit)
        {
            string strReply = "";

            // An unrecognized eDateType leaves the reply empty.
            switch (sDateComOpe.eDateType)
            {
                // Pattern and column sources are SQL expressions, so for non-day units they get
                // the numeric cast here. Constant and variable sources come back already formatted
                // as digits or a date literal and are not cast.
                case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:
                    strReply = _GetDatePatternPhrase(sDateComOpe.eDatePattern, eDateUnit);
                    if (eDateUnit != SCDBAccessCommon.EDateUnit.YYYYMMDD)
                    {
                        strReply = string.Format(STR_TO_NUMBER_FORMAT, strReply);
                    }
                    break;
                case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
                    // The referenced column is formatted to the unit with the same templates as
                    // the left side, so both sides have the same shape.
                    strReply = sDateComOpe.sDataSourceTable.GetColumnName(this.Quotation);
                    strReply = _GetDatePhraseOnUnit(strReply, eDateUnit);
                    if (eDateUnit != SCDBAccessCommon.EDateUnit.YYYYMMDD)
                    {
                        strReply = string.Format(STR_TO_NUMBER_FORMAT, strReply);
                    }
                    break;
                case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
                    strReply = _GetDateConstantPhrase(sDateComOpe, eDateUnit);
                    break;
                case SCDBAccessCommon.ESpecificDateType.VARIABLE:
                    strReply = _GetDateVariablesPhrase(sDateComOpe, eDateUnit);
                    break;
            }

            return strReply;
        }

        /// <summary>
        /// 日付作業用フィールドを使って日付範囲判定を行う際、左辺指定情報を基に文字列を取得して変換する
        /// </summary>
        /// <param name="objDateRelOpe">日付演算クラス</param>
        /// <returns>比較文字列</returns>
        private string _MakeLeftExpression(CSQLDateRelationalOperation objDateRelOpe)
        {
            string strExpression = "";

            // DBA日付
            string strLeftColumnName = objDateRelOpe.GetLeftColumnName(Quotation);
            // Real date or timestamp columns are formatted to the unit directly. Example: unit
            // YYYY gives cast(to_char(column,'YYYY') AS numeric).
            if (IsDatePeriodType(objDateRelOpe.LeftColumnAttrName))
            {
                // 「SEG_日付」のように、実日付が入っているフィールドを姿勢してある場合
                strExpression = _GetDatePhraseOnUnit(strLeftColumnName, objDateRelOpe.DateUnit);
                if (objDateRelOpe.DateUnit != SCDBAccessCommon.EDateUnit.YYYYMMDD)
                {
                    strExpression = string.Format(STR_TO_NUMBER_FORMAT, strExpression);
                }
            }
            else
            {
                // Other column types are expected to hold a day value that casts to a date.
                // Integer columns are first turned into text with the mask 99999990, and character
                // columns are used as they are.
                if (!IsStringType(objDateRelOpe.LeftColumnAttrName))
                {
                    // postgreSQLで既定日付「DBA日付」が、非文字型の場合は文字列に変換する
                    strLeftColumnName = string.Format(STR_TO_CHAR_FORMAT, strLeftColumnName);
                }
                // Every non-date column is then cast to a date. With unit YYYYMMDD this cast alone
                // is the result, matching the date literals that the right side builds for that
                // unit.
                strExpression = string.Format(STR_TO_DATE_FORMAT, strLeftColumnName);
                if (objDateRelOpe.DateUnit != SCDBAccessCommon.EDateUnit.YYYYMMDD)
                {
                    // Example: an int4 column with unit MM gives cast(to_char(cast(to_char(column,
                    // '99999990') AS date),'MM') AS numeric).
                    strExpression = _GetDatePhraseOnUnit(strExpression, objDateRelOpe.DateUnit);
                    strExpression = string.Format(STR_TO_NUMBER_FORMAT, strExpression);
                }
            }
            return strExpression;
        }

        /// <summary>
        /// 加算・減算（演算条件指定情報）の指定が適切かどうか
        /// </summary>
        /// <param name="objDateRelOpe">日付演算クラス</param>
        /// <returns>true:適切に指定されている（指定されていない場合も含む）、false：適切に指定されていない</returns>
        private bool _IsValidMathOperation(CSQLDateRelationalOperation objDateRelOpe)
        {
            bool bReply = true;
            // A true result means an addition or subtraction should be applied. Examples: NONE
            // gives false; CONST_VALUE with OperatorValue 3 gives true; CONST_VALUE with 0 gives
            // false; any other CalOpeDateType needs a non-empty OperatorVariableString.
            if (objDateRelOpe.CalOperator == SCDBAccessCommon.ECalOperator.NONE)
            {
                // 演算子が指定されていない場合
                bReply = false;
            }
            else if (objDateRelOpe.CalOpeDateType == SCDBAccessCommon.ESpecificDateType.CONST_VALUE)
            {
                // 演算日時タイプ：定数日付
                if (objDateRelOpe.OperatorValue == 0)
                {
                    // 加算値にゼロまたは、加算値が指定されていない場合
                    bReply = false;
                }
            }
            else
            {
                // 演算日時タイプ：システム変数
                if (string.IsNullOrEmpty(objDateRelOpe.OperatorVariableString))
                {
                    // 加算値が指定されていない場合
                    bReply = false;
                }
            }
            // This result decides whether _MakeRightExpression and _MakeRightExpForYearMonth add
            // arithmetic at all.
            return bReply;
        }

        /// <summary>
        /// 加算・減算（演算条件指定情報）の情報を基に文字列に付与する
        /// </summary>
        /// <param name="objDateRelOpe">日付演算クラス</param>
        /// <param name="eDateUnit">比較利用する日時単位</param>
        /// <param name="strExpression">演算を指定する文字列</param>
        /// <returns>演算が付与された比較文字列</returns>
        private string _AddMathOperation(CSQLDateRelationalOperation objDateRelOpe, SCDBAccessCommon.EDateUnit eDateUnit, string strExpression)
        {
            // 加算・減算値が定数か変数か
            string strOperatorValue = "";
            // 戻り値
            string strReply = strExpression;

            // Constant amounts come from OperatorValue through ToString. Any other type inserts
            // OperatorVariableString into the SQL text as it stands.
            if (objDateRelOpe.CalOpeDateType == SCDBAccessCommon.ESpecificDateType.CONST_VALUE)
            {
                // 定数日付指定
                strOperatorValue = objDateRelOpe.OperatorValue.ToString();
            }
            else
            {
                // 変数指定
                strOperatorValue = objDateRelOpe.OperatorVariableString;
            }

            // Non-day units are already plain numbers on both sides, so the amount is added or
            // subtracted arithmetically. Example: YYYY constant 0123 minus 1 gives 0123 - 1.
            if (eDateUnit != SCDBAccessCommon.EDateUnit.YYYYMMDD)
            {
                // 年月日以外に対してはINTERVAL文を使用しない
                if (objDateRelOpe.CalOperator == SCDBAccessCommon.ECalOperator.PLUS)
                {
                    strReply = string.Format(STR_NUM_PLUS_INTERVAL, strExpression, strOperatorValue);
                }
                else
                {
                    // Any operator other than PLUS becomes subtraction; callers reach this only
                    // after _IsValidMathOperation has returned true, which excludes NONE.
                    strReply = string.Format(STR_NUM_MINUS_INTERVAL, strExpression, strOperatorValue);
                }
            }
            else
            {
                // The unit stays empty if CalOperatorUnit is none of YEAR, MONTH or DAY.
                string strUnit = "";
                if (objDateRelOpe.CalOperatorUnit == SCDBAccessCommon.ECalOperatorUnit.YEAR)
                {
                    strUnit = CPostgreSQL.STR_INTERVAL_UNIT_YEAR;
                }
                else if (objDateRelOpe.CalOperatorUnit == SCDBAccessCommon.ECalOperatorUnit.MONTH)
                {
                    strUnit = CPostgreSQL.STR_INTERVAL_UNIT_MONTH;
                }
                else if (objDateRelOpe.CalOperatorUnit == SCDBAccessCommon.ECalOperatorUnit.DAY)
                {
                    strUnit = CPostgreSQL.STR_INTERVAL_UNIT_DAY;
                }

                if (objDateRelOpe.CalOperator == SCDBAccessCommon.ECalOperator.PLUS)
                {
                    // Example: cast('01230405' AS date) with PLUS, amount 2 and unit MONTH gives
                    // cast('01230405' AS date) + interval '2 month'.
                    strReply = string.Format(STR_DATE_PLUS_INTERVAL, strExpression, strOperatorValue, strUnit);
                }
                else
                {
                    strReply = string.Format(STR_DATE_MINUS_INTERVAL, strExpression, strOperatorValue, strUnit);
                }
            }

            return strReply;
        }

        /// <summary>
        /// 日付作業用フィールドを使って日付範囲判定を行う際、右辺比較文字列を取得（年月単位の場合）
        /// </summary>
        /// <param name="objDateRelOpe">日付演算クラス</param>
        /// <returns>比較文字列</returns>
        private string _MakeRightExpForYearMonth(CSQLDateRelationalOperation objDateRelOpe)
        {
            // Used only for unit YYYYMM with valid math, where plain numeric arithmetic cannot
            // carry across years.
            string strExpression = "";

            // 年月単位の場合は日に１を固定して加減算する。
            SCDBAccessCommon.EDateUnit eWkDateUnit = SCDBAccessCommon.EDateUnit.YYYYMMDD;

            // A full date expression is built first so the database does the month arithmetic.
            // Numeric 012312 + 1 would give 012313, while month 12 plus interval '1 month' rolls
            // into the next year.
            switch (objDateRelOpe.StartDateComOpe.eDateType)
            {
                case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:
                    // Pattern and column sources keep their current or stored day, truncated to
                    // the day.
                    strExpression = _GetDatePatternPhrase(objDateRelOpe.StartDateComOpe.eDatePattern, eWkDateUnit);
                    break;
                case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
                    SCDBAccessCommon.SDataSourceTable sDSTable = objDateRelOpe.StartDateComOpe.sDataSourceTable;
                    strExpression = sDSTable.GetColumnName(this.Quotation);
                    strExpression = _GetDatePhraseOnUnit(strExpression, eWkDateUnit);
                    break;
                case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
                    // Constant sources are pinned to day 1; year 123 and month 4 give
                    // cast('01230401' AS date), and the source's own day is ignored.
                    strExpression = string.Format(STR_CONST_FORMAT_YYYYMMDD,
                        objDateRelOpe.StartDateComOpe.nYear, objDateRelOpe.StartDateComOpe.nMonth, 1);
                    break;
                case SCDBAccessCommon.ESpecificDateType.VARIABLE:
                    // 変数は固定4文字で値を表現する
                    string strYear = this.ConvertFourFig(objDateRelOpe.StartDateComOpe.VariableYear);
                    // 変数は固定2文字で値を表現する
                    string strMonth = this.ConvertTwoFig(objDateRelOpe.StartDateComOpe.VariableMonth);
                    // The literal 1 is an int, so D2 pads it to 01. The year and month strings go
                    // in exactly as ConvertFourFig and ConvertTwoFig return them.
                    strExpression = string.Format(STR_CONST_FORMAT_YYYYMMDD, strYear, strMonth, 1);
                    break;
            }
            // The day unit is passed here, so the amount is applied as a PostgreSQL interval in
            // CalOperatorUnit, for example + interval '3 month'.
            strExpression = _AddMathOperation(objDateRelOpe, eWkDateUnit, strExpression);
            // Only after the arithmetic is the date reduced to YYYYMM and cast to numeric,
            // matching the left side built for unit YYYYMM.
            strExpression = string.Format(STR_COLUMN_FORMAT_YYYYMM, strExpression);
            strExpression = string.Format(STR_TO_NUMBER_FORMAT, strExpression);

            return strExpression;
        }

        /// <summary>
        /// 日付作業用フィールドを使って日付範囲判定を行う際、右辺比較文字列を取得
        /// </summary>
        /// <param name="objDateRelOpe">日付演算クラス</param>
        /// <returns>比較文字列</returns>
        private string _MakeRightExpression(CSQLDateRelationalOperation objDateRelOpe)
        {
            string strExpression = "";
            // 比較利用する日時単位
            SCDBAccessCommon.EDateUnit eDateUnit = objDateRelOpe.DateUnit;

            // Computed once and used twice: to choose the year-month path, and to decide whether
            // arithmetic is appended in the general path.
            bool bValidMath = _IsValidMathOperation(objDateRelOpe);
            // Only YYYYMM with valid math takes the date-based path. Other units with math use
            // plain arithmetic or intervals in _AddMathOperation, and YYYYMM without math goes
            // through the general switch.
            if ((bValidMath) &&
                    (eDateUnit == SCDBAccessCommon.EDateUnit.YYYYMM))
            {
                // 年増減かつ、年月単位指定の場合
                strExpression = this._MakeRightExpForYearMonth(objDateRelOpe);
            }
            else
            {
                // These cases match _GetDatePeriodInfo: pattern and column expressions are cast to
                // numeric for non-day units, while constants and variables return preformatted
                // values.
                switch (objDateRelOpe.StartDateComOpe.eDateType)
                {
                    case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:
                        strExpression = _GetDatePatternPhrase(objDateRelOpe.StartDateComOpe.eDatePattern, eDateUnit);
                        if (eDateUnit != SCDBAccessCommon.EDateUnit.YYYYMMDD)
                        {
                            strExpression = string.Format(STR_TO_NUMBER_FORMAT, strExpression);
                        }
                        break;
                    case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
                        SCDBAccessCommon.SDataSourceTable sDSTable = objDateRelOpe.StartDateComOpe.sDataSourceTable;
                        strExpression = sDSTable.GetColumnName(this.Quotation);
                        strExpression = _GetDatePhraseOnUnit(strExpression, eDateUnit);
                        if (eDateUnit != SCDBAccessCommon.EDateUnit.YYYYMMDD)
                        {
                            strExpression = string.Format(STR_TO_NUMBER_FORMAT, strExpression);
                        }
                        break;
                    case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
                        strExpression = _GetDateConstantPhrase(objDateRelOpe.StartDateComOpe, eDateUnit);
                        break;
                    case SCDBAccessCommon.ESpecificDateType.VARIABLE:
                        strExpression = _GetDateVariablesPhrase(objDateRelOpe.StartDateComOpe, eDateUnit);
                        break;
                }
                // The amount is applied after unit formatting. Example: YYYY constant 0123 with
                // PLUS 1 gives 0123 + 1.
                if (bValidMath)
                {
                    // 加算・減算の指定がある場合
                    strExpression = _AddMathOperation(objDateRelOpe, objDateRelOpe.DateUnit, strExpression);
                }
            }
            return strExpression;
        }

        /// <summary>
        /// 「以上、以下」 セレクタに基づき演算子を指出して返す
        /// </summary>
        /// <param name="cSQLDateRelationalOperation">日付演算クラス</param>
        private string _ConvertPeriod(CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // 比較文字列
            string strFormat = "";
            if (cSQLDateRelationalOperation.Operation == SCDBAccessCommon.EComOpe.EQUAL)
            {
                // Only EQUAL selects BETWEEN, which includes both ends of the range.
                strFormat = CPostgreSQL.STR_BETWEEN;
            }
            else
            {
                // Every operator value other than EQUAL selects NOT BETWEEN.
                strFormat = CPostgreSQL.STR_NOT_BETWEEN;
            }

            // 左辺を作る
            string strLeftExpression = _MakeLeftExpression(cSQLDateRelationalOperation);

            // 期間指定情報を作る
            string strStart = _GetDatePeriodInfo(cSQLDateRelationalOperation.StartDateComOpe, cSQLDateRelationalOperation.DateUnit);
            // Start and end use the same DateUnit as the left side, and the period form never
            // applies addition or subtraction.
            string strEnd = _GetDatePeriodInfo(cSQLDateRelationalOperation.EndDateComOpe, cSQLDateRelationalOperation.DateUnit);

            // Example: a date column with unit YYYY, from constant year 123 to 125, gives
            // cast(to_char(column,'YYYY') AS numeric) BETWEEN 0123 AND 0125.
            return string.Format(strFormat, strLeftExpression, strStart, strEnd);
        }

        /// <summary>
        /// 比較セレクタに基づき演算子を指出して返す
        /// </summary>
        /// <param name="cSQLDateRelationalOperation">日付演算クラス</param>
        private string _ConvertCompareDate(CSQLDateRelationalOperation cSQLDateRelationalOperation)
        {
            // 左辺を作る
            string strLeftExpression = _MakeLeftExpression(cSQLDateRelationalOperation);
            // 右辺を作る
            string strRightExpression = _MakeRightExpression(cSQLDateRelationalOperation);

            // 比較文字列
            string strOperation = ConvertCompareOperetionString(cSQLDateRelationalOperation.Operation);

            // 比較格納
            return string.Format(STR_COMPARE_MONOMIAL_FORMAT, strLeftExpression, strOperation, strRightExpression);
        }
    }
}
