using System;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 環境設定Html生成クラス
    /// </summary>
    public class CHtmlEnviromentInfo : VCJobBase
    {
        /// <summary>ヘッダー</summary>
        private const string STR_HEADER                   = "環境設定一覧";
        /// <summary>Htmlタイトル</summary>
        private const string STR_HTML_TITLE               = "環境設定一覧";
        /// <summary>ボディクラス名</summary>
        private const string STR_BODY_CLASS_NAME          = "enviromentoinfo";
        /// <summary>サービス</summary>
        private const string STR_CLASSNAME_SERVICE        = "Service";
        /// <summary>ライセンス</summary>
        private const string STR_CLASSNAME_LICENSE        = "License";
        /// <summary>既定のフォルダ</summary>
        private const string STR_CLASSNAME_DEFAULTFOLDER  = "DefaultFolder";

        /// <summary>サービスID</summary>
        private const int ID_SERVICE        = 1;
        /// <summary>ライセンスID</summary>
        private const int ID_LICENSE        = 2;
        /// <summary>デフォルトフォルダID</summary>
        private const int ID_DEFAULT_FOLDER = 3;
        ///<summary>ログファイルID</summary>
        private const int ID_LOGFILE        = 4;

        /// <summary>システム情報</summary>
        private CSystemInfo m_cSystemInfo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cSystemInfo">システム情報</param>
        public CHtmlEnviromentInfo(CSystemInfo cSystemInfo) {
            // The system info is stored as given and read by every section builder. If it is null,
            // each section shows its caption followed by an error message.
            m_cSystemInfo = cSystemInfo;
        }

        /// <summary>
        /// HTML生成（環境設定情報）
        /// </summary>
        /// <param name="strHTMLPath">HTML出力パス</param>
        /// <returns>true:正常終了/false:異常終了</returns>
        public bool CreateDetailHTML(string strHTMLPath) {

            bool   bRet   = false;
            // The page object is created outside the try so the catch block can still add the
            // error message to it.
            CHtml  cHtml  = new CHtml();

            try {

                cHtml.CSSLinkPath = SCHtmlDefine.GetCSSFileLinkPath(1);
                cHtml.SetBodyClassName(STR_BODY_CLASS_NAME);
                cHtml.SetTitle(STR_HTML_TITLE);

                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H1, string.Format("-{0}-", STR_HEADER));
                cHeadLine.SetClassName("Title");
                cHtml.AddBody(cHeadLine);

                // The contents list is added before the sections so its links appear at the top.
                // Neither return value is checked, because both methods write their own errors
                // into the page.
                this.SetContantsList(cHtml);

                this.SetJobTable(cHtml);

                CHorizontalRule cHorizontalRule = new CHorizontalRule();
                cHtml.AddBody(cHorizontalRule);

                CSpan cSpan = new CSpan("Copyright &copy 2012 Example Corporation");
                cSpan.SetClassName("CopyRight");
                cHtml.AddBody(cSpan);


                cHtml.WriteHTML(strHTMLPath);
                bRet = true;

            }
            catch (Exception e) {
                // Any exception here, including one from WriteHTML, only adds its message to the
                // in-memory page and makes the method return false. Nothing reaches the caller.
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }


            return bRet;

        }

        // 目次リスト出力
        private bool SetContantsList(CHtml cHtml) {

            bool bRet = false;

            try {


                CList cList = new CList(CList.EListType.UL);
                cList.SetClassName("Contentslist");

                // The href is "#" plus the ID constant, for example "#1" for the service section.
                // SetServiceTable gives its caption ID "1" from the same constant, so changing a
                // constant moves both the link and its target.
                CAHref cLinkService = new CAHref(string.Format("#{0}", ID_SERVICE), "A.サービス");
                cList.Add(cLinkService.CreateHyperLink());
                CAHref cLinkLicence = new CAHref(string.Format("#{0}", ID_LICENSE), "B.ライセンス");
                cList.Add(cLinkLicence.CreateHyperLink());
                CAHref cLinkFolder  = new CAHref(string.Format("#{0}", ID_DEFAULT_FOLDER), "C.既定のフォルダー設定");
                cList.Add(cLinkFolder.CreateHyperLink());
                // The link labels carry the letters A to D, the same text the section builders use
                // for their captions.
                CAHref cLinkLog     = new CAHref(string.Format("#{0}", ID_LOGFILE), "D.ログファイルサイズ（MB）");
                cList.Add(cLinkLog.CreateHyperLink());
                cHtml.AddBody(cList);

                bRet = true;
            }
            catch (Exception e) {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return bRet;
        }

        /// <summary>
        /// 一覧表生成
        /// </summary>
        /// <param name="cHtml">HTML生成オブジェクト</param>
        /// <returns>
        /// true:正常終了/false:異常終了
        /// </returns>
        private bool SetJobTable(CHtml cHtml) {

            bool bRet = false;

            try {

                // Sections are added in the same A to D order as the contents list. Each builder
                // catches its own exceptions, so this try guards only the calls themselves.
                this.SetServiceTable(cHtml);

                this.SetLicenseTable(cHtml);

                this.SetDefaultFolderTable(cHtml);

                this.SetLogFileTable(cHtml);

                bRet = true;
            }
            catch (Exception e) {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return bRet;
        }

        /// <summary>
        /// サービス 
        /// </summary>
        /// <param name="cHtml">HTML生成オブジェクト</param>
        /// <returns>true:正常終了/false:異常終了</returns>
        private bool SetServiceTable(CHtml cHtml) {

            bool bRet = false;

            try {


                CHeadLine cCaption = new CHeadLine(CHeadLine.EHeadLineType.H3, "A.サービス");
                cCaption.SetClassName("Caption");
                // The caption ID is the bare number "1", the target of the "#1" contents link.
                cCaption.SetID(string.Format("{0}", ID_SERVICE));
                cHtml.AddBody(cCaption);


                Dictionary<string, string> cTableSource = new Dictionary<string, string>();
                cTableSource.Add("ポート番号(接続用)", m_cSystemInfo.Port.ToString());
                cTableSource.Add("ポート番号(ログ出力用)", m_cSystemInfo.Port_Logging.ToString());

                CTable cTable;
                // bRet takes CreateTable's result but is set to true below, so the method returns
                // false only after an exception. If cTable came back null, SetClassName would
                // throw and the catch would report it.
                bRet = SCHtmlDefine.CreateTable(cTableSource, out cTable);
                cTable.SetClassName(STR_CLASSNAME_SERVICE);
                cHtml.AddBody(cTable);

                bRet = true;
            }
            catch (Exception e) {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return bRet;
        }

        /// <summary>
        /// ライセンス 
        /// </summary>
        /// <param name="cHtml">HTML生成オブジェクト</param>
        /// <returns>true:正常終了/false:異常終了</returns>
        private bool SetLicenseTable(CHtml cHtml) {

            bool bRet = false;

            try {
                CHeadLine cCaption = new CHeadLine(CHeadLine.EHeadLineType.H3, "B.ライセンス");
                cCaption.SetClassName("Caption");
                cCaption.SetID(string.Format("{0}", ID_LICENSE));
                cHtml.AddBody(cCaption);

                Dictionary<string, string> cTableSource = new Dictionary<string, string>();
                // Each label is a separate dictionary key. A repeated label would make Add throw
                // ArgumentException, and the license table would be replaced by an error message
                // placed after its caption.
                cTableSource.Add("製品の種類",                       m_cSystemInfo.ProductType);
                cTableSource.Add("ライセンスの種類",                 m_cSystemInfo.LicenseType);
                cTableSource.Add("版の種類",                         m_cSystemInfo.EditionType_String);
                cTableSource.Add("ライセンス発行番号",               m_cSystemInfo.LicenseNum);
                cTableSource.Add("ライセンス枝番",                   m_cSystemInfo.LicenseSubNum);
                cTableSource.Add("ライセンス数",                     m_cSystemInfo.MaxLicense);
                cTableSource.Add("レコード制限値",                   m_cSystemInfo.ClientRecLimitCount_String);
                cTableSource.Add("ライセンス発行日",                 m_cSystemInfo.LicenseDate);
                cTableSource.Add("試用日数",                         m_cSystemInfo.TrialDaysCount_String);
                cTableSource.Add("試用期間",                         m_cSystemInfo.TrialLimit);
                cTableSource.Add("製品識別番号",                     m_cSystemInfo.ProductNum);
                cTableSource.Add("セキュリティ設定",                 m_cSystemInfo.Option_Security_String);
                cTableSource.Add("データ抽出設定",                   m_cSystemInfo.Option_Extract_String);
                cTableSource.Add("データ加工設定",                   m_cSystemInfo.Option_Cleansing_String);
                cTableSource.Add("データ結合設定",                   m_cSystemInfo.Option_DataMatching_String);
                cTableSource.Add("ファイル加工設定",                 m_cSystemInfo.Option_Summary_String);
                cTableSource.Add("ファイル統合設定",                 m_cSystemInfo.Option_FileAppend_String);
                cTableSource.Add("データ連結設定",                   m_cSystemInfo.Option_Append_String);
                cTableSource.Add("オリジナルファイル出力設定",       m_cSystemInfo.Option_OutputDataNature_String);
                cTableSource.Add("Excelファイル出力設定",            m_cSystemInfo.Option_OutputExcel_String);
                cTableSource.Add("CSVファイル出力設定",              m_cSystemInfo.Option_OutputCSV_String);
                cTableSource.Add("PDFファイル出力設定",              m_cSystemInfo.Option_OutputPDF_String);
                cTableSource.Add("HTMLファイル出力設定",             m_cSystemInfo.Option_OutputHTML_String);
                cTableSource.Add("外部アプリケーション設定",         m_cSystemInfo.Option_ExApp_String);
                cTableSource.Add("スケジュール運用設定",             m_cSystemInfo.Option_Scheduling_String);
                cTableSource.Add("ETL機能",                          m_cSystemInfo.Option_ETL_String);
                cTableSource.Add("Webレポート設定",                  m_cSystemInfo.Option_OutputWebReport_String);
                cTableSource.Add("オンメモリ・モード使用許可",       m_cSystemInfo.Option_OnMem_String);
                cTableSource.Add("ネイティブドライバー使用許可",     m_cSystemInfo.Option_NativeDriver_String);

                CTable cTable;
                bRet = SCHtmlDefine.CreateTable(cTableSource, out cTable);
                // The table gets the "License" class name, which the linked stylesheet can target.
                cTable.SetClassName(STR_CLASSNAME_LICENSE);
                cHtml.AddBody(cTable);

                bRet = true;
            }
            catch (Exception e) {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return bRet;
        }

        /// <summary>
        /// 既定のフォルダ 
        /// </summary>
        /// <param name="cHtml">HTML生成オブジェクト</param>
        /// <returns>true:正常終了/false:異常終了</returns>
        private bool SetDefaultFolderTable(CHtml cHtml) {


            bool bRet = false;

            try {


                CHeadLine cCaption = new CHeadLine(CHeadLine.EHeadLineType.H3, "C.既定のフォルダー設定");
                cCaption.SetClassName("Caption");
                // The caption ID "3" is the target of the contents list's "#3" link.
                cCaption.SetID(string.Format("{0}", ID_DEFAULT_FOLDER));
                cHtml.AddBody(cCaption);


                Dictionary<string, string> cTableSource = new Dictionary<string, string>();
                cTableSource.Add("データファイル",             SCHtmlDefine.HtmlEncode(m_cSystemInfo.FolderData));
                cTableSource.Add("テンプレートファイル",       SCHtmlDefine.HtmlEncode(m_cSystemInfo.FolderTheme));
                cTableSource.Add("オリジナルファイル",         SCHtmlDefine.HtmlEncode(m_cSystemInfo.FolderDataNature));
                cTableSource.Add("Excelファイル",              SCHtmlDefine.HtmlEncode(m_cSystemInfo.FolderEXCEL));
                cTableSource.Add("PDFファイル",                SCHtmlDefine.HtmlEncode(m_cSystemInfo.FolderPDF));
                cTableSource.Add("抽出条件ファイル",           SCHtmlDefine.HtmlEncode(m_cSystemInfo.FolderSPX));
                cTableSource.Add("加工条件ファイル",           SCHtmlDefine.HtmlEncode(m_cSystemInfo.FolderCLE));
                cTableSource.Add("Webファイル",                SCHtmlDefine.HtmlEncode(m_cSystemInfo.FolderWEB));
                cTableSource.Add("Webレポートファイル",        SCHtmlDefine.HtmlEncode(m_cSystemInfo.FolderWebReport));
                cTableSource.Add("ログファイル",               SCHtmlDefine.HtmlEncode(m_cSystemInfo.FolderLog));
                cTableSource.Add("テンポラリファイル",         SCHtmlDefine.HtmlEncode(m_cSystemInfo.FolderTemp));

                CTable cTable;
                bRet = SCHtmlDefine.CreateTable(cTableSource, out cTable);
                cTable.SetClassName(STR_CLASSNAME_DEFAULTFOLDER);
                cHtml.AddBody(cTable);

                bRet = true;
            }
            catch (Exception e) {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return bRet;
        }

        /// <summary>
        /// ログファイルサイズ
        /// </summary>
        /// <param name="cHtml">HTML生成オブジェクト</param>
        /// <returns>true:正常終了/false:異常終了</returns>
        private bool SetLogFileTable(CHtml cHtml) {


            bool bRet = false;

            try {


                CHeadLine cCaption = new CHeadLine(CHeadLine.EHeadLineType.H3, "D.ログファイルサイズ（MB）");
                cCaption.SetClassName("Caption");
                // The caption ID "4" is the target of the contents list's "#4" link.
                cCaption.SetID(string.Format("{0}", ID_LOGFILE));
                cHtml.AddBody(cCaption);

                Dictionary<string, string> cTableSource = new Dictionary<string, string>();
                // Each size is converted to text and then encoded. The caption states the unit as
                // MB, and the values are shown as stored, with no conversion here.
                cTableSource.Add("ユーザーアクセスログ",   SCHtmlDefine.HtmlEncode(m_cSystemInfo.MaxLogSizeUserAccess.ToString()));
                cTableSource.Add("システムログ",           SCHtmlDefine.HtmlEncode(m_cSystemInfo.MaxLogSizeSystem.ToString()));
                cTableSource.Add("ジョブログ",             SCHtmlDefine.HtmlEncode(m_cSystemInfo.MaxLogSizeJob.ToString()));
                cTableSource.Add("オペレーションログ",     SCHtmlDefine.HtmlEncode(m_cSystemInfo.MaxLogSizeOperation.ToString()));
                cTableSource.Add("ファイルアクセスログ",   SCHtmlDefine.HtmlEncode(m_cSystemInfo.MaxLogSizeFileAccess.ToString()));
                cTableSource.Add("Webアクセスログ",        SCHtmlDefine.HtmlEncode(m_cSystemInfo.MaxLogSizeWebAccess.ToString()));

                CTable cTable;
                bRet = SCHtmlDefine.CreateTable(cTableSource, out cTable);
                cTable.SetClassName(STR_CLASSNAME_DEFAULTFOLDER);
                cHtml.AddBody(cTable);

                bRet = true;
            }
            catch (Exception e) {
                // As in the other builders, the message lands after whatever this section had
                // already added, such as its caption.
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return bRet;
        }
    }
}
