/*
 * Renders one file-append job, held in m_cJobInfo, into a shared CHtml document as an H2 title, a
 * contents list, three detail sections and a footer of links. CreateHTML drives the flow. It adds
 * the title, then calls SetContantsList, then SetJobTable, which calls SetProcessDetailTable,
 * SetRelatedItemTable and SetSelectItemTable in that order. The contents links and the section
 * headings both build "#{JobID}-{n}" anchors from the ID_ constants. Each method catches its own
 * exceptions, writes the message into the HTML with SCHtmlDefine.SetErrorMessageOfHtml and returns
 * false, so a failing section does not stop the ones after it. The callers in these files ignore
 * the bool results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ファイル統合設定のHTML化定義
    /// </summary>
    public class CHtmlFileAppendJob : VCJobBase
    {
        #region 定数

        /// <summary>
        /// Text of the footer link that goes back to list.html.
        /// </summary>
        private const string STR_INDEX_LIST_LINK = "ファイル統合設定一覧へ";
        /// <summary>
        /// CSS class put on the related-item table built in SetRelatedItemTable.
        /// </summary>
        private const string STR_CLASSNAME_RELATED_ITEM = "RelatedItem";
        /// <summary>
        /// CSS class put on the export-column table built in SetSelectItemTable.
        /// </summary>
        private const string STR_CLASSNAME_SELECT_ITEM = "SelectItem";
        /// <summary>
        /// Written as plain text in place of the export-column table when the job has no export
        /// columns.
        /// </summary>
        private const string STR_ERR_SELECT_ITEM_NOTHING = "出力項目が選択されていません";
        #endregion

        #region 固定値

        /// <summary>
        /// Anchor suffixes that keep section IDs unique on a page holding several jobs; for example
        /// JobID 12 with ID_RELATED_ITEM gives "12-2". The contents list and the section headings
        /// both build their IDs from these values, so changing one value moves both the link and
        /// its target.
        /// </summary>
        private const int     ID_DETAIL_LIST  = 1;
        private const int     ID_RELATED_ITEM = 2;
        private const int     ID_SELECT_ITEM  = 3;
 
        #endregion

        #region 変数宣言

        /// <summary>
        /// Job settings being rendered; set only by the constructor and read by every section
        /// method.
        /// </summary>
        private CFileAppendInfo m_cJobInfo;

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CHtmlFileAppendJob(CFileAppendInfo cFileAppendInfo)
        {
            // Not null-checked here; a null job throws at the first member access inside
            // CreateHTML and is reported through that method's catch.
            m_cJobInfo = cFileAppendInfo;
        }

        /// <summary>
        /// HTMLを作成します。
        /// </summary>
        /// <param name="cHtml">詳細HTML</param>
        /// <param name="cHtmlOption">HTMLオプション情報</param>
        /// <returns>処理結果
        /// true    :正常終了
        /// false   :異常終了</returns>
        public bool CreateHTML(CHtml cHtml, CHtmlOption cHtmlOption)
        {
            bool blRet = false;

            try
            {
                // The title is the HTML-encoded job name in full-width brackets, and its ID is the
                // JobID padded to four digits (7 becomes "0007"). The list page targets that ID
                // with detail.html#0007.
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H2, string.Format("＜{0}＞", SCHtmlDefine.HtmlEncode(m_cJobInfo.Name)));
                cHeadLine.SetID(m_cJobInfo.JobID.ToString("0000"));
                cHeadLine.SetClassName(string.Format("{0}", "Title"));
                cHtml.AddBody(cHeadLine);

                // 項目一覧を追加
                SetContantsList(cHtml);

                // テーブル情報を追加
                this.SetJobTable(cHtml, cHtmlOption);

                // フッターを作成
                CList cFooterList = new CList(CList.EListType.UL);
                cFooterList.SetClassName("Footer");

                // ページトップリンクを作る
                CAHref cLinkJobTop = new CAHref(string.Format("#{0}", string.Format(STR_FORMAT_NO, m_cJobInfo.JobID)), "先頭へ");
                cFooterList.Add(cLinkJobTop.CreateHyperLink());

                // 一覧に戻るリンクを作る
                CAHref cLinkJobListTop = new CAHref("list.html", STR_INDEX_LIST_LINK);
                cFooterList.Add(cLinkJobListTop.CreateHyperLink());

                cHtml.AddBody(cFooterList);
                // Reached unless a step run directly in this method throws; failures inside
                // SetContantsList or SetJobTable are caught there and do not reach this catch.
                blRet = true;

            }
            catch (Exception e)
            {
                // The error text goes into the same document, so the page keeps everything added
                // before the failure.
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return blRet;
        }

        /// <summary>
        /// 項目一覧のHTMLを作成します。
        /// </summary>
        /// <param name="cHtml">作成中のHTML</param>
        /// <returns></returns>
        private bool SetContantsList(CHtml cHtml)
        {
            bool blRet = false;

            try
            {
                CList cList = new CList(CList.EListType.UL);
                cList.SetClassName("Contentslist");

                // Each entry points at "#{JobID}-{n}", the same ID that the matching section
                // method sets on its H3 heading.
                CAHref cAHref1 = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST), "処理内容詳細");
                cList.Add(cAHref1.CreateHyperLink());

                CAHref cAHref2 = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_RELATED_ITEM), "関連付け項目");
                cList.Add(cAHref2.CreateHyperLink());

                CAHref cAHref3 = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_SELECT_ITEM), "出力項目");
                cList.Add(cAHref3.CreateHyperLink());

                cHtml.AddBody(cList);
                blRet = true;

            }
            catch (Exception e)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return blRet;
        }

        /// <summary>
        /// ジョブ情報のすべてのHTML定義
        /// </summary>
        /// <param name="cHtml">作成中HTML</param>
        /// <param name="cHtmlOption">HTMLオプション情報</param>
        /// <returns>処理結果
        /// true    :正常終了
        /// false   :異常終了</returns>
        private bool SetJobTable(CHtml cHtml, CHtmlOption cHtmlOption)
        {
            bool blRet = false;

            try
            {
                // This call order fixes the order of the sections on the page, and it matches the
                // order of the contents list entries.
                this.SetProcessDetailTable(cHtml, cHtmlOption);
                this.SetRelatedItemTable(cHtml);
                this.SetSelectItemTable(cHtml);

                blRet = true;
            }
            catch(Exception e)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return blRet;
        }

        /// <summary>
        /// HTML定義「処理内容詳細」作成処理
        /// </summary>
        /// <param name="cHtml">作成中HTML</param>
        /// <param name="cHtmlOption">HTMLオプション情報</param>
        /// <returns>処理結果
        /// true    :正常終了
        /// false   :異常終了</returns>
        private bool SetProcessDetailTable(CHtml cHtml, CHtmlOption cHtmlOption)
        {
            bool blRet = false;

            try
            {
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H3, "処理内容詳細");
                cHeadLine.SetClassName("Caption");
                // Must stay in step with the first link built in SetContantsList.
                cHeadLine.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST));
                cHtml.AddBody(cHeadLine);

                // 属性情報
                List<string> strHeaderList = new List<string>();
                List<string> strItemList = new List<string>();

                strHeaderList.Add("管理ID");
                strItemList.Add(m_cJobInfo.JobID.ToString());

                strHeaderList.Add("ジョブ名");
                strItemList.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.Name));

                strHeaderList.Add("コメント");
                strItemList.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.Comment));

                strHeaderList.Add("属性");
                // The read-only flag is turned into display text by SCHtmlDefine.GetAttribute.
                strItemList.Add(SCHtmlDefine.GetAttribute(m_cJobInfo.Readonly));

                strHeaderList.Add("基ファイル");
                // CreateCsvItemNameHTML gets the column-row flag, the source path and the csv
                // output folder. GetCsvLinkFileName then turns its result, the path and the link
                // folder into the cell text.
                strItemList.Add(GetCsvLinkFileName(CreateCsvItemNameHTML(m_cJobInfo.ColumnExists_PathSource,
                                                                         m_cJobInfo.PathSource,
                                                                         cHtml.CsvItemNameHtmFolder),
                                                   m_cJobInfo.PathSource,
                                                   cHtml.CsvItemNameHtmlLinkFolder));

                strHeaderList.Add("項目行の有無");
                // Enum settings are shown as text through CCommon.GetEnumMessage. The same four
                // settings are repeated below for the append file.
                strItemList.Add(CCommon.GetEnumMessage(m_cJobInfo.ColumnExists_PathSource, typeof(CJobInfo.EColumnRecordExists)));

                strHeaderList.Add("データ開始位置");
                strItemList.Add(m_cJobInfo.StartDataRecord_PathSource.ToString());

                strHeaderList.Add("区切り文字");
                strItemList.Add(CCommon.GetEnumMessage(m_cJobInfo.DelimiterKind_PathSource, typeof(CSummaryInfo.EDelimiterKind)));

                strHeaderList.Add("改行コード");
                strItemList.Add(CCommon.GetEnumMessage(m_cJobInfo.LineFeedCodeKind_PathSource, typeof(CSummaryInfo.ELineFeedCodeKind)));

                strHeaderList.Add("連結用ファイル");
                CCreateCsvItemNameHTML cCreateCsvItemNameBase = new CCreateCsvItemNameHTML();
                // The column-name page is named after the append file with an .html extension
                // ("data.csv" becomes "data.html") and is written into CsvItemNameHtmFolder.
                string strHtmlFileName = Path.ChangeExtension(Path.GetFileName(m_cJobInfo.PathAppend), ".html");
                // If that page can't be created, the cell falls back to the encoded plain path.
                // Otherwise it links to the page through the relative CsvItemNameHtmlLinkFolder.
                if (false == cCreateCsvItemNameBase.CreateHTML(Path.Combine(cHtml.CsvItemNameHtmFolder, strHtmlFileName), m_cJobInfo.PathAppend))
                {
                    strItemList.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.PathAppend));
                }
                else
                {
                    CAHref cLink = new CAHref(SCHtmlDefine.ReplaceRelativePath(Path.Combine(cHtml.CsvItemNameHtmlLinkFolder, strHtmlFileName)), m_cJobInfo.PathAppend);
                    strItemList.Add(cLink.CreateHyperLink());
                }

                strHeaderList.Add("項目行の有無");
                strItemList.Add(CCommon.GetEnumMessage(m_cJobInfo.ColumnExists_PathAppend, typeof(CJobInfo.EColumnRecordExists)));

                strHeaderList.Add("データ開始位置");
                strItemList.Add(m_cJobInfo.StartDataRecord_PathAppend.ToString());

                strHeaderList.Add("区切り文字");
                strItemList.Add(CCommon.GetEnumMessage(m_cJobInfo.DelimiterKind_PathAppend, typeof(CSummaryInfo.EDelimiterKind)));

                strHeaderList.Add("改行コード");
                strItemList.Add(CCommon.GetEnumMessage(m_cJobInfo.LineFeedCodeKind_PathAppend, typeof(CSummaryInfo.ELineFeedCodeKind)));

                strHeaderList.Add("出力ファイル");
                CCreateCsvItemNameHTML cCreateCsvItemName = new CCreateCsvItemNameHTML();
                // Same handling as the append file, applied to the export file; strHtmlFileName is
                // reused.
                strHtmlFileName = Path.ChangeExtension(Path.GetFileName(m_cJobInfo.PathExport), ".html");
                if (false == cCreateCsvItemName.CreateHTML(Path.Combine(cHtml.CsvItemNameHtmFolder, strHtmlFileName), m_cJobInfo.PathExport))
                {
                    strItemList.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.PathExport));
                }
                else
                {
                    CAHref cLink = new CAHref(SCHtmlDefine.ReplaceRelativePath(Path.Combine(cHtml.CsvItemNameHtmlLinkFolder, strHtmlFileName)), m_cJobInfo.PathExport);
                    strItemList.Add(cLink.CreateHyperLink());
                }

                // Adds the backup-setting rows to both lists together, so the lists stay aligned.
                SetFileBackupOptionInfo(m_cJobInfo.FileBackupSettingInfo, strHeaderList, strItemList);

                strHeaderList.Add("このジョブを使用するスケジュール");
                StringBuilder sbSchedule = new StringBuilder();
                // ScheduleInfo is keyed by JobID. A job with no schedules still gets this row,
                // holding an empty cell, which keeps the header and value lists the same length.
                if (cHtmlOption.ScheduleInfo.ContainsKey(m_cJobInfo.JobID))
                {
                    foreach (SCHtmlDefine.SScheduleInfo cScheduleInfo in cHtmlOption.ScheduleInfo[m_cJobInfo.JobID])
                    {
                        // Scheduleフォルダへのリンク作成
                        if (true == cHtmlOption.IsCreateSchedule)
                        {
                            string strTopFolder = Path.Combine("..", "Schedule");
                            string strRelativePath = string.Format("detail.html#{0}", cScheduleInfo.unID);

                            // フォルダ構造が違う場合の考慮　..\ファイル
                            string strLink = SCHtmlDefine.ReplaceRelativePath(Path.Combine(strTopFolder, strRelativePath));

                            CAHref cLink = new CAHref(strLink, cScheduleInfo.strName);
                            sbSchedule.Append(cLink.CreateHyperLink());
                        }
                        else
                        {
                            sbSchedule.Append(SCHtmlDefine.HtmlEncode(cScheduleInfo.strName));
                        }

                        // 改行
                        sbSchedule.Append("<br>");
                        sbSchedule.Append("\r\n");
                    }
                }
                strItemList.Add(sbSchedule.ToString());

                strHeaderList.Add("作成日");
                // Same date format as the 更新日 column on the list page.
                strItemList.Add(m_cJobInfo.DateCreate.ToString("yyyy/MM/dd HH:mm:ss"));

                strHeaderList.Add("更新日");
                strItemList.Add(m_cJobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));

                CTable cTable = new CTable();
                cTable.SetClassName("DetailList");
                // One table row per collected pair, with a header cell followed by a data cell.
                for (int i = 0; i < strHeaderList.Count; i++)
                {
                    CTableRow cRow = new CTableRow();
                    cRow.AddHeader(strHeaderList[i]);
                    cRow.AddData(strItemList[i]);
                    cTable.Add(cRow);
                }
                cHtml.AddBody(cTable);
                blRet = true;
            }
            catch(Exception e)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return blRet;
        }

        /// <summary>
        /// 「関連付け項目」定義
        /// </summary>
        /// <param name="cHtml">作成中HTML</param>
        /// <returns>処理結果
        /// true    :正常終了
        /// false   :異常終了</returns>
        private bool SetRelatedItemTable(CHtml cHtml)
        {
            bool blRet = false;

            try
            {
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H3, "関連付け項目");
                cHeadLine.SetClassName("Caption");
                cHeadLine.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_RELATED_ITEM));
                cHtml.AddBody(cHeadLine);

                CTable cTable = new CTable();
                cTable.SetClassName(STR_CLASSNAME_RELATED_ITEM);
                int iCnt = 1;

                // iCnt counts only the relations that are rendered, so skipped entries leave no
                // gap in the numbering. For example, valid, skipped, valid gives No.1 and No.2.
                foreach (CFileAppendRelation cFileAppendRelation in m_cJobInfo.FileAppendRelationInfo.FileAppendRelation)
                {
                    if (null == cFileAppendRelation)
                    {
                        continue;
                    }

                    // The indexes are used below to look up column names, so a negative index on
                    // either side skips the entry.
                    if (0 > cFileAppendRelation.RelationalIndex_PathSource || 0 > cFileAppendRelation.RelationalIndex_PathAppend)
                    {
                        continue;
                    }

                    // Each relation is shown as three rows: a number row, a base-file row and an
                    // append-file row.
                    CTableRow Row = new CTableRow();
                    CTableCell No = new CTableCell(string.Format("No.{0}", iCnt),
                        5, 1, CTableCell.ECellType.HEADER, false);
                    No.SetClassName("Lhead");
                    Row.Add(No);
                    cTable.Add(Row);

                    CTableRow RowHeader = new CTableRow();
                    CTableCell headerSrc = new CTableCell("基ファイル",
                        2, 1, CTableCell.ECellType.HEADER, false);
                    headerSrc.SetClassName("Lhead");
                    RowHeader.Add(headerSrc);

                    CTableCell headerIndex = new CTableCell("項目番号",
                        1, 1, CTableCell.ECellType.HEADER, false);
                    headerIndex.SetClassName("Rhead");
                    RowHeader.Add(headerIndex);

                    // Indexes are stored zero-based and shown one-based, so index 0 appears as 1.
                    RowHeader.AddData((cFileAppendRelation.RelationalIndex_PathSource + 1).ToString());
                    RowHeader.AddReturn();

                    CTableCell headerName = new CTableCell("項目名",
                        1, 1, CTableCell.ECellType.HEADER, false);
                    headerName.SetClassName("Rhead");
                    RowHeader.Add(headerName);

                    // The name is read from RelationalName_PathSource by index. An index at or
                    // past the array length throws, the catch ends the method, and the table is
                    // never added to the page.
                    RowHeader.AddData(SCHtmlDefine.HtmlEncode(cFileAppendRelation.RelationalName_PathSource[cFileAppendRelation.RelationalIndex_PathSource]));
                    cTable.Add(RowHeader);

                    CTableRow RowItem = new CTableRow();
                    CTableCell itemCell = new CTableCell("連結用ファイル",
                        2, 1, CTableCell.ECellType.HEADER, false);
                    itemCell.SetClassName("Lhead");
                    RowItem.Add(itemCell);

                    CTableCell itemIndex = new CTableCell("項目番号", 1,
                        1, CTableCell.ECellType.HEADER, false);
                    itemIndex.SetClassName("Rhead");
                    RowItem.Add(itemIndex);

                    RowItem.AddData((cFileAppendRelation.RelationalIndex_PathAppend + 1).ToString());
                    RowItem.AddReturn();

                    CTableCell itemName = new CTableCell("項目名",
                        1, 1, CTableCell.ECellType.HEADER, false);
                    itemName.SetClassName("Rhead");
                    RowItem.Add(itemName);

                    // The same lookup on the append side, with the same effect if it throws.
                    RowItem.AddData(SCHtmlDefine.HtmlEncode(cFileAppendRelation.RelationalName_PathAppend[cFileAppendRelation.RelationalIndex_PathAppend]));
                    cTable.Add(RowItem);

                    iCnt++;
                }

                cHtml.AddBody(cTable);
                blRet = true;
            }
            catch(Exception e)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return blRet;
        }

        /// <summary>
        /// 「出力項目」定義
        /// </summary>
        /// <param name="cHtml">作成中HTML</param>
        /// <returns>処理結果
        /// true    :正常終了
        /// false   :異常終了</returns>
        private bool SetSelectItemTable(CHtml cHtml)
        {
            bool blRet = false;

            try
            {
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H3, "出力項目");
                cHeadLine.SetClassName("Caption");
                cHeadLine.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_SELECT_ITEM));
                cHtml.AddBody(cHeadLine);

                if (0 < m_cJobInfo.ExportColumnProperty.Count())
                {
                    // The heading and this count are added before the column names are fetched, so
                    // they stay on the page even if the lookup below fails.
                    CSpan cSpan = new CSpan(string.Format("出力項目数:{0}項目", m_cJobInfo.ExportColumnProperty.Count));
                    cHtml.AddBody(cSpan);

                    // Column names of the source file come from the shared CCsvItemNameMngr
                    // instance.
                    CCsvItemNameMngr cCsvItemNameMngr = CCsvItemNameMngr.GetInstance();

                    List<string> lstCsvItemName = new List<string>();

                    // If the names can't be read, the method returns false with only the heading
                    // and count on the page; no table and no error text are added.
                    if( !cCsvItemNameMngr.GetCsvItemName( m_cJobInfo.PathSource, lstCsvItemName))
                    {
                        return blRet;
                    }
                    
                    CTable cTable = new CTable();
                    cTable.SetClassName(STR_CLASSNAME_SELECT_ITEM);
                    CTableRow cRow = new CTableRow();
                    cRow.AddHeader("No");
                    cRow.AddHeader("項目番号");
                    cRow.AddHeader("項目名");
                    cRow.AddHeader("連結");
                    cTable.Add(cRow);

                    int iCnt = 1;
                    string strName = "";

                    foreach (CExportColumnPropertyForFileAppend itemProperty in m_cJobInfo.ExportColumnProperty)
                    {
                        CTableRow row = new CTableRow();
                        // Row number formatted with STR_FORMAT_NO, counting from 1 regardless of
                        // ColumnIndex.
                        row.AddData(string.Format(STR_FORMAT_NO, iCnt));
                        row.AddData((itemProperty.ColumnIndex + 1).ToString());

                        // A set OutputColumnName takes priority. Otherwise the name is read from
                        // the source file's column list by ColumnIndex; for example ColumnIndex 2
                        // with only 2 names gives the fallback text.
                        if (string.IsNullOrEmpty(itemProperty.OutputColumnName))
                        {
                            if (lstCsvItemName.Count > itemProperty.ColumnIndex)
                            {
                                strName = lstCsvItemName[itemProperty.ColumnIndex];
                            }
                            else
                            {
                                strName = "項目名称が取得出来ません";   
                            }
                        }
                        else
                        {
                            strName = itemProperty.OutputColumnName;
                        }

                        row.AddData(SCHtmlDefine.HtmlEncode(strName));

                        // Columns that IsRelatedColumn reports as part of a relation get a
                        // check-mark character entity; all others get an empty cell.
                        string strRelatedColumn = m_cJobInfo.IsRelatedColumn(itemProperty) ? "&#10004" : "";
                        
                        row.AddData(strRelatedColumn);
                        cTable.Add(row);
                        iCnt ++;
                    }
                    cHtml.AddBody(cTable);

                    blRet = true;
                }
                else
                {
                    // No export columns: the message is added as plain text and the method returns
                    // false.
                    cHtml.AddBodyString(STR_ERR_SELECT_ITEM_NOTHING);
                }
            }
            catch (Exception e)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return blRet;
        }
        #endregion
    }
}
