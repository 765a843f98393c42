using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    class CCreateListHTML
    {
        // HTML用
        private const String STR_CLASSNAME_JOB_LIST = "JobList";
        private const String STR_FORMAT_HEAD_LINE = "-{0}登録リスト一覧-";

        private String m_strBodyClassName;
        private String m_strHtmlTitle;
        private String m_strFuncName;
        /// <summary>
        /// With the three-argument constructor this keeps the enum default 0, which is OTHER.
        /// </summary>
        private CHtmlAllJobList.EJobKind m_eJobKind;
        private List<ICBodyElement> m_BodyElement;

        public CCreateListHTML(String strBodyClassName, String strHtmlTitle, String strFuncName)
        {
            m_strBodyClassName = strBodyClassName;
            m_strHtmlTitle = strHtmlTitle;
            m_strFuncName = strFuncName;
        }

        public CCreateListHTML(
            String strBodyClassName, String strHtmlTitle, String strFuncName,
            CHtmlAllJobList.EJobKind eJobKind
        )
        {
            m_strBodyClassName = strBodyClassName;
            m_strHtmlTitle = strHtmlTitle;
            m_strFuncName = strFuncName;
            m_eJobKind = eJobKind;
        }

        public bool CreateHTML(String strHTMLPath, List<String> lsHeader, List<List<String>> lsData)
        {
            bool fIsCreateSuccess = false;

            Dictionary<CHtmlAllJobList.EJobKind, CTable> dicTable = new Dictionary<CHtmlAllJobList.EJobKind,CTable>();
            // Passes a throwaway dictionary, so the table recorded at the end of SetListTable is
            // discarded.
            fIsCreateSuccess = CreateHTML( strHTMLPath, lsHeader, lsData, dicTable);

            return fIsCreateSuccess;
        }

        public bool CreateHTML( String strHTMLPath, List<String> lsHeader, List<List<String>> lsData, Dictionary<CHtmlAllJobList.EJobKind, CTable> dicAllJobListTable)
        {
            bool fIsCreateSuccess = false;

            // Created outside the try so that the catch can still pass the page to the error
            // routine.
            CHtml cHtml = new CHtml();
            try
            {

                cHtml.CSSLinkPath = SCHtmlDefine.GetCSSFileLinkPath(SCHtmlDefine.ECSSPathPattern.BUNKATSU);
                cHtml.SetBodyClassName(m_strBodyClassName);
                cHtml.SetTitle(m_strHtmlTitle);

                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H1, String.Format(STR_FORMAT_HEAD_LINE, m_strFuncName) );
                cHeadLine.SetClassName("Title");
                cHtml.AddBody(cHeadLine);


                // 一覧表を作成する
                SetListTable(cHtml, lsHeader, lsData, dicAllJobListTable);

                // 追加HTMLを作成する
                if (m_BodyElement != null)
                {
                    // A rule separates the main table from the extra elements; it is only added
                    // when SetBodyElement supplied a list.
                    cHtml.AddBody(new CHorizontalRule());
                    foreach (ICBodyElement oBody in m_BodyElement)
                    {
                        cHtml.AddBody(oBody);
                    }
                }

                // フッターを作成する
                CHorizontalRule cHr = new CHorizontalRule();
                cHtml.AddBody(cHr);

                CSpan cNote = new CSpan("Copyright &copy 2012 Example Software Corporation");
                cNote.SetClassName("CopyRight");
                cHtml.AddBody(cNote);

                cHtml.WriteHTML(strHTMLPath);

                fIsCreateSuccess = true;
            }
            catch( Exception exc )
            {
                // On any failure the message is handed to SCHtmlDefine together with the page, and
                // false is returned.
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, exc.Message);
            }

            return fIsCreateSuccess;
        }

        public bool SetListTable( CHtml cHtml , List<String> lsHeader, List<List<String>> lsData, Dictionary<CHtmlAllJobList.EJobKind, CTable> dicAllJobListTable)
        {
            bool fIsSuccess = false;

            // A table is built only when both the header list and the data list are non-empty;
            // otherwise nothing is added and false is returned.
            if (0 < lsHeader.Count && 0 < lsData.Count)
            {
                CTable cListTable = new CTable();
                cListTable.SetClassName(STR_CLASSNAME_JOB_LIST);

                // 項目名を作成する
                CTableRow cRow = new CTableRow();
                foreach (String strHeader in lsHeader)
                {
                    cRow.AddHeader(strHeader);
                }
                cListTable.Add(cRow);


                // 設定内容を作成する
                foreach (List<String> lsSaveValue in lsData)
                {
                    cRow = new CTableRow();
                    // Each row gets exactly as many cells as its own list holds; rows are not
                    // padded or cut to match the header count.
                    foreach (String strValue in lsSaveValue)
                    {
                        cRow.AddData(strValue);
                    }
                    cListTable.Add(cRow);
                }

                cHtml.AddBody(cListTable);
                // Dictionary.Add throws if this job kind is already present, so sharing one
                // dictionary across two lists of the same kind fails here.
                dicAllJobListTable.Add(m_eJobKind, cListTable);

                fIsSuccess = true;
            }

            return fIsSuccess;
        }

        public void SetBodyElement(List<ICBodyElement> BodyElement)
        {
            // Keeps the caller's list reference; later changes to that list show up in the next
            // CreateHTML.
            this.m_BodyElement = BodyElement;
        }
    }
}
