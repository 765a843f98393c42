/*
 * Wraps an Oracle connection from Oracle.DataAccess behind the VCConnect members. The constructor
 * builds a connection string from SCDBAccessCommon.SODBCConnectInfo, Open connects, and
 * SQLPublication runs a query and keeps its OracleDataReader in m_cDataReader. GetNextRowDBData,
 * GetColumnDBData and GetFieldName read from that one reader. The table, view, synonym and Oracle
 * column lookups run their own query through SQLPublication and drain the reader, while the others
 * use GetSchema. Every SQLPublication replaces the current reader, so a lookup made while a caller
 * is still reading rows discards that result set. Open must precede any query.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using Oracle.DataAccess.Client;


namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Holds at most one connection, command and reader at a time. Lookups taking a schema name
    /// return false, or an empty table, when m_cConnection is null rather than opening a
    /// connection.
    /// </summary>
    public class COracle : VCConnect
    {
        //Oracleデータベースの情報を取得するキー
        private const string DATASOURCE_INFO = "DataSourceInformation";
        private const string PRODUCT_NAME = "DataSourceProductName";
        //Oracleデータベースへの接続文字列
        private const string CONNECTION_STRING_FORMAT
                            = "Data Source = (DESCRIPTION = "
                            + "(ADDRESS_LIST = (ADDRESS = (PROTOCOL = TCP)"
                            + "(HOST = {0})(PORT = {1})))"
                            + "(CONNECT_DATA = (SERVER = DEDICATED)"
                            + "(SERVICE_NAME = {2}))); "
                            + "User Id = {3}; Password = {4};";

        /// <summary>
        /// Despite its name, this holds three characters: semicolon, single quote and double quote.
        /// A password containing any of them is quoted in the constructor.
        /// </summary>
        private const string STR_SEMICOLON = @";'""";
        private const string STR_SINGLE_QUATE = @"'";
        private const string STR_DOUBLE_QUATE = @"""";
        /// <summary>
        /// ODP.NET counts FetchSize in bytes: 655360 = 640 × 1024, so about 640 KB of rows arrive
        /// per server round trip.
        /// </summary>
        private const int FETCH_SIZE = 655360;

        // OracleSQL
        private const string GET_TABLES_NAME_FORMAT
            = "Select TABLE_NAME from ALL_TAB_COLUMNS where owner = '{0}' and TABLE_NAME in (Select OBJECT_NAME from ALL_OBJECTS where OWNER='{0}' and OBJECT_TYPE='{1}')";

        //接続情報
        private SCDBAccessCommon.SODBCConnectInfo m_sConnectInfo;
        //DB接続コネクション
        private OracleConnection m_cConnection;
        /// <summary>
        /// Built once in the constructor and reused by every Open; it contains the password in the
        /// form sent to the server.
        /// </summary>
        public readonly string m_ConnectionString;
        /// <summary>
        /// The single active result set shared by SQLPublication and every reading method; each new
        /// query replaces it rather than stacking.
        /// </summary>
        private OracleDataReader m_cDataReader = null;
        private OracleCommand m_cCommand;

        /// <summary>
        /// Placeholders {0} to {4} receive host, port, service name, user and password, in that
        /// order.
        /// </summary>
        public COracle(SCDBAccessCommon.SODBCConnectInfo sConnectInfo)
        {
            this.m_sConnectInfo = sConnectInfo;

            m_ConnectionString = string.Format(
                                CONNECTION_STRING_FORMAT,
                                sConnectInfo.OracleHostName,
                                sConnectInfo.OraclePortNumber,
                                sConnectInfo.OracleServiceName,
                                sConnectInfo.OracleUserName,
                                sConnectInfo.OraclePassWord);

            // パスワードにセミコロンが入っていたら、ダブルクォートでパスワードを囲む必要あり
            // ダブルクォートが入っていたら、ダブルクォートを２つ重ねる
            bool IsIncludeSemicolon = false;
            // The ?? guards a null password: the scan sees no characters, the unquoted branch
            // runs, and string.Format renders null as an empty password.
            foreach (char c in sConnectInfo.OraclePassWord ?? string.Empty)
            {
                if (STR_SEMICOLON.Contains(c))
                {
                    IsIncludeSemicolon = true;
                    break;
                }
            }
            // For example, a"b;c contains a delimiter and becomes "a""b;c". It is wrapped in
            // double quotes with each inner double quote doubled, so the parser reads it as one
            // value.
            if (IsIncludeSemicolon)
            {
                string tmpPass = STR_DOUBLE_QUATE;
                foreach (char c in sConnectInfo.OraclePassWord)
                {
                    tmpPass += c.ToString();
                    if (c == STR_DOUBLE_QUATE[0])
                    {
                        tmpPass += c.ToString();
                    }
                }
                tmpPass += STR_DOUBLE_QUATE;

                //再作成
                m_ConnectionString = string.Format(
                                CONNECTION_STRING_FORMAT,
                                sConnectInfo.OracleHostName,
                                sConnectInfo.OraclePortNumber,
                                sConnectInfo.OracleServiceName,
                                sConnectInfo.OracleUserName,
                                tmpPass);

            }
            else
            {
                m_ConnectionString = string.Format(
                                    CONNECTION_STRING_FORMAT,
                                    sConnectInfo.OracleHostName,
                                    sConnectInfo.OraclePortNumber,
                                    sConnectInfo.OracleServiceName,
                                    sConnectInfo.OracleUserName,
                                    sConnectInfo.OraclePassWord);

            }

        }

        // SQLリテラル内のシングルクォートをエスケープする
        private static string EscapeLiteral(string value)
        {
            // Doubles each single quote so the value stays inside its '…' literal, e.g. it's
            // becomes it''s. Null stays null, and string.Format then inserts an empty string.
            return value == null ? null : value.Replace(STR_SINGLE_QUATE, STR_SINGLE_QUATE + STR_SINGLE_QUATE);
        }

        /// <summary>
        /// Opening an already open instance first closes the old connection and reader. If
        /// OracleConnection.Open throws, m_cConnection still refers to the unopened object.
        /// </summary>
        public override void Open()
        {
            if (m_cConnection != null)
            {
                Close();
            }

            m_cConnection = new OracleConnection();
            m_cConnection.ConnectionString = m_ConnectionString;

            //DBに接続
            m_cConnection.Open();

        }

        /// <summary>
        /// m_cConnection is dereferenced without a null test, so callers check it first, as Open
        /// and Cancel do. m_cCommand is not cleared and is cancelled again on a later Close.
        /// </summary>
        public override void Close()
        {
            //コマンドのキャンセル
            if (m_cCommand != null)
            {
                m_cCommand.Cancel();
            }
 
            //前回DataReaderのClose
            if (m_cDataReader != null)
            {
                m_cDataReader.Close();
                m_cDataReader = null;
            }

            //DBから切断
            m_cConnection.Close();
            m_cConnection.Dispose();
            m_cConnection = null;

        }


        /// <summary>
        /// Afterwards there is no connection; Open must be called again, or SQLPublication returns
        /// false.
        /// </summary>
        public override void Cancel()
        {
            if (m_cConnection != null)
            {
                Close();
            }

        }

        /// <summary>
        /// Returns false only without a connection. Otherwise it returns true with the reader
        /// before the first row, or lets the exception from ExecuteReader propagate.
        /// </summary>
        public override bool SQLPublication(string SQLString)
        {
            bool bResult = false;

            if (m_cConnection == null)
            {
                return bResult;
            }

            //前回DataReaderのClose
            if (m_cDataReader != null)
            {
                m_cDataReader.Close();
                m_cDataReader = null;
                // The reader was created with CommandBehavior.CloseConnection, so closing it also
                // closed the connection; it must be reopened before the next command runs.
                m_cConnection.Open();
            }

            // CommandTimeoutを0にし、SQLに準ずる
            m_cCommand = new OracleCommand(SQLString, m_cConnection);
            // A CommandTimeout of 0 means wait indefinitely, so a long query blocks until it ends
            // or the command is cancelled.
            m_cCommand.CommandTimeout = 0;
            m_cDataReader = m_cCommand.ExecuteReader(CommandBehavior.CloseConnection);
            // FetchSize設定
            m_cDataReader.FetchSize = FETCH_SIZE;

            bResult = true;

            return bResult;
        }

        public override bool GetTableNames(string SchemaName, List<SCDBAccessCommon.STableName> TableNameList)
        {
            bool bResult = false;

            if (m_cConnection != null)
            {
                TableNameList.Clear();

                // The SQLPublication result is not checked; with m_cConnection non-null it either
                // succeeds or throws. Only column 0 is read, for every row.
                SQLPublication(string.Format(GET_TABLES_NAME_FORMAT, EscapeLiteral(SchemaName), STR_TABLE));

                //SchemaName.テーブル名 のカラムを一つだけ作る
                //SELECT句に複数カラム指定してあるものについては、最初のみを見る
                List<string> ColumnDBData = new List<string>();
                GetColumnDBData(ColumnDBData, 0, int.MaxValue);
                // The query reads ALL_TAB_COLUMNS, which has one row per column, so a table with
                // five columns yields its name five times; Distinct cuts that to one entry.
                ColumnDBData = ColumnDBData.Distinct().ToList();

                //作成したリストをTableNameListに入れていく
                foreach (string ColumnName in ColumnDBData)
                {
                    // STableName is a struct local, so C# requires every field to be assigned
                    // before Add copies it; a field added to the struct must also be set here.
                    SCDBAccessCommon.STableName sDBAI_TableName;
                    sDBAI_TableName.SchemaName = SchemaName;
                    sDBAI_TableName.TableName = ColumnName;
                    sDBAI_TableName.TableAliasName = "";

                    TableNameList.Add(sDBAI_TableName);
                }
                bResult = true;
            }

            return bResult;
        }

        public override bool GetViewNames(string SchemaName, List<SCDBAccessCommon.STableName> ViewNameList)
        {
            bool bResult = false;

            if (m_cConnection != null)
            {
                ViewNameList.Clear();

                // Same flow as GetTableNames with STR_VIEW as the object type. View columns also
                // appear in ALL_TAB_COLUMNS, so Distinct again collapses per-column rows.
                SQLPublication(string.Format(GET_TABLES_NAME_FORMAT, EscapeLiteral(SchemaName), STR_VIEW));

                //SchemaName.ビュー名 のカラムを一つだけ作る
                //SELECT句に複数カラム指定してあるものについては、最初のみを見る
                List<string> ColumnDBData = new List<string>();
                GetColumnDBData(ColumnDBData, 0, int.MaxValue);
                ColumnDBData = ColumnDBData.Distinct().ToList();

                //作成したリストをViewNameListに入れていく
                foreach (string ColumnName in ColumnDBData)
                {
                    SCDBAccessCommon.STableName sDBAI_TableName;
                    sDBAI_TableName.SchemaName = SchemaName;
                    sDBAI_TableName.TableName = ColumnName;
                    sDBAI_TableName.TableAliasName = "";

                    ViewNameList.Add(sDBAI_TableName);
                }

                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// Same flow as GetTableNames, but the query reads ALL_OBJECTS directly instead of
        /// filtering ALL_TAB_COLUMNS through it.
        /// </summary>
        public override bool GetSynonymNames(string SchemaName, List<SCDBAccessCommon.STableName> SynonymNameList)
        {
            bool bResult = false;

            if (m_cConnection != null)
            {
                //初期化
                SynonymNameList.Clear();

                // This returns one row per synonym, and Distinct leaves one entry per
                // synonym.
                SQLPublication(string.Format("Select OBJECT_NAME from ALL_OBJECTS where OWNER='{0}' and OBJECT_TYPE='{1}'", EscapeLiteral(SchemaName), STR_SYNONYM));

                //SchemaName.シノニム名 のカラムを一つだけ作る
                //SELECT句に複数カラム指定してあるものについては、最初のみを見る
                List<string> ColumnDBData = new List<string>();
                GetColumnDBData(ColumnDBData, 0, int.MaxValue);
                ColumnDBData = ColumnDBData.Distinct().ToList();

                //作成したリストをSynonymNameListに入れていく
                foreach (string ColumnName in ColumnDBData)
                {
                    SCDBAccessCommon.STableName sDBAI_TableName;
                    sDBAI_TableName.SchemaName = SchemaName;
                    sDBAI_TableName.TableName = ColumnName;
                    sDBAI_TableName.TableAliasName = "";

                    SynonymNameList.Add(sDBAI_TableName);
                }
                bResult = true;
            }

            return bResult;
        }

        public override bool GetDataBaseInfo(out SCDBAccessCommon.SDataBaseInfo sDataBaseInfo)
        {
            bool bResult = false;

            //初期化
            sDataBaseInfo = new SCDBAccessCommon.SDataBaseInfo();

            // sDataBaseInfo was assigned above, so the out value is a default instance even when
            // false is returned.
            if (m_cConnection == null)
            {
                return bResult;
            }

            //DB名
            sDataBaseInfo.DataSourceName = m_sConnectInfo.DataSourceName;
            sDataBaseInfo.ServiceName = m_cConnection.ServiceName;
            sDataBaseInfo.DataBaseName = m_cConnection.Database;
            sDataBaseInfo.ProductVersion = m_cConnection.ServerVersion;

            //種類
            sDataBaseInfo.ProductType = (string)(m_cConnection.GetSchema(DATASOURCE_INFO).Rows[0][PRODUCT_NAME]);

            //フレームワーク情報取得
            sDataBaseInfo.FrameworkVersion = Assembly.GetAssembly(typeof(OracleConnection)).GetName().Version.ToString();

            //データベース情報文字列取得
            if (   !string.IsNullOrEmpty(sDataBaseInfo.ServiceName)
                && !string.IsNullOrEmpty(sDataBaseInfo.FrameworkVersion)
                && !string.IsNullOrEmpty(sDataBaseInfo.ProductType)
                && !string.IsNullOrEmpty(sDataBaseInfo.ProductVersion))
            {
                // Built only when all four parts are non-empty, as
                // ProductType:ServiceName(Client:FrameworkVersion/Server:ProductVersion);
                // otherwise the string keeps its default while true is still returned. The client
                // part is the version of the assembly holding OracleConnection.
                sDataBaseInfo.DataBaseInfomationString = string.Format("{0}:{1}(Client:{2}/Server:{3})",
                                                                  sDataBaseInfo.ProductType, sDataBaseInfo.ServiceName,
                                                                  sDataBaseInfo.FrameworkVersion, sDataBaseInfo.ProductVersion);
            }
            bResult = true;

            return bResult;

        }

        /// <summary>
        /// テーブルのカラム名一覧を取得する
        /// </summary>
        /// <param name="SchemaName">スキーマ名</param>
        /// <param name="TableName">テーブル名</param>
        public override bool GetColumnNames(string SchemaName, string TableName,
                                            Dictionary<string, string> ColumnNameList,
                                            Dictionary<string, string> ColumnAttrNameList)
        {
            bool bResult = false;

            if (m_cConnection == null)
            {
                return bResult;
            }

            // This restriction array has three entries, like GetDataTypeInfo, while GetIndexsInfo
            // passes four. Each array maps by position to that collection's restriction columns.
            DataTable SchemaTable = m_cConnection.GetSchema(STR_COLUMN, new string[] { SchemaName, TableName, null });

            // Both dictionaries are keyed by column name: ColumnNameList maps each name to itself
            // and ColumnAttrNameList maps it to its type name.
            ColumnNameList.Clear();
            ColumnAttrNameList.Clear();

            string columnName;
            string columnAttr;

            for (int i = 0; i < SchemaTable.Rows.Count; i++)
            {
                // Trimmed before use as keys, so names differing only in surrounding spaces count
                // as duplicates and the first row's type wins.
                columnName = SchemaTable.Rows[i][STR_COLUMN_NAME].ToString().Trim();
                columnAttr = SchemaTable.Rows[i][STR_TYPE_NAME].ToString().Trim();

                // 気を付けたいのは、ディクショナリは ColumnNameが同じだと、１つしか入らないので注意している。
                if (!ColumnNameList.ContainsKey(columnName))
                {
                    ColumnNameList.Add(columnName, columnName);
                    ColumnAttrNameList.Add(columnName, columnAttr);
                }
            }
            bResult = true;

            return bResult;
        }

        /// <summary>
        /// テーブルのカラム名一覧を取得する(オラクル用)
        /// </summary>
        /// <param name="SchemaName">スキーマ名</param>
        /// <param name="TableName">テーブル名</param>
        public override bool GetColumnNamesOfOracle(string SchemaName, string TableName,
                                            Dictionary<string, string> ColumnNameList,
                                            Dictionary<string, string> ColumnAttrNameList)
        {
            bool bResult = false;

            if (m_cConnection == null)
            {
                return bResult;
            }

            // VIEWの場合、ALL_TYPEにデータがないので、ALL_COLUMNから選択する
            GetColumnNamesOfOracle(string.Format("select COLUMN_NAME, DATA_TYPE from all_tab_columns where owner = '{0}' and table_name = '{1}' order by COLUMN_ID", EscapeLiteral(SchemaName), EscapeLiteral(TableName)),
                                   ColumnNameList, ColumnAttrNameList);
            // The first query finds no rows when TableName is a synonym rather than a table or
            // view of that owner. The second query resolves the synonym to its base table and
            // owner through ALL_SYNONYMS. A name matching neither still returns true with both
            // dictionaries empty.
            if (ColumnNameList.Count == 0)
            {
                // シノニムではスキーマ名が取得できないため、
                // SchemaNameは参照していない。
                GetColumnNamesOfOracle(string.Format("select column_name,data_type from all_synonyms a,all_tab_columns b where synonym_name = '{0}' and a.table_name = b.table_name and a.table_owner = b.owner order by column_id", EscapeLiteral(TableName)),
                                       ColumnNameList, ColumnAttrNameList);
            }

            bResult = true;

            return bResult;
        }

        /// <summary>
        /// Clears both dictionaries itself, so the caller's fallback query replaces rather than
        /// merges results. It reads the reader to its end, leaving nothing for GetNextRowDBData.
        /// </summary>
        private void GetColumnNamesOfOracle(string GetColumnNameSQL,
                                            Dictionary<string, string> ColumnNameList,
                                            Dictionary<string, string> ColumnAttrNameList)
        {
            // DataReader取得
            SQLPublication(GetColumnNameSQL);

            ColumnNameList.Clear();
            ColumnAttrNameList.Clear();

            string columnName = string.Empty;
            string columnAttr = string.Empty;

            while (m_cDataReader.Read())
            {
                columnName = m_cDataReader[0].ToString().Trim();
                columnAttr = m_cDataReader[1].ToString().Trim();

                // 気を付けたいのは、ディクショナリは ColumnNameが同じだと、１つしか入らないので注意している。
                if (!ColumnNameList.ContainsKey(columnName))
                {
                    ColumnNameList.Add(columnName, columnName);
                    ColumnAttrNameList.Add(columnName, columnAttr);
                }
            }
        }

        /// <summary>
        /// SQLの結果カラム名称取得
        /// </summary>        
        /// <param name="FieldNames">カラム名レスト</param>
        public override bool GetFieldName(List<string> FieldNames)
        {
            bool bResult = false;
            // Names come from the reader's metadata, so they are available right after
            // SQLPublication, before any Read. FieldNames is left untouched when there is no
            // reader.
            if (m_cDataReader == null)
            {
                return bResult;
            }

            FieldNames.Clear();

            for (int i = 0; i < m_cDataReader.FieldCount; i++)
            {
                FieldNames.Add(m_cDataReader.GetName(i));
            }

            bResult = true;

            return bResult;
        }

        /// <summary>
        /// テーブルの各カラムの属性を取得する
        /// </summary>
        /// <param name="SchemaName">スキーマ名</param>
        /// <param name="TableName">テーブル名</param>
        /// <param name="ColumnAttrList">カラムの属性</param>
        public override bool GetDataTypeInfo(string SchemaName, string TableName, 
                                             Dictionary<string, string> ColumnAttrList)
        {
            bool bResult = false;

            DataTable SchemaTable = new System.Data.DataTable();
            if (m_cConnection == null)
            {
                return bResult;
            }

            // Unlike GetColumnNames, names and types are not trimmed, so keys match the schema
            // table's text exactly.
            SchemaTable = m_cConnection.GetSchema(
                                    STR_COLUMN, new string[] { SchemaName, TableName, null });

            ColumnAttrList.Clear();
            
            for (int i = 0; i < SchemaTable.Rows.Count; i++)
            {
                if (!ColumnAttrList.ContainsKey(SchemaTable.Rows[i][STR_COLUMN_NAME].ToString()))
                {
                    ColumnAttrList.Add(SchemaTable.Rows[i][STR_COLUMN_NAME].ToString(),
                                       SchemaTable.Rows[i][STR_TYPE_NAME].ToString());
                }
            }
            bResult = true;

            return bResult;
        }

        /// <summary>
        /// テーブルの各カラムの属性を取得する(オラクル用)
        /// </summary>
        /// <param name="SchemaName">スキーマ名</param>
        /// <param name="TableName">テーブル名</param>
        /// <param name="ColumnAttrList">カラムの属性</param>
        public override bool GetDataTypeInfoOfOracle(string SchemaName, string TableName,
                                             Dictionary<string, string> ColumnAttrList)
        {
            bool bResult = false;

            DataTable SchemaTable = new System.Data.DataTable();
            if (m_cConnection == null)
            {
                return bResult;
            }

            // VIEWの場合、ALL_TYPEにデータがないので、ALL_COLUMNから選択する
            GetDataTypeInfoOfOracle(string.Format("select COLUMN_NAME, DATA_TYPE from all_tab_columns where owner = '{0}' and table_name = '{1}' order by COLUMN_ID", EscapeLiteral(SchemaName), EscapeLiteral(TableName)),
                                    ColumnAttrList);
            // Same synonym fallback as GetColumnNamesOfOracle; the overload below clears
            // ColumnAttrList before filling it.
            if (ColumnAttrList.Count == 0)
            {
                // シノニムではスキーマ名が取得できないため、
                // SchemaNameは参照していない。
                GetDataTypeInfoOfOracle(string.Format("select column_name,data_type from all_synonyms a,all_tab_columns b where synonym_name = '{0}' and a.table_name = b.table_name and a.table_owner = b.owner order by column_id", EscapeLiteral(TableName)),
                                        ColumnAttrList);
            }

            bResult = true;

            return bResult;
        }
        /// <summary>
        /// This overload checks no connection and reads m_cDataReader right after SQLPublication,
        /// so a connection must already be open. The SQL must return the column name first and the
        /// type second.
        /// </summary>
        public void GetDataTypeInfoOfOracle(string GetColumnNameSQL, Dictionary<string, string> ColumnAttrList)
        {
            // DataReader取得
            SQLPublication(GetColumnNameSQL);

            ColumnAttrList.Clear();

            while (m_cDataReader.Read())
            {
                string columnName = m_cDataReader[0].ToString().Trim();
                string columnAttr = m_cDataReader[1].ToString().Trim();

                if (!ColumnAttrList.ContainsKey(columnName))
                {
                    ColumnAttrList.Add(columnName, columnAttr);
                }
            }
        }

        /// <summary>
        /// インデックス情報を取得する
        /// </summary>
        /// <param name="SchemaName">スキーマ名</param>
        /// <param name="TableName">テーブル名</param>
        public override DataTable GetIndexsInfo(string SchemaName, string TableName)
        {
            // Returns an empty DataTable, never null, without a connection. The first two of the
            // four restriction positions are null, leaving them unfiltered, and schema and table
            // fill positions three and four.
            DataTable SchemaTable = new System.Data.DataTable();
            if (m_cConnection != null)
            {
                SchemaTable = m_cConnection.GetSchema(STR_INDEX, new string[] { null, null, SchemaName, TableName });
            }

            return SchemaTable;
        }

        /// <summary>
        /// DB結果セット行取得
        /// </summary>        
        /// <param name="RowDBData">DB行データリスト</param>
        public override bool GetNextRowDBData(List<object> RowDBData)
        {
            bool bResult = false;

            if (m_cDataReader == null)
            {
                return bResult;
            }
            // RowDBData is cleared only when a row was read, so after the last row it still holds
            // the previous row's values; rely on the return value. SQL NULL arrives as
            // DBNull.Value.
            bResult = m_cDataReader.Read();
            if (bResult)
            {
                RowDBData.Clear();
                for (int i = 0; i < m_cDataReader.FieldCount; i++)
                {
                    RowDBData.Add(m_cDataReader[i]);
                }
            }
            return bResult;

        }

        /// <summary>
        /// DB結果セットカラム取得
        /// </summary>        
        /// <param name="ColumnDBData">DB選択カラムデータリスト</param>
        /// <param name="nColumnCnt"></param>
        /// <param name="nMaxRecord"></param>
        public override bool GetColumnDBData(List<string> ColumnDBData,int nColumnCnt,int nMaxRecord)
        {
            bool bResult = false;

            if (m_cDataReader == null)
            {
                return bResult;
            }

            ColumnDBData.Clear();

            // An out-of-range nColumnCnt returns false with the list already cleared. With
            // nMaxRecord 3 and five rows, three values are added and two rows stay unread for the
            // next call. An nMaxRecord of 0 returns true with an empty list.
            if (nColumnCnt < m_cDataReader.FieldCount)
            {
                int nGetCnt = 0;
                // The count is checked before Read, so no row beyond nMaxRecord is consumed.
                while (nGetCnt < nMaxRecord && m_cDataReader.Read())
                {
                    ColumnDBData.Add(m_cDataReader[nColumnCnt].ToString());
                    nGetCnt++;
                }
                bResult = true;
            }
            return bResult;
        }
    }
}
