/*
 * Sizes the axes of a vertical 2D bar chart, where item labels run along X and numbers along Y,
 * and routes value and item text through ColumnChart.ChartText. SetAxisExtent first derives the X
 * extent as a height from the item-label orientation and the item title. It then settles the
 * numeric range, from AxisRange or from the spec. From that range it derives the Y extent, using
 * the pixel width of the range's end values. NumAxisExtent calls SetAxisExtent on first read while
 * m_numAxisExtent is still zero.
 */
using System;
using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core.Primitives;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Core;

namespace DRAVAVEX.DorriNia
{
    internal abstract class VCChartCreatorBar2DVer : VCChartCreatorBar
    {
        /// <summary>
        /// After SetAxisExtent the value is at least 15, so the measurement happens once unless
        /// m_numAxisExtent is reset to zero.
        /// </summary>
        protected int NumAxisExtent
        {
            get
            {
                if (m_numAxisExtent == 0)
                {
                    SetAxisExtent();
                }
                return m_numAxisExtent;
            }
        }

        // 軸の幅を設定
        protected void SetAxisExtent()
        {
            Graphics graphics = CreateGraphics();

            int labelHeight = 0;
            int labelWidth = 0;
            int nTitleWidth = 0;

            int nHeight = (int)graphics.MeasureString("高", m_spec.ItemAxis.Font).Height;

            CChartSourceCross source = (CChartSourceCross)ChartSource;
            double range_Max, range_Min;

            // Vertically rotated labels need the widest item string as their height; column items
            // are used unless RowColSwitched is set.
            switch (m_spec.ItemAxis.OrientationType)
            {
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
                    if (!m_spec.RowColSwitched)
                    {
                        labelWidth = (int)source.CrossTable.MeasureMaxColDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    else
                    {
                        labelWidth = (int)source.CrossTable.MeasureMaxRowDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    break;
                case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
                    // For a custom angle the widest string is projected by the absolute sine and
                    // one line height is added. At 30 degrees an 80-pixel string gives 40 + 12 =
                    // 52.
                    double dTheta = m_spec.ItemAxis.OrientationAngle * Math.PI / 180;
                    if (!m_spec.RowColSwitched)
                    {
                        labelWidth = (int)source.CrossTable.MeasureMaxColDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    else
                    {
                        labelWidth = (int)source.CrossTable.MeasureMaxRowDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    
                    labelWidth = Math.Abs((int)(labelWidth * Math.Sin(dTheta)));
                    labelHeight = (int)graphics.MeasureString("高", m_spec.ItemAxis.ScaleFont).Height;
                    labelWidth += labelHeight;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
                    // Horizontal labels along X need only one line of height.
                    labelWidth = (int)graphics.MeasureString("高", m_spec.ItemAxis.ScaleFont).Height;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
                    if (!m_spec.RowColSwitched)
                    {
                        labelWidth = (int)source.CrossTable.MeasureMaxColDataStringColumnarHeight(m_spec.ItemAxis.ScaleFont);
                    }
                    else
                    {
                        labelWidth = (int)source.CrossTable.MeasureMaxRowDataStringColumnarHeight(m_spec.ItemAxis.ScaleFont);
                    }
                    break;
            }
            // Ten pixels are added, then the title height plus 17 when the item axis title is
            // visible. Horizontal labels 12 high with no title give 22, which the adjustment below
            // turns into -2 and then 0.
            labelWidth += 10;
            nTitleWidth = (int)graphics.MeasureString("高", m_spec.ItemAxis.Font).Height;
            labelHeight = labelWidth + (m_spec.ItemAxis.AxisVisible ? nTitleWidth + 12 + 5 : 0);
            // 24 pixels are taken back because the chart already enlarges the item axis label
            // area; a negative extent is then raised to 0, the least the chart takes.
            labelHeight -= 24; // ItemAxisLabelsが大きくなるのでそれの調整用

            if (labelHeight >= 500)
            {
                labelHeight = 500;
            }
            if (labelHeight < 0)
            {
                labelHeight = 0;
            }
            m_chart.Axis.X.Extent = labelHeight;   

            // 正規範囲の算出
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                // The automatic range from AxisRange is written back into the spec. Otherwise the
                // spec's stored range is measured as it stands.
                range_Max = AxisRange.m_dMax;
                range_Min = AxisRange.m_dMin;
                m_spec.NumAxis.RangeMin = range_Min;
                m_spec.NumAxis.RangeMax = range_Max;
            }
            else
            {
                range_Min = m_spec.NumAxis.RangeMin;
                range_Max = m_spec.NumAxis.RangeMax;
            }

            // 依存軸の幅決定
            int nMax = (int)graphics.MeasureString(range_Max.ToString(), m_spec.NumAxis.ScaleFont).Width;
            int nMin = (int)graphics.MeasureString(range_Min.ToString(), m_spec.NumAxis.ScaleFont).Width;

            // The extent starts from the wider of the two end values, rendered as text in the
            // scale font.
            if (nMax > nMin)
            {
                m_numAxisExtent = nMax;
            }
            else
            {
                m_numAxisExtent = nMin;
            }

            int nMargin = 0;
            // Room for a numeric axis title is added only when the numeric axis is visible and not
            // placed on top.
            if (m_spec.IsVisibleNumericAxis() && !m_spec.IsVisibleNumericAxisTop())
            {
                nMargin = (int)graphics.MeasureString("幅", m_spec.NumAxis.Font).Width;
            }

            int k = 1;

            // ScaleComma doubles the fixed padding from 15 to 30.
            if (m_spec.NumAxis.ScaleComma) k = 2;

            // For CT_2D_BAR_VER_COMPO the width of "100%" replaces the range-based width, and the
            // padding goes back to 15.
            if (m_spec.ChartType == EChartType.CT_2D_BAR_VER_COMPO)
            {
                string strPer = "100%";
                m_numAxisExtent = (int)graphics.MeasureString(strPer.ToString(), m_spec.NumAxis.ScaleFont).Width;
                k = 1;
            }

            // For example, a maximum measured 35 wide with a 12-pixel margin and ScaleComma on
            // gives 35 + 12 + 30 = 77.
            m_numAxisExtent += nMargin + 15 * k;

            if (m_numAxisExtent >= 500)
            {
                m_numAxisExtent = 500;
            }
            m_chart.Axis.Y.Extent = m_numAxisExtent;

            graphics.Dispose();
        }

        // ChartTextCollectionを取得する(ReCreateChartTextから呼ばれる)
        protected override ChartTextCollection GetChartTextCollection()
        {
            return m_chart.ColumnChart.ChartText;
        }

        //数量テキストの編集(CreateUltraChartから呼びだされる)
        protected override void ProcessValueTextForNum()
        {
            // The value text position is passed first and Center second, the reverse of the
            // horizontal bar class.
            SCSpecElement.ProcessValueTextForNum(GetChartTextCollection(), ((CChartSourceCross)m_source).CrossTable, m_spec, IdentChartCategory(),
                m_spec.GetValueTextPosition(), StringAlignment.Center, true);
        }

        //項目テキストの編集(CreateUltraChartから呼びだされる)
        protected override void ProcessValueTextForName()
        {
            SCSpecElement.ProcessValueTextForName(GetChartTextCollection(), ((CChartSourceCross)m_source).CrossTable, m_spec, IdentChartCategory(),
                m_spec.GetValueTextPosition(), StringAlignment.Center, true);
        }
    }
}
