/*
 * Writes an hr element with optional id and class attributes from the inherited fields, followed
 * by CRLF; it has no content and no closing tag.
 */
using System;
using System.IO;
using System.Text;

namespace DRAVAVEX.DorriNia
{

    /// <summary>
    /// 横線
    /// </summary>
    public class CHorizontalRule : CTagBase, ICBodyElement
    {

        /// <summary>
        /// Tag name inserted right after "&lt;" in WriteHTML.
        /// </summary>
        public const string STR_HR = "hr";

        public CHorizontalRule()
        {
        }

        public bool WriteHTML(StreamWriter cWriter)
        {
            StringBuilder strHr = new StringBuilder();

            strHr.Append("<");
            strHr.Append(STR_HR);
            if (!String.IsNullOrEmpty(m_strId))
            {
                strHr.AppendFormat(" id = \"{0}\"", m_strId);
            }
            if (!String.IsNullOrEmpty(m_strClassName))
            {
                strHr.AppendFormat(" class = \"{0}\"", m_strClassName);
            }
            // With no id or class the output is exactly "<hr>" plus CRLF.
            strHr.Append(">");
            strHr.Append("\r\n");

            cWriter.Write(strHr.ToString());

            return true;
        }
    }
}
