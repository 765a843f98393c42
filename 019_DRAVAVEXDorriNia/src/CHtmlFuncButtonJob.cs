/*
 * Renders one function-button job as a section of a shared HTML page: a heading, a contents list,
 * a detail table, a settings table, and a footer linking to the job heading and list.html. The
 * settings table gets one row for each of four screens. SetScreenFuncButton builds each row from a
 * toolbar-setting string in which spaces separate toolbars and commas separate button codes. Each
 * builder catches its own exceptions, writes the message into the page and returns false, and no
 * caller checks these results.
 */
using System;
using System.Collections.Generic;


namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 機能ボタンジョブHTML生成クラス
    /// </summary>
    class CHtmlFuncButtonJob : VCJobBase
    {
        /// <summary>
        /// 一覧へのリンク文
        /// </summary>
        private const string STR_INDEX_LIST_LINK = "機能ボタン設定一覧へ";
        #region クラス名[string]
        /// <summary>
        /// クラス名-リターンコード
        /// </summary>
        private const string STR_CLASSNAME_RETURNCODE = "ReturnCode";
        #endregion
        #region エラーメッセージ[string]
        /// <summary>
        /// エラーメッセージ-出力項目が設定されていないときのエラーメッセージ
        /// </summary>
        private const string STR_ERR_SELECT_ITEM_NOTHING = "出力項目が選択されていません";
        #endregion
        #region 目次リンク用ID [int]
        /// <summary>
        /// 詳細処理に飛ぶための目次リンクID
        /// </summary>
        private const int ID_DETAIL_LIST = 1;
        /// <summary>
        /// 機能ボタン処理に飛ぶための目次リンクID
        /// </summary>
        private const int ID_FUNC_BUTTON = 2;
        #endregion

        #region ヘッダー [string]
        /// <summary>
        /// ヘッダー-画面名
        /// </summary>
        private const string STR_HEADER_SCREEN = "画面名";
        /// <summary>
        /// ヘッダー-ツールバー名
        /// </summary>
        private const string STR_HEADER_TOOLBAR = "ツールバー名";
        /// <summary>
        /// ヘッダー-機能ボタン名
        /// </summary>
        private const string STR_HEADER_FUNCBUTTON = "機能ボタン名";

        #endregion

        /// <summary>
        /// 画面用データ1
        /// </summary>
        private const string STR_NONE = "-";

        #region クラス名
        /// <summary>
        /// 列設定に用いているクラス名(詳細列)
        /// </summary>
        private const string STR_CLASSNAME_MAKECOL = "MakeCol";
        #endregion

        /// <summary>
        /// 機能ボタンジョブ情報
        /// </summary>
        CFuncButtonInfo m_cJobInfo;

        /// <summary>
        /// CHtmlFuncButtonJobデフォルトコンストラクタ
        /// </summary>
        /// <param name="cJobInfo">機能ボタン情報クラス</param>
        public CHtmlFuncButtonJob(CFuncButtonInfo cJobInfo)
        {
            // The job every builder reads; one instance renders one job's section.
            m_cJobInfo = cJobInfo;
        }

        /// <summary>
        /// 機能ボタン設定HTML生成処理
        /// </summary>
        /// <param name="cHtml">HTML</param>
        /// <param name="cHtmlOption">Htmlオブション</param>
        /// <returns>機能ボタンHTML作成成否</returns>
        public bool CreateHTML(CHtml cHtml, CHtmlOption cHtmlOption)
        {
            bool fRet = false;

            try
            {
                // The job name is wrapped in full-width angle brackets before encoding, so both
                // are encoded together.
                CHeadLine cJobName = new CHeadLine(CHeadLine.EHeadLineType.H2, SCHtmlDefine.HtmlEncode(string.Format("＜{0}＞", m_cJobInfo.Name)));
                // The heading id is the job ID padded to four digits, e.g. JobID 7 gives "0007".
                cJobName.SetID(string.Format("{0:0000}", m_cJobInfo.JobID)); // ジョブ名
                cJobName.SetClassName(string.Format("{0}", "Title")); // ジョブ名
                cHtml.AddBody(cJobName);

                //ジョブの目次処理
                SetContantsList(cHtml);

                SetJobTable(cHtml, cHtmlOption);

                //ページトップやインデックスリストに戻る処理
                CList cJobFooter = new CList(CList.EListType.UL);
                cJobFooter.SetClassName("Footer");
                CAHref cHyperLink_Top = new CAHref(string.Format("#{0}", string.Format(STR_FORMAT_NO, m_cJobInfo.JobID)), "先頭へ");     // リンク(先頭)
                cJobFooter.Add(cHyperLink_Top.CreateHyperLink());
                CAHref cHyperLink_List = new CAHref("list.html", STR_INDEX_LIST_LINK);     // リンク(一覧へ)
                cJobFooter.Add(cHyperLink_List.CreateHyperLink());
                cHtml.AddBody(cJobFooter);

                fRet = true;
            }
            catch (Exception ex)
            {
                // The exception is reported inside the page and not rethrown, so the caller only
                // sees false.
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            return fRet;
        }
        /// <summary>
        /// 機能ボタン情報に対する指定内容へのリンク集(目次)セット処理
        /// </summary>
        /// <param name="cHtml">HTML</param>
        /// <returns>作成成否</returns>
        private bool SetContantsList(CHtml cHtml)
        {
            bool fRet = false;

            try
            {
                CList cContents = new CList(CList.EListType.UL);
                cContents.SetClassName("Contentslist");
                // 制御情報設定
                CAHref cJobProcCtlAHrf = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST), "機能ボタン設定詳細");     // 機能ボタン設定詳細リンク
                // Anchors "#<JobID>-1" and "#<JobID>-2" match the caption ids of the detail table
                // and the settings table.
                cContents.Add(cJobProcCtlAHrf.CreateHyperLink());
                // 取得情報
                CAHref cHtmlJobFuncButtonAHrf = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID,ID_FUNC_BUTTON), "設定内容");  // 取得情報リンク
                cContents.Add(cHtmlJobFuncButtonAHrf.CreateHyperLink());
                cHtml.AddBody(cContents);

                fRet = true;
            }
            catch (Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }
            return fRet;
        }
        /// <summary>
        /// 機能ボタン　制御情報テーブルセット
        /// </summary>
        /// <param name="cHtml">HTML</param>
        /// <param name="cHtmlOption">HtmlOption</param>
        /// <returns>機能ボタン　制御情報テーブルセット作成成否</returns>
        private bool SetJobTable(CHtml cHtml, CHtmlOption cHtmlOption)
        {
            bool fRet = false;

            // The detail table comes before the settings table. Each reports its own failure into
            // the page, so one failing does not keep the other out.
            try
            {
                //詳細処理
                SetProcessDetailTable(cHtml, cHtmlOption);
                // 機能ボタン設定内容
                SetFuncButtonTable(cHtml);

                fRet = true;
            }
            catch (Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            return fRet;
        }

        /// <summary>
        /// 機能ボタン詳細ジョブ詳細テーブルセット処理
        /// </summary>
        /// <param name="cHtml">HTML</param>
        /// <param name="cHtmlOption">HtmlOption</param>
        /// <returns>機能ボタン詳細ジョブ詳細テーブルセット作成成否</returns>
        private bool SetProcessDetailTable(CHtml cHtml, CHtmlOption cHtmlOption)
        {
            bool fRet = false;

            try
            {
                CHeadLine cCaption = new CHeadLine(CHeadLine.EHeadLineType.H3, "機能ボタン設定詳細");    // 表題：概要
                cCaption.SetClassName("Caption");
                cCaption.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST));
                cHtml.AddBody(cCaption);

                // Two parallel lists: entry i of listHeader is the row header for entry i of
                // listDetail, so every Add must be made in pairs.
                List<string> listHeader = new List<string>();
                List<string> listDetail = new List<string>();

                listHeader.Add("管理ID");
                // The job ID is numeric and added without encoding, while the name and the comment
                // are encoded.
                listDetail.Add(m_cJobInfo.JobID.ToString());               // 管理ID
                listHeader.Add(STR_HEADER_FUNCBUTTON);
                listDetail.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.Name));       // 機能ボタン名
                listHeader.Add("コメント");
                listDetail.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.Comment));        // コメント
                listHeader.Add("属性");
                listDetail.Add(SCHtmlDefine.GetAttribute(m_cJobInfo.Readonly));    // 属性
                listHeader.Add("作成日");
                listDetail.Add(m_cJobInfo.DateCreate.ToString("yyyy/MM/dd HH:mm:ss"));                           // 作成日
                listHeader.Add("更新日");
                listDetail.Add(m_cJobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));


                CTable cDetailList = new CTable();
                cDetailList.SetClassName("DetailList");
                // Produces one table row per pair, with the name in a header cell and the value in
                // a data cell.
                for (int i = 0; i < listHeader.Count; i++)
                {
                    CTableRow cDataRow = new CTableRow();                            // データ行

                    // ジョブ詳細一覧ヘッダー設定
                    cDataRow.AddHeader(listHeader[i]);                               // 項目名
                    // ジョブ詳細一覧データ設定
                    cDataRow.AddData(listDetail[i]);                            // 項目値

                    // テーブル情報追加
                    cDetailList.Add(cDataRow);
                }

                cHtml.AddBody(cDetailList);

                fRet = true;
            }
            catch (Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            return fRet;
        }

        /// <summary>
        /// 機能ボタン設定内容テーブルセット処理
        /// </summary>
        /// <param name="cHtml">HTML</param>
        /// <returns>機能ボタン設定内容テーブル作成成否</returns>
        private bool SetFuncButtonTable(CHtml cHtml)
        {
            bool fRet = false;

            try
            {
                CHeadLine cCaption = new CHeadLine(CHeadLine.EHeadLineType.H3, "設定内容");  // テーブル名
                cCaption.SetClassName("Caption");
                // Caption id "<JobID>-2" is the target of the second contents link.
                cCaption.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_FUNC_BUTTON));
                cHtml.AddBody(cCaption);                    // テーブル名(文字要素)設定

                CTable cFuncButtonTable = new CTable();
                cFuncButtonTable.SetClassName(STR_CLASSNAME_MAKECOL);

                //項目名の設定
                CTableRow cItemNameRow = new CTableRow();
                cItemNameRow.AddHeader(STR_HEADER_SCREEN);
                cItemNameRow.AddHeader(STR_HEADER_TOOLBAR);
                cItemNameRow.AddHeader(STR_HEADER_FUNCBUTTON);
                cFuncButtonTable.Add(cItemNameRow);

                // The four screens are added in this order, each as one row. If any of them
                // throws, for example on a null setting string, the catch is reached before
                // AddBody, so the whole settings table is left out.
                SetScreenFuncButton(cFuncButtonTable, "データ定義", m_cJobInfo.ToolBarSetting_Struct);
                SetScreenFuncButton(cFuncButtonTable, "ボタン分析", m_cJobInfo.ToolBarSetting_Button);
                SetScreenFuncButton(cFuncButtonTable, "クロス集計表", m_cJobInfo.ToolBarSetting_Cross);
                SetScreenFuncButton(cFuncButtonTable, "リスト集計表", m_cJobInfo.ToolBarSetting_List);
                

                // テーブル設定
                cHtml.AddBody(cFuncButtonTable);

                fRet = true;
            }
            catch (Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            return fRet;
        }
        /// <summary>
        /// 機能ボタン情報に対する,設定内容の作成処理
        /// </summary>
        /// <param name="cFuncButtonTable">設定内容テーブル</param>
        /// <param name="ScreenName">スクリーン名</param>
        /// <param name="ToolBarSetting">①②③のツールバー例)1,2,3　機能ボタン:機能ボタンリスト</param>
        private void SetScreenFuncButton(CTable cFuncButtonTable, string ScreenName, string ToolBarSetting)
        {
            CTableRow cDataRow = new CTableRow();  // データ行

            // Spaces separate toolbars and commas separate the button codes within one. "1,2 3"
            // gives toolbars ["1","2"] and ["3"]. An empty string still yields one toolbar holding
            // one empty code.
            string[] strSetToolBarSetting = ToolBarSetting.Split(' ');

            // ツールバーごとの機能ボタン一覧
            List<string[]> lsstrSetToolBarSetting = new List<string[]>();

            foreach (string strFuncBtnKind in strSetToolBarSetting)
            {
                //フィルタリングしたtoolbarSetting["1,2,3]" ex.データ定義["1で登録の","2で加工の","3で視覚化の"]
                lsstrSetToolBarSetting.Add(strFuncBtnKind.Split(','));
            }

            //作成する行のrowを数える
            int fColCnt = 0;
            // fColCnt is the total number of codes across all toolbars, 3 in the example above. It
            // is passed as the count argument of the screen-name header cell.
            for (int i = 0; i < lsstrSetToolBarSetting.Count; i++)
            {
                fColCnt += lsstrSetToolBarSetting[i].Length;
            }
            //struct,button,Cross,Listのrowを作成
            CTableCell cTableCellRowCnt = new CTableCell(ScreenName, fColCnt, 1, CTableCell.ECellType.HEADER, false);
            // Lhead marks the screen-name cell; Rhead marks the toolbar-name cells.
            cTableCellRowCnt.SetClassName("Lhead");
            cDataRow.Add(cTableCellRowCnt);

            //ツールバーごとに作成
            for (int i = 0; i < lsstrSetToolBarSetting.Count; i++)
            {
                //ツールバー名
                CTableCell cTableCellCntLine = new CTableCell(SCExtendToolBarSetting.ToToolBarNameString((BravoNorBarSettingDataClass.ESelToolBar)i), lsstrSetToolBarSetting[i].Length, 1, CTableCell.ECellType.HEADER, false);
                // The toolbar name comes from casting the toolbar's position to ESelToolBar, so
                // the first group maps to value 0, the second to 1, and so on. Each toolbar cell
                // is given that toolbar's code count.
                cTableCellCntLine.SetClassName("Rhead");

                cDataRow.Add(cTableCellCntLine);

                //機能ボタンの作成
                foreach (string strBtnValue in lsstrSetToolBarSetting[i])
                {
                    //機能ボタンデータがあるか
                    int iBtnKind;
                    // A code that parses as an integer shows its button name from dicFuncBtnName.
                    // A parsed code missing from the dictionary adds no cell. A non-numeric code,
                    // an empty one included, shows "-".
                    if (int.TryParse(strBtnValue, out iBtnKind))
                    {
                        //機能ボタン名があれば記載
                        string strBtnName;
                        if (BravoNorBarSettingDataClass.dicFuncBtnName.TryGetValue(iBtnKind, out strBtnName))
                        {
                            cDataRow.AddData(strBtnName);// データ追加
                        }
                    }
                    else//機能割当はなし
                    {
                        cDataRow.AddData(STR_NONE);
                    }

                    // 改行
                    cDataRow.AddReturn();
                }
            }
            // All header and button cells of one screen, across every toolbar, were added to this
            // single row, each button entry followed by AddReturn, before the row joins the table.
            cFuncButtonTable.Add(cDataRow);
        }
    }
}
