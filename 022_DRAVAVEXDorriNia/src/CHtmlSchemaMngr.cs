/*
 * Keeps display names for schema objects used in HTML reports, in a two-level dictionary from
 * schema name to table name to a CTableMngr. The two setters create missing schema and table
 * entries on demand before writing. The getters return the raw table or column name when nothing
 * matching is registered. GetSchemaNameList lists every schema either setter has created.
 */
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// HTMLレポートで使用するスキーマオブジェクト情報を管理する
    /// </summary>
    public class CHtmlSchemaMngr
    {
        // key(スキーマ名) : value(テーブル名をキーとする、テーブル情報管理オブジェクトを値とした辞書)
        private Dictionary<string, Dictionary<string, CTableMngr>> m_DicSchemaList = new Dictionary<string, Dictionary<string, CTableMngr>>();

        public CHtmlSchemaMngr()
        {
        }

        /// <summary>
        /// テーブル名に紐づくユーザ定義テーブル名を登録する
        /// </summary>
        public void SetUserTableName(string SchemaName, string TableName, string UserTableName)
        {
            // Missing schema and table entries are created first, so the indexers below cannot
            // throw KeyNotFoundException. Calling again for the same table overwrites its user
            // table name.
            if (!m_DicSchemaList.ContainsKey(SchemaName))
            {
                Dictionary<string, CTableMngr> TableMngr = new Dictionary<string, CTableMngr>();
                m_DicSchemaList.Add(SchemaName, TableMngr);
            }

            // テーブル名が未登録の場合はテーブル情報管理オブジェクトを生成する
            if (!m_DicSchemaList[SchemaName].ContainsKey(TableName))
            {
                CTableMngr TableMngr = new CTableMngr();
                m_DicSchemaList[SchemaName].Add(TableName, TableMngr);
            }

            // テーブル情報管理オブジェクトにテーブル名、ユーザ定義テーブル名を登録する
            m_DicSchemaList[SchemaName][TableName].TableName = TableName;
            m_DicSchemaList[SchemaName][TableName].UserTableName = UserTableName;
        }

        /// <summary>
        /// テーブル名、カラム名に紐づくユーザ定義カラム名を登録する
        /// </summary>
        public void SetUserColumnName(string SchemaName, string TableName, string ColumnName, string UserColumnName)
        {
            // 引数のテーブル名が未登録の場合はテーブル情報管理オブジェクトを生成する
            if (!m_DicSchemaList.ContainsKey(SchemaName))
            {
                Dictionary<string, CTableMngr> TableMngr = new Dictionary<string, CTableMngr>();
                m_DicSchemaList.Add(SchemaName, TableMngr);
            }

            // A table created on this path has its TableName set but not its UserTableName.
            if (!m_DicSchemaList[SchemaName].ContainsKey(TableName))
            {
                CTableMngr TableMngr = new CTableMngr();
                m_DicSchemaList[SchemaName].Add(TableName, TableMngr);
            }

            // テーブル情報管理オブジェクトに対するカラム名を追加して、テーブル名に紐づくカラム情報を取得する
            m_DicSchemaList[SchemaName][TableName].TableName = TableName;
            Dictionary<string, string> ColumnNameList;
            // The column dictionary is read, changed and then passed back through
            // SetColumnNameList. The change is stored whichever dictionary the getter hands out.
            m_DicSchemaList[SchemaName][TableName].GetColumnNameList(out ColumnNameList);

            if (!ColumnNameList.ContainsKey(ColumnName))
            {
                // A new column starts with an empty value, and the next step always overwrites it
                // with UserColumnName.
                ColumnNameList.Add(ColumnName, string.Empty);
            }

            // カラム名に紐づくユーザ定義カラム名をカラム名をキーにして登録する
            ColumnNameList[ColumnName] = UserColumnName;
            m_DicSchemaList[SchemaName][TableName].SetColumnNameList(ColumnNameList);
        }

        /// <summary>
        /// テーブル名からユーザ定義テーブル名を取得する。
        /// ユーザ定義テーブル名が未定義の場合はテーブル名を返却する
        /// </summary>
        public string GetUserTableName(string SchemaName, string TableName)
        {
            // The raw name is returned only when the schema or table is absent. A table added only
            // through SetUserColumnName returns whatever CTableMngr holds for UserTableName, which
            // this class never set.
            string UserTableName = TableName;

            if (m_DicSchemaList.ContainsKey(SchemaName) &&
                m_DicSchemaList[SchemaName].ContainsKey(TableName))
            {
                UserTableName = m_DicSchemaList[SchemaName][TableName].UserTableName;
            }

            return UserTableName;
        }

        /// <summary>
        /// カラム名に紐づくユーザ定義カラム名を取得する
        /// </summary>
        public string GetUserColumnName(string SchemaName, string TableName, string ColumnName)
        {
            string UserColumnName = ColumnName;
            if (m_DicSchemaList.ContainsKey(SchemaName)
                && m_DicSchemaList[SchemaName].ContainsKey(TableName))
            {
                // An out argument is always assigned by the call, so after a false result the raw
                // column name must be restored.
                if (!m_DicSchemaList[SchemaName][TableName].GetColumnName(ColumnName, out UserColumnName))
                {
                    UserColumnName = ColumnName;
                }
            }

            return UserColumnName;
        }

        /// <summary>
        /// スキーマ名リストを取得する
        /// </summary>
        public void GetSchemaNameList(out List<string> SchemaNameList)
        {
            // Returns a new list on each call, in the dictionary's enumeration order.
            SchemaNameList = new List<string>();
            foreach (string SchemaName in m_DicSchemaList.Keys)
            {
                SchemaNameList.Add(SchemaName);
            }
        }
    }
}
