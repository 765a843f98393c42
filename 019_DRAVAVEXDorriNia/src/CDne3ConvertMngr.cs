/*
 * Runs the six job managers (extract, cleansing, summary, ETL, append, ex-app) through three
 * stages and gives them one shared log. The constructor builds each manager with the same system
 * folder, server data manager, tree view and this object's PutLog as the logging callback, then
 * opens a log file whose name carries a timestamp. Callers run Load, then Convert, then Register.
 * Each stage calls the six managers in the same fixed order. CloseLog closes the log and is also
 * called from the finalizer.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    // define

    // class
    public class CDne3ConvertMngr
    {
        // define
        public delegate bool DPutLog(string strStatus, string strValue);

        // member
        private CLogWriter m_cLogWriter;
        /// <summary>
        /// Supplies the log folder used by the constructor, and is also handed to every job
        /// manager.
        /// </summary>
        private CDneSvrDataMngr m_cDneSvrDataMngr;

        /// <summary>
        /// One manager per job kind; each keeps its own loaded and converted job lists, so the
        /// stages below never mix kinds.
        /// </summary>
        private CDne3ExtractMngr m_cExtractMngr;
        private CDne3CleansingMngr m_cCleansingMngr;
        private CDne3SummaryMngr m_cSummaryMngr;
        private CDne3EtlMngr m_cEtlMngr;
        private CDne3AppendMngr m_cAppendMngr;
        private CDne3ExAppMngr m_cExAppMngr;

        // Get Set

        /// <summary>
        /// ログファイルのパス
        /// </summary>
        public string PathLog
        {
            // Reports the numbered path actually opened, not the first combined path.
            get { return m_cLogWriter.PathLog; }
        }

        /// <summary>
        /// 各機能の変換（登録の順）
        /// </summary>
        public VCDne3JobMngr[] JobMngrs
        {
            // Builds a new array on every get, in the same order the stages run the managers.
            get { return new VCDne3JobMngr[] { m_cExtractMngr, m_cCleansingMngr, m_cSummaryMngr, m_cEtlMngr, m_cAppendMngr, m_cExAppMngr }; }
        }


        // Function

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="strSystemFolder"></param>
        public CDne3ConvertMngr(string strSystemFolder, CDneSvrDataMngr cDneSvrDataMngr, TreeView tvTargetTreeView)
        {
            m_cDneSvrDataMngr = cDneSvrDataMngr;

            // PutLog reads m_cLogWriter, which is only assigned at the end of this constructor, so
            // a manager that logged while being built would find no writer.
            m_cExtractMngr = new CDne3ExtractMngr(strSystemFolder, cDneSvrDataMngr, tvTargetTreeView, PutLog);
            m_cCleansingMngr = new CDne3CleansingMngr(strSystemFolder, cDneSvrDataMngr, tvTargetTreeView, PutLog);
            m_cSummaryMngr = new CDne3SummaryMngr(strSystemFolder, cDneSvrDataMngr, tvTargetTreeView, PutLog);
            m_cEtlMngr = new CDne3EtlMngr(strSystemFolder, cDneSvrDataMngr, tvTargetTreeView, PutLog);
            m_cAppendMngr = new CDne3AppendMngr(strSystemFolder, cDneSvrDataMngr, tvTargetTreeView, PutLog);
            m_cExAppMngr = new CDne3ExAppMngr(strSystemFolder, cDneSvrDataMngr, tvTargetTreeView, PutLog);

            // Yields a file named like "<yyyyMMdd_HHmmss>_dneSvrMngr_Convert.txt" inside the
            // system log folder.
            string strPathLogTemp = System.IO.Path.Combine(m_cDneSvrDataMngr.System.FolderLog, String.Format("{0}_{1}", DateTime.Now.ToString("yyyyMMdd_HHmmss"), "dneSvrMngr_Convert.txt"));
            strPathLogTemp = CCommonFile.GetNumberingFileName(strPathLogTemp);
            m_cLogWriter = new CLogWriter(strPathLogTemp);
        }

        /// <summary>
        /// Dtor
        /// </summary>
        ~CDne3ConvertMngr()
        {
            CloseLog();
        }

        /// <summary>
        /// ログ出力処理
        /// </summary>
        /// <param name="strStatus"></param>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public bool PutLog(string strStatus, string strValue)
        {
            // Newlines in the value become spaces, so a multi-line text such as an exception dump
            // stays on one log entry.
            return m_cLogWriter.PutLog(strStatus, CCommon.ConvertNewLine2Space(strValue));
        }

        /// <summary>
        /// ログクローズ処理
        /// </summary>
        public void CloseLog()
        {
            m_cLogWriter.Close();
        }

        /// <summary>
        /// 読み込み処理
        /// </summary>
        /// <returns></returns>
        public bool Load()
        {
            bool bRet = false;

            // Each manager's Load runs in turn, whatever the earlier ones returned.
            bRet = m_cExtractMngr.Load();
            bRet = m_cCleansingMngr.Load();
            bRet = m_cSummaryMngr.Load();
            bRet = m_cEtlMngr.Load();
            bRet = m_cAppendMngr.Load();
            bRet = m_cExAppMngr.Load();

            return bRet;
        }

        /// <summary>
        /// データコンバート処理
        /// </summary>
        /// <returns></returns>
        public bool Convert()
        {
            bool bRet = false;

            // Each Convert works on the list its own Load filled, so Load must already have run;
            // Register then writes what this stage produced.
            bRet = m_cExtractMngr.Convert();
            bRet = m_cCleansingMngr.Convert();
            bRet = m_cSummaryMngr.Convert();
            bRet = m_cEtlMngr.Convert();
            bRet = m_cAppendMngr.Convert();
            bRet = m_cExAppMngr.Convert();

            return bRet;
        }
        
        /// <summary>
        /// データ登録処理
        /// </summary>
        /// <returns></returns>
        public bool Register()
        {
            bool bRet = false;

            // Register is the only stage that writes folders and files; it depends on the
            // converted lists from Convert.
            bRet = m_cExtractMngr.Register();
            bRet = m_cCleansingMngr.Register();
            bRet = m_cSummaryMngr.Register();
            bRet = m_cEtlMngr.Register();
            bRet = m_cAppendMngr.Register();
            bRet = m_cExAppMngr.Register();

            return bRet;
        }

    }   // end of class CDne3ConvertMngr

}   // end of namespace DRAVAVEX.DorriNia
