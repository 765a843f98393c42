using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
    public class CHtmlAllJobList
    {
        // ヘッダなどの固定文字の定義
        private const String STR_HEADER = "登録ジョブ一覧";
        private const String STR_HTML_TITLE = "登録ジョブ一覧";

        // HTML用
        private const String STR_BODY_CLASS_NAME = "AllJob";
        /// <summary>
        /// Used as the H1 id and as the target of every "back to top" link, as "#AllJobTop".
        /// </summary>
        private const String STR_ID_ALL_JOB_TOP = "AllJobTop";
        

        // 目次名側の定義
        private const String STR_TITLE_EXTRACT = "データ抽出設定";
        private const String STR_TITLE_CLEANSING = "データ加工設定";
        private const String STR_TITLE_DATA_MATCHING = "データ結合設定";
        private const String STR_TITLE_SUMMARY = "ファイル加工設定";
        private const String STR_TITLE_FILE_APPEND = "ファイル統合設定";
        private const String STR_TITLE_ETL = "ETL機能";
        private const String STR_TITLE_APPEND = "データ連結設定";
        private const String STR_TITLE_DSF = "オリジナルファイル出力設定";
        private const String STR_TITLE_EXCEL = "Excelファイル出力設定";
        private const String STR_TITLE_CSV = "CSVファイル出力設定";
        private const String STR_TITLE_PDF = "PDFファイル出力設定";
        private const String STR_TITLE_HTML = "HTMLファイル出力設定";
        private const String STR_TITLE_WEB = "Webレポート設定";
        private const String STR_TITLE_EXAPP = "外部アプリケーション設定";
        private const String STR_TITLE_OTHER = "その他";

        /// <summary>
        /// Turns an element id into a same-page fragment link, for example 2 into "#2".
        /// </summary>
        private const String STR_FORMAT_CONTANTS_LINK = "#{0}";


        // ジョブの情報を分類する
        [TypeConverterAttribute(typeof(DRAVAVEX.DorriNia.EnumDisplayNameConverter))]
        public enum EJobKind {
            /// <summary>
            /// Each display name is read through EnumDisplayNameConverter when the H3 caption text
            /// is built in CreateListHtml.
            /// </summary>
            [EnumDisplayNameAttribute("その他")]
            OTHER,
            [EnumDisplayNameAttribute("データ抽出設定")]
            EXTRACT,
            [EnumDisplayNameAttribute("データ結合設定")]
            DATA_MATCHING,
            [EnumDisplayNameAttribute("データ加工設定")]
            CLEANSING,
            [EnumDisplayNameAttribute("ファイル加工設定")]
            SUMMARY,
            [EnumDisplayNameAttribute("ファイル統合設定")]
            FILE_APPEND,
            [EnumDisplayNameAttribute("ETL機能")]
            ETL,
            [EnumDisplayNameAttribute("データ連結設定")]
            APPEND,
            [EnumDisplayNameAttribute("オリジナルファイル出力設定")]
            DSF,
            [EnumDisplayNameAttribute("Excelファイル出力設定")]
            EXCEL,
            [EnumDisplayNameAttribute("CSVファイル出力設定")]
            CSV,
            [EnumDisplayNameAttribute("PDFファイル出力設定")]
            PDF,
            [EnumDisplayNameAttribute("HTMLファイル出力設定")]
            HTML,
            [EnumDisplayNameAttribute("Webレポート設定")]
            WEB,
            [EnumDisplayNameAttribute("外部アプリケーション設定")]
            EXAPP
        };

        /// <summary>
        /// Tables keyed by job kind. The key decides the caption text, and the enumeration position
        /// decides the caption's numeric id.
        /// </summary>
        private Dictionary<EJobKind, CTable> m_dicAllJobListTable = new Dictionary<EJobKind,CTable>();
        
        public CHtmlAllJobList()
        {
            // 全ジョブ一覧設定の場合
            this.m_dicAllJobListTable.Clear();
        }

        /// <summary>
        /// テーブル情報を設定する
        /// </summary>
        /// <param name="dicJobTable"></param>
        public void SetTableInfo(Dictionary<EJobKind, CTable> dicJobTable)
        {
            // Replaces the stored dictionary with the caller's reference rather than a copy, so
            // tables added to it later are also rendered.
            this.m_dicAllJobListTable = dicJobTable;
        }

        public bool CreateListHtml(String strHTMLPath, CHtmlOption cHtmlOption)
        {
            bool fIsCreateSuccess = false;

            // The catch only rethrows, so this method either returns true or throws, and it never
            // writes a partial page after a failure.
            try
            {
                CHtml cHtml = new CHtml();
                cHtml.SetBodyClassName(STR_BODY_CLASS_NAME);

                cHtml.CSSLinkPath = SCHtmlDefine.GetCSSFileLinkPath(SCHtmlDefine.ECSSPathPattern.BUNKATSU);
                cHtml.SetTitle(STR_HTML_TITLE);

                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H1, String.Format("-{0}-", STR_HEADER));
                cHeadLine.SetID(STR_ID_ALL_JOB_TOP);
                cHeadLine.SetClassName("Title");
                cHtml.AddBody(cHeadLine);

                // テーブルの設定
                int nNo = 0;
                // Iterates in the dictionary's enumeration order; nNo counts the captions as 1, 2,
                // 3, ... in that order.
                foreach (EJobKind eKey in this.m_dicAllJobListTable.Keys)
                {
                    nNo++;

                    // 左側の目次作成
                    if (1 == nNo)
                    {
                        this.SetContentsList(cHtml, cHtmlOption);
                    }

                    // Uses the enum's display name, so EXTRACT gives the caption "-データ抽出設定-".
                    CHeadLine cHeadLineH3 = new CHeadLine(CHeadLine.EHeadLineType.H3, String.Format("-{0}-", TypeDescriptor.GetConverter(eKey).ConvertToString(eKey)));
                    cHeadLineH3.SetClassName("Caption");
                    // The numeric id, for example "1", is what the contents link "#1" jumps to.
                    cHeadLineH3.SetID(nNo.ToString());
                    cHtml.AddBody(cHeadLineH3);
                    cHtml.AddBody(this.m_dicAllJobListTable[eKey]);

                    CList cList = new CList(CList.EListType.OL);
                    cList.SetClassName("Footer");
                    // Each section ends with a one-item ordered list that links back to the H1.
                    CAHref cHref = new CAHref(String.Format(STR_FORMAT_CONTANTS_LINK, STR_ID_ALL_JOB_TOP), "先頭へ");
                    cList.Add(cHref.CreateHyperLink());
                    cHtml.AddBody(cList);

                    CHorizontalRule cHr = new CHorizontalRule();
                    cHtml.AddBody(cHr);
                }

                CSpan cNote = new CSpan("Copyright &copy 2012 Example Software Corporation");
                cNote.SetClassName("CopyRight");
                cHtml.AddBody(cNote);

                cHtml.WriteHTML(strHTMLPath);
                fIsCreateSuccess = true;
            }
            catch( Exception )
            {
                throw;
            }

            return fIsCreateSuccess;
        }

        /// <summary>
        /// 目次のリストを作成する
        /// </summary>
        /// <param name="cHtml">対象HTML</param>
        /// <param name="cHtmlOption">出力オプション</param>
        /// <returns>成功したか否か</returns>
        private bool SetContentsList( CHtml cHtml, CHtmlOption cHtmlOption )
        {
            bool fIsCreateSuccess = false;

            try
            {
                // リストに設定する値（順番を変えれば、目次の順番が変わる）
                Dictionary<String, CListElement> dicListElement = new Dictionary<String, CListElement>();
                
                // 目次の数
                int nNo = 1;

                // nNo is formatted into the link before each call, and SetMenuTitle increases it
                // only when it adds an entry. If extraction is disabled and cleansing has 3 jobs,
                // cleansing gets "#1" and the next added entry gets "#2".
                SetMenuTitle(dicListElement, cHtmlOption.IsCreateExtract, STR_TITLE_EXTRACT,   String.Format(STR_FORMAT_CONTANTS_LINK, nNo), cHtmlOption.ExtractCount, ref nNo);
                SetMenuTitle(dicListElement, cHtmlOption.IsCreateCleansing, STR_TITLE_CLEANSING,   String.Format(STR_FORMAT_CONTANTS_LINK, nNo), cHtmlOption.CleansingCount, ref nNo);
                SetMenuTitle(dicListElement, cHtmlOption.IsCreateDataMatching, STR_TITLE_DATA_MATCHING, String.Format(STR_FORMAT_CONTANTS_LINK, nNo), cHtmlOption.DataMatchingCount, ref nNo);
                SetMenuTitle(dicListElement, cHtmlOption.IsCreateSummary, STR_TITLE_SUMMARY, String.Format(STR_FORMAT_CONTANTS_LINK, nNo), cHtmlOption.SummaryCount, ref nNo);
                SetMenuTitle(dicListElement, cHtmlOption.IsCreateFileAppend, STR_TITLE_FILE_APPEND, String.Format(STR_FORMAT_CONTANTS_LINK, nNo), cHtmlOption.FileAppendCount, ref nNo);
                SetMenuTitle(dicListElement, cHtmlOption.IsCreateETL,     STR_TITLE_ETL,     String.Format(STR_FORMAT_CONTANTS_LINK, nNo), cHtmlOption.ETLCount, ref nNo);
                SetMenuTitle(dicListElement, cHtmlOption.IsCreateAppend,  STR_TITLE_APPEND,  String.Format(STR_FORMAT_CONTANTS_LINK, nNo), cHtmlOption.AppendCount, ref nNo);

                SetMenuTitle(dicListElement, cHtmlOption.IsCreateDSF,   STR_TITLE_DSF,   String.Format(STR_FORMAT_CONTANTS_LINK, nNo), cHtmlOption.ExportDataNatureCount, ref nNo);
                SetMenuTitle(dicListElement, cHtmlOption.IsCreateExcel, STR_TITLE_EXCEL, String.Format(STR_FORMAT_CONTANTS_LINK, nNo), cHtmlOption.ExportExcelCount, ref nNo);
                SetMenuTitle(dicListElement, cHtmlOption.IsCreateCSV,   STR_TITLE_CSV,   String.Format(STR_FORMAT_CONTANTS_LINK, nNo), cHtmlOption.ExportCSVCount, ref nNo);
                SetMenuTitle(dicListElement, cHtmlOption.IsCreatePDF,   STR_TITLE_PDF,   String.Format(STR_FORMAT_CONTANTS_LINK, nNo), cHtmlOption.ExportPDFCount, ref nNo);
                SetMenuTitle(dicListElement, cHtmlOption.IsCreateHTML,  STR_TITLE_HTML,  String.Format(STR_FORMAT_CONTANTS_LINK, nNo), cHtmlOption.ExportHTMLCount, ref nNo);
                SetMenuTitle(dicListElement, cHtmlOption.IsCreateWeb,   STR_TITLE_WEB,   String.Format(STR_FORMAT_CONTANTS_LINK, nNo), cHtmlOption.ExportWebReportCount, ref nNo);
                SetMenuTitle(dicListElement, cHtmlOption.IsCreateExApp, STR_TITLE_EXAPP, String.Format(STR_FORMAT_CONTANTS_LINK, nNo), cHtmlOption.ExAppCount, ref nNo);

                // 目次リストを出力
                CList cList = new CList(CList.EListType.OL);
                // Entries are added in the dictionary's enumeration order, which the code relies
                // on to match the call order above.
                cList.SetClassName("Contentslist");

                foreach (String strKey in dicListElement.Keys)
                {
                    cList.Add(dicListElement[strKey]);
                }

                cHtml.AddBody(cList);

                fIsCreateSuccess = true;
            }
            catch( Exception exc )
            {
                // On failure the message is passed to SCHtmlDefine with the page and false is
                // returned, but CreateListHtml ignores this result and goes on building the page.
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, exc.Message);
            }

            return fIsCreateSuccess;
        }

        /// <summary>
        /// 対象項目が存在する場合に目次に設定する項目を作る。
        /// 
        /// 対象項目なし…件数が0件の場合
        /// 対象項目あり…件数が0件以上
        /// </summary>
        /// <param name="dicListElement">目次リストの要素</param>
        /// <param name="fIsCreate">作成する否か</param>
        /// <param name="strTitleName">目次の名称</param>
        /// <param name="strTitleLink">リンク先</param>
        /// <param name="nCount">目次対象の件数</param>
        /// <param name="nNo">表示する番号</param>
        private void SetMenuTitle( Dictionary<String, CListElement> dicListElement, bool fIsCreate, String strTitleName, String strTitleLink, int nCount, ref int nNo)
        {
            // 目次の件数が0の場合は追加しない
            if( (true == fIsCreate) && (0 < nCount))
            {
                // Reached only when the kind is enabled and its count is above zero; skipped kinds
                // do not use up a number.
                CAHref cHref = new CAHref(strTitleLink, strTitleName);
                String strHtmlLink = cHref.CreateHyperLink();

                CListElement cListElement = new CListElement(strHtmlLink);
                // Keyed by title; all titles passed in are distinct constants, so Add does not hit
                // a duplicate here.
                dicListElement.Add(strTitleName, cListElement);
                nNo++;
            }
        }
    }
}
