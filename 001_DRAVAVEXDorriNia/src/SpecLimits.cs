/*
 * Defines the settings that limit and style chart series: which data units are dropped from a
 * legend or merged into one entry, value ranges, and line styles. CSpecItemIntegration chooses the
 * hidden and merged items either from an explicit list or by position past a legend-size cap.
 * CMinMaxVal holds a range and can be built as the union of several ranges. CSpecLine wraps a
 * chart LineAppearance, and CSpecColoredLine adds a color that is written to XML as a string.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;
using System.Xml.Serialization;
#pragma warning disable 1591

namespace DRAVAVEX.DorriNia {
    public class CSpecLimitItem {

        /// <summary>
        /// Used by CSpecItemIntegration as the explicit item list when the limit type is
        /// LT_IDENTITEM; the getter returns the stored list, not a copy.
        /// </summary>
        public List<CDataUnit> Limitation
        {
            get { return m_limit; }
            set { m_limit = value; }
        }
        List<CDataUnit> m_limit = new List<CDataUnit>();
    }

    public class CSpecItemIntegration : CSpecLimitItem {

        public enum ELimitType {
            LT_MAXCOUNT = 1,
            LT_IDENTITEM = 2
        };

        public ELimitType LimitType
        {
            get { return m_limitType; }
            set { m_limitType = value; }
        }

        public bool DoesIntegrate
        {
            get { return m_integrate; }
            set { m_integrate = value; }
        }

        /// <summary>
        /// Returns the items to merge into one entry, or an empty list when integration is off. For
        /// LT_MAXCOUNT, with MaxLegend 36 and 40 items, indices 35 to 39 (five items) are returned.
        /// The slot at MaxLegend - 1 is included because the merged entry takes that legend
        /// position.
        /// </summary>
        public List<CDataUnit> GetIntegration(List<CDataUnit> all)
        {
            if (!m_integrate)
                return new List<CDataUnit>();
            if (m_limitType == ELimitType.LT_IDENTITEM)
                return Limitation;
            else
            {
                List<CDataUnit> result = new List<CDataUnit>();
                for (int i = m_maxLegend - 1; i < all.Count; i++)
                    result.Add(all[i]);
                return result;
            }
        }

        /// <summary>
        /// Unlike GetIntegration, this ignores DoesIntegrate for LT_IDENTITEM and returns
        /// Limitation either way.
        /// </summary>
        public List<CDataUnit> GetNotDisplayedItems(List<CDataUnit> all)
        {
            if (m_limitType == ELimitType.LT_IDENTITEM)
                return Limitation;
            else
            {
                List<CDataUnit> result = new List<CDataUnit>();
                int maxLegend = m_maxLegend;
                // With integration on, one legend slot goes to the merged entry, so hiding starts
                // one index earlier. With MaxLegend 36 and 40 items, indices 35 to 39 are hidden;
                // with integration off, only 36 to 39.
                if (m_integrate)
                    maxLegend--;
                for (int i = maxLegend; i < all.Count; i++)
                    result.Add(all[i]);
                return result;
            }
        }

        private bool m_integrate;

        private string m_integratedName;

        public string IntegratedName 
        {
            get { return m_integratedName; }
            set { m_integratedName = value; }
        }


        private ELimitType m_limitType = ELimitType.LT_IDENTITEM;

        public int MaxLegend
        {
            get { return m_maxLegend; }
            set { m_maxLegend = value; }
        }
        /// <summary>
        /// Upper bound on legend entries, used only by the LT_MAXCOUNT path.
        /// </summary>
        private int m_maxLegend = 36;
    } 

    public class CMinMaxVal:ICloneable {
        public bool m_enabled;
        public double m_dMin;
        public double m_dMax;

        public double m_IntervalValue;
        public bool m_comma;

        public CMinMaxVal(){}

        public CMinMaxVal(CMinMaxVal src) {
            m_enabled = src.m_enabled;
            m_dMin = src.m_dMin;
            m_dMax = src.m_dMax;
            m_IntervalValue = src.m_IntervalValue;
            m_comma = src.m_comma;
        }

        /// <summary>
        /// Builds the union of all ranges. For [1, 5] and [-2, 3], this gives [-2, 5] and enables
        /// the range. An empty list leaves the range disabled at 0 to 0. Interval and comma
        /// settings are not taken from the sources.
        /// </summary>
        public CMinMaxVal(List<CMinMaxVal> src)
        {
            if (src.Count == 0)
                return;
            else
            {
                double min = src[0].m_dMin;
                double max = src[0].m_dMax;
                foreach (CMinMaxVal item in src)
                {
                    if (item.m_dMax > max)
                        max = item.m_dMax;
                    if (item.m_dMin < min)
                        min = item.m_dMin;
                }
                m_enabled = true;
                m_dMin = min;
                m_dMax = max;
            }
        }

        public double IntervalValu {
            get { return m_IntervalValue; }
            set { m_IntervalValue = value; }
        }

        public bool Comma 
        {
            get { return m_comma; }
            set{ m_comma = value; }
        }

        #region ICloneable Members

        /// <summary>
        /// Shallow copy through the copy constructor; all fields are value types.
        /// </summary>
        public object Clone() {
            return new CMinMaxVal(this);
        }

        #endregion
    }

    [Serializable()]
    public class CSpecLine:ICloneable {

        LineAppearance m_style;

        /// <summary>
        /// Defaults: a solid line, no point icon, thickness 5.
        /// </summary>
        public CSpecLine()
        {
            m_style = new LineAppearance();
            m_style.LineStyle.DrawStyle = LineDrawStyle.Solid;
            m_style.IconAppearance.Icon = SymbolIcon.None;
            m_style.Thickness = 5;
        }

        /// <summary>
        /// Copies only thickness, draw style and icon into a fresh appearance, so other
        /// LineAppearance settings fall back to their defaults.
        /// </summary>
        public CSpecLine(CSpecLine src) {
            m_style = new LineAppearance();
            m_style.Thickness = src.m_style.Thickness;
            m_style.LineStyle.DrawStyle = src.m_style.LineStyle.DrawStyle;
            m_style.IconAppearance.Icon = src.m_style.IconAppearance.Icon;
        }

        public LineAppearance LineAppearance {
            get { return m_style; }
        }

        public LineDrawStyle DrawStyle 
        {
            get { return m_style.LineStyle.DrawStyle; }
            set { m_style.LineStyle.DrawStyle = value; }

        }
        /// <summary>
        /// Integer view of the draw style, for storage as a number. Any int is cast without range
        /// checking.
        /// </summary>
        public int IntDrawStyle
        {
            get { return (int)m_style.LineStyle.DrawStyle; }
            set { m_style.LineStyle.DrawStyle = (LineDrawStyle)value; }
        }

        public int Thickness 
        {
            get { return m_style.Thickness; }
            set { m_style.Thickness = value; }
        }

        public SymbolIcon Icon 
        {
            get { return m_style.IconAppearance.Icon; }
            set { m_style.IconAppearance.Icon = value; }
        }
        public int IntIcon 
        {
            get { return (int)m_style.IconAppearance.Icon; }
            set { m_style.IconAppearance.Icon = (SymbolIcon)value; }
        }
        #region ICloneable Members

        /// <summary>
        /// Replaces the default appearance with a clone of the whole LineAppearance. This keeps
        /// more settings than the copy constructor does.
        /// </summary>
        public virtual object Clone() {
            CSpecLine result = new CSpecLine();
            result.m_style = m_style.Clone();
            return result;
        }

        #endregion
    }

    [Serializable()]
    public class CSpecColoredLine:CSpecLine {
        Color m_color;

        public CSpecColoredLine() {
            m_color = Color.LightGray;
        }

        public CSpecColoredLine(CSpecColoredLine src):base(src) {
            m_color = src.m_color;
        }

        /// <summary>
        /// Excluded from XML serialization; LineColorString carries the color instead.
        /// </summary>
        [XmlIgnore]
        public Color LineColor 
        {
            get { return m_color; }
            set { m_color = value; }
        }

        /// <summary>
        /// Converts through ColorConverter, so the value written by the getter can be read back by
        /// the setter.
        /// </summary>
        public string LineColorString
        {
            get
            {
                ColorConverter cv = new ColorConverter();
                return cv.ConvertToString(m_color);
            }
            set 
            {
                ColorConverter cv = new ColorConverter();
                m_color = (Color)cv.ConvertFromString(value);
            }
        }

        #region ICloneable Members

        /// <summary>
        /// Uses the copy constructor rather than the base Clone, so only thickness, draw style,
        /// icon and color carry over.
        /// </summary>
        public override object Clone() {
            return new CSpecColoredLine(this);
        }

        #endregion
    }
}
#pragma warning restore 1591
