/*
 * Writes one heading element, h1 to h6. The tag names come from the EHeadLineType extension
 * methods, and optional id and class attributes come from the inherited m_strId and
 * m_strClassName. The text is written as given between the tags, followed by CRLF.
 */
using System;
using System.IO;
using System.Text;

namespace DRAVAVEX.DorriNia
{

    /// <summary>
    /// 見出しクラス
    /// </summary>
    public class CHeadLine : CTagBase, ICBodyElement
    {
        /// <summary>
        /// Enum
        /// </summary>
        public enum EHeadLineType
        {
            /// <summary>
            /// Starts at 1 so each value matches its heading level; a value outside 1 to 6 gets
            /// empty strings from the extension methods, producing "&lt;&gt;" followed by the text
            /// and no closing tag.
            /// </summary>
            H1 = 1,
            H2,
            H3,
            H4,
            H5,
            H6,
        }

        /// <summary>
        /// メンバ変数
        /// </summary>
        private EHeadLineType m_eHeadLineType;
        private string m_strHeadLineData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="eHeadLineType"></param>
        /// <param name="strHeadLineData"></param>
        public CHeadLine(EHeadLineType eHeadLineType, string strHeadLineData)
        {
            m_eHeadLineType = eHeadLineType;
            m_strHeadLineData = strHeadLineData;
        }

        public bool WriteHTML(StreamWriter cWriter)
        {
            StringBuilder strHeadLine = new StringBuilder();

            strHeadLine.Append("<");
            strHeadLine.Append(m_eHeadLineType.ConvertStartString());
            if (!String.IsNullOrEmpty(m_strId))
            {
                strHeadLine.AppendFormat(" id = \"{0}\"", m_strId);
            }
            if (!String.IsNullOrEmpty(m_strClassName))
            {
                strHeadLine.AppendFormat(" class = \"{0}\"", m_strClassName);
            }
            strHeadLine.Append(">");
            // The heading text is appended without HTML encoding.
            strHeadLine.Append(m_strHeadLineData);
            strHeadLine.Append(m_eHeadLineType.ConvertEndString());
            strHeadLine.Append("\r\n");

            cWriter.Write(strHeadLine.ToString());

            return true;
        }

    }
}
