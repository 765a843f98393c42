/*
 * Stores the display settings of a chart's item axis: label orientation and angle, label and scale
 * fonts, grid line, visibility of the axis and of its top side, and which kind of labels to use.
 * The fonts are kept as Font objects marked XmlIgnore. XML serialization goes through FontString
 * and ScaleFontString instead, which convert each font to and from text with FontConverter. Clone
 * builds a fresh instance from the constructor's defaults and overwrites every field, cloning both
 * fonts and the grid line.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;

namespace DRAVAVEX.DorriNia {
    /// <summary>
    /// 項目軸グラフ仕様情報クラス
    /// </summary>
    [Serializable]
    public class CSpecItemAxis : System.ICloneable {
        /// <summary>
        /// 項目軸ラベル種別
        /// Mod 2014/10/09 階層のリンクをとる
        /// LK_STANDARDは標準ラベルで従来のラベル（合計を含む）
        /// LK_HIERARCHY_LABELは階層ラベルで集約単位階層グラフの内訳方向合計を除いたラベル
        /// </summary>
        public enum ELabelKind {
            /// <summary>
            /// LK_HIERARCHY_LABEL and LK_HIERARCHY_LABEL_ALL take 1 and 2 from their order, so
            /// inserting a member ahead of them shifts their numeric values.
            /// </summary>
            LK_STANDARD = 0,
            LK_HIERARCHY_LABEL,
            LK_HIERARCHY_LABEL_ALL
        }

        /// 表示方向
        public enum ETextOrientation {
            TO_VERTICAL_LEFT_FACING = 0,
            TO_VERTICAL_RIGHT_FACING,
            TO_HORIZONTAL,
            TO_CUSTOM,
            TO_COLUMNAR
        }

        private ETextOrientation m_orientationType;  // 表示方向
        private int m_orientationAngle;     // 角度（度）　0から反時計回りに±180
        private Font m_font;                // フォント
        private CSpecColoredLine m_grid;    // 目盛線
        // Add 2013/09/01
        private bool m_fAxisVisible;        // 軸可視フラグ
        // Add 2014/05/15 ScaleFont
        private Font m_ScaleFont;           // 目盛フォント
        // Add 2014/07/15 項目軸上側可視化フラグ
        private bool m_fAxisVisibleTop;     // 項目軸上側可視化
        // Add 2014/10/09 固定
        private ELabelKind m_labelKind;     // 項目軸ラベル種別

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CSpecItemAxis() {
            m_orientationType = ETextOrientation.TO_HORIZONTAL;
            m_orientationAngle = 0;
            m_font = CCommon.CreateFont("Meiryo UI", 8);
            m_grid = new CSpecColoredLine();
            // The item axis grid starts at thickness 1, whereas CSpecNumAxis starts its grid at 0.
            m_grid.LineAppearance.Thickness = 1;
            m_fAxisVisible = true;
            m_ScaleFont = CCommon.CreateFont("Meiryo UI", 8);
            m_fAxisVisibleTop = false;
            m_labelKind = ELabelKind.LK_STANDARD;
        }

        /// <summary>
        /// 表示方向
        /// </summary>
        public ETextOrientation OrientationType {
            get { return m_orientationType; }
            set { m_orientationType = value; }
        }

        /// <summary>
        /// 角度
        /// </summary>
        public int OrientationAngle {
            get { return m_orientationAngle; }
            set { m_orientationAngle = value; }
        }

        /// <summary>
        /// フォント
        /// </summary>
        [XmlIgnore]
        public Font Font {
            get { return m_font; }
            set { m_font = value; }
        }
        /// <summary>
        /// フォント
        /// </summary>
        public string FontString {
            get {
                FontConverter fc = new FontConverter();
                return fc.ConvertToString(m_font);
            }
            set {
                FontConverter fc = new FontConverter();
                // Assigning text replaces m_font with the Font that FontConverter parses from it,
                // so the string has to be in FontConverter's own format; text taken from this
                // property's getter can be fed straight back here.
                m_font = (Font)fc.ConvertFromString(value);
            }
        }

        /// <summary>
        /// 目盛線 
        /// </summary>
        public CSpecColoredLine Grid {
            get { return m_grid; }
            set { m_grid = value; }
        }

        /// <summary>
        /// 軸可視フラグ
        /// </summary>
        public bool AxisVisible {
            get { return m_fAxisVisible; }
            set { m_fAxisVisible = value; }
        }

        /// <summary>
        /// 目盛フォント
        /// </summary>
        [XmlIgnore]
        public Font ScaleFont {
            get { return m_ScaleFont; }
            set { m_ScaleFont = value; }
        }
        /// <summary>
        /// 目盛フォント用プロパティ
        /// </summary>
        public string ScaleFontString {
            get {
                FontConverter fc = new FontConverter();
                return fc.ConvertToString(m_ScaleFont);
            }
            set {
                FontConverter fc = new FontConverter();
                // Uses the same conversion as FontString, applied to the scale font. XmlSerializer
                // writes both string properties under their property names, so renaming either one
                // changes the saved element name.
                m_ScaleFont = (Font)fc.ConvertFromString(value);
            }
        }

        /// <summary>
        /// 項目軸上側可視化
        /// </summary>
        public bool AxisVisibleTop {
            get { return m_fAxisVisibleTop; }
            set { m_fAxisVisibleTop = value; }
        }

        /// <summary>
        /// 項目軸ラベル種別
        /// Mod 2014/10/09 階層のリンクをとる
        /// </summary>
        public ELabelKind LabelKind {
            get { return m_labelKind; }
            set { m_labelKind = value; }
        }

        /// <summary>
        /// ディープコピー
        /// </summary>
        /// <returns>複製されたオブジェクト</returns>
        public object Clone() {
            // Because obj starts with the constructor's defaults, any field added to the class but
            // not copied below keeps its default in the copy.
            var obj = new CSpecItemAxis();
            obj.m_orientationType   = m_orientationType;
            obj.m_orientationAngle  = m_orientationAngle;
            // Font.Clone returns a new Font with the same settings, so disposing the original's
            // font leaves the copy's font usable.
            obj.m_font              = (System.Drawing.Font)m_font.Clone();
            obj.m_grid              = (CSpecColoredLine)m_grid.Clone();
            // Add 2013/09/01
            obj.m_fAxisVisible = m_fAxisVisible;
            // Add 2014/05/15 ScaleFont
            obj.m_ScaleFont = (System.Drawing.Font)m_ScaleFont.Clone();
            // Add 2014/07/15 項目軸上側可視化フラグ
            obj.m_fAxisVisibleTop = m_fAxisVisibleTop;
            // Add 2014/10/09 固定
            // Mod 2014/10/09 階層のリンクをとる
            obj.m_labelKind = m_labelKind;
            return obj;
        }
    }
}
