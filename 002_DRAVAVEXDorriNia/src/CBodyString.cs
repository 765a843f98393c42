/*
 * Wraps one raw string as a body element; WriteHTML writes it unchanged, with no encoding,
 * followed by CRLF, and always reports success.
 */
using System.IO;
using System.Text;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 文字列クラス
    /// </summary>
    public class CBodyString : ICBodyElement
    {
        /// <summary>
        /// メンバ変数
        /// </summary>
        private string m_strData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strData"></param>
        public CBodyString(string strData)
        {
            m_strData = strData;
        }

        public bool WriteHTML(StreamWriter cWriter)
        {
            StringBuilder strWrite = new StringBuilder();
            // A null m_strData appends nothing, so only the line break is written.
            strWrite.Append(m_strData);
            strWrite.Append("\r\n");
            cWriter.Write(strWrite.ToString());
            return true;
        }
    
    }
}
