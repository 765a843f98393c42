/*
 * Collects data-matching job records and renders them as a detail page and a list page.
 * CreateDetailHTML gives each record to CHtmlDataMatchingJob, which appends its section to one
 * shared CHtml document. CreateListHtml turns each record into a six-column summary row whose job
 * name links to that section. SetDataMatchingInfo must be called for every record before either
 * create method, since both only read m_lstJobInfo. Exceptions from either method reach the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    class CHtmlDataMatchingMngr
    {
        /// <summary>
        /// ヘッダー
        /// </summary>
        private const string STR_HEADER = "データ結合設定登録リスト一覧";
        /// <summary>
        /// htmlのタグ
        /// </summary>
        private const string STR_HTML_TITLE = "データ結合設定";
        /// <summary>
        /// 表示文言
        /// </summary>
        private const string STR_PATH_DEFAULT = "DataNatureの管理\\ジョブ設定\\データ結合設定\\";
        /// <summary>
        /// BodyのClass名
        /// </summary>
        private const string STR_BODY_CLASS_NAME = "DataMatching";
        /// <summary>
        /// 機能名
        /// </summary>
        private const string STR_FUNC_NAME = "データ結合設定";

        /// <summary>
        /// 内包リスト
        /// </summary>
        List<CDataMatchingInfo> m_lstJobInfo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CHtmlDataMatchingMngr()
        {
            m_lstJobInfo = new List<CDataMatchingInfo>();
            // 内包リストをクリア
            m_lstJobInfo.Clear();
        }

        /// <summary>
        /// データ結合ジョブ一覧
        /// </summary>
        /// <param name="cJobInfo"></param>
        public void SetDataMatchingInfo(CDataMatchingInfo cJobInfo)
        {
            // Insertion order sets both the section order and the list numbering; nothing is
            // deduplicated here.
            m_lstJobInfo.Add(cJobInfo);
        }

        /// <summary>
        /// データ結合設定一覧画面(DetailHTML)の作成
        /// </summary>
        /// <param name="strHTMLPath"></param>
        /// <param name="cHtmlOption"></param>
        public bool CreateDetailHTML(string strHTMLPath, CHtmlOption cHtmlOption)
        {
            bool bRetVal = false;
            try
            {
                CHtml cHtml = new CHtml();
                // Bodyのクラス名を設定
                cHtml.SetBodyClassName(STR_BODY_CLASS_NAME);
                // Csv項目一覧HTMLフォルダの設定
                cHtml.CsvItemNameHtmFolder = Path.Combine(Path.GetDirectoryName(strHTMLPath), @"csv");
                cHtml.CsvItemNameHtmlLinkFolder = @"csv";
                cHtml.CSSLinkPath = SCHtmlDefine.GetCSSFileLinkPath(1);
                cHtml.SetTitle(STR_HTML_TITLE);

                // タイトル「データ結合設定登録一覧」
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H1, string.Format("-{0}-", STR_HEADER));
                cHeadLine.SetClassName("Title");
                cHtml.AddBody(cHeadLine);

                foreach (var jobInfo in m_lstJobInfo)
                {
                    // データ結合設定画面の作成
                    CHtmlDataMatchingJob CHtmlDataMatchingJob = new CHtmlDataMatchingJob(jobInfo);
                    // The job's bool result is ignored: a failed job has already written its error
                    // into the page, and the loop carries on with a rule and the next job.
                    CHtmlDataMatchingJob.CreateHTML(cHtml, cHtmlOption);

                    // 水平線を追加
                    CHorizontalRule cHorizontalRule = new CHorizontalRule();
                    cHtml.AddBody(cHorizontalRule);
                }

                // HTML生成
                CSpan cSpan = new CSpan("Copyright &copy 2012 Contoso Ltd.");
                cSpan.SetClassName("CopyRight");
                cHtml.AddBody(cSpan);
                cHtml.WriteHTML(strHTMLPath);
                bRetVal = true;
            }
            catch (Exception )
            {
                // The exception is rethrown, so the method either returns true or throws.
                throw;
            }
            return bRetVal;
        }

        /// <summary>
        /// データ結合設定一覧画面(リストHTML)の作成
        /// </summary>
        /// <param name="strHTMLPath"></param>
        /// <param name="dicAllJobListTable"></param>
        public bool CreateListHtml(string strHTMLPath, Dictionary<CHtmlAllJobList.EJobKind, CTable> dicAllJobListTable)
        {
            bool bRetVal = false;
            try
            {
                List<string> lstTableHeader = new List<string>();
                List<List<string>> lstLstString = new List<List<string>>();
                // テーブルヘッダーの設定
                lstTableHeader.Add("No");
                lstTableHeader.Add("フォルダ名");
                lstTableHeader.Add("ジョブ名");
                lstTableHeader.Add("コメント");
                lstTableHeader.Add("基ファイル");
                lstTableHeader.Add("更新日");

                int nCount = 0;
                foreach (var jobInfo in m_lstJobInfo)
                {
                    List<string> lstSrtring = new List<string>();
                    nCount++;
                    // No. is the position in the list padded to four digits, independent of JobID.
                    lstSrtring.Add(string.Format("{0:D4}", nCount));
                    lstSrtring.Add(SCHtmlDefine.CreateJobFolderName(jobInfo.FullPath, STR_PATH_DEFAULT));
                    // 表示名・リンク
                    CAHref cAHref = new CAHref(SCHtmlDefine.GetRelativePath(Path.Combine(STR_BODY_CLASS_NAME, string.Format("{0}#{1}", "detail.html", string.Format("{0:D4}", jobInfo.JobID))), 1), jobInfo.Name);
                    lstSrtring.Add(cAHref.CreateHyperLink());
                    lstSrtring.Add(SCHtmlDefine.HtmlEncode(jobInfo.Comment));
                    // Only the file name of the source path is shown.
                    lstSrtring.Add(Path.GetFileName(jobInfo.PathSource));
                    lstSrtring.Add(jobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));
                    lstLstString.Add(lstSrtring);
                }
                // Passed with the DATA_MATCHING kind, and each row's six entries must follow the
                // column order of lstTableHeader.
                CCreateListHTML cCreateListHTML = new CCreateListHTML(STR_BODY_CLASS_NAME, STR_HTML_TITLE, STR_FUNC_NAME, CHtmlAllJobList.EJobKind.DATA_MATCHING);
                cCreateListHTML.CreateHTML(strHTMLPath, lstTableHeader, lstLstString, dicAllJobListTable);
                bRetVal = true;
            }
            catch (Exception)
            {
                throw;
            }
            return bRetVal;
        }
    }
}
