/*
 * Stores the legend settings: whether the legend and its frame are shown, which of the four chart
 * sides it sits on, the share of the chart it takes as a whole-number percent, and its font. The
 * font is marked XmlIgnore and is serialized through FontString with FontConverter. Clone copies
 * the value fields and clones the font.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace DRAVAVEX.DorriNia {
    /// <summary>
    /// 凡例グラフ仕様情報クラス
    /// </summary>
    [Serializable]
    public class CSpecLegend : System.ICloneable {
        /// 表示位置種別
        public enum ELegendLocation {
            LC_TOP = 0,
            LC_BOTTOM,
            LC_LEFT,
            LC_RIGHT
        }

        private bool m_visible;             // 可視化
        private bool m_visibleFrame;        // 枠線可視化
        private ELegendLocation m_location; // 表示位置
        private int m_sizeRate;             // 表示割合　10～40%、15%程度を想定
        private Font m_fontLegend;          // 凡例フォント

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CSpecLegend() {
            m_visible = true;
            m_visibleFrame = false;
            m_location = ELegendLocation.LC_RIGHT;
            // The rate is a whole-number percent, so 15 means the legend takes 15%. SizeRate's
            // setter stores any integer without holding it to the 10 to 40 range noted on the
            // field.
            m_sizeRate  = 15;
            // Built directly with the Font constructor from CChartConst's annotation family and
            // size, which CChartConst names as the font for legend and axis-scale annotations.
            m_fontLegend = new System.Drawing.Font(CChartConst.ANNOTATION_FONT_FAMILY, CChartConst.ANNOTATION_FONT_SIZE);
        }

        /// <summary>
        /// 可視化
        /// </summary>
        public bool Visible {
            get { return m_visible; }
            set { m_visible = value; }
        }

        /// <summary>
        /// 枠線可視化
        /// </summary>
        public bool VisibleFrame {
            get { return m_visibleFrame; }
            set { m_visibleFrame = value; }
        }

        /// <summary>
        /// 表示位置
        /// </summary>
        public ELegendLocation Location {
            get { return m_location; }
            set { m_location = value; }
        }

        /// <summary>
        /// 表示割合
        /// </summary>
        public int SizeRate {
            get { return m_sizeRate; }
            set { m_sizeRate = value; }
        }

        /// <summary>
        /// 0.?形式の割合をプロパティにする
        /// </summary>
        public double SizeRateInFloat {
            // m_sizeRate * 0.01f is computed in float and then widened to double. So 15 gives
            // 0.15f, which as a double reads about 0.15000000596 rather than exactly 0.15.
            get { return m_sizeRate * 0.01f; }
        }

        /// <summary>
        /// フォント
        /// </summary>
        [XmlIgnore]
        public Font Font {
            get { return m_fontLegend; }
            set { m_fontLegend = value; }
        }
        /// <summary>
        /// フォント
        /// </summary>
        public string FontString {
            get {
                FontConverter fc = new FontConverter();
                return fc.ConvertToString(m_fontLegend);
            }
            set {
                FontConverter fc = new FontConverter();
                m_fontLegend = (Font)fc.ConvertFromString(value);
            }
        }

        /// <summary>
        /// ディープコピー
        /// </summary>
        /// <returns>複製されたオブジェクト</returns>
        public object Clone() {
            var obj = new CSpecLegend();
            obj.m_visible       = m_visible;
            obj.m_visibleFrame  = m_visibleFrame;
            obj.m_location      = m_location;
            obj.m_sizeRate      = m_sizeRate;
            obj.m_fontLegend    = (Font)m_fontLegend.Clone();
            return obj;
        }
    }
}
