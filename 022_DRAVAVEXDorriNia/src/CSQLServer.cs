/*
 * Implements the VCConnect operations for SQL Server through SqlClient. The constructor builds the
 * connection string once from the connect-info struct, quoting the password when needed, and Open
 * creates a fresh SqlConnection from it. SQLPublication runs a query and keeps one SqlDataReader
 * in m_cDataReader, which GetFieldName, GetNextRowDBData and GetColumnDBData read from; the schema
 * methods call GetSchema on the open connection instead. The query and schema methods return false
 * or an empty table when Open has not been called or no query has run. The expected order is Open,
 * SQLPublication, reads, then Close, which tears down command, reader and connection together.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Reflection;

namespace DRAVAVEX.DorriNia
{
    //SQLServerアクセス用のクラス
    public class CSQLServer : VCConnect
    {
        #region 定数宣言

        //DataBase情報
        private const string DATASOURCE_INFO = "DataSourceInformation";
        /// <summary>
        /// Read from the first row of the DataSourceInformation schema collection in
        /// GetDataBaseInfo to get the product type.
        /// </summary>
        private const string PRODUCT_NAME = "DataSourceProductName";

        //制御系文字列
        private const string STR_ORDINAL_POSITION   = "ORDINAL_POSITION";
        /// <summary>
        /// ORDINAL_POSITION is the sort key that puts columns in table order in GetColumnNames;
        /// DATA_TYPE supplies the type name stored for each column.
        /// </summary>
        private const string STR_DATA_TYPE          = "DATA_TYPE";
        /// <summary>
        /// These three characters decide in the constructor whether the password must be wrapped in
        /// quotes inside the connection string.
        /// </summary>
        private const string STR_SEMICOLON          = ";";
        private const string STR_SINGLE_QUATE       = "'";
        private const string STR_DOUBLE_QUATE       = "\"";

        //接続文字列のフォーマット
        private const string CONNECTION_STRING_FORMAT = @"Persist Security Info=False;User ID={0};Password={1};Initial Catalog={2};Data Source={3}";

        #endregion


        #region メンバ変数定義

        //接続情報用構造体
        private SCDBAccessCommon.SODBCConnectInfo  m_sConnectInfo;

        //接続用コネクション
        private SqlConnection                      m_cConnection;

        //接続文字列
        public readonly string                     m_ConnectionString;

        //接続用データリーダー
        private SqlDataReader                      m_cDataReader;

        //接続用のコマンド
        private SqlCommand                         m_cCommand;


        #endregion

        #region 定数定義

        //シノニム一覧取得用フォーマット
        private const string GET_SYNONYM_NAME_FORMAT = "SELECT name FROM sys.synonyms where SCHEMA_NAME(schema_id) = '{0}';";

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sConnectInfo">接続情報構造体</param>
        public CSQLServer(SCDBAccessCommon.SODBCConnectInfo sConnectInfo)
        {
            //引数のメンバ変数コピー
            m_sConnectInfo = sConnectInfo;

            //２重引用符 or １重引用符
            bool bAddFlag = false;
            //存在チェック
            if (!string.IsNullOrEmpty(sConnectInfo.SqlPassWord) &&
                (sConnectInfo.SqlPassWord[0] == STR_SINGLE_QUATE[0] ||
                 sConnectInfo.SqlPassWord[0] == STR_DOUBLE_QUATE[0]))
            {
                // A password starting with a quote character would otherwise be read as a quoted
                // value by the connection-string parser.
                bAddFlag = true;
            }
            //セミコロンが含まれている
            else if (sConnectInfo.SqlPassWord != null && sConnectInfo.SqlPassWord.Contains(STR_SEMICOLON))
            {
                // An unquoted semicolon would end the Password value early and turn the rest into
                // another keyword.
                bAddFlag = true;
            }

            //追加条件
            if (bAddFlag)
            {
                //'存在チェック
                string sQuate = STR_DOUBLE_QUATE;
                // Double quotes are the default wrapper; if the password itself holds a double
                // quote, single quotes are used instead so fewer characters need doubling.
                if (sConnectInfo.SqlPassWord.Contains(STR_DOUBLE_QUATE))
                {
                    // For example, a"b; contains a double quote, so it becomes 'a"b;' with no
                    // doubling needed.
                    sQuate = STR_SINGLE_QUATE;
                }

                //加工済みのパスワードを生成
                string sConvertPassWord = sQuate;
                // Each character is copied, and any that matches the chosen wrapper is written
                // twice so the parser reads it as a literal.
                foreach (char cTarget in sConnectInfo.SqlPassWord)
                {
                    sConvertPassWord += cTarget;
                    // For example, with double quotes chosen, 'x;"y would not occur (it contains a
                    // double quote), but 'x;y becomes "'x;y".
                    if (cTarget == sQuate[0])
                    {
                        sConvertPassWord += cTarget;
                    }
                }
                // The closing wrapper makes the quoted form complete, e.g. ab;c becomes "ab;c".
                sConvertPassWord += sQuate;

                //接続文字列の生成
                m_ConnectionString = string.Format(CONNECTION_STRING_FORMAT,
                                                 sConnectInfo.SqlUserName,
                                                 sConvertPassWord,
                                                 sConnectInfo.SqlDataBaseName,
                                                 sConnectInfo.SqlServerName);
                // Returning here keeps the unquoted format below from overwriting the readonly
                // field already set.
                return;
            }

            //接続文字列の生成
            m_ConnectionString = string.Format(CONNECTION_STRING_FORMAT,
                                               sConnectInfo.SqlUserName,
                                               sConnectInfo.SqlPassWord,
                                               sConnectInfo.SqlDataBaseName,
                                               sConnectInfo.SqlServerName);
        }

        #endregion

        #region アクセス系メソッド

        /// <summary>
        /// コネクションオープン
        /// </summary>
        public override void Open()
        {
            //nullでない場合
            if (m_cConnection != null)
            {
                // Close also cancels any running command and closes the reader, so reopening
                // starts from a clean state.
                Close();
            }

            //コネクション生成
            m_cConnection = new SqlConnection();
            //接続文字列設定
            m_cConnection.ConnectionString = m_ConnectionString;
            //コネクションオープン
            m_cConnection.Open();
        }
        /// <summary>
        /// コネクションクローズ
        /// </summary>
        public override void Close()
        {
            //コネクションがコマンド生成済みならば、キャンセル処理
            if (m_cCommand != null)
            {
                // Cancelling before the reader closes stops the server from continuing the query
                // while the reader is being closed.
                m_cCommand.Cancel();
            }
            //データリーダーがnullでない場合
            if (m_cDataReader != null)
            {
                //データリーダークローズ
                m_cDataReader.Close();
                // Clearing the field makes the read methods return false until a new query is
                // issued.
                m_cDataReader =  null;
            }
            //コネクションクローズ
            m_cConnection.Close();
            //コネクションリソース解放
            m_cConnection.Dispose();
            //null代入
            m_cConnection = null;
        }
        /// <summary>
        /// クエリキャンセル処理
        /// </summary>
        public override void Cancel()
        {
            //nullでない場合
            if (m_cConnection != null)
            {
                // Cancel is only a guarded Close; after it, Open must be called again before any
                // query.
                Close();
            }
        }

        /// <summary>
        /// SQL文の実行
        /// </summary>
        /// <param name="SQLString">SQLString</param>
        /// <returns>成否</returns>
        public override bool SQLPublication(string SQLString)
        {
            //成否フラグ
            bool bRes = false;

            //ConnectionがオープンされていないのにSQL文発行時
            if (m_cConnection == null)
            {
                // Without Open having been called there is no connection to run the command on, so
                // false is returned rather than throwing.
                return bRes;
            }

            //データリーダーが明示的にクローズされていない時、クローズする
            if (m_cDataReader != null)
            {
                // The reader was opened with CommandBehavior.CloseConnection, so closing it also
                // closes the connection, which is why it is reopened next.
                m_cDataReader.Close();
                // Only one reader is kept; results of the previous query are discarded at this
                // point.
                m_cDataReader = null;
                //コネクションをもう一度開く
                m_cConnection.Open();
            }

            //コマンド
            m_cCommand = new SqlCommand(SQLString, m_cConnection);
            //タイムアウト時間を無限に
            m_cCommand.CommandTimeout = 0;

            //コマンドを投げる
            m_cDataReader = m_cCommand.ExecuteReader(CommandBehavior.CloseConnection);

            //成否フラグ
            bRes = true;

            // True only means the reader was created; an error from the server surfaces as an
            // exception, not as false.
            return bRes;
        }


        #endregion

        #region データベース情報取得系メソッド

        /// <summary>
        /// テーブル名一覧を取得する
        /// </summary>
        /// <param name="SchemaName">スキーマ名</param>
        /// <param name="TableNameList">テーブル名一覧</param>
        /// <returns>成否</returns>
        public override bool GetTableNames(string SchemaName, List<SCDBAccessCommon.STableName> TableNameList )
        {
            //成否フラグ
            bool bRes = false;

            // The whole lookup is skipped and false returned when no connection is open; the list
            // is then left as it was.
            if (m_cConnection != null)
            {
                //リストのクリア
                TableNameList.Clear();

                //条件指定
                string[] sConditionValue = {null, SchemaName, null};
                //スキーマ情報を取得する
                DataTable cSchemaDataTable = m_cConnection.GetSchema(STR_TABLES, sConditionValue);

                // Each row of the Tables collection becomes one entry; an empty result leaves the
                // cleared list empty but still returns true.
                for (int nCnt = 0; nCnt < cSchemaDataTable.Rows.Count; nCnt++)
                {
                    // When the result has no TABLE_SCHEM column, the schema name given by the
                    // caller is recorded instead.
                    SCDBAccessCommon.STableName sTableNameInfo;
                    //TABLE_SCHEM列が存在する場合
                    if (cSchemaDataTable.Rows[nCnt].Table.Columns.Contains(STR_TABLE_SCHEM))
                    {
                        //スキーマ名の登録
                        sTableNameInfo.SchemaName = cSchemaDataTable.Rows[nCnt][STR_TABLE_SCHEM].ToString();
                    }
                    else
                    {
                        //スキーマ名の登録
                        sTableNameInfo.SchemaName = SchemaName;
                    }
                    //テーブル名を登録
                    sTableNameInfo.TableName = cSchemaDataTable.Rows[nCnt][STR_TABLE_NAME].ToString();
                    //テーブルエイリアス名を登録
                    sTableNameInfo.TableAliasName = "";
                    // The alias is left empty; no alias is derived from the schema data.
                    TableNameList.Add(sTableNameInfo);
                }

                //成否フラグ
                bRes = true;
            }

            return bRes;
       }

        /// <summary>
        /// ビュー名一覧を取得する
        /// </summary>
        /// <param name="SchemaName">スキーマ名</param>
        /// <param name="ViewNameList">ビュー名一覧</param>
        /// <returns>成否</returns>
        public override bool  GetViewNames(string SchemaName, List<SCDBAccessCommon.STableName> ViewNameList)
        {
            //成否フラグ
            bool bRes = false;

            // Same lookup as GetTableNames but on the Views collection, with the caller's schema
            // name always used for each entry.
            if (m_cConnection != null)
            {
                //リストのクリア
                ViewNameList.Clear();

                //条件指定
                string[] sConditionValue = {null, SchemaName, null};
                //スキーマ情報を取得する
                DataTable cSchemaDataTable = m_cConnection.GetSchema(STR_VIEWS, sConditionValue);

                // Each view row adds one entry; zero rows still returns true with an empty list.
                for (int nCnt = 0; nCnt < cSchemaDataTable.Rows.Count; nCnt++)
                {
                    // The struct is fully assigned before Add, so every field of each entry is
                    // set.
                    SCDBAccessCommon.STableName sViewNameInfo;
                    //スキーマ名の登録
                    sViewNameInfo.SchemaName = SchemaName;

                    //テーブル名を登録
                    sViewNameInfo.TableName = cSchemaDataTable.Rows[nCnt][STR_TABLE_NAME].ToString();
                    //テーブルエイリアス名を登録
                    sViewNameInfo.TableAliasName = "";
                    ViewNameList.Add(sViewNameInfo);
                }

                //成否フラグ
                bRes = true;
            }

            return bRes;
        }

        /// <summary>
        /// シノニム名一覧を取得する
        /// </summary>
        /// <param name="SchemaName">スキーマ名</param>
        /// <param name="SynonymNameList">テーブル名一覧</param>
        /// <returns>成否</returns>
        public override bool GetSynonymNames(string SchemaName, List<SCDBAccessCommon.STableName> SynonymNameList)
        {
            //成否フラグ
            bool bRes = false;

            // With an open connection the list is cleared and true returned without any entries
            // being added.
            if (m_cConnection != null)
            {
                //リストのクリア
                SynonymNameList.Clear();

                return true;
            }

            return bRes;
        }


        /// <summary>
        /// データベース情報を取得する
        /// </summary>
        /// <param name="sDataBaseInfo">データベース情報</param>
        /// <returns>成否</returns>
        public override bool GetDataBaseInfo(out SCDBAccessCommon.SDataBaseInfo sDataBaseInfo)
        {
            //成否フラグ
            bool bRes = false;

            //DataBaseInfoの初期化
            sDataBaseInfo = new SCDBAccessCommon.SDataBaseInfo();

            //Connectionがオープンされていない場合
            if (m_cConnection == null)
            {
                // The out struct is already default-initialised, so callers get empty fields along
                // with false.
                return bRes;
            }
            //データベース情報の設定
            sDataBaseInfo.DataSourceName = m_sConnectInfo.DataSourceName;
            // Database and ServerVersion come from the open connection, so they reflect the server
            // actually reached.
            sDataBaseInfo.DataBaseName = m_cConnection.Database;
            sDataBaseInfo.ProductVersion = m_cConnection.ServerVersion;

            //ProductTypeの取得
            sDataBaseInfo.ProductType = (string)m_cConnection.GetSchema(DATASOURCE_INFO).Rows[0][PRODUCT_NAME];
            //FrameworkVersionの取得
            AssemblyName AssemName = Assembly.GetAssembly(typeof(SqlConnection)).GetName();
            // The client version is the version of the assembly that contains SqlConnection, not
            // of the server.
            sDataBaseInfo.FrameworkVersion = AssemName.Version.ToString();

            //結果が取得できたらの場合
            if (!string.IsNullOrEmpty(sDataBaseInfo.FrameworkVersion) &&
                string.IsNullOrEmpty(sDataBaseInfo.ProductType) == false &&
                !string.IsNullOrEmpty(sDataBaseInfo.ProductVersion))
            {
                // Built only when all three parts are non-empty, giving "P(Client:C/Server:S)";
                // otherwise the string stays unset but true is still returned.
                sDataBaseInfo.DataBaseInfomationString = string.Format("{0}(Client:{1}/Server:{2})",
                                                                       sDataBaseInfo.ProductType,
                                                                       sDataBaseInfo.FrameworkVersion,
                                                                       sDataBaseInfo.ProductVersion);
            }

            //成否フラグ
            bRes = true;

            // True once the connection was available, regardless of whether the combined text was
            // built.
            return bRes;
        }

        #endregion

        #region テーブル項目関連メソッド

        /// <summary>
        /// 属性名と型名一式を取得
        /// </summary>
        /// <param name="SchemaName">スキーマ名</param>
        /// <param name="TableName">テーブル名</param>
        /// <param name="ColumnNameList">属性名一覧</param>
        /// <param name="ColumnAttrNameList">属性名と型名一覧</param>
        /// <returns>取得結果（False:失敗 True:成功）</returns>
        public override bool GetColumnNames(string SchemaName, string TableName, Dictionary<string, string> ColumnNameList, Dictionary<string, string> ColumnAttrNameList)
        {
            //成否フラグ
            bool bRes = false;

            // Both dictionaries are left untouched when no connection is open.
            if (m_cConnection == null)
            {
                // Returning before the Clear calls means stale contents survive a failed call.
                return bRes; 
            }

            //条件指定
            string[] sRestrictions = { null, SchemaName,  TableName, null };
            //テーブルの情報を取得
            DataTable cSchemaTable = m_cConnection.GetSchema(STR_COLUMN, sRestrictions);

            //列情報の取得
            cSchemaTable = new DataView(cSchemaTable).ToTable();
            // Sorting by ORDINAL_POSITION makes the dictionaries receive columns in their defined
            // table order.
            cSchemaTable.DefaultView.Sort = STR_ORDINAL_POSITION;
        
            //ソート済みの列情報
            cSchemaTable = cSchemaTable.DefaultView.ToTable();

            //規定値で初期化
            ColumnNameList.Clear();
            // Clearing happens only after the schema query succeeded, so an exception above leaves
            // the old contents in place.
            ColumnAttrNameList.Clear();

            //列の数ループ
            for(int i= 0; i < cSchemaTable.Rows.Count; i++)
            {
                //属性名
                string AttributeName = cSchemaTable.Rows[i][STR_COLUMN_NAME].ToString().Trim();
                //型名
                string TypeName = cSchemaTable.Rows[i][STR_DATA_TYPE].ToString().Trim();

                //属性名一覧に登録していない場合
                if (!ColumnNameList.ContainsKey(AttributeName))
                {
                    //属性名一覧に登録
                    ColumnNameList.Add(AttributeName,AttributeName);
                    //属性名と型名に登録
                    ColumnAttrNameList.Add(AttributeName,TypeName);
                }
            }
            //すべての処理がうまくいったら
            bRes = true;
            //結果を返す
            return bRes;
        }
        /// <summary>
        /// 指定テーブルのカラム名一覧を取得(ＯＲＡＣＬＥ用) 
        /// </summary>
        /// <param name="SchemaName">アクセスするＤＢのスキーマ名</param>
        /// <param name="TableName">テーブル名</param>
        /// <param name="ColumnNameList">カラム名一覧</param>
        /// <param name="ColumnAttrNameList">型名一覧</param>
        /// <returns>取得結果（False:失敗 True:成功）</returns>
        public override bool GetColumnNamesOfOracle(string SchemaName, string TableName, Dictionary<string, string> ColumnNameList, Dictionary<string, string> ColumnAttrNameList)
        {
            //成否フラグ
            bool bRes = false;

            //GetColumnNamesメソッドで実行
            bRes = GetColumnNames(SchemaName, TableName, ColumnNameList, ColumnAttrNameList);

            //成否を返す
            return bRes;
        }
        /// <summary>
        /// SQL実行時の属性名を取得
        /// </summary>
        /// <param name="FieldNames">属性名一覧</param>
        /// <returns>取得結果（False:失敗 True:成功）</returns>
        public override bool GetFieldName(List<string> FieldNames)
        {
            //成否フラグ
            bool bRes = false;

            //SQL文が発行されていない場合
            if (m_cDataReader == null)
            {
                //処理を抜ける
                return bRes; 
            }
            //属性名一覧を規定値で初期化
            FieldNames.Clear();

            //列数分のループ
            for (int i = 0; i < m_cDataReader.FieldCount; i++)
            {
                //属性名の設定
                FieldNames.Add(m_cDataReader.GetName(i));
            }
            //成否フラグ
            bRes = true;

            //結果を返す
            return bRes;
        }
        /// <summary>
        /// 属性と型名一覧を取得
        /// </summary>
        /// <param name="SchemaName">スキーマ名</param>
        /// <param name="TableName">テーブル名</param>
        /// <param name="ColumnAttrList">属性名と型名一覧</param>
        /// <returns>取得結果（False:失敗 True:成功）</returns>
        public override bool GetDataTypeInfo(string SchemaName, string TableName, Dictionary<string, string> ColumnAttrList)
        {
            //成否を格納
            bool bRes = false;

            //Connectionがオープンしていない場合
            if (m_cConnection == null)
            {
                // Unlike GetColumnNames, the columns here are neither trimmed nor sorted, and a
                // duplicate name keeps only its first row.
                return bRes;
            }

            //条件指定
            string[] sConditionValue = {null,SchemaName, TableName, null};
            //テーブル情報を取得する
            DataTable cSchemaDataTable = m_cConnection.GetSchema(STR_COLUMN, sConditionValue);

            //カラムリストの規定値で初期化
            ColumnAttrList.Clear();
            //列数分ループ回す
            for (int nCnt = 0; nCnt < cSchemaDataTable.Rows.Count; nCnt++)
            {
                //辞書に属性名が登録されていない場合
                if (!ColumnAttrList.ContainsKey(cSchemaDataTable.Rows[nCnt][STR_COLUMN_NAME].ToString()) )
                {
                    //辞書に登録
                    ColumnAttrList.Add(cSchemaDataTable.Rows[nCnt][STR_COLUMN_NAME].ToString(), cSchemaDataTable.Rows[nCnt][STR_DATA_TYPE].ToString());
                }
            }

            //成否を設定
            bRes = true;
            //成否を返す
            return bRes;


        }
        /// <summary>
        /// 属性と型名一覧を取得（ORACLE用）
        /// </summary>
        /// <param name="SchemaName">スキーマ名</param>
        /// <param name="TableName">テーブル名</param>
        /// <param name="ColumnAttrList">属性名と型名一覧</param>
        /// <returns>取得結果（False:失敗 True:成功）</returns>
        public override bool GetDataTypeInfoOfOracle(string SchemaName, string TableName, Dictionary<string, string> ColumnAttrList)
        {
            //成否フラグ
            bool bRes = false;

            //GetDataTypeInfoメソッドで実行
            bRes = GetDataTypeInfo(SchemaName, TableName, ColumnAttrList);

            //成否を返す
            return bRes;
        }

        /// <summary>
        /// インデックス一覧を取得
        /// </summary>
        /// <param name="SchemaName">スキーマ名</param>
        /// <param name="TableName">テーブル名</param>
        /// <returns>インデックス情報</returns>
        public override DataTable GetIndexsInfo(string SchemaName, string TableName)
        {
            //インデックス情報格納用
            DataTable cIndexDataTable = new DataTable();

            //コネクション確認
            if (m_cConnection != null)
            {
                //条件指定
                string[] sRestrictions = { null, SchemaName, TableName, null };
                //インデックス情報を格納
                cIndexDataTable =  m_cConnection.GetSchema(STR_INDEX, sRestrictions);    
            }

             //インデックス情報をリターン
            return cIndexDataTable;
        }

        #endregion

        #region 取得系メソッド

        /// <summary>
        /// １レコード取得
        /// </summary>
        /// <param name="RowDBData">１レコードのデータ</param>
        /// <returns>正常：True / 異常 ：False</returns>
        public override bool GetNextRowDBData(List<object> RowDBData)
        {
            //成否フラグ
            bool bRes = false;

            //SQL文が発行されていない場合
            if (m_cDataReader == null)
            {
                //成否を返す
                return bRes;
            }

            //成否フラグが立っている場合
            bRes = m_cDataReader.Read();
            // Read advances one row; at the end of the results it returns false and the list keeps
            // the previous row's values, so callers must check the return value before using the
            // list.
            if (bRes)
            {
                //データの取得可能な場合はデータを格納

                //規定値で初期化
                RowDBData.Clear();
                //列数分ループ
                for (int i = 0; i < m_cDataReader.FieldCount; i++)
                {
                    //１レコードのデータを格納
                    RowDBData.Add(m_cDataReader[i]);
                }

            }
            //成否を返す
            return bRes;
        }

        /// <summary>
        /// 指定列分のデータを取得する
        /// </summary>
        /// <param name="ColumnDBData">列ごとのデータ</param>
        /// <param name="nColumnCnt">カウント数</param>
        /// <param name="nMaxRecord">最大レコード数</param>
        /// <returns>正常：True / 異常 ：False</returns>
        public override bool GetColumnDBData(List<string> ColumnDBData, int nColumnCnt, int nMaxRecord)
        {
            //成否フラグ
            bool bRes = false;

            //SQL文が発行されていない場合
            if (m_cDataReader == null)
            {
                //成否を返す
                return bRes;
            }

            //1列分のデータ格納用リストの初期化
            ColumnDBData.Clear();
            //リードできない時にループを抜ける
            if (nColumnCnt < m_cDataReader.FieldCount)
            {
                // The count is checked before Read, so no row is consumed once nCnt reaches
                // nMaxRecord. A later call starts at the next unread row. If nColumnCnt is
                // out of range, nothing is read and false is returned.
                for (int nCnt=0; nCnt <nMaxRecord && m_cDataReader.Read() ; nCnt++)
                {
                    //総レコード分ループし、対象の列の各レコードを格納
                    ColumnDBData.Add(m_cDataReader[nColumnCnt].ToString());
                }
                //成否フラグを立てる
                bRes = true;
            }

            //成否を返す
            return bRes;
        }

        #endregion
    }
}
