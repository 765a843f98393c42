/*
 * Renders one PDF export job as a section of an HTML settings report, appending into a CHtml page
 * that the caller owns and shares between jobs. CreateHTML is the entry point: it adds the job
 * heading, a two-item table of contents, the job tables through SetJobTable, and a footer linking
 * to the job's top and to list.html. SetJobTable runs SetProcessDetailTable, which lists the job's
 * general settings as a label/value table, and then SetTemplateSettingTable, which loads the job's
 * theme file and lists per-template PDF settings. Each step catches its own exceptions and writes
 * the message into the page, so later steps still run. The template step also stores default
 * settings in the job for templates that have none yet.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace DRAVAVEX.DorriNia {
    // ##############################################################################
    // ###                            Export PDF                                  ###
    // ##############################################################################
    class CHtmlExportPdfJob : VCJobBase {
        /// <summary>
        /// Text of the footer link that returns to list.html.
        /// </summary>
        private const string STR_INDEX_LIST_LINK = "PDFファイル出力設定一覧へ";

        /// <summary>
        /// Anchor suffixes for the two sections: the table of contents links to "#{JobID}-{suffix}"
        /// and each section heading gets the same id, so job 12 uses "12-1" for the detail table
        /// and "12-2" for the template table.
        /// </summary>
        private const int ID_DETAIL_LIST = 1;
        private const int ID_TEMPLATE_SETTING = 2;
        private const string STR_SETTING_SECURE = "セキュリティ設定を行う";
        private const string STR_SETTING_PRINT = "印刷設定";
        private const string STR_SETTING_TEXT_COPY = "テキストコピーを有効にする";

        /// <summary>
        /// Job being rendered, set once in the constructor and read by every method;
        /// SetTemplateSettingTable also adds entries to its ExportPdfDetailedInfo, so the caller's
        /// object changes.
        /// </summary>
        private CExportPdfInfo m_cJobInfo;

        public CHtmlExportPdfJob(CExportPdfInfo cJobInfo) {
            m_cJobInfo = cJobInfo;
        }

        /// <summary>
        /// CHtmlオブジェクトの作成
        /// </summary>
        /// <param name="cHtml">CHTMLオブジェクト</param>
        /// <param name="cHtmlOption">オプション</param>
        /// <returns>成功時true</returns>
        public bool CreateHTML(CHtml cHtml, CHtmlOption cHtmlOption) {
            // True only when every step here finishes; the results of SetContentsList and
            // SetJobTable are not checked, since those report their own failures into the page.
            bool bResult = false;
            try {
                //ジョブの見出し文作成
                CHeadLine cHeadLineAdd2 = new CHeadLine(
                    CHeadLine.EHeadLineType.H2,
                    SCHtmlDefine.HtmlEncode(string.Format("＜{0}＞", m_cJobInfo.Name)));
                // The heading id is the job ID padded to four digits, so job 7 becomes "0007"; the
                // list page links to detail.html#{JobID:D4}, which produces the same text.
                cHeadLineAdd2.SetID(m_cJobInfo.JobID.ToString("0000"));
                cHeadLineAdd2.SetClassName(string.Format("{0}", "Title"));
                cHtml.AddBody(cHeadLineAdd2);

                //目次リスト部の作成
                SetContentsList(cHtml);

                //ジョブ情報テーブルの作成
                SetJobTable(cHtml, cHtmlOption);

                CList cFooterLink = new CList(CList.EListType.UL);
                cFooterLink.SetClassName("Footer");
                // Footer link back to this job's heading, with the anchor text produced by
                // STR_FORMAT_NO from the job ID.
                CAHref cAHrefTop = new CAHref(string.Format("#{0}", string.Format(STR_FORMAT_NO, m_cJobInfo.JobID)), "先頭へ");
                cFooterLink.Add(cAHrefTop.CreateHyperLink());

                CAHref cAHrefReturnList = new CAHref("list.html", STR_INDEX_LIST_LINK);
                cFooterLink.Add(cAHrefReturnList.CreateHyperLink());

                cHtml.AddBody(cFooterLink);

                bResult = true;
            }
            catch (Exception ex) {
                // An error in any step is written into the page instead of thrown and false is
                // returned, so the caller can go on to the next job.
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }
            return bResult;
        }

        /// <summary>
        /// 目次
        /// </summary>
        private bool SetContentsList(CHtml cHtml) {
            bool bResult = false;
            try {
                CList cContents = new CList(CList.EListType.UL);
                cContents.SetClassName("Contentslist");
                // Both anchors must stay in step with the SetID calls in SetProcessDetailTable and
                // SetTemplateSettingTable, which use the same "{JobID}-{suffix}" format.
                CAHref cAHrefToProcessDetail = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST), "処理内容詳細");
                cContents.Add(cAHrefToProcessDetail.CreateHyperLink());
                CAHref cAHrefToTemplateSetting = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_TEMPLATE_SETTING), "テンプレート毎の設定");
                cContents.Add(cAHrefToTemplateSetting.CreateHyperLink());

                cHtml.AddBody(cContents);

                bResult = true;
            }
            catch (Exception ex) {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }
            return bResult;
        }

        /// <summary>
        /// ジョブ情報テーブルの作成の作成
        /// </summary>
        /// <param name="cHtml">CHTMLオブジェクト</param>
        /// <param name="cHtmlOption">オプション</param>
        /// <returns>成功時true</returns>
        private bool SetJobTable(CHtml cHtml, CHtmlOption cHtmlOption) {
            bool bResult = false;
            try {
                // Detail table first, then template table, matching the order of the table of
                // contents; the second call runs even when the first fails, because each catches
                // its own exceptions.
                SetProcessDetailTable(cHtml, cHtmlOption);

                SetTemplateSettingTable(cHtml);

                bResult = true;
            }
            catch (Exception ex) {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }
            return bResult;
        }

        /// <summary>
        /// 処理内容詳細テーブルの作成
        /// </summary>
        private bool SetProcessDetailTable(CHtml cHtml, CHtmlOption cHtmlOption) {
            bool bResult = false;

            try {
                // 処理内容詳細の見出し文字
                CHeadLine cHeadLineAdd3 = new CHeadLine(CHeadLine.EHeadLineType.H3, "処理内容詳細");
                cHeadLineAdd3.SetClassName("Caption");
                cHeadLineAdd3.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST));
                cHtml.AddBody(cHeadLineAdd3);

                // Maps row label to cell text; each label is added once, as Dictionary.Add throws
                // on a duplicate key and the catch below would then drop the whole table.
                Dictionary<string, string> dicJobInfo = new Dictionary<string, string>();
                dicJobInfo.Add("管理ID", SCHtmlDefine.HtmlEncode(m_cJobInfo.JobID.ToString()));
                dicJobInfo.Add("ジョブ名", SCHtmlDefine.HtmlEncode(m_cJobInfo.Name));
                dicJobInfo.Add("コメント", SCHtmlDefine.HtmlEncode(m_cJobInfo.Comment));
                dicJobInfo.Add("属性", SCHtmlDefine.GetAttribute(m_cJobInfo.Readonly));

                CCreateCsvItemNameHTML cCreateCsvNameHtml = new CCreateCsvItemNameHTML();
                // Makes a companion page for the source file named after the job ID and the file
                // with an .html extension, for example job 12 with "a.csv" becomes "12_a.html", in
                // the csv folder beside the detail page.
                string strHTMLName = string.Format("{0}_{1}", m_cJobInfo.JobID, Path.ChangeExtension(Path.GetFileName(m_cJobInfo.PathSource), ".html"));
                // When the companion page cannot be written, the row falls back to the plain
                // source path instead of a link.
                if (!cCreateCsvNameHtml.CreateHTML(Path.Combine(cHtml.CsvItemNameHtmFolder, strHTMLName), m_cJobInfo.PathSource)) {
                    dicJobInfo.Add("基ファイル", m_cJobInfo.PathSource);
                } else {
                    // The file is written under the absolute CsvItemNameHtmFolder but linked
                    // through the relative CsvItemNameHtmlLinkFolder; the caller sets both on
                    // cHtml.
                    CAHref cHOSHtmlLink = new CAHref(
                        SCHtmlDefine.ReplaceRelativePath(Path.Combine(cHtml.CsvItemNameHtmlLinkFolder, strHTMLName)),
                        m_cJobInfo.PathSource);
                    dicJobInfo.Add("基ファイル", cHOSHtmlLink.CreateHyperLink());

                }
                dicJobInfo.Add("テンプレートファイル", SCHtmlDefine.HtmlEncode(m_cJobInfo.PathTheme));

                // パスワードの設定方法
                dicJobInfo.Add("パスワードの設定方法",
                    TypeDescriptor.GetConverter(m_cJobInfo.PasswordInfo.ApplyDefaultPassword).ConvertToString(m_cJobInfo.PasswordInfo.ApplyDefaultPassword));

                // オーナー・ユーザーパスワード
                dicJobInfo.Add("オーナーパスワード", m_cJobInfo.PasswordInfo.DefaultOwnerPasswordDisplay);
                dicJobInfo.Add("ユーザーパスワード", m_cJobInfo.PasswordInfo.DefaultUserPasswordDisplay);

                // ファイルバックアップ設定
                SetFileBackupOptionInfo(m_cJobInfo.FileBackupSettingInfo, dicJobInfo);

                dicJobInfo.Add("実行モード", TypeDescriptor.GetConverter(m_cJobInfo.ExecMode).ConvertToString(m_cJobInfo.ExecMode));
                StringBuilder stbSchedule = new StringBuilder();

                // Schedules are looked up by job ID; a job that no schedule uses still gets this
                // row, with an empty cell.
                if (cHtmlOption.ScheduleInfo.ContainsKey(m_cJobInfo.JobID)) {
                    foreach (SCHtmlDefine.SScheduleInfo item in cHtmlOption.ScheduleInfo[m_cJobInfo.JobID]) {
                        // With schedule pages generated, each name links to its anchor in
                        // ../Schedule/detail.html, e.g. a schedule with unID 5 links to
                        // detail.html#5 there; otherwise only the encoded name is shown.
                        if (cHtmlOption.IsCreateSchedule) {
                            string strRelativePath = Path.Combine("..", "Schedule");
                            string strLinkScheduleDetail = string.Format("detail.html#{0}", item.unID);
                            string strHrefLink = SCHtmlDefine.ReplaceRelativePath(Path.Combine(strRelativePath, strLinkScheduleDetail));
                            CAHref cHrefLink = new CAHref(strHrefLink, item.strName);
                            stbSchedule.Append(cHrefLink.CreateHyperLink());
                        } else {
                            stbSchedule.Append(SCHtmlDefine.HtmlEncode(item.strName));
                        }
                        // Each entry ends with <br> and a CRLF so several schedule names stack
                        // inside one cell.
                        stbSchedule.Append("<br>");
                        stbSchedule.Append("\r\n");
                    }

                }
                dicJobInfo.Add("このジョブを使用するスケジュール", stbSchedule.ToString());
                // In a custom format string "/" and ":" are the current culture's date and time
                // separators, so the text can differ with the machine's culture.
                dicJobInfo.Add("作成日", m_cJobInfo.DateCreate.ToString("yyyy/MM/dd HH:mm:ss"));
                dicJobInfo.Add("更新日", m_cJobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));

                CTable cDetailList;
                // CreateTable returns the built table through the out parameter; its class name is
                // set afterwards.
                SCHtmlDefine.CreateTable(dicJobInfo, out cDetailList);
                cDetailList.SetClassName("DetailList");

                cHtml.AddBody(cDetailList);

                bResult = true;
            }
            catch (Exception ex) {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            return bResult;
        }

        /// <summary>
        /// テンプレート毎の設定テーブルの作成
        /// </summary>
        private bool SetTemplateSettingTable(CHtml cHtml) {
            bool bResult = false;

            try {
                CHeadLine cHeadLineAdd3 = new CHeadLine(CHeadLine.EHeadLineType.H3, "テンプレート毎の設定");
                cHeadLineAdd3.SetClassName("Caption");
                cHeadLineAdd3.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_TEMPLATE_SETTING));
                cHtml.AddBody(cHeadLineAdd3);

                // A missing theme file puts STR_NONE_TEMPLATE_FILE under the heading and counts as
                // success, so no load is tried.
                if (!File.Exists(m_cJobInfo.PathTheme)) {
                    cHtml.AddBodyString(STR_NONE_TEMPLATE_FILE);
                    return true;
                }

                List<uint> lstPatternNo = new List<uint>();
                Dictionary<uint, CTemplateInfo> dicTemplateInfo = new Dictionary<uint, CTemplateInfo>();
                Dictionary<uint, CTemplateGroupInfo> dicTemplateGroupInfo = new Dictionary<uint, CTemplateGroupInfo>();

                CTable cTable = new CTable();
                cTable.SetClassName("TemplateSetting");
                // Counts templates that actually get rows; after the loop it decides between
                // adding the table and showing STR_ERROR_GET_TEMPLATE.
                int iOutputTarget = 0;
                if (CTemplateMngr.ETemplateMngrError.SUCCESS ==
                    CTemplateMngr.LoadThemeFile(m_cJobInfo.PathTheme, lstPatternNo, dicTemplateInfo, dicTemplateGroupInfo)) {
                    int iOrderNo = 0;
                    // Patterns are visited in the key order of the dictionary that LoadThemeFile
                    // filled.
                    foreach (uint unPtnNo in dicTemplateInfo.Keys) {
                        List<string> lstTitle = new List<string>();
                        List<string> lstContents = new List<string>();

                        // A template with no saved PDF settings is given defaults and stored in
                        // the job so it is listed like the rest; templates that already have
                        // settings bypass the type check below.
                        if (!(m_cJobInfo.ExportPdfDetailedInfo.ContainsKey(unPtnNo))) {
                            CTemplateInfo cTemplateInfo = dicTemplateInfo[unPtnNo];

                            // Only types that IsTargetTemplate accepts for EOutputMode.EXCEL get
                            // defaults; the others are skipped here and take no order number.
                            if (!CTemplateInfo.IsTargetTemplate(CTemplateInfo.EOutputMode.EXCEL, cTemplateInfo.Type)) {
                                // ファイル出力対象外のテンプレート種別
                                continue;
                            }

                            CExportPdfDetailedInfo cDetailInfo = new CExportPdfDetailedInfo();
                            cDetailInfo.TeikeiType = cTemplateInfo.Type;
                            cDetailInfo.ID = unPtnNo;

                            // 新規テンプレートは実行対象
                            cDetailInfo.IsExport = m_cJobInfo.ExecuteNewTemplate;

                            // 出力ファイル名はテンプレート名で生成、PDF拡張子を付ける
                            cDetailInfo.PathExport = CExportFileInfo.GetValidFileName(cTemplateInfo.Name) + ".pdf";

                            // Written into the job object passed to the constructor, so these
                            // defaults remain there after the report is built.
                            m_cJobInfo.ExportPdfDetailedInfo.Add(unPtnNo, cDetailInfo);
                        }

                        if (m_cJobInfo.ExportPdfDetailedInfo.ContainsKey(unPtnNo)) {
                            // The order number rises for every listed template, exported or not,
                            // so numbers can skip: with three templates and the second not
                            // exported, the rows show 1 and 3.
                            iOrderNo++;
                            // Templates with IsExport false take a number but add no rows.
                            if (m_cJobInfo.ExportPdfDetailedInfo[unPtnNo].IsExport) {
                                iOutputTarget++;
                                CTableRow cTabRowTitle = new CTableRow();

                                // One title row holding the template name, created with span
                                // arguments 1 and 2; the label/value rows below have two cells
                                // each.
                                CTableCell cTableCell = new CTableCell(SCHtmlDefine.HtmlEncode(dicTemplateInfo[unPtnNo].Name), 1, 2, CTableCell.ECellType.HEADER, false);
                                cTabRowTitle.Add(cTableCell);

                                cTable.Add(cTabRowTitle);


                                // lstTitle and lstContents are parallel lists: each label must be
                                // added together with its value, because the loop below pairs them
                                // by index.
                                lstTitle.Add("No");
                                lstContents.Add(SCHtmlDefine.HtmlEncode(string.Format(STR_FORMAT_NO, iOrderNo)));

                                // 'テンプレート種別
                                lstTitle.Add("種別");
                                lstContents.Add(SCHtmlDefine.HtmlEncode(dicTemplateInfo[unPtnNo].TypeString));

                                // テンプレート名
                                lstTitle.Add("テンプレート名");
                                lstContents.Add(SCHtmlDefine.HtmlEncode(dicTemplateInfo[unPtnNo].Name));

                                // 利用形態
                                lstTitle.Add("利用形態");
                                lstContents.Add(SCHtmlDefine.HtmlEncode(CCommon.GetEnumMessage(m_cJobInfo.ExportPdfDetailedInfo[unPtnNo].ExportKind, typeof(CExportPdfDetailedInfo.EExportKind))));

                                // 出力ファイル
                                lstTitle.Add("出力ファイル");
                                lstContents.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.ExportPdfDetailedInfo[unPtnNo].PathExport));

                                // 用紙サイズ
                                lstTitle.Add("用紙サイズ");
                                lstContents.Add(TypeDescriptor.GetConverter(m_cJobInfo.ExportPdfDetailedInfo[unPtnNo].PaperForm).ConvertToString(m_cJobInfo.ExportPdfDetailedInfo[unPtnNo].PaperForm));

                                // セキュリティ設定を有効にする
                                lstTitle.Add("セキュリティ設定を有効にする");
                                lstContents.Add(TypeDescriptor.GetConverter(m_cJobInfo.ExportPdfDetailedInfo[unPtnNo].SettingSecure).ConvertToString(m_cJobInfo.ExportPdfDetailedInfo[unPtnNo].SettingSecure));

                                // オーナー・ユーザーパスワード
                                lstTitle.Add("オーナーパスワード");
                                lstContents.Add(m_cJobInfo.ExportPdfDetailedInfo[unPtnNo].OwnerPasswordDisplay);
                                lstTitle.Add("ユーザーパスワード");
                                lstContents.Add(m_cJobInfo.ExportPdfDetailedInfo[unPtnNo].UserPasswordDisplay);

                                // 暗号化設定
                                lstTitle.Add("暗号化");
                                lstContents.Add(TypeDescriptor.GetConverter(m_cJobInfo.ExportPdfDetailedInfo[unPtnNo].EncryptionKind).ConvertToString(m_cJobInfo.ExportPdfDetailedInfo[unPtnNo].EncryptionKind));

                                // 許可する処理
                                lstTitle.Add("コピー");
                                lstContents.Add(TypeDescriptor.GetConverter(m_cJobInfo.ExportPdfDetailedInfo[unPtnNo].CanCopy).ConvertToString(m_cJobInfo.ExportPdfDetailedInfo[unPtnNo].CanCopy));

                                lstTitle.Add("編集");
                                lstContents.Add(TypeDescriptor.GetConverter(m_cJobInfo.ExportPdfDetailedInfo[unPtnNo].CanEdit).ConvertToString(m_cJobInfo.ExportPdfDetailedInfo[unPtnNo].CanEdit));

                                lstTitle.Add("印刷");
                                lstContents.Add(TypeDescriptor.GetConverter(m_cJobInfo.ExportPdfDetailedInfo[unPtnNo].CanPrint).ConvertToString(m_cJobInfo.ExportPdfDetailedInfo[unPtnNo].CanPrint));

                                // 文書情報
                                lstTitle.Add("タイトル");
                                lstContents.Add(SCHtmlDefine.HtmlEncode(TypeDescriptor.GetConverter(m_cJobInfo.ExportPdfDetailedInfo[unPtnNo].Title).ConvertToString(m_cJobInfo.ExportPdfDetailedInfo[unPtnNo].Title)));

                                lstTitle.Add("作成者");
                                lstContents.Add(SCHtmlDefine.HtmlEncode(TypeDescriptor.GetConverter(m_cJobInfo.ExportPdfDetailedInfo[unPtnNo].Creator).ConvertToString(m_cJobInfo.ExportPdfDetailedInfo[unPtnNo].Creator)));

                                lstTitle.Add("サブタイトル");
                                lstContents.Add(SCHtmlDefine.HtmlEncode(TypeDescriptor.GetConverter(m_cJobInfo.ExportPdfDetailedInfo[unPtnNo].Subject).ConvertToString(m_cJobInfo.ExportPdfDetailedInfo[unPtnNo].Subject)));

                                lstTitle.Add("キーワード");
                                lstContents.Add(SCHtmlDefine.HtmlEncode(TypeDescriptor.GetConverter(m_cJobInfo.ExportPdfDetailedInfo[unPtnNo].Keyword).ConvertToString(m_cJobInfo.ExportPdfDetailedInfo[unPtnNo].Keyword)));


                                // テーブルの作成
                                for (int i = 0; i < lstTitle.Count; i++) {
                                    CTableRow cTabRow = new CTableRow();

                                    CTableCell cTableHed = new CTableCell(lstTitle[i], 1, 1, CTableCell.ECellType.HEADER, false);
                                    cTableHed.SetClassName("Lhead");
                                    cTabRow.Add(cTableHed);

                                    cTabRow.AddData(lstContents[i]);



                                    cTable.Add(cTabRow);
                                }


                            }
                        }
                    }

                    // With no exported template the table has no rows, so STR_ERROR_GET_TEMPLATE
                    // is shown in its place.
                    if (0 < iOutputTarget) {
                        cHtml.AddBody(cTable);

                    } else {
                        cHtml.AddBodyString(STR_ERROR_GET_TEMPLATE);
                    }

                } else {
                    // Shown when LoadThemeFile returns anything other than SUCCESS.
                    cHtml.AddBodyString(STR_ERROR_READ_TEMPLATE);
                }

                bResult = true;
            }
            catch (Exception ex) {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            return bResult;
        }
    }
}
