/*
 * Appends one user's section to a shared HTML document. The section has an H2 headed by the user
 * name and anchored by a four-digit job ID, a key/value detail table, and a footer with a
 * back-to-top link and a link to list.html. The owner builds one instance per CUserInfo and calls
 * CreateHTML on the same CHtml, so job IDs must differ between users for the anchors to be unique.
 * Function-button names are resolved through the FuncButtonInfo map of the CHtmlOption passed in.
 */
using System.Collections.Generic;
using System.Windows.Forms;


namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ユーザーの情報をHTML出力する
    /// </summary>
    class CHtmlUserJob
    {
        #region フィールド

        #region クラス用固定文字列
        /// <summary>リスト一覧へのリンク</summary>
        const string STR_INDEX_LIST_LINK = "ユーザー設定一覧へ";

        // 見出し文字列
        /// <summary>ユーザー設定の詳細情報表</summary>
        const string STR_TITLE_USER_SETTING_DETAIL = "ユーザー設定詳細";

        /// <summary>ユーザー名項目</summary>
        const string STR_USER_NAME = "ユーザー名";
        /// <summary>フルネーム項目</summary>
        const string STR_FULL_NAME = "フルネーム";
        /// <summary>ユーザーを無効にする項目</summary>
        const string STR_INVALIDE_USER = "ユーザーを無効にする";

        /// <summary>権限項目</summary>
        const string STR_AUTHORITY = "権限";

        /// <summary>機能ボタン制御を適用する項目</summary>
        const string STR_FUNCBUTTON_CONTROL = "機能ボタン制御を適用する";
        /// <summary>機能ボタン名項目</summary>
        const string STR_FUNCBUTTON_NAME = "機能ボタン名";
        /// <summary>機能ボタン未登録項目</summary>
        const string STR_ERROR_FUNC_BUTTON = "機能ボタンが指定されていないか、存在しません。";
        #endregion


        #region テーブルのclassNameとリンク用ID

        /// <summary>ジョブリスト詳細</summary>
        const int ID_DETAIL_LIST = 1;
        #endregion

        /// <summary>
        /// ユーザー用Infoクラス
        /// </summary>
        private CUserInfo m_cJobInfo;

        #endregion

        #region メソッド

        #region Constractor

        /// <summary>
        /// Constractor
        /// </summary>
        /// <param name="cJobInfo">ジョブ設定情報</param>
        public CHtmlUserJob(CUserInfo cJobInfo)
        {
            // The user record read by both methods; nothing in this class modifies it.
            m_cJobInfo = cJobInfo;
        }

        #endregion

        #region HTML作成

        /// <summary>
        /// 各ユーザー情報のHTML作成
        /// </summary>
        /// <param name="cHtml">HTMLクラス</param>
        /// <param name="cHtmlOption">HTML作成オプションクラス</param>
        /// <returns>成功：true、失敗：false</returns>
        public bool CreateHTML(CHtml cHtml, CHtmlOption cHtmlOption)
        {
            bool bRes = false;

            // Exceptions from the heading, the detail table or the footer are passed to
            // SetErrorMessageOfHtml and give false; the shared document keeps whatever was
            // appended before the failure.
            try
            {
                //**********************************************************************
                // ジョブ設定項目の作成
                //見出し情報リンクの作成
                CHeadLine cHeadLine = 
                    new CHeadLine(CHeadLine.EHeadLineType.H2, 
                    SCHtmlDefine.HtmlEncode(string.Format("＜{0}＞", m_cJobInfo.Name)));
                // 各種設定へのリンクようにIDをセットしておく
                cHeadLine.SetID(m_cJobInfo.JobID.ToString("0000"));
                // The H2's ID is JobID padded to four digits, e.g. JobID 7 gives "0007". The list
                // page links to detail.html#0007, and the 先頭へ link below targets the same value.
                cHeadLine.SetClassName(string.Format("{0}", "Title"));
                cHtml.AddBody(cHeadLine);

                //**********************************************************************
                // 各種設定情報のクラスの作成
                SetProcessDetailTable(cHtml, cHtmlOption);

                //**********************************************************************
                //フッターのリンクの作成
                CList cFooterList = new CList(CList.EListType.UL);
                cFooterList.SetClassName("Footer");
                //先頭へ戻るリンクの作成
                CAHref cUserJobLink
                    = new CAHref(string.Format("#{0}", string.Format("{0:D4}", m_cJobInfo.JobID)), "先頭へ");
                // The href built with D4 has the same text as ToString("0000") above, so 先頭へ jumps
                // back to this user's heading.
                cFooterList.Add(cUserJobLink.CreateHyperLink());

                //リスト一覧へのリンク作成
                CAHref cJobListIndexLink = new CAHref("list.html", STR_INDEX_LIST_LINK);
                // Relative link to list.html. It resolves when the list page made by
                // CHtmlUserMngr.CreateListHtml is saved under that name beside this page.
                cFooterList.Add(cJobListIndexLink.CreateHyperLink());

                // HTMLにリスト追加
                cHtml.AddBody(cFooterList);

                bRes = true;
            }
            catch (System.Exception e)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return bRes;
        }

        /// <summary>
        /// 各種設定情報テーブル作成
        /// </summary>
        /// <param name="cHtml">HTMLクラス</param>
        /// <param name="cHtmlOption">HTML作成オプションクラス</param>
        /// <returns>成功：true、失敗：false</returns>
        private bool SetProcessDetailTable(CHtml cHtml, CHtmlOption cHtmlOption)
        {
            bool bRes = false;

            try
            {
                // 見出し作成
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H3, STR_TITLE_USER_SETTING_DETAIL);
                // The caption's ID is the unpadded JobID joined to ID_DETAIL_LIST, e.g. JobID 7
                // gives "7-1", so it differs from the padded H2 ID.
                cHeadLine.SetClassName("Caption");
                // 各種設定へのリンクようにIDをセットしておく
                cHeadLine.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST));
                cHtml.AddBody(cHeadLine);

                // 表生成処理
                Dictionary<string, string> dicJobInfoTable = new Dictionary<string, string>();
                // Text fields are HTML-encoded before insertion; the labels become the first
                // column of the table built by CreateTable.
                dicJobInfoTable.Add("管理ID", SCHtmlDefine.HtmlEncode(m_cJobInfo.JobID.ToString()));
                dicJobInfoTable.Add(STR_USER_NAME, SCHtmlDefine.HtmlEncode(m_cJobInfo.Name));
                dicJobInfoTable.Add("コメント", SCHtmlDefine.HtmlEncode(m_cJobInfo.Comment));
                // The Readonly flag is turned into display text by GetAttribute.
                dicJobInfoTable.Add("属性", SCHtmlDefine.GetAttribute(m_cJobInfo.Readonly));
                dicJobInfoTable.Add(STR_FULL_NAME, SCHtmlDefine.HtmlEncode(m_cJobInfo.FullName));

                // ユーザーを無効にする設定によって文字列を切り分け
                switch (m_cJobInfo.Authority)
                {
                    // Only the Invalid authority prints する; every other authority value prints
                    // しない.
                    case CUserInfo.EAuthority.Invalid:
                        dicJobInfoTable.Add(STR_INVALIDE_USER, "する");
                        break;

                    default:
                        dicJobInfoTable.Add(STR_INVALIDE_USER, "しない");
                        break;
                }

                // Only DO prints する here, and only DO adds the button-name row below.
                switch (m_cJobInfo.FuncButtonControl)
                {
                    case CUserInfo.EFuncButtonControl.DO:
                        dicJobInfoTable.Add(STR_FUNCBUTTON_CONTROL, "する");
                        break;

                    default:
                        dicJobInfoTable.Add(STR_FUNCBUTTON_CONTROL, "しない");
                        break;
                }

                // 機能ボタンの登録ありの場合にだけ出力
                if (CUserInfo.EFuncButtonControl.DO == m_cJobInfo.FuncButtonControl)
                {
                    // 未登録の場合のみ文字列切り分け
                    string strFuncButtonName = "";
                    // When FuncButtonID is missing from the option's FuncButtonInfo, the row shows
                    // the not-registered message instead of a name.
                    if (true == cHtmlOption.FuncButtonInfo.ContainsKey( m_cJobInfo.FuncButtonID ))
                    {
                        strFuncButtonName = SCHtmlDefine.HtmlEncode(
                            cHtmlOption.FuncButtonInfo[ m_cJobInfo.FuncButtonID ].Name);
                    }
                    else
                    {
                        strFuncButtonName = STR_ERROR_FUNC_BUTTON;
                    }
                    // 機能ボタン項目はその都度登録されているIDがあればその時セットする
                    dicJobInfoTable.Add(STR_FUNCBUTTON_NAME, strFuncButtonName);
                }

                // Enum settings are turned into display text by GetEnumMessage, given their enum
                // type.
                dicJobInfoTable.Add("DataNature Smart フォルダーへのアップロードを有効にする"
                    , CCommon.GetEnumMessage(m_cJobInfo.UploadToPublicFolder, typeof(CUserInfo.EUploadToPublicFolder)));
                
                dicJobInfoTable.Add("パラメーターファイル作成機能を有効にする"
                    , CCommon.GetEnumMessage(m_cJobInfo.CreateParameterFile, typeof(CUserInfo.ECreateParameterFile)));

                // Both dates use a fixed pattern with 24-hour time and are not HTML-encoded.
                dicJobInfoTable.Add("作成日", m_cJobInfo.DateCreate.ToString("yyyy/MM/dd HH:mm:ss"));
                dicJobInfoTable.Add("更新日", m_cJobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));

                CTable cTable;  // Table
                // CreateTable's flag is ignored; bRes becomes true once the table has been
                // appended.
                SCHtmlDefine.CreateTable(dicJobInfoTable, out cTable);  // テーブルの作成
                cTable.SetClassName("DetailList");
                cHtml.AddBody(cTable);  // HtmlにTableセット
                bRes = true;
            }
            catch (System.Exception e)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return bRes;
        }

        #endregion

        #endregion
    }
}
