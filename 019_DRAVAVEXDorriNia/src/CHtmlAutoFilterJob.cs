/*
 * Renders one table-filter job as a section of a shared HTML document. CreateHTML writes an H2
 * heading, loads the filter settings XML through CManagedAutoFilter, then calls SetContantsList
 * for an in-page link list and SetJobTable for the body, and ends with a footer of back links.
 * SetJobTable runs SetProcessDetailTable and then, only when the XML was read,
 * SetTargetDateFileTable, SetTargetJobTable and SetAutoFilterTable; the last of these calls
 * SetAutoFilterPartTable once per filtered field. Most steps return a bool, and a false result
 * stops the remaining steps. Exceptions are caught in each method and written into the page as an
 * error message. The job dictionary given to the constructor supplies names and source paths for
 * the IDs the filter refers to.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;


namespace DRAVAVEX.DorriNia
{
    //***************************************************************
    // NAME         : CHtmlAutoFilterJob
    // Version      : 4.0.0
    // comment      : テーブルフィルター情報の詳細を処理するクラス
    //***************************************************************
    public class CHtmlAutoFilterJob : VCJobBase
    {
        private const string STR_INDEX_LIST_LINK               = "テーブルフィルター設定一覧へ";
        private const string STR_CLASSNAME_TARGET_DATE_FILE    = "TargetDataFile";
        private const string STR_CLASSNAME_TARGET_JOB          = "TargetJob";
        private const string STR_CLASSNAME_AUTO_FILTER_DATA    = "";
        private const string STR_ERROR_READ_XML                = "テーブルフィルターファイルを読み込むことが出来ませんでした。";
        private const string STR_FORMAT_ITEM_NAME              = "項目{0}";
        private const string STR_FORMAT_CSV_ITEM_NAME          = "{0}:{1}";
        /// <summary>
        /// Five-digit zero-padded row number for the filter matrix, e.g. 1 gives "00001" and 2
        /// gives "00002".
        /// </summary>
        private const string STR_FORMAT_AUTOFILTERDATA_NUMBER  = "{0:D5}";
        private const string STR_AUTOFILTER_NAME               = "テーブルフィルター名";
        /// <summary>
        /// Label and values for the enabled/disabled row of the detail table; the value is chosen
        /// from AutoFilterEffective.
        /// </summary>
        private const string STR_DISABLE_ENABLE                = "有効/無効";
        private const string STR_DISABLE                       = "無効";
        private const string STR_ENABLE                        = "有効";
        private const string STR_TITLE_TARGET_DATE_FILE        = "対象となるデータファイル";
        private const string STR_TITLE_TARGET_JOB              = "対象となるWebボタン";
        private const string STR_TITLE_AUTO_FILTER             = "テーブルフィルター";
        private const string STR_PATH_DATA_FILE                = "データファイル";
        private const string STR_DATA                          = "データ";
        // 詳細で使用しているキー
        private const int    ID_DETAIL_LIST                    = 1;
        /// <summary>
        /// These keys, together with ID_DETAIL_LIST, form anchor IDs as "{JobID}-{key}". Both the
        /// contents-list links and the section headings build them this way, e.g. JobID 12 with
        /// ID_TARGET_JOB gives "12-3", so the link and the heading it targets must keep using the
        /// same key.
        /// </summary>
        private const int    ID_TARGET_DATE_FILE               = 2;
        private const int    ID_TARGET_JOB                     = 3;
        private const int    ID_AUTO_FILTER                    = 4;

        /// <summary>
        /// Filter being rendered. Its JobID prefixes every anchor ID and in-page link in this
        /// section.
        /// </summary>
        private CAutoFilterInfo m_cJobInfo;
        /// <summary>
        /// Private copy of the job dictionary. SetTargetJobTable looks up target job IDs in it, and
        /// SetAutoFilterPartTable looks up the keys of the filter matrix in it.
        /// </summary>
        private Dictionary<ulong, CJobInfo> m_dicJobInfo;
        /// <summary>
        /// Receives CSV item names from CCsvItemNameMngr the first time a CSV item-name page is
        /// generated in each of the two target tables.
        /// </summary>
        private List<string> m_lsCsvItemName;

        //***********************************************
        // 関 数 名：CHtmlAutoFilterJob
        // 機    能：コンストラクタ
        // 引    数：cAutoFilterInfo    テーブルフィルター情報
        // 　　　　　dicJobInfo          ジョブ情報リスト
        // 戻 り 値：なし
        //***********************************************
        public CHtmlAutoFilterJob(CAutoFilterInfo cAutoFilterInfo, Dictionary<ulong, CJobInfo> dicJobInfo)
        {
            this.m_cJobInfo = cAutoFilterInfo;
            // Copying the dictionary means later changes to the caller's dictionary do not affect
            // this section.
            this.m_dicJobInfo = new Dictionary<ulong, CJobInfo>(dicJobInfo);
            m_lsCsvItemName = new List<string>();
        }

        //***********************************************
        // 関 数 名：CreateHTML
        // 機    能：引数とテーブルフィルター情報から、テーブルフィルターのHTMLを
        // 　　　　　作成する
        // 引    数：cHtml          HTMLクラス
        // 　　　　　cHtmlOption    Htmlオプション
        // 戻 り 値：true:成功 false:失敗
        //***********************************************
        public bool CreateHTML(CHtml cHtml, CHtmlOption cHtmlOption)
        {
            bool fRet = false;

            try
            {
                CHeadLine cHLine;

                //見出し
                cHLine = new CHeadLine(CHeadLine.EHeadLineType.H2, SCHtmlDefine.HtmlEncode(string.Format("＜{0}＞", m_cJobInfo.Name)));
                // The heading ID is the JobID padded to four digits, e.g. 12 gives "0012".
                cHLine.SetID(m_cJobInfo.JobID.ToString("0000"));
                cHLine.SetClassName(string.Format("{0}", "Title"));
                cHtml.AddBody(cHLine);

                CManagedAutoFilter cManagedAutoFilter = new CManagedAutoFilter();
                CImportHelper.EMthRetOfReadXML eResult = cManagedAutoFilter.ReadSpecByXML(m_cJobInfo.PathAutoFilterSetting);
                bool fReadXML = false;
                // Any result other than MRRX_ERR_NONE counts as unreadable. The contents list then
                // has only the detail link, and SetJobTable writes an error paragraph instead of
                // the target and filter sections.
                if (eResult == CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE)
                {
                    fReadXML = true;
                }

                //コンテンツリスト
                this.SetContantsList(cHtml, fReadXML);

                //テーブル作成
                fRet = this.SetJobTable(cHtml, cHtmlOption, fReadXML, cManagedAutoFilter, m_cJobInfo.TargetDataFile, m_cJobInfo.TargetJobID);
                // When a table step fails, the footer is skipped and false goes back to
                // CreateDetailHTML, which then stops rendering further filters.
                if (!fRet)
                {
                    goto CREATEHTML_END;
                }

                //見出し2
                CList cListFooter = new CList(CList.EListType.UL);
                cListFooter.SetClassName("Footer");

                // The back-to-top link uses the job number formatted with STR_FORMAT_NO as its
                // fragment.
                CAHref cAHrefHead = new CAHref(string.Format("#{0}", string.Format(STR_FORMAT_NO, m_cJobInfo.JobID)), "先頭へ");
                fRet = cListFooter.Add(cAHrefHead.CreateHyperLink());
                if (!fRet)
                {
                    goto CREATEHTML_END;
                }

                CAHref cAHref = new CAHref("list.html", STR_INDEX_LIST_LINK);
                // On the normal path, the result of this Add is the value CreateHTML returns.
                fRet = cListFooter.Add(cAHref.CreateHyperLink());

                cHtml.AddBody(cListFooter);
            }
            catch (Exception exc)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, exc.Message);
                fRet = false;
            }

        CREATEHTML_END:
            return fRet;
        }

        //***********************************************
        // 関 数 名：SetContantsList
        // 機    能：テーブルフィルター詳細画面にコンテンツリストを作成し、引数のHTML
        // 　　　　　に設定する
        // 引    数：cHtml        HTMLクラス
        // 　　　　　fReadXML     XML読み込みフラグ
        // 戻 り 値：true:成功 false:失敗
        //***********************************************
        private bool SetContantsList(CHtml cHtml, bool fReadXML)
        {
            bool fRet = false;

            try
            {
                // List items are added in the same order in which SetJobTable renders the
                // sections.
                CList cList = new CList(CList.EListType.UL);
                cList.SetClassName("Contentslist");

                // 処理内容詳細
                CAHref cAHrefDetail = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST), "処理内容詳細");
                fRet = cList.Add(cAHrefDetail.CreateHyperLink());
                if (!fRet)
                {
                    goto SETCONTANTSLIST_END;
                }

                // The three section links are added only when those sections will be written,
                // which is when the XML was read.
                if (fReadXML)
                {
                    // 対象となるデータファイル
                    CAHref cAHrefTargetDateFile = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_TARGET_DATE_FILE), STR_TITLE_TARGET_DATE_FILE);
                    fRet = cList.Add(cAHrefTargetDateFile.CreateHyperLink());
                    if (!fRet)
                    {
                        goto SETCONTANTSLIST_END;
                    }

                    // 対象となるWebボタン
                    CAHref cAHrefTargetJob = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_TARGET_JOB), STR_TITLE_TARGET_JOB);
                    fRet = cList.Add(cAHrefTargetJob.CreateHyperLink());
                    if (!fRet)
                    {
                        goto SETCONTANTSLIST_END;
                    }

                    // テーブルフィルター
                    CAHref cAHrefAutoFilter = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_AUTO_FILTER), STR_TITLE_AUTO_FILTER);
                    fRet = cList.Add(cAHrefAutoFilter.CreateHyperLink());
                    if (!fRet)
                    {
                        goto SETCONTANTSLIST_END;
                    }
                }

                // A failed Add jumps past this line, so a partial list is never put on the page.
                cHtml.AddBody(cList);
            }
            catch (Exception exc)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, exc.Message);
                fRet = false;
            }

        SETCONTANTSLIST_END:
            return fRet;
        }

        //***********************************************
        // 関 数 名：SetJobTable
        // 機    能：テーブルフィルター詳細画面に詳細情報を作成し、引数のHTML
        // 　　　　　に設定する
        // 引    数：cHtml                 HTMLクラス
        // 　　　　　fReadXML              XML読み込みフラグ
        // 　　　　　cManagedAutoFilter    テーブルフィルター管理情報
        // 　　　　　lsTargetDataFile      データファイル情報一覧
        // 　　　　　lsTargetJobID         ジョブID一覧
        // 戻 り 値：true:成功 false:失敗
        //***********************************************
        private bool SetJobTable(CHtml cHtml, CHtmlOption cHtmlOption, bool fReadXML, CManagedAutoFilter cManagedAutoFilter, List<CNarrowCndTmpDefDlg.STargetDataFile> lsTargetDataFile, List<ulong> lsTargetJobID)
        {
            bool fRet = false;

            try
            {
                // テーブルフィルターの詳細情報
                fRet = SetProcessDetailTable(cHtml, cHtmlOption, cManagedAutoFilter.Name);
                if (fRet == false)
                {
                    goto SETJOBTABLE_END;
                }

                if (fReadXML)
                {
                    // 対象となるデータファイル
                    fRet = SetTargetDateFileTable(cHtml, cHtmlOption, lsTargetDataFile);
                    if (fRet == false)
                    {
                        goto SETJOBTABLE_END;
                    }

                    // 対象となるWebボタン
                    fRet = SetTargetJobTable(cHtml, cHtmlOption, lsTargetJobID);
                    if (fRet == false)
                    {
                        goto SETJOBTABLE_END;
                    }

                    // テーブルフィルター
                    fRet = SetAutoFilterTable(cHtml, cManagedAutoFilter.AutoFilterPartList);
                    if (fRet == false)
                    {
                        goto SETJOBTABLE_END;
                    }
                }
                else
                {
                    // After the error paragraph, fRet keeps the result of the detail table. A
                    // successful detail table therefore still lets CreateHTML add the footer.
                    CParagraph cParagraphError = new CParagraph(STR_ERROR_READ_XML);
                    cHtml.AddBody(cParagraphError);
                }
            }
            catch (Exception exc)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, exc.Message);
                fRet = false;
            }

        SETJOBTABLE_END:
            return fRet;
        }

        //***********************************************
        // 関 数 名：SetProcessDetailTable
        // 機    能：テーブルフィルター詳細画面に処理内容詳細を作成し、引数のHTML
        // 　　　　　に設定する
        // 引    数：cHtml                 HTMLクラス
        // 　　　　　cHtmlOption           Htmlオプション
        // 　　　　　strAutoFilterName     テーブルフィルター名
        // 戻 り 値：true:成功 false:失敗
        //***********************************************
        private bool SetProcessDetailTable(CHtml cHtml, CHtmlOption cHtmlOption, string strAutoFilterName)
        {
            bool fRet = false;

            try
            {
                CHeadLine cHL = new CHeadLine(CHeadLine.EHeadLineType.H3, "処理内容詳細");
                cHL.SetClassName("Caption");
                cHL.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST));
                cHtml.AddBody(cHL);

                Dictionary<string, string> dicProcessDetail = new Dictionary<string, string>();
                // Values taken from the job are HTML-encoded before they enter the table. The
                // attribute text comes from GetAttribute, and the enable label is one of the fixed
                // constants.
                dicProcessDetail.Add("管理ID", SCHtmlDefine.HtmlEncode(m_cJobInfo.JobID.ToString()));
                dicProcessDetail.Add(STR_AUTOFILTER_NAME, SCHtmlDefine.HtmlEncode(strAutoFilterName));
                dicProcessDetail.Add("コメント", SCHtmlDefine.HtmlEncode(m_cJobInfo.Comment));
                dicProcessDetail.Add("属性", SCHtmlDefine.GetAttribute(m_cJobInfo.Readonly));
                if (!m_cJobInfo.AutoFilterEffective)
                {
                    dicProcessDetail.Add(STR_DISABLE_ENABLE, STR_DISABLE);
                }
                else
                {
                    dicProcessDetail.Add(STR_DISABLE_ENABLE, STR_ENABLE);
                }
                // Both dates use the fixed 24-hour format yyyy/MM/dd HH:mm:ss.
                dicProcessDetail.Add("作成日", m_cJobInfo.DateCreate.ToString("yyyy/MM/dd HH:mm:ss"));
                dicProcessDetail.Add("更新日", m_cJobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));

                CTable cTable;
                // CreateTable's result becomes the return value, but the table is added to the
                // page either way.
                fRet = SCHtmlDefine.CreateTable(dicProcessDetail, out cTable);
                cTable.SetClassName("DetailList");
                cHtml.AddBody(cTable);
            }
            catch (Exception exc)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, exc.Message);
                fRet = false;
            }

            return fRet;
        }

        //***********************************************
        // 関 数 名：SetTargetDateFileTable
        // 機    能：テーブルフィルター詳細画面に対象となるデータファイルの一覧を
        // 　　　　　作成し、引数のHTMLに設定する
        // 引    数：cHtml                 HTMLクラス
        // 　　　　　cHtmlOption           Htmlオプション
        // 　　　　　lsTargetDataFile      データファイル情報一覧
        // 戻 り 値：true:成功 false:失敗
        //***********************************************
        private bool SetTargetDateFileTable(CHtml cHtml, CHtmlOption cHtmlOption, List<CNarrowCndTmpDefDlg.STargetDataFile> lsTargetDataFile)
        {
            bool fRet = false;

            try
            {
                CHeadLine cHL = new CHeadLine(CHeadLine.EHeadLineType.H3, STR_TITLE_TARGET_DATE_FILE);
                cHL.SetClassName("Caption");
                cHL.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_TARGET_DATE_FILE));
                cHtml.AddBody(cHL);

                CTable cTable = new CTable();
                cTable.SetClassName(STR_CLASSNAME_TARGET_DATE_FILE);

                // ヘッダー行を作成
                CTableRow cRowHeader = new CTableRow();
                // Header cells are added in sequence. The first failure skips the remaining
                // headers and the whole row loop, leaving only the heading, and returns false.
                fRet = cRowHeader.AddHeader("No");
                if (fRet)
                {
                    fRet = cRowHeader.AddHeader("グループ名");
                }
                if (fRet)
                {
                    fRet = cRowHeader.AddHeader(STR_PATH_DATA_FILE);
                }
                if (fRet)
                {
                    fRet = cTable.Add(cRowHeader);
                }

                if (fRet)
                {
                    // nCount numbers the rows and later decides between the table and the no-files
                    // message. nCsvCount limits the item-name lookup to the first CSV page
                    // generated in this table.
                    int nCount = 0;
                    int nCsvCount = 0;

                    foreach (CNarrowCndTmpDefDlg.STargetDataFile sTargetDataFile in lsTargetDataFile)
                    {
                        CTableRow cRow = new CTableRow();
                        // nCount is incremented before AddData. A row that fails later still
                        // counts, so the table is added with the rows completed so far.
                        fRet = cRow.AddData(string.Format(STR_FORMAT_NO, ++nCount));
                        if (!fRet)
                        {
                            break;
                        }

                        // グループ名
                        int nIndex = sTargetDataFile.strFilePath.IndexOf('\\') + 1;
                        string strGroupName = sTargetDataFile.strFilePath.Substring(0, nIndex - 1);
                        StringBuilder sbGroupName = new StringBuilder();
                        if (cHtmlOption.IsCreateGroup)
                        {
                            string strGroupFolder = Path.Combine("..", "Group");
                            string strGroupLink = string.Format("detail.html#{0}", string.Format(STR_FORMAT_NO, sTargetDataFile.ullGroupID));
                            string strLinkPath = SCHtmlDefine.ReplaceRelativePath(Path.Combine(strGroupFolder, strGroupLink));
                            CAHref cAHrefGroup = new CAHref(strLinkPath, strGroupName);
                            sbGroupName.Append(cAHrefGroup.CreateHyperLink());
                        }
                        else
                        {
                            sbGroupName.Append(SCHtmlDefine.HtmlEncode(strGroupName));
                        }
                        fRet = cRow.AddData(sbGroupName.ToString());
                        if (!fRet)
                        {
                            break;
                        }

                        // データファイル
                        if (sTargetDataFile.fFileExist && Path.GetExtension(sTargetDataFile.strFilePath).ToLower() == ".csv")
                        {
                            // Rebuilds the CSV's location from the group's FolderPublic folder
                            // plus the part of the path after the group name.
                            string strCsvPath = Path.Combine(cHtmlOption.GroupInfo[sTargetDataFile.ullGroupID].FolderPublic, sTargetDataFile.strFilePath.Substring(nIndex));
                            // The page name keeps only the file name with an .html extension, e.g.
                            // "sub\data.csv" gives "data.html". The page is written into
                            // CsvItemNameHtmFolder and linked through CsvItemNameHtmlLinkFolder.
                            string strHtmlName = Path.ChangeExtension(Path.GetFileName(strCsvPath), ".html");
                            CCreateCsvItemNameHTML cCreateCsvItemNameHTML = new CCreateCsvItemNameHTML();
                            if (cCreateCsvItemNameHTML.CreateHTML(Path.Combine(cHtml.CsvItemNameHtmFolder, strHtmlName), strCsvPath))
                            {
                                // Only the first CSV page made in this table loads item names into
                                // m_lsCsvItemName. A failed load ends the loop with false.
                                if (++nCsvCount == 1)
                                {
                                    CCsvItemNameMngr cCsvItemNameMngr = CCsvItemNameMngr.GetInstance();
                                    fRet = cCsvItemNameMngr.GetCsvItemName(strCsvPath, m_lsCsvItemName);
                                    if (!fRet)
                                    {
                                        break;
                                    }
                                }
                                CAHref cAHrefCsv = new CAHref(SCHtmlDefine.ReplaceRelativePath(Path.Combine(cHtml.CsvItemNameHtmlLinkFolder, strHtmlName)), sTargetDataFile.strFilePath);
                                fRet = cRow.AddData(cAHrefCsv.CreateHyperLink());
                            }
                            else
                            {
                                fRet = cRow.AddData(SCHtmlDefine.HtmlEncode(sTargetDataFile.strFilePath));
                            }
                        }
                        else
                        {
                            fRet = cRow.AddData(SCHtmlDefine.HtmlEncode(sTargetDataFile.strFilePath));
                        }
                        if (!fRet)
                        {
                            break;
                        }

                        fRet = cTable.Add(cRow);
                        if (!fRet)
                        {
                            break;
                        }
                    }

                    // nCount is zero only when the list is empty, and in that case a plain message
                    // replaces the table.
                    if (nCount > 0)
                    {
                        cHtml.AddBody(cTable);
                    }
                    else
                    {
                        cHtml.AddBodyString("データファイルが設定されていません。");
                    }
                }
            }
            catch (Exception exc)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, exc.Message);
                fRet = false;
            }

            return fRet;
        }

        //***********************************************
        // 関 数 名：SetTargetJobTable
        // 機    能：テーブルフィルター詳細画面に対象となるWebボタンの一覧を
        // 　　　　　作成し、引数のHTMLに設定する
        // 引    数：cHtml                 HTMLクラス
        // 　　　　　cHtmlOption           Htmlオプション
        // 　　　　　lsTargetJobID         ジョブID一覧
        // 戻 り 値：true:成功 false:失敗
        //***********************************************
        private bool SetTargetJobTable(CHtml cHtml, CHtmlOption cHtmlOption, List<ulong> lsTargetJobID)
        {
            bool fRet = false;

            try
            {
                CHeadLine cHL = new CHeadLine(CHeadLine.EHeadLineType.H3, STR_TITLE_TARGET_JOB);
                cHL.SetClassName("Caption");
                cHL.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_TARGET_JOB));
                cHtml.AddBody(cHL);

                CTable cTable = new CTable();
                cTable.SetClassName(STR_CLASSNAME_TARGET_JOB);

                // ヘッダー行を作成
                CTableRow cRowHeader = new CTableRow();
                // Same header-then-rows pattern as the data-file table, with columns for the job
                // name and the source file.
                fRet = cRowHeader.AddHeader("No");
                if (fRet)
                {
                    fRet = cRowHeader.AddHeader("ジョブ名");
                }
                if (fRet)
                {
                    fRet = cRowHeader.AddHeader("基ファイル");
                }
                if (fRet)
                {
                    fRet = cTable.Add(cRowHeader);
                }

                if (fRet)
                {
                    int nCount = 0;
                    int nCsvCount = 0;

                    foreach (ulong ullJobID in lsTargetJobID)
                    {
                        CTableRow cRow = new CTableRow();
                        fRet = cRow.AddData(string.Format(STR_FORMAT_NO, ++nCount));
                        if (!fRet)
                        {
                            break;
                        }

                        string strJobName = string.Empty;
                        string strPathSource = string.Empty;
                        string strPathSourceAbsolute = string.Empty;
                        CJobInfo cJobInfo = null;
                        // An ID missing from the dictionary leaves the name and both paths empty,
                        // so the row shows an empty name and, because File.Exists on an empty path
                        // is false, an empty source cell. A found entry must be a
                        // CExportWebReportInfo; otherwise the cast throws and the catch writes an
                        // error.
                        if (m_dicJobInfo.TryGetValue(ullJobID, out cJobInfo))
                        {
                            strJobName = cJobInfo.Name;
                            strPathSource = ((CExportWebReportInfo)cJobInfo).PathSource;
                            strPathSourceAbsolute = ((CExportWebReportInfo)cJobInfo).PathSource_Absolute;
                        }

                        // ジョブ名
                        StringBuilder sbJobName = new StringBuilder();
                        // The link target is ../ExportWebReport/detail.html with the raw job ID as
                        // the fragment, e.g. ID 12 gives "#12".
                        if (cHtmlOption.IsCreateWeb)
                        {
                            string strWebFolder = Path.Combine("..", "ExportWebReport");
                            string strWebLink = string.Format("detail.html#{0}", ullJobID);
                            string strLinkPath = SCHtmlDefine.ReplaceRelativePath(Path.Combine(strWebFolder, strWebLink));
                            CAHref cAHrefJob = new CAHref(strLinkPath, strJobName);
                            sbJobName.Append(cAHrefJob.CreateHyperLink());
                        }
                        else
                        {
                            sbJobName.Append(SCHtmlDefine.HtmlEncode(strJobName));
                        }
                        fRet = cRow.AddData(sbJobName.ToString());
                        if (!fRet)
                        {
                            break;
                        }

                        // 基ファイル
                        if (File.Exists(strPathSourceAbsolute) && Path.GetExtension(strPathSourceAbsolute).ToLower() == ".csv")
                        {
                            string strHtmlName = Path.ChangeExtension(Path.GetFileName(strPathSourceAbsolute), ".html");
                            CCreateCsvItemNameHTML cCreateCsvItemNameHTML = new CCreateCsvItemNameHTML();
                            if (cCreateCsvItemNameHTML.CreateHTML(Path.Combine(cHtml.CsvItemNameHtmFolder, strHtmlName), strPathSourceAbsolute))
                            {
                                // nCsvCount is local to this method, so the first CSV here
                                // triggers another item-name load into the same m_lsCsvItemName
                                // list, even if the data-file table already loaded one.
                                if (++nCsvCount == 1)
                                {
                                    CCsvItemNameMngr cCsvItemNameMngr = CCsvItemNameMngr.GetInstance();
                                    fRet = cCsvItemNameMngr.GetCsvItemName(strPathSourceAbsolute, m_lsCsvItemName);
                                    if (!fRet)
                                    {
                                        break;
                                    }
                                }
                                CAHref cAHrefCsv = new CAHref(SCHtmlDefine.ReplaceRelativePath(Path.Combine(cHtml.CsvItemNameHtmlLinkFolder, strHtmlName)), strPathSource);
                                fRet = cRow.AddData(cAHrefCsv.CreateHyperLink());
                            }
                            else
                            {
                                fRet = cRow.AddData(SCHtmlDefine.HtmlEncode(strPathSource));
                            }
                        }
                        else
                        {
                            fRet = cRow.AddData(SCHtmlDefine.HtmlEncode(strPathSource));
                        }
                        if (!fRet)
                        {
                            break;
                        }

                        fRet = cTable.Add(cRow);
                        if (!fRet)
                        {
                            break;
                        }
                    }

                    // As with data files, an empty ID list gives a message instead of the table.
                    if (nCount > 0)
                    {
                        cHtml.AddBody(cTable);
                    }
                    else
                    {
                        cHtml.AddBodyString("Webボタンが設定されていません。");
                    }
                }
            }
            catch (Exception exc)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, exc.Message);
                fRet = false;
            }

            return fRet;
        }

        //***********************************************
        // 関 数 名：SetAutoFilterTable
        // 機    能：テーブルフィルター詳細画面に詳細情報を作成し、引数のHTML
        // 　　　　　に設定する
        // 引    数：cHtml                       HTMLクラス
        // 　　　　　lsAutoFilterPartList       テーブルフィルター情報一覧
        // 戻 り 値：true:成功 false:失敗
        //***********************************************
        private bool SetAutoFilterTable(CHtml cHtml, List<CManagedAutoFilter.SAutoFilterPart> lsAutoFilterPartList)
        {
            // Starts true, so an empty part list yields just the heading and success.
            bool fRet = true;
            try
            {
                CHeadLine cHL = new CHeadLine(CHeadLine.EHeadLineType.H3, STR_TITLE_AUTO_FILTER);
                cHL.SetClassName("Caption");
                cHL.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_AUTO_FILTER));
                cHtml.AddBody(cHL);
                // Parts are rendered in list order, and the first failure stops the remaining
                // parts.
                foreach (CManagedAutoFilter.SAutoFilterPart sAutoFilterPartList in lsAutoFilterPartList)
                {
                    fRet = this.SetAutoFilterPartTable(cHtml, sAutoFilterPartList);
                    if (!fRet)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
                fRet = false;
            }

            return fRet;
        }

        //***********************************************
        // 関 数 名：SetAutoFilterPartTable
        // 機    能：テーブルフィルター詳細画面に詳細情報を作成し、引数のHTML
        // 　　　　　に設定する
        // 引    数：cHtml                   HTMLクラス
        // 　　　　　sAutoFilterPartList    テーブルフィルター情報
        // 戻 り 値：true:成功 false:失敗
        //***********************************************
        private bool SetAutoFilterPartTable(CHtml cHtml, CManagedAutoFilter.SAutoFilterPart sAutoFilterPartList)
        {
            bool fRet = false;

            try
            {
                Dictionary<string, string> dicProcessDetail = new Dictionary<string, string>();
                // fnTargetFldNum is zero-based and shown one-based, e.g. 0 is shown as "1".
                dicProcessDetail.Add("No", (sAutoFilterPartList.fnTargetFldNum + 1).ToString());
                dicProcessDetail.Add("項目名", SCHtmlDefine.HtmlEncode(sAutoFilterPartList.pstrTargetFldName));
                dicProcessDetail.Add("テーブルフィルターを設定する", sAutoFilterPartList.fExecAutoFilter ? "する" : "しない");
                CTable cTable;
                fRet = SCHtmlDefine.CreateTable(dicProcessDetail, out cTable);
                // On failure nothing is added for this part, not even the trailing line break.
                if (!fRet)
                {
                    goto SETAUTOFILTERPARTTABLE_END;
                }
                cTable.SetClassName("DetailList");
                cHtml.AddBody(cTable);
                // Fields that are not filtered get only the summary table and a line break. The
                // permission matrix is built only when fExecAutoFilter is set.
                if (sAutoFilterPartList.fExecAutoFilter)
                {
                    bool fPermission = false;
                    CJobInfo cJobInfo = null;
                    CTable cTableAutoFilter = new CTable();
                    cTableAutoFilter.SetClassName(STR_CLASSNAME_AUTO_FILTER_DATA);

                    // テーブルフィルター、未知データの項目名を作成
                    CTableRow cRowHeader = new CTableRow();
                    cRowHeader.AddHeader("No");
                    cRowHeader.AddHeader(STR_DATA);
                    // Adds one column per key of pdicAutoFilterData, headed by the name found for
                    // that key in m_dicJobInfo. A missing key returns false after the summary
                    // table is already on the page and before the matrix is added.
                    foreach (ulong ullGroupID in sAutoFilterPartList.pdicAutoFilterData.Keys)
                    {
                        fRet = m_dicJobInfo.TryGetValue(ullGroupID, out cJobInfo);
                        if (!fRet)
                        {
                            goto SETAUTOFILTERPARTTABLE_END;
                        }
                        cRowHeader.AddHeader(SCHtmlDefine.HtmlEncode(cJobInfo.Name));
                    }
                    cTableAutoFilter.Add(cRowHeader);

                    CTableRow cRowUnknownData = new CTableRow();
                    // Row 00001 is always the unknown-data row, so filter-data rows start at 2.
                    fRet = cRowUnknownData.AddData(string.Format(STR_FORMAT_AUTOFILTERDATA_NUMBER, 1));
                    if (!fRet)
                    {
                        goto SETAUTOFILTERPARTTABLE_END;
                    }
                    fRet = cRowUnknownData.AddData(CAutoFilterDefDlg.STR_UNKNOWNDATA);
                    if (!fRet)
                    {
                        goto SETAUTOFILTERPARTTABLE_END;
                    }

                    // テーブルフィルター、未知データの、データの作成
                    foreach (ulong ullGroupID in sAutoFilterPartList.pdicAutoFilterData.Keys)
                    {
                        fRet = sAutoFilterPartList.pdicUnknownDataPermission.TryGetValue(ullGroupID, out fPermission);
                        if (!fRet)
                        {
                            break;
                        }
                        fRet = cRowUnknownData.AddData(fPermission ? CAutoFilterDefDlg.STR_DATA_ON : CAutoFilterDefDlg.STR_DATA_HYPHEN);
                        if (!fRet)
                        {
                            break;
                        }
                    }
                    if (!fRet)
                    {
                        goto SETAUTOFILTERPARTTABLE_END;
                    }
                    cTableAutoFilter.Add(cRowUnknownData);
                    {
                        // fSetRow is true only while the first group's list is read. That list
                        // fixes the set of rows and nLength, and every later list must have the
                        // same count and contain only data values already seen.
                        bool fSetRow = true;
                        int nRow = 2;
                        int nLength = 0;
                        // テーブルフィルターのデータを作成
                        CTableRow cRowAutoFilter = null;
                        {
                            Dictionary<string, CTableRow> dicAutoFilterRow = new Dictionary<string, CTableRow>();
                            // For an unchanged Dictionary, Values enumerates in the same order as
                            // Keys, so the permission cells appended to each row line up with the
                            // header columns.
                            foreach (List<CManagedAutoFilter.SAutoFilterData> lsAutoFilterData in sAutoFilterPartList.pdicAutoFilterData.Values)
                            {
                                if (fSetRow)
                                {
                                    nLength = lsAutoFilterData.Count;
                                }
                                else if (nLength != lsAutoFilterData.Count)
                                {
                                    fRet = false;
                                    break;
                                }
                                foreach (CManagedAutoFilter.SAutoFilterData sAutoFilterData in lsAutoFilterData)
                                {
                                    // Rows are matched by data string. For example, lists [A,B]
                                    // and then [B,A] give row 00002 for A and 00003 for B, each
                                    // with two permission cells. A value repeated inside the first
                                    // list reuses its row and adds another cell instead of a new
                                    // row.
                                    if (!dicAutoFilterRow.TryGetValue(sAutoFilterData.pstrData, out cRowAutoFilter))
                                    {
                                        // A value the first list did not contain stops building
                                        // with false, as does a list of a different length.
                                        if (!fSetRow)
                                        {
                                            fRet = false;
                                            break;
                                        }
                                        cRowAutoFilter = new CTableRow();
                                        fRet = cRowAutoFilter.AddData(string.Format(STR_FORMAT_AUTOFILTERDATA_NUMBER, nRow++));
                                        if (!fRet)
                                        {
                                            break;
                                        }
                                        // An empty data string is shown as STR_EMPTYDATA; other
                                        // values are HTML-encoded.
                                        fRet = cRowAutoFilter.AddData(string.IsNullOrEmpty(sAutoFilterData.pstrData) ? CAutoFilterDefDlg.STR_EMPTYDATA : SCHtmlDefine.HtmlEncode(sAutoFilterData.pstrData));
                                        if (!fRet)
                                        {
                                            break;
                                        }
                                        // The row goes into the table before its permission cells
                                        // are added, so the cells added later fill it in place.
                                        cTableAutoFilter.Add(cRowAutoFilter);
                                        dicAutoFilterRow.Add(sAutoFilterData.pstrData, cRowAutoFilter);
                                    }
                                    fRet = cRowAutoFilter.AddData(sAutoFilterData.fPermission ? CAutoFilterDefDlg.STR_DATA_ON : CAutoFilterDefDlg.STR_DATA_HYPHEN);
                                    if (!fRet)
                                    {
                                        break;
                                    }
                                }
                                if (!fRet)
                                {
                                    break;
                                }
                                fSetRow = false;
                            }
                            // This is also reached after a break in the loop above, so a partly
                            // filled matrix is added to the page while the method returns false.
                            cHtml.AddBody(cTableAutoFilter);
                        }
                    }
                }
                // The line break separates one field's tables from the next field's.
                cHtml.AddBodyString("<br>");
            }
            catch (Exception exc)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, exc.Message);
                fRet = false;
            }

        SETAUTOFILTERPARTTABLE_END:
            return fRet;
        }
    }
}
