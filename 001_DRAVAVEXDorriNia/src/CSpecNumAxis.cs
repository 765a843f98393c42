/*
 * Stores the display settings of a chart's value axis: axis and top-axis visibility, a manual or
 * automatic range with an optional interval, an optional target line, how on-chart values and
 * tooltips are shown, number formatting, and four fonts. Apart from the font string conversions,
 * each property is a plain getter and setter with no checks. So rules such as a minimum below the
 * maximum, or a non-negative interval, must be enforced by whoever fills the object. The four
 * fonts are XmlIgnore and are serialized through the matching string properties with
 * FontConverter. Clone rebuilds from constructor defaults and copies every field, cloning the
 * fonts, the grid line and, when present, the target line.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;


namespace DRAVAVEX.DorriNia {
    /// <summary>
    /// 数値軸グラフ仕様情報クラス
    /// </summary>
    [Serializable]
    public class CSpecNumAxis : System.ICloneable {
        /// 値表示フラグ
        // Add 2014/07/30 表示の追加 
        public enum EShowValueType {
            /// <summary>
            /// The on-chart value display picks one of these kinds at a time, while the separate
            /// tooltip flags let value, name, rank and rate be combined. SV_HIDE is 0 and the rest
            /// follow in order, so inserting a member shifts the later numbers.
            /// </summary>
            SV_HIDE = 0,
            SV_VALUE,
            SV_RANK,
            SV_NAME,
            SV_RATE
        }

        /// 値表示位置
        public enum EValuePosition {
            Near = 0,
            Center,
            Far,
        }

        /// <summary>
        /// 整数部桁数
        /// </summary>
        // Add 2014/05/18 ラベル表示桁数指定
        private const int ROUND_DIGITS = 2;

        private Font m_font;                // フォント
        private CSpecColoredLine m_grid;    // 目盛線
        /// <summary>
        /// AutoMinMaxRange's setter does not touch m_rangeMin or m_rangeMax, so manual bounds
        /// survive a switch to automatic and back.
        /// </summary>
        private bool m_autoMinMaxRange;     // 範囲自動設定
        private double m_rangeMin;          // 範囲の最小値
        private double m_rangeMax;          // 範囲の最大値 
        private bool m_fAxisVisible;        // 軸可視フラグ
        private bool m_enabledTarget;       // 目標線表示
        private double m_targetValue;       // 目標値
        private CSpecColoredLine m_target;  // 目標線

        private EShowValueType m_showValue;      // 値表示するか
        private EValuePosition m_eValuePosition; // 値位置

        private bool m_tooltipValue;        // ツールチップの値を表示するかどうか
        private bool m_tooltipName;         // ツールチップに名称を表示するかどうか
        private bool m_tooltipRank;         // ツールチップに順位を表示するかどうか
        private bool m_fAxisVisibleTop;     // 値軸上側可視化

        // Add 2014/05/05 141896
        private double m_IntervalValue;         // 間隔値
        // Add 2014/05/07 カンマ訂正 
        private bool m_comma;                   // カンマ使用フラグ
        private bool m_tooltipRate;             // ツールチップに構成比を表示するかどうか
        // Add 2014/05/12 141896 数値軸上下軸線
        private bool m_AxisNameTop;             // 名称軸を上に表示する
        // Add 2014/05/15 ScaleFont
        private Font m_ScaleFont;               // 目盛フォント
        private Font m_ValueFont;               // 値表示フォント
        private Font m_TooltipFont;             // ツールチップフォント
        // Add 2014/05/18 ラベル表示桁数指定
        private int m_RoundDigits;            // 整数部の桁数
        private bool m_RoundDigitRound;       // true:四捨五入 false:切捨て

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CSpecNumAxis() {
            m_font = CCommon.CreateFont("Meiryo UI", 8);
            m_grid = new CSpecColoredLine();
            // The value axis grid starts at thickness 0, unlike the item axis grid, which starts
            // at 1.
            m_grid.LineAppearance.Thickness = 0;
            m_autoMinMaxRange = true;
            m_rangeMin = 0.0;
            m_rangeMax = 100.0;
            m_fAxisVisible = true;
            m_enabledTarget = false;
            m_target = new CSpecColoredLine();
            // The default target of 0 lies inside the default 0 to 100 range, as CChartConst's
            // target-value messages require. Raising RangeMin above 0 without moving TargetValue
            // leaves the target outside the range.
            m_targetValue = 0.0;
            // The target line exists from the start as red and 2 thick even though showing it is
            // off, so turning on ShowTargetLine alone uses this style.
            m_target.LineColor = Color.Red;
            m_target.LineAppearance.Thickness = 2;

            m_showValue = EShowValueType.SV_HIDE;
            m_eValuePosition = EValuePosition.Near;

            // By default a tooltip shows only the value; name, rank and rate each have to be
            // switched on.
            m_tooltipValue = true;
            m_tooltipName = false;
            m_tooltipRank = false;
            m_fAxisVisibleTop = false;
            // Add 2014/05/05 141896
            m_IntervalValue = 0.0;
            m_comma = false;
            // m_AxisNameTop gets no assignment in this constructor, so a new instance starts with
            // the bool default of false.
            m_tooltipRate = false;

            // Add 2014/05/15 ScaleFont
            m_ScaleFont = CCommon.CreateFont("Meiryo UI", 8);
            // The value and tooltip fonts start with the same family and size as the label and
            // scale fonts. Each is kept in its own field and serialized by its own string
            // property.
            m_ValueFont = CCommon.CreateFont("Meiryo UI", 8);
            m_TooltipFont = CCommon.CreateFont("Meiryo UI", 8);

            // Add 2014/05/18 ラベル表示桁数指定
            m_RoundDigits = ROUND_DIGITS;
            m_RoundDigitRound = true;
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
        /// 範囲自動設定
        /// </summary>
        public bool AutoMinMaxRange {
            get { return m_autoMinMaxRange; }
            set { m_autoMinMaxRange = value; }
        }

        /// <summary>
        /// 範囲の最小値
        /// </summary>
        public double RangeMin {
            // The setter takes any double and does not compare it with RangeMax, so the rule in
            // CChartConst.INF_AXIS_MAX_LESS_THAN_MIN, that the minimum must be strictly below the
            // maximum, is not applied here.
            get { return m_rangeMin; }
            set { m_rangeMin = value; }
        }

        /// <summary>
        /// 範囲の最大値
        /// </summary>
        public double RangeMax {
            get { return m_rangeMax; }
            set { m_rangeMax = value; }
        }

        /// <summary>
        /// 軸可視フラグ
        /// </summary>
        public bool AxisVisible {
            get { return m_fAxisVisible; }
            set { m_fAxisVisible = value; }
        }

        /// <summary>
        /// 目標値表示
        /// </summary>
        public bool ShowTargetLine {
            get { return m_enabledTarget; }
            set { m_enabledTarget = value; }
        }

        /// <summary>
        /// 目標値 
        /// </summary>
        public double TargetValue {
            get { return m_targetValue; }
            set { m_targetValue = value; }
        }

        /// <summary>
        /// 目標線 
        /// </summary>
        public CSpecColoredLine TargetLine {
            get { return m_target; }
            set { m_target = value; }
        }

        /// <summary>
        /// 値表示するかどうか
        /// </summary>
        // Add 2014/07/31 表示の追加
        public EShowValueType ShowValueType {
            get { return m_showValue; }
            set { m_showValue = value; }
        }

        /// <summary>
        /// 値表示位置
        /// </summary>
        public EValuePosition ValuePosition {
            get { return m_eValuePosition; }
            set { m_eValuePosition = value; }
        }

        /// <summary>
        /// ツールチップの値を表示するかどうか
        /// </summary>
        public bool VisibleTooltipValue {
            get { return m_tooltipValue; }
            set { m_tooltipValue = value; }
        }

        /// <summary>
        /// ツールチップに名称を表示するかどうか 
        /// </summary>
        public bool VisibleTooltipName {
            get { return m_tooltipName; }
            set { m_tooltipName = value; }
        }

        /// <summary>
        /// ツールチップに順位を表示するかどうか 
        /// </summary>
        public bool VisibleTooltipRank {
            get { return m_tooltipRank; }
            set { m_tooltipRank = value; }
        }

        /// <summary>
        /// ツールチップに構成比を表示するかどうか 
        /// </summary>
        // Add 2014/05/18 ツールチップに構成比を表示
        public bool VisibleTooltipRate {
            get { return m_tooltipRate; }
            set { m_tooltipRate = value; }
        }

        /// <summary>
        /// 値軸上側可視化
        /// </summary>
        public bool AxisVisibleTop {
            get { return m_fAxisVisibleTop; }
            set { m_fAxisVisibleTop = value; }
        }

        /// <summary>
        /// 値軸の目盛間隔
        /// </summary>
        // Add 2014/05/05 141896
        public double ScaleInterval {
            get { return m_IntervalValue; }
            set { m_IntervalValue = value; }
        }

        /// <summary>
        /// カンマ使用フラグ
        /// </summary>
        // Add 2014/05/07 カンマ訂正
        public bool ScaleComma {
            get { return m_comma; }
            set { m_comma = value; }
        }

        /// <summary>
        /// 数値軸上下軸線
        /// </summary>
        // Add 2014/05/12 141896 数値軸上下軸線
        public bool AxisNameTop {
            get { return m_AxisNameTop; }
            set { m_AxisNameTop = value; }
        }

        /// <summary>
        /// 目盛フォント
        /// </summary>
        // Add 2014/05/15 ScaleFont
        [XmlIgnore]
        public Font ScaleFont {
            get { return m_ScaleFont; }
            set { m_ScaleFont = value; }
        }
        /// <summary>
        /// 目盛フォント用
        /// </summary>
        public string ScaleFontString {
            get {
                FontConverter fc = new FontConverter();
                return fc.ConvertToString(m_ScaleFont);
            }
            set {
                FontConverter fc = new FontConverter();
                m_ScaleFont = (Font)fc.ConvertFromString(value);
            }
        }

        /// <summary>
        /// 値表示フォント
        /// </summary>
        // Add 2014/05/15 ScaleFont
        [XmlIgnore]
        public Font ValueFont {
            get { return m_ValueFont; }
            set { m_ValueFont = value; }
        }
        /// <summary>
        /// 値表示フォント用
        /// </summary>
        public string ValueFontString {
            get {
                FontConverter fc = new FontConverter();
                return fc.ConvertToString(m_ValueFont);
            }
            set {
                FontConverter fc = new FontConverter();
                m_ValueFont = (Font)fc.ConvertFromString(value);
            }
        }

        /// <summary>
        /// ツールチップフォント
        /// </summary>
        // Add 2014/05/15 ScaleFont
        [XmlIgnore]
        public Font TooltipFont {
            get { return m_TooltipFont; }
            set { m_TooltipFont = value; }
        }
        // ツールチップフォント用プロパティ
        public string TooltiFontpString {
            get {
                FontConverter fc = new FontConverter();
                return fc.ConvertToString(m_TooltipFont);
            }
            set {
                FontConverter fc = new FontConverter();
                m_TooltipFont = (Font)fc.ConvertFromString(value);
            }
        }

        /// <summary>
        /// 整数部の桁数
        /// </summary>
        // Add 2014/05/18 ラベル表示桁数指定
        public int RoundDigits {
            get { return m_RoundDigits; }
            set { m_RoundDigits = value; }
        }

        /// <summary>
        /// true:四捨五入 false:切捨て
        /// </summary>
        // Add 2014/05/18 144973
        public bool RoundDigitRound {
            get { return m_RoundDigitRound; }
            set { m_RoundDigitRound = value; }
        }

        /// <summary>
        /// ディープコピー
        /// </summary>
        /// <returns>複製されたオブジェクト</returns>
        public object Clone() {
            // obj begins with the constructor's fonts, lines and values, which the assignments
            // below replace; a new field left out of this list keeps its default in the copy.
            var obj = new CSpecNumAxis();
            obj.m_font = (System.Drawing.Font)m_font.Clone();
            obj.m_grid = (CSpecColoredLine)m_grid.Clone();

            obj.m_autoMinMaxRange = m_autoMinMaxRange;
            obj.m_rangeMin = m_rangeMin;
            obj.m_rangeMax = m_rangeMax;
            obj.m_fAxisVisible = m_fAxisVisible;

            obj.m_enabledTarget = m_enabledTarget;
            // A null target line stays null in the copy; otherwise the copy holds whatever
            // m_target.Clone returns.
            obj.m_target = (m_target != null) ? (CSpecColoredLine)m_target.Clone() : null;
            obj.m_targetValue = m_targetValue;

            obj.m_showValue = m_showValue;
            obj.m_eValuePosition = m_eValuePosition;

            obj.m_tooltipValue = m_tooltipValue;
            obj.m_tooltipName = m_tooltipName;
            obj.m_tooltipRank = m_tooltipRank;
            obj.m_fAxisVisibleTop = m_fAxisVisibleTop;

            // Add 2014/05/05 141896
            obj.m_IntervalValue = m_IntervalValue;
            obj.m_comma = m_comma;
            obj.m_tooltipRate = m_tooltipRate;
            obj.m_AxisNameTop = m_AxisNameTop;

            // Add 2014/05/15 ScaleFont
            obj.m_ScaleFont = (System.Drawing.Font)m_ScaleFont.Clone();
            // Every Font field is cloned, so disposing a font of either object leaves the other
            // object's fonts usable.
            obj.m_ValueFont = (System.Drawing.Font)m_ValueFont.Clone();
            obj.m_TooltipFont = (System.Drawing.Font)m_TooltipFont.Clone();

            // Add 2014/05/18 ラベル表示桁数指定
            obj.m_RoundDigits = m_RoundDigits;
            obj.m_RoundDigitRound = m_RoundDigitRound;

            return obj;
        }

    }
}
