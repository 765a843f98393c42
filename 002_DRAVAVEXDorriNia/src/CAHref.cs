using System;
using System.IO;
using System.Net;
using System.Text;

namespace DRAVAVEX.DorriNia
{

    /// <summary>
    /// aタグクラス
    /// </summary>
    public class CAHref : ICBodyElement 
    {

        /// <summary>
        /// aタグ
        /// </summary>
        public const string STR_A_HREF = "a href = \"{0}\"";

        /// <summary>
        /// /aタグ
        /// </summary>
        public const string STR_END_A_HREF = "</a>";

        /// <summary>
        /// aタグターゲット指定
        /// </summary>
        public const string STR_TARGET = " target = \"{0}\"";

        /// <summary>
        /// aタグのName指定
        /// </summary>
        public const string STR_NAME = " name = \"{0}\"";

        /// <summary>
        /// aタグのターゲット指定（フレーム解除）
        /// </summary>
        public const string STR_TARGET_CANCEL_FRAME = "_top";

        /// <summary>
        /// aタグのターゲット指定（別窓で開く）
        /// </summary>
        public const string STR_TARGET_ANOTHER_WINDOW = "top";

        /// <summary>
        /// メンバ変数
        /// </summary>
        private string m_strLinkPath;
        private string m_strLinkData;
        private string m_strTarget;
        private string m_strName;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strLinkPath"></param>
        /// <param name="strLinkData"></param>
        public CAHref(string strLinkPath, string strLinkData)
        {
            m_strLinkPath = strLinkPath;
            m_strLinkData = strLinkData;

        }

        /// <summary>
        /// セットメソッド
        /// </summary>
        /// <param name="strTarget"></param>
        public void SetTarget(string strTarget)
        {
            m_strTarget = strTarget;
        }

        /// <summary>
        /// 名称設定
        /// </summary>
        /// <param name="strName"></param>
        public void SetName(string strName)
        {
            m_strName = strName;
        }

        /// <summary>
        /// Writes the anchor on its own with no trailing newline. The caller adds the line break.
        /// </summary>
        public bool WriteHTML(StreamWriter cWriter)
        {
            cWriter.Write(CreateHyperLink());
            return true;
        }

        /// <summary>
        /// The link text, path, target and name are all HTML-encoded before they are written.
        /// </summary>
        public string CreateHyperLink()
        {
            StringBuilder strHyperLink = new StringBuilder();

            strHyperLink.Append("<");
            // The href is always written, even when the path is null or empty. Target and name are
            // only added when set.
            strHyperLink.AppendFormat(STR_A_HREF, WebUtility.HtmlEncode(m_strLinkPath));
            //ターゲット指定がある場合 
            if (!String.IsNullOrEmpty(m_strTarget))
            {
                strHyperLink.AppendFormat(STR_TARGET, WebUtility.HtmlEncode(m_strTarget));
            }
            //Name属性がある場合 
            if (!String.IsNullOrEmpty(m_strName))
            {
                strHyperLink.AppendFormat(STR_NAME, WebUtility.HtmlEncode(m_strName));
            }
            strHyperLink.Append(">");
            strHyperLink.Append(SCHtmlDefine.HtmlEncode(m_strLinkData));
            strHyperLink.Append(STR_END_A_HREF);

            return strHyperLink.ToString();
        }
    }
}
