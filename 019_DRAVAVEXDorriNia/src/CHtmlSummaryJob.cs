/*
 * Renders one file-processing job's settings into a shared CHtml page as a sequence of body
 * elements. CreateHTML adds a job heading, then the contents list, then the tables built by
 * SetJobTable, then a footer, so the page order follows the call order. The contents-list anchors
 * and the table heading IDs are both built as the job ID, a hyphen and a section number taken from
 * the same three constants. The SUMMARY-only calculation section therefore appears in both the
 * contents list and the tables, or in neither. Every section method catches its own exceptions and
 * writes the message into the page instead, so one failing section does not stop the rest.
 */
namespace DRAVAVEX.DorriNia {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// ジョブ情報出力クラス
    /// </summary>
    public class CHtmlSummaryJob : VCJobBase {
        /// <summary>
        /// Link text of the footer entry that points back to list.html.
        /// </summary>
        private const string STR_INDEX_LIST_LINK = "ファイル加工設定一覧へ";
        /// <summary>
        /// CSS class names set on the processing-target and calculation-target tables.
        /// </summary>
        private const string STR_CLASSNAME_PROC_TARGET = "ProcTarget";
        private const string STR_CLASSNAME_CALC_TARGET = "CalcTarget";
        private const string STR_ERR_SELECT_ITEM_NOTHING = "出力項目が選択されていません";
        /// <summary>
        /// Section numbers appended to the job ID to form anchors: job 7 gives 7-1 for the detail
        /// table, 7-2 for processing targets and 7-3 for calculation targets. SetContantsList links
        /// to these and the section methods set them as heading IDs, so both sides must use the
        /// same constant.
        /// </summary>
        private const int DETAIL_LIST_ID = 1;
        private const int PROC_TARGET_ID = 2;
        private const int CALC_TARGET_ID = 3;

        /// <summary>
        /// The single job this instance renders; every section reads its settings from here.
        /// </summary>
        private CSummaryInfo m_cJobInfo;

        /// <summary>
        /// HTMLクラス コンストラクタ
        /// </summary>
        /// <param name="cJobInfo">前処理ジョブ情報</param>
        public CHtmlSummaryJob(CSummaryInfo cJobInfo) {
            this.m_cJobInfo = cJobInfo;
        }

        /// <summary>
        /// ジョブ詳細を作成する
        /// </summary>
        /// <param name="cHtml">cHtml</param>
        public bool CreateHTML(CHtml cHtml, CHtmlOption cHtmlOption) {
            // Becomes true once the footer is added. The section methods called below catch their
            // own errors and their return values are ignored, so a failed section still ends with
            // true here.
            bool bRet = false;
            try {
                //----------------------
                //ジョブ名
                //----------------------
                CHeadLine cHeadLineJobName = new CHeadLine(CHeadLine.EHeadLineType.H2, SCHtmlDefine.HtmlEncode(string.Format("＜{0}＞", m_cJobInfo.Name)));
                // The heading ID is the job ID padded to four digits, so 7 gives 0007.
                // CHtmlSummaryMngr's list page links to detail.html#0007, so this format must stay
                // in step with the D4 format used there.
                cHeadLineJobName.SetID(this.m_cJobInfo.JobID.ToString("0000"));
                cHeadLineJobName.SetClassName(string.Format("{0}", "Title"));
                cHtml.AddBody(cHeadLineJobName);

                // The contents list is added before the tables so its in-page links appear at the
                // top of the job's block.
                this.SetContantsList(cHtml);
                this.SetJobTable(cHtml, cHtmlOption);

                //------------------------
                //フッター項目の作成
                //------------------------
                CList cListFooter = new CList(CList.EListType.UL);
                cListFooter.SetClassName("Footer");
                //先頭へのリンク
                CAHref cAhrefTop = new CAHref(string.Format("#{0}", string.Format(STR_FORMAT_NO, this.m_cJobInfo.JobID)), "先頭へ");
                cListFooter.Add(cAhrefTop.CreateHyperLink());
                //一覧リンク
                CAHref cAhref = new CAHref("list.html", STR_INDEX_LIST_LINK);
                cListFooter.Add(cAhref.CreateHyperLink());
                cHtml.AddBody(cListFooter);

                bRet = true;
            } catch (Exception e) {
                // Any exception here is reported inside the page itself and the method returns
                // false.
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }
            return bRet;
        }

        /// <summary>
        /// コンテンツリスト部作成
        /// </summary>
        private bool SetContantsList(CHtml cHtml) {
            bool bRet = false;
            try {
                //コンテンツ一覧
                CList cListContants = new CList(CList.EListType.UL);
                cListContants.SetClassName("Contentslist");
                // Anchors reuse the section constants, giving #7-1 and #7-2 for job 7. They must
                // match the heading IDs set in SetProcessDetailTable and SetProcTartgetItemTable.
                CAHref cAhrefDetailList = new CAHref(string.Format("#{0}-{1}", this.m_cJobInfo.JobID, DETAIL_LIST_ID), "処理内容詳細");
                cListContants.Add(cAhrefDetailList.CreateHyperLink());
                CAHref cAhrefProcTarget = new CAHref(string.Format("#{0}-{1}", this.m_cJobInfo.JobID, PROC_TARGET_ID), "処理対象項目");
                cListContants.Add(cAhrefProcTarget.CreateHyperLink());
                // The calculation-target link is added only for SUMMARY jobs, matching
                // SetJobTable, which builds that table only for the same kind. SPLIT and any other
                // kind get just the two links above.
                switch (m_cJobInfo.SummaryKind) {
                    case CSummaryInfo.ESummaryKind.SUMMARY:
                        CAHref cAhrefCalcTarget = new CAHref(string.Format("#{0}-{1}", this.m_cJobInfo.JobID, CALC_TARGET_ID), "集計対象項目");
                        cListContants.Add(cAhrefCalcTarget.CreateHyperLink());
                        break;
                    case CSummaryInfo.ESummaryKind.SPLIT:
                        break;
                }
                cHtml.AddBody(cListContants);
                bRet = true;
            } catch (Exception e) {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }
            return bRet;
        }

        /// <summary>
        /// ジョブテーブル作成
        /// </summary>
        private bool SetJobTable(CHtml cHtml, CHtmlOption cHtmlOption) {
            bool bRet = false;
            try {
                //ジョブ詳細テーブルの作成
                this.SetProcessDetailTable(cHtml, cHtmlOption);
                this.SetProcTartgetItemTable(cHtml);
                // Only SUMMARY jobs get a calculation-target table. Keep this in step with the
                // SUMMARY case in SetContantsList, or its contents link has no heading to point
                // at.
                switch (m_cJobInfo.SummaryKind) {
                    case CSummaryInfo.ESummaryKind.SUMMARY:
                        this.SetCalcTargetItemTable(cHtml);
                        break;
                    case CSummaryInfo.ESummaryKind.SPLIT:
                        break;
                }
                bRet = true;
            } catch (Exception e) {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }
            return bRet;
        }

        /// <summary>
        /// 処理内容詳細テーブル作成関数
        /// </summary>
        /// <param name="cHtml">出力するHTML情報</param>
        private bool SetProcessDetailTable(CHtml cHtml, CHtmlOption cHtmlOption) {
            bool bRet = false;
            try {
                //------------------------
                //ジョブ情報詳細テーブルの作成
                //------------------------
                CHeadLine cHeadLineProcessDetailTable = new CHeadLine(CHeadLine.EHeadLineType.H3, "処理内容詳細");
                cHeadLineProcessDetailTable.SetClassName("Caption");
                cHeadLineProcessDetailTable.SetID(string.Format("{0}-{1}", this.m_cJobInfo.JobID, DETAIL_LIST_ID));
                cHtml.AddBody(cHeadLineProcessDetailTable);

                // Headers and data cells are kept as two parallel lists and paired by index when
                // the table is built at the end. Every header added must therefore be followed by
                // exactly one data entry, in the same order.
                List<string> vHeaderString = new List<string>();
                List<string> vDatasString = new List<string>();

                //管理ID
                vHeaderString.Add("管理ID");
                // The plain job ID without padding, unlike the four-digit heading ID.
                vDatasString.Add(m_cJobInfo.JobID.ToString());

                //ジョブ名
                vHeaderString.Add("ジョブ名");
                vDatasString.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.Name));

                //コメント
                vHeaderString.Add("コメント");
                vDatasString.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.Comment));

                //属性
                vHeaderString.Add("属性");
                vDatasString.Add(SCHtmlDefine.GetAttribute(m_cJobInfo.Readonly));

                //処理方法
                vHeaderString.Add("処理方法");
                // Enum values are shown through the TypeConverter of their type, so the displayed
                // text comes from that converter.
                vDatasString.Add(System.ComponentModel.TypeDescriptor.GetConverter(m_cJobInfo.SummaryKind).ConvertToString(m_cJobInfo.SummaryKind));
                // These are the two line-feed characters passed on to CSV reading. CR gives '\r'
                // with '\0' second, LF gives '\n' with '\0', and CRLF or any other value gives
                // '\r' then '\n'. The same mapping is repeated in both target-table methods, so a
                // change must be made in all three places.
                char cLineFeed = '\0';  //改行コード
                char cLineFeed2 = '\0'; //改行コード
                switch (this.m_cJobInfo.LineFeedCodeKind) {
                    case CSummaryInfo.ELineFeedCodeKind.CR:
                        cLineFeed = '\r';
                        break;
                    case CSummaryInfo.ELineFeedCodeKind.LF:
                        cLineFeed = '\n';
                        break;
                    case CSummaryInfo.ELineFeedCodeKind.CRLF:
                        cLineFeed = '\r';
                        cLineFeed2 = '\n';
                        break;
                    default:
                        cLineFeed = '\r';
                        cLineFeed2 = '\n';
                        break;
                }
                //更新データ開始行＆列
                uint nStartRecord = 0;
                // Turns StartRecord into the offset handed to CSV reading by subtracting 2 and
                // clamping at 0. StartRecord 5 gives 3, while a difference below zero gives 0.
                if ((this.m_cJobInfo.StartRecord - 2) < 0) {
                    nStartRecord = 0;
                } else {
                    nStartRecord = (uint)this.m_cJobInfo.StartRecord - 2;
                }

                //基ファイル
                vHeaderString.Add("基ファイル");
                // The source cell is built in two steps. CreateCsvItemNameHTML receives the source
                // file, the CSV page folder, and the delimiter, line feeds and offset computed
                // above. Its result, together with the source path and the relative link folder,
                // goes to GetCsvLinkFileName, which supplies the cell text.
                vDatasString.Add(
                    this.GetCsvLinkFileName(
                        CreateCsvItemNameHTML(this.m_cJobInfo.ColumnRecordExists,
                                              this.m_cJobInfo.PathSource,                                              
                                              cHtml.CsvItemNameHtmFolder,
                                              this.m_cJobInfo.DelimiterKind.ConvertSourceFileType(),
                                              this.m_cJobInfo.DelimiterKind.ConvertChar(),
                                              cLineFeed,
                                              cLineFeed2,
                                              nStartRecord
                                              ),
                                          this.m_cJobInfo.PathSource,
                                          cHtml.CsvItemNameHtmlLinkFolder));

                //項目行
                vHeaderString.Add("項目行の有無");
                vDatasString.Add(System.ComponentModel.TypeDescriptor.GetConverter(this.m_cJobInfo.ColumnRecordExists).ConvertToString(this.m_cJobInfo.ColumnRecordExists));

                //更新データ開始行＆列
                vHeaderString.Add("データ開始位置");
                // Shows the configured StartRecord itself, not the offset derived from it.
                vDatasString.Add(SCHtmlDefine.HtmlEncode(this.m_cJobInfo.StartRecord.ToString()));

                //区切り文字
                vHeaderString.Add("区切り文字");
                vDatasString.Add(System.ComponentModel.TypeDescriptor.GetConverter(this.m_cJobInfo.DelimiterKind).ConvertToString(this.m_cJobInfo.DelimiterKind));

                //改行コード
                vHeaderString.Add("改行コード");
                vDatasString.Add(System.ComponentModel.TypeDescriptor.GetConverter(this.m_cJobInfo.LineFeedCodeKind).ConvertToString(this.m_cJobInfo.LineFeedCodeKind));


                //=============================
                //処理方式別
                //=============================
                CCreateCsvItemNameHTML cHtmlCreateExport;
                string strHTMLFileName;
                // Rows that exist for only one processing kind: SUMMARY rows are added here and
                // SPLIT rows in the next switch. SUMMARY rows thus sit before where SPLIT rows
                // would, and a kind outside both adds neither.
                switch (this.m_cJobInfo.SummaryKind) {
                    case CSummaryInfo.ESummaryKind.SUMMARY:/**< 集計 */
                        //集計結果レコード件数の出力
                        vHeaderString.Add("集計結果レコード件数の出力");
                        vDatasString.Add(System.ComponentModel.TypeDescriptor.GetConverter(this.m_cJobInfo.ExportSummaryCount).ConvertToString(this.m_cJobInfo.ExportSummaryCount));

                        //出力ファイル
                        vHeaderString.Add("出力ファイル");
                        cHtmlCreateExport = new CCreateCsvItemNameHTML();
                        // The export file's name with its extension swapped for .html, so sum.csv
                        // becomes sum.html; that page is written into the CSV item-name folder.
                        strHTMLFileName = Path.ChangeExtension(Path.GetFileName(this.m_cJobInfo.PathExport), ".html");
                        // If building that page fails, the cell falls back to the encoded export
                        // path. Otherwise it links to the page through the relative link folder,
                        // with the export path as the link text.
                        if (false == cHtmlCreateExport.CreateHTML(Path.Combine(cHtml.CsvItemNameHtmFolder, strHTMLFileName), this.m_cJobInfo.PathExport)) {
                            vDatasString.Add(SCHtmlDefine.HtmlEncode(this.m_cJobInfo.PathExport));
                        }else{
                            CAHref cAhref = new CAHref(SCHtmlDefine.ReplaceRelativePath(Path.Combine(cHtml.CsvItemNameHtmlLinkFolder, strHTMLFileName)), this.m_cJobInfo.PathExport);
                            vDatasString.Add(cAhref.CreateHyperLink());
                        }
                        break;
                    case CSummaryInfo.ESummaryKind.SPLIT:/**< 分割 */
                        break;
                }

                //=============================
                //処理方式別
                //=============================
                switch (this.m_cJobInfo.SummaryKind) {
                    case CSummaryInfo.ESummaryKind.SUMMARY:/**< 集計 */
                        break;
                    case CSummaryInfo.ESummaryKind.SPLIT:/**< 分割 */
                        //最大ファイル数
                        vHeaderString.Add("最大出力ファイル数");
                        // A maximum of 0 is shown as no limit; any other value is shown as the
                        // number itself.
                        if (this.m_cJobInfo.MaxExportFiles == 0) {
                            vDatasString.Add("制限なし");
                        } else {
                            vDatasString.Add(SCHtmlDefine.HtmlEncode(this.m_cJobInfo.MaxExportFiles.ToString()));
                        }

                        //ファイル作成方法
                        vHeaderString.Add("出力ファイル作成方法");
                        vDatasString.Add(System.ComponentModel.TypeDescriptor.GetConverter(this.m_cJobInfo.NamingKind).ConvertToString(this.m_cJobInfo.NamingKind));

                        //ファイルベース
                        vHeaderString.Add("出力ファイル基準文字列");
                        vDatasString.Add(SCHtmlDefine.HtmlEncode(this.m_cJobInfo.DefaultFileName));

                        //出力フォルダ
                        vHeaderString.Add("出力フォルダ");
                        vDatasString.Add(SCHtmlDefine.HtmlEncode(this.m_cJobInfo.FolderExport.ToString()));
                        break;
                }
                //バックアップ設定を出力する
                this.SetFileBackupOptionInfo(this.m_cJobInfo.FileBackupSettingInfo, vHeaderString, vDatasString);

                //このジョブを使用するスケジュール
                vHeaderString.Add("このジョブを使用するスケジュール");
                StringBuilder cSb = new StringBuilder();
                // Jobs with no entry in the schedule map still get a schedule row, with an empty
                // cell.
                if (cHtmlOption.ScheduleInfo.ContainsKey(this.m_cJobInfo.JobID)) {
                    foreach (SCHtmlDefine.SScheduleInfo stuInfo in cHtmlOption.ScheduleInfo[this.m_cJobInfo.JobID]) {
                        // With schedule pages enabled, each name links to detail.html#unID under
                        // ..\Schedule, joined with Path.Combine and then passed through
                        // ReplaceRelativePath. Otherwise only the encoded name is written.
                        if (cHtmlOption.IsCreateSchedule) {
                            //リンクあり
                            string strScheduleHString = Path.Combine("..", "Schedule");
                            string tmpRelativePath = string.Format("detail.html#{0}", stuInfo.unID);
                            string strScheduleHtmlPath = Path.Combine(strScheduleHString, tmpRelativePath);
                            string strScheduleHtmlRelativePath = SCHtmlDefine.ReplaceRelativePath(strScheduleHtmlPath);
                            CAHref cAhref = new CAHref(strScheduleHtmlRelativePath, stuInfo.strName);
                            cSb.Append(cAhref.CreateHyperLink());
                        } else {
                            //リンクなし
                            cSb.Append(SCHtmlDefine.HtmlEncode(stuInfo.strName));
                        }
                        // Each schedule, linked or not, ends with a <br> and CRLF, so a job used
                        // by three schedules shows three lines.
                        cSb.Append("<br>");
                        cSb.Append("\r\n");
                    }
                }
                vDatasString.Add(cSb.ToString());

                //作成日
                vHeaderString.Add("作成日");
                // In .NET custom formats '/' and ':' are the culture's date and time separators,
                // so the output follows the current culture.
                vDatasString.Add(this.m_cJobInfo.DateCreate.ToString("yyyy/MM/dd HH:mm:ss"));
                //更新日
                vHeaderString.Add("更新日");
                vDatasString.Add(this.m_cJobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));

                //ジョブ情報詳細テーブルを作成する、概要・リンク
                CTable cTableDetailInfo = new CTable();
                cTableDetailInfo.SetClassName("DetailList");
                // Builds one row per header, with the header cell and data cell side by side. The
                // index loop relies on both lists having equal length.
                for (int i = 0; i < vHeaderString.Count; ++i) {
                    CTableRow cTableRow = new CTableRow();
                    cTableRow.AddHeader(vHeaderString[i]);
                    cTableRow.AddData(vDatasString[i]);
                    cTableDetailInfo.Add(cTableRow);
                }
                cHtml.AddBody(cTableDetailInfo);
                bRet = true;
            } catch (Exception e) {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }
            return bRet;
        }

        /// <summary>
        /// 処理対象項目作成関数
        /// </summary>
        /// <param name="cHtml">出力するHTML情報</param>
        private bool SetProcTartgetItemTable(CHtml cHtml) {
            bool bRet = false;
            try {
                //処理対象項目の作成
                CHeadLine cHeadLineProcTarget = new CHeadLine(CHeadLine.EHeadLineType.H3, "処理対象項目");
                cHeadLineProcTarget.SetClassName("Caption");
                // This heading carries the anchor JobID-2, the target of the contents-list link.
                cHeadLineProcTarget.SetID(string.Format("{0}-{1}", this.m_cJobInfo.JobID, PROC_TARGET_ID));
                cHtml.AddBody(cHeadLineProcTarget);

                //処理対象項目を"分割"してList化
                List<string> vTargetSplit = new List<string>(this.m_cJobInfo.ProcTargetColumns.Split(new char[] { ',' }));
                List<int> vTartget = new List<int>();
                foreach (string str in vTargetSplit) {
                    int nNumber;
                    //数値に変換できたらリストに追加する
                    if (int.TryParse(str, out nNumber)) {
                        vTartget.Add(nNumber);
                    }
                }

                //処理対象項目が設定されていたら表示する
                if (0 < vTartget.Count) {
                    //処理対象項目数を表示
                    CSpan cSpan = new CSpan(string.Format("処理対象項目数:{0}項目", vTartget.Count));
                    cHtml.AddBody(cSpan);

                    // Column names come from CCsvItemNameMngr reading the source file with the
                    // same delimiter, line-feed and offset settings as the detail table. The loop
                    // below reads vCsvItemName, the list passed here.
                    CCsvItemNameMngr cCsvNameMngr = CCsvItemNameMngr.GetInstance();
                    List<string> vCsvItemName = new List<string>();

                    char cLineFeed = '\0';  //改行コード
                    char cLineFeed2 = '\0'; //改行コード
                    switch (this.m_cJobInfo.LineFeedCodeKind) {
                        case CSummaryInfo.ELineFeedCodeKind.CR:
                            cLineFeed = '\r';
                            break;
                        case CSummaryInfo.ELineFeedCodeKind.LF:
                            cLineFeed = '\n';
                            break;
                        case CSummaryInfo.ELineFeedCodeKind.CRLF:
                            cLineFeed = '\r';
                            cLineFeed2 = '\n';
                            break;
                        default:
                            cLineFeed = '\r';
                            cLineFeed2 = '\n';
                            break;
                    }
                    //更新データ開始行＆列
                    uint nStartRecord = 0;
                    // The same StartRecord minus 2 offset, clamped at 0, as in the detail table.
                    if ((this.m_cJobInfo.StartRecord - 2) <= 0) {
                        nStartRecord = 0;
                    } else {
                        nStartRecord = (uint)this.m_cJobInfo.StartRecord - 2;
                    }
                    cCsvNameMngr.GetCsvItemName(
                        this.m_cJobInfo.PathSource,
                        this.m_cJobInfo.DelimiterKind.ConvertSourceFileType(),
                        this.m_cJobInfo.DelimiterKind.ConvertChar(),
                        cLineFeed,
                        cLineFeed2,
                        nStartRecord,
                        vCsvItemName);

                    //更新項目一覧の作成
                    CTable cTable = new CTable();
                    cTable.SetClassName(STR_CLASSNAME_PROC_TARGET);
                    CTableRow cTableRow = new CTableRow();
                    cTableRow.AddHeader("No");
                    cTableRow.AddHeader("項目番号");
                    cTableRow.AddHeader("項目名");
                    cTable.Add(cTableRow);
                    // Row numbers start at 1 and are formatted with the base class's
                    // STR_FORMAT_NO.
                    int nProIDNo = 1;
                    foreach (int num in vTartget) {
                        CTableRow cTableRow2 = new CTableRow();
                        //No
                        cTableRow2.AddData(string.Format(STR_FORMAT_NO, nProIDNo));
                        //項目番号
                        cTableRow2.AddData(num.ToString());
                        //項目名を表示
                        string strItemName;
                        //数値を1づつ減らす
                        int nItemNum = num - 1;
                        // Column numbers are 1-based, so column 3 reads index 2 of the fetched
                        // names. A number beyond the fetched names shows a placeholder message
                        // instead.
                        if (nItemNum < vCsvItemName.Count()) {
                            // When ColumnRecordExists is NOT_EXISTS, the fetched name is shown.
                            // For any other value a generated label is shown, so column 7 becomes
                            // 項目007.
                            if (this.m_cJobInfo.ColumnRecordExists == CJobInfo.EColumnRecordExists.NOT_EXISTS) {
                                strItemName = strItemName = vCsvItemName[nItemNum];
                            } else {
                                strItemName = String.Format("項目{0:D3}", nItemNum + 1);
                            }
                        } else {
                            strItemName = "項目名称が取得出来ません";
                        }
                        // Every name is HTML-encoded before it goes into the cell, whichever
                        // branch produced it.
                        cTableRow2.AddData(SCHtmlDefine.HtmlEncode(strItemName));
                        cTable.Add(cTableRow2);

                        ++nProIDNo;
                    }
                    cHtml.AddBody(cTable);
                    bRet = true;
                }
            } catch (Exception e) {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }
            return bRet;
        }

        /// <summary>
        /// 集計対象項目作成関数
        /// </summary>
        /// <param name="cHtml">出力するHTML情報</param>
        private bool SetCalcTargetItemTable(CHtml cHtml) {
            // Same layout as SetProcTartgetItemTable, but driven by CalcTargetColumns and anchored
            // as section 3. SetJobTable calls it only for SUMMARY jobs.
            bool bRet = false;
            try {
                CHeadLine cHeadLineSortTarget = new CHeadLine(CHeadLine.EHeadLineType.H3, "集計対象項目");
                cHeadLineSortTarget.SetClassName("Caption");
                cHeadLineSortTarget.SetID(string.Format("{0}-{1}", this.m_cJobInfo.JobID, CALC_TARGET_ID));
                cHtml.AddBody(cHeadLineSortTarget);

                //集計対象項目を"分割"してList化
                List<string> vTargetSplit = new List<string>(this.m_cJobInfo.CalcTargetColumns.Split(new char[] { ',' }));
                List<int> vTartget = new List<int>();
                foreach (string str in vTargetSplit) {
                    int nNumber;
                    //数値に変換できたらリストに追加する
                    if (int.TryParse(str, out nNumber)) {
                        vTartget.Add(nNumber);
                    }
                }

                //集計対象項目が設定されていたら表示する
                if (0 < vTartget.Count) {
                    //集計対象項目数を表示
                    CSpan cSpan = new CSpan(string.Format("集計対象項目数:{0}項目", vTartget.Count));
                    // The count shown is the number of parsed entries.
                    cHtml.AddBody(cSpan);

                    CCsvItemNameMngr cCsvNameMngr = CCsvItemNameMngr.GetInstance();
                    List<string> vCsvItemName = new List<string>();

                    char cLineFeed = '\0';  //改行コード
                    char cLineFeed2 = '\0'; //改行コード
                    switch (this.m_cJobInfo.LineFeedCodeKind) {
                        case CSummaryInfo.ELineFeedCodeKind.CR:
                            cLineFeed = '\r';
                            break;
                        case CSummaryInfo.ELineFeedCodeKind.LF:
                            cLineFeed = '\n';
                            break;
                        case CSummaryInfo.ELineFeedCodeKind.CRLF:
                            cLineFeed = '\r';
                            cLineFeed2 = '\n';
                            break;
                        default:
                            cLineFeed = '\r';
                            cLineFeed2 = '\n';
                            break;
                    }
                    //更新データ開始行＆列
                    uint nStartRecord = 0;
                    // Offset is StartRecord minus 2, clamped at 0, as in the other two sections.
                    if ((this.m_cJobInfo.StartRecord - 2) < 0) {
                        nStartRecord = 0;
                    } else {
                        nStartRecord = (uint)this.m_cJobInfo.StartRecord - 2;
                    }
                    cCsvNameMngr.GetCsvItemName(
                        this.m_cJobInfo.PathSource,
                        this.m_cJobInfo.DelimiterKind.ConvertSourceFileType(),
                        this.m_cJobInfo.DelimiterKind.ConvertChar(),
                        cLineFeed,
                        cLineFeed2,
                        nStartRecord,
                        vCsvItemName);

                    //集計対象の作成
                    CTable cTable = new CTable();
                    cTable.SetClassName(STR_CLASSNAME_CALC_TARGET);
                    CTableRow cTableRow = new CTableRow();
                    cTableRow.AddHeader("No");
                    cTableRow.AddHeader("項目番号");
                    cTableRow.AddHeader("項目名");
                    cTable.Add(cTableRow);
                    int nSortIDNo = 1;
                    foreach (int num in vTartget) {
                        CTableRow cTableRow2 = new CTableRow();
                        cTableRow2.AddData(string.Format(STR_FORMAT_NO, nSortIDNo));
                        cTableRow2.AddData(num.ToString());
                        //項目名を表示
                        string strItemName;
                        //数値は1づつ減らす
                        int nItemNum = (num - 1);
                        // Converts the 1-based column to a 0-based index. The same placeholder
                        // appears when the index lies beyond the fetched names, and the same
                        // NOT_EXISTS rule chooses between the fetched name and a 項目NNN label.
                        if (nItemNum < vCsvItemName.Count()) {
                            if (this.m_cJobInfo.ColumnRecordExists == CJobInfo.EColumnRecordExists.NOT_EXISTS) {
                                strItemName = strItemName = vCsvItemName[nItemNum];
                            } else {
                                strItemName = String.Format("項目{0:D3}", nItemNum + 1);
                            }
                        } else {
                            strItemName = "項目名称が取得出来ません";
                        }
                        cTableRow2.AddData(SCHtmlDefine.HtmlEncode(strItemName));
                        cTable.Add(cTableRow2);

                        ++nSortIDNo;
                    }
                    cHtml.AddBody(cTable);
                    bRet = true;
                }
            } catch (Exception e) {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }
            return bRet;
        }
    }
}
