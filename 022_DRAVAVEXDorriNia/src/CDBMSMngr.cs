/*
 * Picks and prepares the VCDBMS subclass that matches a connected database. GetInstance reads the
 * first two dot-separated parts of ProductVersion as the major and minor numbers. It then picks a
 * class from SCDBAccessCommon.GetDBType of ProductType and those numbers, and sets VersionSupport
 * to show whether the version is inside the known range, above it, below it or not checked. Last,
 * it stores the product name and version numbers on the instance and loads the filter-word and
 * user-defined aggregation files into it before returning it.
 */
using System;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// The constructor is private, so no instance can be made; callers use the static GetInstance.
    /// </summary>
    class CDBMSMngr
    {

		#region DBMSMngr のコンストラクタ
		/// <summary>
		/// DBMSMngr のコンストラクタ
		/// </summary>
		private CDBMSMngr()
		{
		}
		#endregion

        #region VCDBMS のインスタンスを返す
        /// <summary>
        /// VCDBMS のインスタンスを返す
        /// </summary>
        /// <param name="sDataBaseInfo">DBMS情報</param>
        /// <returns>VCDBMS のインスタンス</returns>
        public static VCDBMS GetInstance(SCDBAccessCommon.SDataBaseInfo sDataBaseInfo)
        {
            // Every branch of the switch below assigns this, default included, so it is always set
            // before use.
            VCDBMS RetVCDBMS;

            // ********************************************************************
            // バージョン情報の数値化
            // ********************************************************************
            const int NUM_MAJOR_VERSION = 0;
            const int NUM_MINOR_VERSION = 1;
            // These are positions in the split version string: index 0 is the major, index 1 the
            // minor, and parts from index 2 on are ignored.
            const int NUM_VERSION_COUNT = 2;

            // SQL Server
            const int MAJOR_SQLSERVER_2008 = 10;
            const int MAJOR_SQLSERVER_2005 = 9;

            // Oracle
            const int MAJOR_ORACLE_11 = 11;
            const int MAJOR_ORACLE_10 = 10;
            const int MAJOR_ORACLE_09 = 9;

            // DB2
            const int MAJOR_DB2_V9 = 9;
            // For DB2 the major picks 8 or 9, and the minor constants below split major 9 at 5 and
            // 7 and major 8 at 2.
            const int MAJOR_DB2_V8 = 8;
            const int MINOR_DB2_V7 = 7;
            const int MINOR_DB2_V5 = 5;
            const int MINOR_DB2_V2 = 2;

            // Access
            const int MAJOR_ACCESS_2007 = 12;
            // Access matches only major 12 or 4, so majors 5 through 11 fall to CAccess2003 marked
            // NON_SUPPORT_DOWN.
            const int MAJOR_ACCESS_2003 = 4;

            // バージョン情報取得
            int iMajorVer = 0;
            int iMinorVer = 0;
            string[] asProductVersion;
            // For example, "09.07.0001" splits into three parts; only the first two are read,
            // which gives major 9 and minor 7.
            asProductVersion = sDataBaseInfo.ProductVersion.Split('.');
            // If int.Parse rejects a part, the exception ends the loop silently. Numbers parsed
            // before it are kept and the rest stay 0, so "9.x" gives 9.0. A version that cannot be
            // read at all gives 0.0, which selects the oldest class with NON_SUPPORT_DOWN for SQL
            // Server, Oracle, DB2 and Access.
            try
            {
                for (int i = 0; i < asProductVersion.Length && i < NUM_VERSION_COUNT; ++i)
                {
                    switch (i)
                    {
                        case NUM_MAJOR_VERSION:
                            iMajorVer = int.Parse(asProductVersion[i]);
                            break;
                        case NUM_MINOR_VERSION:
                            iMinorVer = int.Parse(asProductVersion[i]);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch
            {
            }
            // ********************************************************************

            // 各 DBMS 毎に別の VCDBMS が存在する
            switch (SCDBAccessCommon.GetDBType(sDataBaseInfo.ProductType))
            {
                case SCDBAccessCommon.EDBType.SQL_SERVER:
                    // A major above the newest known one still uses the newest class but is marked
                    // NON_SUPPORT_UP; Oracle, DB2 and Access follow the same pattern.
                    if (MAJOR_SQLSERVER_2008 < iMajorVer)
                    {
                        // For SQL Server and Access the stored major becomes the number in the
                        // chosen class's name, so parsed major 10 is stored as 2008; Oracle and
                        // DB2 keep the parsed major.
                        iMajorVer = 2008;
                        RetVCDBMS = new CSQLServer2008();
                        RetVCDBMS.VersionSupport = VCDBMS.EVersionSupport.NON_SUPPORT_UP;
                    }
                    else if (MAJOR_SQLSERVER_2008 == iMajorVer)
                    {
                        iMajorVer = 2008;
                        RetVCDBMS = new CSQLServer2008();
                        RetVCDBMS.VersionSupport = VCDBMS.EVersionSupport.SUPPORT;
                    }
                    else if (MAJOR_SQLSERVER_2005 == iMajorVer)
                    {
                        iMajorVer = 2005;
                        RetVCDBMS = new CSQLServer2005();
                        RetVCDBMS.VersionSupport = VCDBMS.EVersionSupport.SUPPORT;
                    }
                    else
                    {
                        // Any major below 9, including 0 from a failed parse, uses CSQLServer2005
                        // marked NON_SUPPORT_DOWN.
                        iMajorVer = 2005;
                        RetVCDBMS = new CSQLServer2005();
                        RetVCDBMS.VersionSupport = VCDBMS.EVersionSupport.NON_SUPPORT_DOWN;
                    }
                    break;
                case SCDBAccessCommon.EDBType.ORACLE:
                    // For example, major 12 gives COracle11 with NON_SUPPORT_UP, and major 8 gives
                    // COracle9 with NON_SUPPORT_DOWN.
                    if (MAJOR_ORACLE_11 < iMajorVer)
                    {
                        RetVCDBMS = new COracle11();
                        RetVCDBMS.VersionSupport = VCDBMS.EVersionSupport.NON_SUPPORT_UP;
                    }
                    else if (MAJOR_ORACLE_11 == iMajorVer)
                    {
                        RetVCDBMS = new COracle11();
                        RetVCDBMS.VersionSupport = VCDBMS.EVersionSupport.SUPPORT;
                    }
                    else if (MAJOR_ORACLE_10 == iMajorVer)
                    {
                        RetVCDBMS = new COracle10();
                        RetVCDBMS.VersionSupport = VCDBMS.EVersionSupport.SUPPORT;
                    }
                    else if (MAJOR_ORACLE_09 == iMajorVer)
                    {
                        RetVCDBMS = new COracle9();
                        RetVCDBMS.VersionSupport = VCDBMS.EVersionSupport.SUPPORT;
                    }
                    else
                    {
                        RetVCDBMS = new COracle9();
                        RetVCDBMS.VersionSupport = VCDBMS.EVersionSupport.NON_SUPPORT_DOWN;
                    }
                    break;
                case SCDBAccessCommon.EDBType.DB2:
                    if (MAJOR_DB2_V9 < iMajorVer)
                    {
                        RetVCDBMS = new CDB2_V97();
                        RetVCDBMS.VersionSupport = VCDBMS.EVersionSupport.NON_SUPPORT_UP;
                    }
                    else if (MAJOR_DB2_V9 == iMajorVer)
                    {
                        // Within major 9 the minor picks the class: 7 and above gives CDB2_V97, 5
                        // or 6 gives CDB2_V95, and below 5 gives CDB2_V91, all marked SUPPORT.
                        if (MINOR_DB2_V7 <= iMinorVer)
                        {
                            RetVCDBMS = new CDB2_V97();
                            RetVCDBMS.VersionSupport = VCDBMS.EVersionSupport.SUPPORT;
                        }
                        else if (MINOR_DB2_V5 <= iMinorVer)
                        {
                            RetVCDBMS = new CDB2_V95();
                            RetVCDBMS.VersionSupport = VCDBMS.EVersionSupport.SUPPORT;
                        }
                        else
                        {
                            RetVCDBMS = new CDB2_V91();
                            RetVCDBMS.VersionSupport = VCDBMS.EVersionSupport.SUPPORT;
                        }
                    }
                    else if (MAJOR_DB2_V8 == iMajorVer)
                    {
                        // DB2 8.2 and later minors are supported; 8.0 and 8.1 still get CDB2_V82
                        // but are marked NON_SUPPORT_DOWN.
                        if (MINOR_DB2_V2 <= iMinorVer)
                        {
                            RetVCDBMS = new CDB2_V82();
                            RetVCDBMS.VersionSupport = VCDBMS.EVersionSupport.SUPPORT;
                        }
                        else
                        {
                            RetVCDBMS = new CDB2_V82();
                            RetVCDBMS.VersionSupport = VCDBMS.EVersionSupport.NON_SUPPORT_DOWN;
                        }
                    }
                    else
                    {
                        RetVCDBMS = new CDB2_V82();
                        RetVCDBMS.VersionSupport = VCDBMS.EVersionSupport.NON_SUPPORT_DOWN;
                    }
                    break;
                case SCDBAccessCommon.EDBType.ACCESS:
                    if (MAJOR_ACCESS_2007 < iMajorVer)
                    {
                        iMajorVer = 2007;
                        RetVCDBMS = new CAccess2007();
                        RetVCDBMS.VersionSupport = VCDBMS.EVersionSupport.NON_SUPPORT_UP;
                    }
                    else if (MAJOR_ACCESS_2007 == iMajorVer)
                    {
                        iMajorVer = 2007;
                        RetVCDBMS = new CAccess2007();
                        RetVCDBMS.VersionSupport = VCDBMS.EVersionSupport.SUPPORT;
                    }
                    else if (MAJOR_ACCESS_2003 == iMajorVer)
                    {
                        iMajorVer = 2003;
                        RetVCDBMS = new CAccess2003();
                        RetVCDBMS.VersionSupport = VCDBMS.EVersionSupport.SUPPORT;
                    }
                    else
                    {
                        iMajorVer = 2003;
                        RetVCDBMS = new CAccess2003();
                        RetVCDBMS.VersionSupport = VCDBMS.EVersionSupport.NON_SUPPORT_DOWN;
                    }
                    break;
                case SCDBAccessCommon.EDBType.MYSQL:
                    // MySQL and PostgreSQL ignore the version: MySQL is always NON_SUPPORT and
                    // PostgreSQL always SUPPORT.
                    RetVCDBMS = new CMySQL();
                    RetVCDBMS.VersionSupport = VCDBMS.EVersionSupport.NON_SUPPORT;
                    break;
                case SCDBAccessCommon.EDBType.POSTGRES:
                    RetVCDBMS = new CPostgreSQL();
                    RetVCDBMS.VersionSupport = VCDBMS.EVersionSupport.SUPPORT;
                    break;
                default:
                    // Any other product type falls back to COtherDB marked NON_SUPPORT.
                    RetVCDBMS = new COtherDB();
                    RetVCDBMS.VersionSupport = VCDBMS.EVersionSupport.NON_SUPPORT;
                    break;
            }

            //DBMS情報を格納する
            RetVCDBMS.DBMSName = sDataBaseInfo.ProductType;
            // These are the values after the switch has adjusted them, so for SQL Server and
            // Access DBMajorVersion holds 2005, 2008, 2003 or 2007; the minor is always the parsed
            // value.
            RetVCDBMS.DBMajorVersion = iMajorVer;
            RetVCDBMS.DBMinorVersion = iMinorVer;

            // フィルタ文字列生成
            RetVCDBMS.CreateFileterWord(SCDBAccessCommon.GetFilterWordFilePath());

            // ユーザー定義集計属性生成
            RetVCDBMS.SetUserDefineAtr(SCDBAccessCommon.GetUserDefineAtrFilePath());

            // The instance is returned only after the filter-word file and the user-defined
            // aggregation attribute file, found at SCDBAccessCommon's paths, have been applied to
            // it.
            return RetVCDBMS;
        }
		#endregion
    }
}
