/*
 * Saves and restores the display aliases ("buttonName" values) of database tables and columns in
 * an XML file, together with the data source's connection and product details.
 * WriteDataSourceInformationFile asks CSchemaMngr for the tables and columns of the given schemas
 * and records only those whose alias differs from the real name. The read methods parse that
 * layout back and pass each alias to CSchemaMngr or CHtmlSchemaMngr, with variants that filter by
 * schema or table. The methods that open an ODBC connection first load table and column names from
 * the database, then make each alias unique by appending "(1)", "(2)" and so on. A document loaded
 * by the path constructor is kept in m_ReadXmlDocument, and most read methods reuse it instead of
 * parsing their path again.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using static DRAVAVEX.DorriNia.SCDBAccessCommon;

#region スキーマファイルクラス
//--------------------------------------------------
// スキーマファイルクラス
// (XMLファイルへのリード・ライト)
//--------------------------------------------------
namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// The only state is the optional cached document, so one instance can serve a write and
    /// several reads in any order.
    /// </summary>
    class CDataSourceInformationFile
    {
        #region 定数定意味
        //-------------------------------------------------------
        // タグ
        //-------------------------------------------------------
        private const string ELEMENT_XML_DOCUMENT_ROOT = "DataSourceInformation";
        /// <summary>
        /// One TableFactor element per aliased table sits under the single TableInformation
        /// element, carrying schemaName, tableName and buttonName attributes.
        /// </summary>
        private const string ELEMENT_TABLE_FACTOR = "TableFactor";

        /// <summary>
        /// schemaName and tableName also appear on each ColumnInformation element, naming the table
        /// whose ColumnFactor children follow.
        /// </summary>
        private const string ATTR_SCHEMA_NAME = "schemaName";
        private const string ATTR_TABLE_NAME = "tableName";
        /// <summary>
        /// buttonName holds the alias itself, for table entries and column entries alike.
        /// </summary>
        private const string ATTR_BUTTON_NAME = "buttonName";

        /// <summary>
        /// ColumnFactor elements are the children of a ColumnInformation element; each one pairs a
        /// real columnName with its buttonName alias.
        /// </summary>
        private const string ELEMENT_COLUMN_FACTOR = "ColumnFactor";
        private const string ATTR_COLUMN_NAME = "columnName";

        /// <summary>
        /// Makes an alias unique when the schema manager already has it: alias "Sales" with counter
        /// 2 gives "Sales(2)". The counter is always applied to the alias read from the file, so
        /// suffixes never nest as "Sales(1)(2)".
        /// </summary>
        private const string STR_OTHER_NAME_FORMAT = "{0}({1})";
        #endregion

        #region メンバ変数
        //-------------------------------------------------------
        // メンバ変数
        //-------------------------------------------------------
        private XmlDocument m_ReadXmlDocument = null;
        #endregion

        #region コンストラクタ
        //--------------------------------------------------
        // コンストラクタ
        //--------------------------------------------------
        public CDataSourceInformationFile()
        {
        }

        /// <summary>
        /// Parses the file once so later reads can share the document. A missing file is not an
        /// error here and just leaves the cache empty, while malformed XML makes Load throw out of
        /// the constructor.
        /// </summary>
        public CDataSourceInformationFile(string ReadFilePath)
        {
            if (File.Exists(ReadFilePath))
            {
                m_ReadXmlDocument = new XmlDocument();
                // Clearing the resolver stops the parser from fetching external DTDs or entities
                // that the file refers to; every Load in this class does the same.
                m_ReadXmlDocument.XmlResolver = null;
                m_ReadXmlDocument.Load(ReadFilePath);
            }
        }
        #endregion

        #region データソース情報ファイルのライト
        //--------------------------------------------------
        // データソース情報ファイルのライト
        //--------------------------------------------------
        public enum ERetOfWrite
        {
            /// <summary>
            /// SAVE means the file was written. DELETE means no table or column alias differed from
            /// its real name, so nothing was written. WriteDataSourceInformationFile itself returns
            /// only SAVE or DELETE.
            /// </summary>
            SAVE = 0,			// ファイル保存
            DELETE = 1,			// ファイル削除
            FAILED = 2,			// 失敗
        }
        /// <summary>
        /// Builds the whole document in memory before touching the disk, so a run that finds no
        /// aliases leaves WriteFilePath untouched. DBMS information is always gathered, but on its
        /// own it never causes a save; the file is written only when the table pass or the column
        /// pass recorded an alias. Exceptions from the schema manager or from Save propagate to the
        /// caller.
        /// </summary>
        public ERetOfWrite WriteDataSourceInformationFile(string WriteFilePath, CSchemaMngr cSchemaMngr,
            List<string> SchemaNameList)
        {
            ERetOfWrite ret = ERetOfWrite.FAILED;

            XmlDocument WriteXmlDocument = new XmlDocument();
            // The XML declaration is appended to the document here, but the returned root is not
            // attached yet; the following steps hang their elements on this detached root.
            XmlElement WriteXmlElement = WriteHeaderInformation(WriteXmlDocument);
            WriteDbmsInformation(cSchemaMngr.GetDataBaseInfo(), WriteXmlDocument, WriteXmlElement);
            // Both passes always run because each fills its own section. The column pass appends
            // its ColumnInformation elements after TableInformation with nothing between them, and
            // the readers depend on that when they walk from the first ColumnInformation through
            // its following siblings.
            bool isTableValid = WriteTableInformation(cSchemaMngr, WriteXmlDocument, WriteXmlElement, SchemaNameList);
            bool isColumnValid = WriteColumnInformation(cSchemaMngr, WriteXmlDocument, WriteXmlElement, SchemaNameList);
            if (isTableValid || isColumnValid)
            {	// ファイル作成
                // Attaching the root after the declaration makes the saved file start with the
                // declaration and hold the root as its single element.
                WriteXmlDocument.AppendChild(WriteXmlElement);
                WriteXmlDocument.Save(WriteFilePath);
                ret = ERetOfWrite.SAVE;
            }
            else
            {
                // Nothing is saved on this branch; the DBMS and table sections built above are
                // discarded with the detached root.
                ret = ERetOfWrite.DELETE;
            }

            return ret;
        }
        //--------------------------------------------------
        // ヘッダー情報を書き込む処理
        //--------------------------------------------------
        private XmlElement WriteHeaderInformation(XmlDocument WriteXmlDocument)
        {
            XmlDeclaration xmldecl;
            // Declares XML 1.0 and UTF-8; a null standalone value omits the standalone attribute.
            xmldecl = WriteXmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null);
            WriteXmlDocument.AppendChild(xmldecl);

            XmlElement root = WriteXmlDocument.CreateElement(ELEMENT_XML_DOCUMENT_ROOT);
            // dataVersion is always written as "1.0"; none of the read methods in this class check
            // it.
            root.SetAttribute("dataVersion", "1.0");        // XMLファイルのバージョン情報

            return root;
        }
        //--------------------------------------------------
        // DBMS情報を書き込む処理
        //--------------------------------------------------
        private void WriteDbmsInformation(SDataBaseInfo sDataBaseInfo,
            XmlDocument WriteXmlDocument, XmlElement WriteXmlElement)
        {
            // Produces DBMSInformation with a DataSourceName text child, a ConnectInformation
            // element holding serviceName and database attributes, and a ProductInformation
            // element holding type and version; ReadDBMSInformation looks for exactly these names.
            XmlElement dbmsElement = WriteXmlDocument.CreateElement("DBMSInformation");
            {
                XmlElement dataSourceNameElement = WriteXmlDocument.CreateElement("DataSourceName");
                // The data source name is stored as element text, while the other four values are
                // attributes; the text node escapes markup characters when the document is saved.
                dataSourceNameElement.AppendChild(WriteXmlDocument.CreateTextNode(sDataBaseInfo.DataSourceName));
                dbmsElement.AppendChild(dataSourceNameElement);
            }
            {
                XmlElement connectElement = WriteXmlDocument.CreateElement("ConnectInformation");
                connectElement.SetAttribute("serviceName", sDataBaseInfo.ServiceName);
                connectElement.SetAttribute("database", sDataBaseInfo.DataBaseName);

                dbmsElement.AppendChild(connectElement);
            }
            {
                XmlElement productElement = WriteXmlDocument.CreateElement("ProductInformation");
                productElement.SetAttribute("type", sDataBaseInfo.ProductType);
                productElement.SetAttribute("version", sDataBaseInfo.ProductVersion);

                dbmsElement.AppendChild(productElement);
            }

            // The section is appended on every run, but the caller discards the whole root when no
            // alias was found.
            WriteXmlElement.AppendChild(dbmsElement);
        }
        //--------------------------------------------------
        // テーブル情報を書き込む処理
        //--------------------------------------------------
        private bool WriteTableInformation(CSchemaMngr cSchemaMngr,
            XmlDocument WriteXmlDocument, XmlElement WriteXmlElement, List<string> SchemaNameList)
        {
            // Becomes true once one table alias is recorded. It stays false when every listed
            // table's alias equals its name or no schema yields a table list.
            bool ret = false;

            string tableName;
            string other;

            // TableInformation is attached before the loop, so it is present, possibly empty, in
            // the saved file even when only column aliases exist.
            XmlElement tableElement = WriteXmlDocument.CreateElement("TableInformation");
            WriteXmlElement.AppendChild(tableElement);

            // テーブル情報
            Dictionary<string, string> tableNameDictionary = new Dictionary<string, string>();
            // The same dictionary object is passed to GetTableNameList for each schema, and only
            // its keys, the table names, are used here.
            foreach (string strSchemaName in SchemaNameList)	// スキーマ毎に繰り返し
            {
                // スキーマのテーブル一覧を取得
                if (cSchemaMngr.GetTableNameList(strSchemaName, tableNameDictionary))
                {
                    foreach (string strTableName in tableNameDictionary.Keys)
                    {
                        // テーブルの別名を取得
                        if (cSchemaMngr.GetTableInfo(strSchemaName, strTableName, out tableName, out other))
                        {
                            // Only tables whose display name differs from the real name are
                            // stored. For example, real name "T_ORDER" shown as "Orders" produces
                            // one TableFactor, while "T_ORDER" shown as "T_ORDER" produces none.
                            if (strTableName != tableName)
                            {
                                XmlElement typeElement = WriteXmlDocument.CreateElement(ELEMENT_TABLE_FACTOR);
                                typeElement.SetAttribute(ATTR_SCHEMA_NAME, strSchemaName);
                                typeElement.SetAttribute(ATTR_TABLE_NAME, strTableName);
                                typeElement.SetAttribute(ATTR_BUTTON_NAME, tableName);
                                tableElement.AppendChild(typeElement);

                                ret = true;
                            }
                        }
                    }
                }
            }

            return ret;
        }
        //--------------------------------------------------
        // カラム情報を書き込む処理
        //--------------------------------------------------
        private bool WriteColumnInformation(CSchemaMngr cSchemaMngr,
            XmlDocument WriteXmlDocument, XmlElement WriteXmlElement, List<string> SchemaNameList)
        {
            // Becomes true once any column alias is recorded. Unlike the table pass, it emits one
            // ColumnInformation element per table directly under the root rather than a single
            // container.
            bool ret = false;

            string columnButtonName;

            // テーブル情報
            Dictionary<string, string> tableNameDictionary = new Dictionary<string, string>();
            // カラム情報
            Dictionary<string, string> columnNameDictionary = new Dictionary<string, string>();
            foreach (string strSchemaName in SchemaNameList)	// スキーマ毎に繰り返し
            {
                // スキーマのテーブル一覧を取得
                if (cSchemaMngr.GetTableNameList(strSchemaName, tableNameDictionary))
                {
                    foreach (string strTableName in tableNameDictionary.Keys)		// テーブル毎に繰り返し
                    {
                        // 別名の取得
                        if (cSchemaMngr.GetColumnNameList(strSchemaName, strTableName, out columnNameDictionary))
                        {
                            // Created for every table but attached to the root only when the first
                            // aliased column is met, so a table with no aliased columns leaves no
                            // empty element behind.
                            XmlElement ColumnElement = WriteXmlDocument.CreateElement("ColumnInformation");
                            // Records whether this table's ColumnInformation has been given its
                            // attributes and attached, so that happens once per table.
                            bool isMove = false;
                            foreach (string strColumnName in columnNameDictionary.Keys)
                            {
                                // Example: a table with columns {"ID"→"ID", "AMT"→"Amount"} gets
                                // one ColumnInformation element holding a single ColumnFactor with
                                // columnName="AMT" and buttonName="Amount".
                                if (strColumnName != columnNameDictionary[strColumnName])
                                {
                                    if (!isMove)
                                    {
                                        ColumnElement.SetAttribute(ATTR_SCHEMA_NAME, strSchemaName);
                                        ColumnElement.SetAttribute(ATTR_TABLE_NAME, strTableName);
                                        WriteXmlElement.AppendChild(ColumnElement);
                                        isMove = true;
                                    }

                                    XmlElement typeElement = WriteXmlDocument.CreateElement(ELEMENT_COLUMN_FACTOR);
                                    typeElement.SetAttribute(ATTR_COLUMN_NAME, strColumnName);
                                    columnButtonName = columnNameDictionary[strColumnName];
                                    typeElement.SetAttribute(ATTR_BUTTON_NAME, columnButtonName);
                                    ColumnElement.AppendChild(typeElement);

                                    ret = true;
                                }
                            }
                        }
                    }
                }
            }

            return ret;
        }
        #endregion

        #region ＤＢＭＳ情報のリード
        //--------------------------------------------------
        // ＤＢＭＳ情報のリード
        //--------------------------------------------------
        public enum ERetOfRead
        {
            /// <summary>
            /// NONE is success. ERR_NOT_EXIST_FILE comes from the public entry points' File.Exists
            /// checks, and ERR_DBMS_INFO comes from the DBMS section read. ERR_TABLE_INFO and
            /// ERR_COLUMN_INFO are returned when a table or column pass reports false.
            /// </summary>
            NONE = 0,			// 正当な処理
            ERR_NOT_EXIST_FILE,	// ファイル不存在のエラー
            ERR_DBMS_INFO,		// DBMS情報不正のエラー
            ERR_TABLE_INFO,		// テーブル情報不正のエラー
            ERR_COLUMN_INFO,	// カラム情報不正のエラー
        }
        /// <summary>
        /// Public entry for the DBMS section. The existence check runs on ReadFilePath, but when
        /// the constructor cached a document, that document is the one parsed.
        /// </summary>
        public ERetOfRead ReadDBMSInformation(string ReadFilePath, ref SDataBaseInfo sDataBaseInfo)
        {
            if (!File.Exists(ReadFilePath))
            {
                return ERetOfRead.ERR_NOT_EXIST_FILE;
            }

            XmlDocument ReadXmlDocument = null;
            // Uses the constructor-loaded document when there is one; otherwise it parses
            // ReadFilePath now, and a malformed file makes Load throw to the caller.
            if (m_ReadXmlDocument == null)
            {
                ReadXmlDocument = new XmlDocument();
                ReadXmlDocument.XmlResolver = null;
                ReadXmlDocument.Load(ReadFilePath);
            }
            else
            {
                ReadXmlDocument = m_ReadXmlDocument;
            }

            return ReadDBMSInformation(ReadXmlDocument, ref sDataBaseInfo);
        }
        /// <summary>
        /// Fills sDataBaseInfo from DataSourceInformation/DBMSInformation and returns at the first
        /// missing piece. Fields set before that point keep their new values even on failure,
        /// because the ref argument makes every assignment land in the caller's variable.
        /// </summary>
        private ERetOfRead ReadDBMSInformation(XmlDocument ReadXmlDocument, ref SDataBaseInfo sDataBaseInfo)
        {
            ERetOfRead ret = ERetOfRead.NONE;
            // The path is relative and evaluated from the document node, so it matches only when
            // the root element is named DataSourceInformation.
            string startElement = ELEMENT_XML_DOCUMENT_ROOT + "/DBMSInformation/";

            XmlNode node = ReadXmlDocument.SelectSingleNode(startElement + "DataSourceName");
            if(node != null)
            {
                // InnerText is taken untrimmed here, unlike the attribute values below, which are
                // trimmed.
                sDataBaseInfo.DataSourceName = node.InnerText;
            }
            else
            {
                return ERetOfRead.ERR_DBMS_INFO;
            }

            XmlNode node2 = ReadXmlDocument.SelectSingleNode(startElement + "ConnectInformation");
            if (node2 != null)
            {
                // Only serviceName and database are recognised, matched exactly and
                // case-sensitively; other attributes are ignored.
                foreach (XmlNode attr in node2.Attributes)
                {
                    switch (attr.Name)
                    {
                        case "serviceName":
                            {
                                sDataBaseInfo.ServiceName = attr.Value.Trim();
                                break;
                            }
                        case "database":
                            {
                                sDataBaseInfo.DataBaseName = attr.Value.Trim();
                                break;
                            }
                    }
                }
                // A missing attribute leaves its field as it was on entry, so this check fails the
                // read only when the field is still null after the loop.
                if ((sDataBaseInfo.ServiceName == null) || (sDataBaseInfo.DataBaseName == null))
                {

                    return ERetOfRead.ERR_DBMS_INFO;
                }
            }
            else
            {
                return ERetOfRead.ERR_DBMS_INFO;
            }

            XmlNode node3 = ReadXmlDocument.SelectSingleNode(startElement + "ProductInformation");
            if (node3 != null)
            {
                // Same pattern as ConnectInformation, for the product type and version, with the
                // same null check afterwards.
                foreach (XmlNode attr in node3.Attributes)
                {
                    switch (attr.Name)
                    {
                        case "type":
                            {
                                sDataBaseInfo.ProductType = attr.Value.Trim();
                                break;
                            }
                        case "version":
                            {
                                sDataBaseInfo.ProductVersion = attr.Value.Trim();
                                break;
                            }
                    }
                }
                if ((sDataBaseInfo.ProductType == null) || (sDataBaseInfo.ProductVersion == null))
                {

                    return ERetOfRead.ERR_DBMS_INFO;
                }
            }
            else
            {
                return ERetOfRead.ERR_DBMS_INFO;
            }
            return ret;
        }
        #endregion

        #region データソース情報ファイルのリード
        //--------------------------------------------------
        // データソース情報ファイルのリード
        //--------------------------------------------------
        public ERetOfRead ReadDataSourceInformationFile(string ReadFilePath, CSchemaMngr cSchemaMngr)
        {
            // Loads every table and column alias in the file into cSchemaMngr, querying the
            // database for the names they are checked against. The steps are: check the file, pick
            // the cached or a freshly loaded document, open an ODBC connection from the schema
            // manager's connect info, run the table pass and then the column pass, and close the
            // connection.
            ERetOfRead ret = ERetOfRead.NONE;

            if (!File.Exists(ReadFilePath))
            {
                return ERetOfRead.ERR_NOT_EXIST_FILE;
            }

            XmlDocument ReadXmlDocument = null;
            if (m_ReadXmlDocument == null)
            {
                ReadXmlDocument = new XmlDocument();
                ReadXmlDocument.XmlResolver = null;
                ReadXmlDocument.Load(ReadFilePath);
            }
            else
            {
                ReadXmlDocument = m_ReadXmlDocument;
            }

            // One connection serves both passes; they use it only when a schema's table names or a
            // table's column names have not been read yet.
            CAdonetODBC aODBCAccess = new CAdonetODBC(cSchemaMngr.GetConnectInfo());
            aODBCAccess.OpenConnection();

            // The column pass runs only when the table pass succeeded, so at most one of
            // ERR_TABLE_INFO and ERR_COLUMN_INFO is reported.
            if (!ReadTableInformation(cSchemaMngr, ReadXmlDocument, aODBCAccess))
            {
                ret = ERetOfRead.ERR_TABLE_INFO;
            }
            else if (!ReadColumnInformation(cSchemaMngr, ReadXmlDocument, aODBCAccess))
            {
                ret = ERetOfRead.ERR_COLUMN_INFO;
            }

            aODBCAccess.CloseConnection();
            return ret;
        }

        public ERetOfRead ReadDataSourceInformationFileOfSave(string ReadFilePath, CSchemaMngr cSchemaMngr)
        {
            // Reads aliases without any database connection and hands them unchanged, with no
            // uniqueness suffix, to the schema manager's OfSave setters. It always parses
            // ReadFilePath afresh, ignoring m_ReadXmlDocument.
            ERetOfRead ret = ERetOfRead.NONE;

            if (!File.Exists(ReadFilePath))
            {
                return ERetOfRead.ERR_NOT_EXIST_FILE;
            }

            // A malformed file makes Load throw out of this method rather than produce an error
            // code.
            XmlDocument ReadXmlDocument = new XmlDocument();
            ReadXmlDocument.XmlResolver = null;
            ReadXmlDocument.Load(ReadFilePath);

            // Both OfSave helpers return true on every path, so apart from a missing file or a
            // throwing Load this method yields NONE.
            if (!ReadTableInformationOfSave(cSchemaMngr, ReadXmlDocument))
            {
                ret = ERetOfRead.ERR_TABLE_INFO;
            }
            else if (!ReadColumnInformationOfSave(cSchemaMngr, ReadXmlDocument))
            {
                ret = ERetOfRead.ERR_COLUMN_INFO;
            }
            return ret;
        }
        //--------------------------------------------------
        // テーブル情報のリード
        //--------------------------------------------------
        private bool ReadTableInformation(CSchemaMngr cSchemaMngr,
            XmlDocument ReadXmlDocument, CAdonetODBC cODBCAccess)
        {
            // Table pass: each child of TableInformation supplies a schema, a real table name and
            // an alias, which is made unique and set on cSchemaMngr. An entry lacking any of the
            // three attributes sets the result to false and stops the loop, and entries before it
            // stay applied.
            bool ret = true;

            string tableSchemaName = null;
            string tableName = null;
            string tableButtonName = null;
            // テーブル情報
            XmlNode node = ReadXmlDocument.SelectSingleNode(ELEMENT_XML_DOCUMENT_ROOT + "/TableInformation");
            // A file without a TableInformation element counts as success with nothing applied.
            if (node != null)
            {
                // Every child is treated as a table entry, whatever its element name.
                foreach (XmlNode parentNode in node.ChildNodes)
                {
                    // Reset for each entry so a value from the previous element cannot fill a gap
                    // in this one.
                    tableSchemaName = null;
                    tableName = null;
                    tableButtonName = null;
                    foreach (XmlNode attr in parentNode.Attributes)
                    {
                        switch (attr.Name)
                        {
                            case ATTR_SCHEMA_NAME:
                                {
                                    tableSchemaName = attr.Value.Trim();
                                    break;
                                }
                            case ATTR_TABLE_NAME:
                                {
                                    tableName = attr.Value.Trim();
                                    break;
                                }
                            case ATTR_BUTTON_NAME:
                                {
                                    tableButtonName = attr.Value.Trim();
                                    // An alias equal to "schema.table" is collapsed to the bare
                                    // table name; for example, schemaName="dbo", tableName="T1",
                                    // buttonName="dbo.T1" gives "T1". The comparison uses the
                                    // values collected so far, so it only matches when schemaName
                                    // and tableName come before buttonName in the attribute list,
                                    // which is the order the writer emits.
                                    if (tableButtonName == string.Format("{0}.{1}", tableSchemaName, tableName))
                                    {
                                        tableButtonName = tableName;
                                    }
                                    break;
                                }
                        }
                    }

                    if ((tableSchemaName != null) && (tableName != null) && (tableButtonName != null))
                    {
                        // A schema's table names are fetched from the database only while the
                        // manager has not read them. Any failure is rethrown as a CDBAException
                        // naming the schema, and the rest of the file is not read.
                        if (!cSchemaMngr.IsReadTableName(tableSchemaName))
                        {
                            try
                            {
                                cSchemaMngr.ReadTableNameOfDB(tableSchemaName, cODBCAccess);
                            }
                            catch (Exception ex)
                            {
                                // The original exception's message is folded into the new text;
                                // every such rethrow in this class passes "別名設定" as the second
                                // argument.
                                throw new CDBAException(string.Format("問題が検出されたため、<{0}>のテーブル情報が取得できませんでした。\n{1}", tableSchemaName, ex.Message), "別名設定");
                            }
                        }

                        // Keeps the file's alias if it is free; otherwise it tries "alias(1)",
                        // "alias(2)" and so on until IsExistSameNameTable reports no clash for
                        // this table. The counter starts at 1 for each entry.
                        string saveButtonName = tableButtonName;
                        int count = 1;
                        while (cSchemaMngr.IsExistSameNameTable(tableSchemaName, tableName, saveButtonName))
                        {	// 同一の別名が存在したら
                            saveButtonName = string.Format(STR_OTHER_NAME_FORMAT, tableButtonName, count++);
                        }
                        // The real table name goes with the chosen alias so the manager knows
                        // which table it belongs to.
                        cSchemaMngr.SetTableInfo(tableSchemaName, tableName, saveButtonName);
                    }
                    else
                    {
                        ret = false;
                        break;
                    }
                }
            }

            return ret;
        }
        //--------------------------------------------------
        // テーブル情報のリード
        //--------------------------------------------------
        private bool ReadTableInformationOfSave(CSchemaMngr cSchemaMngr, XmlDocument ReadXmlDocument)
        {
            // Save-time table pass with the same attribute parsing, including the "schema.table"
            // collapse, but no database access and no uniqueness suffix. Entries with a missing
            // attribute are skipped rather than failing, so the method always returns true.
            bool ret = true;

            string tableSchemaName = null;
            string tableName = null;
            string tableButtonName = null;
            // テーブル情報
            XmlNode node = ReadXmlDocument.SelectSingleNode(ELEMENT_XML_DOCUMENT_ROOT + "/TableInformation");
            if (node != null)
            {
                foreach (XmlNode parentNode in node.ChildNodes)
                {
                    tableSchemaName = null;
                    tableName = null;
                    tableButtonName = null;
                    foreach (XmlNode attr in parentNode.Attributes)
                    {
                        switch (attr.Name)
                        {
                            case ATTR_SCHEMA_NAME:
                                {
                                    tableSchemaName = attr.Value.Trim();
                                    break;
                                }
                            case ATTR_TABLE_NAME:
                                {
                                    tableName = attr.Value.Trim();
                                    break;
                                }
                            case ATTR_BUTTON_NAME:
                                {
                                    tableButtonName = attr.Value.Trim();
                                    if (tableButtonName == string.Format("{0}.{1}", tableSchemaName, tableName))
                                    {
                                        tableButtonName = tableName;
                                    }
                                    break;
                                }
                        }
                    }

                    if ((tableSchemaName != null) && (tableName != null) && (tableButtonName != null))
                    {
                        // The alias is handed over only for schemas whose table names the manager
                        // has not read; entries for a schema already read are ignored here.
                        if (!cSchemaMngr.IsReadTableName(tableSchemaName))
                        {
                            cSchemaMngr.SetUserTableNameOfSave(tableSchemaName, tableName, tableButtonName);
                        }
                    }
                }
            }

            return ret;
        }
        //--------------------------------------------------
        // カラム情報のリード
        //--------------------------------------------------
        private bool ReadColumnInformation(CSchemaMngr cSchemaMngr,
            XmlDocument ReadXmlDocument, CAdonetODBC cODBCAccess)
        {
            // Column pass: walks the ColumnInformation elements and, for each ColumnFactor whose
            // table exists in cSchemaMngr, sets a unique column alias. Table and column names are
            // loaded from the database when they are not yet known.
            bool ret = true;

            // カラム情報
            XmlNode node = ReadXmlDocument.SelectSingleNode(ELEMENT_XML_DOCUMENT_ROOT + "/ColumnInformation");
            // Schemas whose table names were fetched during this call. Together with
            // IsReadTableName it keeps ReadTableNameOfDB from running twice for one schema within
            // the walk.
            List<string> tableSchemaNameList = new List<string>();
            // SelectSingleNode returns only the first ColumnInformation under the root. The loop
            // then follows NextSibling and stops at the first sibling with another name, so the
            // ColumnInformation elements must be consecutive, as the writer places them. With none
            // present, node is null and the loop does not run.
            for (XmlNode firstNode = node; firstNode != null; firstNode = firstNode.NextSibling)
            {
                if ("ColumnInformation" != firstNode.Name)
                {
                    break;
                }

                string tableSchemaName = null;
                string tableName = null;
                foreach (XmlNode attr in firstNode.Attributes)
                {
                    switch (attr.Name)
                    {
                        case ATTR_SCHEMA_NAME:
                            {
                                tableSchemaName = attr.Value.Trim();
                                break;
                            }
                        case ATTR_TABLE_NAME:
                            {
                                tableName = attr.Value.Trim();
                                break;
                            }
                    }
                }
                // A ColumnInformation missing schemaName or tableName makes the pass return false
                // and ends the walk; elements before it stay applied.
                if ((tableSchemaName != null) && (tableName != null))
                {
                    if (!cSchemaMngr.IsReadTableName(tableSchemaName))
                    {
                        if (!tableSchemaNameList.Contains(tableSchemaName))
                        {	// リード中でなかったら
                            try
                            {
                                cSchemaMngr.ReadTableNameOfDB(tableSchemaName, cODBCAccess);
                                // The schema is recorded only after a successful fetch; a failure
                                // throws out of the method instead.
                                tableSchemaNameList.Add(tableSchemaName);
                            }
                            catch (Exception ex)
                            {
                                throw new CDBAException(string.Format("問題が検出されたため、<{0}>のテーブル情報が取得できませんでした。\n{1}", tableSchemaName, ex.Message), "別名設定");
                            }
                        }
                    }

                    foreach (XmlNode columnNode in firstNode.ChildNodes)
                    {
                        // Children with any other name are ignored.
                        if (ELEMENT_COLUMN_FACTOR == columnNode.Name)
                        {
                            string columnName = null;
                            string columnButtonName = null;
                            foreach (XmlNode attr in columnNode.Attributes)
                            {
                                switch (attr.Name)
                                {
                                    case ATTR_COLUMN_NAME:
                                        {
                                            columnName = attr.Value.Trim();
                                            break;
                                        }
                                    case ATTR_BUTTON_NAME:
                                        {
                                            columnButtonName = attr.Value.Trim();
                                            break;
                                        }
                                }
                            }
                            // ColumnFactors missing an attribute, or whose table the schema
                            // manager does not know, are skipped without affecting the result.
                            if ((columnName != null) && (columnButtonName != null)
                                && cSchemaMngr.IsExitTableName(tableSchemaName, tableName))
                            {
                                // Column names are read from the database once per table, when the
                                // manager has none for it. A failure is rethrown as a
                                // CDBAException naming schema and table.
                                if (!cSchemaMngr.IsExistColumnName(tableSchemaName, tableName))
                                {
                                    try
                                    {
                                        cSchemaMngr.ReadColumnNameOfDB(tableSchemaName, tableName, cODBCAccess);
                                    }
                                    catch (Exception ex)
                                    {
                                        throw new CDBAException(string.Format("問題が検出されたため、<{0}:{1}>のカラム情報が取得できませんでした。\n{2}", tableSchemaName, tableName, ex.Message), "別名設定");
                                    }
                                }

                                int count = 1;
                                string saveButtonName = columnButtonName;
                                // Same suffix scheme as for tables: if "Amount" is taken it
                                // becomes "Amount(1)", then "Amount(2)", until
                                // IsExistSameNameColumn reports no clash for this column of this
                                // table.
                                while (cSchemaMngr.IsExistSameNameColumn(tableSchemaName, tableName, columnName, saveButtonName))
                                {	// 同一の別名が存在したら
                                    saveButtonName = string.Format(STR_OTHER_NAME_FORMAT, columnButtonName, count++);
                                }
                                cSchemaMngr.SetColumnName(tableSchemaName, tableName, columnName, saveButtonName);
                            }
                        }
                    }
                }
                else
                {
                    ret = false;
                    break;
                }
            }

            return ret;
        }
        //--------------------------------------------------
        // カラム情報のリード
        //--------------------------------------------------
        private bool ReadColumnInformationOfSave(CSchemaMngr cSchemaMngr, XmlDocument ReadXmlDocument)
        {
            // Save-time column pass with no database access, no table existence check and no
            // suffixing; each complete ColumnFactor goes straight to SetColumnNameOfSave.
            // Incomplete ColumnInformation or ColumnFactor entries are skipped, so the result is
            // always true.
            bool ret = true;

            // カラム情報
            XmlNode node = ReadXmlDocument.SelectSingleNode(ELEMENT_XML_DOCUMENT_ROOT + "/ColumnInformation");
            List<string> tableSchemaNameList = new List<string>();
            // Walks the consecutive ColumnInformation siblings the same way as the database-backed
            // column pass.
            for (XmlNode firstNode = node; firstNode != null; firstNode = firstNode.NextSibling)
            {
                if ("ColumnInformation" != firstNode.Name)
                {
                    break;
                }

                string tableSchemaName = null;
                string tableName = null;
                foreach (XmlNode attr in firstNode.Attributes)
                {
                    switch (attr.Name)
                    {
                        case ATTR_SCHEMA_NAME:
                            {
                                tableSchemaName = attr.Value.Trim();
                                break;
                            }
                        case ATTR_TABLE_NAME:
                            {
                                tableName = attr.Value.Trim();
                                break;
                            }
                    }
                }
                if ((tableSchemaName != null) && (tableName != null))
                {
                    foreach (XmlNode columnNode in firstNode.ChildNodes)
                    {
                        if (ELEMENT_COLUMN_FACTOR == columnNode.Name)
                        {
                            string columnName = null;
                            string columnButtonName = null;
                            foreach (XmlNode attr in columnNode.Attributes)
                            {
                                switch (attr.Name)
                                {
                                    case ATTR_COLUMN_NAME:
                                        {
                                            columnName = attr.Value.Trim();
                                            break;
                                        }
                                    case ATTR_BUTTON_NAME:
                                        {
                                            columnButtonName = attr.Value.Trim();
                                            break;
                                        }
                                }
                            }
                            if ((columnName != null) && (columnButtonName != null))
                            {
                                cSchemaMngr.SetColumnNameOfSave(tableSchemaName, tableName, columnName, columnButtonName);
                            }
                        }
                    }
                }
            }

            return ret;
        }
        //--------------------------------------------------
        // スキーマのテーブル情報のリード
        //--------------------------------------------------
        public ERetOfRead ReadSchemaDataSourceInformationFile(string ReadFilePath, string TargetSchemaName, CSchemaMngr cSchemaMngr)
        {
            // Applies only the aliases that belong to TargetSchemaName, for both tables and
            // columns, while a marquee progress dialog is shown. The connection is opened before
            // the dialog is created and closed after it is disposed.
            ERetOfRead ret = ERetOfRead.NONE;

            if (!File.Exists(ReadFilePath))
            {
                return ERetOfRead.ERR_NOT_EXIST_FILE;
            }

            XmlDocument ReadXmlDocument;
            if (m_ReadXmlDocument == null)
            {
                ReadXmlDocument = new XmlDocument();
                ReadXmlDocument.XmlResolver = null;
                ReadXmlDocument.Load(ReadFilePath);
            }
            else
            {
                ReadXmlDocument = m_ReadXmlDocument;
            }

            CAdonetODBC aODBCAccess = new CAdonetODBC(cSchemaMngr.GetConnectInfo());
            aODBCAccess.OpenConnection();

            // The using block disposes the dialog even when a CDBAException escapes from the read.
            using (CProgressDialog progressDlg = new CProgressDialog())
            {
                progressDlg.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
                // The dialog is hidden when CDBAException.ActionMode is TASK_SCHEDULE and visible
                // otherwise; Show is called in both cases.
                progressDlg.Visible = ((CDBAException.ActionMode == CDBAException.EActionMode.TASK_SCHEDULE) ? false : true);
                progressDlg.Show();

                // ReadSchemaInformation returns true on every path, including cancellation, so
                // this method reports NONE unless the file is missing or an exception escapes.
                if (!ReadSchemaInformation(TargetSchemaName, cSchemaMngr, ReadXmlDocument, aODBCAccess, progressDlg))
                {
                    ret = ERetOfRead.ERR_TABLE_INFO;
                }
            }

            aODBCAccess.CloseConnection();
            return ret;
        }
        //--------------------------------------------------
        // スキーマ(Schema)のテーブル(Table)情報のリード
        //--------------------------------------------------
        private bool ReadSchemaInformation(string TargetSchemaName,
            CSchemaMngr cSchemaMngr, XmlDocument ReadXmlDocument, CAdonetODBC cODBCAccess, CProgressDialog cProgressDialog)
        {
            // Combined table and column pass limited to one schema, updating the progress text as
            // it goes. Unlike the unfiltered passes, entries that are incomplete or belong to
            // another schema are skipped silently, and the result is always true.
            bool ret = true;

            string tableSchemaName = null;
            string tableName = null;
            string tableButtonName = null;
            // テーブル情報
            cProgressDialog.ProcessContents = string.Format("スキーマ:{0}のテーブル情報を取得しています。", TargetSchemaName);
            // Processes pending window messages so the dialog can repaint and register a cancel
            // request while this method is working.
            System.Windows.Forms.Application.DoEvents();

            XmlNode node = ReadXmlDocument.SelectSingleNode(ELEMENT_XML_DOCUMENT_ROOT + "/TableInformation");
            if (node != null)
            {
                foreach (XmlNode parentNode in node.ChildNodes)
                {
                    tableSchemaName = null;
                    tableName = null;
                    tableButtonName = null;
                    foreach (XmlNode attr in parentNode.Attributes)
                    {
                        switch (attr.Name)
                        {
                            case ATTR_SCHEMA_NAME:
                                {
                                    tableSchemaName = attr.Value.Trim();
                                    break;
                                }
                            case ATTR_TABLE_NAME:
                                {
                                    tableName = attr.Value.Trim();
                                    break;
                                }
                            case ATTR_BUTTON_NAME:
                                {
                                    tableButtonName = attr.Value.Trim();
                                    if (tableButtonName == string.Format("{0}.{1}", tableSchemaName, tableName))
                                    {
                                        tableButtonName = tableName;
                                    }
                                    break;
                                }
                        }
                    }

                    // The schema filter applies after parsing, so an entry for another schema
                    // costs only its attribute parsing.
                    if ((tableSchemaName != null) && (TargetSchemaName == tableSchemaName) 
                        && (tableName != null) && (tableButtonName != null))
                    {
                        if (!cSchemaMngr.IsReadTableName(tableSchemaName))
                        {
                            try
                            {
                                cSchemaMngr.ReadTableNameOfDB(tableSchemaName, cODBCAccess);
                            }
                            catch (Exception ex)
                            {
                                throw new CDBAException(string.Format("問題が検出されたため、<{0}>のテーブル情報が取得できませんでした。\n{1}", tableSchemaName, ex.Message), "別名設定");
                            }
                        }

                        string saveButtonName = tableButtonName;
                        int count = 1;
                        while (cSchemaMngr.IsExistSameNameTable(tableSchemaName, tableName, saveButtonName))
                        {	// 同一の別名が存在したら
                            saveButtonName = string.Format(STR_OTHER_NAME_FORMAT, tableButtonName, count++);
                        }
                        cSchemaMngr.SetTableInfo(tableSchemaName, tableName, saveButtonName);

                        // Cancellation is checked after each applied table alias and returns at
                        // once, which also skips the column section; aliases already set remain.
                        if (cProgressDialog.IsCancel)
                        {
                            return ret;
                        }
                    }
                }
            }

            XmlNode node2 = ReadXmlDocument.SelectSingleNode(ELEMENT_XML_DOCUMENT_ROOT + "/ColumnInformation");
            // Same per-call list of fetched schemas as in the column pass; here it only ever holds
            // the target schema.
            List<string> tableSchemaNameList = new List<string>();
            for (XmlNode firstNode = node2; firstNode != null; firstNode = firstNode.NextSibling)
            {
                if ("ColumnInformation" != firstNode.Name)
                {
                    break;
                }

                string tableSchemaName2 = null;
                string tableName2 = null;
                foreach (XmlNode attr in firstNode.Attributes)
                {
                    switch (attr.Name)
                    {
                        case ATTR_SCHEMA_NAME:
                            {
                                tableSchemaName2 = attr.Value.Trim();
                                break;
                            }
                        case ATTR_TABLE_NAME:
                            {
                                tableName2 = attr.Value.Trim();
                                break;
                            }
                    }
                }
                // Only the schema is filtered here, so every ColumnInformation of the target
                // schema is processed, whatever its table.
                if ((tableSchemaName2 != null) && (TargetSchemaName == tableSchemaName2))
                {
                    if (!cSchemaMngr.IsReadTableName(tableSchemaName2))
                    {
                        if (!tableSchemaNameList.Contains(tableSchemaName2))
                        {	// リード中でなかったら
                            try
                            {
                                cSchemaMngr.ReadTableNameOfDB(tableSchemaName2, cODBCAccess);
                                tableSchemaNameList.Add(tableSchemaName2);
                            }
                            catch (Exception ex)
                            {
                                throw new CDBAException(string.Format("問題が検出されたため、<{0}>のテーブル情報が取得できませんでした。\n{1}", tableSchemaName2, ex.Message), "別名設定");
                            }
                        }
                    }

                    foreach (XmlNode columnNode in firstNode.ChildNodes)
                    {
                        if (ELEMENT_COLUMN_FACTOR == columnNode.Name)
                        {
                            string columnName2 = null;
                            string columnButtonName2 = null;
                            foreach (XmlNode attr in columnNode.Attributes)
                            {
                                switch (attr.Name)
                                {
                                    case ATTR_COLUMN_NAME:
                                        {
                                            columnName2 = attr.Value.Trim();
                                            break;
                                        }
                                    case ATTR_BUTTON_NAME:
                                        {
                                            columnButtonName2 = attr.Value.Trim();
                                            break;
                                        }
                                }
                            }
                            if ((columnName2 != null) && (columnButtonName2 != null))
                            {
                                // The progress text is refreshed for each complete ColumnFactor,
                                // before the table-existence check.
                                cProgressDialog.ProcessContents = string.Format("スキーマ:{0}のテーブル:{1}のカラム情報を取得しています。", TargetSchemaName, tableName2);
                                System.Windows.Forms.Application.DoEvents();

                                if (cSchemaMngr.IsExitTableName(tableSchemaName2, tableName2))
                                {
                                    if (!cSchemaMngr.IsExistColumnName(tableSchemaName2, tableName2))
                                    {
                                        try
                                        {
                                            cSchemaMngr.ReadColumnNameOfDB(tableSchemaName2, tableName2, cODBCAccess);
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new CDBAException(string.Format("問題が検出されたため、<{0}:{1}>のカラム情報が取得できませんでした。\n{2}", tableSchemaName2, tableName2, ex.Message), "別名設定");
                                        }
                                    }

                                    int count = 1;
                                    string saveButtonName = columnButtonName2;
                                    while (cSchemaMngr.IsExistSameNameColumn(tableSchemaName2, tableName2, columnName2, saveButtonName))
                                    {	// 同一の別名が存在したら
                                        saveButtonName = string.Format(STR_OTHER_NAME_FORMAT, columnButtonName2, count++);
                                    }
                                    cSchemaMngr.SetColumnName(tableSchemaName2, tableName2, columnName2, saveButtonName);

                                    // Checked after each applied column alias; returning here
                                    // leaves the later columns unread.
                                    if (cProgressDialog.IsCancel)
                                    {
                                        return ret;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return ret;
        }
        //--------------------------------------------------
        // スキーマのテーブル情報のリード
        //--------------------------------------------------
        public ERetOfRead ReadTableDataSourceInformationFile(string ReadFilePath, string TargetSchemaName, CSchemaMngr cSchemaMngr)
        {
            // Applies the table aliases of TargetSchemaName only, using the database connection
            // for name lookups; column aliases in the file are not touched.
            ERetOfRead ret = ERetOfRead.NONE;

            if (!File.Exists(ReadFilePath))
            {
                return ERetOfRead.ERR_NOT_EXIST_FILE;
            }

            XmlDocument ReadXmlDocument;
            if (m_ReadXmlDocument == null)
            {
                ReadXmlDocument = new XmlDocument();
                ReadXmlDocument.XmlResolver = null;
                ReadXmlDocument.Load(ReadFilePath);
            }
            else
            {
                ReadXmlDocument = m_ReadXmlDocument;
            }

            CAdonetODBC aODBCAccess = new CAdonetODBC(cSchemaMngr.GetConnectInfo());
            aODBCAccess.OpenConnection();

            // The filtered ReadTableInformation overload returns true on every path, so the result
            // is NONE unless the file is missing or an exception escapes.
            if (!ReadTableInformation(TargetSchemaName, cSchemaMngr, ReadXmlDocument, aODBCAccess))
            {
                ret = ERetOfRead.ERR_TABLE_INFO;
            }
            aODBCAccess.CloseConnection();
            return ret;
        }
        //--------------------------------------------------
        // スキーマ(Schema)のテーブル(Table)情報のリード
        //--------------------------------------------------
        private bool ReadTableInformation(string TargetSchemaName,
            CSchemaMngr cSchemaMngr, XmlDocument ReadXmlDocument, CAdonetODBC cODBCAccess)
        {
            // Same per-entry handling as the unfiltered table pass, but entries that are
            // incomplete or belong to another schema are skipped instead of ending the loop.
            bool ret = true;

            string tableSchemaName = null;
            string tableName = null;
            string tableButtonName = null;
            // テーブル情報
            XmlNode node = ReadXmlDocument.SelectSingleNode(ELEMENT_XML_DOCUMENT_ROOT + "/TableInformation");
            if (node != null)
            {
                foreach (XmlNode parentNode in node.ChildNodes)
                {
                    tableSchemaName = null;
                    tableName = null;
                    tableButtonName = null;
                    foreach (XmlNode attr in parentNode.Attributes)
                    {
                        switch (attr.Name)
                        {
                            case ATTR_SCHEMA_NAME:
                                {
                                    tableSchemaName = attr.Value.Trim();
                                    break;
                                }
                            case ATTR_TABLE_NAME:
                                {
                                    tableName = attr.Value.Trim();
                                    break;
                                }
                            case ATTR_BUTTON_NAME:
                                {
                                    tableButtonName = attr.Value.Trim();
                                    if (tableButtonName == string.Format("{0}.{1}", tableSchemaName, tableName))
                                    {
                                        tableButtonName = tableName;
                                    }
                                    break;
                                }
                        }
                    }

                    if ((tableSchemaName != null) && (TargetSchemaName == tableSchemaName)
                        && (tableName != null) && (tableButtonName != null))
                    {
                        if (!cSchemaMngr.IsReadTableName(tableSchemaName))
                        {
                            try
                            {
                                cSchemaMngr.ReadTableNameOfDB(tableSchemaName, cODBCAccess);
                            }
                            catch (Exception ex)
                            {
                                throw new CDBAException(string.Format("問題が検出されたため、<{0}>のテーブル情報が取得できませんでした。\n{1}", tableSchemaName, ex.Message), "別名設定");
                            }
                        }

                        string saveButtonName = tableButtonName;
                        int count = 1;
                        // Same suffix loop as the unfiltered table pass, starting again at 1 for
                        // each entry.
                        while (cSchemaMngr.IsExistSameNameTable(tableSchemaName, tableName, saveButtonName))
                        {	// 同一の別名が存在したら
                            saveButtonName = string.Format(STR_OTHER_NAME_FORMAT, tableButtonName, count++);
                        }
                        cSchemaMngr.SetTableInfo(tableSchemaName, tableName, saveButtonName);
                    }
                }
            }

            return ret;
        }
        //--------------------------------------------------
        // スキーマのカラム情報のリード
        //--------------------------------------------------
        public ERetOfRead ReadColumnDataSourceInformationFile(string ReadFilePath, string TargetSchemaName, string TargetTableName, CSchemaMngr cSchemaMngr)
        {
            // Applies the column aliases of one table, TargetTableName in TargetSchemaName, using
            // the database connection to load names as needed.
            ERetOfRead ret = ERetOfRead.NONE;

            if (!File.Exists(ReadFilePath))
            {
                return ERetOfRead.ERR_NOT_EXIST_FILE;
            }

            XmlDocument ReadXmlDocument;
            if (m_ReadXmlDocument == null)
            {
                ReadXmlDocument = new XmlDocument();
                ReadXmlDocument.XmlResolver = null;
                ReadXmlDocument.Load(ReadFilePath);
            }
            else
            {
                ReadXmlDocument = m_ReadXmlDocument;
            }

            CAdonetODBC aODBCAccess = new CAdonetODBC(cSchemaMngr.GetConnectInfo());
            aODBCAccess.OpenConnection();

            // The filtered ReadColumnInformation overload returns true on every path, so
            // ERR_COLUMN_INFO is not produced here.
            if (!ReadColumnInformation(TargetSchemaName, TargetTableName, cSchemaMngr, ReadXmlDocument, aODBCAccess))
            {
                ret = ERetOfRead.ERR_COLUMN_INFO;
            }

            aODBCAccess.CloseConnection();
            return ret;
        }
        //--------------------------------------------------
        // カラム情報のリード
        //--------------------------------------------------
        private bool ReadColumnInformation(string TargetSchemaName, string TargetTableName, CSchemaMngr cSchemaMngr,
            XmlDocument ReadXmlDocument, CAdonetODBC cODBCAccess)
        {
            // Like the unfiltered column pass, but only ColumnInformation elements matching both
            // target names are processed. Others, including incomplete ones, are skipped and the
            // result stays true.
            bool ret = true;

            // カラム情報
            XmlNode node = ReadXmlDocument.SelectSingleNode(ELEMENT_XML_DOCUMENT_ROOT + "/ColumnInformation");
            List<string> tableSchemaNameList = new List<string>();
            for (XmlNode firstNode = node; firstNode != null; firstNode = firstNode.NextSibling)
            {
                if ("ColumnInformation" != firstNode.Name)
                {
                    break;
                }

                string tableSchemaName = null;
                string tableName = null;
                foreach (XmlNode attr in firstNode.Attributes)
                {
                    switch (attr.Name)
                    {
                        case ATTR_SCHEMA_NAME:
                            {
                                tableSchemaName = attr.Value.Trim();
                                break;
                            }
                        case ATTR_TABLE_NAME:
                            {
                                tableName = attr.Value.Trim();
                                break;
                            }
                    }
                }
                // Every matching element along the sibling walk is processed, not just the first.
                if ((tableSchemaName != null) && (TargetSchemaName == tableSchemaName) 
                    && (tableName != null) && (TargetTableName == tableName))
                {
                    if (!cSchemaMngr.IsReadTableName(tableSchemaName))
                    {
                        if (!tableSchemaNameList.Contains(tableSchemaName))
                        {	// リード中でなかったら
                            try
                            {
                                cSchemaMngr.ReadTableNameOfDB(tableSchemaName, cODBCAccess);
                                tableSchemaNameList.Add(tableSchemaName);
                            }
                            catch (Exception ex)
                            {
                                throw new CDBAException(string.Format("問題が検出されたため、<{0}>のテーブル情報が取得できませんでした。\n{1}", tableSchemaName, ex.Message), "別名設定");
                            }
                        }
                    }

                    foreach (XmlNode columnNode in firstNode.ChildNodes)
                    {
                        if (ELEMENT_COLUMN_FACTOR == columnNode.Name)
                        {
                            string columnName = null;
                            string columnButtonName = null;
                            foreach (XmlNode attr in columnNode.Attributes)
                            {
                                switch (attr.Name)
                                {
                                    case ATTR_COLUMN_NAME:
                                        {
                                            columnName = attr.Value.Trim();
                                            break;
                                        }
                                    case ATTR_BUTTON_NAME:
                                        {
                                            columnButtonName = attr.Value.Trim();
                                            break;
                                        }
                                }
                            }
                            if ((columnName != null) && (columnButtonName != null)
                                && cSchemaMngr.IsExitTableName(tableSchemaName, tableName))
                            {
                                if (!cSchemaMngr.IsExistColumnName(tableSchemaName, tableName))
                                {
                                    try
                                    {
                                        // Loaded once per table when the manager has no column
                                        // names for it; the walk stops with a CDBAException on
                                        // failure.
                                        cSchemaMngr.ReadColumnNameOfDB(tableSchemaName, tableName, cODBCAccess);
                                    }
                                    catch (Exception ex)
                                    {
                                        throw new CDBAException(string.Format("問題が検出されたため、<{0}:{1}>のカラム情報が取得できませんでした。\n{2}", tableSchemaName, tableName, ex.Message), "別名設定");
                                    }
                                }

                                int count = 1;
                                string saveButtonName = columnButtonName;
                                while (cSchemaMngr.IsExistSameNameColumn(tableSchemaName, tableName, columnName, saveButtonName))
                                {	// 同一の別名が存在したら
                                    saveButtonName = string.Format(STR_OTHER_NAME_FORMAT, columnButtonName, count++);
                                }
                                cSchemaMngr.SetColumnName(tableSchemaName, tableName, columnName, saveButtonName);
                            }
                        }
                    }
                }
            }

            return ret;
        }
        //--------------------------------------------------
        // ＤＢＭＳ情報のリード
        //--------------------------------------------------
        public ERetOfRead ReadDBMSInformation(string ReadFilePath, CHtmlSchemaMngr cHtmlSchemaMngr)
        {
            // Despite its name, this overload reads the table and column alias sections, not
            // DBMSInformation, into a CHtmlSchemaMngr, with no database access and no suffixing.
            // It always parses ReadFilePath afresh, and the column pass runs only if the table
            // pass succeeded.
            ERetOfRead ret = ERetOfRead.NONE;

            if (!File.Exists(ReadFilePath))
            {
                return ERetOfRead.ERR_NOT_EXIST_FILE;
            }

            // Unlike the CSchemaMngr overload, the cached document is never consulted here.
            XmlDocument ReadXmlDocument = new XmlDocument();
            ReadXmlDocument.XmlResolver = null;
            ReadXmlDocument.Load(ReadFilePath);

            if (!ReadTableInformation(cHtmlSchemaMngr, ReadXmlDocument))
            {
                ret = ERetOfRead.ERR_TABLE_INFO;
            }
            else if (!ReadColumnInformation(cHtmlSchemaMngr, ReadXmlDocument))
            {
                ret = ERetOfRead.ERR_COLUMN_INFO;
            }
            return ret;
        }
        //--------------------------------------------------
        // テーブル情報のリード
        //--------------------------------------------------
        private bool ReadTableInformation(CHtmlSchemaMngr cHtmlSchemaMngr, XmlDocument ReadXmlDocument)
        {
            // Hands each complete table entry, after the "schema.table" collapse, to
            // SetUserTableName. The first entry with a missing attribute returns false and stops
            // the loop.
            bool ret = true;

            string tableSchemaName = null;
            string tableName = null;
            string tableButtonName = null;
            // テーブル情報
            XmlNode node = ReadXmlDocument.SelectSingleNode(ELEMENT_XML_DOCUMENT_ROOT + "/TableInformation");
            if (node != null)
            {
                foreach (XmlNode parentNode in node.ChildNodes)
                {
                    tableSchemaName = null;
                    tableName = null;
                    tableButtonName = null;
                    foreach (XmlNode attr in parentNode.Attributes)
                    {
                        switch (attr.Name)
                        {
                            case ATTR_SCHEMA_NAME:
                                {
                                    tableSchemaName = attr.Value.Trim();
                                    break;
                                }
                            case ATTR_TABLE_NAME:
                                {
                                    tableName = attr.Value.Trim();
                                    break;
                                }
                            case ATTR_BUTTON_NAME:
                                {
                                    tableButtonName = attr.Value.Trim();
                                    if (tableButtonName == string.Format("{0}.{1}", tableSchemaName, tableName))
                                    {
                                        tableButtonName = tableName;
                                    }
                                    break;
                                }
                        }
                    }

                    if ((tableSchemaName != null) && (tableName != null) && (tableButtonName != null))
                    {
                        cHtmlSchemaMngr.SetUserTableName(tableSchemaName, tableName, tableButtonName);
                    }
                    else
                    {
                        ret = false;
                        break;
                    }
                }
            }

            return ret;
        }
        //--------------------------------------------------
        // カラム情報のリード
        //--------------------------------------------------
        private bool ReadColumnInformation(CHtmlSchemaMngr cHtmlSchemaMngr, XmlDocument ReadXmlDocument)
        {
            // Walks the consecutive ColumnInformation siblings and passes each complete
            // ColumnFactor to SetUserColumnName, with no check that the table exists. A
            // ColumnInformation missing schemaName or tableName ends the walk with false.
            bool ret = true;

            // カラム情報
            XmlNode node = ReadXmlDocument.SelectSingleNode(ELEMENT_XML_DOCUMENT_ROOT + "/ColumnInformation");
            List<string> tableSchemaNameList = new List<string>();
            for (XmlNode firstNode = node; firstNode != null; firstNode = firstNode.NextSibling)
            {
                if ("ColumnInformation" != firstNode.Name)
                {
                    break;
                }

                string tableSchemaName = null;
                string tableName = null;
                foreach (XmlNode attr in firstNode.Attributes)
                {
                    switch (attr.Name)
                    {
                        case ATTR_SCHEMA_NAME:
                            {
                                tableSchemaName = attr.Value.Trim();
                                break;
                            }
                        case ATTR_TABLE_NAME:
                            {
                                tableName = attr.Value.Trim();
                                break;
                            }
                    }
                }
                if ((tableSchemaName != null) && (tableName != null))
                {
                    foreach (XmlNode columnNode in firstNode.ChildNodes)
                    {
                        if (ELEMENT_COLUMN_FACTOR == columnNode.Name)
                        {
                            string columnName = null;
                            string columnButtonName = null;
                            foreach (XmlNode attr in columnNode.Attributes)
                            {
                                switch (attr.Name)
                                {
                                    case ATTR_COLUMN_NAME:
                                        {
                                            columnName = attr.Value.Trim();
                                            break;
                                        }
                                    case ATTR_BUTTON_NAME:
                                        {
                                            columnButtonName = attr.Value.Trim();
                                            break;
                                        }
                                }
                            }
                            // Incomplete ColumnFactors are skipped without affecting the result.
                            if ((columnName != null) && (columnButtonName != null))
                            {
                                cHtmlSchemaMngr.SetUserColumnName(tableSchemaName, tableName, columnName, columnButtonName);
                            }
                        }
                    }
                }
                else
                {
                    ret = false;
                    break;
                }
            }

            return ret;
        }
        #endregion
    }
}
#endregion
