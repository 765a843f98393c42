/*
 * Wraps an ODBC data source behind the VCConnect interface using System.Data.Odbc. The constructor
 * builds a DSN connection string once, bracing the password when it holds characters the driver
 * would misread; the set of such characters depends on the DSN's driver entry in the registry.
 * Open creates the OdbcConnection. SQLPublication runs a statement and keeps its OdbcDataReader
 * open in m_cDataReader, and GetNextRowDBData, GetFieldName and GetColumnDBData read from that
 * shared reader until the next SQLPublication or Close replaces it. Metadata methods read schema
 * collections through GetSchema, while the Oracle variants query dictionary views through
 * SQLPublication and so discard any pending result set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Odbc;
using Microsoft.Win32;

namespace DRAVAVEX.DorriNia
{
    public class COdbc : DRAVAVEX.DorriNia.VCConnect
    {
        #region [private const]
        /// <summary>
        /// Registry path under HKEY_LOCAL_MACHINE whose value names are system DSN names and whose
        /// values name their drivers; SymbolsToCheck looks the DSN up here.
        /// </summary>
        private const string DSN_SUBKEYNAME = @"SoftWare\ODBC\ODBC.INI\ODBC Data Sources\";

        private const string DATASOURCE_INFO = @"DataSourceInformation";
        private const string PRODUCT_NAME = @"DataSourceProductName";
        private const string STR_DSN = "DSN=";
        private const string STR_UID = "UID=";
        private const string STR_PWD = "Pwd=";
        private const string STR_SEMICOLON = ";";
        private const string STR_LEFT_CURLY_BRACKET = "{";
        private const string STR_RIGHT_CURLY_BRACKET = "}";
        private const char ESCAPE_CHAR = '}';    //エスケープ文字
        /// <summary>
        /// 基本的にチェックする記号
        /// </summary>
        private const string STR_SYMBOL_DEFAULT = ";";   //ｾﾐｺﾛﾝ
        /// <summary>
        /// ODBCパスワード・ユーザIDに含め可能な記号
        /// PostgreSQL_Unicodeの場合は上記に加え"!" "%" "+"を入力可能
        /// </summary>
        private const string STR_SYMBOL_POSTGRE = ";!%+"; 
        #endregion

        #region [private member]
        /// <summary>
        /// Connection settings passed to the constructor; GetDataBaseInfo reports their
        /// DataSourceName.
        /// </summary>
        private SCDBAccessCommon.SODBCConnectInfo m_sConnectInfo;
        /// <summary>
        /// Null until Open and again after Close; most methods test it to decide whether to do
        /// anything at all.
        /// </summary>
        private OdbcConnection m_cConnection;
        /// <summary>
        /// Built once in the constructor, so changed credentials need a new instance; it is also
        /// handed to CODBCMngr and to COdbcCatalog.GetSchema.
        /// </summary>
        public readonly string m_ConnectionString;
        /// <summary>
        /// Reader left open by SQLPublication for the row and field readers; it is opened with
        /// CommandBehavior.CloseConnection, so closing it also closes m_cConnection.
        /// </summary>
        private OdbcDataReader m_cDataReader;
        /// <summary>
        /// Last command run, kept so that Close can cancel it.
        /// </summary>
        private OdbcCommand m_cCommand;
        #endregion

        #region [public member]
        #endregion

        #region [constructor]
        public COdbc(SCDBAccessCommon.SODBCConnectInfo sConnectInfo)
        {
            m_sConnectInfo = sConnectInfo;
            // Building the string reads the registry, so constructing an instance already touches
            // the registry even if Open is never called.
            m_ConnectionString = GetConnectionString(sConnectInfo);
        }
        #endregion

        /// <summary>
        /// OdbcConnection.GetSchema; under Mono, whose System.Data.Odbc lacks the metadata
        /// collections, the same collections from the ODBC catalog functions (COdbcCatalog).
        /// </summary>
        private DataTable GetSchema(string collectionName, string[] restrictions = null)
        {
            try
            {
                // Restrictions are null for an unfiltered collection, as GetDataBaseInfo uses for
                // DataSourceInformation.
                return null == restrictions ? m_cConnection.GetSchema(collectionName) : m_cConnection.GetSchema(collectionName, restrictions);
            }
            catch (ArgumentNullException) when (null != Type.GetType("Mono.Runtime"))
            {
                // The exception filter lets ArgumentNullException pass unchanged on other
                // runtimes; only when the Mono.Runtime type exists does this fallback run, with
                // the same collection name and restrictions.
                return COdbcCatalog.GetSchema(m_ConnectionString, collectionName, restrictions);
            }
        }

        #region [接続文字列を取得]
        private string GetConnectionString(SCDBAccessCommon.SODBCConnectInfo sConnectInfo)
        {
            // Produces e.g. "DSN=D1;UID=u1;Pwd=p1;" from the three settings; a null user name or
            // password becomes an empty value, as in "Pwd=;".
            string strConnection = STR_DSN + sConnectInfo.DataSourceName + ";";
            strConnection += STR_UID + sConnectInfo.UserName + ";";
            //特殊文字チェック
            string symbols = "";
            bool needToParse = false;

            // The driver decides which characters force bracing: ";" for every driver, plus "!",
            // "%" and "+" for a PostgreSQL one.
            symbols = SymbolsToCheck(sConnectInfo.DataSourceName);

            // A password that already starts with "{" is braced too, so the driver does not take
            // it as the start of a braced value; e.g. "{x" becomes "Pwd={{x};".
            if (!String.IsNullOrEmpty(sConnectInfo.PassWord) && (sConnectInfo.PassWord[0] == '{'))
                needToParse = true;
            else
            {
                // The null guard matters here: a null password skips bracing and is written as
                // "Pwd=;".
                foreach (var cha in sConnectInfo.PassWord ?? string.Empty)
                {
                    if (symbols.Contains(cha))
                    {
                        needToParse = true;
                        break;
                    }
                }
            }

            if (needToParse)
            {
                //パスワードにｾﾐｺﾛﾝが入っている場合は"{}"で括る
                strConnection += STR_PWD + STR_LEFT_CURLY_BRACKET;
                // Trace for "a;b}c": the semicolon sets needToParse, the loop doubles the "}", and
                // the result is "Pwd={a;b}}c};", so the closing brace of the value stays
                // unambiguous.
                foreach (var cha in sConnectInfo.PassWord)
                {
                    //"}"を入力する場合はエスケープ
                    if (cha == '}')
                    {
                        strConnection += STR_RIGHT_CURLY_BRACKET;
                    }
                    strConnection += cha;
                }
                strConnection += STR_RIGHT_CURLY_BRACKET + STR_SEMICOLON;
            }
            else
            {
                // e.g. "p1" gives "Pwd=p1;"; with a non-PostgreSQL driver "a!b" is also written
                // unbraced, as "Pwd=a!b;".
                strConnection += STR_PWD + sConnectInfo.PassWord + STR_SEMICOLON;
            }

            return strConnection;
        }

        /// <summary>
        /// Postgresのみ特殊文字を許可
        /// </summary>
        /// <param name="strDataSourceName"></param>
        /// <returns></returns>
        private string SymbolsToCheck(string strDataSourceName)
        {
            // The default applies when the registry key is missing, the DSN is not listed, or its
            // value is empty.
            string symbols = STR_SYMBOL_DEFAULT;

            //データソース名を取得
            RegistryKey regKey = Registry.LocalMachine.OpenSubKey(DSN_SUBKEYNAME);
            //レジストリが見つからない場合の対応
            if (regKey != null)
            {
                //データソース名の文字列を取得
                string[] strValueNames = regKey.GetValueNames();
                //ドライバ名を検索して取り出す
                for (int i = 0; i < strValueNames.Length; i++)
                {
                    // Value names are matched to the DSN by exact, case-sensitive string equality.
                    if (!String.IsNullOrEmpty(strValueNames[i]) && (strValueNames[i] == strDataSourceName))
                    {
                        //指定したDSN名を発見したら、それに対応する値を読み取る
                        string strDataDir = (string)regKey.GetValue(strDataSourceName, String.Empty);
                        if (!String.IsNullOrEmpty(strDataDir))
                        {
                            // The substring test is case-sensitive and matches anywhere in the
                            // value, so any driver entry naming "PostgreSQL" selects the wider
                            // set.
                            if(strDataDir.Contains("PostgreSQL"))
                            {
                                symbols = STR_SYMBOL_POSTGRE;
                                break;
                            }
                            else
                            {
                                symbols = STR_SYMBOL_DEFAULT;
                                break;
                            }
                        }
                    }
                }

                // レジストリキーを閉じる
                regKey.Close();
            }
            return symbols;
        }
        #endregion

        #region [SQLリテラルのエスケープ]
        /// <summary>
        /// SQL文字列リテラル用に単一引用符をエスケープする
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlLiteral(string value)
        {
            // Doubles each single quote so the value can sit between quotes in the Oracle queries
            // below, e.g. O'Neil becomes O''Neil; null stays null, which String.Format renders as
            // empty text.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        #region [ODBC操作]
        #region [接続]
        public override void Open()
        {
            //接続済みの場合、認証情報が異なる場合は、再接続は出来ないので
            //古い情報は、破棄し新たに接続要求する。
            if (m_cConnection != null)
            {
                Close();
            }
            // A fresh OdbcConnection is needed each time because Close disposes the old one.
            m_cConnection = new OdbcConnection();
            m_cConnection.ConnectionString = m_ConnectionString;
            m_cConnection.Open();
        }
        #endregion

        #region [切断]
        /// <summary>
        /// Expects a connection to exist, since m_cConnection is dereferenced without a check; Open
        /// and Cancel only call it when one does.
        /// </summary>
        public override void Close()
        {
            //ｺﾏﾝﾄﾞを実行中にｺﾈｸｼｮﾝが切断した場合。
            if (m_cCommand != null)
            {
                m_cCommand.Cancel();
            }
            //DataReaderは閉じないと、接続を終了できない。
            if (m_cDataReader != null)
            {
                m_cDataReader.Close();
                m_cDataReader = null;
            }

            //無条件に閉じる
            // ※閉じるまえにDataReaderを閉じないといけない。
            m_cConnection.Close();

            //Disposeしておかないとリソース使いまくって失敗する。
            m_cConnection.Dispose();
            // Nulling the field is what Open and the other methods test to see that no connection
            // is open.
            m_cConnection = null;
        }
        #endregion

        #region [処理中断]
        public override void Cancel()
        {
            if (m_cConnection !=null)
            {
                //切断する。(CancelではSQL処理が正常に終了してしまう)
                Close();
            }
        }
        #endregion

        #region [SQL実行]
        /// <summary>
        /// SQLを実行する。
        /// </summary>
        /// <param name="SQLString"></param>
        /// <returns></returns>
        public override bool SQLPublication(string SQLString)
        {
            bool bRtn = false;
            // Returns false without running anything when Open has not been called or Close has
            // run.
            if (m_cConnection != null)
            {
                //DataReaderは常に閉じておく
                if (m_cDataReader != null)
                {
                    m_cDataReader.Close();
                    m_cDataReader = null;
                    // The previous reader was opened with CommandBehavior.CloseConnection, so
                    // closing it also closed m_cConnection; the connection is reopened here, or
                    // the new command would run on a closed connection.
                    m_cConnection.Open();
                }

                //ExecuteReaderは、CommandBehavior.CloseConnection を引数にもてる。
                //(YeusoftODBCでは使えなかった)
                // CloseConnectionの場合は、DataReaderを閉じるとConnection(コネクション)も閉じれる。
                m_cCommand = new OdbcCommand(SQLString, m_cConnection);

                //タイムアウト時間を制限しないと、30秒で切れる
                m_cCommand.CommandTimeout = 0;

                // Driver exceptions propagate to the caller, and bRtn becomes true only after the
                // reader is open. The reader stays open for GetNextRowDBData, GetFieldName and
                // GetColumnDBData.
                m_cDataReader = m_cCommand.ExecuteReader(CommandBehavior.CloseConnection);
                bRtn = true;
            }

            return bRtn;
        }
        #endregion
        
        #region [テーブル名を取得]
        /// <summary>
        /// テーブル名を取得
        /// </summary>
        /// <param name="SchemaName">接続ユーザ名(スキーマ名)</param>
        /// <param name="TableNameList">テーブル名リスト</param>
        /// <returns></returns>
        public override bool GetTableNames(string SchemaName, List<SCDBAccessCommon.STableName> TableNameList)
        {
            bool bRtn = false;
            if (m_cConnection != null)
            {
                // The list is cleared only when connected, so a false return leaves the caller's
                // list as it was.
                TableNameList.Clear();

                //スキーマ名を指定し、キーの順に格納
                string[] restrictions = new string[3];
                // ODBC table restrictions are catalog, schema and table. Only the schema slot is
                // set, so every table of that schema is returned, and a null schema places no
                // filter.
                restrictions[1] = SchemaName;
                DataTable TableList = GetSchema(STR_TABLES, restrictions);

                //テーブル情報よりテーブル名を取り出す
                for (int nCnt = 0; nCnt < TableList.Rows.Count; nCnt++)
                {
                    // The collection can also hold other table types, so only rows whose type
                    // equals STR_TABLE are kept.
                    if(STR_TABLE == TableList.Rows[nCnt][STR_TABLE_TYPE].ToString())
                    {
                        SCDBAccessCommon.STableName tableName;
                        DataRow dr = TableList.Rows[nCnt];
                        // Drivers name the schema column differently: TABLE_SCHEM is tried first,
                        // then TABLE_OWNER, and only when neither column exists is the requested
                        // schema copied in.
                        if (dr.Table.Columns.Contains(STR_TABLE_SCHEM))
                        {
                            // TABLE_SCHEM
                            // テーブルスキーマ
                            tableName.SchemaName = TableList.Rows[nCnt][STR_TABLE_SCHEM].ToString();
                        }
                        else if (dr.Table.Columns.Contains(STR_TABLE_OWNER))
                        {
                            // TABLE_OWNER
                            // テーブルオーナー
                            tableName.SchemaName = TableList.Rows[nCnt][STR_TABLE_OWNER].ToString();
                        }
                        else
                        {
                            // 上記項目が無い場合はスキーマ指定しない
                            tableName.SchemaName = SchemaName;
                        }
                        // TABLE_NAME
                        // テーブル名
                        tableName.TableName = TableList.Rows[nCnt][STR_TABLE_NAME].ToString();
                        tableName.TableAliasName = "";
                        TableNameList.Add(tableName);
                    }
                }

                // True even when no rows matched; only a missing connection gives false.
                bRtn = true;
            }
            return bRtn;
        }
        #endregion

        #region [ビュー名を取得]
        /// <summary>
        /// ビュー名を取得
        /// </summary>
        /// <param name="SchemaName">接続ユーザ名(スキーマ名)</param>
        /// <param name="ViewNameList">ビュー名リスト</param>
        /// <returns></returns>
        public override bool GetViewNames(string SchemaName, List<SCDBAccessCommon.STableName> ViewNameList)
        {
            bool bRtn = false;
            if (m_cConnection != null)
            {
                ViewNameList.Clear();

                //スキーマ名を指定し、キーの順に格納
                string[] restrictions = new string[3];
                restrictions[1] = SchemaName;

                // Same steps as GetTableNames, against the STR_VIEWS collection and keeping rows
                // whose type equals STR_VIEW.
                DataTable ViewList = GetSchema(STR_VIEWS, restrictions);

                //テーブル情報よりテーブル名を取り出す
                for (int nCnt = 0; nCnt < ViewList.Rows.Count; nCnt++)
                {
                    if (STR_VIEW == ViewList.Rows[nCnt][STR_TABLE_TYPE].ToString())
                    {
                        SCDBAccessCommon.STableName tableName;
                        DataRow dr = ViewList.Rows[nCnt];
                        if (dr.Table.Columns.Contains(STR_TABLE_SCHEM))
                        {
                            // TABLE_SCHEM
                            // テーブルスキーマ
                            tableName.SchemaName = ViewList.Rows[nCnt][STR_TABLE_SCHEM].ToString();
                        }
                        else if (dr.Table.Columns.Contains(STR_TABLE_OWNER))
                        {
                            // TABLE_OWNER
                            // テーブルオーナー
                            tableName.SchemaName = ViewList.Rows[nCnt][STR_TABLE_OWNER].ToString();
                        }
                        else
                        {
                            // 上記項目が無い場合はスキーマ指定しない
                            tableName.SchemaName = SchemaName;
                        }
                        // TABLE_NAME
                        // テーブル名
                        tableName.TableName = ViewList.Rows[nCnt][STR_TABLE_NAME].ToString();
                        tableName.TableAliasName = "";
                        ViewNameList.Add(tableName);
                    }
                }

                bRtn = true;
            }
            return bRtn;
        }
        #endregion

        #region [シノニム名を取得]
        /// <summary>
        /// シノニム名を取得
        /// </summary>
        /// <param name="SchemaName">接続ユーザ名(スキーマ名)</param>
        /// <param name="SynonymNameList">ビュー名リスト</param>
        /// <returns></returns>
        public override bool GetSynonymNames(string SchemaName, List<SCDBAccessCommon.STableName> SynonymNameList)
        {
            bool bRtn = false;
            // Works through CODBCMngr with the stored connection string and does not test
            // m_cConnection, so it does not depend on Open.
            CODBCMngr m_cODBCMngr = new CODBCMngr(this.m_ConnectionString);
            {
                // The manager is disposed right after the lookup, and its result flag becomes the
                // return value whatever the filtering below removes.
                bRtn = m_cODBCMngr.GetSynonymName(SchemaName, SynonymNameList);
                m_cODBCMngr.Dispose();
                //物理名なしをListから外す
                for (int nCnt = (SynonymNameList.Count); 0 < nCnt; nCnt--)
                {
                    // Walking from the end lets RemoveAt drop entries without shifting ones not
                    // yet visited; e.g. with three entries where the second lacks a table name,
                    // indices 2, 1 and 0 are checked and only index 1 is removed.
                    if ((String.IsNullOrEmpty(SynonymNameList[nCnt - 1].SchemaName)) ||
                                  (String.IsNullOrEmpty(SynonymNameList[nCnt - 1].TableName)))
                    {
                        //物理名に関するものは削除
                        SynonymNameList.RemoveAt((nCnt - 1));
                    }
                }
            }
            
            return bRtn;
        }
        #endregion

        #region [DataBase情報取得]
        public override bool GetDataBaseInfo(out SCDBAccessCommon.SDataBaseInfo sDataBaseInfo)
        {
            bool bRtn = false;
            // Assigned first because an out parameter must be set on every path, including the
            // false return when not connected.
            sDataBaseInfo = new SCDBAccessCommon.SDataBaseInfo();
            if (m_cConnection != null)
            {
                sDataBaseInfo.DataSourceName = m_sConnectInfo.DataSourceName;
                // DataSource, Database and ServerVersion are the values the driver reports for the
                // open connection.
                sDataBaseInfo.ServiceName = m_cConnection.DataSource;
                sDataBaseInfo.DataBaseName = m_cConnection.Database;
                sDataBaseInfo.ProductVersion = m_cConnection.ServerVersion;
                // Takes the first row of DataSourceInformation; the cast expects a string in
                // DataSourceProductName.
                sDataBaseInfo.ProductType = (string)GetSchema(DATASOURCE_INFO).Rows[0][PRODUCT_NAME];

                // The summary is built only when all three parts are non-empty, e.g.
                // "D1:ProductX(1.0)"; otherwise it keeps the default of a new SDataBaseInfo.
                if ((!string.IsNullOrEmpty(sDataBaseInfo.DataSourceName)) &&
                    (!string.IsNullOrEmpty(sDataBaseInfo.ProductType)) &&
                    (!string.IsNullOrEmpty(sDataBaseInfo.ProductVersion)))
                {
                    sDataBaseInfo.DataBaseInfomationString = string.Format("{0}:{1}({2})", sDataBaseInfo.DataSourceName,
                                                                                    sDataBaseInfo.ProductType,
                                                                                    sDataBaseInfo.ProductVersion);
                }


                bRtn = true;
            }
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
            if (m_cConnection != null)
            {
                // Column restrictions are catalog, schema, table and column, with the column slot
                // null so every column of the table is listed. The schema is fetched before the
                // lists are cleared, so a GetSchema exception leaves them untouched.
                DataTable cTable = GetSchema(STR_COLUMN, new string[] { null, SchemaName, TableName, null });
                ColumnNameList.Clear();
                ColumnAttrNameList.Clear();
                {
                    //カラム名一覧の検索
                    string columnName = string.Empty;
                    string colAttrName = string.Empty;
                    for (int nCnt = 0; nCnt < cTable.Rows.Count; nCnt++)
                    {
                        //Trimかける
                        columnName = cTable.Rows[nCnt][STR_COLUMN_NAME].ToString().Trim();
                        colAttrName = cTable.Rows[nCnt][STR_TYPE_NAME].ToString().Trim();
                        {
                            // A name that repeats after trimming keeps its first row's type. Both
                            // dictionaries use the trimmed name as key, and ColumnNameList maps
                            // each name to itself.
                            if (!ColumnNameList.ContainsKey(columnName))
                            {
                                ColumnNameList.Add(columnName, columnName);
                                ColumnAttrNameList.Add(columnName, colAttrName);
                            }
                        }
                    }
                }
                bRtn = true;
            }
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
            if (m_cConnection != null)
            {
                //1)カラム名一覧の検索
                //「カラム名取得メソッド」を実行
                GetColumnNamesOfOracle(String.Format("select COLUMN_NAME, DATA_TYPE from all_tab_columns where owner = '{0}' and table_name = '{1}' order by COLUMN_ID", EscapeSqlLiteral(SchemaName), EscapeSqlLiteral(TableName)), ColumnNameList, ColumnAttrNameList);

                //2)シノニムの検索
                //ColumnAttrListの件数が0の場合は、シノニムからカラム一覧を取得する。
                if (ColumnNameList.Count == 0)
                {
                    //「カラム名取得メソッド」を実行
                    GetColumnNamesOfOracle(String.Format("select column_name,data_type from all_synonyms a,all_tab_columns b where synonym_name = '{0}' and a.table_name = b.table_name and a.table_owner = b.owner order by column_id", EscapeSqlLiteral(TableName)), ColumnNameList, ColumnAttrNameList);
                }

                // Both lookups go through SQLPublication, so the result set of any earlier
                // statement is closed and lost.
                bRtn = true;
            }
            return bRtn;
        }

        /// <summary>
        /// カラム名を抽出する
        /// データ文字列演算子「||」をサポートしていないため、カラム行をアルゴリズムにより自力で形成する
        /// </summary>
        /// <param name="GetColumnNameSQL"></param>
        private void GetColumnNamesOfOracle(string GetColumnNameSQL, Dictionary<string, string> ColumnNameList, Dictionary<string, string> ColumnAttrNameList)
        {
            // Expects a two-column result, with the name in column 0 and the type in column 1.
            SQLPublication(GetColumnNameSQL);

            ColumnNameList.Clear();
            ColumnAttrNameList.Clear();

            string strCcolumnName = String.Empty;
            string colAttrName = String.Empty;
            // The reader is read to its end and left open; the next SQLPublication or Close closes
            // it.
            while (this.m_cDataReader.Read())
            {
                strCcolumnName = this.m_cDataReader[0].ToString().Trim();
                colAttrName = this.m_cDataReader[1].ToString().Trim();
                if (!ColumnNameList.ContainsKey(strCcolumnName))
                {
                    ColumnNameList.Add(strCcolumnName, strCcolumnName);
                    ColumnAttrNameList.Add(strCcolumnName, colAttrName);
                }
            }
        }
        #endregion

        #region [フィールド名を取得]
        public override bool GetFieldName(List<string> FieldNames)
        {
            bool bRtn = false;

            // Needs only an executed statement, not a row already read; without one it returns
            // false and leaves the list unchanged.
            if (m_cDataReader == null)
            {
                return bRtn;
            }

            FieldNames.Clear();

            for (int nCnt = 0; nCnt < m_cDataReader.FieldCount; nCnt++)
            {
                // Names come in result-set order, index 0 first.
                FieldNames.Add(this.m_cDataReader.GetName(nCnt));
            }

            bRtn = true;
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
            DataTable cSchemaTable = new DataTable();

            if (m_cConnection != null)
            {
                // Uses the same column collection as GetColumnNames, but names and types are taken
                // untrimmed; the first row for a duplicate name wins.
                DataTable cColumnInfo = GetSchema(STR_COLUMN, new string[] { null, SchemaName, TableName, null });
                ColumnAttrList.Clear();
                for (int nCnt = 0; nCnt < cColumnInfo.Rows.Count; nCnt++)
                {
                    if (!ColumnAttrList.ContainsKey(cColumnInfo.Rows[nCnt][STR_COLUMN_NAME].ToString()))
                    {
                        //"列名", "データ型" 取得
                        ColumnAttrList.Add(cColumnInfo.Rows[nCnt][STR_COLUMN_NAME].ToString(), cColumnInfo.Rows[nCnt][STR_TYPE_NAME].ToString());
                    }
                }

                bRtn = true;
            }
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
            DataTable cSchemaTable = new DataTable();

            if (m_cConnection != null)
            {
                //1)カラム名一覧の検索
                //「カラム名取得メソッド」を実行
                GetDataTypeInfoOfOracle(String.Format("select COLUMN_NAME, DATA_TYPE from all_tab_columns where owner = '{0}' and table_name = '{1}' order by COLUMN_ID", EscapeSqlLiteral(SchemaName), EscapeSqlLiteral(TableName)), ColumnAttrList);

                //2)シノニムの検索
                //ColumnAttrListの件数が0の場合は、シノニムからカラム一覧を取得する。
                if (ColumnAttrList.Count == 0)
                {
                    //「カラム名取得メソッド」を実行
                    GetDataTypeInfoOfOracle(String.Format("select column_name,data_type from all_synonyms a,all_tab_columns b where synonym_name = '{0}' and a.table_name = b.table_name and a.table_owner = b.owner order by column_id", EscapeSqlLiteral(TableName)), ColumnAttrList);
                }

                bRtn = true;
            }
            return bRtn;
        }

        /// <summary>
        /// カラムタプルを取得する
        /// </summary>
        /// <param name="GetColumnNameSQL"></param>
        public void GetDataTypeInfoOfOracle(string GetColumnNameSQL, Dictionary<string, string> ColumnAttrList)
        {
            // Runs on the shared reader, replacing any result set still being read.
            SQLPublication(GetColumnNameSQL);

            ColumnAttrList.Clear();

            // Names and types are trimmed; a name that repeats after trimming keeps its first
            // type.
            while (this.m_cDataReader.Read())
            {
                string strCcolumnName = this.m_cDataReader[0].ToString().Trim();
                string strColumnType = this.m_cDataReader[1].ToString().Trim();
                if (!ColumnAttrList.ContainsKey(strCcolumnName))
                {
                    ColumnAttrList.Add(strCcolumnName, strColumnType);
                }
            }
        }
        #endregion

        #region [インデックス情報取得]
        public override DataTable GetIndexsInfo(string SchemaName, string TableName)
        {
            // When not connected, the result is an empty table rather than null.
            DataTable cIndexInfo = new DataTable();
            if (m_cConnection != null)
            {
                //インデックス情報取得
                cIndexInfo = GetSchema(STR_INDEX, new string[] { null, SchemaName, TableName, null });
            }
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
            bool bRtn = false;

            if (m_cDataReader == null)
            {
                return bRtn;
            }

            // Each call advances the shared reader by one row; when Read returns false, the list
            // keeps the previous row.
            bRtn = m_cDataReader.Read();

            if (bRtn)
            {
                RowDBData.Clear();
                for (int nCnt = 0; nCnt < m_cDataReader.FieldCount; nCnt++)
                {
                    // Values are stored as the reader returns them, so SQL NULL arrives as
                    // DBNull.Value rather than null.
                    RowDBData.Add(m_cDataReader[nCnt]); //m_DataReader.Read() must have been called.
                }
            }
            return bRtn;
        }
        #endregion

        #region [m_cDataReaderから1カラム分のデータをndexRecordMaxの件数分取得する。]
        /// <summary>
        /// m_cDataReaderから1カラム分のデータをnRecordMaxの件数分取得する。
        /// </summary>
        /// <param name="ColumnDBData">取得するデータを格納しておく変数</param>
        /// <param name="nColumnCnt">カラム番号</param>
        /// <param name="nMaxRecord">取得する件数</param>
        /// <returns>false:取得失敗、あるいは最後のデータ true:取得成功　あるいは　データがまだある</returns>
        public override bool GetColumnDBData(List<string> ColumnDBData, int nColumnCnt, int nMaxRecord)
        {
            bool bRtn = false;

            if (m_cDataReader == null)
            {
                return bRtn;
            }

            // The list is cleared even when the column index turns out to be out of range.
            ColumnDBData.Clear();

            if (nColumnCnt < m_cDataReader.FieldCount)
            {
                // Each Read consumes a whole row, of which only column nColumnCnt is kept; e.g.
                // nMaxRecord 100 with 30 rows left gives 30 values and exhausts the reader, and
                // nMaxRecord 0 or less reads nothing.
                for (int i = 0; i < nMaxRecord && m_cDataReader.Read(); i++)
                {
                    ColumnDBData.Add(m_cDataReader[nColumnCnt].ToString());
                }
                // True whenever the column index is below FieldCount, even if no rows were left;
                // an empty or short list shows the end.
                bRtn = true;
            }
            return bRtn;
        }
        #endregion
        #endregion
    }
}
