/*
 * Reads an extraction-condition file into SQL and connection information, then attaches schema
 * information for the named data source. The schema for each data source name is loaded at most
 * once per converter instance and cached in m_ReadDataSourceInformation. GetSqlInformation uses
 * that cache to let the SQL information convert its user names.
 */
using System.Collections.Generic;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    public class CHtmlConverter
    {
        /// <summary>
        /// Cache of schema managers keyed by data source name; it lives as long as this converter
        /// instance.
        /// </summary>
        private Dictionary<string, CHtmlSchemaMngr> m_ReadDataSourceInformation = new Dictionary<string, CHtmlSchemaMngr>();

        /***********************************************************************/
        // コンストラクタ
        /***********************************************************************/
        public CHtmlConverter()
        {
        }

        /***********************************************************************/
        // 抽出条件ファイルからSQL情報を取得する
        /***********************************************************************/
        public bool GetSqlInformation(string SpecFilePath, out CSQLInformationMngr cSQLInformationMngr,
                                        out SCDBAccessCommon.SDataBaseInfo sDataBaseInfo, out SCDBAccessCommon.SODBCConnectInfo sConnectInfo)
        {
            bool bRet = false;
            CExtractConditionFile cExtractConditionFile = new CExtractConditionFile();
            // All out values are created before any work, so callers get non-null objects even
            // when the method returns false.
            cSQLInformationMngr = new CSQLInformationMngr(null, null);
            sDataBaseInfo = new SCDBAccessCommon.SDataBaseInfo();
            sConnectInfo = new SCDBAccessCommon.SODBCConnectInfo();

            if (File.Exists(SpecFilePath))
            {
                try
                {
                    //抽出条件ファイルを読み込み
                    cExtractConditionFile.ReadExtractConditionFile(SpecFilePath, cSQLInformationMngr, out sConnectInfo, out sDataBaseInfo);
                    // Only the first request for a data source name reads its information file;
                    // later calls reuse the cached manager.
                    if (m_ReadDataSourceInformation.ContainsKey(sConnectInfo.DataSourceName) == false)
                    {
                        string DataSourceFilePath = SCDBAccessCommon.GetDataSourceInformationFilePath(sConnectInfo.DataSourceName);
                        CHtmlSchemaMngr cHtmlSchemaMngr = new CHtmlSchemaMngr();
                        // When the information file does not exist, an empty schema manager is
                        // still cached, so later calls for that name do not retry reading.
                        if (File.Exists(DataSourceFilePath))
                        {
                            CDataSourceInformationFile cDataSourceInformationFile = new CDataSourceInformationFile();
                            cDataSourceInformationFile.ReadDBMSInformation(DataSourceFilePath, cHtmlSchemaMngr);
                        }
                        m_ReadDataSourceInformation.Add(sConnectInfo.DataSourceName, cHtmlSchemaMngr);
                    }
                    // Runs on every successful call, using either the freshly loaded or the cached
                    // schema for this data source.
                    cSQLInformationMngr.ConvertUserName(m_ReadDataSourceInformation[sConnectInfo.DataSourceName]);
                    bRet = true;
                }
                catch
                {
                }
            }

            return bRet;
        }

    }
}
