/*
 * Collects data-append jobs and writes two pages from them: a detail page holding every job's
 * section, and a list page with one summary row per job. Jobs are registered with SetAppendInfo
 * before either Create method is called, and both methods walk the list in registration order.
 * CreateDetailHTML gives each job to CHtmlAppendJob with one shared CHtml, so all sections land in
 * one body. The list page's job-name links point at the four-digit anchors that CHtmlAppendJob
 * sets. Both Create methods rethrow exceptions to the caller instead of writing them into the
 * page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// データ連結設定一覧用HTML出力クラス
    /// </summary>
    public class CHtmlAppendMngr
    {
        #region define
        /// <summary>
        /// HTMLのヘッダー文字列
        /// </summary>
        private const string STR_HEADER = "データ連結・結合設定登録リスト一覧";

        /// <summary>
        /// HTMLのTITLE文字列
        /// </summary>
        private const string STR_HTML_TITLE = "データ連結設定";

        /// <summary>
        /// body class名
        /// </summary>
        private const string STR_BODY_CLASS_NAME = "append";

        /// <summary>
        /// DNMの規定パス
        /// </summary>
        private const string STR_PATH_DEFAULT = @"DataNatureの管理\ジョブ設定\データ連結設定\";
        #endregion

        /// <summary>
        /// 機能名
        /// </summary>
        private const string STR_FUNC_NAME = "データ連結設定";

        /// <summary>
        /// ジョブ情報のリスト
        /// </summary>
        private List<CAppendInfo> m_lstJobInfo = new List<CAppendInfo>();
        /// <summary>
        /// CHtmlAppendMngr クラスの新しいインスタンスを初期化します。
        /// </summary>
        public CHtmlAppendMngr()
        {
            m_lstJobInfo.Clear();
        }

        /// <summary>
        /// ジョブ情報を登録します。
        /// </summary>
        /// <param name="cJobInfo">ジョブ情報</param>
        public void SetAppendInfo(CAppendInfo cJobInfo)
        {
            // Jobs are kept in call order and duplicates are not removed, so a job added twice
            // gets two sections and two list rows.
            m_lstJobInfo.Add(cJobInfo);
        }

        #region データ連結設定 詳細画面用HTML作成メソッド群
        /// <summary>
        /// データ連結設定　詳細情報HTMLを作成します。
        /// </summary>
        /// <param name="strHTMLPath">HTMLの出力パス</param>
        /// <param name="cHtmlOption">Htmlオプション情報</param>
        /// <returns>HTMLの作成状態</returns>
        public bool CreateDetailHTML(string strHTMLPath, CHtmlOption cHtmlOption)
        {
            //-------------------------------
            // 返却項目の初期化
            //-------------------------------
            bool bRet = false;

            try
            {
                //配置パス(HTMLファイルのあるディレクトリと同じ)
                CHtml cHtml = new CHtml();
                cHtml.SetBodyClassName(STR_BODY_CLASS_NAME);
                // Column-name pages are written to a csv folder next to the output HTML, while
                // links use the relative "csv". For example, an output path of
                // out\Append\detail.html writes to out\Append\csv.
                cHtml.CsvItemNameHtmFolder = Path.Combine(Path.GetDirectoryName(strHTMLPath), "csv");
                cHtml.CsvItemNameHtmlLinkFolder = "csv";
                cHtml.CSSLinkPath = SCHtmlDefine.GetCSSFileLinkPath(1);

                //Title
                cHtml.SetTitle(STR_HTML_TITLE);

                //ヘッダ
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H1, string.Format("-{0}-", STR_HEADER));
                cHeadLine.SetClassName("Title");
                cHtml.AddBody(cHeadLine);

                //BODY作成
                foreach (CAppendInfo cJobInfo in m_lstJobInfo)
                {
                    //データ連結設定クラスの関数(明細作成)を使用し、明細を作成する
                    CHtmlAppendJob cHtmlAppendDetail = new CHtmlAppendJob(cJobInfo);
                    // The result is ignored because CHtmlAppendJob already writes any failure into
                    // the page as error text.
                    cHtmlAppendDetail.CreateHTML(cHtml, cHtmlOption);

                    //ジョブ同士の間に線追加
                    CHorizontalRule cHorizontalRule = new CHorizontalRule();
                    // A rule follows every job, the last one included, so the footer is also
                    // separated from the final job.
                    cHtml.AddBody(cHorizontalRule);
                }

                //フッタ
                CSpan cFoot = new CSpan("Copyright &copy 2012 Sample Vendor");
                cFoot.SetClassName("CopyRight");
                cHtml.AddBody(cFoot);

                //HTML書き込み
                cHtml.WriteHTML(strHTMLPath);

                // Reached only when WriteHTML returns without throwing.
                bRet = true;
            }
            catch (Exception)
            {
                // Rethrowing keeps the caller responsible for failures, unlike the per-section
                // handling in CHtmlAppendJob.
                throw;
            }
            return bRet;
        }

        #endregion

        #region データ連結設定一覧画面用HTML作成メソッド群
        /// <summary>
        /// データ連結設定一覧のHTMLを作成します。
        /// </summary>
        /// <param name="strHTMLPath">出力するHTMLのパス</param>
        /// <param name="dicAllJobListTable">ジョブ種別ごとの一覧テーブル</param>
        public bool CreateListHtml(
            string strHTMLPath
            , Dictionary<CHtmlAllJobList.EJobKind, CTable> dicAllJobListTable)
        {
            //-------------------------------
            // 返却項目の初期化
            //-------------------------------
            bool bRet = false;

            try
            {
                // ヘッダー行の項目名 一覧
                List<string> strHeaderColList = new List<string>();
                // 明細行の項目名 一覧
                List<List<string>> strDetailColList = new List<List<string>>();

                //ヘッダー行の項目名
                strHeaderColList.Add("No");
                strHeaderColList.Add("フォルダ名");
                strHeaderColList.Add("ジョブ名");
                strHeaderColList.Add("コメント");
                strHeaderColList.Add("処理方法");
                strHeaderColList.Add("基ファイル");
                strHeaderColList.Add("更新日");

                //内容部分の生成
                int intCnt = 0;
                foreach (CAppendInfo cJobinfo in m_lstJobInfo)
                {
                    List<string> strColItem = new List<string>();

                    //行番号
                    intCnt++;
                    // Numbering restarts at 1 on each call and is padded to four digits, e.g. the
                    // 12th job shows 0012; this is the row position, not the job ID.
                    strColItem.Add(string.Format("{0:D4}", intCnt));

                    //フォルダ名
                    strColItem.Add(SCHtmlDefine.CreateJobFolderName(cJobinfo.FullPath, STR_PATH_DEFAULT));

                    //ジョブ名（詳細にリンクをはる）
                    CAHref cHrefDetail = new CAHref(SCHtmlDefine.GetRelativePath(Path.Combine("Append", string.Format("{0}#{1}", "detail.html", string.Format("{0:D4}", cJobinfo.JobID))), 1), cJobinfo.Name);
                    strColItem.Add(cHrefDetail.CreateHyperLink());

                    //コメント
                    strColItem.Add(SCHtmlDefine.HtmlEncode(cJobinfo.Comment));
                    //処理方法
                    TypeConverter cConverter1 = TypeDescriptor.GetConverter(cJobinfo.AppendKind);
                    strColItem.Add(cConverter1.ConvertToString(cJobinfo.AppendKind));
                    //基ファイル名
                    strColItem.Add(Path.GetFileName(cJobinfo.PathSource));
                    //更新日
                    strColItem.Add(cJobinfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));

                    //行1行分追加
                    strDetailColList.Add(strColItem);
                }

                //HTMLファイル生成
                CCreateListHTML cCreateListHTML = new CCreateListHTML(STR_BODY_CLASS_NAME, STR_HTML_TITLE, STR_FUNC_NAME, CHtmlAllJobList.EJobKind.APPEND);
                // The header list and every row list must have the same length, since all of them
                // are passed together as one table.
                cCreateListHTML.CreateHTML(strHTMLPath, strHeaderColList, strDetailColList, dicAllJobListTable);

                bRet = true;
            }
            catch (Exception)
            {
                // Exceptions from the list writer reach the caller unchanged.
                throw;
            }
            return bRet;
        }
        #endregion

    }

}
