/*
 * Caches the schemas, tables and columns of one ODBC data source in nested dictionaries, keyed
 * first by schema name and then by DB table name. Each table is a CTableMngr that holds its
 * user-defined name, alias names, columns and column attributes. Connection opens the source,
 * records its DBMS information, collects schema names and picks the VCDBMS helper.
 * ReadTableNameOfDB and ReadColumnNameOfDB then fill tables and columns on demand and overlay the
 * data-source information file. Most lookups map a null or empty schema to NONE_SCHEMA_NAME and
 * translate between user-defined and DB names, and CreateSQLSentence uses those translations to
 * fill a CSQLInformationMngr. Connection must run before SQL generation, because m_IcDBMS and
 * m_sDataBaseInfo are only set there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.Odbc;

namespace DRAVAVEX.DorriNia
{
    /// -------------------------------------------------------
    /// <summary>
    ///     スキーマ管理クラス </summary>
    /// -------------------------------------------------------
    public class CSchemaMngr
    {
        #region 定数の定義
        /// ----------------------------------------
        /// <summary>
        ///     スキーマが存在しない場合のスキーマ名 </summary>
        /// ----------------------------------------
        public    const    string    NONE_SCHEMA_NAME                     = "名前なし";                 // 画面表示位置用

        /// ----------------------------------------
        /// <summary>
        ///     SQL-Serverでのスキーマ取得SQL </summary>
        /// ----------------------------------------
        private   const    String    GET_SCHAMA_SQL_SERVER                = "SELECT DISTINCT TABLE_SCHEMA FROM INFORMATION_SCHEMA.COLUMNS";

        /// ----------------------------------------
        /// <summary>
        ///     oracleでのスキーマ取得SQL </summary>
        /// ----------------------------------------
        private   const    String    GET_SCHAMA_ORACLE                    = "SELECT USERNAME FROM ALL_USERS";

        /// ----------------------------------------
        /// <summary>
        ///     DB2でのスキーマ取得SQL </summary>
        /// ----------------------------------------
        private   const    String    GET_SCHAMA_DB2                       = "SELECT SCHEMANAME FROM SYSCAT.SCHEMATA";

        /// ----------------------------------------
        /// <summary>
        ///     PostgresSQLでのスキーマ取得SQL </summary>
        /// ----------------------------------------
        private   const    String    GET_SCHAMA_POSTGRES                  = "SELECT datname FROM pg_database";

        /// ----------------------------------------
        /// <summary>
        ///     毎度おなじみのMessageBoxのCaption定数 </summary>
        /// ----------------------------------------
        private   const    String    WORNING_COLUMN_ALIAS_NEME_LONG_CAPTION   = "別名テーブルから選択したカラムの名称";

        /// ----------------------------------------
        /// <summary>
        ///     列名長すぎ警告メッセージ </summary>
        /// ----------------------------------------
        private   const    String    WORNING_COLUMN_ALIAS_NEME_LONG           = "別名テーブルから選択したカラムを識別するための別名（名称の自動生成）の文字数が制限({0}Byte)を超えました。\n\n抽出カラム一覧でカラムの別名を修正するか、『Step5：抽出プレビュー』で「SQL発行時にas句を省略する」をチェックして下さい。";
        #endregion 定数の定義

        #region メンバ変数の定義
        /// ----------------------------------------
        /// <summary>
        ///     OdbcConnectString sに渡す用の値の格納先 </summary>
        /// ----------------------------------------
        SCDBAccessCommon.SODBCConnectInfo                m_sConnectInfo;

        /// ----------------------------------------
        /// <summary>
        ///     接続 </summary>
        /// ----------------------------------------
        SCDBAccessCommon.SDataBaseInfo                   m_sDataBaseInfo;

        /// ----------------------------------------
        /// <summary>
        ///     スキーマ保存リスト（表示順用） </summary>
        /// ----------------------------------------
        private   List<String>          m_ShemaNameList      = new List<string>();

        /// ----------------------------------------
        /// <summary>
        ///     スキーマテーブル保存 </summary>
        /// ----------------------------------------
        private   Dictionary<string, Dictionary<string, CTableMngr> > m_DicSchemaList = new Dictionary<string, Dictionary<string, CTableMngr> >();

        /// ----------------------------------------
        /// <summary>
        ///     スキーマを読んできたかのフラグ </summary>
        /// ----------------------------------------
        private   Dictionary<String, bool> m_ReadSchemaFlag = new Dictionary<String, bool>();

        /// ----------------------------------------
        /// <summary>
        ///     該当するスキーマは存在するか　true のとき存在 </summary>
        /// ----------------------------------------
        private   bool                  m_fIsExistSchemaName = true;

        /// ----------------------------------------
        /// <summary>
        ///     接続成功したか </summary>
        /// ----------------------------------------
        private   bool                  m_fIsConnectSuccess;

        /// ----------------------------------------
        /// <summary>
        ///     　VCDBMS　DBMSごとの特殊要素を吸収する仮想DBMSクラス </summary>
        /// ----------------------------------------
        private   VCDBMS                m_IcDBMS;

        /// ----------------------------------------
        /// <summary>
        ///     データベース情報ファイルへの接続インスタンス </summary>
        /// ----------------------------------------
        private   CDataSourceInformationFile    m_cDsiFileOpen;
        #endregion メンバ変数の定義

        #region プロパティ
        /// ----------------------------------------
        /// <summary>
        ///     該当するスキーマは存在するか　true のとき存在の取得・設定 </summary>
        /// ----------------------------------------
        public   bool          IsExistSchemaName
        {
            // Starts true and is only set false inside this class, by a full table read (null or
            // empty schema) that finds no non-empty schema name in any table, view or synonym.
            get     { return    m_fIsExistSchemaName; }
            // While false, ReadTableNameOfDB and ReadColumnNameOfDB query with a null schema and
            // store results under NONE_SCHEMA_NAME, so setting this from outside changes where
            // later reads land.
            set     { m_fIsExistSchemaName = value;   }
        }

        /// ----------------------------------------
        /// <summary>
        ///     スキーマテーブルを返す </summary>
        /// ----------------------------------------
        public   Dictionary<String, Dictionary<String, CTableMngr>> SchemaList
        {
            // Hands out the live dictionary rather than a copy, so callers that add or remove
            // entries change this manager's cache directly.
            get { return m_DicSchemaList; }
        }

        /// ----------------------------------------
        /// <summary>
        ///     VCDBMSを返す </summary>
        /// ----------------------------------------
        public   VCDBMS        DBMS                 { get { return m_IcDBMS;  } }

        /// ----------------------------------------
        /// <summary>
        ///     DBMS情報をくれるやでー </summary>
        /// ----------------------------------------
        public   string        DataBaseInfomationString { get { return m_sDataBaseInfo.DataBaseInfomationString; } }

        /// ----------------------------------------
        /// <summary>
        ///     DB接続が成功したかを返す </summary>
        /// ----------------------------------------
        public   bool          IsConnectSuccess     { get { return m_fIsConnectSuccess; } }
        #endregion プロパティ

        #region コンストラクタ・デストラクタなど
        /// -----------------------------------------------------------
        /// <summary>
        ///     コンストラクタ </summary>
        /// -----------------------------------------------------------
        public CSchemaMngr(SCDBAccessCommon.SODBCConnectInfo sConnectInfo)
        {
            // Kept as given; every later CAdonetODBC in this class is built from this value, and
            // GetConnectInfo returns it.
            m_sConnectInfo = sConnectInfo;
            // The information file path comes from the data source name; ReadTableNameOfDB and
            // ReadColumnNameOfDB compute the same path again from GetConnectInfo when they consult
            // the file.
            m_cDsiFileOpen = new CDataSourceInformationFile(SCDBAccessCommon.GetDataSourceInformationFilePath(sConnectInfo.DataSourceName));
        }

        /// -------------------------------------------
        /// <summary>
        ///     Cloneメソッド </summary>
        /// -------------------------------------------
        public   void Clone(CSchemaMngr cSchemaMngr)
        {
            // Copies state from another manager; m_fIsConnectSuccess and m_cDsiFileOpen are not
            // copied, so this instance keeps its own connect flag and information-file reader.
            m_sConnectInfo     = cSchemaMngr.m_sConnectInfo;
            m_sDataBaseInfo    = cSchemaMngr.m_sDataBaseInfo;
            // Gives this manager its own name list, so adding or reordering schema names here does
            // not touch the source.
            m_ShemaNameList    = new List<string>         (cSchemaMngr.m_ShemaNameList);
            // The outer dictionary is new, but the inner table dictionaries and their CTableMngr
            // objects are the same objects as in the source, so editing a table's names or columns
            // affects both managers.
            m_DicSchemaList    = new Dictionary<String, Dictionary<string, CTableMngr> >(cSchemaMngr.m_DicSchemaList);
            // The read flags are plain bools, so this copy is fully separate from the source.
            m_ReadSchemaFlag   = new Dictionary<String, bool> (cSchemaMngr.m_ReadSchemaFlag);
            m_fIsExistSchemaName = cSchemaMngr.m_fIsExistSchemaName;
            // The VCDBMS helper is shared by reference with the source manager.
            m_IcDBMS           = cSchemaMngr.m_IcDBMS;
        }

        /// -------------------------------------------
        /// <summary>
        ///     PartCloneメソッド （部分的クローン） </summary>
        /// <remarks>
        ///     キーが存在するときは上書きする
        /// </remarks>
        /// -------------------------------------------
        public void PartClone(CSchemaMngr cSchemaMngr)
        {
            // Connection and database info are taken from the source without condition, even when
            // this manager already holds values.
            m_sConnectInfo     = cSchemaMngr.m_sConnectInfo;
            m_sDataBaseInfo    = cSchemaMngr.m_sDataBaseInfo;

            // スキーマ保存リスト（表示順用）
            foreach (String schema_name in cSchemaMngr.m_ShemaNameList)
            {
                // New names are appended after existing ones in the source's order, with no
                // re-sort, so the combined list is sorted only where one Connection call produced
                // it.
                if (!this.m_ShemaNameList.Contains(schema_name)) { this.m_ShemaNameList.Add(schema_name); }
            }

            // スキーマテーブル保存
            foreach (String schema in cSchemaMngr.m_DicSchemaList.Keys)
            {
                // A schema unknown here takes the source's table dictionary object itself, as in
                // Clone.
                if (!this.m_DicSchemaList.ContainsKey(schema))
                {
                    this.m_DicSchemaList.Add(schema, cSchemaMngr.m_DicSchemaList[schema]);
                }
                else
                {
                    // For a schema present in both, the whole table dictionary is replaced, so
                    // tables that only this manager had under that schema are dropped.
                    this.m_DicSchemaList[schema] = cSchemaMngr.m_DicSchemaList[schema];
                }
            }

            // スキーマを読んできたかのフラグ
            foreach (String table in cSchemaMngr.m_ReadSchemaFlag.Keys)
            {
                // Read flags are merged per key; the source's value wins on a shared key.
                if (!this.m_ReadSchemaFlag.ContainsKey(table))
                { 
                    this.m_ReadSchemaFlag.Add(table, cSchemaMngr.m_ReadSchemaFlag[table]); 
                }
                else 
                {
                    this.m_ReadSchemaFlag[table] = cSchemaMngr.m_ReadSchemaFlag[table];
                }
            }
        }
        #endregion

        #region 公開メソッド
        /// --------------------------------------------------
        /// <summary>
        ///     データベースに接続し、スキーマ一覧を収集する </summary>
        /// --------------------------------------------------
        public   bool Connection(bool bfSkipCollect = false)
        {
            // A new connection object is made for each call, and only it is used for this
            // collection; later reads open their own.
            CAdonetODBC     cAdo = new CAdonetODBC(m_sConnectInfo);
            List<String>    list = new List<String>();

            // 接続
            try
            {
                // Reset before opening so that a failing open leaves IsConnectSuccess false for
                // the caller.
                m_fIsConnectSuccess = false;
                cAdo.OpenConnection();
                m_fIsConnectSuccess = true;
            }
            catch
            {
                // Rethrows the open failure to the caller; nothing further is attempted and the
                // flag stays false.
                throw;
            }

            // DB情報
            try
            {
                // Database info must be read first, since its ProductType selects the schema query
                // below and is stored for the rest of the class.
                cAdo.GetDataBaseInfo            (out m_sDataBaseInfo);

                // With bfSkipCollect true, no schemas are listed, but the DB info is still
                // refreshed and the VCDBMS helper is still rebuilt below; m_ShemaNameList keeps
                // whatever it held.
                if (!bfSkipCollect)
                {
                    switch (SCDBAccessCommon.GetDBType(m_sDataBaseInfo.ProductType))
                    {
                        // For SQL Server the names come from the distinct TABLE_SCHEMA values of
                        // INFORMATION_SCHEMA.COLUMNS, so only schemas that have at least one
                        // column object appear.
                        case SCDBAccessCommon.EDBType.SQL_SERVER
                            :
                            cAdo.SQLPublication (GET_SCHAMA_SQL_SERVER);
                            // Fills list from the result of the query just issued.
                            cAdo.GetColumnDBData(list, 0, Int32.MaxValue);
                            break;

                        // For Oracle every user returned by ALL_USERS is treated as a schema,
                        // whether or not it owns tables.
                        case SCDBAccessCommon.EDBType.ORACLE
                            :
                            cAdo.SQLPublication (GET_SCHAMA_ORACLE);
                            // Same collection as the SQL Server case, over the Oracle user list.
                            cAdo.GetColumnDBData(list, 0, Int32.MaxValue);
                            break;

                        // Any other DBMS has no schema query here; schema names are taken from a
                        // full table read instead.
                        default
                            :
                            this.ReadTableNameOfDB(null, cAdo);
                            // All cached schema keys are listed, including ones from earlier reads
                            // and NONE_SCHEMA_NAME when the tables had empty schema names.
                            foreach (String schema in m_DicSchemaList.Keys)
                            {
                                list.Add(schema);
                            }
                            break;
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs whether the info read or schema query succeeded or threw, so the connection
                // opened above is closed on both paths.
                cAdo.CloseConnection();
            }

            // スキーマ名毎にテーブル情報を含むデータ構造作成
            list.Sort();
            // Names are trimmed only after sorting, so the order follows the untrimmed strings.
            foreach (var schema_name in list)
            {
                var schema = schema_name.Trim();
                // Names already held from an earlier call are skipped; new ones are appended after
                // them.
                if (!m_ShemaNameList.Contains(schema))
                {
                    m_ShemaNameList.Add(schema);
                }
            }

            // VCDBMSクラス作成
            m_IcDBMS = CDBMSMngr.GetInstance(m_sDataBaseInfo);

            // Every path that does not throw returns true; failures reach the caller as exceptions
            // instead of false.
            return (true);
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     Databaseの情報をまとめる </summary>
        /// <param name="SchemaNameList">
        ///     検索したすべてのスキーマとテーブル名</param>
        /// ----------------------------------------------------
        private   void CreateDataSurceName(List<SCDBAccessCommon.STableName>SchemaNameList, CTableMngr.ETableType eTableType)
        {
            // Merges one batch of table, view or synonym names into m_DicSchemaList, tagging each
            // with eTableType; the initial dictionary is replaced by the TryGetValue result below.
            Dictionary<String, CTableMngr>  dicTable = new Dictionary<String, CTableMngr>();

            // Entries are handled in list order, which decides nothing here except which type a
            // repeated name ends with.
            for (int ii = 0; ii < SchemaNameList.Count; ii++)
            {
                SCDBAccessCommon.STableName sTableName = SchemaNameList[ii];

                // Entries missing either name are skipped silently.
                if (sTableName.SchemaName != null && sTableName.TableName != null)
                {
                    // STableName is a struct, so this rename changes only the local copy; the
                    // caller's list keeps the empty schema name, which ReadTableNameOfDB inspects
                    // afterwards.
                    if (sTableName.SchemaName.Length == 0)
                    {
                        sTableName.SchemaName = NONE_SCHEMA_NAME;
                    }

                    // スキーマがなかったら作る
                    if (!m_DicSchemaList.TryGetValue(sTableName.SchemaName, out dicTable))
                    {
                        // スキーマがないのでそれの作成ー
                        dicTable = new Dictionary<String, CTableMngr>();
                        // A new schema starts with this one table; the schema is not added to
                        // m_ShemaNameList here.
                        CTableMngr cTableMngr = new CTableMngr();
                        dicTable.Add(sTableName.TableName, cTableMngr);
                        // Registers the new schema's table dictionary under its (possibly mapped)
                        // name.
                        m_DicSchemaList.Add (sTableName.SchemaName, dicTable);
                    }
                    else
                    {
                        // An already cached table keeps its CTableMngr, so columns and aliases
                        // read earlier survive a re-read.
                        if (!dicTable.ContainsKey(sTableName.TableName))
                        {
                            CTableMngr cTableMngr = new CTableMngr();
                            // Adds the table to the existing schema's dictionary.
                            this.m_DicSchemaList[sTableName.SchemaName].Add(sTableName.TableName, cTableMngr);
                        }
                    }
                    // The type is overwritten on each call; ReadTableNameOfDB passes tables, then
                    // views, then synonyms, so a name returned in more than one batch ends with
                    // the last type.
                    m_DicSchemaList[sTableName.SchemaName][sTableName.TableName].TableType        = eTableType;
                    // The stored TableName always matches the dictionary key, which other methods
                    // rely on when they use TableName as an output key.
                    m_DicSchemaList[sTableName.SchemaName][sTableName.TableName].TableName        = sTableName.TableName;
                    // The user name is reset to the DB name here, so a renamed table shows its DB
                    // name until the information file is read again after the batch.
                    m_DicSchemaList[sTableName.SchemaName][sTableName.TableName].UserTableName = sTableName.TableName;
                }
            }
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     テーブル名一覧を返す </summary>
        /// <param name="SchemaNameList">
        ///     テーブル名一覧を返す</param>
        /// <remarks>
        /// </remarks>
        /// ----------------------------------------------------
        public   void GetSchemaNameList(List<String> SchemaNameList)
        {
            // Appends to the caller's list without clearing it, in m_ShemaNameList order.
            foreach (var schema_name in m_ShemaNameList)
            {
                SchemaNameList.Add(schema_name);
            }
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     スキーマ　リストを数える </summary>
        /// <remarks>
        /// </remarks>
        /// ----------------------------------------------------
        public   List<string> GetSchemaList()
        {
            // Returns the internal list itself, so caller edits change this manager's schema names
            // and the count IsExistTable compares.
            return this.m_ShemaNameList;
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     テーブル一覧を返す </summary>
        /// <param name="SchemaName">
        ///     スキーマ名  指定しない場合はnull</param>
        /// <param name="TableNameList">
        ///     テーブル名一覧を返す</param>
        /// ----------------------------------------------------
        public   bool GetTableNameList(String SchemaName, Dictionary<String, String> TableNameList)
        {
            // Fills TableNameList with DB name to user name pairs for every cached object of the
            // schema, whatever its type.
            bool                            fFound = false;
            Dictionary<String, CTableMngr>  dicTable = new Dictionary<string, CTableMngr>();

            // どうも、スキーマ名を持たないスキーマを存在していてもSchemaNameがないとdictionary.Add()が出来ないといけないらしいので・・・

            if (string.IsNullOrEmpty(SchemaName))
            {
                // A schemaless database stores its tables under NONE_SCHEMA_NAME, so a null or
                // empty argument must be mapped before lookup.
                SchemaName = NONE_SCHEMA_NAME;
            }
                        
            // Cleared before the lookup, so an unknown schema leaves the caller with an empty
            // dictionary and false.
            TableNameList.Clear();

            // Only the cache is consulted; nothing is read from the database.
            if (m_DicSchemaList.TryGetValue(SchemaName, out dicTable))
            {
                foreach (String tableName in dicTable.Keys)
                {
                    // Keys are DB table names, which are unique within a schema because each
                    // CTableMngr's TableName equals its dictionary key.
                    TableNameList.Add(dicTable[tableName].TableName, dicTable[tableName].UserTableName);
                }
                // True means the schema is cached, even if it holds no tables.
                fFound = true;
            }

            return (fFound);
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     テーブル名を返す </summary>
        /// <param name="SchemaName">
        ///     スキーマ名</param>
        /// <param name="UserTableName">
        ///     ユーザ定義のテーブル名</param>
        /// <param name="DBTableName">
        ///     DBで定義されているテーブル名</param>
        /// <returns>
        ///     テーブルが見つけられたかどうかです</returns>
        /// ----------------------------------------------------
        public   bool GetDBTableName(String SchemaName, String UserTableName, out String DBTableName)
        {
            // Resolves a user-defined table name, or one of a table's alias names, to the DB table
            // name within one schema.
            bool                            fFound = false;
            Dictionary<String, CTableMngr>  dicTable = new Dictionary<string, CTableMngr>();

            // Defaults to the input, so a name with no match passes through unchanged and callers
            // can use the result either way.
            DBTableName = UserTableName;

            // Same NONE_SCHEMA_NAME mapping as the other lookups.
            if (String.IsNullOrEmpty(SchemaName)) SchemaName = NONE_SCHEMA_NAME;

            if (this.m_DicSchemaList.TryGetValue(SchemaName, out dicTable))
            {
                // Tables are scanned in dictionary order; a match on the user name or on an alias
                // gives that table's DB name.
                foreach (CTableMngr sCTableMngr in dicTable.Values)
                {
                    // 別名ではないテーブル名
                    if (sCTableMngr.UserTableName == UserTableName)
                    {
                        // A direct match on the user name ends the whole scan.
                        DBTableName = sCTableMngr.TableName;
                        fFound = true;
                        // Leaves the table loop at once on a direct user-name match.
                        break;
                    }

                    // ここから別名テーブル
                    {
                        Dictionary<Int32, String> sAliasTableList;

                        // The alias list maps alias numbers to alias names; only the names are
                        // compared.
                        sCTableMngr.   GetAliasNameList(out sAliasTableList);
                        // Compares each alias name with UserTableName.
                        foreach (string sTableName in sAliasTableList.Values)
                        {
                            if (sTableName == UserTableName)
                            {
                                // An alias match returns the DB name of the table that owns the
                                // alias.
                                DBTableName = sCTableMngr.TableName;
                                fFound = true;
                                break;
                            }
                        }
                    }
                }
            }
            // False leaves DBTableName equal to UserTableName.
            return (fFound);
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     テーブルのみの一覧を返す </summary>
        /// <param name="SchemaName">
        ///     スキーマ名</param>
        /// <param name="TableNameList">
        ///     テーブル名一覧を返す</param>
        /// <returns>
        ///     スキーマが見つかったかどうかです</returns>
        /// <remarks>
        /// </remarks>
        /// ----------------------------------------------------
        public   bool GetTableNameListOfTableType(String SchemaName, Dictionary<String, String> TableNameList)
        {
            // Same as GetTableNameList but keeps only entries whose TableType is TABLE.
            bool                            fFound = false;
            Dictionary<String, CTableMngr>  dicTable = new Dictionary<string, CTableMngr>();

            // The caller's dictionary is cleared even when the schema is unknown.
            TableNameList.Clear();
            if (String.IsNullOrEmpty(SchemaName)) SchemaName = NONE_SCHEMA_NAME;

            // Only the cache is consulted.
            if (m_DicSchemaList.TryGetValue(SchemaName, out dicTable))
            {
                foreach (String tableName in dicTable.Keys)
                {
                    // Views and synonyms of the schema are left out here.
                    if (dicTable[tableName].TableType == CTableMngr.ETableType.TABLE)
                    {
                        // Adds the DB name as key and the user name as value.
                        TableNameList.Add(dicTable[tableName].TableName, dicTable[tableName].UserTableName);
                    }
                }
                // True means the schema exists; the result can still be empty when the schema has
                // only views or synonyms.
                fFound = true;
            }

            // Returns whether the schema was cached.
            return (fFound);
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     ビューのみの一覧を返す </summary>
        /// <param name="SchemaName">
        ///     スキーマ名</param>
        /// <param name="TableNameList">
        ///     テーブル名一覧を返す</param>
        /// <returns>
        ///     スキーマが見つかったかどうかです</returns>
        /// <remarks>
        /// </remarks>
        /// ----------------------------------------------------
        public   bool GetTableNameListOfViewType(String SchemaName, Dictionary<String, String> TableNameList)
        {
            // Lists only the schema's VIEW entries, as DB name to user name pairs.
            bool                            fFound = false;
            Dictionary<String, CTableMngr>  dicTable = new Dictionary<string, CTableMngr>();

            // Cleared first, so an unknown schema gives an empty result with false.
            TableNameList.Clear();
            if (String.IsNullOrEmpty(SchemaName)) SchemaName = NONE_SCHEMA_NAME;

            // Looks the schema up in the cache.
            if (m_DicSchemaList.TryGetValue(SchemaName, out dicTable))
            {
                foreach (String tableName in dicTable.Keys)
                {
                    // Entries typed TABLE or SYNONYM are skipped.
                    if (CTableMngr.ETableType.VIEW == dicTable[tableName].TableType)
                    {
                        // Adds the DB name as key and the user name as value.
                        TableNameList.Add(dicTable[tableName].TableName, dicTable[tableName].UserTableName);
                    }
                }
                // Set once the schema is found, regardless of how many views matched.
                fFound = true;
            }

            // Returns whether the schema was cached.
            return (fFound);
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     シノニムのみの一覧を返す </summary>
        /// <param name="SchemaName">
        ///     スキーマ名</param>
        /// <param name="TableNameList">
        ///     テーブル名一覧を返す</param>
        /// <returns>
        ///     スキーマが見つかったかどうかです</returns>
        /// <remarks>
        /// </remarks>
        /// ----------------------------------------------------
        public bool GetTableNameListOfSynonymType(String SchemaName, Dictionary<String, String> TableNameList)
        {
            // Lists only the schema's SYNONYM entries, as DB name to user name pairs.
            bool                            fFound = false;
            Dictionary<String, CTableMngr>  dicTable = new Dictionary<string, CTableMngr>();

            // Cleared first, so an unknown schema gives an empty result with false.
            TableNameList.Clear();
            if (String.IsNullOrEmpty(SchemaName)) SchemaName = NONE_SCHEMA_NAME;

            // Looks the schema up in the cache.
            if (m_DicSchemaList.TryGetValue(SchemaName, out dicTable))
            {
                foreach (String tableName in dicTable.Keys)
                {
                    // Entries typed TABLE or VIEW are skipped.
                    if (CTableMngr.ETableType.SYNONYM == dicTable[tableName].TableType)
                    {
                        // Adds the DB name as key and the user name as value.
                        TableNameList.Add(dicTable[tableName].TableName, dicTable[tableName].UserTableName);
                    }
                }
                // Set once the schema is found, regardless of how many synonyms matched.
                fFound = true;
            }

            // Returns whether the schema was cached.
            return (fFound);
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     テーブル情報を設定する </summary>
        /// <param name="SchemaName">
        ///     指定スキーマ名</param>
        /// <param name="TableName">
        ///     テーブル名指定名</param>
        /// <param name="UserTableName">
        ///     指定するテーブル名</param>
        /// <remarks>
        /// </remarks>
        /// ----------------------------------------------------
        public   bool SetTableInfo(String SchemaName, String TableName, String UserTableName)
        {
            // Passes new names to the cached table keyed by its DB name; nothing is created when
            // schema or table is missing.
            bool                            fSuccess = false;
            Dictionary<String, CTableMngr>  dicTable = new Dictionary<String, CTableMngr>();
            CTableMngr                      cTableMngr;

            // Same NONE_SCHEMA_NAME mapping as the lookups.
            if (String.IsNullOrEmpty(SchemaName)) SchemaName = NONE_SCHEMA_NAME;

            if (this.m_DicSchemaList.TryGetValue(SchemaName, out dicTable) &&
                dicTable.TryGetValue(TableName, out cTableMngr))
            {
                // How the names are stored is left to CTableMngr.SetTableInfo.
                cTableMngr.SetTableInfo(TableName, UserTableName);
                fSuccess = true;
            }

            // False when the schema or table is not cached.
            return (fSuccess);
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     typecssqlで無視されていたDBのテーブルを取得し、上書き保存する場合はこのメソッドで値を持たせる </summary>
        /// <param name="SchemaName">
        ///     スキーマ 名</param>
        /// <param name="TableName">
        ///     テーブル名</param>
        /// <param name="UserTableName">
        ///     ユーザーテーブル名</param>
        /// ----------------------------------------------------
        public void SetUserTableNameOfSave(String SchemaName, String TableName, String UserTableName)
        {
            // Unlike the lookups, the schema is not mapped from null or empty, so the caller must
            // pass the stored key; a null key makes the Dictionary calls throw.
            if (!m_DicSchemaList.ContainsKey(SchemaName))
            {
                Dictionary<String, CTableMngr> dicTable = new Dictionary<string, CTableMngr>();
                // The new schema is not added to m_ShemaNameList, so the counts compared by
                // IsExistTable can differ afterwards.
                this.m_DicSchemaList.Add(SchemaName, dicTable);
            }

            // An already cached table is left as it is, so its UserTableName is not replaced by
            // this call.
            if (!m_DicSchemaList[SchemaName].ContainsKey(TableName))
            {
                CTableMngr cNoUsedTableMngr = new CTableMngr();
                cNoUsedTableMngr.TableName     = TableName;
                // For a new entry both names are set, so lookups by user name find it straight
                // away.
                cNoUsedTableMngr.UserTableName = UserTableName;
                // The DB table name is the key, matching the convention used by
                // CreateDataSurceName.
                this.m_DicSchemaList[SchemaName].Add(TableName, cNoUsedTableMngr);
            }
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     テーブル情報を取得する </summary>
        /// <param name="SchemaName">
        ///     取得するスキーマ名</param>
        /// <param name="TableName">
        ///     テーブル名の取得名</param>
        /// <param name="UserTableName">
        ///     取得するテーブル名</param>
        /// ----------------------------------------------------
        public   bool GetTableInfo(String SchemaName, String TableName, out String UserTableName, out String TableType)
        {
            // Reads the user name and type string of a cached table by DB schema and table name.
            bool                            fSuccess = false;
            Dictionary<String, CTableMngr>  dicTable = new Dictionary<String, CTableMngr>();
            CTableMngr                      cTableMngr;

            // Both outputs are null on failure.
            UserTableName = null;
            TableType     = null;

            // Same NONE_SCHEMA_NAME mapping as the other lookups.
            if (String.IsNullOrEmpty(SchemaName)) SchemaName = NONE_SCHEMA_NAME;

            if (this.m_DicSchemaList.TryGetValue(SchemaName, out dicTable) && 
                dicTable.TryGetValue(TableName, out cTableMngr))
            {
                // The string forms are produced by CTableMngr.GetTableInfo.
                cTableMngr.GetTableInfo(out UserTableName, out TableType);
                fSuccess = true;
            }

            // False when the schema or table is not cached.
            return (fSuccess);
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     重複したテーブルがあるか調べる </summary>
        /// <param name="SchemaName">
        ///     スキーマ名</param>
        /// <param name="TableName">
        ///     テーブル名</param>
        /// <param name="UserTableName">
        ///     重複したテーブル名をチェックするテーブル名</param>
        /// <remarks>
        ///     ユーザのテーブル名が重複しているかどうかを調べるために使う。
        ///     ほかテーブルは除く。
        /// </remarks>
        /// ----------------------------------------------------
        public   bool IsExistSameNameTable(String SchemaName, String TableName, String UserTableName)
        {
            // Checks whether another table in the schema already uses UserTableName; the table
            // whose DB name is TableName is excluded so that renaming it to its own current name
            // is not a clash.
            bool                            fIsExist = false;
            Dictionary<String, CTableMngr>  dicTable = new Dictionary<String, CTableMngr>();

            // Same NONE_SCHEMA_NAME mapping as the lookups.
            if (String.IsNullOrEmpty(SchemaName)) SchemaName = NONE_SCHEMA_NAME;

            if (m_DicSchemaList.TryGetValue(SchemaName, out dicTable))
            {
                // Example: tables A with user name X and B with user name Y; (schema, "B", "X")
                // finds A and returns true, while (schema, "A", "X") finds nothing. The comparison
                // is case-sensitive.
                if (0 < dicTable.Where(p => (p.Value.TableName != TableName && p.Value.UserTableName == UserTableName)).Count())
                {
                    // At least one other table uses the same user name.
                    fIsExist = true;
                }
            }

            // An unknown schema gives false.
            return (fIsExist);
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     読まれたスキーマかどうか知りたいスキーマ </summary>
        /// <param name="SchemaName">
        ///     テーブル名を読んでこれたかどうかを調べる</param>
        /// ----------------------------------------------------
        public   bool IsReadTableName(String SchemaName)
        {
            // Only named schemas and NONE_SCHEMA_NAME are ever flagged, since a full read with
            // schema names present flags nothing; a null argument makes ContainsKey throw.
            return (this.m_ReadSchemaFlag.ContainsKey(SchemaName));
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     データベースに存在するテーブルか知りたいです </summary>
        /// <param name="SchemaName">
        ///     スキーマ名</param>
        /// <param name="TableName">
        ///     テーブル名</param>
        /// <remarks>
        ///     typecssqlに現れていない項目が要求されることがあり、それの存在確認
        /// </remarks>
        /// ----------------------------------------------------
        public   bool IsExitTableName(String SchemaName, String TableName)
        {
            // No NONE_SCHEMA_NAME mapping here, so schemaless tables must be asked for under that
            // key explicitly.
            bool fIsExit = false;
            // Checks the cache only; nothing is read from the database.
            if (m_DicSchemaList.ContainsKey(SchemaName) && m_DicSchemaList[SchemaName].ContainsKey(TableName) ) fIsExit = true;
            // Returns whether the schema and table pair is cached.
            return fIsExit;
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     テーブルがあーるーかー </summary>
        /// ----------------------------------------------------
        public   bool IsExistTable()
        {
            // True only when at least one schema is cached and the number of cached schemas equals
            // the number of listed schema names; the names themselves are not compared.
            if (0 < m_DicSchemaList.Count && m_DicSchemaList.Count == m_ShemaNameList.Count)
            {
                // Both counts agree and are non-zero.
                return (true);
            }
            else
            {
                // Either nothing is cached or the counts differ, as when only some listed schemas
                // have been read.
                return (false);
            }
        }
        

        /// ----------------------------------------------------
        /// <summary>
        ///     テーブル名と構造の入ったスキーマをくれ </summary>
        /// <param name="SchemaName">
        ///     スキーマ取得のためのスキーマ名
        ///     null や string.empty を指定すると、全スキーマのテーブル/ビュー/シノニムを取得する必要がある（SQL_SERVER向け）</param>
        /// <remarks>
        /// </remarks>
        /// ----------------------------------------------------
        public   void ReadTableNameOfDB(String SchemaName)
        {
            // Opens a connection only when the schema still needs reading, so repeated calls for a
            // read schema cost nothing.
            CAdonetODBC cCAdonetODBC;

            // 読んでいなｒならば・・・
            if (SchemaName == null || !m_ReadSchemaFlag.ContainsKey(SchemaName))
            {
                cCAdonetODBC = new CAdonetODBC(m_sConnectInfo);
                // A new connection per read; opening failures propagate to the caller.
                cCAdonetODBC.OpenConnection();

                // The overload below does the actual read on this open connection.
                this.ReadTableNameOfDB(SchemaName, cCAdonetODBC);

                // Closed after the read; the overload does not close it itself.
                cCAdonetODBC.CloseConnection();
            }
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     テーブル名と構造の入ったスキーマをくれ </summary>
        /// <param name="SchemaName">
        ///     スキーマ取得のためのスキーマ名
        ///     null や string.empty を指定すると、全スキーマのテーブル/ビュー/シノニムを取得する必要がある（SQL_SERVER向け）</param>
        /// <param name="cODBCAccess">
        ///     OdbcConnectstringを設定したインスタンス</param>
        /// ----------------------------------------------------
        public   void ReadTableNameOfDB(String SchemaName, CAdonetODBC cODBCAccess)
        {
            // 読んでいなｒならば・・・
            if (SchemaName != null && m_ReadSchemaFlag.ContainsKey(SchemaName)) return;

            // Schema名が過去に存在しなかった場合
            /* SChema名が無い場合は、SQL文のFROM句に Table名 をそのまま入れる for PostgroeSQL */
            String TargetSchemaName = SchemaName;
            // When the database has no schema names, every query is issued with a null schema.
            if (!this.m_fIsExistSchemaName) TargetSchemaName = null;

            {

                // 抜けていきたいテーブルたち
                List<SCDBAccessCommon.STableName> TableNames      = new List<SCDBAccessCommon.STableName>();                     // テーブル
                // Views are collected separately so they can be tagged VIEW.
                List<SCDBAccessCommon.STableName> ViewNames       = new List<SCDBAccessCommon.STableName>();                     // ビュー
                // Synonyms are collected separately so they can be tagged SYNONYM.
                List<SCDBAccessCommon.STableName> SynonymNames    = new List<SCDBAccessCommon.STableName>();                     // シノニム

                // テーブルたち
                cODBCAccess.GetTableNames  (TargetSchemaName, TableNames);
                // Tables are merged first; views and synonyms of the same name later overwrite the
                // type.
                this.          CreateDataSurceName(TableNames,   CTableMngr.ETableType.TABLE);

                // ビューたち
                cODBCAccess.GetViewNames   (TargetSchemaName, ViewNames);
                // Merges the views, tagged VIEW.
                this.          CreateDataSurceName(ViewNames,    CTableMngr.ETableType.VIEW);

                // シノニムたち
                cODBCAccess.GetSynonymNames(TargetSchemaName, SynonymNames);
                // Merges the synonyms last, so a name returned in all three batches ends as
                // SYNONYM.
                this.          CreateDataSurceName(SynonymNames, CTableMngr.ETableType.SYNONYM);


                // スキーマ名が指定されていない場合、取得結果にスキーマ名が一つもなければスキーマ名なしとする
                if (string.IsNullOrEmpty(SchemaName))
                {
                    // Set when any returned object has a non-empty schema name; it is only
                    // evaluated for a full read.
                    bool bflagData = false;

                    // スキーマ名の中に空でない文字が存在するか調べる
                    foreach (var tableName in TableNames)
                    {
                        // The raw lists still hold the empty names, since CreateDataSurceName
                        // changed only its local copies.
                        if (0 < tableName.SchemaName.Length)
                        {
                            // One named schema is enough to keep schema names in use.
                            bflagData = true;
                            break;
                        }
                    }
                    // The same test over the views.
                    foreach (var tableName in ViewNames)
                    {
                        if (0 < tableName.SchemaName.Length)
                        {
                            bflagData = true;
                            break;
                        }
                    }
                    // The same test over the synonyms.
                    foreach (var tableName in SynonymNames)
                    {
                        if (0 < tableName.SchemaName.Length)
                        {
                            bflagData = true;
                            break;
                        }
                    }
                    // Example: a full read returning three tables all with "" as schema leaves the
                    // flag false, and all three land under NONE_SCHEMA_NAME. The flag is never set
                    // back to true here.
                    if (!bflagData)
                    {
                        // From now on reads ignore the requested schema and use NONE_SCHEMA_NAME.
                        this.m_fIsExistSchemaName = false;
                    }
                }

                // 今後、スキーマ名がないというスキーマがあるので持たせる
                // 処理順の都合上、ここで行う
                if (!this.m_fIsExistSchemaName)
                {
                    // The schemaless key is flagged once; the check keeps Add from throwing on
                    // later reads.
                    if (!this.m_ReadSchemaFlag.ContainsKey(NONE_SCHEMA_NAME))
                    {
                        this.m_ReadSchemaFlag.Add(NONE_SCHEMA_NAME, true);
                    }
                }
                else if (!String.IsNullOrEmpty(SchemaName))
                {
                    // Add cannot see a duplicate here, because a flagged named schema makes the
                    // method return at its start; a null or empty schema flags nothing, so full
                    // reads run again on each call.
                    this.m_ReadSchemaFlag.Add(SchemaName, true);
                }

                // やっと読み込み完了です
                // データベースファイル具窺う？
                if (0 < TableNames.Count + ViewNames.Count + SynonymNames.Count)
                {
                    // The information file is consulted only when the read returned at least one
                    // object.
                    string DataSourceInformationFilePath = SCDBAccessCommon.GetDataSourceInformationFilePath(this.GetConnectInfo().DataSourceName);

                    // A null schema means a full read, so the whole information file is applied.
                    if (SchemaName == null)
                    {
                        // Reapplies user-defined names for every schema after CreateDataSurceName
                        // reset them.
                        m_cDsiFileOpen.ReadDataSourceInformationFile     (DataSourceInformationFilePath, this);
                    }
                    else
                    {
                        // Only this schema's part of the file is applied; an empty string schema
                        // also takes this path.
                        m_cDsiFileOpen.ReadTableDataSourceInformationFile(DataSourceInformationFilePath, SchemaName, this);
                    }
                }
            }
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     DBのテーブル名一覧を作るよー </summary>
        /// <param name="TableNamesList">
        ///     作り出したいテーブル名集</param>
        /// ----------------------------------------------------
        public   void GetSchemaTableNameList(List<SCDBAccessCommon.STableName> TableNamesList)
        {
            // Appends one entry per cached table, visiting schemas in m_ShemaNameList order.
            SCDBAccessCommon.STableName stable_Name;

            foreach (string schemaName in m_ShemaNameList)
            {
                // Listed schemas whose tables were not read yet are skipped, and cached schemas
                // missing from the name list are never visited.
                if (m_DicSchemaList.ContainsKey(schemaName))
                {
                    foreach (String tableName in m_DicSchemaList[schemaName].Keys)
                    {
                        // Fields are assigned one by one on the same struct value, so each Add
                        // stores a separate copy.
                        stable_Name.SchemaName      = schemaName;
                        stable_Name.TableName       = tableName;
                        // Alias is always empty in this listing.
                        stable_Name.TableAliasName  = System.String.Empty;
                        // Appended to the caller's list without clearing it.
                        TableNamesList.Add(stable_Name);
                    }
                }
            }
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     テーブル名が重複しているか教えて </summary>
        /// <param name="SchemaName">
        ///     スキーマ名</param>
        /// <param name="DataSourceTable">
        ///     テーブル名が重複しているテーブル名</param>
        /// ----------------------------------------------------
        public   bool IsExistSameNameTable(String SchemaName, out List<SCDBAccessCommon.SDataSourceTable> DataSourceTable)
        {
            // Finds tables in one schema whose user names collide, ignoring case, and returns
            // every table involved.
            SCDBAccessCommon.SDataSourceTable            sSDataSourceTable;
            bool                        fFoundFirst = false;        

            // The output list is always created, even for an unknown schema.
            DataSourceTable = new List<SCDBAccessCommon.SDataSourceTable>();

            // 重複チェック用スカラー
            List<SCDBAccessCommon.SDataSourceTable>  seachTablecheck = new List<SCDBAccessCommon.SDataSourceTable>();

            // No NONE_SCHEMA_NAME mapping; a null SchemaName makes ContainsKey throw.
            if (this.m_DicSchemaList.ContainsKey(SchemaName))
            {
                // Each table of the schema is compared with the first holder of each user name
                // seen so far.
                foreach (String TableName in m_DicSchemaList[SchemaName].Keys)
                {
                    sSDataSourceTable = new SCDBAccessCommon.SDataSourceTable();
                    sSDataSourceTable.SchemaName        = SchemaName;
                    sSDataSourceTable.TableName         = TableName;
                    sSDataSourceTable.UserTableName   = m_DicSchemaList[SchemaName][TableName].UserTableName;
                    // Column name is left null since this check is per table.
                    sSDataSourceTable.ColumnName        = null;

                    // 重複チェック
                    int ii = 0;
                    // Walks the names seen so far; ii ends at the list count when none matches.
                    for (; ii < seachTablecheck.Count; ii++)
                    {
                        // Example: T1 "a", T2 "A", T3 "a". T1 is kept as first holder; T2 matches
                        // T1, so T2 and T1 are output; T3 matches T1, so T3 is output and T1 is
                        // not added twice. The result is T2, T1, T3 and true.
                        if (String.Compare(seachTablecheck[ii].UserTableName, sSDataSourceTable.UserTableName, true) == 0)
                        {
                            // 同名アイテム発見＝仕上げ
                            if (!DataSourceTable.Contains(sSDataSourceTable))
                            {
                                // The current table is reported as a duplicate.
                                DataSourceTable.Add(sSDataSourceTable);
                            }

                            if (!DataSourceTable.Contains(seachTablecheck[ii]))
                            {
                                // The earlier holder is reported too, once.
                                DataSourceTable.Add(seachTablecheck[ii]);
                            }

                            // 判定の通過
                            fFoundFirst = true;
                            break;
                        }
                    }
                    // 最後まで同名が現れなかったら管理用テーブルに追加する。
                    if (seachTablecheck.Count == 0 || ii == seachTablecheck.Count) 
                    {
                        // Only names with no earlier match are stored, so the check list holds one
                        // holder per user name.
                        seachTablecheck.Add(sSDataSourceTable);
                    }
                }
            }

            // True when any collision was found.
            return (fFoundFirst);
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     カラム名リストを設定する </summary>
        /// <param name="SchemaName">
        ///     スキーマ名</param>
        /// <param name="TableName">
        ///     テーブル名</param>
        /// <param name="ColumnNameList">
        ///     カラム名一覧</param>
        /// ----------------------------------------------------
        public   bool SetColumnNameList(String SchemaName, String TableName, Dictionary<String, String> ColumnNameList)
        {
            // No NONE_SCHEMA_NAME mapping; ReadColumnNameOfDB maps the schema itself before
            // calling.
            bool                    fFound = false;
            
            Dictionary<String, CTableMngr>  dicTable = new Dictionary<string, CTableMngr>();
            // Replaced by TryGetValue below; the new instance is only an initial value.
            CTableMngr                      cTableMngr = new CTableMngr();

            // The table must already be cached by ReadTableNameOfDB or a Set...OfSave method.
            if (this.m_DicSchemaList.TryGetValue(SchemaName, out dicTable) && dicTable.TryGetValue(TableName, out cTableMngr))
            {
                // The list content is handed to CTableMngr; how it is stored is decided there.
                cTableMngr.SetColumnNameList(ColumnNameList);
                fFound = true;
            }

            // False when the schema or table is not cached.
            return (fFound);
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     カラム名のみを取得する </summary>
        /// <param name="SchemaName">
        ///     スキーマ名</param>
        /// <param name="TableName">
        ///     テーブル名</param>
        /// <param name="ColumnNameList">
        ///     カラム名一覧を取得する変数</param>
        /// <remarks>
        ///     取得した値はクラス外で変更しないこと。
        /// </remarks>
        /// ----------------------------------------------------
        public   bool GetColumnNameList(String SchemaName, String TableName, out Dictionary<String, String> ColumnNameList)
        {
            // Gives the table's column dictionary, keyed by DB column name with user column names
            // as values.
            bool                            fFound   = false;

            Dictionary<String, CTableMngr>  dicTable = new Dictionary<string, CTableMngr>();
            CTableMngr                      cTableMngr;

            // Stays null when the schema or table is not cached.
            ColumnNameList = null;
            
            // Same NONE_SCHEMA_NAME mapping as the lookups.
            if (String.IsNullOrEmpty(SchemaName)) SchemaName = NONE_SCHEMA_NAME;

            if (this.m_DicSchemaList.TryGetValue(SchemaName, out dicTable) && dicTable.TryGetValue(TableName, out cTableMngr))
            {
                // Fills ColumnNameList from the cached table.
                cTableMngr.GetColumnNameList(out ColumnNameList);

                // An empty column list gives false even though ColumnNameList is set, so callers
                // must not treat false as null.
                if (0 < ColumnNameList.Count)
                {
                    fFound = true;
                }
            }

            // Returns whether any column is known.
            return (fFound);
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     重複カラムがあるか調べる </summary>
        /// <param name="SchemaName">
        ///     スキーマ名</param>
        /// <param name="TableName">
        ///     テーブル名</param>
        /// <param name="ColumnName">
        ///     カラム名</param>
        /// <param name="UserColumnName">
        ///     重複したカラム名</param>
        /// <remarks>
        ///     ユーザのカラム名が重複しているか調べるとき調べて
        ///     要求したカラム名は除外
        /// </remarks>
        /// ----------------------------------------------------
        public   bool IsExistSameNameColumn(String SchemaName, String TableName, String ColumnName, String UserColumnName)
        {
            // Checks whether another column of the table already uses UserColumnName, leaving out
            // the column whose DB name is ColumnName.
            bool                            fIsExist   = false;
            
            Dictionary<String, CTableMngr>  dicTable   = new Dictionary<string, CTableMngr>();
            CTableMngr                      cTableMngr = new CTableMngr();

            // Same NONE_SCHEMA_NAME mapping as the lookups.
            if (String.IsNullOrEmpty(SchemaName)) SchemaName = NONE_SCHEMA_NAME;

            // Both schema and table must be cached.
            if (m_DicSchemaList.TryGetValue(SchemaName, out dicTable) && dicTable.TryGetValue(TableName, out cTableMngr))
            {
                Dictionary<String, String> dicColumn;

                // Keys are DB column names, values are user column names.
                cTableMngr.GetColumnNameList(out dicColumn);

                // Example: columns C1 user "Name" and C2 user "Code"; ("C2", "Name") finds C1 and
                // gives true, while ("C1", "Name") gives false. The match is case-sensitive.
                if (0 < dicColumn.Where(p => (p.Key != ColumnName && p.Value == UserColumnName)).Count())
                {
                    // Another column already holds this user name.
                    fIsExist = true;
                }
            }

            // False for an unknown schema or table.
            return (fIsExist);
        }


        /// ----------------------------------------------------
        /// <summary>
        ///     DBのカラム属性を設定する </summary>
        /// <param name="SchemaName">
        ///     スキーマ名
        ///     SQL-Server以外の接続ではパスを指定する</param>
        /// <param name="TableName">
        ///     テーブル名</param>
        /// <param name="ColumnAttrList">
        ///     カラム属性一覧</param>
        /// ----------------------------------------------------
        public   bool SetColumnAttrList(String SchemaName, String TableName, Dictionary<String, String> ColumnAttrList)
        {
            // Stores DB column attributes for a cached table; like SetColumnNameList, the schema
            // is not mapped.
            bool                            fFound   = false;

            Dictionary<String, CTableMngr>  dicTable = new Dictionary<string, CTableMngr>();
            // Replaced by TryGetValue below; the new instance is only an initial value.
            CTableMngr                      cTableMngr = new CTableMngr();

            // The schema and table must already be cached.
            if (this.m_DicSchemaList.TryGetValue(SchemaName, out dicTable) && dicTable.TryGetValue(TableName, out cTableMngr))
            {
                // Storage is left to CTableMngr.
                cTableMngr.SetColumnAttrList(ColumnAttrList);
                fFound = true;
            }
            
            // False when the schema or table is not cached.
            return (fFound);
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     DBのカラム属性を取得する </summary>
        /// <param name="SchemaName">
        ///     スキーマ名
        ///     SQL-Server以外の接続ではパスを指定する</param>
        /// <param name="TableName">
        ///     テーブル名</param>
        /// <param name="ColumnAttrList">
        ///     カラム属性一覧を取得する</param>
        /// <remarks>
        ///     取得した値はクラス外で変更しないこと。
        /// </remarks>
        /// ----------------------------------------------------
        public   bool GetColumnAttrList(String SchemaName, String TableName, out Dictionary<String, String> ColumnAttrList)
        {
            // Gives the table's attribute dictionary, keyed by DB column name with attribute
            // strings as values.
            bool                            fFound = false;

            Dictionary<String, CTableMngr>  dicTable = new Dictionary<string, CTableMngr>();
            CTableMngr                      cTableMngr;

            // Stays null when the schema or table is not cached.
            ColumnAttrList = null;

            // Same NONE_SCHEMA_NAME mapping as the lookups.
            if (String.IsNullOrEmpty(SchemaName)) SchemaName = NONE_SCHEMA_NAME;

            if (this.m_DicSchemaList.TryGetValue(SchemaName, out dicTable) && dicTable.TryGetValue(TableName, out cTableMngr))
            {
                // Fills ColumnAttrList from the cached table.
                cTableMngr.GetColumnAttrList(out ColumnAttrList);

                // An empty attribute list gives false while ColumnAttrList is still set.
                if (0 < ColumnAttrList.Count)
                {
                    fFound = true;
                }
            }

            // Returns whether any attribute is known.
            return (fFound);
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     指定されたカラム名のカラム属性名を返す </summary>
        /// <param name="SchemaName">
        ///     スキーマ名
        ///     SQL-Server以外の接続ではパスを指定する</param>
        /// <param name="TableName">
        ///     テーブル名</param>
        /// <param name="ColumnName">
        ///     カラム名</param>
        /// <param name="ColumnAttrName">
        ///     カラム属性名</param>
        /// <remarks>
        ///     ColumnAttrListから一致するカラム名のエントリを戻す
        ///     一致するカラム名がない場合はfalseを返す</remarks>
        /// ----------------------------------------------------
        public   bool GetColumnAttrName(String SchemaName, String TableName, String ColumnName, ref String ColumnAttrName)
        {
            // Looks up one column's attribute name through the cached table.
            bool                            fFound = false;

            Dictionary<String, CTableMngr>  dicTable = new Dictionary<string, CTableMngr>();
            CTableMngr                      cTableMngr;

            // Same NONE_SCHEMA_NAME mapping as the lookups.
            if (String.IsNullOrEmpty(SchemaName)) SchemaName = NONE_SCHEMA_NAME;

            // Evaluated left to right: when schema or table is missing, the caller's
            // ColumnAttrName is left unchanged; once the table is found, the out call overwrites
            // it even if the column is not found.
            if (this.m_DicSchemaList.TryGetValue(SchemaName, out dicTable) && 
                dicTable.TryGetValue(TableName, out cTableMngr) && 
                cTableMngr.GetColumnAttrName(ColumnName, out ColumnAttrName))
            {
                // Schema, table and column were all found.
                fFound = true;
            }

            // Returns whether the attribute was found.
            return (fFound);
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     取り出さなくていいカラムの名前
        /// </summary>
        /// <param name="SchemaName">
        ///     スキーマ名
        ///     SQL-Server以外の接続ではパスを指定する</param>
        /// <param name="TableName">
        ///     テーブル名
        /// </param>
        /// <param name="NonUsedColumnNameList">
        ///     取り出していないカラムリスト
        /// </param>
        /// ----------------------------------------------------
        public   bool GetNonUsedColumnNameList(String SchemaName, String TableName, out List<String> NonUsedColumnNameList)
        {
            // Collects the user names of columns whose attribute type the current DBMS helper
            // rejects.
            bool                        bfRet   = false;
            // Replaced by GetColumnAttrList below.
            Dictionary<String, String>  dlist   = new Dictionary<string, string>();

            // The list is always created, so callers get an empty list on failure.
            NonUsedColumnNameList = new List<string>();

            // Needs attributes already read for the table; otherwise false is returned with an
            // empty list.
            if (GetColumnAttrList(SchemaName, TableName, out dlist))
            {
                String                  AttrType, ColName;

                foreach (String col in dlist.Keys)   
                {
                    // The attribute string is what VCDBMS judges.
                    AttrType = dlist[col];
                    // m_IcDBMS is set by Connection, so this method needs a prior Connection call;
                    // GetColumnName turns the DB column key into its user name.
                    if(!m_IcDBMS.CanUseColumnType(AttrType) && GetColumnName(SchemaName, TableName, col, out ColName))
                    {
                        // Only columns with a known user name are listed.
                        NonUsedColumnNameList.Add(ColName);
                    }
                }
                
                // True whenever attributes were found, even if no column was rejected.
                bfRet   = true;

            }
            // Returns whether attributes were available.
            return (bfRet);
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     テーブル名・カラム名の変換を行う
        /// </summary>
        /// <param name="SchemaName">
        ///     スキーマ名</param>
        /// <param name="UserTableName">
        ///     ユーザ定義のテーブル名</param>
        /// <param name="UserColumnName">
        ///     ユーザ定義のカラム名</param>
        /// <param name="DBTableName">
        ///     DBで定義されているテーブル名</param>
        /// <param name="DBColumnName">
        ///     DBで定義されているカラム名</param>
        /// <remarks>
        /// </remarks>
        /// ----------------------------------------------------
        public   bool GetDBColumnName(String SchemaName, String UserTableName, String UserColumnName, out String DBTableName, out String DBColumnName)
        {
            // Translates a user table name, or an alias, plus a user column name into DB names; no
            // NONE_SCHEMA_NAME mapping is done, and a null SchemaName makes TryGetValue throw.
            bool                            fFound = false;

            Dictionary<String, CTableMngr>  dicTable = new Dictionary<string, CTableMngr>();
            CTableMngr                      cTableMngr;

            // Both outputs start as the inputs, so unmatched names pass through.
            DBTableName  = UserTableName;
            // Unchanged when the column is not found.
            DBColumnName = UserColumnName;


            // The schema must be cached under the exact key given.
            if (m_DicSchemaList.TryGetValue(SchemaName, out dicTable))
            {
                // Tables are scanned in dictionary order until one matches by user name or alias.
                foreach (CTableMngr work in dicTable.Values)
                {
                    bool fFoundTableName = false;

                    // A direct match on the table's user name.
                    if (work.UserTableName == UserTableName)    // 別名ではないテーブル名
                    {
                        fFoundTableName = true;
                    }
                    else
                    {
                        Dictionary<Int32, String> sAliasTableList = null;

                        // Alias names of the table are checked next.
                        work.   GetAliasNameList(out sAliasTableList);
                        // A table with no aliases cannot match here.
                        if (sAliasTableList.Count > 0)
                        {
                            foreach (String sTableName in sAliasTableList.Values)
                            {
                                // Any alias equal to the user table name selects this table.
                                if (sTableName == UserTableName)    // 別名テーブル名
                                {
                                    fFoundTableName = true;
                                    break;
                                }
                            }
                        }
                    }

                    // DBTableName is updated once the table is found, even if the column search
                    // below fails.
                    if (fFoundTableName)
                    {
                        cTableMngr   = work;
                        // Output gets the DB table name of the matched table.
                        DBTableName  = cTableMngr.TableName;

                        Dictionary<String, String> workcolumn;
                        // Column keys are DB names, values are user names.
                        cTableMngr.GetColumnNameList(out workcolumn);
                        foreach (string column in workcolumn.Keys)
                        {
                            // With a null UserColumnName, as CreateSQLSentence passes for
                            // table-format selection, no column normally matches, so only the
                            // table name is translated.
                            if (UserColumnName == workcolumn[column])
                            {
                                // Output gets the DB column name.
                                DBColumnName = column;
                                // True only when the column is found.
                                fFound = true;

                                break;
                            }
                        }

                        // The first matching table ends the scan, whether or not its column was
                        // found.
                        break;
                    }
                }
            }
            // False can come with a translated DBTableName.
            return (fFound);
        }

        #region ■別名テーブル

        /// ----------------------------------------------------
        /// <summary>
        ///     テーブル名・カラム名の変換を行う、ただしここには別名テーブルの変換情報も含まれる
        /// </summary>
        /// <param name="SchemaName">
        ///     スキーマ名</param>
        /// <param name="UserTableName">
        ///     ユーザ定義のテーブル名</param>
        /// <param name="UserColumnName">
        ///     ユーザ定義のカラム名</param>
        /// <param name="DBTableName">
        ///     DBで定義されているテーブル名</param>
        /// <param name="DBColumnName">
        ///     DBで定義されているカラム名</param>
        /// <remarks>
        /// </remarks>
        /// <since>
        ///     2014/03/05  別名テーブルも含めて返す。
        /// </since>
        /// ----------------------------------------------------
        public bool GetDBColumnName(String SchemaName, String UserTableName, String UserColumnName, out String DBTableName, out String DBColumnName, out String ColumnAliasName)
        {
            // Same translation as the five-argument overload, but a match through an alias also
            // builds a column alias from the alias and column names and checks its length.
            bool                            fFound = false;

            Dictionary<String, CTableMngr>  dicTable = new Dictionary<string, CTableMngr>();
            CTableMngr                      cTableMngr;

            // Defaults as in the other overload.
            DBTableName   = UserTableName;
            DBColumnName  = UserColumnName;
            // Stays null when the table was matched by its user name rather than an alias.
            ColumnAliasName = null;
            

            // The schema must be cached under the exact key given.
            if (m_DicSchemaList.TryGetValue(SchemaName, out dicTable))
            {
                // Tables are scanned in dictionary order until one matches.
                foreach (CTableMngr work in dicTable.Values)
                {
                    bool fFoundTableName = false;

                    // A direct match on the user name builds no column alias.
                    if (work.UserTableName == UserTableName)    // 別名ではないテーブル名
                    {
                        fFoundTableName = true;
                    }
                    else
                    {
                        Dictionary<Int32, String> sAliasTableList = null;

                        // Alias names of the table are checked next.
                        work.   GetAliasNameList(out sAliasTableList);
                        // A table with no aliases cannot match here.
                        if (sAliasTableList.Count > 0)
                        {
                            foreach (String sTableName in sAliasTableList.Values)
                            {
                                // An alias equal to the requested table name selects this table.
                                if (sTableName == UserTableName)    // 別名テーブル名
                                {
                                    fFoundTableName = true;
                                    // Example: alias "T2" and column "NAME" give "T2_NAME", which
                                    // is 7 bytes.
                                    ColumnAliasName = UserTableName + "_" + UserColumnName;
                                    // The DBMS limit is set by the switch below.
                                    Int32 AliasLength = 0;

                                    // The limit is chosen by DBMS type; types with no case of
                                    // their own use 128.
                                    switch (SCDBAccessCommon.GetDBType(m_sDataBaseInfo.ProductType))
                                    {
                                        case SCDBAccessCommon.EDBType.ORACLE
                                            :
                                            AliasLength = 30;
                                            break;

                                        case SCDBAccessCommon.EDBType.ACCESS
                                            :
                                            AliasLength = 64;
                                            break;

                                        case SCDBAccessCommon.EDBType.POSTGRES
                                            :
                                            AliasLength = 63;
                                            break;

                                        case SCDBAccessCommon.EDBType.MYSQL
                                            :
                                            AliasLength = 255;
                                            break;

                                        case SCDBAccessCommon.EDBType.DB2
                                            :
                                            AliasLength = 128;
                                            break;

                                        default          :
                                            // Every other type also uses 128.
                                            AliasLength = 128;
                                            break;
                                    }

                                    // Length is counted in Shift_JIS bytes, where a full-width
                                    // character counts 2; reaching the limit exactly also warns,
                                    // so with Oracle a 30-byte alias warns.
                                    if (System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(ColumnAliasName) >= AliasLength)
                                    {
                                        // The dialog blocks until dismissed; the alias is still
                                        // returned and the lookup goes on.
                                        MessageBox.Show(string.Format(WORNING_COLUMN_ALIAS_NEME_LONG, AliasLength)
                                            , WORNING_COLUMN_ALIAS_NEME_LONG_CAPTION
                                            , MessageBoxButtons.OK
                                            , MessageBoxIcon.Exclamation);
                                    }

                                    // Stops scanning aliases once one matches.
                                    break;
                                }
                            }
                        }
                    }

                    // Continues as in the five-argument overload once a table is found.
                    if (fFoundTableName)
                    {
                        cTableMngr   = work;
                        // Output gets the DB table name of the matched table.
                        DBTableName  = cTableMngr.TableName;

                        Dictionary<String, String> workcolumn;
                        // Column keys are DB names, values are user names.
                        cTableMngr.GetColumnNameList(out workcolumn);
                        foreach (string column in workcolumn.Keys)
                        {
                            // A column whose user name equals UserColumnName gives its DB name.
                            if (UserColumnName == workcolumn[column])
                            {
                                // Output gets the DB column name.
                                DBColumnName = column;
                                // True only when the column is found.
                                fFound = true;

                                break;
                            }
                        }

                        // The first matching table ends the scan.
                        break;
                    }
                }
            }
            // False can come with a translated DBTableName and a built ColumnAliasName.
            return (fFound);
        }


        #endregion

        /// ----------------------------------------------------
        /// <summary>
        ///     カラム名・テーブル名を変換を行う元の長い名前をくれ
        /// </summary>
        /// <param name="SchemaName">
        ///     スキーマ名</param>
        /// <param name="TableName">
        ///     テーブル名（ユーザが定義した列名）</param>
        /// <param name="ColumnString">
        ///     カラム名／以下の区切り</param>
        /// <param name="UserTableName">
        ///     ユーザ定義のテーブル名</param>
        /// <param name="UserColumnString">
        ///     ユーザ定義のカラム名／以下の区切り</param>
        /// ----------------------------------------------------
        public   bool GetColumnName(String SchemaName, String TableName, String ColumnString, out String UserTableName, out String UserColumnString)
        {
            // Goes from DB names to user names: the table is found by its DB name key, and the
            // column string is translated by the CTableMngr.
            bool                            fFound   = false;

            Dictionary<String, CTableMngr>  dicTable = new Dictionary<string, CTableMngr>();
            CTableMngr                      cTableMngr;

            // Both outputs are null unless the table is found.
            UserTableName    = null;
            UserColumnString = null;

            // Same NONE_SCHEMA_NAME mapping as the lookups.
            if (String.IsNullOrEmpty(SchemaName)) SchemaName = NONE_SCHEMA_NAME;

            // Both schema and table must be cached.
            if (m_DicSchemaList.TryGetValue(SchemaName, out dicTable) && dicTable.TryGetValue(TableName, out cTableMngr))
            {
                // Set once the table is found, even when the column string is not.
                UserTableName    = cTableMngr.UserTableName;

                // The result depends only on the column lookup.
                if (cTableMngr.GetColumnName(ColumnString, out UserColumnString))
                {
                    fFound = true;
                }
            }

            // Returns whether the column string was translated.
            return (fFound);
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     カラムの元長い名前と以下に区切り名を出力する </summary>
        /// <param name="SchemaName">
        ///     スキーマ名</param>
        /// <param name="TableName">
        ///     テーブル名</param>
        /// <param name="ColumnString">
        ///     カラム名の区切り</param>
        /// <param name="UserColumnString">
        ///     ユーザ定義のカラム名の区切り</param>
        /// ----------------------------------------------------
        public   bool GetColumnName(String SchemaName, String TableName, String ColumnString, out String UserColumnString)
        {
            // Column-only form of the previous overload; the table's user name is not returned.
            bool                            fFound   = false;

            Dictionary<String, CTableMngr>  dicTable = new Dictionary<string, CTableMngr>();
            CTableMngr                      cTableMngr;
            
            // Stays null unless the column is found.
            UserColumnString = null;

            // Same NONE_SCHEMA_NAME mapping as the lookups.
            if (String.IsNullOrEmpty(SchemaName)) SchemaName = NONE_SCHEMA_NAME;

            // Short-circuits, so UserColumnString stays null unless the schema and table are
            // found.
            if (m_DicSchemaList.TryGetValue(SchemaName, out dicTable) && dicTable.TryGetValue(TableName, out cTableMngr) && cTableMngr.GetColumnName(ColumnString, out UserColumnString))
            {
                fFound = true;
            }

            // Returns whether the column string was translated.
            return (fFound);
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     カラム名の長い名前を指定されている名前に設定する </summary>
        /// <param name="SchemaName">
        ///     スキーマ名</param>
        /// <param name="TableName">
        ///     テーブル名</param>
        /// <param name="ColumnString">
        ///     カラム名の区切り文字列</param>
        /// <param name="UserColumnString">
        ///     ユーザ定義のカラム名の区切り文字列
        ///     </param>
        /// ----------------------------------------------------
        public   bool SetColumnName(String SchemaName, String TableName, String ColumnString, String UserColumnString)
        {
            // Sets a column's user string on a cached table; the schema is not mapped from null or
            // empty.
            bool                            fFound   = false;

            Dictionary<String, CTableMngr>  dicTable = new Dictionary<string, CTableMngr>();
            CTableMngr                      cTableMngr;

            // The schema and table must already be cached.
            if (m_DicSchemaList.TryGetValue(SchemaName, out dicTable) && dicTable.TryGetValue(TableName, out cTableMngr))
            {
                // The result comes from CTableMngr.SetColumnName.
                if (cTableMngr.SetColumnName(ColumnString, UserColumnString))
                {
                    fFound = true;
                }
            }

            // False when the schema, table or column was not found.
            return (fFound);
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     typecssqlで無視されていたDBのカラムを取得し、上書き保存する場合はこのメソッドで値を持たせる </summary>
        /// <param name="SchemaName">
        ///     スキーマ名</param>
        /// <param name="TableName">
        ///     テーブル名</param>
        /// <param name="ColumnString">
        ///     カラム名の区切り</param>
        /// <param name="UserColumnString">
        ///     ユーザ定義のカラム名の区切り</param>
        /// ----------------------------------------------------
        public   void SetColumnNameOfSave(String SchemaName, String TableName, String ColumnString, String UserColumnString)
        {
            // Like SetUserTableNameOfSave, missing schema and table entries are created, and the
            // schema is used exactly as given.
            if (!m_DicSchemaList.ContainsKey(SchemaName))
            {
                Dictionary<String, CTableMngr> dicTable = new Dictionary<string, CTableMngr>();
                // The new schema is not added to m_ShemaNameList.
                this.m_DicSchemaList.Add(SchemaName, dicTable);
            }

            // A cached table keeps its names.
            if (!m_DicSchemaList[SchemaName].ContainsKey(TableName))
            {
                CTableMngr cNoUsedTableMngr = new CTableMngr();
                // A new table gets its DB name as user name too.
                cNoUsedTableMngr.TableName = cNoUsedTableMngr.UserTableName = TableName;
                // The DB table name is the key.
                this.m_DicSchemaList[SchemaName].Add(TableName, cNoUsedTableMngr);
            }

            // Always runs, so the column string is stored whether the table was new or cached.
            this.m_DicSchemaList[SchemaName][TableName].SetColumnNameOfSave(ColumnString, UserColumnString);
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     テーブル名のカラム名を調べる </summary>
        /// <param name="SchemaName">
        ///     スキーマ名</param>
        /// <param name="TableName">
        ///     テーブル名</param>
        /// <remarks>
        /// </remarks>
        /// ----------------------------------------------------
        public   bool ReadColumnNameOfDB(String SchemaName, String TableName)
        {
            // Opens its own connection, so the read can be called without one already open.
            CAdonetODBC     cCAdonetODBC = new CAdonetODBC(m_sConnectInfo);
            bool            fSuccess;

            // Opening failures propagate to the caller.
            cCAdonetODBC.OpenConnection();

            // The overload below does the read and the cache update.
            fSuccess = this.ReadColumnNameOfDB(SchemaName, TableName, cCAdonetODBC);

            // Closed after the read.
            cCAdonetODBC.CloseConnection();

            // Returns the overload's result.
            return fSuccess;
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     テーブル名のカラム名を読んでくる </summary>
        /// <param name="SchemaName">
        ///     スキーマ名</param>
        /// <param name="TableName">
        ///     テーブル名</param>
        /// <param name="cODBCAccess">
        ///     Connectionstringを設定したインスタンス</param>
        /// <remarks>
        /// </remarks>
        /// ----------------------------------------------------
        public   bool ReadColumnNameOfDB(String SchemaName, String TableName, CAdonetODBC cODBCAccess)
        {
            // Reads column names and attributes for one table and stores them in the cached
            // CTableMngr.
            bool                                fFound = false;
            Dictionary<String, String>          dicColumnList = new Dictionary<String, String>();
            Dictionary<String, String>          dicColumnAttrList = new Dictionary<String, String>();

            // スキーマ名がないデータベースではスキーマ名を指定しない
            if (!this.m_fIsExistSchemaName)
                SchemaName = null;

            // Oracleはxt_tableが使えないようです・・・
            if (SCDBAccessCommon.GetDBType(m_sDataBaseInfo.ProductType) == SCDBAccessCommon.EDBType.ORACLE)
            {
                // Oracle is read through its own ODBC method.
                fFound = cODBCAccess.GetColumnNamesOfOracle(SchemaName, TableName, dicColumnList, dicColumnAttrList);
            }
            else
            {
                // Every other DBMS uses the common column reader.
                fFound = cODBCAccess.GetColumnNames(SchemaName, TableName, dicColumnList, dicColumnAttrList);
            }
                
            // スキーマ名がないデータベースでは「名前なし」スキーマに格納する
            if (fFound)
            {
                // Results were queried with a null schema, so they are stored under
                // NONE_SCHEMA_NAME, as the tables were.
                if (!this.m_fIsExistSchemaName)
                {
                    SchemaName = NONE_SCHEMA_NAME;
                }

                // Both lists must be stored; short-circuiting skips the attributes when the names
                // fail, and a table not yet cached drops both.
                if (SetColumnNameList(SchemaName, TableName, dicColumnList) && SetColumnAttrList(SchemaName, TableName, dicColumnAttrList))
                {
                    // Marks the table read, which IsExistColumnName reports.
                    this.m_DicSchemaList[SchemaName][TableName].IsRead = true;
                    fFound = true;
                }
            }

            // データベースファイル具窺う？
            if (SchemaName != null)
            {
                string DataSourceInformationFilePath = SCDBAccessCommon.GetDataSourceInformationFilePath(this.GetConnectInfo().DataSourceName);

                m_cDsiFileOpen.ReadColumnDataSourceInformationFile(DataSourceInformationFilePath, SchemaName, TableName, this);
            }

            // True only when the read succeeded and both lists were stored.
            return fFound;

        }

        /// ----------------------------------------------------
        /// <summary>
        ///     テーブルのカラムを読んだことがあるかばんばん </summary>
        /// <param name="SchemaName">
        ///     スキーマ名</param>
        /// <param name="TableName">
        ///     テーブル名</param>
        /// ----------------------------------------------------
        public   bool IsExistColumnName(String SchemaName, String TableName)
        {
            // True only once ReadColumnNameOfDB has stored the table's columns; the schema is not
            // mapped from null or empty.
            bool                            fFound = false;
            Dictionary<String, CTableMngr>  dicTable = new Dictionary<string, CTableMngr>();
            CTableMngr                      cTableMngr;

            // Each condition must hold: schema cached, table cached and its IsRead flag set.
            if (m_DicSchemaList.TryGetValue(SchemaName, out dicTable) && dicTable.TryGetValue(TableName, out cTableMngr) && cTableMngr.IsRead)
            {
                // The columns were read for this table.
                fFound = true;
            }

            // Returns whether the columns were read.
            return (fFound);
        }
    
        /// ----------------------------------------------------
        /// <summary>
        ///     カラム名が重複しているか教えて </summary>
        /// <param name="SchemaName">
        ///     スキーマ名</param>
        /// <param name="DataSourceTable">
        ///     テーブル名が重複しているテーブル名</param>
        /// ----------------------------------------------------
        public   bool IsExistSameNameColumn(String SchemaName, out List<SCDBAccessCommon.SDataSourceTable> DataSourceTable)
        {
            // Asks every table of the schema for columns with colliding user names and gathers all
            // reports in one list.
            bool    fFoundFirst = false;        

            // Always created, so callers get an empty list for an unknown schema.
            DataSourceTable = new List<SCDBAccessCommon.SDataSourceTable>();
            List<SCDBAccessCommon.SDataSourceTable> seachTablecheck = new List<SCDBAccessCommon.SDataSourceTable>();

            // No NONE_SCHEMA_NAME mapping; null throws.
            if (this.m_DicSchemaList.ContainsKey(SchemaName))
            {
                // All tables are checked; a hit does not stop the loop.
                foreach (string TableName in m_DicSchemaList[SchemaName].Keys)
                {
                    // The list is passed by ref so each table can add its own entries.
                    if (m_DicSchemaList[SchemaName][TableName].IsExistSameNameColumn(SchemaName, ref DataSourceTable))
                    {
                        // At least one table reported a collision.
                        fFoundFirst = true;
                    }
                }
            }

            // True when any table reported a collision.
            return (fFoundFirst);
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     テーブルの別名テーブル名を設定 </summary>
        /// <param name="SchemaName">
        ///     スキーマ名</param>
        /// <param name="UserTableName">
        ///     テーブル名</param>
        /// <param name="AliasNo">
        ///     エイリアス番号</param>
        /// <param name="AliasName">
        ///     設定するテーブル名</param>
        /// <remarks>
        /// </remarks>
        /// ----------------------------------------------------
        public   void SetAliasNameList(String SchemaName, String UserTableName, Int32 AliasNo, String AliasName)
        {
            // Stores an alias name under AliasNo on the first table whose user name matches; the
            // schema must be given as stored.
            Dictionary<String, CTableMngr>      Table;

            // An unknown schema is ignored silently.
            if (m_DicSchemaList.TryGetValue(SchemaName, out Table))
            {
                // Tables are scanned in dictionary order.
                foreach (CTableMngr cTableMngr in Table.Values)
                {
                    if (cTableMngr.UserTableName == UserTableName)
                    {
                        // How AliasNo is used is left to CTableMngr.
                        cTableMngr.SetAliasName(AliasNo, AliasName);

                        // Only the first table with that user name is changed.
                        return;
                    }
                }
            }
        }

        #region ■クエリ生成

        /// ----------------------------------------------------
        /// <summary>
        ///     SQL文を作成するぜ </summary>
        /// <param name="cSQLInformationMngr">
        ///     SQL書くのに必要な情報</param>
        /// ----------------------------------------------------
        public   void CreateSQLSentence(CSQLInformationMngr cSQLInformationMngr)
        {
            // Full query: the same build as the count variant plus ORDER BY.
            this.CreateSQLSentence(cSQLInformationMngr, false);
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     SQL文を作成するぜ(件数取得用) </summary>
        /// <param name="cSQLInformationMngr">
        ///     SQL書くのに必要な情報</param>
        /// ----------------------------------------------------
        public void CreateCountSQLSentence(CSQLInformationMngr cSQLInformationMngr)
        {
            // カウント用に変更
            this.CreateSQLSentence(cSQLInformationMngr, true);
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     SQL文を作成するぜ </summary>
        /// <param name="cSQLInformationMngr">
        ///     SQL書くのに必要な情報</param>
        /// <param name="fConfirmCount">SQL発効時にカウントを取得する場合はtrue</param>
        /// ----------------------------------------------------
        private  void CreateSQLSentence(CSQLInformationMngr cSQLInformationMngr, bool fConfirmCount)
        {
            // These locals receive the DB table name and the DB column name, in that order, from
            // GetDBColumnName.
            String              SchemaName, TableName;

            // SQLモードの場合はSQLは何もしない
            if (SCDBAccessCommon.EModeType.SQL_MODE == cSQLInformationMngr.ModeType) return;

            // この製品の利用データベース
            cSQLInformationMngr.ProductType = m_sDataBaseInfo.ProductType;

            // outer joinの条件はもたせる？
            bool  ExistOuterJoin = cSQLInformationMngr.JoinConditionList.Count != 0;

            // SQLを作りだす
            cSQLInformationMngr.ItemName.Clear();
            // 列形式
            if(cSQLInformationMngr.SelectedColumnList.Count>0){
                // Column format: each selected column becomes one SELECT entry and one item name.
                foreach (SCDBAccessCommon.SColumnSelectInfo sinfo in cSQLInformationMngr.SelectedColumnList)
                {
                    // SchemaName now holds the DB table name and TableName the DB column name.
                    this.GetDBColumnName(sinfo.SchemaName, sinfo.TableName, sinfo.ColumnName, out SchemaName, out TableName);

                    // The qualifier is the table alias when given, otherwise the user table name.
                    string tableaname = string.IsNullOrEmpty(sinfo.TableAliasName) ? sinfo.TableName : sinfo.TableAliasName;
                    if (SCDBAccessCommon.GetDBType(m_sDataBaseInfo.ProductType) == SCDBAccessCommon.EDBType.TEXT)
                    {
                        // For TEXT sources only the part before the first dot is kept, so
                        // "sales.csv" becomes "sales".
                        tableaname = tableaname.Split('.')[0];
                    }
                    // The qualifier is passed as null when it equals the DB table name, and the DB
                    // column name goes in the column slot.
                    cSQLInformationMngr.SetSelectPhrase(sinfo.SchemaName, SchemaName, SchemaName == tableaname ? null : tableaname, sinfo.ColumnName,
                                                        TableName, sinfo.SynonymnName, sinfo.eSumMethod);

                    //SQLのselect文にはXMLのsynonym名を記載する
                    if (!string.IsNullOrEmpty(sinfo.SynonymnName))
                    {
                        // A synonym name given for the column is used as the item name.
                        cSQLInformationMngr.ItemName.Add(sinfo.SynonymnName);
                    }
                    else
                    {
                        // Without a synonym, the user column name is used when it differs from the
                        // DB name or when an aggregate is set; otherwise the DB name, which is
                        // then the same string.
                        if (TableName != sinfo.ColumnName || sinfo.eSumMethod != SCDBAccessCommon.ETotalMethod.NONE)
                        {
                            // Adds the user column name as the item name.
                            cSQLInformationMngr.ItemName.Add(sinfo.ColumnName);
                        }
                        else
                        {
                            // Adds the DB column name as the item name.
                            cSQLInformationMngr.ItemName.Add(TableName);
                        }
                    }
                }
            }else if(cSQLInformationMngr.SelectedTableList.Count>0){
                // テーブル形式
                this.GetDBColumnName(cSQLInformationMngr.SelectedTableList[0].SchemaName, cSQLInformationMngr.SelectedTableList[0].TableName, null, out SchemaName, out TableName);
                // Table format: only the first selected table is used; with a null column only the
                // table name is translated.
                cSQLInformationMngr.SetSelectPhrase(cSQLInformationMngr.SelectedTableList[0].SchemaName, SchemaName, null, null, null, null, SCDBAccessCommon.ETotalMethod.NONE);
            }

            // Tables of the join conditions in first-met order, used for the FROM clause.
            List<SCDBAccessCommon.STableName>    TableNamesList = new List<SCDBAccessCommon.STableName>();
            // Each valid join adds its first and second table if not already listed.
            foreach (SCDBAccessCommon.SJoinCondition join in cSQLInformationMngr.JoinConditionList)
            {
                // A working copy whose fields receive DB names while join keeps the user names.
                SCDBAccessCommon.SJoinCondition    wrkjoin         = join;   // 初期化しておかないと「初期化されていない」と構文
                // Conditions marked ERROR are left out.
                if (join.eJoinType != SCDBAccessCommon.EJoinType.ERROR)
                {
                    // Translates the first side of the join into DB table and column names.
                    this.GetDBColumnName(join.FirstSchemaName,  join.FirstTableName,  join.FirstColumnName,  out wrkjoin.FirstTableName,  out wrkjoin.FirstColumnName);
                    // Translates the second side of the join.
                    this.GetDBColumnName(join.SecondSchemaName, join.SecondTableName, join.SecondColumnName, out wrkjoin.SecondTableName, out wrkjoin.SecondColumnName);
                    {
                        SCDBAccessCommon.STableName  newTableName;

                        // The schema is not translated, so it is the one given in the condition.
                        newTableName.SchemaName       = wrkjoin.FirstSchemaName;
                        newTableName.TableName        = wrkjoin.FirstTableName;
                        // Alias rule: an explicit alias wins; otherwise the user name when it
                        // differs from the DB name, else null. Example: user "Orders2" on DB "ORD"
                        // gives alias "Orders2"; user "ORD" gives null.
                        newTableName.TableAliasName   = (join.FirstAliasTableName == null ? (newTableName.TableName == join.FirstTableName ? null : join.FirstTableName) : join.FirstAliasTableName);     // UserAlias
                        // STableName is a struct, so Contains compares field values and the same
                        // table with a different alias is listed twice.
                        if (!TableNamesList.Contains(newTableName))
                        {
                            // Adds the first table of the join.
                            TableNamesList.Add(newTableName);
                        }

                        // Second table of the join, handled the same way.
                        newTableName.SchemaName       = wrkjoin.SecondSchemaName;
                        newTableName.TableName        = wrkjoin.SecondTableName;
                        // Same alias rule as the first table.
                        newTableName.TableAliasName   = (join.SecondAliasTableName == null ? (newTableName.TableName == join.SecondTableName ? null : join.SecondTableName) : join.SecondAliasTableName);  // UserAlias
                        // Skips a second table already listed with the same values.
                        if (!TableNamesList.Contains(newTableName))
                        {
                            // Adds the second table of the join.
                            TableNamesList.Add(newTableName);
                        }
                    }
                }
            }

            // 結合条件のテーブル（DB名とユーザ定義名）リスト
            List<SCDBAccessCommon.STableName> JoinConditionList = new List<SCDBAccessCommon.STableName>();

            // A second list of join tables, with the user table name always used as alias so it
            // can be compared with SelectedTableName.
            foreach (SCDBAccessCommon.SJoinCondition join in cSQLInformationMngr.JoinConditionList)
            {
                // A working copy, as in the previous loop.
                SCDBAccessCommon.SJoinCondition    wrkjoin         = join;   // 初期化しておかないと「初期化されていない」と構文
                // ERROR joins are skipped here too.
                if (join.eJoinType != SCDBAccessCommon.EJoinType.ERROR)
                {
                    // Translates the first side of the join.
                    this.GetDBColumnName(join.FirstSchemaName,  join.FirstTableName,  join.FirstColumnName,  out wrkjoin.FirstTableName,  out wrkjoin.FirstColumnName);
                    // Translates the second side of the join.
                    this.GetDBColumnName(join.SecondSchemaName, join.SecondTableName, join.SecondColumnName, out wrkjoin.SecondTableName, out wrkjoin.SecondColumnName);
                    {
                        SCDBAccessCommon.STableName  newTableName;

                        newTableName.SchemaName       = wrkjoin.FirstSchemaName;
                        newTableName.TableName        = wrkjoin.FirstTableName;
                        // The alias is the user name, unlike TableNamesList where it may be null.
                        newTableName.TableAliasName   = join.FirstTableName;      // UserAlias　←元々がHTL名であるため
                        if (!JoinConditionList.Contains(newTableName))
                        {
                            // Adds the first join table to the comparison list.
                            JoinConditionList.Add(newTableName);
                        }
                        // Second table of the join, handled the same way.
                        newTableName.SchemaName       = wrkjoin.SecondSchemaName;
                        newTableName.TableName        = wrkjoin.SecondTableName;
                        newTableName.TableAliasName   = join.SecondTableName;     // UserAlias　←元々がHTL名であるため
                        if (!JoinConditionList.Contains(newTableName))
                        {
                            // Adds the second join table to the comparison list.
                            JoinConditionList.Add(newTableName);
                        }
                    }
                }
            }

            // 選択したテーブル
            List<SCDBAccessCommon.STableName>    SelectedTableName = new List<SCDBAccessCommon.STableName>();
            // Tables that hold selected columns, as DB name with the user name as alias.
            foreach (SCDBAccessCommon.SColumnSelectInfo selColumn in cSQLInformationMngr.SelectedColumnList)
            {
                SCDBAccessCommon.STableName now;
                // Unmatched user names pass through as the DB name.
                GetDBTableName(selColumn.SchemaName, selColumn.TableName, out now.TableName);
                now.SchemaName = selColumn.SchemaName;
                // The same alias convention as JoinConditionList, so the two lists can be
                // compared.
                now.TableAliasName = selColumn.TableName;           // UserAlias　←元々がHTL名であるため

                // 追加する場合は重複のチェックを行って追加していく
                if (!SelectedTableName.Contains(now))
                {
                    // Each table is listed once even when several of its columns are selected.
                    SelectedTableName.Add(now);
                }
            }

            // 結合条件も選択したテーブルもなければ、とりあえずtableを一つえらぶ。
            if (cSQLInformationMngr.JoinConditionList.Count == 0 && cSQLInformationMngr.SelectedColumnList.Count == 0 && cSQLInformationMngr.SelectedTableList.Count>0)
            {
                // Nothing selected and no joins: the first selected table is used on its own.
                SCDBAccessCommon.STableName now;
                now.SchemaName     = cSQLInformationMngr.SelectedTableList[0].SchemaName;
                now.TableName      = cSQLInformationMngr.SelectedTableList[0].TableName;
                // Alias is the user name, as for the other selected tables.
                now.TableAliasName = cSQLInformationMngr.SelectedTableList[0].TableName;    // UserAlias
                // Adds the fallback table to the selected tables.
                SelectedTableName.Add(now);
            }

            //--------------------

            //それぞれTableNamesListに追加していく
            if (ExistOuterJoin)
            {
                // Carries the join list and this manager's lookups to SetFromPhaseExistOuterJoin.
                VCDBMS.CFromPhaseData   cFromPhaseData   = new VCDBMS.CFromPhaseData();
                cFromPhaseData.JoinConditionList = cSQLInformationMngr.JoinConditionList;
                // Method group bound to this manager's table-name lookup.
                cFromPhaseData.GetDBTableName    = this.GetDBTableName;
                // Method group bound to this manager's column-name lookup.
                cFromPhaseData.GetDBColumnName   = this.GetDBColumnName;
                // Passed on so table names are built with or without a schema.
                cFromPhaseData.IsExistSchemaName = this.m_fIsExistSchemaName;

                // 結合条件のあるSQL発行
                cSQLInformationMngr.SetFromPhraseSentence(SetFromPhaseExistOuterJoin(cFromPhaseData, TableNamesList));

                // 選択条件列だけのテーブルを追加する。結合テーブルに、結合条件にありから選択したカラムがあるテーブルがある場合、FROM句にテーブルが二つ示される
                List<SCDBAccessCommon.STableName>    addjointable = new List<SCDBAccessCommon.STableName>();
                // Selected tables that take part in no join are added as separate FROM entries
                // after the joined block.
                foreach (var table in SelectedTableName)
                {
                    if (!JoinConditionList.Contains(table))
                    {
                        if (!addjointable.Contains(table))
                        {
                            // Each extra table is added once.
                            addjointable.Add(table);
                        }
                    }
                }
                foreach (var table in addjointable)
                {
                    // The table name is passed through the lookup again before use.
                    cFromPhaseData.GetDBTableName(table.SchemaName, table.TableName, out TableName);
                    // The extra table is added with its user name as alias.
                    cSQLInformationMngr.SetFromPhrase(table.SchemaName, TableName, table.TableAliasName);
                }

            }
            else
            {
                // No join conditions: every selected table becomes a plain FROM entry.
                this.SetFromPhaseOnlyInnerJoin(TableNamesList, SelectedTableName, cSQLInformationMngr);
            }

            // 結合条件にあるやつを足す。
            if (!ExistOuterJoin)
            {
                // Goes over the join list once more to add EQUAL conditions to WHERE.
                foreach (SCDBAccessCommon.SJoinCondition join in cSQLInformationMngr.JoinConditionList)
                {
                    // A working copy, as in the loops above.
                    SCDBAccessCommon.SJoinCondition wrkjoin = join;   // 初期化しておかないと「初期化されていない」と構文
                    // Only EQUAL joins are written into WHERE by this loop.
                    if (join.eJoinType == SCDBAccessCommon.EJoinType.EQUAL)
                    {
                        // Translates the first side of the join.
                        this.GetDBColumnName(join.FirstSchemaName,  join.FirstTableName,  join.FirstColumnName,  out wrkjoin.FirstTableName,  out wrkjoin.FirstColumnName);
                        // Translates the second side of the join.
                        this.GetDBColumnName(join.SecondSchemaName, join.SecondTableName, join.SecondColumnName, out wrkjoin.SecondTableName, out wrkjoin.SecondColumnName);

                        // When the table name was translated, the user name is put back and the
                        // schema dropped, so the condition refers to the alias used in FROM.
                        if (join.FirstTableName != wrkjoin.FirstTableName)
                        {
                            // Drops the schema for the first table.
                            wrkjoin.FirstSchemaName = null;
                            wrkjoin.FirstTableName  = join.FirstTableName;
                        }

                        // Same for the second table.
                        if (join.SecondTableName != wrkjoin.SecondTableName)
                        {
                            // Drops the schema for the second table.
                            wrkjoin.SecondSchemaName = null;
                            wrkjoin.SecondTableName  = join.SecondTableName;
                        }

                        // Writes the join condition into the WHERE clause.
                        cSQLInformationMngr.SetWherePhraseOfCombinationCondition(wrkjoin);
                    }
                }
            }

            // 抽出条件
            if (0 < cSQLInformationMngr.WhereConditionString.Length)
            {
                // The user's WHERE text is passed on unchanged.
                cSQLInformationMngr.SetWherePhrase(cSQLInformationMngr.WhereConditionString);
            }

            // 重複行取目有無
            bool fGroupByPhrase = cSQLInformationMngr.DeleteRepeat;

            // 集計条件つけます
            foreach (SCDBAccessCommon.SColumnSelectInfo selColumn in cSQLInformationMngr.SelectedColumnList)
            {
                // Any aggregated column forces GROUP BY, whatever DeleteRepeat says.
                if (selColumn.eSumMethod != SCDBAccessCommon.ETotalMethod.NONE)
                {
                    // 集計条件がついてます
                    fGroupByPhrase = true;
                    // One aggregated column is enough.
                    break;
                }
            }
            // GROUP BY is used both for removing repeated rows and for aggregates.
            if (fGroupByPhrase)
            {
                // 集計条件がついてるそうです
                foreach (SCDBAccessCommon.SColumnSelectInfo selColumn in cSQLInformationMngr.SelectedColumnList)
                {
                    // Only non-aggregated columns are grouped.
                    if (selColumn.eSumMethod == SCDBAccessCommon.ETotalMethod.NONE)
                    {
                        // 集計条件ついてないです
                        GetDBColumnName(selColumn.SchemaName, selColumn.TableName, selColumn.ColumnName, out SchemaName, out TableName);
                        // The schema is given only when the user table name equals the DB table
                        // name; otherwise the user name serves as qualifier.
                        cSQLInformationMngr.SetGroupByPhrase((selColumn.TableName == SchemaName ? selColumn.SchemaName : null), selColumn.TableName, TableName);
                    }
                }
            }

            // The count query needs no ORDER BY, so sorting is built only for the full query.
            if (!fConfirmCount) ///< カウント取得はソート不要のため除外
            {
                // ソートの条件をつける前に、ソートの条件をソート
                List<SCDBAccessCommon.SColumnSelectInfo> orderbycolumns = new List<SCDBAccessCommon.SColumnSelectInfo>();
                {
                    // Sort numbers are walked as 1, 2, 3 and so on.
                    Int32 pagenumber = 0;
                    bool found_order_column;

                    // Example: sort numbers 1, 2 and 4 add the first two passes, pass 3 finds
                    // nothing and ends the loop, so column 4 is not sorted; 0 is never included.
                    do
                    {
                        // Moves to the next sort number.
                        pagenumber ++;
                        found_order_column = false;

                        for (Int32 index = 0; index < cSQLInformationMngr.SelectedColumnList.Count; index ++)
                        {
                            // Columns sharing a number are added in column order.
                            if (pagenumber == cSQLInformationMngr.SelectedColumnList[index].nSortByNo)
                            {
                                found_order_column = true;
                                // Adds the column to the sort list.
                                orderbycolumns.Add(cSQLInformationMngr.SelectedColumnList[index]);
                            }
                        }
                    }
                    while (found_order_column);
                }

                // ソートの条件をつける
                if (0 < orderbycolumns.Count)
                {
                    // Columns are added in sort-number order.
                    foreach (SCDBAccessCommon.SColumnSelectInfo orderby in orderbycolumns)
                    {
                        // Gives the DB table and column name of each sort column.
                        GetDBColumnName(orderby.SchemaName, orderby.TableName, orderby.ColumnName, out SchemaName, out TableName);
                        // Qualifies with the schema under the same rule as GROUP BY.
                        cSQLInformationMngr.SetOrderByPhrase((orderby.TableName == SchemaName ? orderby.SchemaName : null), orderby.TableName, TableName, orderby);
                    }
                }
            }

        }
        //---------------

        /// ----------------------------------------------------
        /// <summary>
        ///     SQLを書き出す</summary>
        /// <param name="JoinCondition">
        ///     結合にあるやつ</param>
        /// <param name="SelectColumn">
        ///     結合にないテーブル</param>
        /// <param name="cSQLInformationMngr">
        ///     最終的にSQL文で使う変数？</param>
        /// ----------------------------------------------------
        private void SetFromPhaseOnlyInnerJoin(List<SCDBAccessCommon.STableName> JoinCondition, List<SCDBAccessCommon.STableName> SelectColumn, CSQLInformationMngr cSQLInformationMngr)
        {
            // Union of join tables and selected tables, join tables first.
            List<SCDBAccessCommon.STableName>   TableListFrom = new List<SCDBAccessCommon.STableName>();

            // Join tables are added first, each once.
            foreach (SCDBAccessCommon.STableName table in JoinCondition)
            {
                if (!TableListFrom.Contains(table))
                {
                    // Adds a join table to the FROM list.
                    TableListFrom.Add(table);
                }
            }

            // Selected tables follow, also once each.
            foreach (SCDBAccessCommon.STableName table in SelectColumn)
            {
                if (!TableListFrom.Contains(table))
                {
                    // Adds a selected table to the FROM list.
                    TableListFrom.Add(table);
                }
            }

            // Each table becomes one FROM entry.
            foreach (SCDBAccessCommon.STableName table in TableListFrom)
            {
                string TableName;

                // Unmatched names pass through as given.
                GetDBTableName(table.SchemaName, table.TableName, out TableName);
                // The alias held in the list becomes the FROM alias.
                cSQLInformationMngr.SetFromPhrase(table.SchemaName, TableName, table.TableAliasName);
                
            }
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     結合条件があるか </summary>
        /// <param name="nIndex">
        ///     見分ける結合条件のインデックス</param>
        /// <param name="cFromPhaseData">
        ///     結合条件</param>
        /// ----------------------------------------------------
        private   bool NeedJoinConstruction(int nIndex, VCDBMS.CFromPhaseData cFromPhaseData)
        {
            // 最初の結合条件は必ず結合
            if (nIndex == 0) return (true);

            // Example: conditions on (A,B), (A,B), (A,C) give true, false, true, so the second
            // condition is joined with AND to the first.
            if (!cFromPhaseData.JoinConditionList[nIndex].IsSameSchemaAndTable(cFromPhaseData.JoinConditionList[nIndex - 1]))
            {
                // A new table pair starts a new JOIN.
                return (true);
            }
            // Same pair as the previous condition.
            return (false);
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     結合条件にouter結合しているやつ </summary>
        /// <param name="CFromPhaseData">
        ///     outer結合の条件分</param>
        /// <param name="JoinCondition">
        ///     テーブル結合の条件</param>
        /// ----------------------------------------------------

        private string SetFromPhaseExistOuterJoin(VCDBMS.CFromPhaseData CFromPhaseData, List<SCDBAccessCommon.STableName> JoinCondition)
        {
            // Builds the joined FROM block text from the join conditions and the table list, one
            // JOIN per change of table pair.
            StringBuilder   FromPhrase = new StringBuilder();
            String          FirstWork, SecondWork, TableName;
            
            // Index into JoinCondition, moved on by two for the first JOIN and by one for each
            // later one, so the list order must match the order tables first appear in the joins.
            int             nTableCounter = 0;

            // Each condition becomes a new JOIN with ON, or an AND line under the current one.
            for (int ii = 0; ii < CFromPhaseData.JoinConditionList.Count; ii++)
            {
                // Each condition starts on a new tabbed line.
                FromPhrase.Append("\r\n");
                FromPhrase.Append("\t");

                String              JoinFirstTableName, JoinSecondTableName;

                // Decides between a new JOIN and an AND continuation.
                if (this.NeedJoinConstruction(ii, CFromPhaseData))
                {
                    // 先頭だけJoin条件が異なるので、異なる処理とします
                    if (ii == 0)
                    {
                        // DB name of the first table of the first join.
                        CFromPhaseData.GetDBTableName(JoinCondition[nTableCounter].SchemaName, JoinCondition[nTableCounter].TableName, out FirstWork);
                        // 先頭だけ括弧
                        if ((SCDBAccessCommon.GetDBType(m_sDataBaseInfo.ProductType) == SCDBAccessCommon.EDBType.ACCESS)
                            || (SCDBAccessCommon.GetDBType(m_sDataBaseInfo.ProductType) == SCDBAccessCommon.EDBType.TEXT))
                        {
                            // Example: with 4 tables, 2 opening parentheses are written here, and
                            // the second and third JOIN each close one.
                            for (var i = 0; i < JoinCondition.Count - 2; i++)
                            {
                                // One opening parenthesis per later JOIN.
                                FromPhrase.Append("(");
                            }
                        }

                        //最初のテーブル
                        String workalias = JoinCondition[nTableCounter].TableAliasName;
                        // For TEXT sources the alias is the DB name before its first dot.
                        if (SCDBAccessCommon.GetDBType(m_sDataBaseInfo.ProductType) == SCDBAccessCommon.EDBType.TEXT)
                        {
                            // Uses the part before the first dot.
                            workalias = FirstWork.Split('.')[0];
                        }
                        // The DBMS helper decides how schema, table and alias are written.
                        FromPhrase.Append(m_IcDBMS.CreateSelectTableName(JoinCondition[nTableCounter].SchemaName, FirstWork, workalias, CFromPhaseData.IsExistSchemaName));

                        // Moves to the second table of the first join.
                        nTableCounter++;

                        // 次のテーブルがあるはず
                        FromPhrase.Append("\r\n");
                        FromPhrase.Append("\t");
                        // The JOIN keyword comes from the condition's join type.
                        FromPhrase.Append(SCDBAccessCommon.GetJoinConditionStringOfSQL(CFromPhaseData.JoinConditionList[ii].eJoinType));
                        FromPhrase.Append(" ");
                        // FirstWork is reused for the second table's DB name.
                        CFromPhaseData.GetDBTableName(JoinCondition[nTableCounter].SchemaName, JoinCondition[nTableCounter].TableName, out FirstWork);
                        //2つめのテーブル
                        workalias = JoinCondition[nTableCounter].TableAliasName;
                        // Same TEXT alias rule as the first table.
                        if (SCDBAccessCommon.GetDBType(m_sDataBaseInfo.ProductType) == SCDBAccessCommon.EDBType.TEXT)
                        {
                            workalias = FirstWork.Split('.')[0];
                        }
                        // Writes the second table through the DBMS helper.
                        FromPhrase.Append(m_IcDBMS.CreateSelectTableName(JoinCondition[nTableCounter].SchemaName, FirstWork, workalias, CFromPhaseData.IsExistSchemaName));
                        // Moves past the second table.
                        nTableCounter++;

                    }
                    else
                    {
                        // AccessやTextファイルは括弧制御必須
                        if (SCDBAccessCommon.GetDBType(m_sDataBaseInfo.ProductType) == SCDBAccessCommon.EDBType.ACCESS 
                            || SCDBAccessCommon.GetDBType(m_sDataBaseInfo.ProductType) == SCDBAccessCommon.EDBType.TEXT)
                        {
                            // 後のテーブルがあるはず
                            FromPhrase.Append(")");
                            FromPhrase.Append("\r\n");
                            FromPhrase.Append("\t");
                        }
                        // For Access and TEXT a closing parenthesis and new line come before this
                        // keyword, ending one of the groups opened for the first JOIN.
                        FromPhrase.Append(SCDBAccessCommon.GetJoinConditionStringOfSQL(CFromPhaseData.JoinConditionList[ii].eJoinType));
                        FromPhrase.Append(" ");
                        // DB name of the next new table.
                        CFromPhaseData.GetDBTableName(JoinCondition[nTableCounter].SchemaName, JoinCondition[nTableCounter].TableName, out FirstWork);
                        //後のテーブル
                        String workalias = JoinCondition[nTableCounter].TableAliasName;
                        // Same TEXT alias rule as above.
                        if (SCDBAccessCommon.GetDBType(m_sDataBaseInfo.ProductType) == SCDBAccessCommon.EDBType.TEXT)
                        {
                            workalias = FirstWork.Split('.')[0];
                        }
                        // Writes the new table through the DBMS helper.
                        FromPhrase.Append(m_IcDBMS.CreateSelectTableName(JoinCondition[nTableCounter].SchemaName, FirstWork, workalias, CFromPhaseData.IsExistSchemaName));
                        // Each later JOIN uses one new table.
                        nTableCounter++;
                    }
                    // ON begins on its own double-tabbed line after the JOIN.
                    FromPhrase.Append("\r\n");
                    FromPhrase.Append("\t");
                    FromPhrase.Append("\t");
                    FromPhrase.Append("ON");
                    FromPhrase.Append(" ");
                    FromPhrase.Append(" ");

                 }
                 else
                 {
                     // タブ
                     FromPhrase.Append("\t");
                     // ANDがつきます
                     FromPhrase.Append("AND");
                     // A continuation is written as a tab, AND and a space after the new line
                     // above.
                     FromPhrase.Append(" ");
                 }

                // The name that table was given in FROM: the alias when set, else the user table
                // name.
                JoinFirstTableName = CFromPhaseData.JoinConditionList[ii].FirstAliasTableName == null ? CFromPhaseData.JoinConditionList[ii].FirstTableName : CFromPhaseData.JoinConditionList[ii].FirstAliasTableName;
                // FirstWork now holds the DB table name and SecondWork the DB column name.
                CFromPhaseData.GetDBColumnName(CFromPhaseData.JoinConditionList[ii].FirstSchemaName, CFromPhaseData.JoinConditionList[ii].FirstTableName, CFromPhaseData.JoinConditionList[ii].FirstColumnName, out FirstWork, out SecondWork);

                String aliasname = CFromPhaseData.JoinConditionList[ii].FirstAliasTableName;
                if (SCDBAccessCommon.GetDBType(m_sDataBaseInfo.ProductType) == SCDBAccessCommon.EDBType.TEXT)
                {
                    // For TEXT sources the part before the first dot is used.
                    aliasname = CFromPhaseData.JoinConditionList[ii].FirstTableName.Split('.')[0];
                }
                string firsttable = aliasname == null ? CFromPhaseData.JoinConditionList[ii].FirstTableName : aliasname;
                // The schema is included only when the FROM name equals the DB table name.
                FromPhrase.Append(m_IcDBMS.CreateSelectColumnName(JoinFirstTableName == FirstWork ? CFromPhaseData.JoinConditionList[ii].FirstSchemaName : null, firsttable != FirstWork ? firsttable : FirstWork, SecondWork, CFromPhaseData.IsExistSchemaName));
                FromPhrase.Append(" ");
                FromPhrase.Append("=");
                FromPhrase.Append(" ");

                // Same selection for the second side.
                JoinSecondTableName = CFromPhaseData.JoinConditionList[ii].SecondAliasTableName == null ? CFromPhaseData.JoinConditionList[ii].SecondTableName : CFromPhaseData.JoinConditionList[ii].SecondAliasTableName;
                // FirstWork and SecondWork now hold the second side's DB table and column names.
                CFromPhaseData.GetDBColumnName(CFromPhaseData.JoinConditionList[ii].SecondSchemaName, CFromPhaseData.JoinConditionList[ii].SecondTableName, CFromPhaseData.JoinConditionList[ii].SecondColumnName, out FirstWork, out SecondWork);

                String secondaliasname = CFromPhaseData.JoinConditionList[ii].SecondAliasTableName;
                if (SCDBAccessCommon.GetDBType(m_sDataBaseInfo.ProductType) == SCDBAccessCommon.EDBType.TEXT)
                {
                    // TEXT rule for the second side.
                    secondaliasname = CFromPhaseData.JoinConditionList[ii].SecondTableName.Split('.')[0];
                }
                string secondtable = secondaliasname == null ? CFromPhaseData.JoinConditionList[ii].SecondTableName : secondaliasname;
                // Writes the second column the same way as the first.
                FromPhrase.Append(m_IcDBMS.CreateSelectColumnName(JoinSecondTableName == FirstWork ? CFromPhaseData.JoinConditionList[ii].SecondSchemaName : null, secondtable != FirstWork ? secondtable : FirstWork, SecondWork, CFromPhaseData.IsExistSchemaName));
                
            }
            // Ends the block with a comma, ahead of any extra FROM entries CreateSQLSentence adds
            // after it.
            FromPhrase.Append(",");

            // Returns the built FROM text.
            return (FromPhrase.ToString());
        }
        #endregion クエリ生成

        #endregion 公開メソッド

        #region ■プロパティ・公開メソッド
        /// ----------------------------------------------------
        /// <summary>
        ///     データソース名を返す </summary>
        /// ----------------------------------------------------
        public String GetDataSourceName()
        {
            // Comes from the DB info set by Connection, not from the connection info.
            return m_sDataBaseInfo.DataSourceName;
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     データベース情報を取得する </summary>
        /// ----------------------------------------------------
        public SCDBAccessCommon.SDataBaseInfo GetDataBaseInfo()
        {
            // Valid only after Connection has filled it.
            return (m_sDataBaseInfo);
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     接続情報を取得する </summary>
        /// ----------------------------------------------------
        public SCDBAccessCommon.SODBCConnectInfo GetConnectInfo()
        {
            // The value given to the constructor, or copied by Clone or PartClone.
            return (this.m_sConnectInfo);
        }
        #endregion プロパティ・公開メソッド

        /// ----------------------------------------------------
        /// <summary>
        ///     データベースの情報をクリアする </summary>
        /// <remarks>
        ///     データソース変更時のクリア向け。
        /// </remarks>
        /// ----------------------------------------------------
        public void DBInfomationClear()
        {
            // Drops every cached table and column; m_ShemaNameList and m_fIsExistSchemaName are
            // kept.
            m_DicSchemaList.Clear();
            // With the flags gone, the next ReadTableNameOfDB call reads each schema again.
            m_ReadSchemaFlag.Clear();
        }

        /// ----------------------------------------------------
        /// <summary>
        ///     ユーザ定義情報をクリアする </summary>
        /// <param name="SchemaName">
        ///     クリアしたいスキー名</param>
        /// <param name="TableName">
        ///     クリアしたいテーブル名</param>
        /// <remarks>
        ///     テーブル変更時用。
        /// </remarks>
        /// ----------------------------------------------------
        public void UserInfomationClearOfCulomn(string SchemaName, string TableName)
        {
            // The schema is used as stored; no NONE_SCHEMA_NAME mapping.
            if (m_DicSchemaList.ContainsKey(SchemaName) && m_DicSchemaList[SchemaName].ContainsKey(TableName))
            {
                // The clearing itself is done by CTableMngr.
                m_DicSchemaList[SchemaName][TableName].UserColumnInfomation();
            }

        }

        /// ----------------------------------------------------
        /// <summary>
        ///     ユーザ定義情報をクリアする </summary>
        /// <param name="SchemaName">
        ///     クリアしたいスキー名</param>
        /// <remarks>
        ///     テーブル変更時用。
        /// </remarks>
        /// ----------------------------------------------------
        public void UserInfomationClearOfSchema(string SchemaName)
        {
            // An unknown schema is ignored.
            if (m_DicSchemaList.ContainsKey(SchemaName))
            {
                foreach (string tablename in m_DicSchemaList[SchemaName].Keys)
                {
                    // Clears each table's user information through CTableMngr.
                    m_DicSchemaList[SchemaName][tablename].UserInfomationAllClear();
                }
            }
        }
    }
}
