/*
 * Holds one chart annotation: its text, font, fill colour, border flag and X/Y position. Font and
 * FillColor are marked XmlIgnore, and FontString and FillColorString stand in for them in XML by
 * converting through FontConverter and ColorConverter. The copy constructor, which Clone uses,
 * gives a copy with its own Font object.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 注釈データ1個分
    /// </summary>
    [Serializable]
    public class CAnnotation : ICloneable
    {
        private string m_content;
        private Font m_font;
        private Int32 m_transparent;
        private System.Drawing.Color m_fillColor;
        private bool m_visibleBorder;
        private Double m_x;
        private Double m_y;

        //-----------------------------
        /// <summary>
        /// デフォルト情報で注釈を構築します
        /// </summary>
        public CAnnotation()
        {
            // Defaults are Meiryo UI at size 8 from CCommon.CreateFont, a fill with alpha 0 (fully
            // transparent AntiqueWhite), a visible border and position (50, 50). Text starts as
            // null.
            m_font = CCommon.CreateFont("Meiryo UI", 8);
            m_transparent = 0;
            m_fillColor = Color.FromArgb(m_transparent, Color.AntiqueWhite);
            m_visibleBorder = true;
            m_x = 50.0;
            m_y = 50.0;
        }

        //------------------------
        /// <summary>
        /// コピーコンストラクター
        /// </summary>
        /// <param name="src"></param>
        public CAnnotation(CAnnotation src)//copy constructor
        {
            m_content = src.m_content;
            // A new Font is made from the source's font and style, so the copy does not share the
            // source's Font object; bold, italic and unit are kept.
            m_font = new Font(src.m_font, src.m_font.Style);
            m_transparent = src.m_transparent;
            // Color is a struct, so the fill colour is copied by value.
            m_fillColor = src.m_fillColor;
            m_visibleBorder = src.m_visibleBorder;
            m_x = src.m_x;
            m_y = src.m_y;
        }

        //--------------------------------
        /// <summary>
        /// 注釈文字列を得る・設定する
        /// </summary>
        public string Text
        {
            get { return m_content; }
            set { m_content = value; }
        }

        //--------------------------------
        /// <summary>
        /// フォントを得る・設定する
        /// </summary>
        [XmlIgnore]
        public Font Font
        {
            get
            {
                return m_font;
            }
            set
            {
                m_font = value;
            }
        }

        //--------------------------------
        /// <summary>
        /// フォント設定を文字列で得る・設定する
        /// </summary>
        public string FontString
        {
            get
            {
                FontConverter fontConv = new FontConverter();
                // Returns the converter's text form of the current font, which the setter parses
                // back into a new Font.
                return fontConv.ConvertToString(m_font);
            }
            set
            {
                FontConverter fontConv = new FontConverter();
                // The parsed Font replaces m_font; any parse error comes from FontConverter.
                m_font = (Font)fontConv.ConvertFromString(value);
            }
        }

        //--------------------------------
        /// <summary>
        /// 背景不透明度を得る・設定する
        /// </summary>
        public Int32 TransparentPercent
        {
            get { return m_transparent; }
            // Only stored. Changing it later does not change the alpha of FillColor, which the
            // default constructor set from it once.
            set { m_transparent = value; }
        }

        //--------------------------------
        /// <summary>
        /// 背景色を得る・設定する
        /// </summary>
        [XmlIgnore]
        public Color FillColor
        {
            get
            {
                return m_fillColor;
            }
            set
            {
                m_fillColor = value;
            }
        }

        //--------------------------------
        /// <summary>
        /// 背景色の設定を文字列で得る・設定する
        /// </summary>
        public string FillColorString
        {
            get
            {
                ColorConverter colorConv = new ColorConverter();
                // Returns ColorConverter's text form, which the setter parses back into a Color.
                return colorConv.ConvertToString(m_fillColor);
            }
            set
            {
                ColorConverter colorConv = new ColorConverter();
                m_fillColor = (Color)colorConv.ConvertFromString(value);
            }
        }

        //--------------------------------
        /// <summary>
        /// 外枠線を表示するかを得る・設定する
        /// </summary>
        public bool VisibleBorder
        {
            get { return m_visibleBorder; }
            set { m_visibleBorder = value; }
        }

        //--------------------------------
        /// <summary>
        /// 注釈を表示する座標を得る・設定する
        /// </summary>
        public Double X
        {
            get { return m_x; }
            // Defaults to 50.0 from the default constructor; it is stored as given, with no range
            // check.
            set { m_x = value; }
        }

        //--------------------------------
        /// <summary>
        /// 注釈を表示する座標を得る・設定する
        /// </summary>
        public Double Y
        {
            get { return m_y; }
            // Defaults to 50.0, like X, and is stored as given.
            set { m_y = value; }
        }

        //--------------------------------
        /// <summary>
        /// コピーを生成します
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // Goes through the copy constructor, so the clone gets its own Font.
            return new CAnnotation(this);
        }
    }
}
