/*
 * Holds the details of one database table, view or synonym. These are its real name, a
 * user-defined name, a map from each column's real name to a user-defined name, a map from column
 * name to a definition string, and alias names keyed by number. The column name map is the main
 * shared state. SetColumnNameList or SetColumnNameOfSave fills it, SetColumnName only renames keys
 * already in it, UserColumnInfomation resets every value back to its key, and GetColumnName and
 * IsExistSameNameColumn read it. The getters hand out the stored dictionaries themselves, so a
 * caller's edits change this object's state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IBM.Data.DB2;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// A new instance starts as a VIEW with IsRead false and empty maps; TableName and
    /// UserTableName stay null until SetTableInfo or the properties assign them.
    /// </summary>
    public class CTableMngr
    {
        public CTableMngr()
        {

        }

        #region プロパティ

        /// <summary>
        /// 処理フラグ
        /// </summary>
        public bool IsRead
        {
            get { return m_IsRead; }
            set { m_IsRead = value; }
        }

        /// <summary>
        /// テーブル名
        /// </summary>
        public string TableName
        {
            get { return m_TableName; }
            set { m_TableName = value; }
        }

        /// <summary>
        /// テーブル名
        /// </summary>
        public string UserTableName
        {
            get { return m_UserTableName; }
            set { m_UserTableName = value; }
        }

        /// <summary>
        /// テーブルタイプ
        /// </summary>
        public ETableType TableType
        {
            get { return m_eTableType; }
            set { m_eTableType = value; }
        }

        #endregion

        #region プライベート変数

        //処理フラグ
        private bool m_IsRead = false;
        //テーブル名
        private string m_TableName;
        //ユーザー定義テーブル名
        private string m_UserTableName;
        //テーブルタイプ
        private ETableType m_eTableType = ETableType.VIEW;

        //カラム名リスト
        private Dictionary<string, string> m_ColumnNameList = new Dictionary<string, string>();
        //カラム定義リスト
        private Dictionary<string, string> m_ColumnAttrList = new Dictionary<string, string>();

        /// <summary>
        /// These labels are what GetTableTypeString returns, and the table label also serves as the
        /// fallback for any enum value outside the three members.
        /// </summary>
        private string STR_TABLE_TYPE = "テーブル";
        private string STR_VIEW_TYPE = "ビュー";
        private string STR_SYNONYM_TYPE = "シノニム";

        //エイリアス名
        private Dictionary<int, string> m_AliasNameList = new Dictionary<int, string>();

        //テーブルタイプ設定用
        public enum ETableType
        {
            TABLE,      //テーブル
            VIEW,       //ビュー
            SYNONYM     //シノニム
        }
        #endregion

        #region テーブルタイプ

        /// <summary>
        /// テーブルタイプ列挙体から文字列への変換関数
        /// </summary>
        /// <returns>テーブルタイプの文字列</returns>
        public string GetTableTypeString()
        {
            string Result;
            // For example, SYNONYM yields the synonym label, while a value cast from an undefined
            // integer falls to default and reads as a table.
            switch (m_eTableType)
            {
                case ETableType.TABLE:      //テーブル
                    Result = STR_TABLE_TYPE;
                    break;
                case ETableType.VIEW:       //ビュー
                    Result = STR_VIEW_TYPE;
                    break;
                case ETableType.SYNONYM:    //シノニム
                    Result = STR_SYNONYM_TYPE;
                    break;
                default:
                    Result = STR_TABLE_TYPE;
                    break;
            }

            return Result;
        }

        #endregion

        #region テーブル情報管理変数の初期化

        /// <summary>
        /// ユーザー定義情報を初期値で上書き処理
        /// </summary>
        public void UserInfomationAllClear()
        {
            // The user table name goes back to the real name, so if TableName was never set it
            // becomes null as well.
            m_UserTableName = m_TableName;

            UserColumnInfomation();
        }

        /// <summary>
        /// カラム情報のユーザー定義の初期化
        /// </summary>
        public void UserColumnInfomation()
        {
            // A new dictionary is built so that m_ColumnNameList is not modified while its keys
            // are enumerated; the key set stays the same and each value becomes its own key, e.g.
            // {"CUST_ID":"Customer"} becomes {"CUST_ID":"CUST_ID"}.
            Dictionary<string, string> ColumnNameList = new Dictionary<string, string>();
            foreach (string sKey in m_ColumnNameList.Keys)
            {
                ColumnNameList.Add(sKey, sKey);
            }

            // The old instance is replaced rather than edited, so a dictionary obtained earlier
            // from GetColumnNameList or passed to SetColumnNameList keeps its old user names and
            // is no longer linked to this object.
            m_ColumnNameList = ColumnNameList;
        }

        #endregion

        #region テーブル情報アクセサ

        /// <summary>
        /// テーブル情報をセット
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="UserTableName"></param>
        public void SetTableInfo(string TableName, string UserTableName)
        {
            // Both names are stored as given, without checks, and null is accepted.
            m_TableName = TableName;
            m_UserTableName = UserTableName;
        }

        /// <summary>
        /// テーブル情報を取得
        /// </summary>
        /// <param name="UserTableName"></param>
        /// <param name="TableType"></param>
        public void GetTableInfo(out string UserTableName, out string TableType)
        {
            UserTableName = m_UserTableName;
            // The type is returned as its display label, not as the enum value.
            TableType = GetTableTypeString();
        }

        #endregion

        #region カラム情報アクセサ

        /// <summary>
        /// カラムの共通名リストを取得する
        /// </summary>
        /// <param name="ColumnNameList"></param>
        public void GetColumnNameList(out Dictionary<string, string> ColumnNameList)
        {
            // This is the live map, not a copy, until UserColumnInfomation replaces it.
            ColumnNameList = m_ColumnNameList;
        }

        /// <summary>
        /// カラムの共通名リストを設定する
        /// </summary>
        /// <param name="ColumnNameList"></param>
        public void SetColumnNameList(Dictionary<string, string> ColumnNameList)
        {
            // The caller's instance is stored as is, so later changes by the caller show up here;
            // it must not be null, because the other members use it without a null check.
            m_ColumnNameList = ColumnNameList;
        }

        /// <summary>
        /// カラム定義リストを取得する
        /// </summary>
        /// <param name="ColumnAttrList"></param>
        public void GetColumnAttrList(out Dictionary<string, string> ColumnAttrList)
        {
            ColumnAttrList = m_ColumnAttrList;
        }

        /// <summary>
        /// カラム定義リストを設定する
        /// </summary>
        /// <param name="ColumnAttrList"></param>
        public void SetColumnAttrList(Dictionary<string, string> ColumnAttrList)
        {
            // The same sharing applies: the stored map is the caller's own dictionary.
            m_ColumnAttrList = ColumnAttrList;
        }

        /// <summary>
        /// COLUMN内の引数から、ユーザ定義のカラム名を返す
        /// </summary>
        /// <param name="ColumnString">COLUMN内の引数</param>
        /// <param name="UserColumnString">ユーザ定義のカラム名</param>
        public bool GetColumnName(string ColumnString, out string UserColumnString)
        {
            bool Result = false;
            // Whenever the method returns false the out value ends up null, either because the
            // input was null or because TryGetValue clears it on a miss; lookups use the stored
            // dictionary's comparer, which is case-sensitive by default.
            UserColumnString = ColumnString;
            if (ColumnString == null)
            {
                return Result;
            }

            //カラム名リストに設定されているか
            if (m_ColumnNameList.TryGetValue(ColumnString, out UserColumnString))
            {
                Result = true;
            }

            return Result;
        }

        /// <summary>
        /// 日TPSのカラム名とユーザ定義カラム名の関連付け
        /// </summary>
        /// <param name="ColumnString"></param>
        /// <param name="UserColumnString"></param>
        public bool SetColumnName(string ColumnString, string UserColumnString)
        {
            bool Result = false;
            //カラムリストにカラム名が存在するか
            if (m_ColumnNameList.ContainsKey(ColumnString))
            {
                m_ColumnNameList[ColumnString] = UserColumnString;

                Result = true;
            }

            return Result;
        }

        /// <summary>
        /// 日TPSのカラム名とユーザ定義カラム名の関連付け
        /// (セーブファイルから値を読み込む場合のみ使用)
        /// </summary>
        /// <param name="ColumnString"></param>
        /// <param name="UserColumnString"></param>
        public bool SetColumnNameOfSave(string ColumnString, string UserColumnString)
        {
            bool Result = false;
            //カラムリストにないカラム名を登録
            if (!m_ColumnNameList.ContainsKey(ColumnString))
            {
                m_ColumnNameList.Add(ColumnString, UserColumnString);
            }

            return Result;
        }

        /// <summary>
        /// カラムから定義を取得
        /// </summary>
        /// <param name="ColumnName"></param>
        /// <param name="ColumnAttrName"></param>
        public bool GetColumnAttrName(string ColumnName, out string ColumnAttrName)
        {
            bool Result = false;
            // As in GetColumnName, this empty string is replaced by null when the lookup misses.
            ColumnAttrName = "";
            if (ColumnName == null)
            {
                return Result;
            }

            if (m_ColumnAttrList.TryGetValue(ColumnName, out ColumnAttrName))
            {
                Result = true;
            }

            return Result;
        }

        #endregion

        #region 他CTableMngr_Nameからの取得

        /// <summary>
        /// 同名カラムの確認
        /// </summary>
        /// <param name="SchemaName">スキーマ名</param>
        /// <param name="DataSourceTable">データソーステーブルリスト</param>
        public bool IsExistSameNameColumn(string SchemaName, ref List<SCDBAccessCommon.SDataSourceTable> DataSourceTable)
        {
            // Every column is turned into an entry and compared case-insensitively by user name
            // against the columns seen so far. On a match, both entries are appended to
            // DataSourceTable unless it already contains them. For example, with user names "Name"
            // and "NAME", the second one matches the first, both are added and the method returns
            // true.
            bool Result = false;
            List<SCDBAccessCommon.SDataSourceTable> TmpDataSourceTable = new List<SCDBAccessCommon.SDataSourceTable>();

            foreach (string sKey in m_ColumnNameList.Keys)
            {
                SCDBAccessCommon.SDataSourceTable Data = default(SCDBAccessCommon.SDataSourceTable);
                Data.SchemaName = SchemaName;
                Data.TableName = m_TableName;
                // UserTableName is the property, which reads the same field as m_UserTableName.
                Data.UserTableName = UserTableName;
                Data.ColumnName = sKey;
                Data.UserColumnName = m_ColumnNameList[sKey];

                int i = 0;
                // The loop leaves i equal to Count only when no match was found, and the test
                // after the loop relies on this.
                for (; i < TmpDataSourceTable.Count; i++)
                {
                    //同名カラムの発見
                    if (string.Compare(TmpDataSourceTable[i].UserColumnName, Data.UserColumnName, true) == 0)
                    {
                        //二つのカラムを追加
                        if (!DataSourceTable.Contains(Data))
                        {
                            DataSourceTable.Add(Data);
                        }
                        if (!DataSourceTable.Contains(TmpDataSourceTable[i]))
                        {
                            DataSourceTable.Add(TmpDataSourceTable[i]);
                        }
                        Result = true;
                        // A matching column is never added to TmpDataSourceTable, so with "Name",
                        // "NAME" and "name" the later two each match the first; DataSourceTable
                        // gets all three, each once.
                        break;
                    }
                }
                if (TmpDataSourceTable.Count == i)
                {
                    TmpDataSourceTable.Add(Data);
                }
            }

            return Result;
        }

        /// <summary>
        /// 他CTableMngr_Altから指定された名前のリストを作る
        /// </summary>
        /// <param name="AliasNo">エイリアス番号</param>
        /// <param name="AliasName">エイリアス名</param>
        public void SetAliasName(int AliasNo, string AliasName)
        {
            // The first name given for a number is kept, and later calls with the same number are
            // ignored.
            if (!m_AliasNameList.ContainsKey(AliasNo))
            {
                m_AliasNameList.Add(AliasNo, AliasName);
            }
        }

        /// <summary>
        /// 他CTableMngr_Altからエイリアス名を取得する
        /// </summary>
        /// <param name="AliasNameList">エイリアス名リスト</param>
        public void GetAliasNameList(out Dictionary<int, string> AliasNameList)
        {
            // The live dictionary is handed out, so the caller's changes affect later lookups.
            AliasNameList = m_AliasNameList;
        }

        #endregion
    }

}
