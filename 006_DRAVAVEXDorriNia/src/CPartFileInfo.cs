/*
 * Reads the common header at offset 0 of a part file. Based on the view type and on whether a
 * graph header is present, it creates one of four readers: a cross view, a list, a cross graph or
 * a list graph. Each Get…Instance method hands out its own reader. It returns false, with null in
 * the out parameter, when that kind was not created. Callers are expected to try the accessor that
 * matches ViewType.
 */
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public class CPartFileInfo
    {
        private string m_PartFilePath;
        private CCommonHeaderInfo m_cCommonHeaderInfo;
        private CViewInfo m_cViewInfo;
        private CListInfo m_cListInfo;
        private CViewGraphInfo m_cViewGraphInfo;
        private CListGraphInfo m_cListGraphInfo;

        public string UpDateTime
        {
            get
            {
                return m_cCommonHeaderInfo.UpDateTime;
            }
        }

        public SCPartFile.EViewType ViewType
        {
            get
            {
                return m_cCommonHeaderInfo.ViewType;
            }
        }

        public SCPartFile.EExpressGraphType ExpressGraphType
        {
            get
            {
                return m_cCommonHeaderInfo.ExpressGraphType;
            }
        }

        public string Comment
        {
            get
            {
                return m_cCommonHeaderInfo.Comment;
            }
        }

        public CPartFileInfo(string PartFilePath)
        {
            m_PartFilePath = PartFilePath;

            ReadPartFileHeader(m_PartFilePath);
        }

        private bool ReadPartFileHeader(string PartFilePath)
        {
            m_cCommonHeaderInfo = new CCommonHeaderInfo();
            m_cCommonHeaderInfo.Read(PartFilePath, 0);

            // A nonzero graph header size selects a graph reader; the view type then picks cross
            // or list.
            if (m_cCommonHeaderInfo.GraphHeaderPos.Size > 0)
            {
                if (m_cCommonHeaderInfo.ViewType == SCPartFile.EViewType.CROSS)
                {
                    m_cViewGraphInfo = new CViewGraphInfo(PartFilePath, m_cCommonHeaderInfo.GraphHeaderPos);
                }
                else
                {
                    // Every view type other than CROSS is treated as a list.
                    m_cListGraphInfo = new CListGraphInfo(PartFilePath, m_cCommonHeaderInfo.GraphHeaderPos);
                }
            }
            else if (m_cCommonHeaderInfo.ViewType == SCPartFile.EViewType.CROSS)
            {
                // With no graph header, a cross view is read from the view header position and any
                // other type from the list header position.
                m_cViewInfo = new CViewInfo(PartFilePath, m_cCommonHeaderInfo.ViewHeaderPos);
            }
            else
            {
                m_cListInfo = new CListInfo(PartFilePath, m_cCommonHeaderInfo.ListHeaderPos);
            }
            // This always returns true, and the constructor ignores the result.
            return true;
        }

        /// <summary>
        /// Outputs null and returns false unless the header selected a cross view without a graph;
        /// the other accessors follow the same pattern.
        /// </summary>
        public bool GetViewInstance(out CViewInfo cViewInfo)
        {
            bool fRet = false;

            cViewInfo = m_cViewInfo;
            if (null != cViewInfo)
            {
                fRet = true;
            }

            return fRet;
        }

        public bool GetListInstance(out CListInfo cListInfo)
        {
            bool fRet = false;

            cListInfo = m_cListInfo;

            if (null != cListInfo)
            {
                fRet = true;
            }


            return fRet;
        }

        public bool GetViewGraphInstance(out CViewGraphInfo cViewGraphInfo)
        {
            bool fRet = false;

            cViewGraphInfo = m_cViewGraphInfo;

            if (null != cViewGraphInfo)
            {
                fRet = true;
            }

            return fRet;
        }

        public bool GetListGraphInstance(out CListGraphInfo cListGraphInfo)
        {
            bool fRet = false;

            cListGraphInfo = m_cListGraphInfo;

            if (null != cListGraphInfo)
            {
                fRet = true;
            }

            return fRet;
        }
    }
}
