/*
 * Collects file-append job settings and writes them out as two pages: a detail page containing
 * every job and a list page with one row per job. Callers add jobs with SetFileAppendInfo before
 * calling CreateDetailHTML or CreateListHtml. Both methods walk the same list in insertion order,
 * so list rows and detail sections appear in the same order. Unlike CHtmlFileAppendJob, exceptions
 * here are rethrown to the caller instead of being written into the page.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ファイル統合設定のHTMLファイル管理クラス
    /// </summary>
    class CHtmlFileAppendMngr
    {
        #region 定数

        /// <summary>
        /// 出力設定/設定登録一覧ヘッダー
        /// </summary>
        private const string STR_HEADER = "ファイル統合設定登録リスト一覧";

        /// <summary>
        /// HTMLファイル名定義:ファイル統合設定
        /// </summary>
        private const string STR_HTML_TITLE = "ファイル統合設定";

        /// <summary>
        /// 標準パス
        /// </summary>
        private const string STR_PATH_DEFAULT = @"DataNatureの管理\ジョブ設定\ファイル統合設定\";

        /// <summary>
        /// HTMLフォルダのドキュメントのクラス属性値
        /// </summary>
        private const string STR_BODY_CLASS_NAME = "FileAppend";

        /// <summary>
        /// ファイル統合設定の機能名
        /// </summary>
        private const string STR_FUNC_NAME = "ファイル統合設定";

        #endregion

        #region 変数定義

        /// <summary>
        /// Jobs in insertion order; duplicates are not filtered, so a job added twice is rendered
        /// twice.
        /// </summary>
        private List<CFileAppendInfo> m_lstJobInfo = new List<CFileAppendInfo>();

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CHtmlFileAppendMngr()
        {
            m_lstJobInfo.Clear();
        }

        /// <summary>
        /// ファイル統合設定のセット
        /// </summary>
        /// <param name="cJobInfo">セットするファイル統合設定</param>
        public void SetFileAppendInfo(CFileAppendInfo cJobInfo)
        {
            m_lstJobInfo.Add(cJobInfo);
        }

        /// <summary>
        /// ファイル統合設定のHTML作成
        /// </summary>
        /// <param name="strHTMLPath">生成されるHTMLのパス</param>
        /// <param name="cHtmlOption">HTMLオプション情報</param>
        /// <returns>処理結果
        /// true  :正常終了
        /// false :異常終了</returns>
        public bool CreateDetailHTML(string strHTMLPath, CHtmlOption cHtmlOption)
        {
            bool blRet = false;

            try
            {
                CHtml cHtml = new CHtml();
                cHtml.SetBodyClassName(STR_BODY_CLASS_NAME);

                // Column-name pages are written to a "csv" subfolder beside the output file and
                // linked through the relative "csv" path. CHtmlFileAppendJob reads both properties
                // when it builds file cells.
                cHtml.CsvItemNameHtmFolder = Path.Combine(Path.GetDirectoryName(strHTMLPath), "csv");
                cHtml.CsvItemNameHtmlLinkFolder = "csv";

                cHtml.CSSLinkPath = SCHtmlDefine.GetCSSFileLinkPath(1);
                cHtml.SetTitle(STR_HTML_TITLE);

                CHeadLine cHeader = new CHeadLine(CHeadLine.EHeadLineType.H1, string.Format("-{0}-", STR_HEADER));
                cHeader.SetClassName("Title");
                cHtml.AddBody(cHeader);

                // ファイル統合設定
                foreach (CFileAppendInfo cJobInfo in m_lstJobInfo)
                {
                    CHtmlFileAppendJob cHtmlJob = new CHtmlFileAppendJob(cJobInfo);
                    cHtmlJob.CreateHTML(cHtml, cHtmlOption);

                    CHorizontalRule cHR = new CHorizontalRule();
                    cHtml.AddBody(cHR);
                }

                 // フッター
                CSpan cFooter = new CSpan("Copyright &copy 2012 Example Software Inc.");
                cFooter.SetClassName("CopyRight");
                cHtml.AddBody(cFooter);

                // Nothing is written to disk until every job has been added.
                cHtml.WriteHTML(strHTMLPath);

                blRet = true;
            }
            catch(Exception)
            {
                // The exception is rethrown, so the method either returns true or throws; it never
                // returns false.
                throw;
            }

            return blRet;
        }

        /// <summary>
        /// ファイル統合設定一覧HTMLの作成
        /// </summary>
        /// <param name="strHTMLPath">生成される一覧HTMLのパス</param>
        /// <param name="dicAllJobListTable">全業務一覧テーブルの辞書型</param>
        /// <returns>処理結果
        /// true  :正常終了
        /// false :異常終了</returns>
        public bool CreateListHtml(string strHTMLPath, Dictionary<CHtmlAllJobList.EJobKind, CTable> dicAllJobListTable)
        {
            bool blRet = false;

            try
            {
                // ヘッダの設定
                List<string> lstHeader = new List<string>();
                List<List<string>> lstBody = new List<List<string>>();

                lstHeader.Add("No");
                lstHeader.Add("フォルダ名");
                lstHeader.Add("ジョブ名");
                lstHeader.Add("コメント");
                lstHeader.Add("基ファイル");
                lstHeader.Add("更新日");

                // The row number counts from 1 and is padded to four digits, so the third job
                // shows "0003". It is unrelated to JobID.
                int iCnt = 0;
                foreach (CFileAppendInfo cJobInfo in m_lstJobInfo)
                {
                    List<string> lstItem = new List<string>();

                    iCnt++;

                    lstItem.Add(string.Format("{0:D4}", iCnt));

                    // フォルダ名
                    lstItem.Add(SCHtmlDefine.CreateJobFolderName(cJobInfo.FullPath, STR_PATH_DEFAULT));

                    // ジョブ名
                    CAHref cLinkFileAppend = new CAHref(SCHtmlDefine.GetRelativePath(
                        Path.Combine(STR_BODY_CLASS_NAME, string.Format("{0}#{1}", "detail.html", string.Format("{0:D4}", cJobInfo.JobID))),
                        1),
                        cJobInfo.Name);

                    lstItem.Add(cLinkFileAppend.CreateHyperLink());

                    // コメント
                    lstItem.Add(SCHtmlDefine.HtmlEncode(cJobInfo.Comment));

                    // 基ファイル 
                    lstItem.Add(Path.GetFileName(cJobInfo.PathSource));
                    
                    // 更新日
                    lstItem.Add(cJobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));

                    lstBody.Add(lstItem);
                }

                // 一覧取得
                CCreateListHTML cCreateListHTML = new CCreateListHTML(STR_BODY_CLASS_NAME, STR_FUNC_NAME, STR_FUNC_NAME, CHtmlAllJobList.EJobKind.FILE_APPEND);

                // Builds the list page from the header, the rows and dicAllJobListTable, and
                // writes it to strHTMLPath.
                cCreateListHTML.CreateHTML(strHTMLPath, lstHeader, lstBody, dicAllJobListTable);

                blRet = true;
            }
            catch (Exception)
            {
                throw;
            }

            return blRet;
        }
        #endregion
    }
}
