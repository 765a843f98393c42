// Stands in for Infragistics UltraChart (Infragistics4.Win.UltraWinChart): the scene primitives
// (Core.Primitives) that 001 reads in ChartDrawItem and adds in FillSceneGraph. A plain stand-in: each keeps
// its geometry and paint, and can paint itself plainly.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Primitives
{
    /// <summary>A shape of the chart scene.</summary>
    public abstract class Primitive
    {
        public PaintElement PE { get; set; } = new PaintElement();

        /// <summary>Where in the chart the shape belongs ("Border.Title.Legend"...), null for a data shape.</summary>
        public string Path { get; set; }

        internal int Row { get; set; } = -1;
        public int Column { get; set; } = -1;
        public Infragistics.UltraChart.Data.Series.SeriesBase Series { get; set; }

        internal abstract void Paint(System.Drawing.Graphics g);

        /// <summary>
        /// Only the dash style is read from the LineStyle in this stub. The library's LineStyle
        /// also sets line end caps, which are not drawn here. A stroke width below 1 is raised to
        /// 1.
        /// </summary>
        internal static Pen MakePen(PaintElement pe, LineStyle style)
        {
            Pen pen = new Pen(pe.Stroke, Math.Max(1, pe.StrokeWidth));
            if (style != null)
            {
                switch (style.DrawStyle)
                {
                    case LineDrawStyle.Dash: pen.DashStyle = DashStyle.Dash; break;
                    case LineDrawStyle.Dot: pen.DashStyle = DashStyle.Dot; break;
                    case LineDrawStyle.DashDot: pen.DashStyle = DashStyle.DashDot; break;
                    case LineDrawStyle.DashDotDot: pen.DashStyle = DashStyle.DashDotDot; break;
                }
            }
            return pen;
        }

        /// <summary>
        /// Every fill in this stub is solid: the rectangle and the element's gradient and hatch
        /// settings are ignored, and an empty fill becomes gray. The library paints gradients and
        /// hatches as the PaintElement's ElementType sets.
        /// </summary>
        internal static Brush MakeBrush(PaintElement pe, Rectangle r)
        {
            Color fill = pe.Fill.IsEmpty ? Color.Gray : pe.Fill;
            if (pe.FillOpacity < 255 && fill.A == 255) fill = Color.FromArgb(pe.FillOpacity, fill);
            return new SolidBrush(fill);
        }

        internal bool Hidden
        {
            get { return PE.ElementType == PaintElementType.None; }
        }
    }

    /// <summary>A rectangle.</summary>
    public class Box : Primitive
    {
        internal Rectangle rect;

        public Box() { }
        internal Box(Rectangle rect) { this.rect = rect; }

        internal override void Paint(System.Drawing.Graphics g)
        {
            if (Hidden) return;
            using (Brush b = MakeBrush(PE, rect)) g.FillRectangle(b, rect);
            if (PE.StrokeWidth > 0 && PE.Stroke.A > 0)
                using (Pen p = MakePen(PE, null)) g.DrawRectangle(p, rect);
        }
    }

    /// <summary>A straight line from p1 to p2.</summary>
    public class Line : Primitive
    {
        public Point p1;
        public Point p2;
        private readonly LineStyle m_style;

        public Line(Point p1, Point p2, LineStyle style)
        {
            this.p1 = p1;
            this.p2 = p2;
            m_style = style;
        }

        internal override void Paint(System.Drawing.Graphics g)
        {
            if (Hidden || PE.StrokeWidth <= 0) return;
            using (Pen p = MakePen(PE, m_style)) g.DrawLine(p, p1, p2);
        }
    }

    /// <summary>Text font, colour and alignment.</summary>
    public class LabelStyle
    {
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8f);
        public Color FontColor { get; set; } = Color.Black;
        public StringAlignment HorizontalAlign { get; set; } = StringAlignment.Near;
        public StringAlignment VerticalAlign { get; set; } = StringAlignment.Near;
    }

    /// <summary>A text in a rectangle.</summary>
    public class Text : Primitive
    {
        private string m_text = "";
        public Rectangle bounds;
        public LabelStyle labelStyle = new LabelStyle();

        public string GetTextString() { return m_text; }
        public void SetTextString(string text) { m_text = text ?? ""; }

        internal override void Paint(System.Drawing.Graphics g)
        {
            if (Hidden || m_text.Length == 0) return;
            using (Brush b = new SolidBrush(labelStyle.FontColor))
            using (StringFormat f = new StringFormat { Alignment = labelStyle.HorizontalAlign, LineAlignment = labelStyle.VerticalAlign })
            {
                if (bounds.Width > 0 && bounds.Height > 0) g.DrawString(m_text, labelStyle.Font, b, bounds, f);
                else g.DrawString(m_text, labelStyle.Font, b, bounds.Location);
            }
        }
    }

    /// <summary>A pie slice.</summary>
    public class Wedge : Primitive
    {
        internal Point center;
        public int Radius { get; set; }
        internal float StartAngle { get; set; }
        internal float SweepAngle { get; set; }

        internal override void Paint(System.Drawing.Graphics g)
        {
            if (Hidden || Radius <= 0 || SweepAngle == 0) return;
            Rectangle r = new Rectangle(center.X - Radius, center.Y - Radius, Radius * 2, Radius * 2);
            using (Brush b = MakeBrush(PE, r)) g.FillPie(b, r, StartAngle, SweepAngle);
            using (Pen p = MakePen(PE, null)) g.DrawPie(p, r, StartAngle, SweepAngle);
        }
    }

    /// <summary>A circle (a point of a scatter or bubble chart).</summary>
    public class Ellipse : Primitive
    {
        internal Point center;
        internal int radius;

        public Ellipse(Point center, int radius) { this.center = center; this.radius = radius; }

        internal Rectangle Bounds { get { return new Rectangle(center.X - radius, center.Y - radius, radius * 2, radius * 2); } }

        internal override void Paint(System.Drawing.Graphics g)
        {
            if (Hidden || radius <= 0) return;
            using (Brush b = MakeBrush(PE, Bounds)) g.FillEllipse(b, Bounds);
            using (Pen p = MakePen(PE, null)) g.DrawEllipse(p, Bounds);
        }
    }

    /// <summary>Connected line segments.</summary>
    public class Polyline : Primitive
    {
        internal List<Point> points = new List<Point>();

        internal override void Paint(System.Drawing.Graphics g)
        {
            if (Hidden || points.Count < 2) return;
            using (Pen p = MakePen(PE, null)) g.DrawLines(p, points.ToArray());
        }
    }
}
