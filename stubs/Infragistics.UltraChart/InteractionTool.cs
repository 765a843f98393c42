// Stands in for Infragistics UltraChart (Infragistics4.Win.UltraWinChart): the mouse interaction tool base
// that 001's CDraggingAnnotationTool derives from. A plain stand-in written from 001's callers.
using System.Drawing;
using System.Windows.Forms;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart.InteractionToolsDef;

namespace Infragistics.Win.UltraWinChart
{
    /// <summary>A tool the chart asks on mouse down (CanStart), then drives through Start, MouseMove and Stop.</summary>
    public abstract class InteractionTool
    {
        protected InteractionTool(UltraChart chart)
        {
            UltraChart = chart;
            LastInput = new InputState();
        }

        public UltraChart UltraChart { get; }

        /// <summary>The last mouse input the chart passed on.</summary>
        public InputState LastInput { get; }

        public virtual bool CanStart() { return false; }
        public virtual void Start() { }
        public virtual void MouseMove() { }
        public virtual void Stop() { }

        /// <summary>Asks the chart to paint again.</summary>
        public void InvalidateView(CacheLevel level)
        {
            UltraChart?.InvalidateLayers();
        }
    }
}

namespace Infragistics.Win.UltraWinChart.InteractionToolsDef
{
    /// <summary>Mouse state handed to an interaction tool.</summary>
    public class InputState
    {
        public Point ViewPoint { get; set; }
        public MouseButtons Buttons { get; set; }
    }
}
