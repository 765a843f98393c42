/*
 * Reads extract job entries from Extra.de3, turns each into a CExtractInfo, and during Convert
 * replaces each job's condition file with an .ecox file built by SCExport. Before its loop,
 * Convert loads the dbpOutputSPX function from DBPSeCon.dll, in 32-bit processes only, and
 * releases the library in finally. Per job, CreateExox reads ODBC data source, user and password
 * from a byte-inverted copy of the condition file and asks dbpOutputSPX for the SQL text. It then
 * builds the .ecox and deletes its temporary files. Register creates the extract folder and hands
 * the work to the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DRAVAVEX.DorriNia
{
    // define

    // class
    public class CDne3ExtractInfo : VCDne3JobInfo
    {
        /// <summary>
        /// Starts as the condition file path; after Convert it points to the generated .ecox file,
        /// or is empty if that step failed.
        /// </summary>
        public string PathSpx { get; set; }
        public string PathCsv { get; set; }

    }   // end of class CDne3ExtractInfo

    // define

    // class
    public class CDne3ExtractMngr : VCDne3JobMngr
    {
        /// <summary>
        /// Matches the native dbpOutputSPX export: a spec file path and an output path in, with 0
        /// returned on success as OutputSpx reads it.
        /// </summary>
        public delegate uint DdbpOutputSPX(string pszSpecFile, string pszOutputFile);

        /// <summary>
        /// Iniファイル設定キー
        /// </summary>
        private const string INI_KEY_Extract_PathSdf = "PathSdf";
        private const string INI_KEY_Extract_PathSpx = "PathSpx";
        private const string INI_KEY_Extract_PathCsv = "PathCsv";

        /// <summary>
        /// Both live only during Convert: GetOutputSpxDelegate sets them, and Convert's finally
        /// disposes the linker.
        /// </summary>
        private CUnmanagedLinker m_DBPSeConLinler = null;
        private DdbpOutputSPX m_dOutputSPX = null;

        #region Kernel32.dll
        [DllImport("kernel32", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr LoadLibrary(string lpFileName);

        [DllImport("kernel32", SetLastError = true)]
        internal static extern bool FreeLibrary(IntPtr hModule);

        [DllImport("kernel32", SetLastError = true, CharSet = CharSet.Ansi)]
        internal static extern IntPtr GetProcAddress(IntPtr hModule, string lpProcName);

        [DllImport("kernel32", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern bool SetDllDirectory(string lpPathName);
        #endregion Kernel32.dll


        /// <summary>
        /// Private, so every usable instance gets a system folder, data manager and logger.
        /// </summary>
        private CDne3ExtractMngr()
        {
        }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="strSystemFolder"></param>
        public CDne3ExtractMngr(string strSystemFolder, CDneSvrDataMngr cDneSvrDataMngr, TreeView tvTargetTreeView, CDne3ConvertMngr.DPutLog DPutLog)
            : base(strSystemFolder, cDneSvrDataMngr, tvTargetTreeView, DPutLog)
        {
            m_strPathsSystem = System.IO.Path.Combine(strSystemFolder, "Extra.de3");
            m_DBPSeConLinler = null;
            m_dOutputSPX = null;
        }

        /// <summary>
        /// 読み込み処理
        /// </summary>
        /// <returns></returns>
        public override bool Load()
        {
            // Always true; problems appear only in the log and in the reported entry count.
            bool bRet = true;

            try
            {
                PutLog("情報", string.Format("データ抽出設定の元データの読み込みを開始しました。 {0}", m_strPathsSystem));

                if (System.IO.File.Exists(m_strPathsSystem))
                {
                    CIniFile cIniExtra = new CIniFile(m_strPathsSystem);

                    Dictionary<string, string> dicHeader = cIniExtra.GetSectionValues(INI_SEC_Headr);
                    if ((0 < dicHeader.Count) && dicHeader.ContainsKey(INI_KEY_RecCount))
                    {
                        // A count that is not a number falls back to 0, so nothing is read.
                        int iCnt = CCommon.ConvertString2int(dicHeader[INI_KEY_RecCount], 0);

                        for (int ii = 0; ii < iCnt; ii++)
                        {
                            try
                            {
                                string strBuf = "";
                                // Data sections are numbered from 1, so entry ii uses section
                                // number ii + 1.
                                string strSecDataNo = String.Format(INI_SEC_Data, ii + 1);
                                Dictionary<string, string> dicData = cIniExtra.GetSectionValues(strSecDataNo);
                                if (!CheckState(dicData))
                                    continue;

                                CDne3ExtractInfo cDne3JobInfo = new CDne3ExtractInfo();
                                if (!GetCommonInfo(dicData, cDne3JobInfo))
                                    continue;
                                // Only the condition file and CSV paths are read for this job
                                // kind.
                                if (GetKeyValue(dicData, INI_KEY_Extract_PathSpx, out strBuf, ""))   cDne3JobInfo.PathSpx = strBuf;
                                if (GetKeyValue(dicData, INI_KEY_Extract_PathCsv, out strBuf, ""))   cDne3JobInfo.PathCsv = strBuf;
                                m_listJobFrom.Add(cDne3JobInfo);
                            }
                            catch (Exception ex)
                            {
                                PutLog("エラー", string.Format("{0}件目のデータの解析中に例外が発生しました。{1}", ii + 1, CCommon.ConvertNewLine2Space(ex.ToString())));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PutLog("エラー", string.Format("データの読み込み準備中に例外が発生しました。{0}", CCommon.ConvertNewLine2Space(ex.ToString())));
            }

            PutLog("情報", string.Format("データ抽出設定のコンバート対象データ数：{0}", m_listJobFrom.Count));
            PutLog("情報", "データ抽出設定の元データの読み込みが終了しました。");

            return bRet;
        }

        /// <summary>
        /// データコンバート処理
        /// </summary>
        /// <returns></returns>
        public override bool Convert()
        {
            PutLog("情報", "データ抽出設定のコンバートを開始しました。");

            bool bRet = false;

            // Declared outside the try so the outer catch can log the position reached when
            // something outside an entry fails.
            int iCnt = 1;
            try
            {
                // Spx2SQLの初期化
                GetOutputSpxDelegate();

                // The delegate is fetched once before the loop. If that failed, m_dOutputSPX stays
                // null and each OutputSpx call only logs, so jobs are still built without SQL.
                foreach (VCDne3JobInfo cDne3JobInfo in m_listJobFrom)
                {
                    if (cDne3JobInfo is CDne3ExtractInfo)
                    {
                        try
                        {
                            CDne3ExtractInfo cDne3JobInfoSub = (CDne3ExtractInfo)cDne3JobInfo;
                            CExtractInfo cJobInfo = new CExtractInfo(SvrDataMngr.System);
                            // When ConvertCommonInfo returns true, the entry is skipped.
                            if (ConvertCommonInfo(cDne3JobInfoSub, cJobInfo))
                                continue;

                            cJobInfo.ElementType = CJobInfo.EElementType.ITEM;
                            cJobInfo.Element = "Item_Extract";
                            cJobInfo.FuncKind = CJobInfo.EFuncKind.EXTRACT;
                            cJobInfo.PathSpx = cDne3JobInfoSub.PathSpx;
                            cJobInfo.PathExport = cDne3JobInfoSub.PathCsv;
                            
                            // Its result is not checked: a job whose conversion failed is still
                            // added, with PathSpx cleared to "".
                            CreateExox(cJobInfo);

                            m_listJobTo.Add(cJobInfo);
                        }
                        catch (Exception ex)
                        {
                            PutLog("エラー", string.Format("{0}件目のデータの解析中に例外が発生しました。{1}", iCnt, CCommon.ConvertNewLine2Space(ex.ToString())));
                        }
                    }
                    iCnt++;
                }

                // Set only when the loop finishes without an exception escaping to the outer
                // catch.
                bRet = true;
            }
            catch (Exception ex)
            {
                PutLog("エラー", string.Format("{0}件目のデータのコンバート中に例外が発生しました。{1}", iCnt, CCommon.ConvertNewLine2Space(ex.ToString())));
            }
            finally
            {
                // Spx2SQL解放
                if (m_DBPSeConLinler != null) {
                    // Runs on success and on exception; the linker is set to null so a later
                    // Convert loads the library again.
                    m_DBPSeConLinler.Dispose();
                    m_DBPSeConLinler = null;
                }
            }

            PutLog("情報", string.Format("コンバート完了データ数：{0}", m_listJobTo.Count));
            PutLog("情報", "データ抽出設定のコンバートが終了しました。");

            return bRet;
        }

        /// <summary>
        /// データ登録処理
        /// </summary>
        /// <returns></returns>
        public override bool Register()
        {
            PutLog("情報", "データ抽出設定の登録を開始しました。");

            bool bRet = false;

            // 登録対象がある場合のみ実施する
            if (0 < JobTo.Count)
            {
                if (!CreateNewFolder(CJobInfo.EFuncKind.EXTRACT))
                {
                    PutLog("エラー", "コンバート先フォルダーの作成に失敗しました。");
                    return false;
                }

                bRet = base.Register();
            }

            PutLog("情報", "データ抽出設定の登録が終了しました。");
            return bRet;
        }

        /// <summary>
        /// ecox作成処理
        /// </summary>
        /// <param name="cJobInfo"></param>
        private bool CreateExox(CExtractInfo cJobInfo)
        {
            // Path and result live outside the try so the finally block can clean up and clear
            // PathSpx on every way out.
            bool bRet = false;
            string strTempSpx = "";
            string strPathSQL = "";

            try
            {
                PutLog("情報", string.Format("コンバート対象の抽出条件ファイル：{0}", cJobInfo.PathSpx_Absolute));

                // A missing condition file returns false, and finally clears PathSpx.
                if (!System.IO.File.Exists(cJobInfo.PathSpx_Absolute))
                {
                    PutLog("警告", "抽出条件ファイルが存在しません。");
                    return false;
                }

                string strDSN, strUser, strPassword;
                // The ODBC data source, user and password are needed by ConvertFromDNE below;
                // without them nothing is built.
                if(!LoadSpxFile(cJobInfo, out strDSN, out strUser, out strPassword)) {
                    PutLog("警告", "抽出条件ファイルの読み込みに失敗しました。");
                    return false;
                }

                // SQLの取得
                string strSQL = "";
                // Temporary names come from the job name in the app temp folder; for a job "Sales"
                // the spec goes to Sales.tmp and the SQL is read from Sales.sql.
                strTempSpx = System.IO.Path.Combine(cJobInfo.SystemInfo.FolderTempApp, cJobInfo.Name + ".tmp");
                // A failed SQL step only logs: strSQL stays empty and the .ecox is still built
                // with it.
                if (!OutputSpx(cJobInfo.PathSpx_Absolute, strTempSpx))
                {
                    PutLog("警告", "SQL文の出力に失敗しました。");
                }
                else
                {
                    strPathSQL = System.IO.Path.ChangeExtension(strTempSpx, ".sql");
                    if (!GetSQL(strPathSQL, out strSQL)) {
                        PutLog("警告", "SQL文の取得に失敗しました。");
                    }
                }

                // The output sits beside the condition file with its extension swapped, e.g. x.spx
                // becomes x.ecox.
                string strPathOutput = System.IO.Path.ChangeExtension(cJobInfo.PathSpx_Absolute, ".ecox");
                if (SCExport.ConvertFromDNE(strPathOutput, strDSN, strUser, strPassword, strSQL) == SCExport.ERetValue.SUCCESS)
                {
                    // The job is repointed to the new file only when SCExport reports SUCCESS.
                    cJobInfo.PathSpx = strPathOutput;
                    bRet = true;
                }

                return bRet;
            }
            catch (Exception ex)
            {
                PutLog("警告", CEventLog.MakeExceptionMessage("抽出条件ファイルのコンバート中に例外が発生しました。", ex));
            }
            finally
            {
                // Covers early returns and exceptions alike, so a job never keeps pointing at an
                // unconverted condition file.
                if (!bRet)
                {
                    cJobInfo.PathSpx = "";
                }

                // strPathSQL is still "" when the SQL output step failed, since it is set only
                // after that step succeeds.
                CCommonFile.DeleteFile(strTempSpx);
                CCommonFile.DeleteFile(strPathSQL);

                PutLog("情報", string.Format("コンバート後の抽出条件ファイル：{0}", cJobInfo.PathSpx_Absolute));
            }
            return bRet;
        }

        /// <summary>
        /// Fills the three out values from a readable copy of the condition file. It returns true
        /// once a data source was found and the user branch was passed; the password may be empty.
        /// </summary>
        private bool LoadSpxFile(CExtractInfo cJobInfo, out string strDSN, out string strUser, out string strPassword) {

            strDSN = string.Empty;
            strUser = string.Empty;
            strPassword = string.Empty;

            bool bRet = false;

            // The readable copy is written under the job's name in the app temp folder and deleted
            // before returning.
            string tempIni = System.IO.Path.Combine(cJobInfo.SystemInfo.FolderTempApp, cJobInfo.Name + ".ini");

            using (System.IO.FileStream fs = new System.IO.FileStream(cJobInfo.PathSpx_Absolute, System.IO.FileMode.Open, System.IO.FileAccess.Read)) {
                // The whole file is loaded in one Read call; its length is cast to int.
                int byteSizeSourceFile = (int)fs.Length;
                byte[] datas = new byte[byteSizeSourceFile];
                fs.Read(datas, 0, datas.Length);
                fs.Close();

                for(int i=0; i<byteSizeSourceFile; i++) {
                    // Inverts every byte, e.g. 0x0F becomes 0xF0 and 0xFF becomes 0x00; the result
                    // is readable as an INI file.
                    datas[i] = (byte)(datas[i] ^ 0xFF);
                }

                using (System.IO.FileStream fs2 = new System.IO.FileStream(tempIni, System.IO.FileMode.Create, System.IO.FileAccess.Write)) {
                    fs2.Write(datas, 0, datas.Length);
                    fs2.Close();
                }

                // The values come from the "ODBC" section: keys DataSource, User and Passwd.
                CIniFile cIniFile = new CIniFile(tempIni);
                strDSN = cIniFile.GetString("ODBC", "DataSource", "");
                // An empty data source ends here with false and empty credentials.
                if (string.IsNullOrEmpty(strDSN)) {
                    PutLog("警告", "DSN名の取得に失敗しました。");
                }
                else {
                    strUser = cIniFile.GetString("ODBC", "User", "");
                    if (string.IsNullOrEmpty(strDSN)) {
                        PutLog("警告", "ユーザー名の取得に失敗しました。");
                    }
                    else {
                        // Read without a check, so an empty password still counts as success.
                        strPassword = cIniFile.GetString("ODBC", "Passwd", "");

                        bRet = true;
                    }
                }
            }

            // 終了処理
            CCommonFile.DeleteFile(tempIni);

            return bRet;
        }

        /// <summary>
        /// Binds m_dOutputSPX to the native export. In a 64-bit process, or when the server system
        /// folder is not found, both fields stay null, and later OutputSpx calls log and return
        /// false.
        /// </summary>
        private void GetOutputSpxDelegate()
        {
            string pathDLL = "";

            // 32-bit code
            if (!CCommon.IsX64Process())
            {
                if (CCommonFile.GetDneSpecialFolder(CCommonFile.EDneSpecialFolder.ServerSystem, out pathDLL))
                {
                    // DBPSeCon.dll is loaded from the server system folder found above.
                    m_DBPSeConLinler = new CUnmanagedLinker("DBPSeCon.dll", pathDLL);
                    if (m_DBPSeConLinler == null)
                    {
                        PutLog("警告", string.Format("SQLコンバート用のインターフェースモジュールのリンク取得に失敗しました。 {0}", pathDLL));
                        return;
                    }

                    // Binds the "dbpOutputSPX" export to the DdbpOutputSPX signature.
                    m_dOutputSPX = (DdbpOutputSPX)m_DBPSeConLinler.GetDelegateForFunctionPointer(typeof(DdbpOutputSPX), "dbpOutputSPX");
                    if (m_dOutputSPX == null)
                    {
                        PutLog("警告", "SQLコンバート用のインターフェースの取得に失敗しました。");
                        return;
                    }
                }
            }
            else {

                // 64-bit code
                PutLog("警告", "DataNature Smart 64bit へのSQLコンバートはサポートされていません。");
            }
        }

        /// <summary>
        /// Returns false and logs when no function was bound or when the native call returns a
        /// nonzero code, which goes into the log.
        /// </summary>
        private bool OutputSpx(string strPathSpx, string strPathOutput)
        {
            // 関数読込判定
            if (m_dOutputSPX == null)
            {
                PutLog("警告", "インターフェースが取得されていません。");
                return false;
            }

            // 仕様ファイル出力
            uint uRet = m_dOutputSPX(strPathSpx, strPathOutput);
            if (uRet != 0u)
            {
                PutLog("警告", string.Format("インターフェース内部でエラー({0})が発生しました。", uRet));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads every line and ends each with "\n", e.g. lines "SELECT a" and "FROM t" give
        /// "SELECT a\nFROM t\n". An empty file gives "" and false.
        /// </summary>
        private bool GetSQL(string strPathSQL, out string strSQL) {

            strSQL = "";

            CReadFileInfo cReadFileInfo = new CReadFileInfo();
            cReadFileInfo.FilePath = strPathSQL;

            using (CStreamReader cSr = new CStreamReader(cReadFileInfo))
            {
                // Peek is checked before each ReadLine, so reading stops at the end of the file.
                while (cSr.Peek())
                {
                    strSQL += cSr.ReadLine();
                    strSQL += "\n";
                }
            }

            if (string.IsNullOrEmpty(strSQL)) {
                return false;
            }

            return true;
        }


    }   // end of class CDne3ExtractMngr

}   // end of namespace DRAVAVEX.DorriNia
