/*
 * Wraps one DB2 connection from the IBM.Data.DB2 provider behind the VCConnect overrides. The
 * constructor builds a connection string from SODBCConnectInfo, Open and Close manage a single
 * DB2Connection, and SQLPublication runs a query and keeps its reader. The field, row and column
 * readers then consume that one reader. The metadata methods (tables, views, aliases, columns,
 * indexes and product info) read schema collections from the open connection instead of the
 * reader. Open must run first: the metadata methods return false or an empty table while the
 * connection is null, and the data methods return false until SQLPublication has made a reader.
 */
using System;
using System.Data;
using IBM.Data.DB2;
using System.Collections.Generic;
using static DRAVAVEX.DorriNia.SCDBAccessCommon;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// DB2へのアクセスを行うクラス
    /// </summary>
    public class CDB2:VCConnect
    {
        private const string DATASOURCE_INFO = "DataSourceInformation";
        private const string PRODUCT_NAME = "DataSourceProductName";
        private const string STR_TABLE_SCHEMA = "TABLE_SCHEMA";
        private const string STR_DATA_TYPE = "DATA_TYPE_NAME";
        private const string STR_SEMICOLON = ";";
        private const string STR_SINGLE_QUATE = "'";
        private const string STR_DOUBLE_QUATE = "\"";

        /// <summary>
        /// The placeholders are filled in the order user name, password, server, database. The
        /// password slot may receive a value that the constructor has already quoted and escaped.
        /// </summary>
        private const string CONNECTION_STRING_FORMAT = "UserID={0};Password={1};Server={2};Database={3};";

        /// <summary>
        /// Kept only so GetDataBaseInfo can report the configured data source name.
        /// </summary>
        private SODBCConnectInfo m_sConnectInfo;                //DB2接続情報
        /// <summary>
        /// Null before Open and again after Close. Most methods treat a null value as "not open"
        /// and return false.
        /// </summary>
        private DB2Connection m_cConnection;                    //DB2コネクタ
        public readonly string m_ConnectionString;              //StringFormat文字列(接続文字列)
        /// <summary>
        /// Reader left by the last SQLPublication. GetFieldName, GetNextRowDBData and
        /// GetColumnDBData all inspect or advance this same reader, so calls to them interleave on
        /// one result set.
        /// </summary>
        private IBM.Data.DB2.DB2DataReader m_cDataReader;       //DB2データリーダー
        /// <summary>
        /// Kept so that Close can cancel a command that is still running.
        /// </summary>
        private IBM.Data.DB2.DB2Command m_cCommand;             //SQL文になるオブジェクト

        private const string GET_SYNONYM_NAME_FORMAT = "SELECT name FROM Sys.Synonyms where SCHEMA_NAME(schema_id) = '{0}';";

        public CDB2(SODBCConnectInfo sConnectInfo)
        {
            m_sConnectInfo = sConnectInfo;
            // The flag is set for a leading quote as well as for a semicolon, because either would
            // break the key=value; syntax. A null or empty password leaves it false, and
            // string.Format then writes an empty Password value.
            bool containSemicolon = false;

            //先頭文字が引用符、またはセミコロンが含まれている場合、パスワードを変数として定義する
            if (!String.IsNullOrEmpty(sConnectInfo.DB2PassWord) && (sConnectInfo.DB2PassWord[0] == '\'' || sConnectInfo.DB2PassWord[0] == '\"'))
            {
                containSemicolon = true;
            }
            else
            {
                if (sConnectInfo.DB2PassWord != null && sConnectInfo.DB2PassWord.Contains(STR_SEMICOLON))
                {
                    containSemicolon = true;
                }
            }

            if (containSemicolon)
            {
                //セミコロンが含まれている場合は囲い文字にシングルクォート、使用できない場合はダブルクォートを使用する
                string quotationString = STR_DOUBLE_QUATE;
                // Double quotes are the default wrapper. Single quotes are chosen only when the
                // password itself holds a double quote. Example: ab;c becomes "ab;c", while a"b;c
                // becomes 'a"b;c'.
                if (sConnectInfo.DB2PassWord.Contains(STR_DOUBLE_QUATE))
                {
                    quotationString = STR_SINGLE_QUATE;
                }

                //囲い文字、エスケープ文字の挿入を行うので、文字列を文字列連結する
                string escapePass = quotationString;
                string targetString;
                targetString = sConnectInfo.DB2PassWord;
                foreach (var c in targetString)
                {
                    escapePass += c;

                    //囲い文字をエスケープする
                    if (c == quotationString[0])
                    {
                        escapePass += c;
                    }
                }
                escapePass += quotationString;
                m_ConnectionString = string.Format(CONNECTION_STRING_FORMAT, sConnectInfo.DB2UserName, escapePass, sConnectInfo.DB2ServerName, sConnectInfo.DB2DataBaseName);
            }
            else
            {
                m_ConnectionString = string.Format(CONNECTION_STRING_FORMAT, sConnectInfo.DB2UserName, sConnectInfo.DB2PassWord, sConnectInfo.DB2ServerName, sConnectInfo.DB2DataBaseName);
            }            
        }

        /// <summary>
        /// If a connection already exists, it is closed first, which also cancels the command and
        /// closes the reader. Open therefore always starts from a fresh DB2Connection built from
        /// m_ConnectionString.
        /// </summary>
        public override void Open()
        {
            //オープンチェック
            if (m_cConnection != null)
            {
                Close();
            }

            m_cConnection = new DB2Connection();
            m_cConnection.ConnectionString = m_ConnectionString;
            m_cConnection.Open();
        }
        public override void Close()
        {
            // The steps run in this order: cancel the last command, close the reader, then close
            // and dispose the connection. Both the reader and connection fields end up null, so
            // later calls see the object as not open.
            if (m_cCommand != null)
            {
                m_cCommand.Cancel();
            }

            if (m_cDataReader != null)
            {
                m_cDataReader.Close();
                m_cDataReader = null;
            }

            m_cConnection.Close();
            m_cConnection.Dispose();
            m_cConnection = null;
        }

        /// <summary>
        /// Differs from Close only in first checking for a connection, so it does nothing when
        /// nothing is open.
        /// </summary>
        public override void Cancel()
        {
            if (m_cConnection != null)
            {
                Close();
            }
        }

        /// <summary>
        /// Returns false only when there is no connection. Provider exceptions from ExecuteReader
        /// propagate, so a true result means a reader was created.
        /// </summary>
        public override bool SQLPublication(string SQLString)
        {
            bool Result = false;

            if (m_cConnection == null)
            {
                return Result;
            }

            //1回目以降は再接続
            if (m_cDataReader != null)
            {
                m_cDataReader.Close();
                m_cDataReader = null;
                m_cConnection.Open();
            }

            m_cCommand = new DB2Command(SQLString, m_cConnection);
            m_cCommand.CommandTimeout = 0;//CommandTimeout=0:SQLが終了するまで終了しない
            // With CloseConnection, closing this reader later closes the connection as well. This
            // is why the next call reopens it in the step above.
            m_cDataReader = m_cCommand.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

            Result = true;
            return Result;
        }

        public override bool GetTableNames(string SchemaName, List<STableName> TableNameList)
        {
            // Clears the list and keeps only those rows of the Tables collection whose type column
            // equals STR_TABLE.
            bool Result = false;
            if (m_cConnection != null)
            {
                TableNameList.Clear();
                // Only the second restriction, the schema, is set. The null entries place no limit
                // on catalog, name or type, so the type is filtered row by row below.
                string[] TableInfo = new string[4];
                TableInfo[1] = SchemaName;
                DataTable d = m_cConnection.GetSchema(DB2MetaDataCollectionNames.Tables, TableInfo);
                for (int i = 0; i < d.Rows.Count; i++)
                {
                    STableName pTableName;

                    DataRow dataRow = d.Rows[i];
                    if (STR_TABLE == d.Rows[i][STR_TABLE_TYPE].ToString())
                    {
                        // If the returned table lacks a TABLE_SCHEMA column, the schema passed in
                        // is recorded instead.
                        if (dataRow.Table.Columns.Contains(STR_TABLE_SCHEMA))
                        {
                            pTableName.SchemaName = d.Rows[i][STR_TABLE_SCHEMA].ToString();
                        }
                        else
                        {
                            pTableName.SchemaName = SchemaName;
                        }
                        pTableName.TableName = d.Rows[i][STR_TABLE_NAME].ToString();
                        pTableName.TableAliasName = "";
                        TableNameList.Add(pTableName);
                    }
                }
                Result = true;
            }
            return Result;
        }

        public override bool GetViewNames(string SchemaName, List<STableName> ViewNameList)
        {
            // Follows the same flow as GetTableNames over the same Tables collection, but keeps
            // rows whose type equals STR_VIEW.
            bool Result = false;
            if (m_cConnection != null)
            {
                ViewNameList.Clear();
                string[] ViewInfo = new string[4];
                ViewInfo[1] = SchemaName;
                DataTable d = m_cConnection.GetSchema(DB2MetaDataCollectionNames.Tables, ViewInfo);
                for (int i = 0; i < d.Rows.Count; i++)
                {
                    STableName pViewName;

                    DataRow dataRow = d.Rows[i];
                    if (STR_VIEW == d.Rows[i][STR_TABLE_TYPE].ToString())
                    {
                        if (dataRow.Table.Columns.Contains(STR_TABLE_SCHEMA))
                        {
                            pViewName.SchemaName = d.Rows[i][STR_TABLE_SCHEMA].ToString();
                        }
                        else
                        {
                            pViewName.SchemaName = SchemaName;
                        }
                        pViewName.TableName = d.Rows[i][STR_TABLE_NAME].ToString();
                        pViewName.TableAliasName = "";
                        ViewNameList.Add(pViewName);
                    }
                }
                Result = true;
            }
            return Result;
        }

        public override bool GetSynonymNames(string SchemaName, List<STableName> SynonymNameList)
        {
            // Follows the same flow as GetTableNames, but keeps rows whose type equals STR_ALIAS.
            // Synonyms are therefore read from the Tables collection as aliases rather than by a
            // query.
            bool Result = false;
            if (m_cConnection != null)
            {
                SynonymNameList.Clear();
                string[] SynonymInfo = new string[4];
                SynonymInfo[1] = SchemaName;
                DataTable d = m_cConnection.GetSchema(DB2MetaDataCollectionNames.Tables, SynonymInfo);
                for (int i = 0; i < d.Rows.Count; i++)
                {
                    STableName pViewName;

                    DataRow dataRow = d.Rows[i];
                    if (STR_ALIAS == d.Rows[i][STR_TABLE_TYPE].ToString())
                    {
                        if (dataRow.Table.Columns.Contains(STR_TABLE_SCHEMA))
                        {
                            pViewName.SchemaName = d.Rows[i][STR_TABLE_SCHEMA].ToString();
                        }
                        else
                        {
                            pViewName.SchemaName = SchemaName;
                        }
                        pViewName.TableName = d.Rows[i][STR_TABLE_NAME].ToString();
                        pViewName.TableAliasName = "";
                        SynonymNameList.Add(pViewName);
                    }
                }
                Result = true;
            }
            return Result;

        }

        public override bool GetDataBaseInfo(out SDataBaseInfo sDataBaseInfo)
        {
            bool Result = false;

            // The out value is always a new instance, even when false is returned for a closed
            // connection.
            sDataBaseInfo = new SDataBaseInfo();
            if (m_cConnection == null)
            {
                return Result;
            }

            sDataBaseInfo.DataSourceName = m_sConnectInfo.DataSourceName;
            sDataBaseInfo.DataBaseName = m_cConnection.Database;
            sDataBaseInfo.ProductVersion = m_cConnection.ServerVersion;
            // The product name comes from the first row of the DataSourceInformation collection.
            sDataBaseInfo.ProductType = (string)m_cConnection.GetSchema(DATASOURCE_INFO).Rows[0][PRODUCT_NAME];
            // The client version is the assembly version of the loaded DB2Connection provider.
            sDataBaseInfo.FrameworkVersion = System.Reflection.Assembly.GetAssembly(typeof(DB2Connection)).GetName().Version.ToString();

            // The summary is built only when all three parts are non-empty. For example, product
            // P, client C and server S give "P(Client:C/Server:S)". Otherwise the field keeps its
            // default.
            if (!string.IsNullOrEmpty(sDataBaseInfo.FrameworkVersion) &&
               !string.IsNullOrEmpty(sDataBaseInfo.ProductType) &&
               !string.IsNullOrEmpty(sDataBaseInfo.ProductVersion))
            {
                sDataBaseInfo.DataBaseInfomationString = string.Format("{0}(Client:{1}/Server:{2})",
                    sDataBaseInfo.ProductType,
                    sDataBaseInfo.FrameworkVersion,
                    sDataBaseInfo.ProductVersion);
            }

            Result = true;
            return Result;
        }

        public override bool GetColumnNames(string SchemaName, string TableName, Dictionary<string, string> ColumnNameList, Dictionary<string, string> ColumnAttrNameList)
        {
            bool Result = false;
            if (m_cConnection == null)
            {
                return Result;
            }

            // The schema is read before the dictionaries are cleared. If GetSchema throws, the
            // caller's dictionaries are left unchanged.
            DataTable d = m_cConnection.GetSchema(STR_COLUMN, new string[] { null, SchemaName, TableName, null });

            ColumnNameList.Clear();
            ColumnAttrNameList.Clear();
            for (int i = 0; i < d.Rows.Count; i++)
            {
                // Both dictionaries are keyed by the trimmed column name. ColumnNameList maps a
                // name to itself, and ColumnAttrNameList maps it to the trimmed type name. When
                // trimmed names repeat, the first row wins.
                string columnName = d.Rows[i][STR_COLUMN_NAME].ToString().Trim();
                string AttrName = d.Rows[i][STR_DATA_TYPE].ToString().Trim();

                if (!ColumnNameList.ContainsKey(columnName))
                {
                    ColumnNameList.Add(columnName, columnName);
                    ColumnAttrNameList.Add(columnName, AttrName);
                }
            }

            Result = true;
            return Result;
        }

        public override bool GetColumnNamesOfOracle(string SchemaName, string TableName, Dictionary<string, string> ColumnNameList, Dictionary<string, string> ColumnAttrNameList)
        {
            // There is no DB2-specific behaviour here; the call just delegates.
            return GetColumnNames(SchemaName, TableName, ColumnNameList, ColumnAttrNameList);
        }

        public override bool GetFieldName(List<string> FieldNames)
        {
            //オープンチェック            
            bool Result = false;
            // Needs a reader from SQLPublication, but no Read call, because names come from the
            // reader's FieldCount columns.
            if (m_cDataReader == null)
            {
                return Result;
            }

            FieldNames.Clear();

            for (int i = 0; i < m_cDataReader.FieldCount; i++)
            {
                FieldNames.Add(m_cDataReader.GetName(i));
            }

            Result = true;
            return Result;
        }

        public override bool GetDataTypeInfo(string SchemaName, string TableName, Dictionary<string, string> ColumnAttrList)
        {
            //オープンチェック
            bool Result = false;            
            DataTable d = new DataTable();

            if (m_cConnection == null)
            {
                return Result;
            }

            // Unlike GetColumnNames, neither the column name nor the type is trimmed, so keys can
            // differ from that method's keys when values are padded. Duplicate names keep the
            // first row.
            d = m_cConnection.GetSchema(STR_COLUMN, new string[] { null, SchemaName, TableName, null });
            ColumnAttrList.Clear();
            for (int i = 0; i < d.Rows.Count; i++)
            {
                if (!ColumnAttrList.ContainsKey(d.Rows[i][STR_COLUMN_NAME].ToString()))
                {
                    ColumnAttrList.Add(d.Rows[i][STR_COLUMN_NAME].ToString(), d.Rows[i][STR_DATA_TYPE].ToString());
                }
            }

            Result = true;
            return Result;
        }

        public override bool GetDataTypeInfoOfOracle(string SchemaName, string TableName, Dictionary<string, string> ColumnAttrList)
        {
            return GetDataTypeInfo(SchemaName, TableName, ColumnAttrList);
        }

        /// <summary>
        /// Returns the raw index schema table for the schema and table restrictions. When not open,
        /// it returns an empty DataTable with no columns.
        /// </summary>
        public override DataTable GetIndexsInfo(string SchemaName, string TableName)
        {
            DataTable dInfo = new DataTable();
            if (m_cConnection != null)
            {
                dInfo = m_cConnection.GetSchema(STR_INDEX, new string[] { null, SchemaName, TableName, null });
            }
            return dInfo;
        }

        public override bool GetNextRowDBData(List<object> RowDBData)
        {
            bool Result = false;
            if (m_cDataReader == null)
            {
                return Result;
            }

            // Advances one row. At the end of the results it returns false and leaves the list as
            // it was. SQL NULL values arrive as DBNull.Value.
            Result = m_cDataReader.Read();
            if (Result)
            {
                RowDBData.Clear();

                //行データを作成する
                for (int i = 0; i < m_cDataReader.FieldCount; i++)
                {
                    RowDBData.Add(m_cDataReader[i]);
                }
            }
            return Result;
        }

        /// <summary>
        /// 指定行から指定列単位で行うので列数は「１」かつ行数の範囲分繰り返す
        /// </summary>
        public override bool GetColumnDBData(List<string> ColumnDBData, int nColumnCnt, int nMaxRecord)
        {
            //オープンチェック
            bool Result = false;
            if (m_cDataReader == null)
            {
                return Result;
            }

            // nColumnCnt is a zero-based column index. When it is not below FieldCount, the list
            // is still cleared, but nothing is read and false is returned.
            ColumnDBData.Clear();
            if (nColumnCnt < m_cDataReader.FieldCount)
            {
                // The limit is checked before Read, so no row beyond nMaxRecord is consumed and
                // later reads continue from the next row.
                for (int iRowCnt = 0; (iRowCnt < nMaxRecord) && m_cDataReader.Read(); iRowCnt++)
                {
                    // ToString turns a DBNull into an empty string. Example: with nMaxRecord 3 and
                    // 5 rows remaining, rows 1–3 are added and 2 are left for later calls. With 2
                    // rows remaining, both are added and the result is still true.
                    ColumnDBData.Add(m_cDataReader[nColumnCnt].ToString());
                }
                Result = true;

            }
            return Result;
        }
    }
}
