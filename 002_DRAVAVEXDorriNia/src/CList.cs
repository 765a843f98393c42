/*
 * Builds an ol or ul element from CListElement items. WriteHTML writes the start tag with optional
 * id, type, start and class attributes. It then asks each item to append its own li element to the
 * same StringBuilder, closes the list and writes the whole string in one call. The list type is
 * passed to each item, so only items inside an ol write a value attribute.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DRAVAVEX.DorriNia
{

    /// <summary>
    /// リスト作成クラス(HTML)
    /// </summary>
    public class CList :CTagBase, ICBodyElement
    {

        #region "プロパティ"

        /// <summary>
        /// 順序付きリスト
        /// </summary>
        public const string STR_OL = "ol";

        /// <summary>
        /// /順序付きリスト
        /// </summary>
        public const string STR_END_OL = "</ol>";

        /// <summary>
        /// リスト
        /// </summary>
        public const string STR_UL = "ul";

        /// <summary>
        /// /リスト
        /// </summary>
        public const string STR_END_UL = "</ul>";

        /// <summary>
        /// リスト項目
        /// </summary>
        public const string STR_LI = "li";

        /// <summary>
        /// /リスト項目
        /// </summary>
        public const string STR_END_LI = "</li>";

        /// <summary>
        /// 順序付きリストの列挙種類
        /// </summary>
        public const string STR_TYPE = " type = \"{0}\"";

        /// <summary>
        /// 順序付きリストの初期値
        /// </summary>
        public const string STR_START = " start = \"{0}\"";

        /// <summary>
        /// 属性指定Enum
        /// 属性NONEはstyleで指定する時に使う
        /// </summary>
        public enum EListAttrType
        {
            /// <summary>
            /// Values map to type attribute strings through ConvertString: NUMBER, the letters and
            /// the Roman numerals give ol numbering styles, while CIRCLE, DISC and SQUARE give ul
            /// bullet names.
            /// </summary>
            NUMBER = 1,
            SMALL_LETTER,
            LARGE_LETTER,
            SMALL_ROMAN_NUMERALS,
            LARGE_ROMAN_NUMERALS,
            CIRCLE,
            DISC,
            SQUARE,
            /// <summary>
            /// NONE, the constructor default, writes no type attribute.
            /// </summary>
            NONE,
        }

        /// <summary>
        /// リストタイプEnum
        /// </summary>
        public enum EListType
        {
            /// <summary>
            /// Mapped to the ol and ul tag names by ConvertString_StartListType and
            /// ConvertString_EndListType.
            /// </summary>
            OL = 1,
            UL,
        }

        #endregion

        #region "メンバ変数"

        private EListType m_eListType;

        /// <summary>
        /// Zero by default; only values above zero are written as start.
        /// </summary>
        private int m_nStart;

        private EListAttrType m_eListAttrType;

        /// <summary>
        /// Items are written in the order they were added.
        /// </summary>
        private List< CListElement > m_lsListElement = new List< CListElement>();

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="eListType"></param>
        /// <remarks></remarks>
        public CList(EListType eListType)
        {
            m_eListType = eListType;
            // No type attribute is written unless SetType is called with another value.
            m_eListAttrType = EListAttrType.NONE;
        }

        /// <summary>
        /// セット属性指定
        /// </summary>
        /// <param name="eListAttrType"></param>
        /// <remarks></remarks>
        public void SetType(EListAttrType eListAttrType)
        {
            m_eListAttrType = eListAttrType;
        }

        /// <summary>
        /// セット初期値
        /// </summary>
        /// <param name="nStart"></param>
        public void SetStart(int nStart)
        {
            // Zero or negative values omit the start attribute; a positive value is written for
            // both ol and ul.
            m_nStart = nStart;
        }

        /// <summary>
        /// 書き込み処理
        /// </summary>
        /// <param name="cWriter"></param>
        /// <returns></returns>
        public bool WriteHTML(StreamWriter cWriter)
        {
            //文字列を整形する 
            StringBuilder strHtml = new StringBuilder();

            //リスト（HTML）を整形 
            strHtml.Append("<");
            strHtml.Append(m_eListType.ConvertString_StartListType());
            if (!String.IsNullOrEmpty(m_strId))
            {
                strHtml.AppendFormat(" id = \"{0}\"", m_strId);
            }

            // Attributes are written in the order id, type, start, class; an ol with
            // SetType(SMALL_ROMAN_NUMERALS) and SetStart(3) gives '<ol type = "i" start = "3">'.
            if (CList.EListAttrType.NONE != m_eListAttrType)
            {
                strHtml.AppendFormat(STR_TYPE, m_eListAttrType.ConvertString());
            }

            //初期値が指定されている場合 
            if (0 < m_nStart)
            {
                strHtml.AppendFormat(STR_START, m_nStart);
            }
            if (!String.IsNullOrEmpty(m_strClassName))
            {
                strHtml.AppendFormat(" class = \"{0}\"", m_strClassName);
            }
            strHtml.Append(">");
            strHtml.Append("\r\n");

            //各アイテムを書き込みを行う 
            foreach(var cListElement in m_lsListElement)
            {
                // Each item appends its li element, and the list adds CRLF after it.
                cListElement.CreateHTML(strHtml, m_eListType);
                strHtml.Append("\r\n");
            }

            //終了（HTML）整形 
            strHtml.Append(m_eListType.ConvertString_EndListType());
            strHtml.Append("\r\n");

            //文字列を書き込む 
            cWriter.Write(strHtml.ToString());

            return true;
        }

        /// <summary>
        /// Wraps the text in a CListElement with no type, value, id or class; always returns true.
        /// </summary>
        public bool Add(string strAddData)
        {
            CListElement cListElement = new CListElement(strAddData);
            m_lsListElement.Add(cListElement);

            return true;
        }

        /// <summary>
        /// Stores the caller's element itself, so later changes to it appear in the output; the
        /// same element may be added more than once.
        /// </summary>
        public bool Add(CListElement cListElement)
        {
            m_lsListElement.Add(cListElement);

            return true;
        }

    }
}
