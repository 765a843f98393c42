/*
 * Builds a complete HTML page listing twenty common variables and writes it to the given path.
 * CreateDetailHTML sets the page head, title and heading, has SetValiableInfoTable add the table,
 * then appends a rule and footer before writing. Each row reads one variable's value and, where
 * available, its no-check flag from the variable manager.
 */
using System;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 変数情報のHTMLを作成するクラス
    /// </summary>
    public class CHtmlValiableInfo : VCJobBase
    {
        #region 定数
        // ＜ヘッダ＞
        private const string STR_HEADER = "変数情報一覧";

        // ＜HTMLタイトル＞
        private const string STR_HTML_TITLE = "変数情報一覧";

        // ＜bodyのクラス名＞
        private const string STR_BODY_CLASS_NAME = "Valiableinfo";

        // ＜テーブルのクラス名＞
        private const string STR_CLASSNAME_VALIABLE = "Valiable";

        // ＜エラーメッセージ＞
        private const string STR_ERR_SELECT_ITEM_NOTHING = "出力項目が選択されていません";
        /// <summary>
        /// The same value selects the stylesheet link and becomes the table heading's ID "1".
        /// </summary>
        private const int ID_VALIABLE = 1;

        #endregion 定数
        #region コンストラクタ
        public CHtmlValiableInfo() : base() { }
        #endregion コンストラクタ

        #region Publicメソッド

        /// <summary>
        /// HTML作成処理
        /// </summary>
        /// <param name="strHTMLPath">HTMLパス</param>
        /// <param name="cValiableInfo">変数情報クラス</param>
        /// <returns>成否</returns>
        public bool CreateDetailHTML(string strHTMLPath, CVariableMngr cValiableInfo)
        {
            // The page is written only after every part has been added. If an exception occurs
            // first, nothing is written, the error text goes into the in-memory page, and false is
            // returned.
            bool fRet = false;
            CHtml cHtml = new CHtml();

            try
            {
                cHtml.CSSLinkPath = SCHtmlDefine.GetCSSFileLinkPath(ID_VALIABLE);
                cHtml.SetBodyClassName(STR_BODY_CLASS_NAME);

                cHtml.SetTitle(STR_HTML_TITLE);

                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H1, string.Format("-{0}-", STR_HEADER));
                cHeadLine.SetClassName("Title");
                cHtml.AddBody(cHeadLine);

                // 変数情報
                SetValiableInfoTable(cHtml, cValiableInfo);

                CHorizontalRule cHorizontalRule = new CHorizontalRule();
                cHtml.AddBody(cHorizontalRule);

                CSpan cSpan = new CSpan("Copyright &copy 2012 Example Systems Corporation");
                cSpan.SetClassName("CopyRight");
                cHtml.AddBody(cSpan);

                cHtml.WriteHTML(strHTMLPath);
                fRet = true;
            }
            catch (Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            return fRet;
        }
        #endregion Publicメソッド

        #region Privateメソッド
        /// <summary>
        /// 変数情報テーブルを作成
        /// </summary>
        /// <param name="cHtml">HTMLクラス</param>
        /// <param name="cValiableMngr">変数マネージャクラス</param>
        /// <returns>成否</returns>
        private bool SetValiableInfoTable(CHtml cHtml, CVariableMngr cValiableMngr)
        {
            bool fRet = false;

            try
            {
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H3, "変数情報");
                cHeadLine.SetClassName("Caption");
                cHeadLine.SetID(string.Format("{0}", ID_VALIABLE));
                cHtml.AddBody(cHeadLine);

                CTable cTable = new CTable();
                cTable.SetClassName(STR_CLASSNAME_VALIABLE);
                CTableRow cRowHead = new CTableRow();
                cRowHead.AddHeader("No");
                cRowHead.AddHeader("変数名");
                cRowHead.AddHeader("値");
                cRowHead.AddHeader("型補正");
                cTable.Add(cRowHead);

                // 20行表示
                for (int nRow = 0; nRow < 20; nRow++)
                {
                    CTableRow cRow = new CTableRow();
                    string strValue;
                    // Variables are numbered 1 to 20, one per row. The getter's return value is
                    // not checked, so whatever strValue receives is displayed.
                    cValiableMngr.GetCommonVariableValue(nRow + 1, out strValue);
                    cRow.AddData(string.Format(STR_FORMAT_NO, nRow + 1));
                    // The name is the number zero-padded to three digits, so row 0 shows "$001"
                    // and row 19 shows "$020".
                    cRow.AddData(SCHtmlDefine.HtmlEncode(string.Format("${0:D3}", nRow + 1)));
                    cRow.AddData(SCHtmlDefine.HtmlEncode(strValue));
                    bool fNoCheckValue = false;
                    // The fourth cell is added only when the flag can be read, so otherwise the
                    // row has three cells under four headers. A set flag shows ×, and a clear flag
                    // shows ○.
                    if (cValiableMngr.GetValueNoCheckFlag(nRow + 1, out fNoCheckValue))
                    {
                        if (fNoCheckValue)
                        {
                            cRow.AddData(SCHtmlDefine.HtmlEncode("×"));
                        }
                        else
                        {
                            cRow.AddData(SCHtmlDefine.HtmlEncode("○"));
                        }
                    }
                    cTable.Add(cRow);

                }
                cHtml.AddBody(cTable);

                fRet = true;
            }
            catch (Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            return fRet;
        }
        #endregion Privateメソッド

    }
}
