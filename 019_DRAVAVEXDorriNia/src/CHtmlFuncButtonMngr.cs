/*
 * Collects function button entries and writes them as two HTML pages: a detail page with one
 * section per entry, and a numbered list page whose name cells link into the detail page.
 * SetFuncButtonInfo must be called for every entry before either Create method, because both read
 * the same list in insertion order and neither clears it. CHtmlFuncButtonJob builds each entry's
 * section inside one shared CHtml. CCreateListHTML builds the list page from header labels and row
 * strings. Both Create methods return true on success and rethrow any exception.
 */
using System;
using System.Collections.Generic;
using System.IO;


namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 機能ボタン設定に関するhtmlファイルを生成するクラス
    /// </summary>
    public class CHtmlFuncButtonMngr
    {
        private const string STR_HEADER = "機能ボタン設定登録リスト一覧";          // ヘッダー部分に出力する文字列
        private const string STR_FUNCBUTTON_NAME = "機能ボタン名";                // 出力する一覧項目名


        private const string STR_HTML_TITLE = "機能ボタン設定";                   // htmlファイルのタイトル項目に設定する文字列
        private const string STR_BODY_CLASS_NAME = "FuncButton";                  // ボディ要素のクラス名

        private const string STR_PATH_DEFAULT = "DataNatureの管理\\ジョブ設定\\機能ボタン設定\\";
        // メニューフォームから実行した際に、管理コンソールフォルダからの相対パス

        private const string STR_FUNC_NAME = "機能ボタン設定";                    // ジョブ管理対象

        // 機能ボタン情報リスト
        private List<CFuncButtonInfo> m_lstJobInfo = new List<CFuncButtonInfo>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CHtmlFuncButtonMngr()
        {
            m_lstJobInfo.Clear();

        }

        /// <summary>
        /// 機能ボタン情報を保持する
        /// </summary>
        /// <param name="cJobInfo"></param>
        public void SetFuncButtonInfo(CFuncButtonInfo cJobInfo)
        {
            // Entries are not de-duplicated, so adding the same entry twice gives two detail
            // sections and two list rows.
            m_lstJobInfo.Add(cJobInfo);
        }


        /// <summary>
        /// 機能ボタン詳細htmlファイルを生成する
        /// </summary>
        /// <param name="strHTMLPath"></param>
        public bool CreateDetailHTML(string strHTMLPath, CHtmlOption cHtmlOption)
        {
            // Set to true once the file has been written; failures
            // surface as exceptions instead.
            bool fRet = false;
            try
            {
                // Elements are added to this CHtml in the order they should appear on the page,
                // and WriteHTML then writes the page in one step.
                CHtml cHtml = new CHtml();

                //ボディ要素のクラス名を設定
                cHtml.SetBodyClassName(STR_BODY_CLASS_NAME);

                //DSFファイルへのパスを出力する場合には必要なパラメータを設定
                cHtml.CsvItemNameHtmFolder = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(strHTMLPath), "csv");
                // The folder above is the output file's directory plus csv, so
                // out\FunctionButton\detail.html gives out\FunctionButton\csv. This value is the
                // matching relative link name. If strHTMLPath has no directory part,
                // GetDirectoryName returns an empty string and the folder is just csv.
                cHtml.CsvItemNameHtmlLinkFolder = "csv";

                //リンク先のcssファイルへのパスを指定する
                cHtml.CSSLinkPath = SCHtmlDefine.GetCSSFileLinkPath(1);

                //指定したタイトルを出力
                cHtml.SetTitle(STR_HTML_TITLE);

                //ヘッダー部分を出力
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H1, string.Format("-{0}-", STR_HEADER));
                cHeadLine.SetClassName("Title");
                cHtml.AddBody(cHeadLine);

                //機能ボタンの数だけループ
                foreach (CFuncButtonInfo cJobInfo in m_lstJobInfo)
                {
                    //機能ボタン設定の情報を出力
                    CHtmlFuncButtonJob cOutputJobInfo = new CHtmlFuncButtonJob(cJobInfo);
                    // Each entry writes its own section into the shared page before its separator
                    // is added.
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
        /// 機能ボタン設定一覧htmlファイルを生成する
        /// </summary>
        /// <param name="strHTMLPath"></param>
        /// <param name="dicAllJobListTable"></param>
        public bool CreateListHtml(string strHTMLPath, Dictionary<CHtmlAllJobList.EJobKind, CTable> dicAllJobListTable)
        {
            bool fRet = false;
            try
            {

                List<string> lstHeader = new List<string>();
                List<List<string>> lstBody = new List<List<string>>();

                //一覧出力項目
                lstHeader.Add("No");
                lstHeader.Add(STR_FUNCBUTTON_NAME);
                lstHeader.Add("コメント");
                lstHeader.Add("更新日");


                //機能ボタン詳細情報の数だけループ
                int nCount = 0;
                foreach (CFuncButtonInfo cJobInfo in m_lstJobInfo)
                {
                    List<string> lstRow = new List<string>();

                    //NO
                    nCount++;
                    // Row numbers are the entry's 1-based position in the list, padded to four
                    // digits, so the third entry gives 0003 whatever its JobID.
                    lstRow.Add(string.Format("{0:D4}", nCount));

                    //詳細項目へのハイパーリンクを作成
                    CAHref cAHref = new CAHref(
                         SCHtmlDefine.GetRelativePath(Path.Combine("FunctionButton", string.Format("{0}#{1}", "detail.html", string.Format("{0:D4}", cJobInfo.JobID))), 1),
                         cJobInfo.Name);
                    // The link points to detail.html under the FunctionButton folder, with a
                    // fragment of JobID padded to four digits (JobID 12 gives #0012). It goes
                    // through GetRelativePath with level 1, the same level used for the stylesheet
                    // link.
                    lstRow.Add(cAHref.CreateHyperLink());
                    // The comment is HTML-encoded before it goes into the cell, while the name
                    // cell above holds the markup returned by CreateHyperLink.
                    lstRow.Add(SCHtmlDefine.HtmlEncode(cJobInfo.Comment));         // コメント
                    // The update date uses a fixed 24-hour format, for example 2024/01/05 09:03:07
                    // style text.
                    lstRow.Add(cJobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));    // 更新日

                    lstBody.Add(lstRow);
                }

                //一覧htmlを作成するクラスに値を設定して生成
                CCreateListHTML cCreateList = new CCreateListHTML(STR_BODY_CLASS_NAME, STR_HTML_TITLE, STR_FUNC_NAME);
                // Each row carries the four columns in header order: No, name link, comment,
                // update date.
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
