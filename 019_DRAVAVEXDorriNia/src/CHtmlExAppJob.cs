/*
 * Renders one external-application job as a section of an HTML document owned by the caller. The
 * section holds an H2 heading, a contents list, a detail table, optional tables of success and
 * error return codes, and a footer. The captions carry the anchor IDs "JobID-1", "JobID-2" and
 * "JobID-3", and the contents list links to them. The same non-empty checks on the two return code
 * lists gate both a link and its table, so a link is written only for a table that exists.
 * SetJobTable calls the section builders in order. The return code builders have no try block of
 * their own, so their exceptions are caught there and skip any later section.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ジョブ(　外部アプリケーション　)Html生成クラス
    /// </summary>
    class CHtmlExAppJob : VCJobBase
    {
        /// <summary>インデックス一覧へのリンク説明</summary>
        private const string STR_INDEX_LIST_LINK    = "外部アプリケーション設定一覧へ";
        /// <summary>リターンコードクラス名</summary>
        private const string STR_CLASSNAME_RETURNCODE = "ReturnCode";
        /// <summary>エラーメッセージ(出力アイテム未選択)</summary>
        private const string STR_ERR_SELECT_ITEM_NOTHING = "出力項目が選択されていません";

        /// <summary>処理内容詳細情報</summary>
        private const int ID_DETAIL_LIST           = 1;
        /// <summary>成功時リターンコード</summary>
        private const int ID_RETURN_CODE_SUCCESS   = 2;
        /// <summary>エラー時リターンコード</summary>
        private const int ID_RETURN_CODE_ERROR     = 3;


        /// <summary>外部アプリケーション情報クラス</summary>
        private CExAppInfo m_cJobInfo;
        
       
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cJobInfo">外部アプリケーション情報</param>
        public CHtmlExAppJob(CExAppInfo cJobInfo) {
            // The info object is stored as given and read by every builder. Nothing checks it for
            // null, so a null value shows up as error messages in the page.
            m_cJobInfo = cJobInfo;
        }
        
        /// <summary>
        /// HTMLの生成
        /// </summary>
        /// <param name="cHtml">HTML生成用クラス</param>
        /// <param name="cHtmlOption">目次番号リストと改行処理用クラス</param>
        /// <returns>true:正常終了/false:異常終了</returns>
        public bool CreateHTML(CHtml cHtml, CHtmlOption cHtmlOption) { 

            bool bRet = false;

            try {     
                // ヘッダー出力
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H2, SCHtmlDefine.HtmlEncode(string.Format("＜{0}＞", m_cJobInfo.Name)));
                // The heading ID is the job ID padded to four digits, for example 7 gives "0007".
                cHeadLine.SetID(m_cJobInfo.JobID.ToString("0000"));
                cHeadLine.SetClassName(string.Format("{0}", "Title"));
                cHtml.AddBody(cHeadLine);

                // 目次リスト出力
                this.SetContantsList(cHtml);

                // 処理詳細情報
                this.SetJobTable(cHtml, cHtmlOption);

                // フッター出力
                CList cFooterUl = new CList(CList.EListType.UL);
                cFooterUl.SetClassName("Footer");
                // 先頭へ
                CAHref cCFooterATop = new CAHref(string.Format("#{0}", string.Format(STR_FORMAT_NO, m_cJobInfo.JobID)), "先頭へ");
                cFooterUl.Add(cCFooterATop.CreateHyperLink());
                // インデックス一覧へ
                CAHref cFooterAIndex = new CAHref("list.html", STR_INDEX_LIST_LINK);
                cFooterUl.Add(cFooterAIndex.CreateHyperLink());
                cHtml.AddBody(cFooterUl);

                // Reached when every call above returned without throwing. The builders' results
                // are not checked, because each reports its own failures into the page.
                bRet = true;
            }
            catch (Exception e) {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return bRet;
        }

        // 目次リスト出力
        private bool SetContantsList(CHtml cHtml) {

            bool bRet = false;

            try {
                CList cList = new CList(CList.EListType.UL);
                cList.SetClassName("Contentslist");

                // Links have the form "#JobID-n", for example "#7-1" for job 7's detail table,
                // matching the caption ID set in SetProcessDetailTable.
                CAHref cLinkDetail     = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST),         "処理内容詳細");
                cList.Add(cLinkDetail.CreateHyperLink());

                // リターンコード　成功
                if (0 < m_cJobInfo.RetuenCodeSuccess.Count) {
                    CAHref cLinkRetCodeSuccess = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_RETURN_CODE_SUCCESS), "成功時のリターンコード");
                    cList.Add(cLinkRetCodeSuccess.CreateHyperLink());
                }

                // リターンコード　失敗
                if (0 < m_cJobInfo.RetuenCodeError.Count) {
                    // The error link uses suffix 3 and the same non-empty test that SetJobTable
                    // applies to the error table.
                    CAHref cLinkRetCodeError   = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_RETURN_CODE_ERROR), "失敗時のリターンコード");
                    cList.Add(cLinkRetCodeError.CreateHyperLink());
                }

                cHtml.AddBody(cList);

                bRet = true;
            }
            catch (Exception e) {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return bRet;
        }

        /// <summary>
        /// 一覧表生成
        /// </summary>
        /// <param name="cHtml">HTML生成用クラス</param>
        /// <param name="cHtmlOption">目次番号リストと改行処理用クラス</param>
        /// <returns>true:正常終了/false:異常終了</returns>
        private bool SetJobTable(CHtml cHtml, CHtmlOption cHtmlOption) { 

            bool bRet = false;

            try {

                // 処理内容詳細
                this.SetProcessDetailTable(cHtml, cHtmlOption);

                // リターンコード(成功時)
                if (0 < m_cJobInfo.RetuenCodeSuccess.Count) {
                    this.SetReturnCodeSuccessTable(cHtml);
                }

                // リターンコード(エラー時)
                if (0 < m_cJobInfo.RetuenCodeError.Count) {
                    this.SetReturnCodeErrorTable(cHtml);
                }

                bRet = true;
            }
            catch (Exception e) {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return bRet;
        }

        /// <summary>
        /// 処理内容詳細生成
        /// </summary>
        /// <param name="cHtml">HTML生成用クラス</param>
        /// <param name="cHtmlOption">目次番号リストと改行処理用クラス</param>
        /// <returns>true:正常終了/false:異常終了</returns>
        private bool SetProcessDetailTable(CHtml cHtml, CHtmlOption cHtmlOption) {

            bool bRet = false;

            try {

                CHeadLine cCaption = new CHeadLine(CHeadLine.EHeadLineType.H3, "処理内容詳細");
                cCaption.SetClassName("Caption");
                cCaption.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST));
                cHtml.AddBody(cCaption);


                // The two lists are paired by index, so each label added to lstItem needs exactly
                // one value added to lstValue, in the same order. A shorter lstValue makes the
                // loop below throw ArgumentOutOfRangeException, which the catch turns into an
                // error message. Extra values would simply be dropped.
                List<string> lstItem  = new List<string>();
                List<string> lstValue = new List<string>();

                lstItem.Add("管理ID");
                lstValue.Add(m_cJobInfo.JobID.ToString());

                lstItem.Add("ジョブ名");
                lstValue.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.Name));

                lstItem.Add("コメント");
                lstValue.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.Comment));

                lstItem.Add("属性");
                lstValue.Add(SCHtmlDefine.GetAttribute(m_cJobInfo.Readonly));

                lstItem.Add("実行プログラム");
                // If ExecuteProgram is null, this line throws, and the catch replaces the whole
                // table with an error message after the caption.
                lstValue.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.ExecuteProgram.PathApp));

                lstItem.Add("パラメータ");
                lstValue.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.ExecuteProgram.Parameter));

                // The schedule label is added here, but its value is added only after the
                // StringBuilder below is filled. The pairing by index still holds because nothing
                // else is added in between.
                lstItem.Add("このジョブを使用するスケジュール");

                StringBuilder strbSchedule = new StringBuilder();

                // A job with no entry in the schedule map gets an empty value.
                if (cHtmlOption.ScheduleInfo.ContainsKey(m_cJobInfo.JobID)) {                
                    foreach (SCHtmlDefine.SScheduleInfo sScheduleInfo in cHtmlOption.ScheduleInfo[m_cJobInfo.JobID]) {
                        // When schedule pages are generated, each name becomes a link to its unID
                        // anchor in the schedule detail page. Otherwise the encoded name alone is
                        // written. Either way, each entry ends with "<br>" and CRLF.
                        if (cHtmlOption.IsCreateSchedule) {
                            string strSchedulePath = System.IO.Path.Combine("..", "Schedule");
                            string strFilePath     = string.Format("detail.html#{0}", sScheduleInfo.unID);
                            string strStrURL       = SCHtmlDefine.ReplaceRelativePath(System.IO.Path.Combine(strSchedulePath, strFilePath));
                            CAHref cAHref          = new CAHref(strStrURL, sScheduleInfo.strName);
                            strbSchedule.Append(cAHref.CreateHyperLink());
                        }
                        else {
                            strbSchedule.Append(SCHtmlDefine.HtmlEncode(sScheduleInfo.strName));
                        }
                        strbSchedule.Append("<br>");
                        strbSchedule.Append("\r\n");
                    }                
                }
                
                lstValue.Add(strbSchedule.ToString());


                lstItem.Add("作成日");
                lstValue.Add(m_cJobInfo.DateCreate.ToString("yyyy/MM/dd HH:mm:ss"));

                lstItem.Add("更新日");
                lstValue.Add(m_cJobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));


                CTable cTable = new CTable();
                cTable.SetClassName("DetailList");

                // Each index yields one row with a header cell and a data cell, so the table has
                // as many rows as lstItem.
                for (int i = 0; i < lstItem.Count; i++) {
                    CTableRow cTableRow = new CTableRow();
                    cTableRow.AddHeader(lstItem[i]);
                    cTableRow.AddData(lstValue[i]);
                    cTable.Add(cTableRow);
                }

                cHtml.AddBody(cTable);

                bRet = true;
            }
            catch (Exception e) {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return bRet;

        }


        /// <summary>
        /// リターンコード生成(成功時)
        /// </summary>
        /// <param name="cHtml">HTML生成用クラス</param>
        /// <returns>true:正常終了/false:異常終了</returns>
        private bool SetReturnCodeSuccessTable(CHtml cHtml) { 

            bool bRet = false;

            // Repeats the caller's check, so a direct call with an empty list adds nothing and
            // returns false.
            if (0 < m_cJobInfo.RetuenCodeSuccess.Count) {

                CHeadLine cCaption = new CHeadLine(CHeadLine.EHeadLineType.H3, "成功時のリターンコード");
                cCaption.SetClassName("Caption");
                cCaption.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_RETURN_CODE_SUCCESS));
                cHtml.AddBody(cCaption);

                // 生成
                CTable cTable = new CTable();
                cTable.SetClassName(STR_CLASSNAME_RETURNCODE);

                // ヘッダー作成(見出し行）
                CTableRow cTableRowHeader = new CTableRow();
                cTableRowHeader.AddHeader("No");
                cTableRowHeader.AddHeader("リターンコード");
                cTableRowHeader.AddHeader("説明");
                cTable.Add(cTableRowHeader);

                int nNo = 0;
                foreach (CReturnCodeItem cRetCodeItem in m_cJobInfo.RetuenCodeSuccess) {

                    // Numbering starts at 1 for the first code and is formatted with
                    // STR_FORMAT_NO.
                    nNo++;

                    CTableRow cTableDataRow = new CTableRow();

                    // No
                    cTableDataRow.AddData(string.Format(STR_FORMAT_NO, nNo));

                    // リターンコード
                    cTableDataRow.AddData(SCHtmlDefine.HtmlEncode(cRetCodeItem.ErrorCode.ToString()));

                    // 説明
                    cTableDataRow.AddData(SCHtmlDefine.HtmlEncode(cRetCodeItem.Explanation));

                    // Rows follow the order of RetuenCodeSuccess.
                    cTable.Add(cTableDataRow);
                }

                cHtml.AddBody(cTable);

                bRet = true;
            }

            // Returns false only for an empty list. Exceptions are not caught here, so they reach
            // SetJobTable, which reports them and skips the error code table.
            return bRet;
        }

        /// <summary>
        /// リターンコード生成(エラー時)
        /// </summary>
        /// <param name="cHtml">HTML生成用クラス</param>
        /// <returns>true:正常終了/false:異常終了</returns>
        private bool SetReturnCodeErrorTable(CHtml cHtml) { 

            bool bRet = false;

            // Mirrors SetReturnCodeSuccessTable but reads RetuenCodeError and uses anchor suffix
            // 3. Keeping the two layouts alike takes edits in both methods.
            if (0 < m_cJobInfo.RetuenCodeError.Count) {

                CHeadLine cCaption = new CHeadLine(CHeadLine.EHeadLineType.H3, "失敗時のリターンコード");
                cCaption.SetClassName("Caption");
                cCaption.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_RETURN_CODE_ERROR));

                cHtml.AddBody(cCaption);

                // 生成
                CTable cTable = new CTable();
                cTable.SetClassName(STR_CLASSNAME_RETURNCODE);

                // ヘッダー作成(見出し行）
                CTableRow cTableRowHeader = new CTableRow();
                cTableRowHeader.AddHeader("No");
                cTableRowHeader.AddHeader("リターンコード");
                cTableRowHeader.AddHeader("説明");
                cTable.Add(cTableRowHeader);

                int nNo = 0;
                foreach (CReturnCodeItem cRetCodeItem in m_cJobInfo.RetuenCodeError) {

                    // Numbering restarts at 1, independent of the success table.
                    nNo++;

                    CTableRow cTableDataRow = new CTableRow();

                    // No
                    cTableDataRow.AddData(string.Format(STR_FORMAT_NO, nNo));

                    // リターンコード
                    cTableDataRow.AddData(SCHtmlDefine.HtmlEncode(cRetCodeItem.ErrorCode.ToString()));

                    // 説明
                    cTableDataRow.AddData(SCHtmlDefine.HtmlEncode(cRetCodeItem.Explanation));

                    cTable.Add(cTableDataRow);
                }

                cHtml.AddBody(cTable);

                bRet = true;
            }

            // Returns false only for an empty list. Exceptions are not caught here and reach
            // SetJobTable's catch.
            return bRet;
        }
    }
}
