// Stands in for Infragistics UltraChart (Infragistics4.Win.UltraWinChart): the scene, axis mapping and
// text measuring (Core, Core.Layers, Core.Util) that 001's FillSceneGraph handlers use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.UltraChart.Core.Primitives;

namespace Infragistics.UltraChart.Core
{
    /// <summary>Maps data values onto pixel positions.</summary>
    public interface IMapWindow
    {
        double Map(double value);
        double MapMinimum { get; }
        double MapMaximum { get; }
    }

    /// <summary>An axis of the drawn plot.</summary>
    public interface IAdvanceAxis : IMapWindow { }

    /// <summary>The shapes of the drawn chart.</summary>
    public class SceneGraph : List<Primitive> { }

    /// <summary>The chart's layout as drawn.</summary>
    public class ChartCore
    {
        public ChartCore(Rectangle gridLayerBounds) { GridLayerBounds = gridLayerBounds; }

        /// <summary>The plot rectangle.</summary>
        public Rectangle GridLayerBounds { get; }
    }

    /// <summary>A linear axis from a value range onto a pixel range.</summary>
    internal class LinearAxis : IAdvanceAxis
    {
        private readonly double m_min, m_max, m_pixMin, m_pixMax;

        internal LinearAxis(double min, double max, double pixMin, double pixMax)
        {
            m_min = min; m_max = max == min ? min + 1 : max; m_pixMin = pixMin; m_pixMax = pixMax;
        }

        public double Map(double value) { return m_pixMin + (value - m_min) * (m_pixMax - m_pixMin) / (m_max - m_min); }
        public double MapMinimum { get { return Math.Min(m_pixMin, m_pixMax); } }
        public double MapMaximum { get { return Math.Max(m_pixMin, m_pixMax); } }
    }
}

namespace Infragistics.UltraChart.Core.Layers
{
    /// <summary>How an axis lays out its labels.</summary>
    public enum SetLabelAxisType { Automatic, ContinuousData, GridAligned, GroupBySeries }

    /// <summary>A drawn layer; Grid holds its axes by name ("X", "Y").</summary>
    public class Layer
    {
        public Hashtable Grid { get; } = new Hashtable();
    }
}

namespace Infragistics.UltraChart.Core.Util
{
    public static class Platform
    {
        /// <summary>The size in pixels a text takes in the given style.</summary>
        public static SizeF GetLabelSizePixels(string text, LabelStyle style)
        {
            Size s = TextRenderer.MeasureText(text ?? "", style?.Font ?? Control.DefaultFont);
            return new SizeF(s.Width, s.Height);
        }
    }
}

namespace Infragistics.UltraChart.Data.Series
{
    /// <summary>A series of a composite chart.</summary>
    public abstract class SeriesBase
    {
        public string Key { get; set; } = "";
        public string Label { get; set; } = "";
        public Infragistics.UltraChart.Resources.Appearance.PaintElementCollection PEs { get; } = new Infragistics.UltraChart.Resources.Appearance.PaintElementCollection();
    }
}

namespace Infragistics.UltraChart.Resources
{
    /// <summary>Renders a label from the values of the point it is for (ITEM_LABEL, DATA_VALUE...).</summary>
    public interface IRenderLabel
    {
        string ToString(Hashtable context);
    }
}
