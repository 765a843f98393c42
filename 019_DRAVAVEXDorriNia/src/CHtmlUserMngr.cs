/*
 * Collects CUserInfo records and renders them as two linked pages: a detail page with one section
 * per user, and a list page with one row per user. SetUserInfo is called for each user before
 * either Create method, since both walk the same list in insertion order. List rows link to
 * detail.html#NNNN, the four-digit JobID anchor that CHtmlUserJob gives each section. Those links
 * resolve only when the detail page is written as detail.html.
 */
using System.Collections.Generic;
using System.Windows.Forms;



namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ユーザー設定の情報をHTML出力する
    /// </summary>
    public class CHtmlUserMngr
    {
        #region フィールド

        #region クラス用固定文字列

        /// <summary>ヘッダー文字列</summary>
        const string STR_HEADER = "ユーザー設定登録リスト一覧";
        /// <summary>HTMLのTitle。</summary>
        const string STR_HTML_TITLE = "ユーザー設定";
        /// <summary>bodyのclass名</summary>
        const string STR_BODY_CLASS_NAME = "User";

        /// <summary>機能名</summary>
        const string STR_FUNC_NAME = "ユーザー設定";

        /// <summary>ユーザー名項目</summary>
        const string STR_USER_NAME = "ユーザー名";

        #endregion


        /// <summary>
        /// ジョブ情報リスト
        /// </summary>
        private List<CUserInfo> m_lstJobInfo = new List<CUserInfo>();

        #endregion

        #region メソッド

        #region Constractor

        /// <summary>
        /// Constractor
        /// </summary>
        public CHtmlUserMngr()
        {
        }

        #endregion

        #region ジョブ情報セット

        /// <summary>
        /// ユーザー情報リストにセットする
        /// </summary>
        /// <param name="cJobInfo">ユーザー情報</param>
        public void SetUserInfo(CUserInfo cJobInfo)
        {
            // Appends without checking for duplicates, so a record added twice gets two sections
            // and two list rows.
            m_lstJobInfo.Add(cJobInfo);
        }

        #endregion

        #region HTML作成

        /// <summary>
        /// 詳細情報HTML作成
        /// </summary>
        /// <param name="strHTMLPath">保存先</param>
        /// <param name="cHtmlOption">HTML作成オプションクラス</param>
        /// <returns>成功：true、失敗：false</returns>
        public bool CreateDetailHTML(string strHTMLPath, CHtmlOption cHtmlOption)
        {
            // 結果用変数
            bool bRes = false;

            // Any exception, including one from WriteHTML, is rethrown unchanged by the catch
            // below, so callers receive it rather than a false result.
            try
            {
                // HTMLクラス作成
                CHtml cOutHTML = new CHtml();

                // スタイルシートセット
                cOutHTML.CSSLinkPath = SCHtmlDefine.GetCSSFileLinkPath((int)SCHtmlDefine.ECSSFileType.COMMON);

                // bodyにクラス名セット
                cOutHTML.SetBodyClassName(STR_BODY_CLASS_NAME);

                //**********************************************************************
                //ユーザー設定一覧ヘッダーの作成
                //詳細情報一覧ヘッダーの作成
                {
            // HTMLクラスにタイトルセット
                    cOutHTML.SetTitle(STR_HTML_TITLE);


                    // 見出しクラスの作成
                    CHeadLine cHeadLine = new CHeadLine(
                        CHeadLine.EHeadLineType.H1,
                        string.Format("-{0}-", STR_HEADER));
                    // Title class, as on the other pages, so the shared COMMON stylesheet styles
                    // the H1 alike.
                    cHeadLine.SetClassName("Title");
                    cOutHTML.AddBody(cHeadLine);
                }

                //**********************************************************************
                //ユーザー設定各種情報テーブルの作成
                foreach (CUserInfo srtJobInfo in m_lstJobInfo)
                {
                    //各ユーザー情報HTML作成クラスインスタンス化
                    CHtmlUserJob cHtmlJobInfo = new CHtmlUserJob(srtJobInfo);

                    //各ユーザー情報のHTML作成
                    cHtmlJobInfo.CreateHTML(cOutHTML, cHtmlOption);

                    //**********************************************************************
                    // 水平線
                    CHorizontalRule cHorizontalRule = new CHorizontalRule();
                    // Each user's section is followed by a rule. CHtmlUserJob catches its own
                    // errors and its result is ignored, so later users are still added.
                    cOutHTML.AddBody(cHorizontalRule);
                }

                //**********************************************************************
                //フッターのコピーライトのリンクを追加。
                CSpan cCopyRrightSpan
                    = new CSpan("Copyright &copy 2012 Example Systems Corporation");
                cCopyRrightSpan.SetClassName("CopyRight");
                cOutHTML.AddBody(cCopyRrightSpan);

                //**********************************************************************
                // HTMLファイル出力
                cOutHTML.WriteHTML(strHTMLPath);

                bRes = true;
            }
            catch (System.Exception)
            {
                throw;
            }

            return bRes;   // 正常終了
        }
        #endregion

        #region リスト作成

        /// <summary>
        /// リスト作成
        /// </summary>
        /// <param name="strHTMLPath">保存先</param>
        /// <returns>成功：true、失敗：false</returns>
        public bool CreateListHtml(string strHTMLPath)
        {
            // No try block here: exceptions from building rows or writing the file propagate, and
            // a normal return is always true.
            bool bRes = false;

            //ヘッダー用リスト
            List<string> lstHeaderList = new List<string>();

            //アイテム用リストリスト
            List<List<string>> lstItemListList = new List<List<string>>();

            //ヘッダー入力
            lstHeaderList.Add("No");
            // Four header cells, matching the four cells added to each item list below.
            lstHeaderList.Add(STR_USER_NAME);
            lstHeaderList.Add("コメント");
            lstHeaderList.Add("更新日");

            // The row number counts 1, 2, 3 in list order and is separate from JobID, e.g. the
            // first row shows 0001 whatever its JobID.
            int nNo = 0;

            // アイテム用リストの作成
            foreach (CUserInfo srtJobInfo in m_lstJobInfo)
            {
                
                //アイテム用リスト作成
                List<string> lstItemList = new List<string>();

                // 初期化
                nNo++;

                //アイテム用リストにNo追加
                lstItemList.Add(string.Format("{0:D4}", nNo));
                // The link target is detail.html plus the D4-padded JobID, e.g. JobID 42 gives
                // detail.html#0042, matching the heading ID set by CHtmlUserJob.
                CAHref ulRefLink = new CAHref(string.Format("{0}#{1}", "detail.html", string.Format("{0:D4}", srtJobInfo.JobID)), srtJobInfo.Name);
                // The link text is the user name from the record; the comment cell below is
                // HTML-encoded.
                lstItemList.Add(ulRefLink.CreateHyperLink());

                // アイテム用リストにコメント登録
                lstItemList.Add(SCHtmlDefine.HtmlEncode(srtJobInfo.Comment));

                //アイテム用リストに時刻登録
                lstItemList.Add(srtJobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));

                // アイテム用リストをリストに登録
                lstItemListList.Add(lstItemList);
            }

            // リスト作成クラスのインスタンス生成
            CCreateListHTML cCreateList
                = new CCreateListHTML(STR_BODY_CLASS_NAME, STR_FUNC_NAME, STR_FUNC_NAME);

            //HTML情報作成
            cCreateList.CreateHTML(strHTMLPath, lstHeaderList, lstItemListList);

            // 正常終了
            bRes = true;

            return bRes;
        }

        #endregion

        #endregion
    }
}
