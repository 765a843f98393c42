/*
 * Sizes the axes of a horizontal 2D bar chart and routes value and item text through the bar
 * chart's text collection. SetAxisExtent measures the item-axis labels to set the Y extent and the
 * numeric font to set the X extent. It caps both at 500 pixels and stores the X value in
 * m_numAxisExtent, which NumAxisExtent reads and measures on demand. ProcessValueTextForNum and
 * ProcessValueTextForName hand BarChart.ChartText to the SCSpecElement helpers together with the
 * reverse value text position.
 */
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
    internal abstract class VCChartCreatorBar2DHor : VCChartCreatorBar
    {
        /// <summary>
        /// The extent is measured on first use while it is zero. This class's SetAxisExtent
        /// stores the measured numeric axis extent in m_numAxisExtent.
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
            // The cast throws unless ChartSource is a CChartSourceCross. m_chart has to be in
            // place, because both axis extents are written to it.
            CChartSourceCross source = (CChartSourceCross)ChartSource;
            Graphics graphics = CreateGraphics();

            int labelWidth = 0;
            // Item labels lie along Y here. Vertical text takes three heights of a sample
            // character, and horizontal and custom text take the widest item string. That string
            // comes from column items unless RowColSwitched is set, in which case row items are
            // used. Columnar text takes three sample-character widths; for example, a 16-pixel
            // character height gives 48 for the vertical orientations.
            switch (m_spec.ItemAxis.OrientationType)
            {
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
                    labelWidth = (int)graphics.MeasureString("高", m_spec.ItemAxis.ScaleFont).Height;
                    labelWidth *= 3;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
                    if (!m_spec.RowColSwitched)
                    {
                        labelWidth = (int)source.CrossTable.MeasureMaxColDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    else
                    {
                        labelWidth = (int)source.CrossTable.MeasureMaxRowDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    break;
                case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
                    if (!m_spec.RowColSwitched)
                    {
                        labelWidth = (int)source.CrossTable.MeasureMaxColDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    else
                    {
                        labelWidth = (int)source.CrossTable.MeasureMaxRowDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    break;
                case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
                    labelWidth = (int)graphics.MeasureString("幅", m_spec.ItemAxis.ScaleFont).Width;
                    labelWidth *= 3;
                    break;
            }

            // A visible item axis title adds one character width plus 15, so 48 becomes 48 + 14 +
            // 15 = 77 with a 14-pixel title character.
            if (m_spec.ItemAxis.AxisVisible)
            {
                int titleWidth = (int)graphics.MeasureString("幅", m_spec.ItemAxis.Font).Width;
                labelWidth += titleWidth + 10 + 5;
            }

            if (labelWidth >= 500)
            {
                labelWidth = 500;
            }
            m_chart.Axis.Y.Extent = labelWidth;

            // Numeric labels lie along X. A visible numeric axis gets two character heights plus
            // 17, for example 12 + 12 + 17 = 41; a hidden one gets 0.
            int extNum = 0;
            if (m_spec.IsVisibleNumericAxis())
            {
                extNum = (int)graphics.MeasureString("高", m_spec.NumAxis.Font).Height;
                extNum += (int)graphics.MeasureString("高", m_spec.NumAxis.Font).Height + 12 + 5;
            }
            if (extNum >= 500)
            {
                extNum = 500;
            }
            m_chart.Axis.X.Extent = extNum;
            // This stays zero when the numeric axis is hidden, so in that case NumAxisExtent
            // measures again on each read.
            m_numAxisExtent = extNum;

            // The Graphics object from CreateGraphics is released only here, after both extents
            // are set.
            graphics.Dispose();
        }

        // ChartTextCollectionを取得する(ReCreateChartTextから呼ばれる)
        protected override ChartTextCollection GetChartTextCollection()
        {
            // Used by both value-text methods below, so both edit the bar chart's text collection.
            return m_chart.BarChart.ChartText;
        }

        //数量テキストの編集(CreateUltraChartから呼びだされる)
        protected override void ProcessValueTextForNum()
        {
            // Center is passed as the first alignment argument and the reverse value text position
            // as the second, the opposite order to the vertical bar class.
            SCSpecElement.ProcessValueTextForNum(GetChartTextCollection(), ((CChartSourceCross)m_source).CrossTable, m_spec, IdentChartCategory(),
                StringAlignment.Center, m_spec.GetReverseValueTextPosition(), true);
        }

        //項目テキストの編集(CreateUltraChartから呼びだされる)
        protected override void ProcessValueTextForName()
        {
            SCSpecElement.ProcessValueTextForName(GetChartTextCollection(), ((CChartSourceCross)m_source).CrossTable, m_spec, IdentChartCategory(),
                StringAlignment.Center, m_spec.GetReverseValueTextPosition(), true);
        }
    }
}
