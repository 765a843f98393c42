/*
 * Collects table-filter jobs and writes two HTML pages from them. CreateListHtml writes a summary
 * table with one linked row per filter. CreateDetailHTML writes one page holding every filter's
 * section, each rendered by CHtmlAutoFilterJob. SetAutoFilterInfo must be called for each filter
 * before either page is created, and both the rows and the sections follow the order of those
 * calls. The job dictionary from the constructor is handed to every CHtmlAutoFilterJob, and each
 * job takes its own copy.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;


namespace DRAVAVEX.DorriNia
{
    //***************************************************************
    // NAME         : CHtmlAutoFilterMngr
    // Version      : 4.0.0
    // comment      : テーブルフィルター情報のHTML作成用クラス
    //***************************************************************
    class CHtmlAutoFilterMngr
    {
        private const string STR_HEADER = "テーブルフィルター登録リスト一覧";
        private const string STR_HTML_TITLE = "テーブルフィルター";

        private const string STR_BODY_CLASS_NAME = "AutoFilter";
        private const string STR_PATH_DEFAULT = @"DataNatureの管理\セキュリティ設定\テーブルフィルター\";

        private const string STR_FUNC_NAME              = "テーブルフィルター";
        private const string STR_AUTOFILTER_NAME        = "テーブルフィルター名";
        /// <summary>
        /// Held by reference here; each CHtmlAutoFilterJob copies it when it is constructed.
        /// </summary>
        private Dictionary<ulong, CJobInfo> m_dicJobInfo;

        /// <summary>
        /// テーブルフィルター情報リスト
        /// </summary>
        private List<CAutoFilterInfo> m_lstAutoFilterInfo = new List<CAutoFilterInfo>();

        //***********************************************
        // 関 数 名：CHtmlAutoFilterMngr
        // 機    能：コンストラクタ
        // 引    数：dicJobInfo ジョブ情報
        // 戻 り 値：なし
        //***********************************************
        public CHtmlAutoFilterMngr(Dictionary<ulong, CJobInfo> dicJobInfo)
        {
            m_lstAutoFilterInfo.Clear();
            m_dicJobInfo = dicJobInfo;
        }

        //***********************************************
        // 関 数 名：SetAutoFilterInfo
        // 機    能：テーブルフィルター情報をフィールドにセットする
        // 引    数：cJobInfo    テーブルフィルター情報
        // 戻 り 値：なし
        //***********************************************
        public void SetAutoFilterInfo(CAutoFilterInfo cJobInfo)
        {
            m_lstAutoFilterInfo.Add(cJobInfo);
        }

        //***********************************************
        // 関 数 名：CreateDetailHTML
        // 機    能：フィールド内容からテーブルフィルターの詳細HTMLファイルを生成する
        // 引    数：strHTMLPath  詳細HTMLファイルパス
        // 　　　　　cHtmlOption  オプション
        // 戻 り 値：true:成功 false:失敗
        //***********************************************
        public bool CreateDetailHTML(string strHTMLPath, CHtmlOption cHtmlOption)
        {
            bool fRet = true;
            try
            {
                CHtml cHtml = new CHtml();
                cHtml.SetBodyClassName(STR_BODY_CLASS_NAME);
                // CSV item-name pages go into a csv folder beside the detail page, and links to
                // them use the relative path "csv".
                cHtml.CsvItemNameHtmFolder = Path.Combine(Path.GetDirectoryName(strHTMLPath), "csv");
                cHtml.CsvItemNameHtmlLinkFolder = "csv";
                cHtml.CSSLinkPath = SCHtmlDefine.GetCSSFileLinkPath(1);
                cHtml.SetTitle(STR_FUNC_NAME);
                //見出し
                CHeadLine cHLine = new CHeadLine(CHeadLine.EHeadLineType.H1, string.Format("-{0}-", STR_HEADER));
                cHLine.SetClassName("Title");//エレメントのクラス名を設定
                cHtml.AddBody(cHLine);

                foreach (CAutoFilterInfo cJobInfo in m_lstAutoFilterInfo)
                {
                    CHtmlAutoFilterJob cHtmlAutoFilterJob = new CHtmlAutoFilterJob(cJobInfo, m_dicJobInfo);
                    fRet = cHtmlAutoFilterJob.CreateHTML(cHtml, cHtmlOption);
                    if (fRet == false)
                    {
                        break;
                    }
                    CHorizontalRule cHRule = new CHorizontalRule();
                    cHtml.AddBody(cHRule);
                }
                //著作権表示
                CSpan cSpan = new CSpan("Copyright &copy 2012 Example Corporation");
                cSpan.SetClassName("CopyRight");//エレメントのクラス名を設定
                cHtml.AddBody(cSpan);

                cHtml.WriteHTML(strHTMLPath);
            }
            catch (Exception)
            {
                // Exceptions from building or writing the page propagate unchanged to the caller.
                throw;
            }

            return fRet;
        }

        //***********************************************
        // 関 数 名：CreateListHtml
        // 機    能：テーブルフィルターの一覧情報から、テーブルフィルターの
        // 　　　　　リスト表示化HTMLファイルを作成する
        // 引    数：strHTMLPath    HTMLファイルパス
        // 戻 り 値：true:成功 false:失敗
        //***********************************************
        public bool CreateListHtml(string strHTMLPath)
        {
            bool fRet = false;

            try
            {
                // 表示用
                int nWebButtonCount = 0;

                // ヘッダー行を作成
                List<string> strHeaderList = new List<string>();
                List<List<string>> strDataLists = new List<List<string>>();

                strHeaderList.Add("No");
                strHeaderList.Add(STR_AUTOFILTER_NAME);
                strHeaderList.Add("コメント");
                strHeaderList.Add("更新日");

                //******************
                // テーブルを作成
                //******************
                foreach (CAutoFilterInfo cAutoFilterData in m_lstAutoFilterInfo)
                {
                    List<string> strDataList = new List<string>();
                    // Rows are numbered from 1 as four digits, e.g. the third filter gives "0003".
                    strDataList.Add(string.Format("{0:D4}", ++nWebButtonCount));

                    // テーブルフィルター名
                    CAHref cAHrefName = new CAHref(SCHtmlDefine.GetRelativePath(Path.Combine(STR_BODY_CLASS_NAME, string.Format("{0}#{1}", "detail.html", cAutoFilterData.JobID)), 1), cAutoFilterData.Name);
                    strDataList.Add(cAHrefName.CreateHyperLink());

                    // コメント
                    strDataList.Add(SCHtmlDefine.HtmlEncode(cAutoFilterData.Comment));

                    // 更新日
                    strDataList.Add(cAutoFilterData.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));

                    strDataLists.Add(strDataList);
                }

                //CreateListHTMLインスタンス化
                CCreateListHTML cCreateListHTML = new CCreateListHTML(STR_BODY_CLASS_NAME, STR_FUNC_NAME, STR_FUNC_NAME);
                // The result of CCreateListHTML.CreateHTML becomes this method's return value.
                fRet = cCreateListHTML.CreateHTML(strHTMLPath, strHeaderList, strDataLists);
            }
            catch (Exception)
            {
                throw;
            }

            return fRet;
        }
    }
}
