/*
 * Writes one group's section into a shared CHtml page. The section has a heading anchored by the
 * zero-padded group ID, a contents list of in-page links, and a detail table. It then has a member
 * table or a no-members notice, and a footer linking back to the heading and to list.html. The
 * contents links point at ids set later on the table headings, so the id formats in
 * SetContentsList, SetProcessDetailTable and SetMemberListTable must stay in step. Each step
 * catches its own exceptions, writes the message into the page and returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// グループの詳細情報に関するhtmlファイルを生成する
    /// </summary>
    class CHtmlGroupJob
    {
        // リンク文字
        private const string STR_INDEX_LIST_LINK = "グループ設定一覧へ";

        // クラス名
        private const string STR_CLASSNAME_MEMBER_LIST = "MemberList";      // 所属メンバー用

        // 表示エラー文字列
        private const string STR_ERROR_NOTHING_MEMBER = "グループに所属するメンバーが存在しません";
        /// <summary>
        /// Shown in the user-name column when a member ID has no entry in cHtmlOption.UserInfo.
        /// </summary>
        private const string STR_ERROR_MEMBER_ID = "設定されたユーザーが存在しません。";
        private const string STR_ERROR_FUNC_BUTTON = "機能ボタンが指定されていないか、存在しません。";


        // 見出し部分のid
        private const int ID_DETAIL_LIST = 1;
        /// <summary>
        /// Anchor suffixes are combined as JobID-suffix, so group 7 gives 7-1 for the detail table
        /// and 7-2 for the member list.
        /// </summary>
        private const int ID_MEMBER_LIST = 2;

        // グループ設定詳細見出し
        private const string STR_TITLE_GROUP_SETTING_DETAIL = "グループ設定詳細";

        private const string STR_GTROUP_NAME = "グループ名";            // グループ設定詳細内のテーブルの項目名
        private const string STR_FUNC_BUTTON = "機能ボタン";
        private const string STR_AUTHORITY = "権限";

        // CGroupInfo型変数
        CGroupInfo m_cJobInfo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cJobInfo"></param>
        public CHtmlGroupJob(CGroupInfo cJobInfo)
        {
            // The group record is kept for the life of this object, and every method reads from
            // it.
            m_cJobInfo = cJobInfo;
        }

        /// <summary>
        /// ＨＴＭＬ出力
        /// </summary>
        /// <returns></returns>
        public bool CreateHTML(CHtml cHtml, CHtmlOption cHtmlOption)
        {
            bool fRet = false;

            try
            {
                //ジョブ名を見出し出力する
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H2,
                    SCHtmlDefine.HtmlEncode(string.Format("＜{0}＞", m_cJobInfo.Name)));
                // The id is padded to four digits, so JobID 7 gives 0007. This matches the #0007
                // fragment built by CHtmlGroupMngr.CreateListHtml and by the footer link below.
                cHeadLine.SetID(m_cJobInfo.JobID.ToString("0000"));
                cHeadLine.SetClassName(string.Format("{0}", "Title"));
                cHtml.AddBody(cHeadLine);

                bool fCreateMemberList = false;
                //ユーザーが1件以上ある場合の見出し出力
                if (0 < m_cJobInfo.MemberID.Count)
                {
                    // The same flag decides both whether the contents list offers a member link
                    // and whether the member table is built, so that link never points at a
                    // missing anchor.
                    fCreateMemberList = true;
                }

                //リストへのリンク生成
                SetContentsList(cHtml,fCreateMemberList);

                //各種設定情報をテーブルで出力
                SetJobTable(cHtml, cHtmlOption, fCreateMemberList);

                //フッター設定
                CList cListFooter = new CList(CList.EListType.UL);
                cListFooter.SetClassName("Footer");

                // This link returns to the group's own H2 heading; {0:D4} yields the same
                // four-digit id as ToString("0000") above.
                CAHref cLink = new CAHref("#" + string.Format("{0:D4}", m_cJobInfo.JobID), "先頭へ");
                cListFooter.Add(cLink.CreateHyperLink());
                // The name is plain and relative, so the browser resolves it against the folder of
                // the page being written.
                CAHref index = new CAHref("list.html", STR_INDEX_LIST_LINK);
                cListFooter.Add(index.CreateHyperLink());
                cHtml.AddBody(cListFooter);


                fRet = true;

            }
            catch (Exception e)
            {
                // On any failure the error text becomes part of the page and false is returned.
                // CHtmlGroupMngr does not check the result and goes on with the next group.
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return fRet;
        }

        /// <summary>
        /// コンテンツ一覧出力
        /// </summary>
        /// <param name="cHtml"></param>
        /// <returns></returns>
        private bool SetContentsList(CHtml cHtml, bool fCreateMemberList)
        {
            bool fRet = false;
            try
            {
                //コンテンツ一覧を出力
                CList cListContents = new CList(CList.EListType.UL);
                cListContents.SetClassName("Contentslist");
                // The anchor is JobID-1 without zero padding, the same form as the id set in
                // SetProcessDetailTable.
                CAHref cLink = new CAHref("#" + string.Format("{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST), STR_TITLE_GROUP_SETTING_DETAIL);
                cListContents.Add(cLink.CreateHyperLink());

                if (fCreateMemberList)
                {
                    // This link is only offered when the group has members, the same condition
                    // under which SetMemberListTable creates the JobID-2 anchor.
                    CAHref cMemberLink = new CAHref("#" + string.Format("{0}-{1}", m_cJobInfo.JobID, ID_MEMBER_LIST), "所属メンバー");
                    cListContents.Add(cMemberLink.CreateHyperLink());
                }


                cHtml.AddBody(cListContents);

                fRet = true;
            }
            catch (Exception e)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return fRet;
        }

        /// <summary>
        /// テーブル出力
        /// </summary>
        /// <param name="cHtml"></param>
        /// <param name="cHtmlOption"></param>
        /// <param name="fCreateMemberList"></param>
        /// <returns></returns>
        private bool SetJobTable(CHtml cHtml, CHtmlOption cHtmlOption, bool fCreateMemberList)
        {

            bool fRet = false;
            try
            {
                //各項目詳細内容をテーブルで出力
                SetProcessDetailTable(cHtml, cHtmlOption);

                //所属メンバー一覧のテーブルを作成
                if (fCreateMemberList)
                {
                    SetMemberListTable(cHtml, cHtmlOption);
                }
                else
                {
                    // Groups with an empty MemberID collection get this paragraph instead of a
                    // table, and no JobID-2 anchor is created.
                    CParagraph cPara = new CParagraph(STR_ERROR_NOTHING_MEMBER);
                    cHtml.AddBody(cPara);
                }

                fRet = true;
            }
            catch (Exception e)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return fRet;
        }


        /// <summary>
        /// グループ設定詳細テーブルを作成
        /// </summary>
        /// <param name="cHtml"></param>
        /// <returns></returns>
        private bool SetProcessDetailTable(CHtml cHtml, CHtmlOption cHtmlOption)
        {
            bool fRet = false;
            try
            {
                //見出し出力
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H3, STR_TITLE_GROUP_SETTING_DETAIL);
                cHeadLine.SetClassName("Caption");
                cHeadLine.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST));
                cHtml.AddBody(cHeadLine);

                // Each label is used once. A repeated label would make Dictionary.Add throw, and
                // the catch below would turn that into an error message in the page.
                Dictionary<string, string> dicData = new Dictionary<string, string>();

                // 管理ID
                dicData.Add("管理ID", SCHtmlDefine.HtmlEncode(m_cJobInfo.JobID.ToString()));

                // グループ名
                dicData.Add(STR_GTROUP_NAME, SCHtmlDefine.HtmlEncode(m_cJobInfo.Name));

                // コメント
                dicData.Add("コメント", SCHtmlDefine.HtmlEncode(m_cJobInfo.Comment));

                // 属性
                dicData.Add("属性", SCHtmlDefine.GetAttribute(m_cJobInfo.Readonly));

                // DataNature Smartフォルダー
                if (CGroupInfo.EPublicColderControl.DO == m_cJobInfo.PublicColderControl)
                {
                    // Any value other than DO is shown as not public.
                    dicData.Add("DataNature Smartフォルダーを公開する", "する");
                }
                else
                {
                    dicData.Add("DataNature Smartフォルダーを公開する", "しない");
                }

                // The folder row exists only for public groups, so private groups have one row
                // fewer.
                if (CGroupInfo.EPublicColderControl.DO == m_cJobInfo.PublicColderControl)
                {
                    dicData.Add("DataNature Smartフォルダー", m_cJobInfo.FolderPublic);
                }

                // 作成日
                dicData.Add("作成日", m_cJobInfo.DateCreate.ToString("yyyy/MM/dd HH:mm:ss"));

                // 更新日
                dicData.Add("更新日", m_cJobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));

                CTable cTable;
                // The table comes back through the out parameter and receives its class before it
                // is added to the page.
                SCHtmlDefine.CreateTable(dicData, out cTable);
                cTable.SetClassName("DetailList");
                cHtml.AddBody(cTable);

                fRet = true;

            }
            catch (Exception e)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return fRet;
        }


        /// <summary>
        /// グループに所属するメンバーのテーブルを作成
        /// </summary>
        /// <param name="cHtml"></param>
        /// <returns></returns>
        private bool SetMemberListTable(CHtml cHtml, CHtmlOption cHtmlOption)
        {
            // There is no try/catch here, so an exception propagates to SetJobTable, which writes
            // the message and returns false. In that case the heading is already on the page but
            // the table is not, because the table is added only after the loop.
            bool fRet = false;


            //見出し出力
            CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H3, "所属メンバー");
            cHeadLine.SetClassName("Caption");
            // This sets the JobID-2 anchor that the contents list links to.
            cHeadLine.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_MEMBER_LIST));
            cHtml.AddBody(cHeadLine);

            //ユーザー部分のテーブル生成
            CTable cTable = new CTable();
            cTable.SetClassName(STR_CLASSNAME_MEMBER_LIST);

            //ヘッダー出力
            CTableRow headerRow = new CTableRow();
            headerRow.AddHeader("No");     // No
            headerRow.AddHeader("管理ID");
            headerRow.AddHeader("ユーザー名");        // ユーザー名
            headerRow.AddHeader("コメント");                  // コメント

            cTable.Add(headerRow);

            //所属するユーザー分のループ
            int nCount = 0;
            foreach (UInt64 nUserID in m_cJobInfo.MemberID)
            {
                // The row number is the 1-based position in MemberID padded to four digits, giving
                // 0001, 0002 and so on.
                nCount++;

                CTableRow row = new CTableRow();
                row.AddData(string.Format("{0:D4}", nCount));

                // Members are resolved through the shared UserInfo lookup keyed by user ID. The ID
                // shown comes from the user record's JobID.
                if (cHtmlOption.UserInfo.ContainsKey(nUserID))
                {
                    row.AddData(SCHtmlDefine.HtmlEncode(cHtmlOption.UserInfo[nUserID].JobID.ToString()));
                    row.AddData(SCHtmlDefine.HtmlEncode(cHtmlOption.UserInfo[nUserID].Name));
                    row.AddData(SCHtmlDefine.HtmlEncode(cHtmlOption.UserInfo[nUserID].Comment));
                }
                else
                {
                    // For an unknown ID, the raw ID fills the ID column and the error message
                    // fills the name column. The comment is left empty so the row still has four
                    // cells like the header.
                    row.AddData(SCHtmlDefine.HtmlEncode(nUserID.ToString()));
                    row.AddData(SCHtmlDefine.HtmlEncode(STR_ERROR_MEMBER_ID));
                    row.AddData(string.Empty);
                }

                cTable.Add(row);
            }

            cHtml.AddBody(cTable);

            fRet = true;

            return fRet;
        }
    }
}
