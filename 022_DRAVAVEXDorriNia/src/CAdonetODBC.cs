/*
 * Wraps several database client libraries behind one object and lists ODBC data source names from
 * the Windows registry. The constructor picks a VCConnect implementation from the connect type in
 * the connection info, and every instance method then hands its arguments straight to that object
 * and returns its result unchanged. Result lists and dictionaries are filled by the implementation
 * object, not by this class. The two static methods need no instance: they read the value names,
 * and optionally the value data, under the ODBC data source key of the local machine hive.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;
using IBM.Data.DB2;               // DB2
using IBM.Data.DB2Types;          // DB2
using Microsoft.Win32; // ﾚｼﾞｽﾄﾘ情報取得
using System.Data.SqlClient;

using static DRAVAVEX.DorriNia.SCDBAccessCommon;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ADO.NetODBC接続クラス
    /// </summary>
    public class CAdonetODBC
    {
        /// <summary>
        /// DSNレジストリキー取得
        /// </summary>
        private enum ERootkey
        {
            CURRENT_USER,
            LOCAL_MACHINE,
            /// <summary>
            /// ERROR gets no branch of its own in GetOpenSubKey, so passing it opens the local
            /// machine key just like LOCAL_MACHINE.
            /// </summary>
            ERROR
        };
        /// <summary>
        /// DSNレジストリキー
        /// </summary>
        const string DSN_SUBKEYNAME = @"SoftWare\ODBC\ODBC.INI\ODBC Data Sources\";

        /// <summary>
        /// Set only by the constructor and shared by every instance method. Nothing here tracks
        /// connection state, so whether calls are valid before OpenConnection or after
        /// CloseConnection depends on the implementation.
        /// </summary>
        private VCConnect m_cVcConnect = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CAdonetODBC(SODBCConnectInfo sConnectInfo)
        {
            // The implementation is chosen once here and cannot be changed later on this object.
            switch (sConnectInfo.ConnectType)
            {
                // Old and ODBC both use COdbc, so the two types behave the same from this class
                // onward.
                case EConnectType.Old:
                case EConnectType.ODBC:
                    m_cVcConnect = new COdbc(sConnectInfo);
                    break;
                case EConnectType.Oracle:
                    m_cVcConnect = new COracle(sConnectInfo);
                    break;
                case EConnectType.SQLServer:
                    m_cVcConnect = new CSQLServer(sConnectInfo);
                    break;
                case EConnectType.DB2:
                    m_cVcConnect = new CDB2(sConnectInfo);
                    break;
                case EConnectType.ODBC_Win32:
                    m_cVcConnect = new COdbcWin32(sConnectInfo);
                    break;
                // For any unlisted connect type the field stays null, so any later instance method
                // call would throw NullReferenceException.
                default:
                    break;
            }
        }

        /// <summary>
        /// データベース接続要求
        /// </summary>
        public void OpenConnection()
        {
            // Open, Close and Cancel are plain forwards; any error from the client library reaches
            // the caller unchanged.
            m_cVcConnect.Open();
        }

        /// <summary>
        /// データベース切断要求
        /// </summary>
        public void CloseConnection()
        {
            m_cVcConnect.Close();
        }

        /// <summary>
        /// DBの接続を可能な限り中断する(キャンセル)
        /// </summary>
        public void CancelConnection()
        {
            m_cVcConnect.Cancel();
        }

        /// <summary>
        /// SQL文を実行   
        /// </summary>
        /// <param name="SQLString"></param>
        public bool SQLPublication(string SQLString)
        {
            return m_cVcConnect.SQLPublication(SQLString);  
        }

        /// <summary>
        /// テーブル名を取得
        /// </summary>
        /// <param name="TableNameList"></param>
        /// <returns></returns>
        public bool GetTableNames(string SchemaName,List<STableName> TableNameList)
        {
            return m_cVcConnect.GetTableNames(SchemaName, TableNameList);
        }

        /// <summary>
        /// ビュー名を取得
        /// </summary>
        /// <param name="ViewNameList"></param>
        /// <returns></returns>
        public bool GetViewNames(string SchemaName, List<STableName> ViewNameList)
        {
            return m_cVcConnect.GetViewNames(SchemaName, ViewNameList);
        }

        /// <summary>
        /// シノニム名を取得
        /// </summary>
        /// <param name="SynonymNameList"></param>
        /// <returns></returns>
        public bool GetSynonymNames(string SchemaName, List<STableName> SynonymNameList)
        {
            return m_cVcConnect.GetSynonymNames(SchemaName, SynonymNameList);
        }

        /// <summary>
        /// ＤＢ情報を取得
        /// </summary>
        /// <param name="sDataBaseInfo"></param>
        /// <returns></returns>
        public bool GetDataBaseInfo(out SDataBaseInfo sDataBaseInfo)
        {
            // The out value is whatever the implementation assigns; this method adds no default of
            // its own.
            return m_cVcConnect.GetDataBaseInfo(out sDataBaseInfo);  
        }
       
        /// <summary>
        /// カラム名を取得
        /// </summary>
        /// <param name="ColumnNameList"></param>
        /// <returns></returns>
        public bool GetColumnNames(string SchemaName, string TableName, Dictionary<string, string> ColumnNameList, Dictionary<string, string> ColumnAttrNameList)
        {
            return m_cVcConnect.GetColumnNames(SchemaName, TableName, ColumnNameList, ColumnAttrNameList);  
        }

        /// <summary>
        /// 【ORACLE_COLUMN_NAME_LIST】Oracle用のカラム名を取得
        /// </summary>
        /// <param name="SchemaName"></param>
        /// <param name="TableName"></param>
        /// <param name="ColumnNameList"></param>
        /// <param name="ColumnAttrNameList"></param>
        /// <returns></returns>
        public bool GetColumnNamesOfOracle(string SchemaName, string TableName, Dictionary<string, string> ColumnNameList, Dictionary<string, string> ColumnAttrNameList)
        {
            // The Oracle-specific calls are forwarded for every connect type. What they do on a
            // non-Oracle connection is up to the chosen implementation.
            return m_cVcConnect.GetColumnNamesOfOracle(SchemaName, TableName, ColumnNameList, ColumnAttrNameList);
        }

        /// <summary>
        /// フィールド名を取得
        /// </summary>
        /// <param name="FieldNames"></param>
        /// <returns></returns>
        public bool GetFieldName(List<string> FieldNames)
        {
             return m_cVcConnect.GetFieldName(FieldNames);
        }

        /// <summary>
        /// データ型情報取得
        /// </summary>
        /// <param name="ColumnAttrList"></param>
        /// <returns></returns>
        public bool GetDataTypeInfo(string SchemaName, string TableName, Dictionary<string, string> ColumnAttrList)
        {
            return m_cVcConnect.GetDataTypeInfo(SchemaName, TableName, ColumnAttrList);
        }
        /// <summary>
        /// データ型情報取得
        /// </summary>
        /// <param name="ColumnAttrList"></param>
        /// <returns></returns>
        public bool GetDataTypeInfoOfOracle(string SchemaName, string TableName, Dictionary<string, string> ColumnAttrList)
        {
            return m_cVcConnect.GetDataTypeInfoOfOracle(SchemaName, TableName, ColumnAttrList);
        }

        /// <summary>
        /// Unlike the other queries, this one returns the result as a DataTable instead of filling
        /// a caller's collection and returning a success flag.
        /// </summary>
        public DataTable GetIndexsInfo(string SchemaName, string TableName)
        {
            return m_cVcConnect.GetIndexsInfo(SchemaName, TableName);
        }

        /// <summary>
        /// カラムのデータを取得
        /// </summary>
        /// <param name="RowDBData"></param>
        public bool GetNextRowDBData(List<object> RowDBData)
        {
            return m_cVcConnect.GetNextRowDBData(RowDBData);
        }


        /// <summary>
        /// カラムのデータを取得
        /// </summary>
        /// <param name="ColumnDBData">（結果）</param>
        /// <returns></returns>
        public bool GetColumnDBData(List<string> ColumnDBData, int nColumnCnt, int nMaxRecord)
        {
            // nColumnCnt and nMaxRecord are passed through unchecked, so range rules for them
            // belong to the implementation.
            return m_cVcConnect.GetColumnDBData(ColumnDBData, nColumnCnt, nMaxRecord);
        }

        /// <summary>
        /// DNS名取得
        /// </summary>
        /// <returns></returns>
        public static bool GetDNSName(List<string> DSNNames)
        {
            // Only the local machine hive is read here; data sources defined under the current
            // user are not listed.
            RegistryKey oKey = GetOpenSubKey(ERootkey.LOCAL_MACHINE);

            // If the key is missing, OpenSubKey returns null and the method still returns true
            // with the list unchanged, so true does not mean any name was found.
            if (oKey != null)
            {
                string[] keys = oKey.GetValueNames();
                for (int i = 0; i < keys.Length; i++)
                {
                    // Names are appended to whatever the caller's list already holds, so reusing a
                    // list without clearing it leaves old entries in place.
                    DSNNames.Add(keys[i]);
                }
                oKey.Close();
            }  
 
            return true;
        }

        /// <summary>
        /// DNSの名前と説明リストを取得
        /// </summary>
        /// <param name="dicDSNInfo"></param>
        /// <returns></returns>
        public static bool GetDNSInfo(Dictionary<string, string> dicDSNInfo)
        {
            RegistryKey oKey = GetOpenSubKey(ERootkey.LOCAL_MACHINE);

            if (oKey != null)
            {
                string[] keys = oKey.GetValueNames();
                string stdsnName = string.Empty;
                string stDsnDesc = string.Empty;
                for (int i = 0; i < keys.Length; i++)
                {
                    // The key's default value has an empty name. Skipping empty names keeps it out
                    // of the result.
                    if (!string.IsNullOrEmpty(keys[i]))
                    {
                        stdsnName = keys[i];
                        // The value data is the driver description. The default argument covers a
                        // value that vanished after GetValueNames was called.
                        stDsnDesc = (string)oKey.GetValue(stdsnName, string.Empty);  //'DSNの説明'を取得

                        if (string.IsNullOrEmpty(stDsnDesc))
                        {
                            // An empty description is replaced by a fixed message asking the user
                            // to check the DSN, so every entry has a non-empty text.
                            stDsnDesc = "DSNを確認してください";
                        }
                        // Names within one key are unique, but Add throws ArgumentException if the
                        // caller's dictionary already holds one of them, for example when the
                        // method is called twice with the same dictionary.
                        dicDSNInfo.Add(stdsnName, stDsnDesc);
                    }                    
                }
                oKey.Close();
            }

            return true;
        }

        /// <summary>
        /// レジストリ・キーを開く
        /// </summary>
        /// <param name="eRootKey"></param>
        /// <returns></returns>
        static RegistryKey GetOpenSubKey(ERootkey eRootKey)
        {
            // Every value other than CURRENT_USER takes the else branch. OpenSubKey(string) opens
            // the key read-only, and the caller must close it.
            if (ERootkey.CURRENT_USER == eRootKey)
            {
                // Registry.CurrentUserプロパティを使う場合
                return Registry.CurrentUser.OpenSubKey(DSN_SUBKEYNAME);
            }
            else
            {
                // Registry.LocalMachineプロパティを使う場合
                return Registry.LocalMachine.OpenSubKey(DSN_SUBKEYNAME);
            }
        }
    }
}
