/*
 * Appends one li element to a StringBuilder supplied by CList.WriteHTML, with optional type,
 * value, id and class attributes in that order, followed by the item text and the closing tag.
 */
using System;
using System.Text;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// (HTML)リストの各項目を作成するクラス
    /// </summary>
    public class CListElement : CTagBase
    {

        #region "プロパティ"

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
        /// 順序付きリストの開始位置を指定文字列
        /// </summary>
        public const string STR_VALUE = " value = \"{0}\"";

        #endregion

        #region "メンバ変数"

        /// <summary>
        /// Item text, appended without encoding.
        /// </summary>
        private string m_strListData;
        /// <summary>
        /// Written as given in the type attribute; unlike CList, no enum mapping is applied.
        /// </summary>
        private string m_strType;
        /// <summary>
        /// Written only when it is above zero and the owning list is an ol.
        /// </summary>
        private int  m_nValue;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strListData"></param>
        /// <remarks></remarks>
        public CListElement(string strListData)
        {
            m_strListData = strListData;
        }

        /// <summary>
        /// セットメソッド
        /// </summary>
        /// <param name="strType"></param>
        /// <remarks></remarks>
        public void SetType(string strType)
        {
            m_strType = strType;
        }

        /// <summary>
        /// セットメソッド
        /// </summary>
        /// <param name="nValue"></param>
        public void SetValue(int nValue)
        {
            m_nValue = nValue;
        }
        
        /// <summary>
        /// リスト作成メソッド
        /// </summary>
        /// <param name="strHtml"></param>
        /// <param name="eListType"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool CreateHTML(StringBuilder strHtml, CList.EListType eListType)
        {
            //リスト作成 
            strHtml.Append("<");
            strHtml.Append(STR_LI);

            //属性指定 
            if (!String.IsNullOrEmpty(m_strType))
            {
                // With SetType("a") and SetValue(5) in an ol this gives '<li type = "a" value =
                // "5">'; in a ul the value is dropped.
                strHtml.AppendFormat(STR_TYPE, m_strType);
            }

            //順序付きリスト（OL）かどうか最初の判定 
            if (CList.EListType.OL == eListType)
            {
                //初期値を指定 
                 if (0 < m_nValue)
                {
                    strHtml.AppendFormat(STR_VALUE, m_nValue);
                }
            }

            //指定がある場合 
            if (!String.IsNullOrEmpty(m_strId))
            {
                strHtml.AppendFormat(" id = \"{0}\"", m_strId);
            }
            if (!String.IsNullOrEmpty(m_strClassName))
            {
                strHtml.AppendFormat(" class = \"{0}\"", m_strClassName);
            }
            strHtml.Append(">");
            strHtml.Append(m_strListData);
            // No CRLF is written here because CList adds it after each item; always returns true.
            strHtml.Append(STR_END_LI);

            return true;
        }

    }
}
