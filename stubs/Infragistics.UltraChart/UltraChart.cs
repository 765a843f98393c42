// Stands in for Infragistics UltraChart (Infragistics4.Win.UltraWinChart): the UltraChart control.
// A plain stand-in written from 001's callers: it keeps what it is given, paints its area plainly
// (titles, legend and the data as simple shapes), SaveTo writes that image, and the events fire: ChartDrawItem
// for each shape, FillSceneGraph with an empty scene and the plot's axes, the data events on the mouse.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.Win.UltraWinChart
{
    public class UltraChart : Control
    {
        private readonly List<InteractionTool> m_mouseDownTools = new List<InteractionTool>();
        private InteractionTool m_activeTool;
        private List<Primitive> m_dataShapes = new List<Primitive>();
        private Primitive m_overShape;

        public UltraChart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            ResetAll();
        }

        #region settings

        public ChartType ChartType { get; set; } = ChartType.ColumnChart;
        public AxisAppearances Axis { get; private set; }
        public DataAppearance Data { get; private set; }
        public LegendAppearance Legend { get; private set; }
        public ColorAppearance ColorModel { get; private set; } = new ColorAppearance();
        public BorderAppearance Border { get; } = new BorderAppearance();
        public TitleAppearance TitleTop { get; } = new TitleAppearance();
        public TitleAppearance TitleBottom { get; } = new TitleAppearance();
        public TitleAppearance TitleLeft { get; } = new TitleAppearance();
        public TitleAppearance TitleRight { get; } = new TitleAppearance();
        /// <summary>
        /// Tooltips and Transform3D are kept but never read by this stub, so no tooltip shows and
        /// the 3D chart types paint as flat 2D shapes. The library shows tooltips and draws a
        /// rotatable 3D view.
        /// </summary>
        public TooltipsAppearance Tooltips { get; } = new TooltipsAppearance();
        public Transform3DAppearance Transform3D { get; } = new Transform3DAppearance();
        public AnnotationsAppearance Annotations { get; } = new AnnotationsAppearance();
        public CompositeChartAppearance CompositeChart { get; } = new CompositeChartAppearance();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public StackAppearance StackChart { get; } = new StackAppearance();

        public ColumnChartAppearance ColumnChart { get; } = new ColumnChartAppearance();
        public ColumnChart3DAppearance ColumnChart3D { get; } = new ColumnChart3DAppearance();
        public BarChartAppearance BarChart { get; private set; } = new BarChartAppearance();
        public BarChart3DAppearance BarChart3D { get; } = new BarChart3DAppearance();
        public AreaChartAppearance AreaChart { get; } = new AreaChartAppearance();
        public LineChartAppearance LineChart { get; } = new LineChartAppearance();
        public PieChartAppearance PieChart { get; } = new PieChartAppearance();
        public PieChartAppearance PieChart3D { get; } = new PieChartAppearance();
        public DoughnutChartAppearance DoughnutChart { get; set; } = new DoughnutChartAppearance();
        public DoughnutChartAppearance DoughnutChart3D { get; } = new DoughnutChartAppearance();
        public RadarChartAppearance RadarChart { get; } = new RadarChartAppearance();
        public ParetoChartAppearance ParetoChart { get; } = new ParetoChartAppearance();

        /// <summary>Renderers of the format keys ("LEGEND_ITEM"...) found in label format strings.</summary>
        public Hashtable LabelHash { get; set; } = new Hashtable();

        public void ResetAxis() { Axis = new AxisAppearances(); }
        public void ResetLegend() { Legend = new LegendAppearance(); }
        public void ResetData() { Data = new DataAppearance(); }
        /// <summary>
        /// Does nothing in this stub, which keeps no data member to reset; the library clears its
        /// DataMember here.
        /// </summary>
        public void ResetDataMember() { }
        public void ResetDataSource() { Data.DataSource = null; }
        public void ResetBarChart() { BarChart = new BarChartAppearance(); }

        private void ResetAll()
        {
            ResetAxis();
            ResetLegend();
            ResetData();
        }

        /// <summary>Takes the data source as it now stands and paints again.</summary>
        public void DataBind()
        {
            Invalidate();
        }

        public void AddMouseDownTool(InteractionTool tool)
        {
            m_mouseDownTools.Add(tool);
        }

        internal void InvalidateLayers()
        {
            Invalidate();
        }

        #endregion

        #region events

        public event FillSceneGraphEventHandler FillSceneGraph;
        public event ChartDrawItemEventHandler ChartDrawItem;
        public event ChartDataEventHandler ChartDataClicked;
        public event ChartDataEventHandler DataItemOver;
        public event ChartDataEventHandler DataItemOut;
        /// <summary>
        /// Chart3DTransformed, Scrolling and Scaling are never raised in this stub, which has no 3D
        /// rotation and no axis scroll or zoom. The library raises them when the user rotates a 3D
        /// chart or scrolls or scales an axis.
        /// </summary>
        public event ChartTransform3DEventHandler Chart3DTransformed;
        public event ChartScrollScaleEventHandler Scrolling;
        public event ChartScrollScaleEventHandler Scaling;

        #endregion

        #region output

        /// <summary>Writes the chart as painted, at the control's size, to a file.</summary>
        public void SaveTo(string fileName, ImageFormat format)
        {
            using (Bitmap bmp = RenderBitmap()) bmp.Save(fileName, format);
        }

        /// <summary>Writes the chart as painted, at the control's size, to a stream.</summary>
        public void SaveTo(Stream stream, ImageFormat format)
        {
            using (Bitmap bmp = RenderBitmap()) bmp.Save(stream, format);
        }

        private Bitmap RenderBitmap()
        {
            Bitmap bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp)) Render(g);
            return bmp;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Render(e.Graphics);
            base.OnPaint(e);
        }

        #endregion

        #region mouse

        protected override void OnMouseDown(MouseEventArgs e)
        {
            foreach (InteractionTool tool in m_mouseDownTools)
            {
                tool.LastInput.ViewPoint = e.Location;
                tool.LastInput.Buttons = e.Button;
                if (tool.CanStart())
                {
                    m_activeTool = tool;
                    tool.Start();
                    break;
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (m_activeTool != null)
            {
                m_activeTool.LastInput.ViewPoint = e.Location;
                m_activeTool.LastInput.Buttons = e.Button;
                m_activeTool.MouseMove();
            }
            else
            {
                Primitive hit = HitTest(e.Location);
                if (hit != m_overShape)
                {
                    if (m_overShape != null) DataItemOut?.Invoke(this, DataArgs(m_overShape));
                    m_overShape = hit;
                    if (hit != null) DataItemOver?.Invoke(this, DataArgs(hit));
                }
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (m_activeTool != null)
            {
                InteractionTool tool = m_activeTool;
                m_activeTool = null;
                tool.LastInput.ViewPoint = e.Location;
                tool.LastInput.Buttons = e.Button;
                tool.Stop();
            }
            else if (e.Button == MouseButtons.Left)
            {
                Primitive hit = HitTest(e.Location);
                if (hit != null) ChartDataClicked?.Invoke(this, DataArgs(hit));
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Only boxes and circles are hit-tested in this stub, so pie and doughnut slices and the
        /// lines themselves raise no ChartDataClicked, DataItemOver or DataItemOut. The library
        /// reports these events for data shapes such as pie slices.
        /// </summary>
        private Primitive HitTest(Point p)
        {
            for (int i = m_dataShapes.Count - 1; i >= 0; i--)
            {
                Box box = m_dataShapes[i] as Box;
                if (box != null && box.rect.Contains(p)) return box;
                Ellipse circle = m_dataShapes[i] as Ellipse;
                if (circle != null && circle.Bounds.Contains(p)) return circle;
            }
            return null;
        }

        private ChartDataEventArgs DataArgs(Primitive p)
        {
            return new ChartDataEventArgs(p, p.Row, p.Column, "chartLayer" + (p.Series == null ? 1 : 1));
        }

        #endregion

        #region painting

        private static readonly Color[] s_defaultPalette =
        {
            Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple,
            Color.DarkOrange, Color.Teal, Color.SlateGray,
        };

        private Color SeriesColor(int index, SeriesBase series)
        {
            if (series != null && series.PEs.Count > 0) return series.PEs[0].Fill;
            if (ColorModel.CustomPalette != null && ColorModel.CustomPalette.Length > 0)
            {
                Color c = ColorModel.CustomPalette[index % ColorModel.CustomPalette.Length];
                if (!c.IsEmpty && c.A > 0) return c;
            }
            if (ColorModel.Skin.PEs.Count > 0) return ColorModel.Skin.PEs[index % ColorModel.Skin.PEs.Count].Fill;
            return s_defaultPalette[index % s_defaultPalette.Length];
        }

        /// <summary>Rows and numeric columns of a data source.</summary>
        private sealed class PlotData
        {
            internal List<string> Items = new List<string>();
            internal List<string> SeriesNames = new List<string>();
            internal List<double[]> Values = new List<double[]>();   // per series, per item
            internal List<SeriesBase> Series = new List<SeriesBase>();
            internal bool RowsAreSeries;   // the table's rows are the series (line charts), else its columns are

            /// <summary>The table row and column of series s at item i (the clicked data's row and column).</summary>
            internal int TableRow(int s, int i) { return RowsAreSeries ? s : i; }
            internal int TableColumn(int s, int i) { return RowsAreSeries ? i : s; }
        }

        private static PlotData ReadTable(DataTable table, PlotData into, SeriesBase series, string labelColumn = null, string valueColumn = null)
        {
            if (table == null) return into;
            int labelCol = labelColumn != null ? table.Columns.IndexOf(labelColumn) : -1;
            List<int> numCols = new List<int>();
            if (valueColumn != null)
            {
                if (table.Columns.IndexOf(valueColumn) >= 0) numCols.Add(table.Columns.IndexOf(valueColumn));
            }
            else for (int c = 0; c < table.Columns.Count; c++)
            {
                Type t = table.Columns[c].DataType;
                bool numeric = t == typeof(double) || t == typeof(int) || t == typeof(float) || t == typeof(decimal) || t == typeof(long) || t == typeof(short);
                if (!numeric && t != typeof(string) && table.Rows.Count > 0)
                {
                    double d;
                    numeric = true;
                    foreach (DataRow row in table.Rows)
                        if (row[c] != DBNull.Value && row[c] != null && !double.TryParse(Convert.ToString(row[c]), out d)) { numeric = false; break; }
                }
                if (numeric) numCols.Add(c);
                else if (labelCol < 0) labelCol = c;
            }
            if (into.Items.Count == 0)
                for (int r = 0; r < table.Rows.Count; r++)
                    into.Items.Add(labelCol >= 0 ? Convert.ToString(table.Rows[r][labelCol]) : (r + 1).ToString());
            foreach (int c in numCols)
            {
                double[] v = new double[table.Rows.Count];
                for (int r = 0; r < table.Rows.Count; r++)
                {
                    object o = table.Rows[r][c];
                    double d;
                    v[r] = o == null || o == DBNull.Value || !double.TryParse(Convert.ToString(o), out d) ? 0 : d;
                }
                into.SeriesNames.Add(series != null && !string.IsNullOrEmpty(series.Label) ? series.Label : table.Columns[c].ColumnName);
                into.Values.Add(v);
                into.Series.Add(series);
            }
            return into;
        }

        private PlotData CollectData()
        {
            PlotData data = new PlotData();
            m_drawType = ChartType;
            m_drawLayer = null;
            m_drawLayers = new List<ChartLayerAppearance>();
            bool composite = ChartType == ChartType.Composite || ChartType == ChartType.CompositeChart;
            if (composite || (Data.DataSource == null && (CompositeChart.ChartLayers.Count > 0 || CompositeChart.Series.Count > 0)))
            {
                // the layers' series (a layer on an empty area, as for a legend only, draws nothing);
                // with no layer, the chart's series
                List<ChartLayerAppearance> layers = CompositeChart.ChartLayers
                    .Where(l => l.ChartArea == null || l.ChartArea.Bounds.Width > 0 || l.ChartArea.Bounds.Height > 0).ToList();
                m_drawLayer = layers.FirstOrDefault();
                m_drawLayers = layers;
                if (m_drawLayer != null) m_drawType = m_drawLayer.ChartType;
                IEnumerable<SeriesBase> all = (layers.Count > 0 ? layers.SelectMany(l => l.Series) : CompositeChart.Series).Distinct();
                foreach (SeriesBase s in all)
                {
                    NumericSeries ns = s as NumericSeries;
                    XYZSeries xyz = s as XYZSeries;
                    SeriesDataAppearance d = ns != null ? ns.Data : xyz?.Data;
                    if (d == null) continue;
                    ReadTable(d.DataSource as DataTable, data, s, d.LabelColumn, d.ValueColumn ?? d.ValueYColumn);
                }
            }
            else
            {
                ReadTable(Data.DataSource as DataTable, data, null);
                // a line, area or radar chart draws each row as one line through the numeric columns
                if (m_drawType == ChartType.LineChart || m_drawType == ChartType.LineChart3D || m_drawType == ChartType.AreaChart
                    || m_drawType == ChartType.StackAreaChart || m_drawType == ChartType.RadarChart)
                {
                    PlotData rows = new PlotData { Items = data.SeriesNames, SeriesNames = data.Items, RowsAreSeries = true };
                    for (int r = 0; r < data.Items.Count; r++)
                    {
                        rows.Values.Add(data.Values.Select(v => v[r]).ToArray());
                        rows.Series.Add(null);
                    }
                    data = rows;
                }
            }
            return data;
        }

        private string LegendText(string name)
        {
            object o = LabelHash?["LEGEND_ITEM"];
            if (o is Infragistics.UltraChart.Resources.IRenderLabel r)
            {
                Hashtable context = new Hashtable { { "ITEM_LABEL", name }, { "SERIES_LABEL", name }, { "DATA_VALUE", 0 } };
                try { return r.ToString(context); } catch (Exception) { return name; }
            }
            return name;
        }


        /// <summary>Paints the whole chart: background, titles, legend, data shapes, scene and annotations.</summary>
        private void Render(System.Drawing.Graphics g)
        {
            Rectangle area = new Rectangle(0, 0, Math.Max(1, Width), Math.Max(1, Height));
            g.Clear(BackColor.A == 0 ? Color.White : BackColor);

            Rectangle plot = area;
            plot.Inflate(-8, -8);

            // titles
            if (TitleTop.Visible && !string.IsNullOrWhiteSpace(TitleTop.Text))
            {
                using (Brush b = new SolidBrush(TitleTop.FontColor))
                using (StringFormat f = new StringFormat { Alignment = StringAlignment.Center })
                    g.DrawString(TitleTop.Text, TitleTop.Font, b, new RectangleF(area.X, area.Y + 4, area.Width, TitleTop.Extent), f);
            }
            if (TitleTop.Visible) { plot.Y += TitleTop.Extent; plot.Height -= TitleTop.Extent; }
            // TitleLeft and TitleRight are kept but never drawn in this stub, and TitleBottom is
            // drawn whatever its Visible flag says. The library draws all four titles as they are
            // set.
            if (!string.IsNullOrWhiteSpace(TitleBottom.Text))
            {
                plot.Height -= TitleBottom.Extent;
                using (Brush b = new SolidBrush(TitleBottom.FontColor))
                using (StringFormat f = new StringFormat { Alignment = StringAlignment.Center })
                    g.DrawString(TitleBottom.Text, TitleBottom.Font, b, new RectangleF(area.X, plot.Bottom + 2, area.Width, TitleBottom.Extent), f);
            }

            PlotData data = CollectData();

            // legend
            if (Legend.Visible && data.SeriesNames.Count > 0)
            {
                int span = Math.Max(10, Legend.SpanPercentage);
                Rectangle lr;
                switch (Legend.Location)
                {
                    case LegendLocation.Left: lr = new Rectangle(plot.X, plot.Y, plot.Width * span / 100, plot.Height); plot.X += lr.Width; plot.Width -= lr.Width; break;
                    case LegendLocation.Top: lr = new Rectangle(plot.X, plot.Y, plot.Width, plot.Height * span / 100); plot.Y += lr.Height; plot.Height -= lr.Height; break;
                    case LegendLocation.Bottom: lr = new Rectangle(plot.X, plot.Bottom - plot.Height * span / 100, plot.Width, plot.Height * span / 100); plot.Height -= lr.Height; break;
                    default: lr = new Rectangle(plot.Right - plot.Width * span / 100, plot.Y, plot.Width * span / 100, plot.Height); plot.Width -= lr.Width; break;
                }
                using (Brush back = new SolidBrush(Legend.BackgroundColor.A == 0 ? BackColor : Legend.BackgroundColor)) g.FillRectangle(back, lr);
                if (Legend.BorderThickness > 0 && Legend.BorderStyle != LineDrawStyle.None && Legend.BorderStyle != LineDrawStyle.Null)
                    g.DrawRectangle(Pens.Gray, lr);
                int y = lr.Y + 4;
                int lineH = Legend.Font.Height + 2;
                using (Brush fb = new SolidBrush(Legend.FontColor))
                    for (int i = 0; i < data.SeriesNames.Count && y + lineH <= lr.Bottom; i++, y += lineH)
                    {
                        using (Brush sb = new SolidBrush(SeriesColor(i, data.Series[i]))) g.FillRectangle(sb, lr.X + 4, y + 2, lineH - 4, lineH - 4);
                        g.DrawString(LegendText(data.SeriesNames[i]), Legend.Font, fb, lr.X + lineH + 4, y);
                    }
            }

            // a layered chart is drawn in the area its layer was given (the creator leaves room there for titles and legend)
            if (m_drawLayer?.ChartArea != null && m_drawLayer.ChartArea.Bounds.Width > 1 && m_drawLayer.ChartArea.Bounds.Height > 1)
                plot = Rectangle.Intersect(m_drawLayer.ChartArea.Bounds, area);
            plot.Inflate(-Math.Min(30, plot.Width / 10), -Math.Min(20, plot.Height / 10));
            if (plot.Width < 2 || plot.Height < 2) return;

            double xLo = 0, xHi = Math.Max(1, data.Items.Count), min, max;
            List<Primitive> shapes = m_drawType == ChartType.BubbleChart
                ? BuildXYZShapes(plot, out xLo, out xHi, out min, out max)
                : BuildDataShapes(data, plot, out min, out max);

            // ChartDrawItem is raised here only for the data shapes, not for the titles, legend,
            // axes or labels as in the library. HasData is true only for shapes that carry a table
            // row.
            foreach (Primitive p in shapes)
                ChartDrawItem?.Invoke(this, new ChartDrawItemEventArgs(p, p.Row >= 0));

            // axes lines
            using (Pen axisPen = new Pen(Color.DimGray, Math.Max(1, Axis.X.LineThickness)))
            {
                if (!IsPolar) { g.DrawLine(axisPen, plot.Left, plot.Bottom, plot.Right, plot.Bottom); g.DrawLine(axisPen, plot.Left, plot.Top, plot.Left, plot.Bottom); }
            }

            if (!IsPolar) g.SetClip(Rectangle.Inflate(plot, 1, 1));   // values beyond the axis range stop at the plot
            foreach (Primitive p in shapes) p.Paint(g);
            g.ResetClip();
            m_dataShapes = shapes;

            // item labels under the plot
            if (m_drawType == ChartType.BubbleChart)
            {
                // a numeric X axis: its range at both ends, the Y axis's at its ends
                g.DrawString(xLo.ToString("G4"), Axis.X.Labels.Font, Brushes.Black, plot.Left, plot.Bottom + 2);
                g.DrawString(xHi.ToString("G4"), Axis.X.Labels.Font, Brushes.Black, plot.Right - 30, plot.Bottom + 2);
                g.DrawString(min.ToString("G4"), Axis.X.Labels.Font, Brushes.Black, plot.Left - 28, plot.Bottom - 12);
                g.DrawString(max.ToString("G4"), Axis.X.Labels.Font, Brushes.Black, plot.Left - 28, plot.Top);
            }
            else if (!IsPolar && data.Items.Count > 0 && Axis.X.Labels.Visible)
            {
                // Only the X axis item labels are drawn for these charts in this stub. The value
                // axis gets no labels or grid lines, unlike in the library.
                using (Brush b = new SolidBrush(Axis.X.Labels.FontColor))
                using (StringFormat f = new StringFormat { Alignment = IsAcross ? StringAlignment.Far : StringAlignment.Center })
                {
                    float w = (IsAcross ? plot.Height : plot.Width) / (float)data.Items.Count;
                    for (int i = 0; i < data.Items.Count; i++)
                        g.DrawString(data.Items[i], Axis.X.Labels.Font, b, IsAcross
                            ? new RectangleF(area.X, plot.Y + i * w + w / 2 - Axis.X.Labels.Font.Height / 2, plot.X - area.X - 2, Axis.X.Labels.Font.Height + 2)
                            : new RectangleF(plot.X + i * w, plot.Bottom + 2, w, Axis.X.Labels.Font.Height + 2), f);
                }
            }

            // the scene: empty, with the plot's axes, for the handlers to add to
            SceneGraph scene = new SceneGraph();
            Hashtable grid = new Hashtable();
            grid["X"] = new LinearAxis(xLo, xHi, plot.Left, plot.Right);
            grid["Y"] = new LinearAxis(min, max, plot.Bottom, plot.Top);
            // The scene handed to FillSceneGraph starts empty in this stub, so handlers see none
            // of the chart's own shapes. In the library, the scene already holds every primitive
            // of the chart when the event fires.
            FillSceneGraph?.Invoke(this, new FillSceneGraphEventArgs(scene, grid, new ChartCore(plot)));

            // annotations
            foreach (Annotation a in Annotations.Annotations)
            {
                // Only box annotations are drawn in this stub, and any other annotation in the
                // collection is skipped; the library draws every annotation type it holds.
                BoxAnnotation box = a as BoxAnnotation;
                if (box == null) continue;
                // pixels where 001 gives pixels (the titles' PercentOfAxis too), else percent of the chart as its drag tool reads them
                bool pixels = a.Location.Type == LocationType.Pixels || a.Location.Type == LocationType.PercentOfAxis || a.Location.Type == LocationType.AbsoluteBounds;
                Point c = pixels
                    ? new Point((int)a.Location.LocationX, (int)a.Location.LocationY)
                    : new Point((int)(a.Location.LocationX * area.Width / 100.0), (int)(a.Location.LocationY * area.Height / 100.0));
                box.RenderAnnotation(scene, c);
            }

            foreach (Primitive p in scene) p.Paint(g);

            // the legends of a layered chart: in their bounds, a swatch and the label of each series of their layers
            foreach (CompositeLegend legend in CompositeChart.Legends)
            {
                Rectangle lb = legend.Bounds;
                if (lb.Width < 2 || lb.Height < 2) continue;
                if (legend.Border.Thickness > 0)
                    using (Pen bp = new Pen(legend.Border.Color, legend.Border.Thickness)) g.DrawRectangle(bp, lb);
                int lineH = legend.LabelStyle.Font.Height + 2, x = lb.X + 4, y = lb.Y, k = 0;
                using (Brush fb = new SolidBrush(legend.LabelStyle.FontColor))
                    foreach (SeriesBase series in legend.ChartLayers.SelectMany(l => l.Series).Distinct())
                    {
                        string label = LegendText(series.Label);
                        int w = lineH + (int)g.MeasureString(label, legend.LabelStyle.Font).Width + 8;
                        if (x > lb.X + 4 && x + w > lb.Right) { x = lb.X + 4; y += lineH; }
                        if (y >= lb.Bottom) break;
                        using (Brush sb = new SolidBrush(SeriesColor(k++, series))) g.FillRectangle(sb, x, y + 2, lineH - 4, lineH - 4);
                        g.DrawString(label, legend.LabelStyle.Font, fb, x + lineH, y);
                        x += w;
                        if (lb.Width < 300) { x = lb.X + 4; y += lineH; }   // a narrow legend beside the plot: one entry a line
                    }
            }

            if (Border.Thickness > 0 && Border.DrawStyle != LineDrawStyle.None)
                using (Pen bp = new Pen(Border.Color, Border.Thickness)) g.DrawRectangle(bp, 0, 0, area.Width - 1, area.Height - 1);
        }

        /// <summary>The chart type drawn: the chart's, or the first layer's for a layered chart.</summary>
        private ChartType m_drawType;
        /// <summary>The first layer drawn of a layered chart (its axes give the ranges), else null.</summary>
        private ChartLayerAppearance m_drawLayer;
        private List<ChartLayerAppearance> m_drawLayers = new List<ChartLayerAppearance>();

        private bool IsRound
        {
            get
            {
                switch (m_drawType)
                {
                    case ChartType.PieChart: case ChartType.PieChart3D: case ChartType.DoughnutChart: case ChartType.DoughnutChart3D: return true;
                    default: return false;
                }
            }
        }

        /// <summary>Pie, doughnut and radar charts: no axes, no item labels under the plot.</summary>
        private bool IsPolar
        {
            get { return IsRound || m_drawType == ChartType.RadarChart; }
        }

        /// <summary>Bar charts: the items down the side, the values across.</summary>
        private bool IsAcross
        {
            get { return m_drawType == ChartType.BarChart || m_drawType == ChartType.StackBarChart || m_drawType == ChartType.BarChart3D || m_drawType == ChartType.Stack3DBarChart; }
        }

        /// <summary>The data as simple shapes: slices for pie and doughnut, bars across for bar charts,
        /// lines for line, area and radar charts, columns for the rest.</summary>
        private List<Primitive> BuildDataShapes(PlotData data, Rectangle plot, out double min, out double max)
        {
            List<Primitive> shapes = new List<Primitive>();
            min = 0; max = 1;
            int items = data.Items.Count, series = data.Values.Count;
            if (items == 0 || series == 0) return shapes;
            bool stacked = m_drawType == ChartType.StackColumnChart || m_drawType == ChartType.StackBarChart || m_drawType == ChartType.StackAreaChart
                || m_drawType == ChartType.Stack3DColumnChart || m_drawType == ChartType.Stack3DBarChart;
            for (int i = 0; i < items; i++)
            {
                double pos = 0, neg = 0;
                for (int s = 0; s < series; s++)
                {
                    double v = data.Values[s][i];
                    if (stacked) { if (v >= 0) pos += v; else neg += v; }
                    else { pos = Math.Max(pos, v); neg = Math.Min(neg, v); }
                }
                max = Math.Max(max, pos); min = Math.Min(min, neg);
            }
            bool across = IsAcross;
            AxisAppearance valueAxis = across ? (m_drawLayer?.AxisX ?? Axis.X) : (m_drawLayer?.AxisY ?? Axis.Y);
            if (valueAxis.RangeType == AxisRangeType.Custom && valueAxis.RangeMax > valueAxis.RangeMin) { min = valueAxis.RangeMin; max = valueAxis.RangeMax; }
            double lo = min, hi = max;
            Func<double, int> mapY = v => plot.Bottom - (int)((v - lo) * plot.Height / (hi - lo));
            Func<double, int> mapX = v => plot.Left + (int)((v - lo) * plot.Width / (hi - lo));

            // In this stub, doughnuts are drawn as full pies with no hole, and the 3D pie and
            // doughnut types are drawn flat, unlike in the library.
            if (IsRound)
            {
                // one pie of the rows' values: of the first series, or of each layer's first series in the
                // layer's own area where the layers have areas of their own
                List<Tuple<Rectangle, int>> pies = new List<Tuple<Rectangle, int>>();
                foreach (ChartLayerAppearance layer in m_drawLayers)
                    if (layer.ChartArea != null && layer.Series.Count > 0 && data.Series.IndexOf(layer.Series[0]) >= 0)
                        pies.Add(Tuple.Create(Rectangle.Intersect(layer.ChartArea.Bounds, new Rectangle(0, 0, Width, Height)), data.Series.IndexOf(layer.Series[0])));
                if (pies.Count < 2 || pies.Any(pie => pie.Item1.Width < 2 || pie.Item1.Height < 2)) pies = new List<Tuple<Rectangle, int>> { Tuple.Create(plot, 0) };
                foreach (Tuple<Rectangle, int> pie in pies)
                {
                    double[] v = data.Values[pie.Item2];
                    Rectangle r = pie.Item1;
                    double total = v.Where(x => x > 0).Sum();
                    if (total <= 0) continue;
                    int radius = Math.Min(r.Width, r.Height) / 2;
                    float angle = (float)PieChart.StartAngle;
                    for (int i = 0; i < items; i++)
                    {
                        if (v[i] <= 0) continue;
                        float sweep = (float)(v[i] * 360.0 / total);
                        shapes.Add(new Wedge
                        {
                            center = new Point(r.X + r.Width / 2, r.Y + r.Height / 2), Radius = radius, StartAngle = angle, SweepAngle = sweep,
                            PE = new PaintElement(SeriesColor(i, null)) { Stroke = Color.White }, Row = i, Column = pie.Item2, Series = data.Series[pie.Item2],
                        });
                        angle += sweep;
                    }
                }
                return shapes;
            }

            if (m_drawType == ChartType.RadarChart)
            {
                // one spoke per item from the centre (the range's low end) to the rim (its high end), the item
                // at its end; one closed line per series through its values on the spokes
                Point centre = new Point(plot.X + plot.Width / 2, plot.Y + plot.Height / 2);
                int rim = Math.Min(plot.Width, plot.Height) / 2;
                Func<int, double, Point> polar = (i, v) =>
                {
                    double a = 2 * Math.PI * i / items - Math.PI / 2, r = rim * Math.Max(0, (v - lo) / (hi - lo));
                    return new Point(centre.X + (int)(r * Math.Cos(a)), centre.Y + (int)(r * Math.Sin(a)));
                };
                for (int i = 0; i < items; i++)
                {
                    shapes.Add(new Line(centre, polar(i, hi), null) { PE = new PaintElement { Stroke = Color.LightGray } });
                    Point end = polar(i, hi + (hi - lo) * 0.1);
                    Text label = new Text { bounds = new Rectangle(end.X - 50, end.Y - 8, 100, 16), labelStyle = { HorizontalAlign = StringAlignment.Center, VerticalAlign = StringAlignment.Center } };
                    label.SetTextString(data.Items[i]);
                    shapes.Add(label);
                }
                for (int s = 0; s < series; s++)
                {
                    Color c = SeriesColor(s, data.Series[s]);
                    Polyline pl = new Polyline { PE = new PaintElement(c) { Stroke = c, StrokeWidth = 2 }, Row = -1, Column = s, Series = data.Series[s] };
                    for (int i = 0; i <= items; i++) pl.points.Add(polar(i % items, data.Values[s][i % items]));
                    shapes.Add(pl);
                    for (int i = 0; i < items; i++)
                        shapes.Add(new Box(new Rectangle(pl.points[i].X - 3, pl.points[i].Y - 3, 6, 6)) { PE = new PaintElement(c), Row = data.TableRow(s, i), Column = data.TableColumn(s, i), Series = data.Series[s] });
                }
                return shapes;
            }

            bool lines = m_drawType == ChartType.LineChart || m_drawType == ChartType.LineChart3D || m_drawType == ChartType.AreaChart
                || m_drawType == ChartType.StackAreaChart;
            float slot = (across ? plot.Height : plot.Width) / (float)items;
            if (lines)
            {
                for (int s = 0; s < series; s++)
                {
                    Polyline pl = new Polyline { PE = new PaintElement(SeriesColor(s, data.Series[s])) { Stroke = SeriesColor(s, data.Series[s]), StrokeWidth = 2 }, Row = -1, Column = s, Series = data.Series[s] };
                    for (int i = 0; i < items; i++) pl.points.Add(new Point(plot.Left + (int)(slot * (i + 0.5f)), mapY(data.Values[s][i])));
                    shapes.Add(pl);
                    for (int i = 0; i < items; i++)
                    {
                        Point p = pl.points[i];
                        shapes.Add(new Box(new Rectangle(p.X - 3, p.Y - 3, 6, 6)) { PE = new PaintElement(SeriesColor(s, data.Series[s])), Row = data.TableRow(s, i), Column = data.TableColumn(s, i), Series = data.Series[s] });
                    }
                }
                return shapes;
            }

            // Every chart type not handled above is drawn here as columns. A Pareto chart
            // therefore gets no sorted order or cumulative line, unlike the library's.
            for (int i = 0; i < items; i++)
            {
                double pos = 0, neg = 0;
                for (int s = 0; s < series; s++)
                {
                    double v = data.Values[s][i];
                    Rectangle r;
                    if (stacked)
                    {
                        double from = v >= 0 ? pos : neg, to = from + v;
                        if (v >= 0) pos = to; else neg = to;
                        r = across
                            ? RectBetween(mapX(from), plot.Top + (int)(slot * i + slot * 0.15f), mapX(to), plot.Top + (int)(slot * (i + 1) - slot * 0.15f))
                            : RectBetween(plot.Left + (int)(slot * i + slot * 0.15f), mapY(from), plot.Left + (int)(slot * (i + 1) - slot * 0.15f), mapY(to));
                    }
                    else
                    {
                        float w = slot * 0.7f / series;
                        float start = slot * i + slot * 0.15f + w * s;
                        r = across
                            ? RectBetween(mapX(0 < lo ? lo : 0), plot.Top + (int)start, mapX(v), plot.Top + (int)(start + w))
                            : RectBetween(plot.Left + (int)start, mapY(0 < lo ? lo : 0), plot.Left + (int)(start + w), mapY(v));
                    }
                    Color c = SeriesColor(s, data.Series[s]);
                    shapes.Add(new Box(r) { PE = new PaintElement(c) { Stroke = Color.FromArgb(80, Color.Black) }, Row = data.TableRow(s, i), Column = data.TableColumn(s, i), Series = data.Series[s] });
                }
            }
            return shapes;
        }

        /// <summary>The bubble (and scatter) layer as circles: one per row of each table its XYZ series give,
        /// at (X, Y), sized by Z where the Z values differ (a scatter chart's are all alike), coloured by row;
        /// the ranges are the layer axes' custom ranges or the data's, and rows outside them are left out.</summary>
        private List<Primitive> BuildXYZShapes(Rectangle plot, out double xLo, out double xHi, out double yLo, out double yHi)
        {
            List<Primitive> shapes = new List<Primitive>();
            // In this stub, bubbles come only from a bubble layer of CompositeChart, so a plain
            // BubbleChart bound through Data.DataSource draws no points. The library plots such a
            // chart from its data table's columns.
            ChartLayerAppearance layer = CompositeChart.ChartLayers.FirstOrDefault(l => l.ChartType == ChartType.BubbleChart);
            List<double[]> points = new List<double[]>();   // x, y, z, row
            List<SeriesBase> pointSeries = new List<SeriesBase>();
            foreach (XYZSeries s in (layer == null ? new SeriesCollection() : layer.Series).OfType<XYZSeries>()
                .GroupBy(s => s.Data.DataSource).Select(grp => grp.First()))
            {
                DataTable t = s.Data.DataSource as DataTable;
                if (t == null) continue;
                for (int r = 0; r < t.Rows.Count; r++)
                {
                    double x = CellValue(t.Rows[r], s.Data.ValueXColumn), y = CellValue(t.Rows[r], s.Data.ValueYColumn);
                    double z = s.Data.ValueZColumn == null ? 1 : CellValue(t.Rows[r], s.Data.ValueZColumn);
                    if (double.IsNaN(x) || double.IsNaN(y)) continue;
                    points.Add(new[] { x, y, double.IsNaN(z) ? 0 : z, r });
                    pointSeries.Add(s);
                }
            }
            AxisRange(layer?.AxisX, points, 0, out xLo, out xHi);
            AxisRange(layer?.AxisY, points, 1, out yLo, out yHi);
            double x0 = xLo, x1 = xHi, y0 = yLo, y1 = yHi;
            List<int> inside = Enumerable.Range(0, points.Count)
                .Where(i => points[i][0] >= x0 && points[i][0] <= x1 && points[i][1] >= y0 && points[i][1] <= y1).ToList();
            double zMax = inside.Count == 0 ? 0 : inside.Max(i => Math.Abs(points[i][2]));
            bool sized = inside.Any(i => points[i][2] != points[inside[0]][2]) && zMax > 0;
            int maxRadius = Math.Max(6, Math.Min(plot.Width, plot.Height) / 10);
            foreach (int i in inside)
            {
                double[] p = points[i];
                int radius = sized ? Math.Max(3, (int)(maxRadius * Math.Sqrt(Math.Abs(p[2]) / zMax))) : 5;
                Point c = new Point(plot.Left + (int)((p[0] - x0) * plot.Width / (x1 - x0)), plot.Bottom - (int)((p[1] - y0) * plot.Height / (y1 - y0)));
                shapes.Add(new Ellipse(c, radius) { PE = new PaintElement(SeriesColor((int)p[3], null)) { Stroke = Color.FromArgb(80, Color.Black) }, Row = (int)p[3], Column = 0, Series = pointSeries[i] });
            }
            return shapes;
        }

        /// <summary>An axis's custom range, or else the range of the points' values (index 0: X, 1: Y).</summary>
        private static void AxisRange(AxisAppearance axis, List<double[]> points, int index, out double lo, out double hi)
        {
            if (axis != null && axis.RangeType == AxisRangeType.Custom && axis.RangeMax > axis.RangeMin) { lo = axis.RangeMin; hi = axis.RangeMax; return; }
            lo = points.Count == 0 ? 0 : Math.Min(0, points.Min(p => p[index]));
            hi = points.Count == 0 ? 1 : points.Max(p => p[index]);
            if (hi <= lo) hi = lo + 1;
        }

        private static double CellValue(DataRow row, string column)
        {
            if (column == null || !row.Table.Columns.Contains(column)) return double.NaN;
            object o = row[column];
            double d;
            return o == null || o == DBNull.Value || !double.TryParse(Convert.ToString(o), out d) ? double.NaN : d;
        }

        private static Rectangle RectBetween(int x1, int y1, int x2, int y2)
        {
            return new Rectangle(Math.Min(x1, x2), Math.Min(y1, y2), Math.Max(1, Math.Abs(x2 - x1)), Math.Max(1, Math.Abs(y2 - y1)));
        }

        #endregion
    }
}
