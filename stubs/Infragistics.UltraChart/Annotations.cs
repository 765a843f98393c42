// Stands in for Infragistics UltraChart (Infragistics4.Win.UltraWinChart): the annotations 001 places on
// the chart. A plain stand-in: a box with text at a location, drawn into the scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
    public class AnnotationLocation
    {
        public LocationType Type { get; set; } = LocationType.Percentage;
        public double LocationX { get; set; }
        public double LocationY { get; set; }
    }

    /// <summary>Something drawn over the chart at a location.</summary>
    public abstract class Annotation
    {
        public AnnotationLocation Location { get; } = new AnnotationLocation();
    }

    /// <summary>A text in a box.</summary>
    public class BoxAnnotation : Annotation
    {
        public string Text { get; set; } = "";
        public LabelStyle TextStyle { get; } = new LabelStyle();
        public BorderAppearance Border { get; } = new BorderAppearance();
        public PaintElement PE { get; set; } = new PaintElement(Color.White);
        public Color FillColor { get; set; } = Color.White;

        /// <summary>-1: sized to the text.</summary>
        public int Width { get; set; } = -1;
        public int Height { get; set; } = -1;

        /// <summary>The box size: the given one, or the text's size with a small margin.</summary>
        public Size GetBoxSize()
        {
            Size t = TextRenderer.MeasureText(Text ?? "", TextStyle.Font);
            return new Size(Width >= 0 ? Width : t.Width + 6, Height >= 0 ? Height : t.Height + 4);
        }

        /// <summary>Adds the box and its text to the scene, centred on the given point.</summary>
        public void RenderAnnotation(SceneGraph scene, Point center)
        {
            Size size = GetBoxSize();
            Rectangle r = new Rectangle(center.X - size.Width / 2, center.Y - size.Height / 2, size.Width, size.Height);
            Box box = new Box(r);
            box.PE = new PaintElement(FillColor) { Stroke = Border.Color, StrokeWidth = Border.Thickness, FillOpacity = PE.FillOpacity };
            scene.Add(box);
            Text text = new Text { bounds = r };
            text.SetTextString(Text);
            text.labelStyle.Font = TextStyle.Font;
            text.labelStyle.FontColor = TextStyle.FontColor;
            text.labelStyle.HorizontalAlign = StringAlignment.Center;
            text.labelStyle.VerticalAlign = StringAlignment.Center;
            scene.Add(text);
        }
    }

    /// <summary>The annotations of a chart (chart.Annotations).</summary>
    public class AnnotationsAppearance
    {
        public ArrayList Annotations { get; } = new ArrayList();

        public void Add(Annotation annotation) { Annotations.Add(annotation); }

        public Annotation this[int index] { get { return (Annotation)Annotations[index]; } }
    }
}
