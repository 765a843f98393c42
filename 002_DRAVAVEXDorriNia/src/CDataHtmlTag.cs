/*
 * Builds single HTML elements (p, pre, span and strong) as strings and writes each one to a
 * StreamWriter through the ICBodyElement.WriteHTML contract. CTagBase holds the id and class
 * values that these elements share. Callers set them with SetID, SetClassName or AddClassName
 * before calling WriteHTML, because each write reads them only at that moment. Each element class
 * builds, in a StringBuilder, the opening tag with optional id and class attributes, then its
 * text, then the closing tag, and sends the finished string in one Write call. Text is passed
 * through SCHtmlDefine.HtmlEncode for p, pre and strong, while span text is appended exactly as
 * given.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// HTMLタグを作成するクラスのインターフェース
    /// </summary>
    public interface ICBodyElement
    {
        /// <summary>
        /// タグデータの書き込み
        /// </summary>
        /// <param name="cWriter"></param>
        /// <returns></returns>
        bool WriteHTML(System.IO.StreamWriter cWriter);
    }

    /// <summary>
    /// HTMLタグを作成する基底クラス
    /// </summary>
    public class CTagBase
    {
        /// <summary>
        /// クラス名 
        /// </summary>
        protected string m_strClassName;

        /// <summary>
        /// ID名 
        /// </summary>
        protected string m_strId;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CTagBase() { }

        /// <summary>
        /// クラス名を設定する
        /// </summary>
        /// <param name="strClassName"></param>
        public void SetClassName(string strClassName) { m_strClassName = strClassName; }
        /// <summary>
        /// クラス名を追加する
        /// </summary>
        /// <param name="strClassName"></param>
        public void AddClassName(string strClassName)
        {
            // Names are joined with a single space, so repeated calls build a space-separated
            // class list. Starting from null or empty, the first name is stored alone. For
            // example, AddClassName("a") then AddClassName("b") gives "a b", and a later
            // SetClassName replaces the whole list.
            if (String.IsNullOrEmpty(m_strClassName))
            {
                m_strClassName = strClassName;
            }
            else
            {
                m_strClassName = m_strClassName + " " + strClassName;
            }
        }

        /// <summary>
        /// ID名を設定する
        /// </summary>
        /// <param name="strId"></param>
        public void SetID(string strId) { m_strId = strId; }
    }


    /// <summary>
    /// 段落のHTMLデータを作成する
    /// </summary>
    public class CParagraph : CTagBase, ICBodyElement
    {
        /// <summary>
        /// タグ表記用定義
        /// </summary>
        public const string STR_P = "p";
        /// <summary>
        /// タグの終端表記用定義
        /// </summary>
        public const string STR_END_P = "</p>";

        /// <summary>
        /// 段落に表記するデータ
        /// </summary>
        private string m_strPData = null;
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="strPData"></param>
        public CParagraph(string strPData)
        {
            // The text is stored as given. Encoding happens only when WriteHTML runs, so id and
            // class may still be changed after construction.
            m_strPData = strPData;
        }


        /// <summary>
        /// HTML標準出力書き込み処理（Html文字への変換あり）
        /// </summary>
        /// <param name="cWriter"></param>
        /// <returns></returns>
        public bool WriteHTML(System.IO.StreamWriter cWriter)
        {
            System.Text.StringBuilder stbHtml = new StringBuilder();
            // Pタグ表記開始
            stbHtml.Append("<");
            stbHtml.Append(STR_P);
            // id is written before class, and each only when its value is non-empty. With id "x"
            // and class "c" the result is <p id = "x" class = "c">. The attribute values are
            // inserted without any encoding.
            if (!String.IsNullOrEmpty(m_strId))
            {
                stbHtml.AppendFormat(" id = \"{0}\"", m_strId);
            }
            if (!String.IsNullOrEmpty(m_strClassName))
            {
                stbHtml.AppendFormat(" class = \"{0}\"", m_strClassName);
            }
            stbHtml.Append(">");
            // Pに挟まれる文言の処理
            stbHtml.Append(SCHtmlDefine.HtmlEncode(m_strPData));
            // Pタグ表記終了
            stbHtml.Append(STR_END_P);
            // The CRLF after the closing tag puts each paragraph on its own line in the output
            // file.
            stbHtml.Append("\r\n");
            // The whole element reaches the writer in a single Write call, and the method returns
            // true whenever that call completes.
            cWriter.Write(stbHtml.ToString());
            return true;
        }
    }

    /// <summary>
    /// 整形済みテキストタグデータ出力クラス
    /// </summary>
    public class CPreformattedText : CTagBase, ICBodyElement
    {
        /// <summary>
        /// 整形済みテキストタグ表記用定義
        /// </summary>
        public const string STR_PRE = "pre";
        /// <summary>
        /// タグの終端表記用定義
        /// </summary>
        public const string STR_END_PRE = "</pre>";

        /// <summary>
        /// タグに表記するデータ
        /// </summary>
        private string m_strPreData = null;
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="strPreData"></param>
        public CPreformattedText(string strPreData)
        {
            m_strPreData = strPreData;
        }


        /// <summary>
        /// HTML標準出力書き込み処理（Html文字への変換あり）
        /// </summary>
        /// <param name="cWriter"></param>
        /// <returns></returns>
        public bool WriteHTML(System.IO.StreamWriter cWriter)
        {
            // Delegates to CreatePreformattedText, so the same markup can also be obtained as a
            // string without a writer.
            cWriter.Write(CreatePreformattedText());
            return true;
        }

        /// <summary>
        /// 整形済みテキスト表記データの作成
        /// </summary>
        /// <returns>整形済みテキスト</returns>
        public string CreatePreformattedText()
        {
            System.Text.StringBuilder stbHtml = new StringBuilder();
            // タグ表記開始
            stbHtml.Append("<");
            stbHtml.Append(STR_PRE);
            if (!String.IsNullOrEmpty(m_strId))
            {
                stbHtml.AppendFormat(" id = \"{0}\"", m_strId);
            }
            if (!String.IsNullOrEmpty(m_strClassName))
            {
                stbHtml.AppendFormat(" class = \"{0}\"", m_strClassName);
            }
            stbHtml.Append(">");
            // タグに挟まれる文言の処理
            stbHtml.Append(SCHtmlDefine.HtmlEncode(m_strPreData));
            // タグ表記終了
            stbHtml.Append(STR_END_PRE);

            // No CRLF is appended after </pre>, unlike the p, span and strong writers, so the next
            // element written starts on the same line.
            return stbHtml.ToString();
        }
    }
    /// <summary>
    /// SPANタグの出力クラス
    /// </summary>
    public class CSpan : CTagBase, ICBodyElement
    {
        /// <summary>
        /// STARTタグの定義
        /// </summary>
        public const string STR_START_SPAN = "span";
        /// <summary>
        /// ENDタグの定義
        /// </summary>
        public const string STR_END_SPAN = "</span>";
        /// <summary>
        /// span内のデータ
        /// </summary>
        private string m_strData = null;

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="strSpanData">span内データ</param>
        public CSpan(string strSpanData)
        {
            // The span text is kept unencoded, and WriteHTML appends it unchanged, so any markup
            // inside it is emitted as markup rather than shown as text.
            m_strData = strSpanData;
        }

        /// <summary>
        /// HTML標準出力書き込み処理
        /// </summary>
        /// <param name="cWriter"></param>
        /// <returns></returns>
        public bool WriteHTML(System.IO.StreamWriter cWriter)
        {
            System.Text.StringBuilder stbHtml = new StringBuilder();
            stbHtml.Append("<");
            stbHtml.Append(STR_START_SPAN);
            if (!String.IsNullOrEmpty(m_strId))
            {
                stbHtml.AppendFormat(" id = \"{0}\"", m_strId);
            }
            if (!String.IsNullOrEmpty(m_strClassName))
            {
                stbHtml.AppendFormat(" class = \"{0}\"", m_strClassName);
            }
            stbHtml.Append(">");
            // spanに挟まれる文言の処理
            stbHtml.Append(m_strData);
            stbHtml.Append(STR_END_SPAN);
            stbHtml.Append("\r\n");
            cWriter.Write(stbHtml.ToString());
            return true;
        }
    }

    /// <summary>
    /// 強調表記の出力クラス
    /// </summary>
    public class CStrong : CTagBase, ICBodyElement
    {
        /// <summary>
        /// STARTタグの定義
        /// </summary>
        public const string STR_STRONG = "strong";
        /// <summary>
        /// ENDタグの定義
        /// </summary>
        public const string STR_END_STRONG = "</strong>";
        /// <summary>
        /// 強調部分のデータ
        /// </summary>
        private string m_strData = null;

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="strData">強調部分のデータ</param>
        public CStrong(string strData)
        {
            // Like CParagraph, the raw text is kept here, and SCHtmlDefine.HtmlEncode is applied
            // only when WriteHTML builds the element.
            m_strData = strData;
        }

        /// <summary>
        /// HTML標準出力書き込み処理
        /// </summary>
        /// <param name="cWriter"></param>
        /// <returns></returns>
        public bool WriteHTML(System.IO.StreamWriter cWriter)
        {
            System.Text.StringBuilder stbHtml = new StringBuilder();
            stbHtml.Append("<");
            stbHtml.Append(STR_STRONG);
            if (!String.IsNullOrEmpty(m_strId))
            {
                stbHtml.AppendFormat(" id = \"{0}\"", m_strId);
            }
            if (!String.IsNullOrEmpty(m_strClassName))
            {
                stbHtml.AppendFormat(" class = \"{0}\"", m_strClassName);
            }
            stbHtml.Append(">");
            // strongに挟まれる文言の処理
            stbHtml.Append(SCHtmlDefine.HtmlEncode(m_strData));
            stbHtml.Append(STR_END_STRONG);
            // Ends the element with CRLF, matching the paragraph and span writers, so following
            // elements begin on a new line.
            stbHtml.Append("\r\n");
            cWriter.Write(stbHtml.ToString());
            return true;
        }
    }
}
