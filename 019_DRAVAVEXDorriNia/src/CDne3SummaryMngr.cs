/*
 * Converts the legacy summary settings file Sumry.de3 into CSummaryInfo jobs and registers them in
 * the job tree. Load reads RecCount from the Head section, parses sections Data1 to DataN into
 * CDne3SummaryInfo objects and adds them to m_listJobFrom. It skips sections whose State is
 * missing or marks them deleted. Convert maps each of those into a CSummaryInfo in m_listJobTo.
 * Register creates a fresh DNE3.2 folder under the summary root and hands the list to the base
 * class, so the three calls are meant to run in that order, each reading the list the previous one
 * filled. A failure in one record is logged and does not stop the others.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// DNE3.2(ver 3.1以前)/Sumry.de3のコンバータークラス
    /// </summary>
    public class CDne3SummaryMngr : VCDne3JobMngr
    {
        #region 定数
        /// <summary>
        /// Key names read from each Data section of Sumry.de3; Process and the two time stamps are
        /// read by the base class through its own constants.
        /// </summary>
        private const string INI_KEY_Summary_Type = "Type";
        private const string INI_KEY_Summary_PathBase = "PathBase";
        private const string INI_KEY_Summary_FieldDelimiter = "FieldDelimiter";
        private const string INI_KEY_Summary_LineDelimiter = "LineDelimiter";
        private const string INI_KEY_Summary_ExistsClmBase = "ExistsClmBase";
        private const string INI_KEY_Summary_RecStart = "RecStart";
        private const string INI_KEY_Summary_TargetColumns = "TargetColumns";
        private const string INI_KEY_Summary_PathCsv = "PathCsv";
        private const string INI_KEY_Summary_CalculateColumns = "CalculateColumns";
        private const string INI_KEY_Summary_IsExportCount = "IsExportCount";
        private const string INI_KEY_Summary_DirExport = "DirExport";
        private const string INI_KEY_Summary_MaxSelectFiles = "MaxSelectFiles";
        private const string INI_KEY_Summary_TypeSelect = "TypeSelect";
        private const string INI_KEY_Summary_NamePattern = "NamePattern";
        private const string INI_KEY_Summary_TimeCreate = "TimeCreate";
        private const string INI_KEY_Summary_TimeUpdate = "TimeUpdate";

        #endregion 定数

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        private CDne3SummaryMngr() : base()
        {
        }

        /// <summary>
        /// コンストラクタ(メイン)
        /// </summary>
        /// <param name="strSystemFolder">Systemのパス</param>
        /// <param name="cDneSvrDataMngr">cDneSvrDataMngr</param>
        /// <param name="tvTargetTreeView">ターゲットツリービュー</param>
        /// <param name="DPutLog">表示メソッド</param>
        public CDne3SummaryMngr(
              string strSystemFolder
            , CDneSvrDataMngr cDneSvrDataMngr
            , TreeView tvTargetTreeView
            , CDne3ConvertMngr.DPutLog DPutLog)
            : base(strSystemFolder
                 , cDneSvrDataMngr
                 , tvTargetTreeView
                 , DPutLog)
        {
            // The base constructor does not set the source path, so each subclass points
            // m_strPathsSystem at its own file; here it is Sumry.de3 inside the given System
            // folder.
            m_strPathsSystem = Path.Combine(strSystemFolder, "Sumry.de3");
        }

        /// <summary>
        /// DNE3.2(ver 3.1以前)の元データを読み込む
        /// </summary>
        /// <returns>成功/失敗 OK = true</returns>
        public override bool Load()
        {
            // The result stays true on every path, and the number of parsed records appears only
            // in the log at the end.
            bool bRet = true;

            try
            {
                PutLog("情報", string.Format("ファイル加工設定の元データの読み込みを開始しました。 {0}", m_strPathsSystem));
                // If the file does not exist, no records are read and the closing log lines still
                // run.
                if (File.Exists(m_strPathsSystem))
                {
                    CIniFile cIniFile = new CIniFile(m_strPathsSystem);
                    Dictionary<string, string> dicValueHeader = cIniFile.GetSectionValues(INI_SEC_Headr);
                    // Records are found only through the Head section: without a RecCount key, or
                    // with RecCount 0, no Data section is read.
                    if (0 < dicValueHeader.Count)
                    {
                        if (dicValueHeader.ContainsKey(INI_KEY_RecCount))
                        {
                            int iRecCount = CCommon.ConvertString2int(dicValueHeader[INI_KEY_RecCount], 0);
                            // Sections are numbered from 1, so iteration iNum 0 reads Data1; with
                            // RecCount 3 the sections Data1, Data2 and Data3 are read and any
                            // higher-numbered section is ignored.
                            for (int iNum = 0; iNum < iRecCount; iNum++)
                            {
                                // The inner try keeps one malformed section from ending the loop;
                                // the failing record is logged by its 1-based number and not
                                // added.
                                try
                                {
                                    string strValue = "";
                                    string strData = string.Format(INI_SEC_Data, iNum + 1);

                                    Dictionary<string, string> dicValueData = cIniFile.GetSectionValues(strData);

                                    #region 状態
                                    // CheckState returns false for a State of 1 and also when the
                                    // key is missing, so such sections are skipped without a log
                                    // line.
                                    if (!CheckState(dicValueData))
                                    {
                                        continue;
                                    }
                                    #endregion 状態

                                    CDne3SummaryInfo cInfo = new CDne3SummaryInfo();
                                    #region 共通
                                    // Fills Process, TimeCreate and TimeUpdate from the section;
                                    // it returns false only if reading them throws.
                                    if (!GetCommonInfo(dicValueData, cInfo))
                                    {
                                        continue;
                                    }
                                    #endregion 共通

                                    // Each key below follows the same pattern. When the key is
                                    // absent, GetKeyValue returns false and the property keeps
                                    // whatever CDne3SummaryInfo starts with, so the default passed
                                    // to GetKeyValue only fills the unused strValue. When the key
                                    // is present, the numeric fields go through ConvertString2int
                                    // with the same fallback.
                                    if (VCDne3JobMngr.GetKeyValue(dicValueData, INI_KEY_Summary_Type, out strValue, 0.ToString()))
                                    {
                                        cInfo.Type = CCommon.ConvertString2int(strValue, 0);
                                    }

                                    if (VCDne3JobMngr.GetKeyValue(dicValueData, INI_KEY_Summary_PathBase, out strValue, ""))
                                    {
                                        cInfo.PathBase = strValue;
                                    }

                                    // Any nonzero number means a column-header row exists; for
                                    // example "1" gives true and "0" gives false.
                                    if (VCDne3JobMngr.GetKeyValue(dicValueData, INI_KEY_Summary_ExistsClmBase, out strValue, 0.ToString()))
                                    {
                                        cInfo.ExistsClmBase = 0 != CCommon.ConvertString2int(strValue, 0);
                                    }

                                    // The record start uses 2 as its fallback rather than 0.
                                    if (VCDne3JobMngr.GetKeyValue(dicValueData, INI_KEY_Summary_RecStart, out strValue, 2.ToString()))
                                    {
                                        cInfo.RecStart = CCommon.ConvertString2int(strValue, 2);
                                    }

                                    if (VCDne3JobMngr.GetKeyValue(dicValueData, INI_KEY_Summary_FieldDelimiter, out strValue, 0.ToString()))
                                    {
                                        cInfo.FieldDelimiter = CCommon.ConvertString2int(strValue, 0);
                                    }

                                    if (VCDne3JobMngr.GetKeyValue(dicValueData, INI_KEY_Summary_LineDelimiter, out strValue, 0.ToString()))
                                    {
                                        cInfo.LineDelimiter = CCommon.ConvertString2int(strValue, 0);
                                    }

                                    if (VCDne3JobMngr.GetKeyValue(dicValueData, INI_KEY_Summary_TargetColumns, out strValue, ""))
                                    {
                                        cInfo.TargetColumns = strValue;
                                    }

                                    if (VCDne3JobMngr.GetKeyValue(dicValueData, INI_KEY_Summary_CalculateColumns, out strValue, ""))
                                    {
                                        cInfo.CalculateColumns = strValue;
                                    }

                                    if (VCDne3JobMngr.GetKeyValue(dicValueData, INI_KEY_Summary_IsExportCount, out strValue, 0.ToString()))
                                    {
                                        cInfo.IsExportCount = 0 != CCommon.ConvertString2int(strValue, 0);
                                    }

                                    if (VCDne3JobMngr.GetKeyValue(dicValueData, INI_KEY_Summary_PathCsv, out strValue, ""))
                                    {
                                        cInfo.PathCsv = strValue;
                                    }

                                    if (VCDne3JobMngr.GetKeyValue(dicValueData, INI_KEY_Summary_MaxSelectFiles, out strValue, 0.ToString()))
                                    {
                                        cInfo.MaxSelectFiles = CCommon.ConvertString2int(strValue, 0);
                                    }

                                    if (VCDne3JobMngr.GetKeyValue(dicValueData, INI_KEY_Summary_TypeSelect, out strValue, 0.ToString()))
                                    {
                                        cInfo.TypeSelect = CCommon.ConvertString2int(strValue, 0);
                                    }

                                    if (VCDne3JobMngr.GetKeyValue(dicValueData, INI_KEY_Summary_NamePattern, out strValue, ""))
                                    {
                                        cInfo.NamePattern = strValue;
                                    }

                                    if (VCDne3JobMngr.GetKeyValue(dicValueData, INI_KEY_Summary_DirExport, out strValue, ""))
                                    {
                                        cInfo.DirExport = strValue;
                                    }

                                    // Only records that reach this point are converted later, in
                                    // the order of their Data sections.
                                    m_listJobFrom.Add(cInfo);
                                }
                                catch (System.Exception ex)
                                {
                                    PutLog("エラー", string.Format("{0}件目のデータの解析中に例外が発生しました。{1}", iNum + 1, CCommon.ConvertNewLine2Space(ex.ToString())));
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Reaching this catch ends the loop, but records already added to m_listJobFrom
                // are kept and still counted below.
                PutLog("エラー", string.Format("データの読み込み準備中に例外が発生しました。{0}", CCommon.ConvertNewLine2Space(ex.ToString())));
            }

            PutLog("情報", string.Format("ファイル加工設定のコンバート対象データ数：{0}", m_listJobFrom.Count));
            PutLog("情報", "ファイル加工設定の元データの読み込みが終了しました。");

            return bRet;
        }

        /// <summary>
        /// DNE3.2のデータをDNE4.0データに変換する
        /// </summary>
        /// <returns>成功/失敗 OK = true</returns>
        public override bool Convert()
        {
            PutLog("情報", "ファイル加工設定のコンバートを開始しました。");
            bool bRet = true;

            // Counter used only to number records in the error message; it advances at the bottom
            // of the loop body.
            int iCntSrc = 1;

            foreach (var jobForm in m_listJobFrom)
            {
                // Entries of any other job-info type are passed over without being converted.
                if (jobForm is CDne3SummaryInfo)
                {
                    try
                    {
                        CDne3SummaryInfo cForm = (CDne3SummaryInfo)jobForm;
                        // The new job is built with the server's System object; its JobID is
                        // assigned later in Register.
                        CSummaryInfo cTo = new CSummaryInfo(SvrDataMngr.System);
                        // ConvertCommonInfo copies the name and the two dates and, as shown,
                        // returns false, so execution goes on to the summary-specific fields.
                        if (ConvertCommonInfo(cForm, cTo))
                        {
                            continue;
                        }

                        cTo.ElementType = CJobInfo.EElementType.ITEM;
                        cTo.Element = "Item_Summary";
                        cTo.FuncKind = CJobInfo.EFuncKind.SUMMARY;
                        // Type selects the operation: 0 gives SUMMARY, 1 gives SPLIT, and any
                        // other value skips the record so it never reaches m_listJobTo.
                        switch (cForm.Type)
                        {
                            case 0: // 集計
                                cTo.SummaryKind = CSummaryInfo.ESummaryKind.SUMMARY;
                                break;
                            case 1: // 分割
                                cTo.SummaryKind = CSummaryInfo.ESummaryKind.SPLIT;
                                break;
                            default:
                                continue;
                        }

                        cTo.PathSource = cForm.PathBase;

                        cTo.ColumnRecordExists = cForm.ExistsClmBase ? CSummaryInfo.EColumnRecordExists.EXISTS : CSummaryInfo.EColumnRecordExists.NOT_EXISTS;

                        cTo.StartRecord = cForm.RecStart;

                        // Only 0 maps to comma; every other stored value, such as 1, becomes tab.
                        cTo.DelimiterKind = 0 == cForm.FieldDelimiter ? CSummaryInfo.EDelimiterKind.COMMA : CSummaryInfo.EDelimiterKind.TAB;

                        // 1 maps to LF and 2 to CR; 0 and any unknown value fall to CRLF.
                        switch (cForm.LineDelimiter)
                        {
                            case 1:
                                cTo.LineFeedCodeKind = CSummaryInfo.ELineFeedCodeKind.LF;
                                break;
                            case 2:
                                cTo.LineFeedCodeKind = CSummaryInfo.ELineFeedCodeKind.CR;
                                break;
                            default:
                                cTo.LineFeedCodeKind = CSummaryInfo.ELineFeedCodeKind.CRLF;
                                break;
                        }

                        cTo.ProcTargetColumns = cForm.TargetColumns;
                        // Only the fields of the chosen kind are copied: a SUMMARY job gets the
                        // calculation columns, count flag and CSV path, while a SPLIT job gets the
                        // file limit, naming rule, name pattern and export folder; the other
                        // group's source values are dropped.
                        switch (cTo.SummaryKind)
                        {
                            case CSummaryInfo.ESummaryKind.SUMMARY:
                                cTo.CalcTargetColumns = cForm.CalculateColumns;

                                cTo.ExportSummaryCount = cForm.IsExportCount ? CSummaryInfo.EExportSummaryCount.EXPORT : CSummaryInfo.EExportSummaryCount.NOT_EXPORT;

                                cTo.PathExport = cForm.PathCsv;
                                break;
                            case CSummaryInfo.ESummaryKind.SPLIT:
                                cTo.MaxExportFiles = cForm.MaxSelectFiles;
                                // TypeSelect 0 means consecutive naming; any other value, for
                                // example 1, means REFERENCE.
                                cTo.NamingKind = 0 == cForm.TypeSelect ? CSummaryInfo.ENamingKind.CONSECUTIVE : CSummaryInfo.ENamingKind.REFERENCE;
                                cTo.DefaultFileName = cForm.NamePattern;
                                cTo.FolderExport = cForm.DirExport;
                                break;
                            default:
                                break;
                        }

                        m_listJobTo.Add(cTo);
                    }
                    catch (System.Exception ex)
                    {
                        // A record that throws is logged and left out, and the loop moves on to
                        // the next one.
                        PutLog("エラー", string.Format("{0}件目のデータの解析中に例外が発生しました。{1}", iCntSrc, CCommon.ConvertNewLine2Space(ex.ToString())));
                    }
                }

                iCntSrc++;
            }

            PutLog("情報", string.Format("コンバート完了データ数：{0}", m_listJobTo.Count));
            PutLog("情報", "ファイル加工のコンバートが終了しました。");

            return bRet;
        }

        /// <summary>
        /// DNE4.0のデータとして登録を行う
        /// </summary>
        /// <returns>成功/失敗 OK = true</returns>
        public override bool Register()
        {
            PutLog("情報", "ファイル加工の登録を開始しました。");
            // Starts false so that an empty conversion result returns false without touching the
            // tree.
            bool bRet = false;

            if (0 < JobTo.Count)
            {
                // The folder must exist and be selected before base.Register runs, because the
                // base class adds every job node under the tree's selected node; CreateNewFolder
                // leaves its new DNE3.2 folder selected.
                if (!CreateNewFolder(CJobInfo.EFuncKind.SUMMARY))
                {
                    PutLog("エラー", "コンバート先フォルダーの作成に失敗しました。");
                    return false;
                }

                // The base returns true once it has gone through every job, even if some were
                // logged as failures.
                bRet = base.Register();
            }

            PutLog("情報", "ファイル加工の登録が終了しました。");

            return bRet;
        }
    }
}
