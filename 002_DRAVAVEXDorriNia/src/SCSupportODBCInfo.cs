/*
 * Reads ODBC data sources and installed ODBC drivers from the registry through CRegistry and
 * returns each set as a new, name-sorted list through an out parameter. GetODBCDataSourceName
 * merges system entries from the local machine hive with user entries from the current user hive.
 * GetODBCDriverInfo keeps only drivers marked as installed that have a driver path, and adds
 * details read from each driver file. Neither method depends on the other having run first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using System.Diagnostics;

namespace DRAVAVEX.DorriNia
{
    public static class SCSupportODBCInfo
    {
        private const string STR_REG_KEY_ODBCINI = @"SOFTWARE\ODBC\ODBC.INI\";
        private const string STR_REG_KEY_ODBCDATASOURCE = "ODBC Data Sources";

        private const string STR_REG_KEY_ODBCINST = @"SOFTWARE\ODBC\ODBCINST.INI\";
        private const string STR_REG_KEY_ODBC_DRIVERS = "ODBC Drivers";
        private const string STR_REG_KEY_INSTALLED = "Installed";

        private const string STR_DRIVER = "Driver";

        /// <summary>
        /// Records which hive an entry came from: SystemDSN for local machine reads and UserDSN for
        /// current user reads.
        /// </summary>
        public enum EODBCDataSourceType
        {
            UserDSN = 0,
            SystemDSN,
        }

        public struct SODBCDataSource
        {
            public string strDataSourceName;
            public string strDriver;
            public EODBCDataSourceType eODBCDataSourceType;
        }

        public struct SODBCDriverInfo
        {
            public string strDriverName;
            public string strDriverVersion;
            public string strDriverPath;
            public string strWriteTime;
            public string strCompanyName;
        }

        public static void GetODBCDataSourceName( out List<SODBCDataSource> DataSourceNames )
        {
            DataSourceNames = new List<SODBCDataSource>();
            string[] strsDataSourceName = null;

            // SystemDSN一発目取得
            bool bDataSourceResult = CRegistry.GetLocalMachineValues(
                STR_REG_KEY_ODBCINI, STR_REG_KEY_ODBCDATASOURCE, out strsDataSourceName );

            // SystemDSN表示出力
            if ( bDataSourceResult )
            {
                foreach ( var strKeyName in strsDataSourceName )
                {
                    SODBCDataSource odbcInfo = new SODBCDataSource();

                    odbcInfo.strDataSourceName = strKeyName;
                    odbcInfo.eODBCDataSourceType = EODBCDataSourceType.SystemDSN;

                    // The base key already ends in a backslash, so Path.Combine adds no extra
                    // separator and the key read is SOFTWARE\ODBC\ODBC.INI\ODBC Data Sources. Each
                    // value name there maps to a driver name. The result of the read is ignored.
                    CRegistry.GetLocalMachineValue(
                        Path.Combine( STR_REG_KEY_ODBCINI, STR_REG_KEY_ODBCDATASOURCE),
                        strKeyName,
                        out odbcInfo.strDriver );

                    DataSourceNames.Add( odbcInfo );
                }
            }

            // UserDSN一発目取得
            bDataSourceResult = CRegistry.GetCurrentUserValues(
                STR_REG_KEY_ODBCINI, STR_REG_KEY_ODBCDATASOURCE, out strsDataSourceName );

            // UserDSN表示出力
            if ( bDataSourceResult )
            {
                foreach ( var strKeyName in strsDataSourceName )
                {
                    SODBCDataSource odbcInfo = new SODBCDataSource();

                    odbcInfo.strDataSourceName = strKeyName;
                    odbcInfo.eODBCDataSourceType = EODBCDataSourceType.UserDSN;

                    // This repeats the system read against the current user hive, so the same key
                    // path is used under a different root.
                    CRegistry.GetCurrentUserValue(
                        Path.Combine( STR_REG_KEY_ODBCINI, STR_REG_KEY_ODBCDATASOURCE) ,
                        strKeyName,
                        out odbcInfo.strDriver );

                    DataSourceNames.Add( odbcInfo );
                }
            }

            // 表示順としてDSN名でソート
            if ( DataSourceNames.Count > 0 )
            {
                // A name defined in both hives stays in the list as two entries. List.Sort is not
                // stable, so the order of those two entries after sorting is not fixed. CompareTo
                // compares culture-sensitively, not by ordinal.
                DataSourceNames.Sort( ( a, b ) =>
                    {
                        return ( a.strDataSourceName.CompareTo( b.strDataSourceName ) );
                    } );
            }
        }

        public static void GetODBCDriverInfo( out List<SODBCDriverInfo> ODBCDriverNames )
        {
            ODBCDriverNames = new List<SODBCDriverInfo>();
            string[] strsODBCDrivers = null;

            // 保障される取得に成功
            if ( CRegistry.GetLocalMachineValues(
                STR_REG_KEY_ODBCINST, STR_REG_KEY_ODBC_DRIVERS, out strsODBCDrivers ) )
            {
                // ドライバの数取得
                foreach ( var strODBCDriver in strsODBCDrivers )
                {
                    string strIsInstalled;
                    // Each value under ODBC Drivers holds a status text. Only an exact,
                    // case-sensitive match with "Installed" passes. Any other text skips the
                    // driver.
                    bool bRegistralResult = CRegistry.GetLocalMachineValue(
                            Path.Combine( STR_REG_KEY_ODBCINST, STR_REG_KEY_ODBC_DRIVERS ),
                            strODBCDriver,
                            out strIsInstalled );

                    // ドライバインストールされているかチェック
                    if ( strIsInstalled == STR_REG_KEY_INSTALLED )
                    {
                        SODBCDriverInfo odbcDriver = new SODBCDriverInfo();
                        odbcDriver.strDriverName = strODBCDriver;
                        // The driver's own key is named after the driver, as in ODBCINST.INI\
                        // followed by the driver name. Its Driver value is the file path used
                        // below. Entries with no path are dropped entirely rather than listed
                        // without details.
                        CRegistry.GetLocalMachineValue(
                            Path.Combine( STR_REG_KEY_ODBCINST, strODBCDriver ),
                            STR_DRIVER, out odbcDriver.strDriverPath );

                        if ( !string.IsNullOrEmpty( odbcDriver.strDriverPath ) )
                        {
                            try
                            {
                                // バージョンInfo取得
                                FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(
                                    odbcDriver.strDriverPath );

                                // ProductVersion can be null, in which case ToString throws and
                                // the catch runs. Any throw here, including one from
                                // GetLastWriteTime after the version was set, replaces the version
                                // with the fixed failure text and leaves the write time and
                                // company unset.
                                odbcDriver.strDriverVersion = versionInfo.ProductVersion.ToString();
                                odbcDriver.strWriteTime = CCommonFile.GetLastWriteTime( odbcDriver.strDriverPath, "yyyy/MM/dd" );
                                odbcDriver.strCompanyName = versionInfo.CompanyName;
                            }
                            catch
                            {
                                odbcDriver.strDriverVersion = "取得に失敗しました。";
                            }

                            ODBCDriverNames.Add( odbcDriver );
                        }
                    }
                }

                // 表示順としてドライバ名でソート
                if ( ODBCDriverNames.Count > 0 )
                {
                    // Sorting happens only when the driver list was read. If that first read
                    // fails, the method returns an empty list.
                    ODBCDriverNames.Sort( ( a, b ) =>
                        {
                            return ( a.strDriverName.CompareTo( b.strDriverName ) );
                        } );
                }
            }
        }
    }
}
