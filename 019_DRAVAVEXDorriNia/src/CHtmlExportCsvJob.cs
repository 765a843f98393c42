/*
 * Renders one CSV-export job into a shared CHtml page: a job heading, a two-link contents list, a
 * details table, a per-template settings table, and finally footer links back to the heading and
 * to list.html. CreateHTML runs these steps in that order. Each private step catches its own
 * exceptions and writes the message into the page through SCHtmlDefine.SetErrorMessageOfHtml, so
 * one failing section does not stop the sections after it. The heading and section anchors are
 * built from the job ID in several places and must stay in step with the links that point at them.
 * Building the template table also adds default per-template settings to the job info it was
 * given.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;


namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 外部出力情報の１ジョブ分のHTMLを作成する
    /// </summary>
    class CHtmlExportCsvJob : VCJobBase
    {
        /// <summary>'■CSVファイル出力設定一覧へ'</summary>
        const string STR_INDEX_LIST_LINK   = "CSVファイル出力設定一覧へ";


        /// <summary>処理内容詳細</summary>
        private const int ID_DETAIL_LIST = 1;
        /// <summary>テンプレート毎の設定</summary>
        private const int ID_TEMPLATE_SETTING = 2;

        /// <summary>No.のフォーマット</summary>
        private const string STR_FORMAT_NO = "{0:D4}";

        /// <summary>ジョブ情報</summary>
        CExportCsvInfo m_cJobInfo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CHtmlExportCsvJob(CExportCsvInfo cJobInfo)
        {
            // SetTemplateSettingTable later adds default entries to
            // m_cJobInfo.ExportCsvDetailedInfo, so building the page changes this job info.
            m_cJobInfo = cJobInfo;
        }

        /// <summary>
        /// HTMLを作成する
        /// </summary>
        public bool CreateHTML(CHtml cHtml, CHtmlOption cHtmlOption)
        {
            bool bRet = false;

            try
            {
                //一番上にジョブ名を表示('＜'と'＞'で囲って表示する)
                CHeadLine cTitle = new CHeadLine(CHeadLine.EHeadLineType.H2, SCHtmlDefine.HtmlEncode(string.Format("{0}{1}{2}", "＜", m_cJobInfo.Name, "＞")));
                // The heading's id is the job ID padded to four digits (job 12 gives 0012). The
                // footer link below and the list page's job links use the same four-digit form to
                // reach it.
                cTitle.SetID(m_cJobInfo.JobID.ToString("0000"));
                cTitle.SetClassName(string.Format("{0}", "Title"));
                cHtml.AddBody(cTitle);

                //コンテンツリストをだす
                SetContentsList(cHtml);

                //ジョブ情報一覧の出力
                SetJobTable(cHtml, cHtmlOption);

                //フッターのリンク先追加
                CList cFootLinkList = new CList(CList.EListType.UL);
                cFootLinkList.SetClassName("Footer");

                // Builds #0012 for job 12, which matches the heading id set above.
                CAHref cFootBackAHref = new CAHref(string.Format("#{0}", string.Format(STR_FORMAT_NO, m_cJobInfo.JobID)), "先頭へ");
                cFootLinkList.Add(cFootBackAHref.CreateHyperLink());

                CAHref cFootListAHref = new CAHref("list.html", STR_INDEX_LIST_LINK);
                cFootLinkList.Add(cFootListAHref.CreateHyperLink());

                cHtml.AddBody(cFootLinkList);

                bRet = true;
            }
            catch (Exception ex)
            {
                // The message is written into the page and false is returned. CHtmlExportCsvMngr
                // ignores that result and goes on to the next job.
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            return bRet;
        }

        /// <summary>
        /// コンテンツリスト
        /// </summary>
        private bool SetContentsList(CHtml cHtml)
        {
            bool bRet = false;

            try
            {
                CList cContentsList = new CList(CList.EListType.UL);
                cContentsList.SetClassName("Contentslist");
                CAHref cContents_Link;

                // These fragments are the unpadded job ID plus a section number, for example #12-1
                // and #12-2 for job 12. They must match the ids that SetProcessDetailTable and
                // SetTemplateSettingTable give their headings.
                cContents_Link = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST), "処理内容詳細");
                cContentsList.Add(cContents_Link.CreateHyperLink());

                cContents_Link = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_TEMPLATE_SETTING), "テンプレート毎の設定");
                cContentsList.Add(cContents_Link.CreateHyperLink());

                cHtml.AddBody(cContentsList);

                bRet = true;
            }
            catch (Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            return bRet;
        }

        /// <summary>
        /// Jobの詳細情報を表示
        /// </summary>
        private bool SetJobTable(CHtml cHtml, CHtmlOption cHtmlOption)
        {
            bool bRet = false;

            // Both section methods catch their own exceptions, so the template table is still
            // attempted after the details table fails.
            try
            {
                //処理内容詳細
                SetProcessDetailTable(cHtml, cHtmlOption);

                //テンプレート毎の設定
                SetTemplateSettingTable(cHtml);

                bRet = true;
            }
            catch (Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            return bRet;
        }

        /// <summary>
        /// 処理内容詳細
        /// </summary>
        private bool SetProcessDetailTable(CHtml cHtml, CHtmlOption cHtmlOption)
        {
            bool bRet = false;

            try
            {
                CTable cDetailTable;
                CHeadLine cHeadLine;

                //表題作成
                cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H3, "処理内容詳細");
                cHeadLine.SetClassName("Caption");
                cHeadLine.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST));
                cHtml.AddBody(cHeadLine);

                // Keys are row labels and must be unique. A second Add with an existing label
                // throws, and the catch below turns that into an error message in the page.
                Dictionary<string, string> dicJobDetail = new Dictionary<string, string>();


                //詳細情報
                dicJobDetail.Add("管理ID", SCHtmlDefine.HtmlEncode(m_cJobInfo.JobID.ToString()));
                dicJobDetail.Add("ジョブ名", SCHtmlDefine.HtmlEncode(m_cJobInfo.Name));
                dicJobDetail.Add("コメント", SCHtmlDefine.HtmlEncode(m_cJobInfo.Comment));
                dicJobDetail.Add("属性", SCHtmlDefine.GetAttribute(m_cJobInfo.Readonly));

                CCreateCsvItemNameHTML csvItemNameHtml = new CCreateCsvItemNameHTML();

                // The item-name page takes its name from the job ID and the source file name with
                // the extension changed to .html. For example, job 12 with "sales.csv" gives
                // "12_sales.html".
                string fileName = string.Format("{0}_{1}", m_cJobInfo.JobID, Path.ChangeExtension(Path.GetFileName(m_cJobInfo.PathSource), ".html"));
                //CSV項目名リストのファイルを作成
                if (csvItemNameHtml.CreateHTML(Path.Combine(cHtml.CsvItemNameHtmFolder, fileName), m_cJobInfo.PathSource) == false)
                {
                    // CreateHTML returned false, so there is no item-name page to link, and the
                    // source path is shown as plain text instead.
                    dicJobDetail.Add("基ファイル", m_cJobInfo.PathSource);
                }
                else
                {
                    // The link uses the relative csv folder and the same file name (for example
                    // csv\12_sales.html), passed through ReplaceRelativePath. The page itself was
                    // written under CsvItemNameHtmFolder.
                    CAHref hrefExportItem = new CAHref(SCHtmlDefine.ReplaceRelativePath(Path.Combine(cHtml.CsvItemNameHtmlLinkFolder, fileName)), m_cJobInfo.PathSource);

                    dicJobDetail.Add("基ファイル", hrefExportItem.CreateHyperLink());
                }

                dicJobDetail.Add("テンプレートファイル", SCHtmlDefine.HtmlEncode(m_cJobInfo.PathTheme));
                // SetFileBackupOptionInfo adds its own rows to dicJobDetail, so its labels must
                // not repeat any label used in this method.
                SetFileBackupOptionInfo(m_cJobInfo.FileBackupSettingInfo, dicJobDetail);
                // TypeDescriptor picks the converter for ExecMode's type, and ConvertToString
                // turns the value into its display text.
                dicJobDetail.Add("実行モード", TypeDescriptor.GetConverter(m_cJobInfo.ExecMode).ConvertToString(m_cJobInfo.ExecMode));

                //このジョブを使用するスケジュール
                StringBuilder sbSchedule = new StringBuilder();
                // A job with no entry in ScheduleInfo still gets this row, holding an empty
                // string.
                if (cHtmlOption.ScheduleInfo.ContainsKey(m_cJobInfo.JobID))
                {
                    foreach (SCHtmlDefine.SScheduleInfo scheduleInfo in cHtmlOption.ScheduleInfo[m_cJobInfo.JobID])
                    {
                        // With IsCreateSchedule set, each name links to
                        // ..\Schedule\detail.html#<unID>. Otherwise only the HTML-encoded name is
                        // written.
                        if (cHtmlOption.IsCreateSchedule)
                        {
                            //スケジュールの詳細へリンクする
                            string strScheduleFolder = Path.Combine("..", "Schedule");
                            string strScheduleAnchor = string.Format("detail.html#{0}", scheduleInfo.unID);
                            string strSchedulePath = SCHtmlDefine.ReplaceRelativePath(Path.Combine(strScheduleFolder, strScheduleAnchor));
                            CAHref hrefSchedule = new CAHref(strSchedulePath, scheduleInfo.strName);
                            sbSchedule.Append(hrefSchedule.CreateHyperLink());
                        }
                        else
                        {
                            sbSchedule.Append(SCHtmlDefine.HtmlEncode(scheduleInfo.strName));
                        }
                        // Every schedule, linked or not, ends with <br> and a line break, so the
                        // cell lists one schedule per line, with a trailing break after the last
                        // one.
                        sbSchedule.Append("<br>");
                        sbSchedule.Append("\r\n");
                    }
                }

                dicJobDetail.Add("このジョブを使用するスケジュール", sbSchedule.ToString());
                dicJobDetail.Add("作成日", m_cJobInfo.DateCreate.ToString("yyyy/MM/dd HH:mm:ss"));
                dicJobDetail.Add("更新日", m_cJobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));
                //詳細情報の表を作成
                SCHtmlDefine.CreateTable(dicJobDetail, out cDetailTable);
                // CreateTable has filled cDetailTable through its out parameter from the
                // label/value pairs collected above.
                cDetailTable.SetClassName("DetailList");
                cHtml.AddBody(cDetailTable);


                bRet = true;
            }
            catch (Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            return bRet;
        }

        /// <summary>
        /// テンプレート毎の設定
        /// </summary>
        private bool SetTemplateSettingTable(CHtml cHtml)
        {
            bool bRet = false;

            try
            {
                //表題作成
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H3, "テンプレート毎の設定");
                cHeadLine.SetClassName("Caption");
                cHeadLine.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_TEMPLATE_SETTING));
                cHtml.AddBody(cHeadLine);

                // File.Exists is false for a missing file and also for a null or empty path. In
                // those cases the heading is followed only by the STR_NONE_TEMPLATE_FILE text, and
                // the method returns true without building a table.
                if (!File.Exists(m_cJobInfo.PathTheme))
                {
                    //テンプレートファイルが見つからなかった時は処理を抜ける
                    cHtml.AddBodyString(STR_NONE_TEMPLATE_FILE);
                    return true;
                }

                // LoadThemeFile fills these three collections; only dicTemplateInfo is read below.
                List<UInt32> lstValidId = new List<uint>();
                Dictionary<UInt32, CTemplateInfo> dicTemplateInfo = new Dictionary<uint, CTemplateInfo>();
                Dictionary<UInt32, CTemplateGroupInfo> dicTemplateInfoGroup = new Dictionary<uint, CTemplateGroupInfo>();

                CTable cTemplateTable = new CTable();
                cTemplateTable.SetClassName("TemplateSetting");

                // Counts templates that got rows. If it stays at zero, the STR_ERROR_GET_TEMPLATE
                // text is added instead of the empty table.
                int iMatchCount = 0;

                // Any result other than SUCCESS leads to the STR_ERROR_READ_TEMPLATE text instead
                // of a table.
                if (CTemplateMngr.LoadThemeFile(m_cJobInfo.PathTheme, lstValidId, dicTemplateInfo, dicTemplateInfoGroup) == CTemplateMngr.ETemplateMngrError.SUCCESS)
                {
                    // i counts every template that reaches i++, whether or not it is exported:
                    // templates already in ExportCsvDetailedInfo and new ones that pass the CSV
                    // target check. The No column can therefore skip values. If A is exported, B
                    // is not and C is exported, visited in that order, the rows show 0001 and
                    // 0003.
                    int i = 0;
                    foreach (UInt32 id in dicTemplateInfo.Keys)
                    {
                        List<string> tableHead = new List<string>();
                        List<string> tableClm = new List<string>();


                        // A template with no saved settings is skipped, without counting, if it is
                        // not a CSV target. Otherwise it gets default settings: it is exported
                        // only when ExecuteNewTemplate is set, and its output name is built from
                        // the template name plus .csv.
                        if (!m_cJobInfo.ExportCsvDetailedInfo.ContainsKey(id))
                        {
                            var temp = dicTemplateInfo[id];
                            if (!CTemplateInfo.IsTargetTemplate(CTemplateInfo.EOutputMode.CSV, temp.Type))
                            {                                
                                continue;        //対象でないものは、continue
                            }

                            //詳細情報に無いテンプレートは、新規テンプレートの設定に従って出力対象とする
                            CExportCsvDetailedInfo cExportCsvDetailedInfo = new CExportCsvDetailedInfo();
                            cExportCsvDetailedInfo.TeikeiType = temp.Type;
                            cExportCsvDetailedInfo.ID         = id;
                            cExportCsvDetailedInfo.IsExport   = m_cJobInfo.ExecuteNewTemplate;
                            cExportCsvDetailedInfo.PathExport = CExportFileInfo.GetValidFileName(temp.Name) + ".csv";

                            // The defaults go into the job info itself, so the lookups further
                            // down this loop find them.
                            m_cJobInfo.ExportCsvDetailedInfo.Add(id, cExportCsvDetailedInfo);
                        }
                        i++;

                        // Only templates whose settings have IsExport set get rows; the others
                        // only advance i.
                        if (m_cJobInfo.ExportCsvDetailedInfo.ContainsKey(id) && m_cJobInfo.ExportCsvDetailedInfo[id].IsExport)
                        {
                            //1行ずつ作成
                            iMatchCount++;

                            CTableRow cRow = new CTableRow();
                            // Each exported template's block opens with a header cell holding its
                            // name. The label/value rows built from tableHead and tableClm follow
                            // it.
                            CTableCell cCell = new CTableCell(SCHtmlDefine.HtmlEncode(dicTemplateInfo[id].Name), 1, 2, CTableCell.ECellType.HEADER);

                            cRow.Add(cCell);
                            cTemplateTable.Add(cRow);

                            tableHead.Add("No");
                            tableClm.Add(SCHtmlDefine.HtmlEncode(string.Format(STR_FORMAT_NO, i)));

                            tableHead.Add("種別");
                            tableClm.Add(SCHtmlDefine.HtmlEncode(dicTemplateInfo[id].TypeString));

                            tableHead.Add("テンプレート名");
                            tableClm.Add(SCHtmlDefine.HtmlEncode(dicTemplateInfo[id].Name));

                            tableHead.Add("出力ファイル");
                            tableClm.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.ExportCsvDetailedInfo[id].PathExport));

                            // The extra rows depend on the template type. TYPE_1 gets the output
                            // method, the range rows when applicable, and the continuous-display
                            // flag. TEIKEI_CROSS, TEIKEI_LIST and TYPE_SHEET get the
                            // skip-duplicate flag. Any other type adds nothing here.
                            switch (dicTemplateInfo[id].Type)
                            {
                                //通常
                                case CImportHelper.ETeikeiType.TYPE_1:
                                    tableHead.Add("出力方法");
                                    tableClm.Add(TypeDescriptor.GetConverter(m_cJobInfo.ExportCsvDetailedInfo[id].HierarchyKind).ConvertToString(m_cJobInfo.ExportCsvDetailedInfo[id].HierarchyKind));

                                    switch (m_cJobInfo.ExportCsvDetailedInfo[id].HierarchyKind)
                                    {
                                        case CExportFileInfo.EExportHierarchyKind.BELONGTO_TOTAL_TABLE:
                                            //こちらのケースでは特に設定はない（出力方法を全てをすべて残しているだけ）
                                            break;
                                        case CExportFileInfo.EExportHierarchyKind.NEW_SETTING:
                                            // Range rows are added only for NEW_SETTING. BELONGTO_TOTAL_TABLE adds
                                            // no range rows.
                                            tableHead.Add(string.Format(STR_COMBINE_FORMAT, "出力範囲", "行"));
                                            tableClm.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.ExportCsvDetailedInfo[id].HierarchyRange.Row.ToString()));

                                            tableHead.Add(string.Format(STR_COMBINE_FORMAT, "出力範囲", "列"));
                                            tableClm.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.ExportCsvDetailedInfo[id].HierarchyRange.Col.ToString()));
                                            break;
                                        default:
                                            break;
                                    }

                                    tableHead.Add("集計項目名を連続表示する");
                                    tableClm.Add(TypeDescriptor.GetConverter(m_cJobInfo.ExportCsvDetailedInfo[id].ContinuousDisplayDataFlag).ConvertToString(m_cJobInfo.ExportCsvDetailedInfo[id].ContinuousDisplayDataFlag));

                                    break;

                                //集計表
                                case CImportHelper.ETeikeiType.TEIKEI_CROSS:
                                //一覧表
                                case CImportHelper.ETeikeiType.TEIKEI_LIST:
                                //シート単位
                                case CImportHelper.ETeikeiType.TYPE_SHEET:
                                    tableHead.Add("列項目の重複データを省略する");
                                    tableClm.Add(TypeDescriptor.GetConverter(m_cJobInfo.ExportCsvDetailedInfo[id].ExcludeSameDataFlag).ConvertToString(m_cJobInfo.ExportCsvDetailedInfo[id].ExcludeSameDataFlag));

                                    break;

                                default:
                                    break;
                            }

                            // Every exported template, whatever its type, gets the
                            // double-quotation row and then the rows that SetExportOptionInfo
                            // adds.
                            tableHead.Add("文字データをダブルクォーテーションで括る");
                            tableClm.Add(TypeDescriptor.GetConverter(m_cJobInfo.ExportCsvDetailedInfo[id].DoubleQuotationFlag).ConvertToString(m_cJobInfo.ExportCsvDetailedInfo[id].DoubleQuotationFlag));

                            //--文字クォート対応による項目追加
                            SetExportOptionInfo(m_cJobInfo.ExportCsvDetailedInfo[id].ExportOption,
                                                m_cJobInfo.ExportCsvDetailedInfo[id].ExportCrossOptionForCooperation,
                                                m_cJobInfo.ExportCsvDetailedInfo[id].ExportListOptionForCooperation,
                                                dicTemplateInfo[id].Type,
                                                tableHead,
                                                tableClm);

                            // tableHead and tableClm are read by the same index, so every step
                            // above, SetExportOptionInfo included, must add to both lists in step.
                            // A label with no value would throw here, and the whole template
                            // section would become an error message without its table.
                            for (int tableCount = 0; tableCount < tableHead.Count; tableCount++)
                            {
                                cRow = new CTableRow();

                                // Each row holds one label in a header cell with class Lhead,
                                // followed by its value in a data cell.
                                cCell = new CTableCell(tableHead[tableCount], 1, 1, CTableCell.ECellType.HEADER);
                                cCell.SetClassName("Lhead");
                                cRow.Add(cCell);

                                cRow.AddData(tableClm[tableCount]);
                                cTemplateTable.Add(cRow);
                            }
                        }

                    }


                    //テンプレートファイルの分析の結果、表示すべき情報が一つでもあったかどうか
                    if (0 < iMatchCount)
                    {
                        cHtml.AddBody(cTemplateTable);

                    }
                    else
                    {
                        cHtml.AddBodyString(STR_ERROR_GET_TEMPLATE);
                    }

                }
                else
                {
                    //テンプレートファイルの読み込みに失敗した時の処理
                    cHtml.AddBodyString(STR_ERROR_READ_TEMPLATE);
                }

                // Reached on success, on read failure and on no match alike. False is returned
                // only when an exception was caught.
                bRet = true;
            }
            catch (Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            return bRet;
        }

    }
}
