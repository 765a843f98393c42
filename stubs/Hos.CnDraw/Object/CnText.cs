// Stands in for Hos.CnDraw.Object.CnText of the Hos.CnDraw form/PDF engine: a text box on a form,
// with optional fill and frame. Positions, sizes, line width and font heights are in 1/100 mm.
// Full-width characters are set in the Zen font, half-width ones in the Han font.
using System;
using System.Collections.Generic;
using System.Drawing;
using Hos.CnDraw.Constants;
using PdfSharp.Drawing;

namespace Hos.CnDraw.Object
{
    public class CnText
    {
        /// <summary>Font height used when none is given: 10.5 pt.</summary>
        private const long DEFAULT_FONT_HEIGHT = 370;

        public long StartX { get; set; }
        public long StartY { get; set; }
        public long Width { get; set; }
        public long Height { get; set; }

        public string Text { get; set; }
        public Color TextColor { get; set; } = Color.Black;
        public string ZenFontName { get; set; } = "MS Gothic";
        public string HanFontName { get; set; } = "MS Gothic";
        public long ZenFontHeight { get; set; } = DEFAULT_FONT_HEIGHT;
        public long HanFontHeight { get; set; } = DEFAULT_FONT_HEIGHT;
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public ConAlignment Alignment { get; set; } = ConAlignment.caLeft;
        public ConVerticalAlignment VerticalAlignment { get; set; } = ConVerticalAlignment.vaCenter;
        /// <summary>Wraps lines that do not fit the width.</summary>
        public bool AutoLineFeed { get; set; }
        /// <summary>Shrinks the font so that the longest line fits the width (when lines are not wrapped).</summary>
        public bool ShrinkToFit { get; set; }

        /// <summary>Draws a frame round the box.</summary>
        public bool Frame { get; set; }
        public long LineWidth { get; set; }
        public Color LineColor { get; set; } = Color.Black;
        public ConLineStyle LineStyle { get; set; } = ConLineStyle.Solid;

        /// <summary>Fill colour; no fill while it is empty or transparent.</summary>
        public Color BackColor { get; set; } = Color.Empty;
        public ConFillPattern FillPattern { get; set; } = ConFillPattern.fpNoneColor;

        internal CnText Clone()
        {
            return (CnText)MemberwiseClone();
        }

        internal void Render(XGraphics g)
        {
            XRect rect = new XRect(CnUnit.ToPoint(StartX), CnUnit.ToPoint(StartY),
                                   CnUnit.ToPoint(Width), CnUnit.ToPoint(Height));
            if (FillPattern == ConFillPattern.fpNoneColor && BackColor.A != 0)
            {
                g.DrawRectangle(new XSolidBrush(ToXColor(BackColor)), rect);
            }
            if (Frame)
            {
                XPen pen = new XPen(ToXColor(LineColor), CnUnit.ToPoint(LineWidth));
                pen.DashStyle = ToXDashStyle(LineStyle);
                g.DrawRectangle(pen, rect);
            }
            if (!string.IsNullOrEmpty(Text) && rect.Width > 0 && rect.Height > 0)
            {
                XGraphicsState state = g.Save();
                g.IntersectClip(rect);
                DrawText(g, rect);
                g.Restore(state);
            }
        }

        /// <summary>One piece of a line set in one font.</summary>
        private class Run
        {
            public string Text;
            public XFont Font;
            public double Width;
        }

        private void DrawText(XGraphics g, XRect rect)
        {
            double scale = 1.0;
            List<List<Run>> lines = Layout(g, rect.Width, scale);
            if (ShrinkToFit && !AutoLineFeed)
            {
                double widest = 0;
                foreach (List<Run> line in lines)
                {
                    widest = Math.Max(widest, LineWidthOf(line));
                }
                if (widest > rect.Width)
                {
                    scale = rect.Width / widest;
                    lines = Layout(g, rect.Width, scale);
                }
            }

            double total = 0;
            List<double> heights = new List<double>();
            foreach (List<Run> line in lines)
            {
                double h = 0;
                foreach (Run run in line)
                {
                    h = Math.Max(h, run.Font.GetHeight());
                }
                if (h == 0)
                {
                    h = MakeFont(ZenFontName, ZenFontHeight, scale).GetHeight();
                }
                heights.Add(h);
                total += h;
            }

            double y = rect.Y;
            if (VerticalAlignment == ConVerticalAlignment.vaCenter)
            {
                y += (rect.Height - total) / 2;
            }
            else if (VerticalAlignment == ConVerticalAlignment.vaBottom)
            {
                y += rect.Height - total;
            }

            XBrush brush = new XSolidBrush(ToXColor(TextColor));
            for (int i = 0; i < lines.Count; i++)
            {
                double width = LineWidthOf(lines[i]);
                double x = rect.X;
                if (Alignment == ConAlignment.caCenter)
                {
                    x += (rect.Width - width) / 2;
                }
                else if (Alignment == ConAlignment.caRight)
                {
                    x += rect.Width - width;
                }
                // Runs of one line share a baseline: the largest ascent below the line top.
                double ascent = 0;
                foreach (Run run in lines[i])
                {
                    ascent = Math.Max(ascent, run.Font.Size * run.Font.Metrics.Ascent / run.Font.Metrics.UnitsPerEm);
                }
                foreach (Run run in lines[i])
                {
                    g.DrawString(run.Text, run.Font, brush, x, y + ascent, XStringFormats.BaseLineLeft);
                    x += run.Width;
                }
                y += heights[i];
            }
        }

        /// <summary>Splits the text into lines (at line breaks, and where it is too wide when AutoLineFeed) of font runs.</summary>
        private List<List<Run>> Layout(XGraphics g, double maxWidth, double scale)
        {
            XFont zen = MakeFont(ZenFontName, ZenFontHeight, scale);
            XFont han = MakeFont(HanFontName, HanFontHeight, scale);
            List<List<Run>> lines = new List<List<Run>>();
            foreach (string paragraph in Text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n'))
            {
                List<Run> line = new List<Run>();
                double lineWidth = 0;
                foreach (char c in paragraph)
                {
                    XFont font = IsHalfWidth(c) ? han : zen;
                    double w = g.MeasureString(c.ToString(), font).Width;
                    if (AutoLineFeed && line.Count > 0 && lineWidth + w > maxWidth)
                    {
                        lines.Add(line);
                        line = new List<Run>();
                        lineWidth = 0;
                    }
                    Run last = line.Count > 0 ? line[line.Count - 1] : null;
                    if (last != null && last.Font == font)
                    {
                        last.Text += c;
                    }
                    else
                    {
                        line.Add(new Run { Text = c.ToString(), Font = font });
                    }
                    lineWidth += w;
                }
                lines.Add(line);
            }
            // Widths of whole runs (kerning and spacing as the font sets them).
            foreach (List<Run> line in lines)
            {
                foreach (Run run in line)
                {
                    run.Width = g.MeasureString(run.Text, run.Font).Width;
                }
            }
            return lines;
        }

        private static double LineWidthOf(List<Run> line)
        {
            double width = 0;
            foreach (Run run in line)
            {
                width += run.Width;
            }
            return width;
        }

        private XFont MakeFont(string name, long height, double scale)
        {
            XFontStyleEx style = XFontStyleEx.Regular;
            if (Bold)
            {
                style |= XFontStyleEx.Bold;
            }
            if (Italic)
            {
                style |= XFontStyleEx.Italic;
            }
            double size = CnUnit.ToPoint(height > 0 ? height : DEFAULT_FONT_HEIGHT) * scale;
            return new XFont(string.IsNullOrEmpty(name) ? "MS Gothic" : name, Math.Max(size, 0.5), style);
        }

        /// <summary>Half-width: Latin and other narrow scripts, and half-width katakana.</summary>
        private static bool IsHalfWidth(char c)
        {
            return c < 0x1100 || (c >= 0xFF61 && c <= 0xFF9F) || (c >= 0xFFE8 && c <= 0xFFEE);
        }

        private static XColor ToXColor(Color color)
        {
            return XColor.FromArgb(color.A, color.R, color.G, color.B);
        }

        private static XDashStyle ToXDashStyle(ConLineStyle style)
        {
            switch (style)
            {
                case ConLineStyle.Dash: return XDashStyle.Dash;
                case ConLineStyle.Dot: return XDashStyle.Dot;
                case ConLineStyle.DashDot: return XDashStyle.DashDot;
                case ConLineStyle.DashDotDot: return XDashStyle.DashDotDot;
                default: return XDashStyle.Solid;
            }
        }
    }
}
