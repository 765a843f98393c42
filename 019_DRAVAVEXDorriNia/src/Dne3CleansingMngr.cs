/*
 * Reads cleansing job entries from Clean.de3 in the system folder, turns each into a
 * CCleansingInfo, and registers them in a new cleansing folder. Load fills m_listJobFrom from
 * numbered data sections of the file. Convert maps those entries into m_listJobTo. Register
 * creates the folder and hands the work to the base class. The three must run in that order. A
 * failure in one entry is logged and skipped, so later entries still go through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    // define

    // class
    public class CDne3CleansingInfo : VCDne3JobInfo
    {
        /// <summary>
        /// Paths exactly as read from the settings file; Convert copies them unchanged into the
        /// source, cleansing definition and export paths of the new job.
        /// </summary>
        public string PathSdf { get; set; }
        public string PathCle { get; set; }
        public string PathCsv { get; set; }

    }   // end of class CDne3CleansingInfo

    // define

    // class
    public class CDne3CleansingMngr : VCDne3JobMngr
    {
        /// <summary>
        /// Iniファイル設定キー
        /// </summary>
        private const string INI_KEY_Cleanse_PathSdf = "PathSdf";
        private const string INI_KEY_Cleanse_PathCle = "PathCle";
        private const string INI_KEY_Cleanse_PathCsv = "PathCsv";

        /// <summary>
        /// Private, so every usable instance gets a system folder, data manager and logger through
        /// the public constructor.
        /// </summary>
        private CDne3CleansingMngr() : base()
        {
        }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="strSystemFolder"></param>
        public CDne3CleansingMngr(string strSystemFolder, CDneSvrDataMngr cDneSvrDataMngr, TreeView tvTargetTreeView, CDne3ConvertMngr.DPutLog DPutLog)
            : base(strSystemFolder, cDneSvrDataMngr, tvTargetTreeView, DPutLog)
        {
            // If this file does not exist, Load only logs and leaves the job list empty.
            m_strPathsSystem = System.IO.Path.Combine(strSystemFolder, "Clean.de3");            
        }

        /// <summary>
        /// 読み込み処理
        /// </summary>
        /// <returns></returns>
        public override bool Load()
        {
            // Load always returns true; problems show only in the log and in the job count it
            // reports.
            bool bRet = true;

            try
            {
                PutLog("情報", string.Format("データ加工設定の元データの読み込みを開始しました。 {0}", m_strPathsSystem));

                if (System.IO.File.Exists(m_strPathsSystem))
                {
                    CIniFile cIniExtra = new CIniFile(m_strPathsSystem);

                    Dictionary<string, string> dicHeader = cIniExtra.GetSectionValues(INI_SEC_Headr);
                    // Without a header that has the record count key, no entries are read.
                    if ((0 < dicHeader.Count) && dicHeader.ContainsKey(INI_KEY_RecCount))
                    {
                        // A count that is not a number falls back to 0, so the loop does not run.
                        int iCnt = CCommon.ConvertString2int(dicHeader[INI_KEY_RecCount], 0);

                        for (int ii = 0; ii < iCnt; ii++)
                        {
                            try
                            {
                                string strBuf = "";
                                // Sections are numbered from 1: with a count of 3, INI_SEC_Data is
                                // formatted with 1, 2 and 3.
                                string strSecDataNo = string.Format(INI_SEC_Data, ii + 1);
                                Dictionary<string, string> dicData = cIniExtra.GetSectionValues(strSecDataNo);
                                // Entries rejected by CheckState or GetCommonInfo are skipped
                                // without a log entry.
                                if (!CheckState(dicData))
                                    continue;

                                CDne3CleansingInfo cDne3JobInfo = new CDne3CleansingInfo();
                                if (!GetCommonInfo(dicData, cDne3JobInfo))
                                    continue;
                                // A key that GetKeyValue does not report as found leaves that
                                // property at its default value.
                                if (GetKeyValue(dicData, INI_KEY_Cleanse_PathSdf, out strBuf, ""))   cDne3JobInfo.PathSdf = strBuf;
                                if (GetKeyValue(dicData, INI_KEY_Cleanse_PathCle, out strBuf, ""))   cDne3JobInfo.PathCle = strBuf;
                                if (GetKeyValue(dicData, INI_KEY_Cleanse_PathCsv, out strBuf, ""))   cDne3JobInfo.PathCsv = strBuf;
                                m_listJobFrom.Add(cDne3JobInfo);
                            }
                            catch (Exception ex)
                            {
                                // Only this entry is dropped; the loop goes on to the next
                                // section.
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

            PutLog("情報", string.Format("データ加工設定のコンバート対象データ数：{0}", m_listJobFrom.Count));
            PutLog("情報", "データ加工設定の元データの読み込みが終了しました。");

            return bRet;
        }

        /// <summary>
        /// データコンバート処理
        /// </summary>
        /// <returns></returns>
        public override bool Convert()
        {
            PutLog("情報", "データ加工設定のコンバートを開始しました。");

            bool bRet = false;

            // Counts every entry, including ones of another type, so the logged number is the
            // 1-based position in m_listJobFrom.
            int iCnt = 1;
            foreach (VCDne3JobInfo cDne3JobInfo in m_listJobFrom)
            {
                if (cDne3JobInfo is CDne3CleansingInfo)
                {
                    try
                    {
                        CDne3CleansingInfo cDne3JobInfoSub = (CDne3CleansingInfo)cDne3JobInfo;
                        CCleansingInfo cJobInfo = new CCleansingInfo(SvrDataMngr.System);
                        // When ConvertCommonInfo returns true, the entry is skipped and not added
                        // to m_listJobTo.
                        if (ConvertCommonInfo(cDne3JobInfoSub, cJobInfo))
                            continue;

                        cJobInfo.ElementType = CJobInfo.EElementType.ITEM;
                        cJobInfo.Element = "Item_Cleansing";
                        cJobInfo.FuncKind = CJobInfo.EFuncKind.CLEANSING;
                        cJobInfo.PathSource = cDne3JobInfoSub.PathSdf;
                        cJobInfo.PathCle = cDne3JobInfoSub.PathCle;
                        cJobInfo.PathExport = cDne3JobInfoSub.PathCsv;

                        m_listJobTo.Add(cJobInfo);
                    }
                    catch (Exception ex)
                    {
                        PutLog("エラー", string.Format("{0}件目のデータの解析中に例外が発生しました。{1}", iCnt, CCommon.ConvertNewLine2Space(ex.ToString())));
                    }
                }
                iCnt++;
            }

            // True once the loop ends, even when some entries were dropped.
            bRet = true;

            PutLog("情報", string.Format("コンバート完了データ数：{0}", m_listJobTo.Count));
            PutLog("情報", "データ加工設定のコンバートが終了しました。");

            return bRet;
        }

        /// <summary>
        /// データ登録処理
        /// </summary>
        /// <returns></returns>
        public override bool Register()
        {
            PutLog("情報", "データ加工設定の登録を開始しました。");

            bool bRet = false;

            // With no converted jobs, no folder is created and false is returned.
            if (0 < JobTo.Count)
            {
                if (!CreateNewFolder(CJobInfo.EFuncKind.CLEANSING))
                {
                    PutLog("エラー", "コンバート先フォルダーの作成に失敗しました。");
                    return false;
                }

                // Runs only after the cleansing folder exists; the result comes from the base
                // class.
                bRet = base.Register();
            }

            PutLog("情報", "データ加工設定の登録が終了しました。");
            return bRet;
        }

    }   // end of class CDne3CleansingMngr

}   // end of namespace DRAVAVEX.DorriNia
