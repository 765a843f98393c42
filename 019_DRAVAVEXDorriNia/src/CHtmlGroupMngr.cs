/*
 * Gathers group records and writes them as two pages. The detail page has one CHtmlGroupJob
 * section per group, separated by rules. The list page is numbered, and its name links point at
 * each group's section in detail.html. SetGroupInfo must be called for every group before the
 * Create methods, which both read the list in insertion order and never clear it. Both Create
 * methods return true on success and rethrow any exception to the caller.
 */
using System;
using System.Collections.Generic;


namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// グループ設定に関するhtmlファイルを生成するクラス
    /// </summary>
    public class CHtmlGroupMngr
    {
        private const string STR_HEADER = "グループ設定登録リスト一覧";        // ヘッダー部分に出力する文字列

        private const string STR_HTML_TITLE = "グループ設定";                   // htmlファイルのタイトル項目に設定する文字列
        private const string STR_BODY_CLASS_NAME = "Grouo";                  // ボディ要素のクラス名

        private const string STR_FUNC_NAME = "グループ設定";                    // ジョブ管理対象

        // 一覧出力項目名
        private const string STR_GROUP_NAME = "グループ名";

        // グループ情報リスト
        private List<CGroupInfo> m_lstJobInfo = new List<CGroupInfo>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CHtmlGroupMngr()
        {

        }

        /// <summary>
        /// グループ情報を保持する
        /// </summary>
        /// <param name="cJobInfo"></param>
        public void SetGroupInfo(CGroupInfo cJobInfo)
        {
            // Groups are not de-duplicated, so one added twice appears twice on both pages.
            m_lstJobInfo.Add(cJobInfo);
        }


        /// <summary>
        /// グループ詳細htmlファイルを生成する
        /// </summary>
        /// <param name="strHTMLPath"></param>
        public bool CreateDetailHTML(string strHTMLPath,CHtmlOption cHtmlOption)
        {
            bool fRet = false;
            try
            {
                CHtml cHtml = new CHtml();
                //リンク先のcssファイルへのパスを指定する
                cHtml.CSSLinkPath = SCHtmlDefine.GetCSSFileLinkPath(1);

                //ボディ要素のクラス名を設定
                cHtml.SetBodyClassName(STR_BODY_CLASS_NAME);

                //指定したタイトルを出力
                cHtml.SetTitle(STR_HTML_TITLE);

                //ヘッダー部分を出力
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H1, string.Format("-{0}-", STR_HEADER));
                cHeadLine.SetClassName("Title");
                cHtml.AddBody(cHeadLine);

                //グループの数だけループ
                foreach (CGroupInfo cJobInfo in m_lstJobInfo)
                {
                    //グループ設定の情報を出力
                    CHtmlGroupJob cOutputJobInfo = new CHtmlGroupJob(cJobInfo);
                    // The return value is not checked. A group that fails leaves an error message
                    // in its own section, and the loop goes on to the next group.
                    cOutputJobInfo.CreateHTML(cHtml, cHtmlOption);

                    //ジョブ間を区切る横罫線を出力
                    CHorizontalRule hr = new CHorizontalRule();
                    cHtml.AddBody(hr);
                }

                //コピーライトを出力
                CSpan cCopyRight = new CSpan("Copyright &copy 2012 Sample Software Corporation");
                cCopyRight.SetClassName("CopyRight");
                cHtml.AddBody(cCopyRight);

                //指定したパスにHTMLファイルを生成
                cHtml.WriteHTML(strHTMLPath);


                // This is reached only after WriteHTML returns; an exception skips it and is
                // rethrown below.
                fRet = true;
            }
            catch (Exception e)
            {
                //メインの最上位ファンクションに引き上げる
                throw;
            }
            return fRet;
        }

        /// <summary>
        /// グループ一覧htmlファイルを生成する
        /// </summary>
        /// <param name="strHTMLPath"></param>
        public bool CreateListHtml(string strHTMLPath)
        {
            bool fRet = false;
            try
            {

                List<string> lstHeader = new List<string>();
                List<List<string>> lstBody = new List<List<string>>();

                //一覧出力項目
                lstHeader.Add("No");
                lstHeader.Add(STR_GROUP_NAME);
                lstHeader.Add("コメント");
                lstHeader.Add("更新日");


                //グループ詳細情報の数だけループ
                int nCount = 0;
                foreach (CGroupInfo cJobInfo in m_lstJobInfo)
                {
                    List<string> lstRow = new List<string>();

                    //NO
                    nCount++;
                    // Numbering follows list position, not JobID, so the first group is 0001
                    // whatever its ID.
                    lstRow.Add(string.Format("{0:D4}", nCount));

                    //詳細項目へのハイパーリンクを作成
                    CAHref cAHref = new CAHref(
                         string.Format("{0}#{1}", "detail.html", string.Format("{0:D4}", cJobInfo.JobID)),
                         cJobInfo.Name);
                    // The fragment is JobID padded to four digits, so JobID 42 gives
                    // detail.html#0042. This is the same id CHtmlGroupJob sets on the group's
                    // heading. Unlike the function button list, this path is not passed through
                    // GetRelativePath.
                    lstRow.Add(cAHref.CreateHyperLink());
                    // The comment is HTML-encoded before it goes into the cell.
                    lstRow.Add(SCHtmlDefine.HtmlEncode(cJobInfo.Comment));         // コメント
                    lstRow.Add(cJobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));    // 更新日

                    lstBody.Add(lstRow);
                }

                //一覧htmlを作成するクラスに値を設定して生成
                CCreateListHTML cCreateList = new CCreateListHTML(STR_BODY_CLASS_NAME, STR_HTML_TITLE, STR_FUNC_NAME);
                // CCreateListHTML receives the four header labels and rows whose columns follow
                // the same order.
                cCreateList.CreateHTML(strHTMLPath, lstHeader, lstBody);


                fRet = true;
            }
            catch (Exception e)
            {
                //メインの最上位ファンクションに引き上げる
                throw;
            }

            return fRet;
        }
    }
}
