// Stands in for Infragistics UltraChart (Infragistics4.Win.UltraWinChart): the style enums 001 names.
// The members are those 001 uses; the values carry no meaning beyond telling them apart.
namespace Infragistics.UltraChart.Shared.Styles
{
    /// <summary>
    /// Declares no members in this stub, so default(CacheLevel) is the only value a caller can
    /// pass, and this stub's InvalidateView ignores the level anyway.
    /// </summary>
    public enum CacheLevel { }

    public enum ChartType
    {
        ColumnChart, BarChart, AreaChart, LineChart, PieChart, DoughnutChart, RadarChart, BubbleChart,
        StackColumnChart, StackBarChart, StackAreaChart, ParetoChart, Pareto, Composite, CompositeChart,
        ColumnChart3D, Column3D, BarChart3D, Stack3DColumnChart, Stack3DBarChart, LineChart3D, PieChart3D, DoughnutChart3D,
    }

    public enum GradientStyle { None, Horizontal, Vertical, ForwardDiagonal, BackwardDiagonal, VerticalEdgeToCenter }
    public enum BubbleShape { Circle, Star }
    public enum FillHatchStyle { LightUpwardDiagonal }
    public enum SymbolIcon { None, Circle, Square, Diamond, Triangle, UpsideDownTriangle, Pentagon, Hexagon, Star, Cross, X }
    public enum SymbolIconSize { SizeXSmall, Medium, Large, Custom_11x11 }
    public enum LineDrawStyle { Solid, Dash, Dot, DashDot, DashDotDot, None, Null }
    public enum AxisDataType { Numeric, String, Double }
    public enum AxisItemLabelFormat { None, Custom, CustomStyle, ItemLabel, DataKey, DataText, DataValue, DataValues, Values, Percent, ChartText, UseItemFormatString }
    public enum AxisSeriesLabelFormat { Custom, CustomText, UserDefined }
    public enum AxisNumber { X_Axis, Y_Axis, X2_Axis, Y2_Axis }
    public enum AxisRangeType { Automatic, Custom, Dynamic }
    public enum AxisTickStyle { Smart, DataInterval, Percentage }
    public enum AxisLabelLayoutBehaviors { None, Auto }
    public enum ColorModels { CustomSkin, CustomLinear, Custom, CustomRandom, AutoSkin, Grayscale, LightDefault, LinearGlowSeries, Office2007Style, SkinLinear, SkinStyle, StairStep3D }
    public enum LegendItemType { DataPoints }
    public enum LegendLocation { Top, Bottom, Left, Right }
    public enum LocationType { Percentage, PercentOfAxis, Pixels, PlotCoordinate, PlotCoordinates, AbsoluteBounds, Chart, PE, Value }
    public enum MeasureType { Pixels }
    public enum NullHandling { Zero, InterpretAsZero, DontPlot }
    public enum PaintElementType { None, SolidFill, Solid, FillSolid, Plain, Brush, Gradient, GradientFill, FullLinearGradient, CustomGradient, Hatch, FillHatch, VerticalLinearGradient }
    public enum StackStyle { Normal, Complete, Percent }
    public enum TextOrientation { Horizontal, Vertical, VerticalLeftFacing, VerticalRightFacing, Custom }
    public enum ValueAlignment { Default, Near, Center, Middle, Far, End }
}
