/*
 * Builds one job's section of the detail page inside a CHtml owned by the caller. The section has
 * a level-2 heading anchored by the four-digit job ID, a contents list, a process-detail table, a
 * per-template settings table and a footer that links back to the heading and to list.html.
 * CreateHTML runs the private steps in order, and the contents links work only because the two
 * table builders give their headings the matching IDs "{JobID}-1" and "{JobID}-2". Each step
 * catches its own exceptions and writes the message into the page. SetTemplateSettingTable also
 * adds default template settings to the job info.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// HTML出力ジョブのHTML作成クラス
    /// </summary>
    class CHtmlExportHtmlJob : VCJobBase
    {
        /// <summary>
        /// 一覧リンク
        /// </summary>
        private const string STR_INDEX_LIST_LINK = "HTMLファイル出力設定一覧へ";

        //リンクのタグID
        private const int ID_DETAIL_LIST = 1;
        /// <summary>
        /// Suffixes for the two sub-section anchors. They are not padded, so JobID 7 yields "7-1"
        /// and "7-2", unlike the heading's "0007".
        /// </summary>
        private const int ID_TEMPLATE_SETTING = 2;

        /// <summary>
        /// CSSフォルダ
        /// </summary>
        private const string STR_CSS_FOLDER = "CSSフォルダー";

        /// <summary>
        /// CSSファイル
        /// </summary>
        private const string STR_PATH_CSS = "CSSファイル";

        /// <summary>
        /// フォーマットNo
        /// </summary>
        private const string STR_FORMAT_NO = "{0:D4}";

        //HTML出力ジョブ情報
        private CExportHtmlInfo m_cJobInfo = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CHtmlExportHtmlJob(CExportHtmlInfo cJobInfo)
        {
            // Keeps the reference given by the caller; SetTemplateSettingTable later adds entries
            // to its ExportHtmlDetailedInfo.
            m_cJobInfo = cJobInfo;
        }

        /// <summary>
        /// HTMLファイル作成
        /// </summary>
        public bool CreateHTML(CHtml cHtml, CHtmlOption cHtmlOption)
        {
            bool bRes = false;

            try
            {
                //見出し行の追加
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H2,
                    SCHtmlDefine.HtmlEncode(string.Format("＜{0}＞", m_cJobInfo.Name)));
                // The four-digit ID (JobID 7 gives "0007") is the fragment used by the list page's
                // job link and by the footer's top link below.
                cHeadLine.SetID(m_cJobInfo.JobID.ToString("0000"));
                cHeadLine.SetClassName(string.Format("{0}", "Title"));
                cHtml.AddBody(cHeadLine);

                //コンテンツリスト
                SetContentsList(cHtml);

                //ジョブテーブルの設定
                SetJobTable(cHtml, cHtmlOption);

                //フッター
                CList cListFooter = new CList(CList.EListType.UL);
                cListFooter.SetClassName("Footer");

                //トップへ
                CAHref cAHrefTop = new CAHref(string.Format("#{0}", string.Format(STR_FORMAT_NO, m_cJobInfo.JobID)), "先頭へ");
                // Returns to this job's own heading, so on a page with many jobs it does not jump
                // to the first job.
                cListFooter.Add(cAHrefTop.CreateHyperLink());

                //一覧リンク
                CAHref cAHrefList = new CAHref("list.html", STR_INDEX_LIST_LINK);
                // This is a relative link, so it resolves in the same folder as the detail page.
                cListFooter.Add(cAHrefList.CreateHyperLink());

                cHtml.AddBody(cListFooter);
                
                bRes = true;
            }
            catch (Exception e)
            {
                // Errors become text in the page instead of propagating, so the manager's loop
                // goes on with the next job; the result stays false.
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return bRes;
        }

        /// <summary>
        /// コンテンツリストを作成
        /// </summary>
        private bool SetContentsList(CHtml cHtml)
        {
            bool bRes = false;

            try
            {
                CList cListContents = new CList(CList.EListType.UL);
                cListContents.SetClassName("Contentslist");

                // The fragments match the IDs set on the sub-section headings; for JobID 7 they
                // are "#7-1" and "#7-2".
                CAHref cAHrefDetail = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST), "処理内容詳細");
                cListContents.Add(cAHrefDetail.CreateHyperLink());

                CAHref cAHrefTemplateSetting = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_TEMPLATE_SETTING), "テンプレート毎の設定");
                cListContents.Add(cAHrefTemplateSetting.CreateHyperLink());

                cHtml.AddBody(cListContents);
                
                bRes = true;
            }
            catch (Exception e)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return bRes;
        }

        /// <summary>
        /// ジョブテーブル
        /// </summary>
        private bool SetJobTable(CHtml cHtml, CHtmlOption cHtmlOption)
        {
            bool bRes = false;

            try
            {
                //処理内容詳細
                SetProcessDetailTable(cHtml, cHtmlOption);

                //テンプレート毎の設定
                SetTemplateSettingTable(cHtml);

                // Set once both steps have run, whatever they return, because each step reports
                // its own failure into the page.
                bRes = true;
            }
            catch (Exception e)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return bRes;
        }

        /// <summary>
        /// 処理内容詳細テーブル作成
        /// </summary>
        /// <param name="cHtml"></param>
        /// <param name="cHtmlOption"></param>
        /// <returns></returns>
        private bool SetProcessDetailTable(CHtml cHtml, CHtmlOption cHtmlOption)
        {
            bool bRes = false;

            try
            {
                //見出し$Caption
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H3, "処理内容詳細");
                cHeadLine.SetClassName("Caption");
                // This is the target of the contents list's first link.
                cHeadLine.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST));
                cHtml.AddBody(cHeadLine);

                // Dictionary.Add throws on a repeated label, so every row here, including those
                // added by SetFileBackupOptionInfo, needs a distinct key. Such a throw goes to the
                // catch below, and then no table is added.
                Dictionary<string, string> dicJobDetail = new Dictionary<string, string>();

                //管理ID
                dicJobDetail.Add("管理ID", SCHtmlDefine.HtmlEncode(m_cJobInfo.JobID.ToString()));

                //ジョブ名
                dicJobDetail.Add("ジョブ名", SCHtmlDefine.HtmlEncode(m_cJobInfo.Name));

                //コメント
                dicJobDetail.Add("コメント", SCHtmlDefine.HtmlEncode(m_cJobInfo.Comment));

                //属性
                dicJobDetail.Add("属性", SCHtmlDefine.GetAttribute(m_cJobInfo.Readonly));

                //基ファイル
                //htmlファイルを作成する
                CCreateCsvItemNameHTML cCreateCsvItemNameHTML = new CCreateCsvItemNameHTML();
                // The source file's page goes into the csv folder under the job ID and the source
                // file name with a .html extension, so two jobs with the same source file name
                // write to different pages.
                string strHtmlFileName = string.Format("{0}_{1}", m_cJobInfo.JobID, Path.ChangeExtension(Path.GetFileName(m_cJobInfo.PathSource), ".html"));
                // If the source-file page is created, the row links to it through the relative csv
                // folder: JobID 7 with source "C:\d\sales.csv" gives "csv\7_sales.html". Otherwise
                // the row shows the source path as plain text.
                if (cCreateCsvItemNameHTML.CreateHTML(Path.Combine(cHtml.CsvItemNameHtmFolder, strHtmlFileName), m_cJobInfo.PathSource))
                {
                    CAHref aHref = new CAHref(
                        SCHtmlDefine.ReplaceRelativePath(Path.Combine(cHtml.CsvItemNameHtmlLinkFolder, strHtmlFileName)),
                        m_cJobInfo.PathSource);

                    dicJobDetail.Add("基ファイル", aHref.CreateHyperLink());
                }
                else
                {
                    dicJobDetail.Add("基ファイル", m_cJobInfo.PathSource);
                }

                //テンプレートファイル
                dicJobDetail.Add("テンプレートファイル", SCHtmlDefine.HtmlEncode(m_cJobInfo.PathTheme));

                //CSSフォルダー
                dicJobDetail.Add(STR_CSS_FOLDER, SCHtmlDefine.HtmlEncode(m_cJobInfo.FolderCss));

                // 既存ファイルの情報
                SetFileBackupOptionInfo(m_cJobInfo.FileBackupSettingInfo, dicJobDetail);

                //実行モード
                dicJobDetail.Add("実行モード", TypeDescriptor.GetConverter(m_cJobInfo.ExecMode).ConvertToString(m_cJobInfo.ExecMode));

                //スケジュール
                StringBuilder strScheduleInfo = new StringBuilder();
                // Schedules are looked up by job ID. A job with no schedules still gets the row,
                // with an empty value.
                if (cHtmlOption.ScheduleInfo.ContainsKey(m_cJobInfo.JobID))
                {
                    foreach (SCHtmlDefine.SScheduleInfo info in cHtmlOption.ScheduleInfo[m_cJobInfo.JobID])
                    {
                        //スケジュールHTMLファイル作成
                        if (cHtmlOption.IsCreateSchedule)
                        {
                            // With IsCreateSchedule set, each name links one folder up into
                            // Schedule: unID 3 gives "..\Schedule\detail.html#3" before
                            // ReplaceRelativePath. Without it, only the encoded name is shown.
                            string strPath = Path.Combine("..", "Schedule");
                            string strBody = string.Format("{0}#{1}", "detail.html", info.unID);
                            strPath = SCHtmlDefine.ReplaceRelativePath(Path.Combine(strPath, strBody));

                            CAHref cAHref = new CAHref(strPath, info.strName);
                            strScheduleInfo.Append(cAHref.CreateHyperLink());
                        }
                        else
                        {
                            strScheduleInfo.Append(SCHtmlDefine.HtmlEncode(info.strName));
                        }

                        // Each entry ends with a line break, so several schedules show one per
                        // line.
                        strScheduleInfo.Append("<br>");
                        strScheduleInfo.Append("\r\n");
                    }
                }
                dicJobDetail.Add("このジョブを使用するスケジュール", strScheduleInfo.ToString());

                //作成日
                dicJobDetail.Add("作成日", m_cJobInfo.DateCreate.ToString("yyyy/MM/dd HH:mm:ss"));

                //更新日
                dicJobDetail.Add("更新日", m_cJobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));

                //テーブルを作る
                CTable cTable;
                SCHtmlDefine.CreateTable(dicJobDetail, out cTable);
                cTable.SetClassName("DetailList");
                cHtml.AddBody(cTable);
                

                bRes = true;
            }
            catch (Exception e)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return bRes;
        }

        /// <summary>
        /// テンプレート毎の設定テーブル作成
        /// </summary>
        private bool SetTemplateSettingTable(CHtml cHtml)
        {
            bool bRes = false;

            try
            {
                //見出し$Caption
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H3, "テンプレート毎の設定");
                cHeadLine.SetClassName("Caption");
                cHeadLine.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_TEMPLATE_SETTING));
                cHtml.AddBody(cHeadLine);

                // If the theme file is missing, the section shows a message and counts as done, so
                // the method returns true.
                if (false == File.Exists(m_cJobInfo.PathTheme))
                {
                    cHtml.AddBodyString(STR_NONE_TEMPLATE_FILE);
                    bRes = true;
                    return bRes;
                }

                List<uint> lstFirst = new List<uint>();
                Dictionary<uint, CTemplateInfo> dicTemplateInfo = new Dictionary<uint,CTemplateInfo>();
                Dictionary<uint, CTemplateGroupInfo> dicTemplateGroupInfo = new Dictionary<uint,CTemplateGroupInfo>();

                //テーブルを作る
                CTable cTable = new CTable();
                cTable.SetClassName("TemplateSetting");

                //取得できたテンプレートの数
                int iTableCount = 0;

                // LoadThemeFile fills the collections. Only a SUCCESS result leads to the table;
                // any other result shows the read-error message.
                if (CTemplateMngr.ETemplateMngrError.SUCCESS == CTemplateMngr.LoadThemeFile(m_cJobInfo.PathTheme, lstFirst, dicTemplateInfo, dicTemplateGroupInfo))
                {
                    int iNo = 0;

                    //未登録のテンプレートの設定を追加
                    foreach (uint unID in dicTemplateInfo.Keys)
                    {
                        // Both lists are rebuilt for every template, so one template's label/value
                        // pairs never mix with the next template's.
                        List<string> lstHeaderName = new List<string>();
                        List<string> lstData = new List<string>();
                        // A template with no stored setting gets a default one. It is skipped if
                        // its type is not an HTML target; otherwise it is exported only when
                        // ExecuteNewTemplate is set, and its output file is the cleaned template
                        // name plus ".html".
                        if (!m_cJobInfo.ExportHtmlDetailedInfo.ContainsKey(unID))
                        {
                            CTemplateInfo info = dicTemplateInfo[unID];

                            //HTML出力対象外なら飛ばす
                            if (false == CTemplateInfo.IsTargetTemplate(CTemplateInfo.EOutputMode.HTML, info.Type))
                            {
                                continue;
                            }

                            CExportHtmlDetailedInfo cHtmlInfo = new CExportHtmlDetailedInfo();
                            cHtmlInfo.TeikeiType = info.Type;
                            cHtmlInfo.ID = unID;
                            cHtmlInfo.IsExport = m_cJobInfo.ExecuteNewTemplate;
                            cHtmlInfo.PathExport = CExportFileInfo.GetValidFileName(info.Name) + ".html";
                            m_cJobInfo.ExportHtmlDetailedInfo.Add(unID, cHtmlInfo);
                        }

                        // This is true both for stored settings and for defaults just added; it is
                        // false only for skipped non-HTML types.
                        if (m_cJobInfo.ExportHtmlDetailedInfo.ContainsKey(unID))
                        {
                            // iNo counts every template that has a setting, exported or not, so
                            // numbering can skip: with A exported, B not and C exported, the rows
                            // read 0001 and 0003.
                            iNo++;
                            // Only templates marked for export add rows to the table and raise
                            // iTableCount.
                            if (m_cJobInfo.ExportHtmlDetailedInfo[unID].IsExport)
                            {
                                //取得できたので数を増やす
                                iTableCount++;
                                //見出し行の追加
                                CTableRow cRow = new CTableRow();
                                CTableCell cCell = new CTableCell(SCHtmlDefine.HtmlEncode(dicTemplateInfo[unID].Name), 1, 2, CTableCell.ECellType.DATA);
                                cRow.Add(cCell);
                                cTable.Add(cRow);

                                //No
                                lstHeaderName.Add("No");
                                lstData.Add(SCHtmlDefine.HtmlEncode(string.Format(STR_FORMAT_NO, iNo)));

                                //種別
                                lstHeaderName.Add("種別");
                                lstData.Add(SCHtmlDefine.HtmlEncode(dicTemplateInfo[unID].TypeString));

                                //テンプレート名
                                lstHeaderName.Add("テンプレート名");
                                lstData.Add(SCHtmlDefine.HtmlEncode(dicTemplateInfo[unID].Name));

                                //利用形態
                                lstHeaderName.Add("利用形態");
                                lstData.Add(SCHtmlDefine.HtmlEncode(CCommon.GetEnumMessage(
                                    m_cJobInfo.ExportHtmlDetailedInfo[unID].ExportKind, typeof(CExportHtmlDetailedInfo.EExportKind))));

                                //出力ファイル
                                lstHeaderName.Add("出力ファイル");
                                lstData.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.ExportHtmlDetailedInfo[unID].PathExport));

                                // CSSファイル追加
                                lstHeaderName.Add(STR_PATH_CSS);
                                lstData.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.ExportHtmlDetailedInfo[unID].PathCss));

                                // 表形式ごとの項目
                                switch (dicTemplateInfo[unID].Type)
                                {
                                    //クロス表
                                    case CImportHelper.ETeikeiType.TEIKEI_CROSS:
                                        // Cross tables add one flag row, the free and express
                                        // types add a different flag, and any other type adds
                                        // none. Each value is the flag's TypeDescriptor converter
                                        // text.
                                        lstHeaderName.Add("集計項目名を連続表示する");
                                        lstData.Add(TypeDescriptor.GetConverter(m_cJobInfo.ExportHtmlDetailedInfo[unID].ContinuousDisplayDataFlag).ConvertToString(m_cJobInfo.ExportHtmlDetailedInfo[unID].ContinuousDisplayDataFlag));
                                        break;

                                    //自由集計表、エクスプレス表
                                    case CImportHelper.ETeikeiType.FREE_TABULATED_SHEET:
                                    case CImportHelper.ETeikeiType.EXPRESS:
                                    case CImportHelper.ETeikeiType.YELLOW_EXPRESS:
                                        lstHeaderName.Add("列項目の重複データを省略する");
                                        lstData.Add(TypeDescriptor.GetConverter(m_cJobInfo.ExportHtmlDetailedInfo[unID].ExcludeSameDataFlag).ConvertToString(m_cJobInfo.ExportHtmlDetailedInfo[unID].ExcludeSameDataFlag));
                                        break;
                                }

                                //出力オプション
                                SetExportOptionInfo(
                                    m_cJobInfo.ExportHtmlDetailedInfo[unID].ExportOption,
                                    m_cJobInfo.ExportHtmlDetailedInfo[unID].ExportCrossOptionForCooperation,
                                    m_cJobInfo.ExportHtmlDetailedInfo[unID].ExportListOptionForCooperation,
                                    dicTemplateInfo[unID].Type,
                                    lstHeaderName,
                                    lstData);

                                // SetExportOptionInfo appends more pairs to both lists. Values are
                                // read by header index, so the lists must stay equal in length; a
                                // shorter data list throws into the catch below.
                                for (int i = 0; i < lstHeaderName.Count; i++)
                                {
                                    CTableRow cRowInfo = new CTableRow();
                                    CTableCell cCellInfo = new CTableCell(lstHeaderName[i], 1, 1, CTableCell.ECellType.DATA);
                                    cCellInfo.SetClassName("Lhead");
                                    cRowInfo.Add(cCellInfo);

                                    cRowInfo.AddData(lstData[i]);
                                    cTable.Add(cRowInfo);
                                }
                            }
                        }
                    }

                    //取得できた場合
                    if (0 < iTableCount)
                    {
                        cHtml.AddBody(cTable);
                    }
                    else
                    {
                        cHtml.AddBodyString(STR_ERROR_GET_TEMPLATE);
                    }
                }
                else
                {
                    cHtml.AddBodyString(STR_ERROR_READ_TEMPLATE);
                }

                // Reached after any of the three messages or after the table, so the method
                // returns true unless an exception was caught.
                bRes = true;
            }
            catch (Exception e)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return bRes;
        }
    }
}
