/*
 * Renders one data-matching job (CDataMatchingInfo) into a shared CHtml document as a job heading,
 * a table of contents, three captioned sections and a footer of navigation links. CreateHTML runs
 * these steps in fixed order, and SetJobTable calls the three section builders; each builder
 * appends a heading whose id matches one contents anchor. Every builder catches its own
 * exceptions, writes the message into the page through SCHtmlDefine.SetErrorMessageOfHtml and
 * returns false. Callers ignore those results, so a failing section leaves an error in place and
 * later sections still render. Column names come from the job's file info and from
 * CCsvItemNameMngr.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// データ結合ジョブ情報のHTML出力機能を提供します。
    /// </summary>
    public class CHtmlDataMatchingJob : VCJobBase
    {
        /// <summary>
        /// 「リンク：データ結合設定一覧画面へ」
        /// </summary>
        private const string STR_INDEX_LIST_LINK = "データ結合設定一覧へ";

        /// <summary>
        /// CSS class names given to the related-item table and the output-item table.
        /// </summary>
        private const string STR_CLASSNAME_RELATED_ITEM = "RelatedItem";
        private const string STR_CLASSNAME_SELECT_ITEM = "SelectItem";

        /// <summary>
        /// Shown in place of the output-item table when the job has no export columns.
        /// </summary>
        private const string STR_ERR_SELECT_ITEM_NOTHING = "出力項目が選択されていません";

        /// <summary>
        /// 次の見出しの種類を表します。
        /// </summary>
        /// <para>
        /// 1. 処理内容詳細
        /// 2. 関連付け項目
        /// 3. 出力項目
        /// </para>
        private const int ID_DETAIL_LIST = 1;
        /// <summary>
        /// Section numbers joined with the JobID into anchor ids, e.g. JobID 12 with
        /// ID_RELATED_ITEM gives 12-2; the three values must stay distinct so each contents link
        /// finds its own heading.
        /// </summary>
        private const int ID_RELATED_ITEM = 2;
        private const int ID_SELECT_ITEM = 3;

        /// <summary>
        /// データ結合ジョブのジョブ情報
        /// </summary>
        CDataMatchingInfo m_cJobInfo;

        /// <summary>
        /// データ結合ジョブ情報のHTML出力クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="cDataMatchingInfo"></param>
        public CHtmlDataMatchingJob(CDataMatchingInfo cDataMatchingInfo)
        {
            // Every builder in this class reads this one job.
            m_cJobInfo = cDataMatchingInfo;
        }

        /// <summary>
        /// データ結合ジョブ情報のHTMLを作成します。
        /// </summary>
        /// <param name="cHtml"> CHtml クラスを指定します。 </param>
        /// <returns> <c>true</c> :成功。</returns>
        public bool CreateHTML(CHtml cHtml, CHtmlOption cHtmlOption)
        {
            bool isSuccess = false;

            try
            {
                // "＜ジョブ名＞"の見出し
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H2, string.Format("＜{0}＞", SCHtmlDefine.HtmlEncode(m_cJobInfo.Name)));
                // The id is the JobID padded to four digits, e.g. 7 gives 0007, the same text as
                // the detail.html#0007 anchor that the list page builds with {0:D4}.
                cHeadLine.SetID(m_cJobInfo.JobID.ToString("0000"));
                cHeadLine.SetClassName(string.Format("{0}", "Title"));
                cHtml.AddBody(cHeadLine);

                // 目次リスト
                SetContantsList(cHtml);

                // ジョブ情報テーブル
                SetJobTable(cHtml, cHtmlOption);

                // フッター
                CList cHyperLinkList = new CList(CList.EListType.UL);
                cHyperLinkList.SetClassName("Footer");

                // 先頭へのリンク
                CAHref content = new CAHref(string.Format("#{0}", string.Format(STR_FORMAT_NO, m_cJobInfo.JobID)), "先頭へ");
                cHyperLinkList.Add(content.CreateHyperLink());
                // 一覧画面へのリンク
                CAHref link = new CAHref("list.html", STR_INDEX_LIST_LINK);
                cHyperLinkList.Add(link.CreateHyperLink());

                cHtml.AddBody(cHyperLinkList);
                isSuccess = true;
            }
            catch (Exception ex)
            {
                // On failure the message goes into the page instead of being thrown and false is
                // returned; the manager ignores the result and still adds a rule and the next job.
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            return isSuccess;
        }

        #region 目次

        /// <summary>
        /// 目次リスト作成
        /// </summary>
        /// <param name="cHtml"></param>
        private bool SetContantsList(CHtml cHtml)
        {
            bool isSuccess = false;

            try
            {
                CList cHyperLinkList = new CList(CList.EListType.UL);
                cHyperLinkList.SetClassName("Contentslist");
                // 処理内容詳細
                CAHref content = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST), "処理内容詳細");
                cHyperLinkList.Add(content.CreateHyperLink());
                // 関連付け項目
                CAHref refJob = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_RELATED_ITEM), "関連付け項目");
                cHyperLinkList.Add(refJob.CreateHyperLink());
                // 出力項目
                CAHref source = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_SELECT_ITEM), "出力項目");
                cHyperLinkList.Add(source.CreateHyperLink());

                cHtml.AddBody(cHyperLinkList);

                isSuccess = true;
            }
            catch (Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            return isSuccess;
        }

        #endregion 目次

        #region ジョブ情報テーブル

        /// <summary>
        /// ジョブ情報テーブルを作成します。
        /// </summary>
        /// <param name="cHtml"></param>
        private bool SetJobTable(CHtml cHtml, CHtmlOption cHtmlOption)
        {
            bool isSuccess = false;

            try
            {
                // <見出し>処理内容詳細</見出し>
                SetProcessDetailTable(cHtml, cHtmlOption);

                // <見出し>関連付け項目</見出し>
                SetRelatedItemTable(cHtml);

                // <見出し>出力項目</見出し>
                SetSelectItemTable(cHtml);

                // True here means the three calls returned, not that they succeeded, because their
                // own results are discarded.
                isSuccess = true;
            }
            catch (Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            return isSuccess;
        }

        #region 処理内容詳細

        /// <summary>
        /// 処理内容詳細情報テーブルを作成します。
        /// </summary>
        /// <param name="cHtml"></param>
        private bool SetProcessDetailTable(CHtml cHtml, CHtmlOption cHtmlOption)
        {
            bool isSuccess = false;

            try
            {
                CHeadLine cHeadLine_Detail = new CHeadLine(CHeadLine.EHeadLineType.H3, "処理内容詳細");
                cHeadLine_Detail.SetClassName("Caption");
                // Same id form as the contents link, e.g. 7-1 for JobID 7.
                cHeadLine_Detail.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST));
                cHtml.AddBody(cHeadLine_Detail);

                // Headers and data are built as two parallel lists; each header add needs exactly
                // one data add, because the table loop below pairs them by index.
                List<string> lstHeader = new List<string>();
                List<string> lstData = new List<string>();

                lstHeader.Add("管理ID");
                lstData.Add(m_cJobInfo.JobID.ToString());

                lstHeader.Add("ジョブ名");
                lstData.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.Name));

                lstHeader.Add("コメント");
                lstData.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.Comment));

                lstHeader.Add("属性");
                lstData.Add(SCHtmlDefine.GetAttribute(m_cJobInfo.Readonly));

                lstHeader.Add("基ファイル");
                // For the source and for each master file, CreateCsvItemNameHTML gets the file's
                // header-row flag, path and output folder; its result, the path and the relative
                // link folder then go to GetCsvLinkFileName to build the cell text.
                lstData.Add(
                    GetCsvLinkFileName(
                        CreateCsvItemNameHTML(m_cJobInfo.ColumnExists_PathSource, m_cJobInfo.PathSource, cHtml.CsvItemNameHtmFolder),
                        m_cJobInfo.PathSource, cHtml.CsvItemNameHtmlLinkFolder));

                lstHeader.Add("項目行の有無");
                // The source's header-row flag is shown through its type converter's string form,
                // while the master flags below are turned into messages by CCommon.GetEnumMessage.
                lstData.Add(TypeDescriptor.GetConverter(m_cJobInfo.ColumnExists_PathSource).ConvertToString(m_cJobInfo.ColumnExists_PathSource));

                lstHeader.Add("M1.マスターファイル1");
                lstData.Add(
                    GetCsvLinkFileName(
                            CreateCsvItemNameHTML(m_cJobInfo.ColumnExists_PathMaster1, m_cJobInfo.PathMaster1, cHtml.CsvItemNameHtmFolder),
                            m_cJobInfo.PathMaster1, cHtml.CsvItemNameHtmlLinkFolder));

                lstHeader.Add("M1.項目行の有無");
                lstData.Add(CCommon.GetEnumMessage(m_cJobInfo.ColumnExists_PathMaster1, typeof(CJobInfo.EColumnRecordExists)));

                lstHeader.Add("M2.マスターファイル2");
                lstData.Add(
                    GetCsvLinkFileName(
                            CreateCsvItemNameHTML(m_cJobInfo.ColumnExists_PathMaster2, m_cJobInfo.PathMaster2, cHtml.CsvItemNameHtmFolder),
                            m_cJobInfo.PathMaster2, cHtml.CsvItemNameHtmlLinkFolder));

                lstHeader.Add("M2.項目行の有無");
                lstData.Add(CCommon.GetEnumMessage(m_cJobInfo.ColumnExists_PathMaster2, typeof(CJobInfo.EColumnRecordExists)));

                lstHeader.Add("M3.マスターファイル3");
                lstData.Add(
                    GetCsvLinkFileName(
                            CreateCsvItemNameHTML(m_cJobInfo.ColumnExists_PathMaster3, m_cJobInfo.PathMaster3, cHtml.CsvItemNameHtmFolder),
                            m_cJobInfo.PathMaster3, cHtml.CsvItemNameHtmlLinkFolder));

                lstHeader.Add("M3.項目行の有無");
                lstData.Add(CCommon.GetEnumMessage(m_cJobInfo.ColumnExists_PathMaster3, typeof(CJobInfo.EColumnRecordExists)));

                lstHeader.Add("M4.マスターファイル4");
                lstData.Add(
                    GetCsvLinkFileName(
                            CreateCsvItemNameHTML(m_cJobInfo.ColumnExists_PathMaster4, m_cJobInfo.PathMaster4, cHtml.CsvItemNameHtmFolder),
                            m_cJobInfo.PathMaster4, cHtml.CsvItemNameHtmlLinkFolder));

                lstHeader.Add("M4.項目行の有無");
                lstData.Add(CCommon.GetEnumMessage(m_cJobInfo.ColumnExists_PathMaster4, typeof(CJobInfo.EColumnRecordExists)));

                lstHeader.Add("M5.マスターファイル5");
                lstData.Add(
                    GetCsvLinkFileName(
                            CreateCsvItemNameHTML(m_cJobInfo.ColumnExists_PathMaster5, m_cJobInfo.PathMaster5, cHtml.CsvItemNameHtmFolder),
                            m_cJobInfo.PathMaster5, cHtml.CsvItemNameHtmlLinkFolder));

                lstHeader.Add("M5.項目行の有無");
                lstData.Add(CCommon.GetEnumMessage(m_cJobInfo.ColumnExists_PathMaster5, typeof(CJobInfo.EColumnRecordExists)));

                lstHeader.Add("出力ファイル");
                // CSV列名HTML出力
                CCreateCsvItemNameHTML cItemHtml = new CCreateCsvItemNameHTML();
                // The item-name page is named after the export file, e.g. C:\out\result.csv gives
                // result.html inside CsvItemNameHtmFolder.
                string strCsvItemName = Path.ChangeExtension(Path.GetFileName(m_cJobInfo.PathExport), ".html");
                // When the item-name page cannot be created, the cell shows the encoded export
                // path as plain text; otherwise it links to that page through the relative csv
                // folder.
                if (!cItemHtml.CreateHTML(Path.Combine(cHtml.CsvItemNameHtmFolder, strCsvItemName), m_cJobInfo.PathExport))
                {
                    lstData.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.PathExport));
                }
                else
                {
                    CAHref cHref = new CAHref(SCHtmlDefine.ReplaceRelativePath(Path.Combine(cHtml.CsvItemNameHtmlLinkFolder, strCsvItemName)), m_cJobInfo.PathExport);
                    lstData.Add(cHref.CreateHyperLink());
                }

                // Backup settings go between the export-file row and the schedule row, and
                // anything added here must keep the two lists paired.
                SetFileBackupOptionInfo(m_cJobInfo.FileBackupSettingInfo, lstHeader, lstData);

                lstHeader.Add("このジョブを使用するスケジュール");
                StringBuilder sbText = new StringBuilder();
                // Schedules are looked up by JobID; a job that no schedule uses gets an empty
                // cell.
                if (cHtmlOption.ScheduleInfo.ContainsKey(m_cJobInfo.JobID))
                {
                    foreach (var sci in cHtmlOption.ScheduleInfo[m_cJobInfo.JobID])
                    {
                        // When schedule pages are generated, each name links to
                        // ../Schedule/detail.html#<unID>; otherwise only the encoded name is
                        // shown. Each entry ends with <br> and a line break so the names stack in
                        // the cell.
                        if (cHtmlOption.IsCreateSchedule)
                        {
                            string r = Path.Combine("..", "Schedule");
                            string s = string.Format("detail.html#{0}", sci.unID);
                            string t = SCHtmlDefine.ReplaceRelativePath(Path.Combine(r, s));
                            CAHref cHref = new CAHref(t, sci.strName);
                            sbText.Append(cHref.CreateHyperLink());
                        }
                        else
                        {
                            sbText.Append(SCHtmlDefine.HtmlEncode(sci.strName));
                        }
                        sbText.Append("<br>");
                        sbText.Append("\r\n");
                    }
                }
                lstData.Add(sbText.ToString());

                lstHeader.Add("作成日");
                lstData.Add(m_cJobInfo.DateCreate.ToString("yyyy/MM/dd HH:mm:ss"));

                lstHeader.Add("更新日");
                lstData.Add(m_cJobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));

                CTable cTableDetail = new CTable();
                cTableDetail.SetClassName("DetailList");

                // One row per header, with a header cell from lstHeader and a data cell from
                // lstData at the same index.
                for (int i = 0; i < lstHeader.Count; i++)
                {
                    CTableRow cTableRow = new CTableRow();
                    cTableRow.AddHeader(lstHeader[i]);
                    cTableRow.AddData(lstData[i]);
                    cTableDetail.Add(cTableRow);
                }

                cHtml.AddBody(cTableDetail);

                isSuccess = true;
            }
            catch (Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            return isSuccess;
        }

        #endregion 処理内容詳細

        #region 関連付け項目

        /// <summary>
        /// 関連づけ項目
        /// </summary>
        /// <param name="cHtml"></param>
        private bool SetRelatedItemTable(CHtml cHtml)
        {
            bool isSuccess = false;

            try
            {
                // 見出し
                CHeadLine cHeadLine_Detail = new CHeadLine(CHeadLine.EHeadLineType.H3, "関連付け項目");
                cHeadLine_Detail.SetClassName("Caption");
                cHeadLine_Detail.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_RELATED_ITEM));
                cHtml.AddBody(cHeadLine_Detail);

                // テーブル
                CTable cTableRelatedItem = new CTable();
                cTableRelatedItem.SetClassName(STR_CLASSNAME_RELATED_ITEM);

                int nColNum = 0;
                foreach (var prop in m_cJobInfo.DataMatchingRelations)
                {
                    // Only relations whose source and master key columns are both set (above -1)
                    // produce a block. nColNum counts only shown blocks, so keys (0,2), (-1,1),
                    // (3,0) give No.1 and No.2.
                    if((-1 < prop.SourceKeyItem) &&
                       (-1 < prop.MasterKeyItem))
                    {
                        nColNum++;

                        // Each shown relation renders as five rows: a numbered header, source key,
                        // join type, master key and filter.
                        CTableRow cRowNo = new CTableRow();
                        CTableCell cCellNo = new CTableCell(string.Format("No.{0}",nColNum), 7, 1, CTableCell.ECellType.HEADER, false);
                        cCellNo.SetClassName("Lhead");
                        cRowNo.Add(cCellNo);
                        cTableRelatedItem.Add(cRowNo);

                        CTableRow cRowSrcName = new CTableRow();
                        CTableCell cCellSrcHeader = new CTableCell("基ファイル", 2, 1, CTableCell.ECellType.HEADER, false);
                        cCellSrcHeader.SetClassName("Lhead");
                        cRowSrcName.Add(cCellSrcHeader);
                        CTableCell cCellSrcItemH = new CTableCell("項目番号", 1, 1, CTableCell.ECellType.HEADER, false);
                        cCellSrcItemH.SetClassName("Rhead");
                        cRowSrcName.Add(cCellSrcItemH);
                        // Key columns are stored zero-based and shown one-based, e.g.
                        // SourceKeyItem 0 shows 1; the name is read with the zero-based index, so
                        // an index beyond ColumnNames throws and the section ends with an error
                        // message.
                        cRowSrcName.AddData((prop.SourceKeyItem + 1).ToString());
                        cRowSrcName.AddReturn();

                        CTableCell cCellSrcItemNameH = new CTableCell("項目名", 1, 1, CTableCell.ECellType.HEADER, false);
                        cCellSrcItemNameH.SetClassName("Rhead");
                        cRowSrcName.Add(cCellSrcItemNameH);
                        cRowSrcName.AddData(SCHtmlDefine.HtmlEncode(m_cJobInfo.SourceFile.ColumnNames[prop.SourceKeyItem]));

                        cTableRelatedItem.Add(cRowSrcName);

                        CTableRow cRow = new CTableRow();
                        CTableCell cCellProcessType = new CTableCell("処理方法", 1, 2, CTableCell.ECellType.HEADER, false);
                        cCellProcessType.SetClassName("Lhead");
                        cRow.Add(cCellProcessType);
                        cRow.AddData(CCommon.GetEnumMessage(prop.JoinType, typeof(CDataMatchingRelation.EDataMatchingKind)));

                        cTableRelatedItem.Add(cRow);

                        CTableRow cRowMaster = new CTableRow();
                        CTableCell cCellMasterHeader = new CTableCell("マスターファイル", 2, 1, CTableCell.ECellType.HEADER, false);
                        cCellMasterHeader.SetClassName("Lhead");
                        cRowMaster.Add(cCellMasterHeader);
                        CTableCell cCellMasterItemH = new CTableCell("項目番号", 1, 1, CTableCell.ECellType.HEADER, false);
                        cCellMasterItemH.SetClassName("Rhead");
                        cRowMaster.Add(cCellMasterItemH);
                        cRowMaster.AddData((prop.MasterKeyItem + 1).ToString());
                        cRowMaster.AddReturn();
                        CTableCell cCellMasterItemNameH = new CTableCell("項目名", 1, 1, CTableCell.ECellType.HEADER, false);
                        cCellMasterItemNameH.SetClassName("Rhead");
                        cRowMaster.Add(cCellMasterItemNameH);
                        // Master column names come from the master file chosen by MasterFileID,
                        // not from the source file.
                        cRowMaster.AddData(SCHtmlDefine.HtmlEncode(m_cJobInfo.GetMasterFileInfo(prop.MasterFileID).ColumnNames[prop.MasterKeyItem]));

                        cTableRelatedItem.Add(cRowMaster);

                        CTableRow cRowFilter = new CTableRow();
                        CTableCell cCellFilter = new CTableCell("フィルター条件", 1, 2, CTableCell.ECellType.HEADER, false);
                        cCellFilter.SetClassName("Lhead");
                        cRowFilter.Add(cCellFilter);

                        // A filter is shown only when its column index is set (not -1) and its
                        // condition is not empty. In every other case the cell is left empty.
                        if((-1 < prop.FilterByItem) &&
                           (!String.IsNullOrEmpty(prop.FilterCondition)))
                        {
                            // The filter column index is also looked up in the chosen master
                            // file's column names.
                            cRowFilter.AddData(String.Format("{0}=\"{1}\"のレコードを使用", SCHtmlDefine.HtmlEncode(m_cJobInfo.GetMasterFileInfo(prop.MasterFileID).ColumnNames[prop.FilterByItem]), SCHtmlDefine.HtmlEncode(prop.FilterCondition)));
                        }
                        else
                        {
                            cRowFilter.AddData("");
                        }

                        cTableRelatedItem.Add(cRowFilter);
                    }

                }

                // The table is added only after the loop, so a lookup that throws midway leaves
                // just the heading and the error message, not a partial table.
                cHtml.AddBody(cTableRelatedItem);

                isSuccess = true;
            }
            catch (Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            return isSuccess;
        }

        #endregion 関連付け項目

        #region 出力項目

        /// <summary>
        /// 出力項目
        /// </summary>
        /// <param name="cHtml"></param>
        private bool SetSelectItemTable(CHtml cHtml)
        {
            bool isSuccess = false;

            try
            {
                // 見出し
                CHeadLine cHeadLine_Detail = new CHeadLine(CHeadLine.EHeadLineType.H3, "出力項目");
                cHeadLine_Detail.SetClassName("Caption");
                cHeadLine_Detail.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_SELECT_ITEM));
                cHtml.AddBody(cHeadLine_Detail);

                // With no export columns, the section shows the fixed message and returns false
                // because isSuccess is never set.
                if(0 < m_cJobInfo.ExportColumnProperty.Count())
                {
                    CSpan cSpanSelectItemCount = new CSpan(string.Format("出力項目数:{0}項目", m_cJobInfo.ExportColumnProperty.Count));
                    cHtml.AddBody(cSpanSelectItemCount);

                    // Column names are read once per file kind and cached in dicColumnName, so
                    // several columns from the same file cost a single GetCsvItemName call.
                    CCsvItemNameMngr cCsvItemNameMgr = CCsvItemNameMngr.GetInstance();
                    Dictionary<CDataMatchingInfo.EExportFileColumnKind, List<string>> dicColumnName = new Dictionary<CDataMatchingInfo.EExportFileColumnKind, List<string>>();

                    // テーブル　ヘッダー
                    CTable cTableExportInfo = new CTable();
                    cTableExportInfo.SetClassName(STR_CLASSNAME_SELECT_ITEM);
                    CTableRow cTableHeader = new CTableRow();
                    cTableHeader.AddHeader("No");
                    cTableHeader.AddHeader("種類");
                    cTableHeader.AddHeader("項目番号");
                    cTableHeader.AddHeader("項目名");
                    cTableExportInfo.Add(cTableHeader);

                    // テーブル　ボディー
                    int nCount = 1;
                    foreach (var prop in m_cJobInfo.ExportColumnProperty)
                    {
                        CTableRow rowData = new CTableRow();
                        rowData.AddData(string.Format(STR_FORMAT_NO, nCount));
                        rowData.AddData(CCommon.GetEnumMessage(prop.ExportFileColumnKind, typeof(CDataMatchingInfo.EExportFileColumnKind)));
                        rowData.AddData(prop.ColumnIndex.ToString());

                        if (!dicColumnName.ContainsKey(prop.ExportFileColumnKind))
                        {
                            String strFilePath = "";
                            switch(prop.ExportFileColumnKind)
                            {
                                case CDataMatchingInfo.EExportFileColumnKind.SOURCE:
                                    strFilePath = m_cJobInfo.PathSource;
                                    break;
                                case CDataMatchingInfo.EExportFileColumnKind.MASTER1:
                                    strFilePath = m_cJobInfo.PathMaster1;
                                    break;
                                case CDataMatchingInfo.EExportFileColumnKind.MASTER2:
                                    strFilePath = m_cJobInfo.PathMaster2;
                                    break;
                                case CDataMatchingInfo.EExportFileColumnKind.MASTER3:
                                    strFilePath = m_cJobInfo.PathMaster3;
                                    break;
                                case CDataMatchingInfo.EExportFileColumnKind.MASTER4:
                                    strFilePath = m_cJobInfo.PathMaster4;
                                    break;
                                case CDataMatchingInfo.EExportFileColumnKind.MASTER5:
                                    strFilePath = m_cJobInfo.PathMaster5;
                                    break;
                                default:
                                    // An unknown kind continues the foreach: the row is dropped
                                    // and nCount does not advance.
                                    continue;
                            }

                            var lstStr = new List<string>(); lstStr.Clear();
                            // If a file's column names cannot be read, the method returns false at
                            // once; the heading and count already added stay, but the table is
                            // never added.
                            if(!cCsvItemNameMgr.GetCsvItemName(strFilePath, lstStr))
                            {
                                return isSuccess;
                            }

                            dicColumnName.Add(prop.ExportFileColumnKind, lstStr);
                        }
                        // ColumnIndex is one-based here, e.g. 3 reads list entry 2; a 0 or a value
                        // past the list end throws, and the catch below reports it in the page.
                        String strColumnName = dicColumnName[prop.ExportFileColumnKind][prop.ColumnIndex - 1];
                        rowData.AddData(SCHtmlDefine.HtmlEncode(strColumnName));

                        cTableExportInfo.Add(rowData);
                        nCount++;
                    }

                    // Added only after every row is built, so a failure mid-loop leaves no partial
                    // table.
                    cHtml.AddBody(cTableExportInfo);
                    isSuccess = true;
                }
                else
                {
                    cHtml.AddBodyString(STR_ERR_SELECT_ITEM_NOTHING);
                }            

            }
            catch (Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            return isSuccess;
        }

        #endregion 出力項目

        #endregion ジョブ情報テーブル
    }
}
