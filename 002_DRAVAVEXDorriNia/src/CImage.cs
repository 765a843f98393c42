/*
 * Writes an img tag with optional id and class, followed by the src attribute and an optional alt
 * attribute. Both attributes are formatted into complete strings when they are set, so WriteHTML
 * only appends them.
 */
using System;
using System.IO;
using System.Text;

namespace DRAVAVEX.DorriNia
{

    /// <summary>
    /// 画像挿入クラス
    /// </summary>
    public class CImage : CTagBase, ICBodyElement
    {

        #region "プロパティ"

        public const string STR_IMG = "img";

        public const string STR_FORMAT_SRC = " src = \"{0}\"";

        public const string STR_FORMAT_ALT = " alt = \"{0}\"";

        #endregion

        #region "メンバ変数"

        private string m_strSrc;
        private string m_strAlt;

        #endregion


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strSrcData"></param>
        /// <remarks></remarks>
        public CImage(string strSrcData)
        {
            // The value is inserted without encoding; for "a.png" this stores ' src = "a.png"'
            // with its leading space.
            m_strSrc = string.Format(STR_FORMAT_SRC, strSrcData);
        }

        /// <summary>
        /// セットメソッド
        /// </summary>
        /// <param name="strAltData"></param>
        public void SetAltData(string strAltData)
        {
            // An empty alt text still stores ' alt = ""', so the alt attribute is still written.
            m_strAlt = string.Format(STR_FORMAT_ALT, strAltData);
        }

        public bool WriteHTML(StreamWriter cWriter)
        {
            StringBuilder strImg = new StringBuilder();

            strImg.Append("<");
            strImg.Append(STR_IMG);
            if (!String.IsNullOrEmpty(m_strId))
            {
                strImg.AppendFormat(" id = \"{0}\"", m_strId);
            }
            if (!String.IsNullOrEmpty(m_strClassName))
            {
                strImg.AppendFormat(" class = \"{0}\"", m_strClassName);
            }
            strImg.Append(m_strSrc);
            if (!String.IsNullOrEmpty(m_strAlt))
            {
                strImg.Append(m_strAlt);
            }
            // No CRLF is written after the tag, unlike CHeadLine and CHorizontalRule.
            strImg.Append(">");

            cWriter.Write(strImg.ToString());

            return true;
        }
    }
}
