// Stands in for Infragistics UltraChart (Infragistics4.Win.UltraWinChart): the appearance settings
// (Resources.Appearance) that 001 sets on the chart. A plain stand-in: each keeps what it is given.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
    /// <summary>How a shape is filled and stroked.</summary>
    public class PaintElement
    {
        public PaintElement() { }
        public PaintElement(Color fill) { Fill = fill; ElementType = PaintElementType.SolidFill; }

        public PaintElementType ElementType { get; set; } = PaintElementType.SolidFill;
        public Color Fill { get; set; } = Color.Empty;
        public Color FillStopColor { get; set; } = Color.Empty;
        public byte FillOpacity { get; set; } = 255;
        public GradientStyle FillGradientStyle { get; set; }
        public FillHatchStyle Hatch { get; set; }
        public Color Stroke { get; set; } = Color.Black;
        public int StrokeWidth { get; set; } = 1;
    }

    /// <summary>A list of paint elements.</summary>
    public class PaintElementCollection : List<PaintElement> { }

    public class LineStyle
    {
        public LineDrawStyle DrawStyle { get; set; } = LineDrawStyle.Solid;
    }

    public class SymbolIconAppearance
    {
        public SymbolIcon Icon { get; set; } = SymbolIcon.None;
        public SymbolIconSize IconSize { get; set; }
    }

    /// <summary>How one line of a line chart is drawn.</summary>
    public class LineAppearance
    {
        public int Thickness { get; set; } = 1;
        public LineStyle LineStyle { get; set; } = new LineStyle();
        public SymbolIconAppearance IconAppearance { get; set; } = new SymbolIconAppearance();

        public LineAppearance Clone()
        {
            return new LineAppearance
            {
                Thickness = Thickness,
                LineStyle = new LineStyle { DrawStyle = LineStyle.DrawStyle },
                IconAppearance = new SymbolIconAppearance { Icon = IconAppearance.Icon, IconSize = IconAppearance.IconSize },
            };
        }
    }

    public class LineAppearanceCollection : List<LineAppearance> { }

    public class BorderAppearance
    {
        public int Thickness { get; set; } = 1;
        public Color Color { get; set; } = Color.Black;
        public bool Raised { get; set; }
        public LineDrawStyle DrawStyle { get; set; } = LineDrawStyle.Solid;
        public int CornerRadius { get; set; }
    }

    /// <summary>Text settings shared by the axis labels.</summary>
    public class AxisLabelAppearanceBase
    {
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8f);
        public Color FontColor { get; set; } = Color.Black;
        public TextOrientation Orientation { get; set; } = TextOrientation.Horizontal;
        public int OrientationAngle { get; set; }
        public StringAlignment HorizontalAlign { get; set; } = StringAlignment.Center;
        public StringAlignment VerticalAlign { get; set; } = StringAlignment.Center;
        public bool Visible { get; set; } = true;
        public bool Flip { get; set; }
        public string FormatString { get; set; } = "";
        public AxisLabelLayoutAppearance Layout { get; } = new AxisLabelLayoutAppearance();
    }

    public class AxisLabelLayoutAppearance
    {
        public AxisLabelLayoutBehaviors Behavior { get; set; }
    }

    /// <summary>The item labels of an axis, with the series labels beside them.</summary>
    public class AxisLabelAppearance : AxisLabelAppearanceBase
    {
        public AxisItemLabelFormat ItemFormat { get; set; } = AxisItemLabelFormat.ItemLabel;
        public string ItemFormatString { get; set; } = "<ITEM_LABEL>";
        public AxisSeriesLabelAppearance SeriesLabels { get; } = new AxisSeriesLabelAppearance();
    }

    public class AxisSeriesLabelAppearance : AxisLabelAppearanceBase
    {
        public AxisSeriesLabelFormat Format { get; set; }
    }

    public class GridlinesAppearance
    {
        public int Thickness { get; set; } = 1;
        public LineDrawStyle DrawStyle { get; set; } = LineDrawStyle.Solid;
        public bool Visible { get; set; } = true;
    }

    public class ScrollScaleAppearance
    {
        public bool Visible { get; set; }
        public double Scroll { get; set; }
        public double Scale { get; set; } = 1.0;
    }

    public class AxisMargin
    {
        public LocationType MarginType { get; set; } = LocationType.Percentage;
        public double Value { get; set; }
    }

    public class AxisMarginAppearance
    {
        public AxisMargin Near { get; } = new AxisMargin();
        public AxisMargin Far { get; } = new AxisMargin();
    }

    /// <summary>The settings of one axis.</summary>
    public class AxisAppearance
    {
        public AxisLabelAppearance Labels { get; } = new AxisLabelAppearance();
        public int LineThickness { get; set; } = 1;
        public Color LineColor { get; set; } = Color.Black;
        public GridlinesAppearance MajorGridLines { get; } = new GridlinesAppearance();
        public AxisMarginAppearance Margin { get; } = new AxisMarginAppearance();
        public double RangeMin { get; set; }
        public double RangeMax { get; set; }
        public AxisRangeType RangeType { get; set; } = AxisRangeType.Automatic;
        public double TickmarkInterval { get; set; }
        public AxisTickStyle TickmarkStyle { get; set; } = AxisTickStyle.Smart;
        public ScrollScaleAppearance ScrollScale { get; } = new ScrollScaleAppearance();
        public int Extent { get; set; } = 40;
        public bool Visible { get; set; } = true;
    }

    /// <summary>An axis of a composite chart area.</summary>
    public class AxisItem : AxisAppearance
    {
        public AxisDataType DataType { get; set; }
        public AxisNumber OrientationType { get; set; }
        public SetLabelAxisType SetLabelAxisType { get; set; }
    }

    public class AxisCollection : List<AxisItem> { }

    /// <summary>The axes of a chart (chart.Axis).</summary>
    public class AxisAppearances
    {
        public AxisAppearance X { get; } = new AxisAppearance();
        public AxisAppearance Y { get; } = new AxisAppearance();
        public AxisAppearance Y2 { get; set; } = new AxisAppearance();
        public AxisAppearance Z { get; } = new AxisAppearance();
        public Color BackColor { get; set; } = Color.Transparent;
        public PaintElement PE { get; set; } = new PaintElement();
    }

    /// <summary>A text shown at one data point (row, column) of a chart.</summary>
    public class ChartTextAppearance
    {
        public int Row { get; set; } = -2;
        public int Column { get; set; } = -2;
        public bool Visible { get; set; }
        public string ItemFormatString { get; set; } = "<DATA_VALUE>";
        public Font ChartTextFont { get; set; } = new Font(FontFamily.GenericSansSerif, 8f);
        /// <summary>
        /// FontColor is internal in this stub, so code outside this assembly cannot set the colour
        /// of a chart text, unlike Infragistics, where it is public.
        /// </summary>
        internal Color FontColor { get; set; } = Color.Black;
        public StringAlignment HorizontalAlign { get; set; } = StringAlignment.Center;
        public StringAlignment VerticalAlign { get; set; } = StringAlignment.Center;
    }

    public class ChartTextCollection : List<ChartTextAppearance> { }

    /// <summary>Settings of one chart type (chart.ColumnChart, chart.PieChart...).</summary>
    public class ChartTypeAppearance
    {
        public ChartTextCollection ChartText { get; } = new ChartTextCollection();
        public NullHandling NullHandling { get; set; } = NullHandling.Zero;
    }

    public class ColumnChartAppearance : ChartTypeAppearance
    {
        public ValueAlignment ChartTextValueAlignment { get; set; }
    }

    public class ColumnChart3DAppearance : ColumnChartAppearance { }

    public class BarChartAppearance : ChartTypeAppearance
    {
        public ValueAlignment ChartTextValueAlignment { get; set; }
    }

    public class BarChart3DAppearance : BarChartAppearance { }

    public class AreaChartAppearance : ChartTypeAppearance { }

    public class LineChartAppearance : ChartTypeAppearance
    {
        public LineAppearanceCollection LineAppearances { get; } = new LineAppearanceCollection();
    }

    public class StackAppearance
    {
        public StackStyle StackStyle { get; set; } = StackStyle.Normal;
    }

    public class PieLabelAppearance
    {
        public bool Visible { get; set; } = true;
        public bool LeaderLinesVisible { get; set; } = true;
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8f);
        /// <summary>
        /// FontColor is internal here, unlike Infragistics, where the pie label colour is public
        /// and can be set by any caller.
        /// </summary>
        internal Color FontColor { get; set; } = Color.Black;
        public string FormatString { get; set; } = "<ITEM_LABEL>";
    }

    public class PieChartAppearance : ChartTypeAppearance
    {
        /// <summary>
        /// Nothing can read m_broken outside this class, and nothing inside it does, so BreakSlice
        /// only records the flag; Infragistics draws a broken slice pulled out of the pie.
        /// </summary>
        private readonly Dictionary<int, bool> m_broken = new Dictionary<int, bool>();

        public PieLabelAppearance Labels { get; } = new PieLabelAppearance();
        public double StartAngle { get; set; }
        public double OthersCategoryPercent { get; set; } = 3;
        public bool Concentric { get; set; }
        public int ColumnIndex { get; set; }

        /// <summary>Pulls a slice out of the pie (or puts it back).</summary>
        public void BreakSlice(int index, bool broken) { m_broken[index] = broken; }
        public void BreakSliceReset() { m_broken.Clear(); }
    }

    public class DoughnutChartAppearance : PieChartAppearance
    {
        public int InnerRadius { get; set; } = 50;
    }

    public class RadarChartAppearance : ChartTypeAppearance
    {
        public bool ColorFill { get; set; }
        public int LineThickness { get; set; } = 1;
        public float SplineTension { get; set; }
    }

    public class ParetoChartAppearance : ChartTypeAppearance
    {
        public PaintElement LinePE { get; set; } = new PaintElement(Color.Blue);
        public string LineLabel { get; set; } = "";
    }

    public class BubbleChartAppearance : ChartTypeAppearance
    {
        public BubbleShape BubbleShape { get; set; } = BubbleShape.Circle;
    }

    /// <summary>The colours of the chart.</summary>
    public class ColorAppearance
    {
        public ColorModels ModelStyle { get; set; } = ColorModels.CustomLinear;
        public byte AlphaLevel { get; set; } = 255;
        public Color[] CustomPalette { get; set; }
        public SkinAppearance Skin { get; } = new SkinAppearance();
    }

    public class SkinAppearance
    {
        public bool ApplyRowWise { get; set; } = true;
        public PaintElementCollection PEs { get; } = new PaintElementCollection();
    }

    public class TitleAppearance
    {
        public string Text { get; set; } = "";
        public bool Visible { get; set; } = true;
        public int Extent { get; set; } = 26;
        /// <summary>
        /// Font and FontColor are internal in this stub, so callers outside this assembly cannot
        /// set the title's font or colour, unlike Infragistics, where both are public.
        /// </summary>
        internal Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 10f);
        internal Color FontColor { get; set; } = Color.Black;
    }

    public class Margins
    {
        public int Left { get; set; }
        public int Bottom { get; set; }
    }

    public class LegendAppearance
    {
        public bool Visible { get; set; }
        public LegendLocation Location { get; set; } = LegendLocation.Right;
        public int SpanPercentage { get; set; } = 25;
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8f);
        public Color FontColor { get; set; } = Color.Black;
        public Color BackgroundColor { get; set; } = Color.White;
        public int BorderThickness { get; set; } = 1;
        public LineDrawStyle BorderStyle { get; set; } = LineDrawStyle.Solid;
        public string FormatString { get; set; } = "<ITEM_LABEL>";
        public Margins Margins { get; } = new Margins();
    }

    public class TooltipsAppearance
    {
        public string FormatString { get; set; } = "<DATA_VALUE>";
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8f);
    }

    public class Transform3DAppearance
    {
        public float XRotation { get; set; }
        public float YRotation { get; set; }
        public float ZRotation { get; set; }
    }

    /// <summary>The data the chart draws (chart.Data, series.Data).</summary>
    public class DataAppearance
    {
        public object DataSource { get; set; }
    }

    public class SeriesDataAppearance : DataAppearance
    {
        /// <summary>The column giving the item labels.</summary>
        public string LabelColumn { get; set; }
        /// <summary>The column giving the values (null: every numeric column).</summary>
        public string ValueColumn { get; set; }
        public string ValueXColumn { get; set; }
        public string ValueYColumn { get; set; }
        public string ValueZColumn { get; set; }
    }

    /// <summary>A series of numbers taken from a table.</summary>
    public class NumericSeries : Infragistics.UltraChart.Data.Series.SeriesBase
    {
        public SeriesDataAppearance Data { get; } = new SeriesDataAppearance();
    }

    /// <summary>A series of (x, y, z) points taken from a table.</summary>
    public class XYZSeries : Infragistics.UltraChart.Data.Series.SeriesBase
    {
        public SeriesDataAppearance Data { get; } = new SeriesDataAppearance();
    }

    public class SeriesCollection : List<Infragistics.UltraChart.Data.Series.SeriesBase> { }

    /// <summary>A rectangle of a composite chart holding axes.</summary>
    public class ChartArea
    {
        public Rectangle Bounds { get; set; }
        public BorderAppearance Border { get; } = new BorderAppearance();
        public AxisCollection Axes { get; } = new AxisCollection();
        public PaintElement PE { get; set; } = new PaintElement();
        public PaintElement GridPE { get; set; } = new PaintElement();
    }

    public class ChartAreaCollection : List<ChartArea> { }

    /// <summary>One layer of a composite chart: a chart type drawn on an area with its axes and series.</summary>
    public class ChartLayerAppearance
    {
        private ChartType m_chartType;

        public ChartType ChartType
        {
            get { return m_chartType; }
            set { m_chartType = value; ChartTypeAppearance = ChartTypeAppearances.Create(value); }
        }
        public ChartTypeAppearance ChartTypeAppearance { get; set; } = new ChartTypeAppearance();
        public ChartArea ChartArea { get; set; }
        public AxisItem AxisX { get; set; }
        public AxisItem AxisY { get; set; }
        public AxisItem AxisY2 { get; set; }
        public SeriesCollection Series { get; } = new SeriesCollection();
        public bool SwapRowsAndColumns { get; set; }
        public LegendItemType LegendItem { get; set; }

        /// <summary>The layer as drawn; its Grid holds the mapped axes.</summary>
        public Layer ChartLayer { get; } = new Layer();
    }

    public class ChartLayerCollection : List<ChartLayerAppearance> { }

    /// <summary>A legend placed on a composite chart.</summary>
    public class CompositeLegend
    {
        public Rectangle Bounds { get; set; }
        public MeasureType BoundsMeasureType { get; set; }
        public BorderAppearance Border { get; } = new BorderAppearance();
        public PaintElement PE { get; set; } = new PaintElement();
        public ChartLayerCollection ChartLayers { get; } = new ChartLayerCollection();
        public LabelStyle LabelStyle { get; } = new LabelStyle();
    }

    public class CompositeLegendCollection : List<CompositeLegend> { }

    /// <summary>The composite chart settings (chart.CompositeChart).</summary>
    public class CompositeChartAppearance
    {
        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public ChartLayerCollection ChartLayers { get; } = new ChartLayerCollection();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public CompositeLegendCollection Legends { get; } = new CompositeLegendCollection();
    }

    internal static class ChartTypeAppearances
    {
        internal static ChartTypeAppearance Create(ChartType type)
        {
            switch (type)
            {
                // a column (bar) layer's settings are read as the 3D column (bar) settings too (001 casts them so)
                case ChartType.ColumnChart: case ChartType.StackColumnChart:
                case ChartType.ColumnChart3D: case ChartType.Column3D: case ChartType.Stack3DColumnChart: return new ColumnChart3DAppearance();
                case ChartType.BarChart: case ChartType.StackBarChart:
                case ChartType.BarChart3D: case ChartType.Stack3DBarChart: return new BarChart3DAppearance();
                case ChartType.AreaChart: case ChartType.StackAreaChart: return new AreaChartAppearance();
                case ChartType.LineChart: case ChartType.LineChart3D: return new LineChartAppearance();
                case ChartType.PieChart: case ChartType.PieChart3D: return new PieChartAppearance();
                case ChartType.DoughnutChart: case ChartType.DoughnutChart3D: return new DoughnutChartAppearance();
                case ChartType.RadarChart: return new RadarChartAppearance();
                case ChartType.ParetoChart: case ChartType.Pareto: return new ParetoChartAppearance();
                case ChartType.BubbleChart: return new BubbleChartAppearance();
                default: return new ChartTypeAppearance();
            }
        }
    }
}
