using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Drawing.Design;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Webページ定義情報クラス
    /// </summary>
    public class CWebReportPageInfo
    {
        #region 定数

        /// <summary>xml エレメント定義 Webページ定義</summary>
        public const string XML_ELE_WEB_PAGE = "WebPage";

        /// <summary>xml エレメント定義 パーツ</summary>
        public const string XML_ELE_PART = "Part";

        /// <summary>xml 属性定義 バージョン</summary>
        public const string XML_ATR_version = "version";
        /// <summary>xml 属性定義 番号</summary>
        public const string XML_ATR_count = "count";
        /// <summary>xml 属性定義 名前</summary>
        public const string XML_ATR_name = "name";
        /// <summary>xml 属性定義 レイアウト種類</summary>
        public const string XML_ATR_layouttype = "layouttype";
        /// <summary>xml 属性定義 コメント</summary>
        public const string XML_ATR_comment = "comment";
        /// <summary>xml 属性定義 記述順</summary>
        public const string XML_ATR_no = "no";

        /// <summary>xml 属性定義 パーツファイル名</summary>
        public const string XML_ATR_partfile = "partfile";

        #endregion

        /// <summary> Version </summary>
        public string Version { get; set; }

        /// <summary> Count </summary>
        public int Count { get; set; }
        /// <summary> Name </summary>
        public string Name { get; set; }
        /// <summary> Comment </summary>
        public string Comment { get; set; }
        /// <summary> LayoutType </summary>
        public string LayoutType { get; set; }
        /// <summary> パーツファイル名 </summary>
        public List<string> PartFileList { get; set; }

        /// <summary>
        /// コンストラクター
        /// </summary>
        public CWebReportPageInfo()
        {
            // Created here so LoadElement_Item and SaveElement_Item can use the list without a
            // null check.
            PartFileList = new List<string>();
        }
        /// <summary>
        /// Webページ定義情報の読込
        /// </summary>
        /// <param name="xmlNode">Xmlのパラメータエレメント</param>
        /// <returns>成功したらtrue</returns>
        public bool LoadElement_Item(XmlNode xmlNode)
        {
            // Any exception, including a failed cast of a node to XmlElement, makes the whole load
            // return false, with the fields read before the failure left set.
            try
            {
                //Version の読み込み
                Version = ((XmlElement)xmlNode).GetAttribute(XML_ATR_version);

                //Count の読み込み
                int count;
                // A missing or non-numeric count becomes 0 rather than failing the load.
                Count = int.TryParse(((XmlElement)xmlNode).GetAttribute(XML_ATR_count), out count) ? count : 0;

                //Name
                Name = ((XmlElement)xmlNode).GetAttribute(XML_ATR_name);

                //LayoutType の読み込み
                LayoutType = ((XmlElement)xmlNode).GetAttribute(XML_ATR_layouttype);

                //Comment の読み込み
                Comment = ((XmlElement)xmlNode).GetAttribute(XML_ATR_comment);
                //ファイルリスト の読み込み
                PartFileList.Clear();
                // Every child is cast to XmlElement, so a comment or text node among the children
                // throws and the load returns false. The "no" attribute is ignored; order comes
                // from document order.
                foreach (XmlNode childNode in xmlNode.ChildNodes )
                {
                    PartFileList.Add(((XmlElement)childNode).GetAttribute(XML_ATR_partfile));
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Webページ定義情報の書込み
        /// </summary>
        /// <param name="strPageFilePath">Webページ定義xmlパス</param>
        public void SaveElement_Item(string strPageFilePath)
        {
            // Webページ定義xmlに書き込み
            using (XmlTextWriter xmlText = new XmlTextWriter(strPageFilePath, System.Text.Encoding.UTF8))
            {
                // 改行・インデント
                xmlText.Formatting = Formatting.Indented;
                // Writes standalone="yes" in the XML declaration.
                xmlText.WriteStartDocument(true);
                // ルートエレメント
                xmlText.WriteStartElement(XML_ELE_WEB_PAGE);
                // Version 書込み
                xmlText.WriteAttributeString(XML_ATR_version, Version);
                // Count 書込み
                xmlText.WriteAttributeString(XML_ATR_count, Count.ToString());
                // Name 書込み
                xmlText.WriteAttributeString(XML_ATR_name, Name);
                // Layouttype 書込み
                xmlText.WriteAttributeString(XML_ATR_layouttype, LayoutType);
                // Comment 書込み
                xmlText.WriteAttributeString(XML_ATR_comment, Comment);

                // Part elements are numbered from 1 in list order; for example, the third entry is
                // written with no="3".
                for (int iLoop =0; iLoop < PartFileList.Count;iLoop ++)
                {
                    // パーツ
                    xmlText.WriteStartElement(XML_ELE_PART);                   

                    // 記述順
                    xmlText.WriteAttributeString(XML_ATR_no, (iLoop+1).ToString());

                    // パーツファイル名
                    xmlText.WriteAttributeString(XML_ATR_partfile, PartFileList[iLoop]);

                    // Each Part element is closed in the loop, so the root end element written
                    // afterwards closes WebPage.
                    xmlText.WriteEndElement();
                }
                // ルートエレメント閉じ
                xmlText.WriteEndElement();
                // Webページ定義xmlに書き込み完了
                xmlText.Close();
            }

        }

    }
}
