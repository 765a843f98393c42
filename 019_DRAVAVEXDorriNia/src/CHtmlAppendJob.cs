/*
 * Renders one data-append job as HTML fragments added to a shared CHtml body. The fragments are a
 * job-name heading, a table of contents and a detail table. For the four append kinds they also
 * include a relation table and an output-column table, and a footer linking back to the top and to
 * list.html closes the job. CreateHTML is the entry point: it calls SetContantsList and then
 * SetJobTable, which calls the table builders, so the heading IDs those builders set are the
 * targets of the contents links made earlier. Each section method catches its own exceptions,
 * writes the message into the page through SCHtmlDefine.SetErrorMessageOfHtml and returns false,
 * and callers ignore that result, so one failing section does not stop the rest.
 * ExtendClassOfAppend supplies the display text for the output-column kind shown in the
 * output-column table.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{

    /// <summary>
    /// データ連結設定用HTML出力クラス
    /// </summary>
    public class CHtmlAppendJob : VCJobBase
    {
        #region define
        /// <summary>
        /// HTMLデータ連結設定一覧に戻るリンク文字列
        /// </summary>
        private const string STR_INDEX_LIST_LINK = "データ連結設定一覧へ";

        /// <summary>
        /// 関連づけ指定領域のclass名
        /// </summary>
        private const string STR_CLASSNAME_RELATED_ITEM = "RelatedItem";

        /// <summary>
        /// 選択項目のclass名
        /// </summary>
        private const string STR_CLASSNAME_SELECT_ITEM = "SelectItem";

        /// <summary>
        /// 出力項目が選択されていない場合のエラー文字列
        /// </summary>
        private const string STR_ERR_SELECT_ITEM_NOTHING = "出力項目が選択されていません";

        /// <summary>
        /// リンクIDマクロ名[内容詳細]
        /// </summary>
        private const int ID_DETAIL_LIST = 1;

        /// <summary>
        /// リンクIDマクロ名[関連づけ項目]
        /// </summary>
        private const int ID_RELATED_ITEM = 2;

        /// <summary>
        /// リンクIDマクロ名[選択項目]
        /// </summary>
        private const int ID_SELECT_ITEM = 3;
        #endregion

        /// <summary>
        /// ジョブ情報
        /// </summary>
        private CAppendInfo m_cJobInfo;

        /// <summary>
        /// CHtmlAppendJob クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="cAppendInfo">ジョブ情報</param>
        public CHtmlAppendJob(CAppendInfo cAppendInfo)
        {
            // The job is kept for every later call; nothing is checked here, so a null job only
            // surfaces as an exception inside the try block of CreateHTML, where it is reported in
            // the page.
            m_cJobInfo = cAppendInfo;
        }

        /// <summary>
        /// データ連結設定のHTMLを作成します。
        /// </summary>
        public bool CreateHTML(CHtml cHtml, CHtmlOption cHtmlOption)
        {
            //-------------------------------
            // 返却項目の初期化
            //-------------------------------
            bool bRet = false;

            // One try covers the whole job, so an exception from the heading or footer code leaves
            // whatever was already added in the body and reports the message after it.
            try
            {
                ulong no = m_cJobInfo.JobID;
                // 見出し行(ジョブ名)
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H2, string.Format("＜{0}＞", SCHtmlDefine.HtmlEncode(m_cJobInfo.Name)));
                // The job heading ID is the job ID padded to four digits, e.g. JobID 12 gives
                // "0012" and 12345 stays "12345"; CHtmlAppendMngr links to detail.html#0012 using
                // {0:D4}, so both formats have to change together.
                cHeadLine.SetID(no.ToString("0000"));
                // The class name is the same "Title" that CHtmlAppendMngr gives the page heading,
                // so both headings are styled alike.
                cHeadLine.SetClassName(string.Format("{0}", "Title"));
                cHtml.AddBody(cHeadLine);

                //目次一覧
                SetContantsList(cHtml);

                //各テーブル情報
                SetJobTable(cHtml, cHtmlOption);

                //フッタ行
                CList cFooterList = new CList(CList.EListType.UL);
                cFooterList.SetClassName("Footer");
                // 先頭へ戻るリンク
                CAHref cLinkTop = new CAHref(string.Format("#{0}", string.Format(STR_FORMAT_NO, m_cJobInfo.JobID)), "先頭へ");
                cFooterList.Add(cLinkTop.CreateHyperLink());
                // 一覧へ戻るリンク
                CAHref cLinkList = new CAHref("list.html", STR_INDEX_LIST_LINK);
                // list.html is relative, so it resolves against the folder the detail page is
                // written to.
                cFooterList.Add(cLinkList.CreateHyperLink());
                cHtml.AddBody(cFooterList);
                
                // Reached only when nothing threw; the results of SetContantsList and SetJobTable
                // are not checked, so true does not mean every section rendered.
                bRet = true;
            }
            catch (Exception exp)
            {
                // The error text goes into the same body as the job, so the page is still written
                // and the failure is visible there.
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, exp.Message);
            }

            return bRet;
        }

        /// <summary>
        /// HTMLに目次一覧を追加します。
        /// </summary>
        private bool SetContantsList(CHtml cHtml)
        {
            //戻り値
            bool bRet = false;
            try
            {
                // 目次行
                CList cList = new CList(CList.EListType.UL);
                cList.SetClassName("Contentslist");

                // ホットリンク内容詳細
                CAHref cLinkDetail = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST), "処理内容詳細");
                // Contents links use the unpadded job ID plus a section number, e.g. "#12-1".
                // SetProcessDetailTable, SetRelatedItemTable and SetSelectItemTable set the
                // heading IDs "12-1", "12-2" and "12-3" with the same "{0}-{1}" format, which is
                // what makes these links land.
                cList.Add(cLinkDetail.CreateHyperLink());
                // 項番情報をbodyに追加
                switch (m_cJobInfo.AppendKind)
                {
                    // Only these four kinds get the relation and output-column links. SetJobTable
                    // and SetProcessDetailTable test the same four kinds, so adding a kind means
                    // updating all of these switches. Any other kind gets only the detail link.
                    case CAppendInfo.EAppendKind.APPEND:
                    case CAppendInfo.EAppendKind.APPEND_PLUS:
                    case CAppendInfo.EAppendKind.PLUS_APPEND:
                    case CAppendInfo.EAppendKind.JOIN_PLUS:
                        // ホットリンク関連付け項目
                        CAHref cLinkRelatedItem = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_RELATED_ITEM), "関連付け項目");
                        cList.Add(cLinkRelatedItem.CreateHyperLink());
                        // ホットリンク選択項目
                        CAHref cLinkSelectItem = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_SELECT_ITEM), "出力項目");
                        // The output-column link comes after the relation link, matching the order
                        // in which SetJobTable adds the two tables.
                        cList.Add(cLinkSelectItem.CreateHyperLink());
                        break;
                }

                // 目次行を追加
                cHtml.AddBody(cList);

                //戻り値追加
                bRet = true;
            }
            catch (Exception exp)
            {
                // A failure here leaves the contents list out of the page, but the job tables are
                // still added afterwards by CreateHTML.
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, exp.Message);
            }
            return bRet;
        }

        /// <summary>
        /// HTMLに各テーブル情報を追加します。
        /// </summary>
        private bool SetJobTable(CHtml cHtml, CHtmlOption cHtmlOption)
        {
            //戻り値
            bool bRet = false;
            try
            {
                //内容詳細
                SetProcessDetailTable(cHtml, cHtmlOption);
                // Must list the same kinds as SetContantsList; otherwise the contents would link
                // to headings that are never written, or omit ones that are.
                switch (m_cJobInfo.AppendKind)
                {
                    case CAppendInfo.EAppendKind.APPEND:
                    case CAppendInfo.EAppendKind.APPEND_PLUS:
                    case CAppendInfo.EAppendKind.PLUS_APPEND:
                    case CAppendInfo.EAppendKind.JOIN_PLUS:
                        //関連づけ
                        SetRelatedItemTable(cHtml);
                        //選択項目一覧
                        SetSelectItemTable(cHtml);
                        break;
                }
                //戻り値追加
                bRet = true;
            }
            catch (Exception exp)
            {
                // Each table builder also catches its own exceptions, so this catch only sees
                // errors thrown outside them.
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, exp.Message);
            }
            return bRet;
        }

        /// <summary>
        /// HTMLに内容詳細のテーブルを追加します。
        /// </summary>
        private bool SetProcessDetailTable(CHtml cHtml, CHtmlOption cHtmlOption)
        {
            //戻り値
            bool bRet = false;
            try
            {
                //項目名の見出し
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H3, "処理内容詳細");
                // Every section heading uses the "Caption" class, while the job heading uses
                // "Title".
                cHeadLine.SetClassName("Caption");
                // Gives the anchor "{JobID}-1", e.g. "12-1", which is the target of the contents
                // link built in SetContantsList.
                cHeadLine.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST));
                cHtml.AddBody(cHeadLine);


                //明細のヘッダー値
                List<string> strColNameList = new List<string>();

                //明細の内容値
                List<string> strDetailList = new List<string>();
                

                //管理ID
                strColNameList.Add("管理ID");
                // The ID is written here without padding, unlike the "0000" form used for the
                // heading anchor.
                strDetailList.Add(m_cJobInfo.JobID.ToString());

                //ジョブ名
                strColNameList.Add("ジョブ名");
                // Name and comment are HTML-encoded because cells take markup; cells that hold
                // links are already markup and are added unchanged.
                strDetailList.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.Name));

                //コメント
                strColNameList.Add("コメント");
                strDetailList.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.Comment));

                //属性
                strColNameList.Add("属性");
                strDetailList.Add(SCHtmlDefine.GetAttribute(m_cJobInfo.Readonly));
                
                //処理方法
                strColNameList.Add("処理方法");
                // TypeDescriptor returns the enum's converter; the default enum converter gives
                // the member name unless the enum declares its own converter.
                TypeConverter cConverter = TypeDescriptor.GetConverter(m_cJobInfo.AppendKind);
                strDetailList.Add(cConverter.ConvertToString(m_cJobInfo.AppendKind));
                
                //基ファイル
                strColNameList.Add("基ファイル");
                // The cell holds what GetCsvLinkFileName returns for the result of
                // CreateCsvItemNameHTML, the source path and the relative link folder; both
                // helpers are base-class members.
                strDetailList.Add(GetCsvLinkFileName(CreateCsvItemNameHTML(m_cJobInfo.ColumnExists_PathSource, m_cJobInfo.PathSource, cHtml.CsvItemNameHtmFolder), m_cJobInfo.PathSource, cHtml.CsvItemNameHtmlLinkFolder));

                //項目行の有無
                strColNameList.Add("項目行の有無");
                // The header-row flag is turned into text the same way as AppendKind, through its
                // type converter.
                strDetailList.Add(TypeDescriptor.GetConverter(m_cJobInfo.ColumnExists_PathSource).ConvertToString(m_cJobInfo.ColumnExists_PathSource));

                // For these four kinds the append file and its start row are added; other kinds
                // skip both rows.
                switch (m_cJobInfo.AppendKind)
                {
                    case CAppendInfo.EAppendKind.APPEND:
                    case CAppendInfo.EAppendKind.APPEND_PLUS:
                    case CAppendInfo.EAppendKind.PLUS_APPEND:
                    case CAppendInfo.EAppendKind.JOIN_PLUS:
                        //連結用ファイル
                        strColNameList.Add("連結用ファイル");
                        CCreateCsvItemNameHTML cCreateCSVMaster = new CCreateCsvItemNameHTML();
                        // The page name is the CSV file name with an .html extension, e.g. a path
                        // ending in master.csv gives master.html in CsvItemNameHtmFolder. If that
                        // page can't be built, the cell falls back to the encoded path, so a value
                        // is added either way.
                        string strOutputMasterFileName = Path.ChangeExtension(Path.GetFileName(m_cJobInfo.PathAppend), ".html");
                        //マスターファイルの項目名一覧HTML作成
                        if (!cCreateCSVMaster.CreateHTML(Path.Combine(cHtml.CsvItemNameHtmFolder, strOutputMasterFileName), m_cJobInfo.PathAppend))
                        {
                            //HTML作成に失敗したら、パスを出力
                            strDetailList.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.PathAppend));
                        }
                        else
                        {
                            //作成出来たらリンクを作成
                            CAHref ltCAHrefCSV = new CAHref(
                                SCHtmlDefine.ReplaceRelativePath(Path.Combine(cHtml.CsvItemNameHtmlLinkFolder, strOutputMasterFileName))
                                , m_cJobInfo.PathAppend);
                            // The link target is the link folder combined with the page name and
                            // passed through ReplaceRelativePath, so it resolves relative to the
                            // detail page rather than to the disk folder.
                            strDetailList.Add(ltCAHrefCSV.CreateHyperLink());
                        }
                        
                        //データ開始位置
                        strColNameList.Add("データ開始位置");
                        // The start row is shown exactly as stored, with no offset.
                        strDetailList.Add(m_cJobInfo.StartDataRecord_Append.ToString());
                        break;
                    default:
                        break;
                }
                // A second switch over the same kinds puts the master rows after the append rows.
                // The resulting order is append file, start row, master file, master header flag.
                switch (m_cJobInfo.AppendKind)
                {
                    case CAppendInfo.EAppendKind.APPEND:
                    case CAppendInfo.EAppendKind.APPEND_PLUS:
                    case CAppendInfo.EAppendKind.PLUS_APPEND:
                    case CAppendInfo.EAppendKind.JOIN_PLUS:
                        //マスターファイル
                        strColNameList.Add("マスターファイル");

                        //項目名一覧を生成
                        strDetailList.Add(GetCsvLinkFileName(CreateCsvItemNameHTML(m_cJobInfo.ColumnExists_PathMaster, m_cJobInfo.PathMaster, cHtml.CsvItemNameHtmFolder), m_cJobInfo.PathMaster, cHtml.CsvItemNameHtmlLinkFolder));

                        //項目行の有無
                        strColNameList.Add("項目行の有無");
                        // Each header-row flag belongs to its own file, so the master flag is read
                        // separately from the source flag.
                        strDetailList.Add(TypeDescriptor.GetConverter(m_cJobInfo.ColumnExists_PathMaster).ConvertToString(m_cJobInfo.ColumnExists_PathMaster));
                        break;
                    default:
                        break;
                }

                //出力ファイル
                strColNameList.Add("出力ファイル");
                CCreateCsvItemNameHTML cCreateCSV = new CCreateCsvItemNameHTML();
                // Same naming as the append file: the export path's file name with .html, written
                // to the csv folder and linked through the relative folder.
                string strOutputFileName = Path.ChangeExtension(Path.GetFileName(m_cJobInfo.PathExport), ".html");
                //出力ファイルの項目名一覧HTML作成
                if (!cCreateCSV.CreateHTML(Path.Combine(cHtml.CsvItemNameHtmFolder, strOutputFileName), m_cJobInfo.PathExport))
                {
                    //HTML作成に失敗したら、パスを出力
                    strDetailList.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.PathExport));
                }
                else
                {
                    //作成出来たらリンクを作成
                    CAHref ltCAHrefCSV = new CAHref(
                        SCHtmlDefine.ReplaceRelativePath(Path.Combine(cHtml.CsvItemNameHtmlLinkFolder, strOutputFileName))
                        , m_cJobInfo.PathExport);
                    // Only the success branch links; the failure branch above shows the encoded
                    // path, so either way one value follows the header.
                    strDetailList.Add(ltCAHrefCSV.CreateHyperLink());
                }

                //一時ファイル退避有無
                SetFileBackupOptionInfo(m_cJobInfo.FileBackupSettingInfo, strColNameList, strDetailList);
               
                //スケジュール
                strColNameList.Add("このジョブを使用するスケジュール");
                StringBuilder cScheduleTag = new StringBuilder();
                // A job that no schedule uses is absent from ScheduleInfo, so the cell stays
                // empty; it is still added so headers and values stay paired.
                if (cHtmlOption.ScheduleInfo.ContainsKey(m_cJobInfo.JobID))
                {
                    foreach (SCHtmlDefine.SScheduleInfo sSch in cHtmlOption.ScheduleInfo[m_cJobInfo.JobID])
                    {
                        if (cHtmlOption.IsCreateSchedule)
                        {
                            // When schedule pages are generated, each name links to
                            // ../Schedule/detail.html#unID in the sibling Schedule folder.
                            // Otherwise only the encoded name is written.
                            string strLink = Path.Combine("..", "Schedule");
                            string strLink2 = string.Format("detail.html#{0}", sSch.unID);
                            CAHref ltOutputScheduler = new CAHref(SCHtmlDefine.ReplaceRelativePath(Path.Combine(strLink, strLink2)), sSch.strName);
                            cScheduleTag.Append(ltOutputScheduler.CreateHyperLink());
                        }
                        else
                        {
                            cScheduleTag.Append(SCHtmlDefine.HtmlEncode(sSch.strName));
                        }

                        // A break after each name stacks several schedules inside one cell.
                        cScheduleTag.Append("<br>");
                        cScheduleTag.Append("\r\n");
                    }
                }
                strDetailList.Add(cScheduleTag.ToString());

                //作成日
                strColNameList.Add("作成日");
                // In this custom format "/" is the current culture's date separator and HH is
                // 24-hour, e.g. 2:05 pm prints as 14:05:00.
                strDetailList.Add(m_cJobInfo.DateCreate.ToString("yyyy/MM/dd HH:mm:ss"));
                
                //更新日
                strColNameList.Add("更新日");
                strDetailList.Add(m_cJobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));

                // 明細テーブル作成
                CTable cTable = new CTable();
                cTable.SetClassName("DetailList");
                // Header i is paired with value i, and the loop runs on the header count. Every
                // header added above, including any from SetFileBackupOptionInfo, needs exactly
                // one value; a shorter value list throws here and the whole table is dropped.
                for (int intCnt = 0; intCnt < strColNameList.Count; intCnt++)
                {
                    CTableRow cTableRow = new CTableRow();
                    cTableRow.AddHeader(strColNameList[intCnt]);
                    cTableRow.AddData(strDetailList[intCnt]);
                    cTable.Add(cTableRow);

                }

                // 一覧をBodyに追加
                cHtml.AddBody(cTable);

                //戻り値追加
                bRet = true;
            }
            catch (Exception exp)
            {
                // The heading added at the start stays in the body even when the table is lost.
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, exp.Message);
            }
            return bRet;
        }


        /// <summary>
        /// HTMLに関連づけ指定のテーブルを追加します。
        /// </summary>
        private bool SetRelatedItemTable(CHtml cHtml)
        {
            //戻り値
            bool bRet = false;
            try
            {
                //項目名の見出し
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H3, "関連付け項目");
                cHeadLine.SetClassName("Caption");
                // Gives the anchor "{JobID}-2", e.g. "12-2", which is the target of the second
                // contents link.
                cHeadLine.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_RELATED_ITEM));
                // bodyに追加
                cHtml.AddBody(cHeadLine);

                //関連づけ指定のテーブル
                CTable cRelatedItemTable = new CTable();
                // Its class name separates this table's styling from the DetailList and SelectItem
                // tables.
                cRelatedItemTable.SetClassName(STR_CLASSNAME_RELATED_ITEM);

                //基ファイル
                CTableRow cTableRow1 = new CTableRow();
                CTableCell cTableCell1 = new CTableCell("基ファイル", 2, 1, CTableCell.ECellType.HEADER, false);
                cTableCell1.SetClassName("Lhead");
                cTableRow1.Add(cTableCell1);
                CTableCell cTableCell2 = new CTableCell("項目番号", 1, 1, CTableCell.ECellType.HEADER, false);
                cTableCell2.SetClassName("Rhead");
                cTableRow1.Add(cTableCell2);
                // For example, a stored index of 0 is shown as item number 1.
                cTableRow1.AddData((m_cJobInfo.RelationalIndex_PathSource + 1).ToString()); //[0]始まりだから、+1している。
                cTableRow1.AddReturn();
                CTableCell cTableCell3 = new CTableCell("項目名", 1, 1, CTableCell.ECellType.HEADER, false);
                cTableCell3.SetClassName("Rhead");
                cTableRow1.Add(cTableCell3);
                // Column names come from job settings, so they are encoded before being placed in
                // a cell.
                cTableRow1.AddData(SCHtmlDefine.HtmlEncode(m_cJobInfo.AppendRelationColumn.RelationalColumnName_PathSource));
                cRelatedItemTable.Add(cTableRow1);

                //マスターファイル
                CTableRow cTableRow2 = new CTableRow();
                CTableCell cTableCell4 = new CTableCell("マスターファイル", 2, 1, CTableCell.ECellType.HEADER, false);
                cTableCell4.SetClassName("Lhead");
                cTableRow2.Add(cTableCell4);
                CTableCell cTableCell5 = new CTableCell("項目番号", 1, 1, CTableCell.ECellType.HEADER, false);
                cTableCell5.SetClassName("Rhead");
                cTableRow2.Add(cTableCell5);
                // The same zero-based-to-one-based shift applies to the master side, e.g. stored 4
                // is shown as 5.
                cTableRow2.AddData((m_cJobInfo.RelationalIndex_PathMaster + 1).ToString()); //[0]始まりだから、+1している。
                cTableRow2.AddReturn();
                CTableCell cTableCell6 = new CTableCell("項目名", 1, 1, CTableCell.ECellType.HEADER, false);
                cTableCell6.SetClassName("Rhead");
                cTableRow2.Add(cTableCell6);
                cTableRow2.AddData(SCHtmlDefine.HtmlEncode(m_cJobInfo.AppendRelationColumn.RelationalColumnName_PathMaster));
                cRelatedItemTable.Add(cTableRow2);

                //処理方法
                CTableRow cTableRow3 = new CTableRow();
                CTableCell cTableCell7 = new CTableCell("処理方法", 1, 2, CTableCell.ECellType.HEADER, false);
                cTableCell7.SetClassName("Lhead");
                cTableRow3.Add(cTableCell7);
                //列挙子型を文字列化する
                TypeConverter cConverter1 = TypeDescriptor.GetConverter(m_cJobInfo.MatchingKind);
                // The matching kind and export order enums are shown with their converters, the
                // same way as AppendKind in the detail table.
                cTableRow3.AddData(cConverter1.ConvertToString(m_cJobInfo.MatchingKind));
                cRelatedItemTable.Add(cTableRow3);

                //並び替え
                CTableRow cTableRow4 = new CTableRow();
                CTableCell cTableCell8 = new CTableCell("並び替え", 1, 2, CTableCell.ECellType.HEADER, false);
                cTableCell8.SetClassName("Lhead");
                cTableRow4.Add(cTableCell8);
                //列挙子型を文字列化する
                TypeConverter cConverter2 = TypeDescriptor.GetConverter(m_cJobInfo.ExportOrder);
                cTableRow4.AddData(cConverter2.ConvertToString(m_cJobInfo.ExportOrder));
                cRelatedItemTable.Add(cTableRow4);

                //関連づけ指定のテーブルを、Bodyに追加
                cHtml.AddBody(cRelatedItemTable);

                //戻り値追加
                bRet = true;
            }
            catch (Exception exp)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, exp.Message);
            }
            return bRet;
        }

        /// <summary>
        /// HTMLに選択項目のテーブルを追加します。
        /// </summary>
        private bool SetSelectItemTable(CHtml cHtml)
        {
            //戻り値
            bool bRet = false;
            try
            {
                // 項目名の見出し
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H3, "出力項目");
                cHeadLine.SetClassName("Caption");
                // Gives the anchor "{JobID}-3". The heading is added before the emptiness check,
                // so a job without output columns still shows it, with the "nothing selected" text
                // instead of a table.
                cHeadLine.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_SELECT_ITEM));
                // bodyに追加
                cHtml.AddBody(cHeadLine);

                // 対象はあるか？
                if (0 < m_cJobInfo.ExportColumnProperty.Count())
                {
                    // 項目数を追加
                    CSpan cSpan = new CSpan(string.Format("出力項目数:{0}項目", m_cJobInfo.ExportColumnProperty.Count));
                    // The count shown is the number of configured output columns, e.g. "出力項目数:4項目"
                    // for four.
                    cHtml.AddBody(cSpan);

                    // CSVファイル項目名管理から、対象CSVファイルの項目名一覧CSVを通常入力
                    CCsvItemNameMngr cCsvItemNameMngr = CCsvItemNameMngr.GetInstance();
                    List<string> cListColItemNameSource = new List<string>();
                    List<string> cListColItemNameMaster = new List<string>();
                    // Both column-name lists are loaded before any row is built. If either lookup
                    // fails, the method returns false and leaves the heading and count without a
                    // table.
                    if (!cCsvItemNameMngr.GetCsvItemName(m_cJobInfo.PathSource, cListColItemNameSource))
                    {
                        return bRet;
                    }
                    if (!cCsvItemNameMngr.GetCsvItemName(m_cJobInfo.PathMaster, cListColItemNameMaster))
                    {
                        return bRet;
                    }

                    //選択項目一覧を作成
                    //列の見出し生成
                    CTable cSelectItemTable = new CTable();
                    // The header row's four columns must match the four AddData calls made for
                    // each detail row.
                    cSelectItemTable.SetClassName(STR_CLASSNAME_SELECT_ITEM);
                    CTableRow cTableRow = new CTableRow();
                    cTableRow.AddHeader("No");
                    cTableRow.AddHeader("種類");
                    cTableRow.AddHeader("項目番号");
                    cTableRow.AddHeader("項目名");
                    cSelectItemTable.Add(cTableRow);

                    //明細
                    int intCnt = 1;
                    foreach (CExportColumnProperty cExportColumnNumber in m_cJobInfo.ExportColumnProperty)
                    {
                        string strItemName;
                        cTableRow = new CTableRow();
                        // Rows are numbered from 1 in configuration order, using the format
                        // inherited from the base class.
                        cTableRow.AddData(string.Format(STR_FORMAT_NO, intCnt));
                        cTableRow.AddData(cExportColumnNumber.ExportFileColumnKind.ConvertString());
                        // Unlike in the relation table, this index is shown unchanged and list
                        // element RelationalIndex - 1 is read, e.g. index 3 reads element 2.
                        cTableRow.AddData(cExportColumnNumber.RelationalIndex.ToString());
                        //マスターファイルの場合は、一覧から項目名を取得
                        if (CAppendInfo.EExportFileColumnKind.MASTER == cExportColumnNumber.ExportFileColumnKind)
                        {
                            // Compares against the number of loaded names, e.g. with 5 names,
                            // index 6 gives 5 < 5, which is false, so the fallback text is used.
                            if ((cExportColumnNumber.RelationalIndex - 1) < cListColItemNameMaster.Count())
                            {
                                // When the master header flag is NOT_EXISTS the name is taken from
                                // the loaded list; for any other value a generated label is used,
                                // e.g. index 7 gives 項目007.
                                if (CJobInfo.EColumnRecordExists.NOT_EXISTS == m_cJobInfo.ColumnExists_PathMaster)
                                {
                                    strItemName = cListColItemNameMaster[cExportColumnNumber.RelationalIndex - 1];
                                }
                                else
                                {
                                    strItemName = string.Format("項目{0:D3}", cExportColumnNumber.RelationalIndex);
                                }
                            }
                            else
                            {
                                strItemName = "項目名称が取得出来ません";
                            }
                        }
                        else if (CAppendInfo.EExportFileColumnKind.SOURCE == cExportColumnNumber.ExportFileColumnKind)
                        {
                            //基ファイルの場合は、一覧から項目名を取得
                            if ((cExportColumnNumber.RelationalIndex - 1) < cListColItemNameSource.Count())
                            {
                                // The source branch follows the same rules as the master branch
                                // but uses the source list and the source header flag.
                                if (CJobInfo.EColumnRecordExists.NOT_EXISTS == m_cJobInfo.ColumnExists_PathSource)
                                {
                                    strItemName = cListColItemNameSource[cExportColumnNumber.RelationalIndex - 1];
                                }
                                else
                                {
                                    strItemName = string.Format("項目{0:D3}", cExportColumnNumber.RelationalIndex);
                                }
                            }
                            else
                            {
                                strItemName = "項目名称が取得出来ません";
                            }
                        }
                        else
                        {
                            // Kinds other than MASTER and SOURCE get the fallback text, and
                            // ConvertString leaves their type cell empty.
                            strItemName = "項目名称が取得出来ません";
                        }
                        // Names loaded from the CSV are encoded here, at the single point where
                        // every row's name is added.
                        cTableRow.AddData(SCHtmlDefine.HtmlEncode(strItemName));
                        cSelectItemTable.Add(cTableRow);
                        // The counter advances once per configured column, whichever branch
                        // supplied the name.
                        intCnt++; //必ず足し算
                    }

                    //選択項目一覧を、Bodyに追加
                    cHtml.AddBody(cSelectItemTable);

                    //戻り値追加
                    bRet = true;
                }
                else
                {
                    //選択項目が0だった場合
                    //選んでませんメッセージを作成
                    cHtml.AddBodyString(STR_ERR_SELECT_ITEM_NOTHING);
                }
            }
            catch (Exception exp)
            {
                // Any exception while rows are being built drops the whole table; the heading and
                // count span remain in the body.
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, exp.Message);
            }
            return bRet;
        }

    }



    /// <summary>
    /// 拡張クラス
    /// 連携・結合設定
    /// </summary>
    public static class ExtendClassOfAppend
    {
        #region 定数

        /// <summary>
        /// 基ファイル
        /// </summary>
        public const string STR_SOURCE = "基ファイル";

        /// <summary>
        /// マスターファイル
        /// </summary>
        public const string STR_MASTER = "マスターファイル";
        #endregion

        /// <summary>
        /// 出力ファイル列種別から文字列を返します。
        /// </summary>
        /// <param name="eExportColumnProperty">出力ファイル列種別</param>
        /// <returns>変換された文字列</returns>
        public static string ConvertString(this CAppendInfo.EExportFileColumnKind eExportColumnProperty)
        {
            // Starting from an empty string means any kind other than SOURCE or MASTER gives ""
            // instead of an exception.
            string strConvertedKind = "";

            // The returned strings are the same labels used for the two files in the detail and
            // relation tables.
            switch (eExportColumnProperty)
            {
                case CAppendInfo.EExportFileColumnKind.SOURCE:      //基ファイル
                    strConvertedKind = STR_SOURCE;
                    break;
                case CAppendInfo.EExportFileColumnKind.MASTER:      //マスターファイル
                    strConvertedKind = STR_MASTER;
                    break;
                default:                                            //どれでもない場合は規定値
                    break;
            }
            return strConvertedKind;
        }

    }

}
