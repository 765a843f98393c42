/*
 * Implements VCConnect by calling the ODBC API directly through the COdbcWin32Define wrappers.
 * Open allocates an environment handle, a connection handle and one statement handle in that order
 * and connects with the DSN, user and password; Close frees them in reverse and zeroes each.
 * SQLPublication runs every statement on that single handle and caches its column count, names and
 * SQL types. GetNextRowDBData then uses that cache to fetch rows one at a time as strings. Of the
 * metadata methods only GetSynonymNames does work; the others return false or null, or do nothing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Data;
using System.Data.Odbc;
using Microsoft.Win32;

namespace DRAVAVEX.DorriNia
{
    public class COdbcWin32 : DRAVAVEX.DorriNia.VCConnect
    {
        #region [private const]
        private const string DSN_SUBKEYNAME = @"SoftWare\ODBC\ODBC.INI\ODBC Data Sources\";

        private const string DATASOURCE_INFO = @"DataSourceInformation";
        private const string PRODUCT_NAME = @"DataSourceProductName";
        private const string STR_DSN = "DSN=";
        private const string STR_UID = "UID=";
        private const string STR_PWD = "Pwd=";
        private const string STR_SEMICOLON = ";";
        private const string STR_LEFT_CURLY_BRACKET = "{";
        private const string STR_RIGHT_CURLY_BRACKET = "}";
        #endregion

        #region [private member]
        /// <summary>
        /// Supplies the DSN, user and password that Open passes to SQLConnect.
        /// </summary>
        private SCDBAccessCommon.SODBCConnectInfo m_sConnectInfo;

        /// <summary>
        /// 接続文字列
        /// </summary>
        public readonly string m_ConnectionString;

        /// <summary>
        /// 環境ハンドル
        /// </summary>
        private IntPtr m_hSqlEnv;
        /// <summary>
        /// 接続ハンドル
        /// </summary>
        private IntPtr m_hSqlDbc;
        /// <summary>
        /// 接続ハンドルステートメント
        /// </summary>
        private IntPtr m_hSqlStmt;
        /// <summary>
        /// ODBC戻り値
        /// </summary>
        private int m_nResultCode;
        /// <summary>
        /// フィールド数
        /// </summary>
        private short m_shFieldCount;
        /// <summary>
        /// フィールド型情報
        /// </summary>
        private List<COdbcWin32Define.ESQL_TYPE> m_listSqlType;
        /// <summary>
        /// フィールド名一覧
        /// </summary>
        private List<string> m_listFieldName;
        #endregion

        #region [public member]
        /// <summary>
        /// フィールド数プロパティ
        /// </summary>
        public short FieldCount
        {
            get
            {
                return m_shFieldCount;
            }
            // Writing the count changes how many columns GetFieldName and GetNextRowDBData walk;
            // SQLPublication overwrites it on each successful execution.
            set
            {
                m_shFieldCount = value;
            }
        }
        #endregion

        #region [constructor]
        public COdbcWin32(SCDBAccessCommon.SODBCConnectInfo sConnectInfo)
        {
            // Handles start at IntPtr.Zero, which Close reads as "not allocated", so Close can run
            // before any Open.
            m_shFieldCount = 0;
            m_nResultCode = COdbcWin32Define.SQL_SUCCESS;
            m_hSqlEnv = IntPtr.Zero;
            m_hSqlDbc = IntPtr.Zero;
            m_hSqlStmt = IntPtr.Zero;
            m_listSqlType = new List<COdbcWin32Define.ESQL_TYPE>();
            m_listFieldName = new List<string>();
            m_sConnectInfo = sConnectInfo;
            // The connection string is used only by GetSynonymNames; Open passes the three
            // settings to SQLConnect separately.
            m_ConnectionString = GetConnectionString(sConnectInfo);
        }
        #endregion

        #region [接続文字列を取得]
        private string GetConnectionString(SCDBAccessCommon.SODBCConnectInfo sConnectInfo)
        {
            string strConnection = STR_DSN + sConnectInfo.DataSourceName + ";";
            strConnection += STR_UID + sConnectInfo.UserName + ";";
            // Only a semicolon triggers bracing here, and the password is copied inside the braces
            // unchanged: "a;b" gives "Pwd={a;b};", "a!b" gives "Pwd=a!b;", and a null password
            // gives "Pwd=;".
            if (sConnectInfo.PassWord != null && sConnectInfo.PassWord.Contains(STR_SEMICOLON))
            {
                //パスワードにｾﾐｺﾛﾝが入っている場合は"{}"で括る
                strConnection += STR_PWD + STR_LEFT_CURLY_BRACKET + sConnectInfo.PassWord + STR_RIGHT_CURLY_BRACKET + STR_SEMICOLON;
            }
            else
            {
                strConnection += STR_PWD + sConnectInfo.PassWord + STR_SEMICOLON;
            }
            return strConnection;
        }
        #endregion

        #region [COdbcWin32インタフェース処理]
        #region [open]
        /// <summary>
        /// データベース接続処理
        /// </summary>
        public override void Open()
        {
            //接続済みの場合、認証情報が異なる場合は、再接続は出来ないので
            //古い情報は、破棄し新たに接続要求する。
            Close();

            // Each step stores its code in m_nResultCode and throws on failure, so the handler
            // below frees whatever was allocated before rethrowing.
            try
            {
                //**************************************************************
                // 環境の設定
                //**************************************************************
                //環境取得
                m_nResultCode = COdbcWin32Define.SQLAllocHandle(COdbcWin32Define.SQL_HANDLE_ENV, IntPtr.Zero, out m_hSqlEnv);
                if (!COdbcWin32Define.IsSuccess(m_nResultCode))
                {
                    //例外スロー
                    throw new Exception("SQLAllocHandle Error");

                }
                //バージョンの設定
                m_nResultCode = COdbcWin32Define.SQLSetEnvAttr(m_hSqlEnv,
                                                               COdbcWin32Define.SQL_ATTR_ODBC_VERSION,
                                                               (IntPtr)COdbcWin32Define.SQL_OV_ODBC3, 0);
                // The ODBC 3 version attribute has to be set on the environment before a
                // connection handle can be allocated from it.
                if (!COdbcWin32Define.IsSuccess(m_nResultCode))
                {
                    //例外スロー
                    throw new Exception("SQLSetEnvAttr Error");
                }
                //**************************************************************
                // 接続ハンドルの設定
                //**************************************************************
                //接続ハンドル取得
                m_nResultCode = COdbcWin32Define.SQLAllocHandle(COdbcWin32Define.SQL_HANDLE_DBC,
                                                                m_hSqlEnv, out m_hSqlDbc);
                if (!COdbcWin32Define.IsSuccess(m_nResultCode))
                {
                    //例外スロー
                    throw new Exception("SQLAllocHandle Error");
                }
                //DSN名・ユーザ名・パスワードで接続する
                m_nResultCode = COdbcWin32Define.SQLConnect(m_hSqlDbc,
                                                            m_sConnectInfo.DataSourceName, COdbcWin32Define.SQL_NTS,
                                                            m_sConnectInfo.UserName, COdbcWin32Define.SQL_NTS,
                                                            m_sConnectInfo.PassWord, COdbcWin32Define.SQL_NTS);
                // SQLConnect takes the DSN, user and password as separate null-terminated strings
                // (SQL_NTS), so no connection-string bracing applies on this path.
                if (!COdbcWin32Define.IsSuccess(m_nResultCode))
                {
                    //例外スロー
                    throw new Exception("SQLConnect Error");
                }
                //**************************************************************
                // 接続ハンドルステートメントの設定
                //**************************************************************
                //ステートメントハンドル取得
                m_nResultCode = COdbcWin32Define.SQLAllocHandle(COdbcWin32Define.SQL_HANDLE_STMT,
                                                                m_hSqlDbc, out m_hSqlStmt);
                // Only one statement handle is allocated, and every later SQLPublication reuses
                // it.
                if (!COdbcWin32Define.IsSuccess(m_nResultCode))
                {
                    //例外スロー
                    throw new Exception("SQLAllocHandle Error");
                }
            }
            catch (Exception)
            {
                //失敗した場合はハンドルを解放する
                Close();
                // The exception is rethrown after Close, so callers see the message of the step
                // that failed.
                throw;
            }
        }
        #endregion

        #region [close]
        /// <summary>
        /// データベース切断
        /// </summary>
        public override void Close()
        {
            //解放順序は　STMT ⇒　DBC ⇒　ENV　が安定らしい
            if (IntPtr.Zero != m_hSqlStmt)
            {
                // The statement handle is freed before disconnecting, and the disconnect is issued
                // only inside this branch, so it happens only when a statement handle existed.
                COdbcWin32Define.SQLFreeHandle(COdbcWin32Define.SQL_HANDLE_STMT, m_hSqlStmt);

                //接続のDisConnect
                COdbcWin32Define.SQLDisconnect(m_hSqlDbc);
                m_hSqlStmt = IntPtr.Zero;
            }
            // Each handle is zeroed after freeing, so a second Close, or the Close on Open's
            // failure path, skips what is already gone.
            if (IntPtr.Zero != m_hSqlDbc)
            {
                COdbcWin32Define.SQLFreeHandle(COdbcWin32Define.SQL_HANDLE_DBC, m_hSqlDbc);
                m_hSqlDbc = IntPtr.Zero;
            }
            if (IntPtr.Zero != m_hSqlEnv)
            {
                COdbcWin32Define.SQLFreeHandle(COdbcWin32Define.SQL_HANDLE_ENV, m_hSqlEnv);
                m_hSqlEnv = IntPtr.Zero;
            }
        }
        #endregion

        #region [cancel]
        /// <summary>
        /// 処理をキャンセルする。
        /// </summary>
        public override void Cancel()
        {
            // Ends the whole connection, so a following SQLPublication needs another Open.
            Close();
        }
        #endregion

        #region [SQLの実行]
        public override bool SQLPublication(string SQLString)
        {
            bool bRtn = false;

            // Runs against the statement handle from Open, after closing the cursor of the previous
            // statement if it is still open. On success the column count and column names are
            // cached for GetNextRowDBData.
            COdbcWin32Define.SQLFreeStmt(m_hSqlStmt, COdbcWin32Define.SQL_CLOSE);
            // SQL_NTS marks SQLString as null-terminated, so no length is passed.
            m_nResultCode = COdbcWin32Define.SQLExecDirect(m_hSqlStmt, SQLString, COdbcWin32Define.SQL_NTS);

            if (COdbcWin32Define.IsSuccess(m_nResultCode))
            {
                //項目数を取得
                m_shFieldCount = 0;
                // A statement with no result set, such as an UPDATE, yields 0 columns;
                // GetFieldName then adds nothing and still returns true, because 0 equals 0.
                m_nResultCode = COdbcWin32Define.SQLNumResultCols(m_hSqlStmt, out m_shFieldCount);
                bRtn = COdbcWin32Define.IsSuccess(m_nResultCode);
                if (bRtn)
                {
                    m_listFieldName.Clear();
                    //項目名を取得
                    bRtn = GetFieldName(m_listFieldName);
                }
            }
            // False when execution, column counting or column description fails; m_nResultCode
            // keeps the code of the failing call.
            return bRtn;
        }
        #endregion

        #region [TableName取得]
        /// <summary>
        /// テーブル名を取得
        /// YEUSOFT ODBC未対応
        /// PostgreSQL未対応
        /// </summary>
        /// <param name="SchemaName"></param>
        /// <param name="TableNameList"></param>
        /// <returns></returns>
        public override bool GetTableNames(string SchemaName, List<SCDBAccessCommon.STableName> TableNameList)
        {
            bool bRtn = false;

            // Always false, and the list is left untouched.
            return bRtn;
        }
        #endregion

        #region [ビュー名を取得]
        /// <summary>
        /// ビュー名を取得
        /// YEUSOFT ODBC未対応
        /// PostgreSQL未対応
        /// </summary>
        /// <param name="SchemaName"></param>
        /// <param name="ViewNameList"></param>
        /// <returns></returns>
        public override bool GetViewNames(string SchemaName, List<SCDBAccessCommon.STableName> ViewNameList)
        {
            bool bRtn = false;

            // Always false, and the list is left untouched.
            return bRtn;
        }
        #endregion

        #region [シノニム名を取得]
        /// <summary>
        /// シノニム名を取得
        /// </summary>
        /// <param name="SchemaName"></param>
        /// <param name="SynonymNameList"></param>
        /// <returns></returns>
        public override bool GetSynonymNames(string SchemaName, List<SCDBAccessCommon.STableName> SynonymNameList)
        {
            bool bRtn = false;
            // Goes through CODBCMngr with m_ConnectionString, independent of the handles from
            // Open.
            CODBCMngr m_cODBCMngr = new CODBCMngr(m_ConnectionString);
            {
                {

                    bRtn = m_cODBCMngr.GetSynonymName(SchemaName, SynonymNameList);
                    m_cODBCMngr.Dispose();
                    //物理名なしをListから外す
                    for (int nCnt = (SynonymNameList.Count); 0 < nCnt; nCnt--)
                    {
                        // Walking backward lets RemoveAt drop entries lacking a schema or table
                        // name without skipping their neighbours.
                        if ((String.IsNullOrEmpty(SynonymNameList[nCnt - 1].SchemaName)) ||
                                      (String.IsNullOrEmpty(SynonymNameList[nCnt - 1].TableName)))
                        {
                            //物理名に関するものは削除
                            SynonymNameList.RemoveAt((nCnt - 1));
                        }
                    }
                }
            }

            return bRtn;
        }

        #endregion

        #region [DataBase情報取得]
        /// <summary>
        /// YEUSOFT ODBC未対応
        /// PostgreSQL未対応
        /// </summary>
        /// <param name="sDataBaseInfo"></param>
        /// <returns></returns>
        public override bool GetDataBaseInfo(out SCDBAccessCommon.SDataBaseInfo sDataBaseInfo)
        {
            bool bRtn = false;
            // A default SDataBaseInfo satisfies the out parameter; the false return tells callers
            // it holds no data.
            sDataBaseInfo = new SCDBAccessCommon.SDataBaseInfo();
            return bRtn;
        }
        #endregion

        #region [ColumnNames取得]
        /// <summary>
        /// カラム名一覧の名の取得
        /// </summary>
        /// <param name="SchemaName"></param>
        /// <param name="TableName"></param>
        /// <param name="strColumnName"></param>
        /// <param name="ColumnAttrNameList"></param>
        /// <returns></returns>
        public override bool GetColumnNames(string SchemaName, string TableName, Dictionary<string, string> ColumnNameList, Dictionary<string, string> ColumnAttrNameList)
        {
            bool bRtn = false;
            // Always false; neither dictionary is cleared.
            return bRtn;
        }

        /// <summary>
        /// カラム名一覧の名の取得
        /// </summary>
        /// <param name="SchemaName"></param>
        /// <param name="TableName"></param>
        /// <param name="strColumnName"></param>
        /// <param name="ColumnAttrNameList"></param>
        /// <returns></returns>
        public override bool GetColumnNamesOfOracle(string SchemaName, string TableName, Dictionary<string, string> ColumnNameList, Dictionary<string, string> ColumnAttrNameList)
        {
            bool bRtn = false;
            // Always false; neither dictionary is cleared.
            return bRtn;
        }

        /// <summary>
        /// カラム名を抽出する
        /// </summary>
        /// <param name="GetColumnNameSQL"></param>
        private void GetColumnNamesOfOracle(string GetColumnNameSQL, Dictionary<string, string> ColumnNameList, Dictionary<string, string> ColumnAttrNameList)
        {
        }
        #endregion

        #region [フィールド名を取得]
        /// <summary>
        /// フィールド名を取得
        /// </summary>
        /// <param name="FieldNames"></param>
        /// <returns></returns>
        public override bool GetFieldName(List<string> FieldNames)
        {
            bool bRtn = false;
            short nLen = 0;
            short shDecimalDigits = 0;
            short shNullable = 0;
            UInt32 uColumnSize = 0;
            COdbcWin32Define.ESQL_TYPE eDataType = COdbcWin32Define.ESQL_TYPE.CHAR;

            // Both lists are rebuilt together, so index i-1 of m_listSqlType is the type of column
            // i.
            FieldNames.Clear();
            m_listSqlType.Clear();

            // One 512-character buffer is reused for every column name.
            StringBuilder strColumnName = new StringBuilder(512);

            // ODBC numbers columns from 1, so the loop runs from 1 to m_shFieldCount.
            for (short i = 1; i <= m_shFieldCount; i++)
            {
                m_nResultCode = COdbcWin32Define.SQLDescribeCol(m_hSqlStmt,
                                                       i,
                                                       strColumnName,
                                                       512,
                                                       ref nLen,
                                                       ref eDataType,
                                                       ref uColumnSize,
                                                       ref shDecimalDigits,
                                                       ref shNullable);
                if (!COdbcWin32Define.IsSuccess(m_nResultCode))
                {
                    // On a failed describe the column still gets an entry, with an empty name and
                    // CHAR type, so later columns keep their positions.
                    strColumnName.Length = 0;
                    eDataType = COdbcWin32Define.ESQL_TYPE.CHAR;
                }

                FieldNames.Add(strColumnName.ToString());
                m_listSqlType.Add(eDataType);
            }

            //項目数一致確認
            if (m_shFieldCount == FieldNames.Count)
            {
                // The loop adds one entry per column, so the counts match whenever m_shFieldCount
                // is not negative.
                bRtn = true;
            }
            return bRtn;
        }
        #endregion

        #region [データタイプを取得]
        /// <summary>
        /// データタイプを取得
        /// </summary>
        /// <param name="SchemaName"></param>
        /// <param name="TableName"></param>
        /// <param name="ColumnAttrList"></param>
        /// <returns></returns>
        public override bool GetDataTypeInfo(string SchemaName, string TableName, Dictionary<string, string> ColumnAttrList)
        {
            bool bRtn = false;
            // Always false; ColumnAttrList is left as passed.
            return bRtn;
        }

        /// <summary>
        /// データタイプを取得
        /// </summary>
        /// <param name="SchemaName"></param>
        /// <param name="TableName"></param>
        /// <param name="ColumnAttrList"></param>
        /// <returns></returns>
        public override bool GetDataTypeInfoOfOracle(string SchemaName, string TableName, Dictionary<string, string> ColumnAttrList)
        {
            bool bRtn = false;
            // Always false; ColumnAttrList is left as passed.
            return bRtn;
        }

        /// <summary>
        /// カラムタプルを取得する
        /// </summary>
        /// <param name="GetColumnNameSQL"></param>
        public void GetDataTypeInfoOfOracle(string GetColumnNameSQL, Dictionary<string, string> ColumnAttrList)
        {
        }
        #endregion

        #region [インデックス情報取得]
        /// <summary>
        /// PostgreSQL未対応
        /// </summary>
        /// <param name="SchemaName"></param>
        /// <param name="TableName"></param>
        /// <returns></returns>
        public override DataTable GetIndexsInfo(string SchemaName, string TableName)
        {
            // Returns null rather than an empty table, so callers must test for null before
            // reading rows.
            DataTable cIndexInfo = null;
            return cIndexInfo;
        }
        #endregion

        #region [1行分のデータを取得]
        /// <summary>
        /// DataReaderから1行分のデータを取得
        /// </summary>
        /// <param name="RowDBData"></param>
        /// <returns></returns>
        public override bool GetNextRowDBData(List<object> RowDBData)
        {
            bool bRtn = true;
            int nLen = 0;
            // One 1024-size buffer receives every column in turn.
            StringBuilder strColumnData = new StringBuilder(1024);

            // SQLFetch moves the cursor of the statement run by SQLPublication; past the last row
            // it does not succeed, and the method returns false with the list unchanged.
            m_nResultCode = COdbcWin32Define.SQLFetch(m_hSqlStmt);
            if (COdbcWin32Define.IsSuccess(m_nResultCode))
            {
                RowDBData.Clear();

                // Every column is requested as character data whatever its SQL type, so each value
                // is added as a string.
                for (short i = 1; i <= m_shFieldCount; i++)
                {
                    COdbcWin32Define.ConvertSQL_Type2SQL_C(m_listSqlType[i - 1]);
                    m_nResultCode = COdbcWin32Define.SQLGetData(m_hSqlStmt, i, COdbcWin32Define.ESQL_C.CHAR,
                                                                strColumnData, 1024, ref nLen);

                    // SQL_SUCCESS_WITH_INFO is accepted, and it also covers a value cut to fit the
                    // buffer, so long values are stored truncated.
                    if (m_nResultCode == COdbcWin32Define.SQL_SUCCESS || m_nResultCode == COdbcWin32Define.SQL_SUCCESS_WITH_INFO)
                    {
                        RowDBData.Add(strColumnData.ToString());
                        // Emptying the builder keeps one column's text from carrying into the
                        // next.
                        strColumnData.Length = 0;
                    }
                    else
                    {
                        // A failed column ends the call with false, leaving the columns read so
                        // far in the list.
                        return false;
                    }
                }
            }
            else
            {
                bRtn = false;
            }
            return bRtn;
        }
        #endregion

        #region [m_cDataReaderから1カラム分のデータを取得する。]
        /// <summary>
        /// m_cDataReaderから1カラム分のデータをnRecordMaxの件数分取得する。
        /// </summary>
        /// <param name="ColumnDBData">取得するデータを格納しておく変数</param>
        /// <param name="nColumnCnt">カラム番号</param>
        /// <param name="nMaxRecord">取得する件数</param>
        /// <returns>false:取得失敗、あるいは最後のデータ true:取得成功　あるいは　データがまだある</returns>
        public override bool GetColumnDBData(List<string> ColumnDBData, int nColumnCnt, int nMaxRecord)
        {
            // Always false; here column data is available only row by row through
            // GetNextRowDBData.
            bool bRtn = false;

            // YEUSOFTではサポートしていない
            return bRtn;
        }
        #endregion
        #endregion
    }
}
