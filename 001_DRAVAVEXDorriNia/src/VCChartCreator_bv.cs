/*
 * Supplies Infragistics UltraChart label renderers and small chart helpers. The label classes
 * implement IRenderLabel and turn the chart's context hashtable into display text, several passing
 * it through CSHorizontalStringToColumnar to stack characters vertically. The tooltip renderer
 * asks VCChartCreator for values and ranks, and the legend renderer maps item numbers onto a
 * supplied name list in reverse. SCMeasureString measures text width with a shared hidden Label,
 * and CDraggableAnnotation carries a drag flag, content and id on a box annotation.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    class CCustomLabelSeries : Infragistics.UltraChart.Resources.IRenderLabel
    {
        public string ToString(System.Collections.Hashtable context)
        {
            // A missing SERIES_LABEL key makes ToString() throw on null.
            return CSHorizontalStringToColumnar.Convert(context["SERIES_LABEL"].ToString());
        }
    }

     class CCustomLabelItem : Infragistics.UltraChart.Resources.IRenderLabel
    {
        public string ToString(System.Collections.Hashtable context)
        {
            return CSHorizontalStringToColumnar.Convert(context["ITEM_LABEL"].ToString());
        }
    }
    /// <summary>
    /// 横文字を縦文字に変換する。
    /// 日本語を想定し、カタカナ"ー"の場合は横に入れ替える。
    /// </summary>
    public class CSHorizontalStringToColumnar
    {
        /// <summary>
        /// 縦文字変換実施
        /// </summary>
        /// <param name="src">横文字</param>
        /// <returns>縦文字</returns>
        static public string Convert(string src)
        {
            string dst = "";
            // Each character is followed by Environment.NewLine, so "AB" becomes "A", newline,
            // "B", newline, with a trailing line break.
            for (int i = 0; i < src.Length; i++)
            {
                char ch = src.ToCharArray()[i];
                if (ch == (char)0x30FC)//カタカナの「－（縦棒）」は違う文字
                    ch = '｜';
                dst += ch;
                dst += System.Environment.NewLine;
            }
            return dst;
        }
    }
    class CCustomChartText : Infragistics.UltraChart.Resources.IRenderLabel
    {
        public string ToString(System.Collections.Hashtable context)
        {
            // Shows the value minus the fixed dummy baseline of 40; e.g. 65 becomes "25", rendered
            // as "2" and "5" on separate lines. Parse throws on text that isn't a number.
            double v = double.Parse(context["DATA_VALUE"].ToString()) - (40); //基準線Dummy
            return CSHorizontalStringToColumnar.Convert(v.ToString());
        }
    }

    class CCustomTooltipValue : Infragistics.UltraChart.Resources.IRenderLabel
    {
        private bool m_visibleValue;
        private bool m_visibleName;
        private bool m_visibleRank;
        private double m_offsetDummyVal;
        private VCChartCreator m_chartCreator;
        /// <summary>
        /// The dummy offset is only stored; ToString does not read it.
        /// </summary>
        public CCustomTooltipValue(bool visValue, bool visName, bool visRank, double dummy, VCChartCreator chartCreator)
        {
            m_visibleValue = visValue;
            m_visibleName = visName;
            m_visibleRank = visRank;
            m_offsetDummyVal = dummy;
            m_chartCreator = chartCreator;
        }


        public string ToString(System.Collections.Hashtable context)
        {
            // Segments are joined with " : " in the order name, value, rank; e.g. "A", "120" and
            // rank "3" give "A : 120 : 3位".
            string label = "";
            if (m_visibleName)
            {
                if (label.Length > 0) label += " : ";

                switch (m_chartCreator.ChartSpec.ChartType)
                {
                    // Bar-line charts get no name segment.
                    case EChartType.CT_2D_BAR_LINE:
                        break;
                    case EChartType.CT_2D_LINE:
                    case EChartType.CT_2D_AREA:
                    case EChartType.CT_2D_AREA_COMPO:
                    case EChartType.CT_2D_RADAR:
                    case EChartType.CT_3D_LINE:
                        label += context["SERIES_LABEL"]?.ToString();
                        break;
                    default:
                        label += context["ITEM_LABEL"]?.ToString();
                        break;
                }
            }

            if (m_visibleValue)
            {
                string val;
                try
                {
                    // Any failure, including casts of missing context keys, gives an empty string,
                    // so the segment is simply omitted.
                    val = m_chartCreator.GetDataStringAt((int)context["DATA_ROW"],
                        (int)context["DATA_COLUMN"],
                        (string)context["SERIES_LABEL"],
                        (string)context["ITEM_LABEL"]);
                }
                catch (Exception)
                {
                    val = string.Empty;
                }
                if (val != string.Empty)
                {
                    if (label.Length > 0) label += " : ";
                    label += val;
                }
            }
            if (m_visibleRank)
            {
                if (m_chartCreator != null)
                {
                    string valRank = "";
                    try
                    {
                        valRank = m_chartCreator.GetRankingStringAt(
                            (int)context["DATA_ROW"],
                            (int)context["DATA_COLUMN"],
                            (string)context["SERIES_LABEL"],
                            (string)context["ITEM_LABEL"]);
                    }
                    catch (Exception)
                    {
                        valRank = "";
                    }
                    if (valRank != "")
                    {
                        if (label.Length > 0) label += " : ";
                        label += valRank + "位";//日本語特化ならDNAの予定
                    }
                }
            }

            return label;
        }
    }

    //少なくともDNACHARTの本家でLegendを改造する場合は、こうするしかないっぽい
    public class CCustomLegendItem : Infragistics.UltraChart.Resources.IRenderLabel
    {
        private List<string> m_LegendList = new List<string>();
        public CCustomLegendItem(List<string> LegendList)
        {
            m_LegendList = LegendList;
        }
        public string ToString(System.Collections.Hashtable Context)
        {
            // Reverses the order: with 3 names, item 0 maps to 2 and item 2 to 0. Item 4 maps to
            // |2-4| = 2, and item 6 maps to 4, which falls back to ITEM_LABEL.
            int Inde = Math.Abs(m_LegendList.Count - 1 - (int)Context["ITEM_NUMBER"])/*←''横向き棒グラフ'横反転''防止'*/;
            string Leg = ((Inde < m_LegendList.Count)
                ? m_LegendList[Inde]
                : ((string)Context["ITEM_LABEL"]));
            return Leg;
        }
    }
    //テキストの長さ計測
    class SCMeasureString
    {
        /// <summary>
        /// One hidden Label is shared by all calls; the Graphics is released by the using block.
        /// </summary>
        private static Label ms_label = new Label();

        static public float MeasureMaxStringWidth(List<string> lsrc, Font font)
        {
            using (Graphics g = ms_label.CreateGraphics())
            {
                SizeF size = new SizeF(0,0);
                foreach (string str in lsrc)
                {
                    SizeF sz = g.MeasureString(str, font);
                    if (sz.Width > size.Width)
                        size.Width = sz.Width;
                }
                return size.Width;
            }
        }
    }

    //Drag可能アノテーション 23/1/11
    class CDraggableAnnotation : Infragistics.UltraChart.Resources.Appearance.BoxAnnotation
    {
        public enum EDraggable
        {
            DRAGGABLE,
            INDRAGGABLE,
        };
        private EDraggable m_draggable;
        private CAnnotation m_anno;
        /// <summary>
        /// Stays -1 until AnnotationId is set.
        /// </summary>
        private int m_id = -1;

        public CDraggableAnnotation() : base()
        {
            m_draggable = EDraggable.DRAGGABLE;
        }

        public EDraggable Draggable
        {
            set { m_draggable = value; }
            get { return m_draggable; }
        }

        public CAnnotation AnnotationContents
        {
            set { m_anno = value; }
            get { return m_anno; }
        }

        public int AnnotationId
        {
            set { m_id = value; }
            get { return m_id; }
        }
    }
}
