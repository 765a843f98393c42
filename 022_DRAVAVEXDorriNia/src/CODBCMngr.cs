/*
 * Wraps an ODBC session through CImport: the constructor creates the ODBC object and connects with
 * the given connection string, GetSynonymName reads synonym rows through that session into a
 * caller-supplied list, and Dispose releases the object. Calls are expected in that order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using static DRAVAVEX.DorriNia.SCDBAccessCommon;


namespace DRAVAVEX.DorriNia
{
    class CODBCMngr
    {
        public CODBCMngr(string ConnectionString)  
        {
            //ODBC接続文字列 ConnectionString=“DSN=xxxxxx;UID=xxxxx;PWD=xxxxxxx;”. 

            //ODBCオブジェクトを作る　Create ODBC Object.
            CImport.CreateOdbcObject();
            //セッションを作る Create Ssesion.
            CImport.ODBCConncet(ConnectionString);
        }

        public void Dispose()
        {
            //ODBCオブジェクトを解放　Delete Odbc Object.
            CImport.DeleteOdbcObject();
       }
        /// <summary>
        /// Fills SynonymNameList with one entry per row fetched after binding the synonym query,
        /// and returns true only when binding succeeds and at least one row is read. If binding
        /// fails, the list is left unchanged; if binding succeeds but no rows come back, the list
        /// ends up empty.
        /// </summary>
        public bool GetSynonymName(string SpecificSchemaName, System.Collections.Generic.List<STableName> SynonymNameList)
        {
            bool ret = false;
            int SchemaNameLen = 0;
            string SchemaName=null;

            // A null schema is passed on as null with length 0.
            if (SpecificSchemaName != null)
            {
                SchemaName = SpecificSchemaName; 
                SchemaNameLen = SpecificSchemaName.Length;
            }
            if (CImport.SQLBindSynonymName(null, 0, SchemaName, SchemaNameLen) == true)
            {
                //ダイアログ表示用にデータ取得する
                SynonymNameList.Clear();

                // Both buffers are reused for every row, so each row's text is copied out with
                // ToString before the next fetch overwrites it.
                System.Text.StringBuilder SynonymName = new System.Text.StringBuilder(256);
                System.Text.StringBuilder OwnerName = new System.Text.StringBuilder(256);
                int OutSynonymNameLen, OutOwnerNameLen;
                while (CImport.GetSynonymName(SynonymName, out OutSynonymNameLen, OwnerName, out OutOwnerNameLen) == true)
                {
                    STableName TableName;

                    TableName.TableName = SynonymName.ToString();
                    TableName.SchemaName = OwnerName.ToString();
                    // Synonym entries carry no alias, so it is set to an empty string.
                    TableName.TableAliasName = "";
                    SynonymNameList.Add(TableName);
                }
                if (0 < SynonymNameList.Count)
                {
                    ret = true;
                }
            }

            return ret;
        }
    }
}
