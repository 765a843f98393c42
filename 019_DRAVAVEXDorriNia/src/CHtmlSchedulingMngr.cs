/*
 * Collects scheduling settings and writes two HTML pages from them: a detail page with one section
 * per setting, and a list page with one row per setting linking into it. Settings are queued
 * through SetSchedulingInfo, and both Create methods walk that list in insertion order, so every
 * setting must be added before either is called. The list links rely on the four-digit anchor that
 * CHtmlSchedulingJob puts on each setting's heading.
 */
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    class CHtmlSchedulingMngr
    {
        #region 文字列定義

        /// <summary>文字列定義：タイトル</summary>
        private const string STR_HEADER = "スケジュール運用設定登録リスト一覧";
        /// <summary>文字列定義：一覧のタイトル</summary>
        private const string STR_TITLE = "スケジュール運用設定";

        /// <summary>文字列定義</summary>
        private const string STR_HTML_TITLE = "スケジュール運用設定";
        private const string STR_BODY_CLASS_NAME = "Scheduling";
        /// <summary>
        /// Passed with each setting's FullPath to CreateJobFolderName to derive the folder column
        /// of the list page.
        /// </summary>
        private const string STR_PATH_DEFAULT = @"DataNatureの管理\スケジュール運用設定\";
        private const string STR_FUNC_NAME = "スケジュール運用設定";
        private const string STR_SELECTET_JOB_INFO_COUNT = "登録ジョブ数";
        private const string STR_ERROR_NOT_TASK = "タスクに登録されていません";

        #endregion

        /// <summary>オプション情報</summary>
        private COptionInfo m_optionInfo;
        /// <summary>スケジュール設定情報</summary>
        private List<CSchedulingInfo> m_lstJobInfo = new List<CSchedulingInfo>();


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="optionInfo">スケジュール設定情報オプション</param>
        public CHtmlSchedulingMngr(COptionInfo optionInfo)
        {
            // リストの要素を削除
            m_lstJobInfo.Clear();

            // The same option object is handed to every CHtmlSchedulingJob built for the detail
            // page.
            m_optionInfo = optionInfo;
        }

        /// <summary>
        /// スケジュール設定情報（ジョブ出力）管理
        /// </summary>
        /// <param name="cJobInfo">スケジュール設定情報</param>
        public void SetSchedulingInfo(CSchedulingInfo cJobInfo)
        {
            // There is no duplicate check, so a setting added twice is rendered twice on both
            // pages.
            m_lstJobInfo.Add(cJobInfo);
        }

        /// <summary>
        /// ジョブ詳細情報の出力
        /// </summary>
        /// <param name="strHTMLPath">詳細情報の出力先</param>
        /// <param name="cHtmlOption">ジョブ出力情報</param>
        public bool CreateDetailHTML(string strHTMLPath, CHtmlOption cHtmlOption)
        {
            bool fRet = false;

            try
            {
                CHtml cHtml = new CHtml();

                // The CSS link uses level argument 1, the same value the job-name links use in
                // CHtmlSchedulingJob.
                cHtml.CSSLinkPath = SCHtmlDefine.GetCSSFileLinkPath(1);    //CSSファイルのパス
                cHtml.SetTitle(STR_FUNC_NAME);

                // 本体
                cHtml.SetBodyClassName(STR_BODY_CLASS_NAME);

                // タイトル
                // 処理名（ヘッダー）
                CHeadLine h = new CHeadLine(CHeadLine.EHeadLineType.H1, "-" + STR_HEADER + "-");
                h.SetClassName("Title");
                // 出力
                cHtml.AddBody(h);

                // ジョブ数分のデータ作成
                foreach (CSchedulingInfo cJobInfo in m_lstJobInfo)
                {
                    // A new renderer per setting writes straight into the shared cHtml. Its bool
                    // result is not checked, because failures show up as messages inside the page.
                    CHtmlSchedulingJob cHtmlJob = new CHtmlSchedulingJob(cJobInfo, m_optionInfo);

                    // HTML作成（アラート通知の宛先、ジョブ設定を出力）
                    cHtmlJob.CreateHTML(cHtml, cHtmlOption);

                    // $$$<<<< 2013.10.30 Add 各HTMLの間に水平線を挿入
                    // 水平線でテーブルと分ける
                    CHorizontalRule hr = new CHorizontalRule();
                    // A rule follows every section, including the last, separating it from the
                    // next section or from the footer.
                    cHtml.AddBody(hr);
                    // $$$>>>> 2013.10.30 Add 各HTMLの間に水平線を挿入
                }

                // フッター出力
                CSpan clCopyRight = new CSpan("Copyright &copy 2012 Example Corporation");
                // The footer span is added after all sections and just before the file is written.
                clCopyRight.SetClassName("CopyRight");
                cHtml.AddBody(clCopyRight);

                // Nothing reaches disk until this call. An exception here or earlier propagates
                // through the rethrow below, so fRet becomes true only once writing has finished.
                cHtml.WriteHTML(strHTMLPath);

                fRet = true;
            }
            catch
            {
                throw;
            }

            // Exceptions are rethrown rather than signalled through the return value.
            return (fRet);
        }

        /// <summary>
        /// ジョブ一覧情報の出力
        /// </summary>
        /// <param name="strHTMLPath">一覧情報の出力先</param>
        public bool CreateListHtml(string strHTMLPath)
        {
            bool fRet = false;

            // 一覧表示項目名
            List<string> lstClmName = new List<string>();
            // 一覧表示項目データ
            List<List<string>> lstTotalData = new List<List<string>>();

            // 表示項目名を作成
            lstClmName.Add("No");
            // Seven column names are defined. Each row built below must add seven values in the
            // same order.
            lstClmName.Add("フォルダ名");
            lstClmName.Add("タスク名");
            lstClmName.Add("コメント");
            lstClmName.Add("スケジュール");
            lstClmName.Add(STR_SELECTET_JOB_INFO_COUNT);
            lstClmName.Add("更新日");

            // Incremented before use and formatted with D4, so the first row shows 0001.
            int iNo = 0;

            CCreateListHTML clCreateListHTML;

            // ジョブ数分のデータ作成
            foreach (CSchedulingInfo cJobInfo in m_lstJobInfo)
            {
                List<string> lstData = new List<string>();
                iNo++;
                // No表示
                lstData.Add(iNo.ToString("D4"));

                // フォルダ名（フルパスからパスを除いたものが設定される）
                lstData.Add(SCHtmlDefine.CreateJobFolderName(cJobInfo.FullPath, STR_PATH_DEFAULT));
                // タスク名
                CAHref a = new CAHref(string.Format("{0}#{1:D4}", "detail.html", cJobInfo.JobID), cJobInfo.Name);
                // Targets detail.html plus the padded anchor, so JobID 7 gives detail.html#0007,
                // the id CHtmlSchedulingJob sets on that setting's heading. The name is passed
                // without HtmlEncode, unlike the comment column.
                lstData.Add(a.CreateHyperLink());
                // コメント
                lstData.Add(SCHtmlDefine.HtmlEncode(cJobInfo.Comment));

                // スケジュール運用設定一覧情報のスケジュールの出力をエスケープ処理する
                if (!string.IsNullOrEmpty(cJobInfo.TaskInfo.TriggerDescription))
                {
                    lstData.Add(SCHtmlDefine.HtmlEncode(cJobInfo.TaskInfo.TriggerDescription));
                }
                else    // タスクスケジュールの登録に失敗したことを表現
                {
                    // Same fallback as on the detail page when no trigger description exists.
                    lstData.Add(STR_ERROR_NOT_TASK);
                }

                // ジョブの登録件数
                lstData.Add(cJobInfo.SelectedJobInfo.Count.ToString());

                // 更新日
                lstData.Add(cJobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));

                // リストにデータを追加
                lstTotalData.Add(lstData);
            }

            //HTML作成クラスのインスタンス化
            clCreateListHTML = new CCreateListHTML(STR_BODY_CLASS_NAME, STR_HTML_TITLE, STR_TITLE);


            //一覧データ（データ本体と項目名）をセットして、HTMLの作成を依頼する
            clCreateListHTML.CreateHTML(strHTMLPath, lstClmName, lstTotalData);

            // There is no try block here. Exceptions from building rows or from CreateHTML go
            // straight to the caller, so reaching this line means the page was handed over without
            // one.
            fRet = true;

            return (fRet);
        }
    }
}
