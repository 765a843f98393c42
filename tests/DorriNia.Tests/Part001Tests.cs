/*
 * Exercises chart drawing end to end on a small sales table. The constructor writes a CSV into a
 * per-test folder, reads it through CImportHelper, and leaves the engine in a known cross-chart
 * state. Tests then take one of two paths. Some draw off-screen through CChartMngrNoWindow
 * (DrawnManager, and DrawnChart, which reads the manager's private chart field by reflection) and
 * inspect saved PNGs, primitives or the chart's data tables. Others open real chart windows
 * through the process-wide CChartMngr on a Form from Host, and reach private members and events by
 * reflection. Engine settings and the singleton accessors outlive each test, so tests that change
 * them restore them in finally blocks.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using DRAVAVEX.DorriNia;
using Xunit;

namespace DorriNia.Tests
{
    /// <summary>
    /// Charts (001): a small cross table loaded into the engine stand-in from a CSV file, drawn off-screen
    /// by CChartMngrNoWindow as 004 and 006 call it.
    /// </summary>
    public class Part001Tests : IDisposable
    {
        /// <summary>
        /// A fresh folder name for each test: xUnit builds one class instance per test, and the "N"
        /// Guid format (32 hex digits, no hyphens) keeps paths from colliding.
        /// </summary>
        private readonly string m_strWork = Path.Combine(Path.GetTempPath(), "Part001Tests_" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Runs before every test, so each test starts from the same five-record table and the same
        /// chart state, whatever an earlier test left in the engine.
        /// </summary>
        public Part001Tests()
        {
            Directory.CreateDirectory(m_strWork);
            string csv = Path.Combine(m_strWork, "sales.csv");
            // Five records, two of them 東日本/りんご (東京 30, 仙台 5). Summed over branches, the table is
            // 東日本: りんご 35, みかん 50 and 西日本: りんご 20, みかん 10. These are the 35/50/20/10, 85 and 30
            // the tests assert.
            File.WriteAllText(csv, "地域,商品,支店,売上\n東日本,りんご,東京,30\n東日本,みかん,東京,50\n東日本,りんご,仙台,5\n西日本,りんご,大阪,20\n西日本,みかん,大阪,10\n");
            // The source file and its type are registered first, and the read follows. Every test
            // that loads its own CSV repeats the same pair.
            CImportHelper.SetPathSourceDataFile(csv, CImportHelper.ESourceFileType.SRCFILE_TYPE_CSV, CImportHelper.EReadCharSet.ERDCHRSET_UTF8);
            CImportHelper.PrologueReadTheSourceData(Environment.Is64BitProcess);
            // The document's chart state as the host keeps it in the engine: no row or column limit,
            // the sales column (column 3 of the file) selected.
            CImportHelper.SetCurrentChartMngrHandler(CImportHelper.ESumType.ST_CROSS);
            CImportHelper.SetUnlimitedCrossRow(true);
            CImportHelper.SetUnlimitedCrossCol(true);
            // Clearing first leaves the selection holding only this one id, even if a previous
            // test selected several.
            CImportHelper.ClearSelectedNumIds();
            CImportHelper.AddSelectedNumId(3);
        }

        /// <summary>The chart windows' host; the manager is one for the process, so its windows are detached
        /// before the host is disposed (a disposed window cannot draw for the next test).</summary>
        private System.Windows.Forms.Form m_host;

        /// <summary>
        /// Keeps the form in m_host so Dispose can detach the charts and dispose it. Each test
        /// calls this at most once, so the field holds that test's only host.
        /// </summary>
        private System.Windows.Forms.Form Host()
        {
            return m_host = new System.Windows.Forms.Form { Size = new Size(800, 600) };
        }

        /// <summary>
        /// Runs after every test, even a failed one, so the shared CChartMngr never keeps windows
        /// parented to a form from an earlier test.
        /// </summary>
        public void Dispose()
        {
            CChartMngr.GetInstance().ReleaseCrossChart();
            CChartMngr.GetInstance().ReleaseListChart();
            m_host?.Dispose();
            // Only IOException is swallowed, for example a PNG still held open. The folder then
            // stays behind, and any other exception type still fails the test.
            try { Directory.Delete(m_strWork, true); } catch (IOException) { }
        }

        /// <summary>
        /// Renders the cross chart with standard 2D bars off-screen and checks the PNG's size and
        /// that it holds more than a blank background.
        /// </summary>
        [Fact]
        public void NoWindowManagerRendersTheCrossChartToAnImage()
        {
            // the chart type as the document keeps it in the engine (the manager reloads its spec from there)
            CImportHelper.SetChartType(CImportHelper.EChartType.NI_CHTTYPE_2D_BARSTANDARD);
            // DrawnManager loads the spec, sizes the chart at 400×300 and draws it, in that order.
            CChartMngrNoWindow mngr = DrawnManager();
            string png = Path.Combine(m_strWork, "chart.png");
            mngr.SaveCrossChartImageTo(png, ImageFormat.Png);

            using (Bitmap bmp = new Bitmap(png))
            {
                // The image size is the one DrawnManager passed to SetCrossChartSize.
                Assert.Equal(new Size(400, 300), bmp.Size);
                // More than two distinct sampled colours means something beyond the background and
                // one other colour was drawn.
                Assert.True(CountColours(bmp) > 2);
            }
        }

        /// <summary>
        /// Same check for the list chart. The engine is switched to the list handler and the sales
        /// column is selected again for it.
        /// </summary>
        [Fact]
        public void NoWindowManagerRendersTheListChartToAnImage()
        {
            CImportHelper.SetCurrentChartMngrHandler(CImportHelper.ESumType.ST_LIST);
            CImportHelper.SetUnlimitedList(true);
            CImportHelper.ClearSelectedNumIds();
            CImportHelper.AddSelectedNumId(3);
            // false asks for the list manager. The spec call's result is not kept: it is made so
            // the spec is loaded before the size is set and the chart is drawn, the same order
            // DrawnManager uses.
            CChartMngrNoWindow mngr = CChartMngrNoWindow.CreateInstanceByForce(false);
            mngr.GetListChartSpec();
            mngr.SetListChartSize(320, 240);
            mngr.DrawListChart();
            string png = Path.Combine(m_strWork, "list.png");
            mngr.SaveListChartImageTo(png, ImageFormat.Png);

            using (Bitmap bmp = new Bitmap(png))
            {
                Assert.Equal(new Size(320, 240), bmp.Size);
                Assert.True(CountColours(bmp) > 2);
            }
        }

        /// <summary>
        /// Drives the windowed cross chart through five chart types. Each time it checks that the
        /// spec follows the type and that the saved image is not blank, then checks the clipboard
        /// copy and a spec change handed back to the window.
        /// </summary>
        [Fact]
        public void ChartWindowSwitchesChartTypesAndSavesEachImage()
        {
            CImportHelper.SetBackgroundColor(0xFFFFFFFF, 0xFFF4F4F4);
            {
                // The window is built on a real form because the chart controls are children of
                // it. FindCharts and AllControls search that form later.
                System.Windows.Forms.Form form = Host();
                CChartMngr mngr = CChartMngr.GetInstance();
                mngr.InitCrossChart(form);
                mngr.DrawCrossChart();
                foreach (EChartType type in new[] { EChartType.CT_2D_BAR_VER, EChartType.CT_2D_LINE, EChartType.CT_2D_PIE, EChartType.CT_3D_BAR_VER, EChartType.CT_2D_RADAR })
                {
                    // Each switch goes through the same entry the design panel uses. The assertion
                    // then reads the type back from the manager's spec, so a switch that only
                    // redraws without updating the spec fails here.
                    mngr.mainBase_ChartDesignSetChartType(type, ESumTableType.SS_CROSS);
                    Assert.Equal(type, mngr.GetCrossChartSpec().ChartType);
                    // The file is named after the enum value, so each type writes its own PNG and
                    // a failure message can name the type.
                    string png = Path.Combine(m_strWork, type + ".png");
                    mngr.SaveCrossImageTo(png, ImageFormat.Png);
                    using (Bitmap bmp = new Bitmap(png)) Assert.True(CountColours(bmp) > 2, type.ToString());
                }

                // The copy reports success, and the system clipboard then holds an image. This
                // needs a clipboard the test process can reach.
                Assert.True(mngr.CopyCrossChartImageToClipboard());
                Assert.True(System.Windows.Forms.Clipboard.ContainsImage());

                // rows and columns swapped, and an annotation added: the spec the window keeps
                CChartSpec spec = (CChartSpec)mngr.GetCrossChartSpec().Clone();
                // The clone is edited, not the manager's spec, so nothing changes until
                // SetCrossChartSpec and UpdateCrossChart hand it back. The assertions then prove
                // the window kept the new values.
                spec.RowColSwitched = true;
                spec.AnnotationList.Annotations.Add(new CAnnotation { Text = "注釈" });
                mngr.SetCrossChartSpec(spec);
                mngr.UpdateCrossChart();
                Assert.True(mngr.GetCrossChartSpec().RowColSwitched);
                Assert.Equal("注釈", mngr.GetCrossChartSpec().AnnotationList.Annotations[0].Text);
                mngr.SaveCrossImageTo(Path.Combine(m_strWork, "swapped.png"), ImageFormat.Png);
            }
        }

        /// <summary>
        /// The list window version: vertical bars first, then switched to lines through the SS_LIST
        /// path, with the image checked for drawn content.
        /// </summary>
        [Fact]
        public void ListChartWindowDrawsAndSwitchesToLines()
        {
            CImportHelper.SetCurrentChartMngrHandler(CImportHelper.ESumType.ST_LIST);
            CImportHelper.SetUnlimitedList(true);
            CImportHelper.ClearSelectedNumIds();
            CImportHelper.AddSelectedNumId(3);
            {
                System.Windows.Forms.Form form = Host();
                CChartMngr mngr = CChartMngr.GetInstance();
                mngr.InitListChart(form);
                mngr.DrawListChart();
                mngr.mainBase_ChartDesignSetChartType(EChartType.CT_2D_LINE, ESumTableType.SS_LIST);
                Assert.Equal(EChartType.CT_2D_LINE, mngr.GetListChartSpec().ChartType);
                string png = Path.Combine(m_strWork, "listline.png");
                mngr.SaveListImageTo(png, ImageFormat.Png);
                using (Bitmap bmp = new Bitmap(png)) Assert.True(CountColours(bmp) > 2);
            }
        }

        /// <summary>
        /// Loads a three-measure table and draws a scatter and a bubble chart from it. Each must
        /// produce coloured points and hand the chart one XYZ series per region, built from the
        /// chosen measures.
        /// </summary>
        [Fact]
        public void ScatterAndBubbleChartsPlotTheirPoints()
        {
            // three sum items: sales, quantity, customers as X, Y and (for bubbles) size
            string csv = Path.Combine(m_strWork, "xyz.csv");
            // Four records, each region with both products. Sales, quantity and customers are
            // columns 2, 3 and 4, the ids selected below.
            File.WriteAllText(csv, "地域,商品,売上,数量,客数\n東日本,りんご,35,4,16\n東日本,みかん,50,6,20\n西日本,りんご,20,2,9\n西日本,みかん,25,6,12\n");
            CImportHelper.SetPathSourceDataFile(csv, CImportHelper.ESourceFileType.SRCFILE_TYPE_CSV, CImportHelper.EReadCharSet.ERDCHRSET_UTF8);
            CImportHelper.PrologueReadTheSourceData(Environment.Is64BitProcess);
            CImportHelper.ClearSelectedNumIds();
            foreach (uint id in new uint[] { 2, 3, 4 }) CImportHelper.AddSelectedNumId(id);
            // The X, Y and Z choices index into the selected ids, not into the file's columns: 0
            // is 売上, 1 is 数量, 2 is 客数.
            CImportHelper.SetScatterChartNumForX(0);
            CImportHelper.SetScatterChartNumForY(1);
            CImportHelper.SetScatterChartHorizontalAxis(true, true, 0, 100, 0, false);
            CImportHelper.SetBubbleChartNumForX(0);
            CImportHelper.SetBubbleChartNumForY(1);
            CImportHelper.SetBubbleChartNumForZ(2);

            // the document's chart state, as 004 and 006 leave it in the engine before drawing off-screen;
            // no legend, so colour comes from the points alone
            CImportHelper.SetLegend(false, false, CImportHelper.ELegendLocation.LC_RIGHT, 25, "Arial", 8f);
            // Both types are drawn from the same engine state. Only the chart type changes between
            // the two passes.
            foreach (CImportHelper.EChartType type in new[] { CImportHelper.EChartType.NI_CHTTYPE_2D_SCATTERPLOT, CImportHelper.EChartType.NI_CHTTYPE_2D_BUBBLE })
            {
                CImportHelper.SetChartType(type);
                CChartMngrNoWindow mngr = DrawnManager();
                string png = Path.Combine(m_strWork, type + ".png");
                mngr.SaveCrossChartImageTo(png, ImageFormat.Png);
                // Above twenty coloured pixels counts as drawn points. With the legend hidden, no
                // legend swatch can supply that colour.
                using (Bitmap bmp = new Bitmap(png)) Assert.True(CountColouredPixels(bmp) > 20, type.ToString());

                // one series a region, each point the selected product's (sales, quantity[, customers]) there
                System.Collections.Generic.List<Infragistics.UltraChart.Resources.Appearance.XYZSeries> series = System.Linq.Enumerable.ToList(System.Linq.Enumerable.OfType<Infragistics.UltraChart.Resources.Appearance.XYZSeries>(DrawnChart(mngr).CompositeChart.ChartLayers[0].Series));
                Assert.Equal(new[] { "東日本", "西日本" }, series.ConvertAll(x => x.Label));
                Infragistics.UltraChart.Resources.Appearance.SeriesDataAppearance d = series[0].Data;
                // The scatter has no size measure, so its Z column is the placeholder name
                // "dummy". The bubble's Z column is 客数.
                Assert.Equal(new[] { "売上", "数量", type == CImportHelper.EChartType.NI_CHTTYPE_2D_BUBBLE ? "客数" : "dummy" }, new[] { d.ValueXColumn, d.ValueYColumn, d.ValueZColumn });
                // rows[0] and rows[1] hold the first product's values in each region: りんご with 35
                // and 4 in 東日本, and 20 and 2 in 西日本, as written to xyz.csv.
                System.Data.DataRow[] rows = ((System.Data.DataTable)d.DataSource).Select();
                Assert.Equal(new object[] { "りんご", 35.0, 4.0 }, new[] { rows[0][0], rows[0][1], rows[0][2] });
                Assert.Equal(new object[] { "りんご", 20.0, 2.0 }, new[] { rows[1][0], rows[1][1], rows[1][2] });
            }
        }

        /// <summary>Each creator hands the chart the loaded table (東日本: りんご 35, みかん 50; 西日本: 20, 10), laid out
        /// its own way round: on the chart itself, or as one series per region (bars) or per product (pies).</summary>
        [Theory]
        [InlineData(CImportHelper.EChartType.NI_CHTTYPE_2D_BARSTANDARD, "東日本|西日本")]
        [InlineData(CImportHelper.EChartType.NI_CHTTYPE_2D_BARSTANDARD_ROTXY, "西日本|東日本")]
        [InlineData(CImportHelper.EChartType.NI_CHTTYPE_2D_BARSTACK, null)]
        [InlineData(CImportHelper.EChartType.NI_CHTTYPE_3D_BARSTANDARD, null)]
        [InlineData(CImportHelper.EChartType.NI_CHTTYPE_2D_LINE, null)]
        [InlineData(CImportHelper.EChartType.NI_CHTTYPE_2D_PIE, "りんご|みかん")]
        public void CreatorsHandTheChartTheLoadedTable(CImportHelper.EChartType type, string series)
        {
            // Each InlineData sets only the chart type. The rest of the engine state is the
            // constructor's.
            CImportHelper.SetChartType(type);
            CChartMngrNoWindow mngr = DrawnManager();
            Infragistics.Win.UltraWinChart.UltraChart chart = DrawnChart(mngr);

            // the series of the data layers (those of the first layer's kind; later layers serve the legend)
            System.Collections.Generic.List<Infragistics.UltraChart.Resources.Appearance.NumericSeries> drawn = new System.Collections.Generic.List<Infragistics.UltraChart.Resources.Appearance.NumericSeries>();
            // Later layers of another chart type are left out, so legend-only layers cannot add
            // series to the comparison.
            foreach (Infragistics.UltraChart.Resources.Appearance.ChartLayerAppearance l in chart.CompositeChart.ChartLayers)
                if (l.ChartType == chart.CompositeChart.ChartLayers[0].ChartType)
                    drawn.AddRange(System.Linq.Enumerable.OfType<Infragistics.UltraChart.Resources.Appearance.NumericSeries>(l.Series));
            // A null expectation means no numeric series at all: the creator put the table on the
            // chart's own Data instead.
            Assert.Equal(series, drawn.Count > 0 ? string.Join("|", drawn.ConvertAll(s => s.Data.ValueColumn)) : null);
            // The table comes from the first series when there are series, and from the chart
            // otherwise. Either way it must be 2 rows by 3 columns: a label column and two value
            // columns.
            System.Data.DataTable table = (System.Data.DataTable)(drawn.Count > 0 ? drawn[0].Data.DataSource : chart.Data.DataSource);
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal(3, table.Columns.Count);
            // Finds the row whose first cell equals the row name and returns the named column's
            // cell. It returns null when the column is absent or no row matches.
            Func<string, string, object> cell = (row, col) =>
                table.Columns.Contains(col) ? System.Linq.Enumerable.FirstOrDefault(table.Select(), r => (string)r[0] == row)?[col] : null;
            // Each value is tried both ways round, so a regions-by-products table and a
            // products-by-regions one both pass. For example, 35.0 is cell(東日本, りんご), or cell(りんご,
            // 東日本) when the table is transposed.
            foreach (Tuple<string, string, double> v in new[] { Tuple.Create("東日本", "りんご", 35.0), Tuple.Create("東日本", "みかん", 50.0), Tuple.Create("西日本", "りんご", 20.0), Tuple.Create("西日本", "みかん", 10.0) })
                Assert.Equal(v.Item3, cell(v.Item1, v.Item2) ?? cell(v.Item2, v.Item1));
        }

        /// <summary>A pie of two series draws one pie per series, each in its own area, for the cross and the list.</summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void PieOfTwoSeriesDrawsTwoPies(bool fCross)
        {
            // The cross case keeps the constructor's table. The list case reloads sales.csv into
            // the list engine and switches to the list handler first.
            CImportHelper.SetChartType(CImportHelper.EChartType.NI_CHTTYPE_2D_PIE);
            if (!fCross)
            {
                CImportHelper.EngineLoadList(Path.Combine(m_strWork, "sales.csv"), 3);
                CImportHelper.SetCurrentChartMngrHandler(CImportHelper.ESumType.ST_LIST);
                CImportHelper.SetUnlimitedList(true);
            }
            CChartMngrNoWindow mngr = DrawnManager(fCross);
            Infragistics.Win.UltraWinChart.UltraChart chart = DrawnChart(mngr, fCross);
            System.Collections.Generic.List<Infragistics.UltraChart.Core.Primitives.Wedge> wedges = new System.Collections.Generic.List<Infragistics.UltraChart.Core.Primitives.Wedge>();
            // Wedges are collected as they are drawn. SaveTo into a throwaway stream is what
            // triggers drawing, so the handler must be attached before it.
            chart.ChartDrawItem += (s, e) => { if (e.Primitive is Infragistics.UltraChart.Core.Primitives.Wedge w) wedges.Add(w); };
            chart.SaveTo(new MemoryStream(), ImageFormat.Png);

            // two pies (the cross: one per product, of the two regions' shares; the list: one per region)
            Assert.Equal(2, System.Linq.Enumerable.Count(System.Linq.Enumerable.Distinct(wedges.ConvertAll(w => w.Column))));
            // Cross: four wedges, that is two pies of two wedges each. List: two wedges over two
            // pies, one wedge each.
            Assert.Equal(fCross ? 4 : 2, wedges.Count);
        }

        /// <summary>The no-window manager of the cross (or list) chart, drawn at 400×300 from the spec the engine keeps.</summary>
        private static CChartMngrNoWindow DrawnManager(bool fCross = true)
        {
            // A forced new instance, so no spec or size from another test carries over. Each
            // branch then reads the engine's spec, sizes the chart and draws it.
            CChartMngrNoWindow mngr = CChartMngrNoWindow.CreateInstanceByForce(fCross);
            if (fCross) { mngr.GetCrossChartSpec(); mngr.SetCrossChartSize(400, 300); mngr.DrawCrossChart(); }
            else { mngr.GetListChartSpec(); mngr.SetListChartSize(400, 300); mngr.DrawListChart(); }
            return mngr;
        }

        /// <summary>
        /// Reads the manager's private UltraChart field by name. If that field is renamed, GetField
        /// returns null and the call throws instead of failing an assertion.
        /// </summary>
        private static Infragistics.Win.UltraWinChart.UltraChart DrawnChart(CChartMngrNoWindow mngr, bool fCross = true)
        {
            return (Infragistics.Win.UltraWinChart.UltraChart)typeof(CChartMngrNoWindow)
                .GetField(fCross ? "m_ultraChartCross" : "m_ultraChartList", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(mngr);
        }

        /// <summary>
        /// Clicks the first bar of the windowed vertical bar chart. The cross accessor must drill
        /// down one row layer into 東日本's branches, and the host's layer-changed handler must run
        /// once.
        /// </summary>
        [Fact]
        public void ClickingABarDrillsDownAndTheHostRedraws()
        {
            {
                System.Windows.Forms.Form form = Host();
                CChartMngr mngr = CChartMngr.GetInstance();
                mngr.InitCrossChart(form);
                mngr.DrawCrossChart();
                mngr.mainBase_ChartDesignSetChartType(EChartType.CT_2D_BAR_VER, ESumTableType.SS_CROSS);
                int redraws = 0;
                // The handler only counts calls. A click that drills without raising the event
                // leaves the count at 0.
                CChartMngr.CrossChartLayerChangedHandler host = () => redraws++;
                mngr.CrossChartLayerChanged += host;
                try
                {
                    // the drawn chart (the layered one the vertical bars use); its first bar is 東日本's
                    Infragistics.Win.UltraWinChart.UltraChart chart = FindCharts(form).Find(c => c.CompositeChart.ChartLayers.Count > 0);
                    // The click arrives as a simulated mouse-up at pixel coordinates found in a
                    // rendered copy, so it depends on the image and the control laying the bars
                    // out alike.
                    ClickFirstBar(chart);

                    CAccessorCross acc = CAccessorCross.GetInstance();
                    Assert.Equal(1u, acc.CurrentLayerRow);
                    // 東京 and 仙台 are the two branches of 東日本 in sales.csv.
                    Assert.Equal(new[] { "東京", "仙台" }, acc.DataListRow.ConvertAll(d => d.Name));
                    Assert.Equal(1, redraws);
                }
                finally
                {
                    // The handler is removed and the row is drilled back up even on failure,
                    // because the manager and the accessor are process-wide and would leak into
                    // later tests.
                    mngr.CrossChartLayerChanged -= host;
                    CAccessorCross.GetInstance().DrillUpRow();
                }
            }
        }

        /// <summary>
        /// The list version: a click drills into 東日本's products, and the toolbar's drill-up button
        /// returns to the regions. Sums are checked at both layers.
        /// </summary>
        [Fact]
        public void ClickingAListBarDrillsIntoItsRecordsAndTheToolbarDrillsUp()
        {
            // the list's first column is its hierarchy's top (地域, then 商品, 支店): the chart shows its summary view
            CImportHelper.EngineLoadList(Path.Combine(m_strWork, "sales.csv"), 3);
            CImportHelper.SetCurrentChartMngrHandler(CImportHelper.ESumType.ST_LIST);
            CImportHelper.SetUnlimitedList(true);
            System.Windows.Forms.Form form = Host();
            CChartMngr mngr = CChartMngr.GetInstance();
            mngr.InitListChart(form);
            mngr.DrawListChart();
            mngr.mainBase_ChartDesignSetChartType(EChartType.CT_2D_BAR_VER, ESumTableType.SS_LIST);
            CAccessorList acc = CAccessorList.GetInstance();
            try
            {
                Assert.Equal(new[] { "東日本", "西日本" }, acc.Records.ConvertAll(r => r.DataUnit.Name));
                Infragistics.Win.UltraWinChart.UltraChart chart = FindCharts(form).Find(c => c.CompositeChart.ChartLayers.Count > 0);
                ClickFirstBar(chart);

                // 東日本's products, summed
                Assert.Equal(1u, acc.CurrentLayer);
                Assert.Equal(new[] { "りんご", "みかん" }, acc.Records.ConvertAll(r => r.DataUnit.Name));
                // At layer 1 the values are 東日本's per-product sums: りんご 30+5 = 35, みかん 50.
                Assert.Equal(new[] { 35.0, 50.0 }, acc.Records.ConvertAll(r => r.NumDataValues[0]));
                // The drilled subtitle names the region the click went into.
                Assert.Equal("東日本", mngr.GetListChartSpec().Subtitle.Title);

                System.Windows.Forms.ToolStripItem up = null;
                // The drill-up button is found by item name across every toolbar in the form. If
                // it is absent, up stays null and PerformClick throws.
                foreach (System.Windows.Forms.Control c in AllControls(form))
                    if (c is System.Windows.Forms.ToolStrip ts && ts.Items.ContainsKey("toolStripButtonDrillUp")) up = ts.Items["toolStripButtonDrillUp"];
                up.PerformClick();
                Assert.Equal(0u, acc.CurrentLayer);
                // Back at layer 0 the values are the region totals: 東日本 35+50 = 85, 西日本 20+10 =
                // 30.
                Assert.Equal(new[] { 85.0, 30.0 }, acc.Records.ConvertAll(r => r.NumDataValues[0]));
            }
            finally
            {
                while (acc.CurrentLayer > 0) acc.DrillUp();
            }
        }

        /// <summary>
        /// Depth-first, parent before children, over every nested control. A lazy iterator, so
        /// callers can stop early.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<System.Windows.Forms.Control> AllControls(System.Windows.Forms.Control parent)
        {
            foreach (System.Windows.Forms.Control c in parent.Controls)
            {
                yield return c;
                foreach (System.Windows.Forms.Control d in AllControls(c)) yield return d;
            }
        }

        /// <summary>
        /// Hands back a spec with a visible, framed legend at the bottom, then scans the saved
        /// image for the frame and the title.
        /// </summary>
        [Fact]
        public void DesignedTitleAndFramedLegendAreDrawn()
        {
            string png = Path.Combine(m_strWork, "designed.png");
            {
                System.Windows.Forms.Form form = Host();
                CChartMngr mngr = CChartMngr.GetInstance();
                mngr.InitCrossChart(form);
                mngr.DrawCrossChart();
                mngr.mainBase_ChartDesignSetChartType(EChartType.CT_2D_BAR_VER, ESumTableType.SS_CROSS);
                // the spec as the design dialog hands it back: legend below, framed
                CChartSpec spec = (CChartSpec)mngr.GetCrossChartSpec().Clone();
                spec.Legend.Visible = true;
                spec.Legend.VisibleFrame = true;
                spec.Legend.Location = CSpecLegend.ELegendLocation.LC_BOTTOM;
                mngr.SetCrossChartSpec(spec);
                mngr.UpdateCrossChart();
                mngr.SaveCrossImageTo(png, ImageFormat.Png);
            }
            // The image is read back from disk after the window block, so the scan sees exactly
            // what SaveCrossImageTo wrote.
            using (Bitmap bmp = new Bitmap(png))
            {
                // the legend's frame (navy) in the lower part, the automatic title's text in the top band
                bool frame = false, title = false;
                for (int y = 0; y < bmp.Height; y++)
                    for (int x = 0; x < bmp.Width; x++)
                    {
                        Color c = bmp.GetPixel(x, y);
                        // Only exact navy counts, and only in the lower half of the image, where a
                        // bottom legend's frame is drawn.
                        if (y > bmp.Height / 2 && c.ToArgb() == Color.Navy.ToArgb()) frame = true;
                        // A near-black pixel (each channel under 80) in the top 30 rows is taken
                        // as title text.
                        if (y < 30 && c.R < 80 && c.G < 80 && c.B < 80) title = true;
                    }
                Assert.True(frame, "legend frame");
                Assert.True(title, "title");
            }
        }

        /// <summary>The cross chart window with vertical bars, and its main view (where the right-click menu adds annotations).</summary>
        private CWMainBase CrossWindow(out CChartMngr mngr)
        {
            // Every test built on this helper shares the host form kept in m_host, which Dispose
            // cleans up.
            System.Windows.Forms.Form form = Host();
            mngr = CChartMngr.GetInstance();
            mngr.InitCrossChart(form);
            mngr.DrawCrossChart();
            mngr.mainBase_ChartDesignSetChartType(EChartType.CT_2D_BAR_VER, ESumTableType.SS_CROSS);
            // First throws if the form has no CWMainBase, which fails the test before any dialog
            // work starts.
            return System.Linq.Enumerable.First(System.Linq.Enumerable.OfType<CWMainBase>(AllControls(form)));
        }

        /// <summary>Runs an action that opens the design dialog; onOpen gets the dialog while it is shown (and closes it).</summary>
        private static void WhileDesignDialog(Action open, Action<CDChartSpec> onOpen)
        {
            // The timer runs on the test thread's message loop, and the modal dialog opened by
            // open() pumps that loop, so Tick fires while open() is still blocked.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                CDChartSpec dlg = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<CDChartSpec>(System.Windows.Forms.Application.OpenForms), f => f.Visible);
                // Ticks before the dialog is visible just wait for the next 200 ms tick.
                if (dlg == null) return;
                // Stopping before onOpen makes the callback run once. onOpen must then close the
                // dialog, or open() never returns.
                timer.Stop();
                onOpen(dlg);
            };
            timer.Start();
            open();
            // Stopped again in case open() returned without the dialog ever appearing.
            timer.Stop();
        }

        private static T Field<T>(object o, string strName)
        {
            // Reads a private instance field declared on the object's runtime type. Private fields
            // declared on a base class are not found this way, and a missing name makes GetValue
            // throw.
            return (T)o.GetType().GetField(strName, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// First closes the design dialog with OK while page 4 is selected. Then adds an annotation
        /// through the main view's private handler, which must reopen the dialog on the annotation
        /// page alone with a default text. Cancelling that dialog must add nothing to the spec.
        /// </summary>
        [Fact]
        public void AnnotationAddedAfterTheDialogClosedOnTheNumericAxisPageShowsTheAnnotationPage()
        {
            CChartMngr mngr;
            CWMainBase main = CrossWindow(out mngr);
            // SelectPage(4) picks the page the dialog is closed on; the assertion names it the
            // numeric axis page.
            WhileDesignDialog(() => mngr.ShowCrossChartSpecConfigDlg(m_host), dlg => { dlg.SelectPage(4); Field<System.Windows.Forms.Button>(dlg, "m_buttonOK").PerformClick(); });

            string page = null, text = null;
            // The private handler is called by reflection with the arguments its signature takes.
            WhileDesignDialog(() => typeof(CWMainBase).GetMethod("chartViewCross_AnnotationAdd", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(main, new object[] { 1, 40 }), dlg =>
            {
                // the pages shown (a reused dialog under Mono keeps the page it was closed on shown as well)
                page = string.Join(",", System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(System.Linq.Enumerable.OfType<System.Windows.Forms.TabPage>(Field<System.Windows.Forms.TabControl>(dlg, "m_tab").TabPages), p => p.Visible), p => p.Text));
                text = Field<System.Windows.Forms.TextBox>(dlg, "m_annotationText").Text;
                // Setting DialogResult on a modal form closes it, and the cancelled add must leave
                // the annotation list empty.
                dlg.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            });
            Assert.Equal("注釈", page);
            Assert.Equal("新規注釈", text);
            Assert.Empty(mngr.GetCrossChartSpec().AnnotationList.Annotations);
        }

        /// <summary>
        /// Adds one annotation, edits it through the dialog, then checks the saved text and border
        /// flag, and that the drawn chart's box annotations carry the new text.
        /// </summary>
        [Fact]
        public void EditedAnnotationTextIsDrawnOnTheChart()
        {
            CChartMngr mngr;
            CWMainBase main = CrossWindow(out mngr);
            CChartSpec spec = (CChartSpec)mngr.GetCrossChartSpec().Clone();
            // The annotation goes in through a clone handed back with SetCrossChartSpec, so index
            // 0 exists when the edit handler runs.
            spec.AnnotationList.Annotations.Add(new CAnnotation { Text = "注釈" });
            mngr.SetCrossChartSpec(spec);
            mngr.UpdateCrossChart();

            WhileDesignDialog(() => typeof(CWMainBase).GetMethod("chartViewCross_AnnotationEdit", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(main, new object[] { 0 }), dlg =>
            {
                Field<System.Windows.Forms.TextBox>(dlg, "m_annotationText").Text = "売上の山";
                Field<System.Windows.Forms.CheckBox>(dlg, "m_annotationBorder").Checked = false;
                Field<System.Windows.Forms.Button>(dlg, "m_buttonOK").PerformClick();
            });
            CAnnotation saved = mngr.GetCrossChartSpec().AnnotationList.Annotations[0];
            Assert.Equal("売上の山", saved.Text);
            Assert.False(saved.VisibleBorder);
            // Looks in m_host, the form CrossWindow created, for the chart that has layers.
            Infragistics.Win.UltraWinChart.UltraChart chart = FindCharts(m_host).Find(c => c.CompositeChart.ChartLayers.Count > 0);
            Assert.Contains("売上の山", System.Linq.Enumerable.Select(System.Linq.Enumerable.OfType<Infragistics.UltraChart.Resources.Appearance.BoxAnnotation>(chart.Annotations.Annotations), a => a.Text));
        }

        /// <summary>
        /// Turns off the automatic axis range, types a non-number as the maximum and presses OK.
        /// The message box text, the page left selected and the dialog staying open are then
        /// checked.
        /// </summary>
        [Fact]
        public void AnAxisMaximumThatIsNoNumberIsRefusedAndTheDialogStaysOpen()
        {
            CChartMngr mngr;
            CrossWindow(out mngr);
            string message = null, page = null;
            bool fOpenAfter = false;
            WhileDesignDialog(() => mngr.ShowCrossChartSpecConfigDlg(m_host), dlg =>
            {
                CWSpecNumAxis axis = Field<CWSpecNumAxis>(dlg, "m_numAxis");
                Field<System.Windows.Forms.CheckBox>(axis, "checkBoxAutoRange").Checked = false;
                Field<System.Windows.Forms.TextBox>(axis, "textBoxMax").Text = "abc";
                // A second timer, started inside the first callback, because the message box is
                // modal too and blocks PerformClick until it is closed.
                System.Windows.Forms.Timer box = new System.Windows.Forms.Timer { Interval = 200 };
                box.Tick += (s, e) =>
                {
                    // The message box is found by its form's type name and its text read from a
                    // private field. Both names belong to the Windows Forms implementation the
                    // tests run on.
                    System.Windows.Forms.Form f = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Cast<System.Windows.Forms.Form>(System.Windows.Forms.Application.OpenForms), x => x.GetType().Name == "MessageBoxForm");
                    if (f == null) return;
                    box.Stop();
                    message = Field<string>(f, "msgbox_text");
                    f.Close();
                };
                box.Start();
                Field<System.Windows.Forms.Button>(dlg, "m_buttonOK").PerformClick();
                box.Stop();
                page = Field<System.Windows.Forms.TabControl>(dlg, "m_tab").SelectedTab.Text;
                // Still visible with DialogResult None means the OK press was refused rather than
                // closing the dialog.
                fOpenAfter = dlg.Visible && dlg.DialogResult == System.Windows.Forms.DialogResult.None;
                // The dialog is then closed with Cancel so WhileDesignDialog's open() can return.
                dlg.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            });
            Assert.Equal("軸範囲の最大値は、数値を入力してください。", message);
            Assert.Equal("数値軸", page);
            Assert.True(fOpenAfter);
        }

        // ---- chart cases: design page, switched rows and columns, axes, drill-down, titles, annotations ----

        /// <summary>The cross chart's design button in a host that shows no design panel of its own (no
        /// handler for the manager's design panel events): the design page is switched on and off.</summary>
        [Fact]
        public void DesignButtonWithoutAHostPanelSwitchesTheDesignPage()
        {
            // Checks that the toolbar's design button toggles the engine's design-page flag when
            // the host shows no design panel of its own.
            CChartMngr mngr;
            CrossWindow(out mngr);
            // The flag starts false, so the first click must turn it on and the second off,
            // whatever an earlier test left.
            CImportHelper.hsmNotifyShowChartDesignPage(CImportHelper.ESumTable.SUMTABLE_CROSS, false);
            System.Windows.Forms.ToolStripItem design = null;
            foreach (System.Windows.Forms.Control c in AllControls(m_host))
                if (c is System.Windows.Forms.ToolStrip ts && ts.Items.ContainsKey("toolStripButtonChartSpec")) design = ts.Items["toolStripButtonChartSpec"];
            design.PerformClick();
            Assert.True(CImportHelper.hsmIsShowChartDesignPage(CImportHelper.ESumTable.SUMTABLE_CROSS));
            design.PerformClick();
            Assert.False(CImportHelper.hsmIsShowChartDesignPage(CImportHelper.ESumTable.SUMTABLE_CROSS));
        }

        /// <summary>Stacked vertical bars of two sum items laid side by side across the columns, rows and
        /// columns switched and the item total chosen, on a table of 2 branches by 3 products: one stack per
        /// sum item, summed over the total row (sales 30+32+34, quantity 2+4+6), so the axis reaches 96.</summary>
        [Fact]
        public void SwitchedStackedBarsOfTheTotalsDrawOnATableWiderThanItIsTall()
        {
            // Six records, one for each branch and product. Sales is 10·(r+1)+c and quantity is
            // c+1; for example 大阪/ぶどう (r=1, c=2) is sales 22, quantity 3.
            string[] astrRow = { "東京", "大阪" }, astrCol = { "りんご", "みかん", "ぶどう" };
            System.Collections.Generic.List<string[]> records = new System.Collections.Generic.List<string[]>();
            for (int r = 0; r < 2; r++)
                for (int c = 0; c < 3; c++)
                    records.Add(new[] { astrRow[r], astrCol[c], (10 * (r + 1) + c).ToString(), (c + 1).ToString() });
            // The returned table's SumItemsInRows is turned off, so the two sum items are laid
            // across the columns, as the summary above describes.
            CImportHelper.EngineLoadCrossTable(new[] { "支店", "商品", "売上", "数量" }, records.ToArray(), 1, 1).SumItemsInRows = false;
            CImportHelper.ClearSelectedNumIds();
            CImportHelper.AddSelectedNumId(2);
            CImportHelper.AddSelectedNumId(3);
            CImportHelper.SetChartType(CImportHelper.EChartType.NI_CHTTYPE_2D_BARSTACK);
            CImportHelper.SetRowColSwitched(true);
            // The item selection and the switch are reset in finally, because both stay in the
            // engine for later tests.
            CImportHelper.SetItemSelectionID(uint.MaxValue);
            try
            {
                CChartMngrNoWindow mngr = DrawnManager();
                // The axis maximum goes into the failure message, so a short axis reports how far
                // it reached.
                Assert.True(DrawnChart(mngr).Axis.Y.RangeMax >= 96, DrawnChart(mngr).Axis.Y.RangeMax.ToString());
            }
            finally
            {
                CImportHelper.SetRowColSwitched(false);
                CImportHelper.SetItemSelectionID(0);
            }
        }

        /// <summary>Lines of two sum items laid down the rows (3 branches by 2 products), ranks shown, rows and
        /// columns switched and the side bar's total (合計) chosen: each point shows its branch's rank in the
        /// total column (totals 210, 410, 610 in sales and 212, 412, 612 in quantity: 3, 2, 1).</summary>
        [Fact]
        public void SwitchedLinesOfTheTotalShowTheRanksOfTheTotals()
        {
            // The branch-by-product table is shared with Part004Tests, and the same two sum items
            // are selected on it.
            Part004Tests.LoadBranchProductCross();
            CImportHelper.ClearSelectedNumIds();
            CImportHelper.AddSelectedNumId(2);
            CImportHelper.AddSelectedNumId(3);
            CChartMngr mngr;
            CWMainBase main = CrossWindow(out mngr);
            mngr.mainBase_ChartDesignSetChartType(EChartType.CT_2D_LINE, ESumTableType.SS_CROSS);
            // An untouched clone is kept, so the finally block can restore the window's spec
            // exactly.
            CChartSpec original = (CChartSpec)mngr.GetCrossChartSpec().Clone();
            CChartSpec spec = (CChartSpec)original.Clone();
            spec.NumAxis.ShowValueType = CSpecNumAxis.EShowValueType.SV_RANK;
            spec.RowColSwitched = true;
            mngr.SetCrossChartSpec(spec);
            mngr.UpdateCrossChart();
            // the side bar's item switcher (the columns' products, then the total), as the user clicks it
            Func<System.Collections.Generic.List<System.Windows.Forms.RadioButton>> radios = () =>
                Field<System.Collections.Generic.List<System.Windows.Forms.RadioButton>>(Field<CWSideItemSwitcher>(Field<System.Windows.Forms.UserControl>(main, "m_sideBar"), "itemSwitcher"), "m_radios");
            // a drawing error is shown in a message box: it is noted and closed
            string message = null;
            System.Windows.Forms.Timer box = new System.Windows.Forms.Timer { Interval = 200 };
            box.Tick += (s, e) =>
            {
                System.Windows.Forms.Form f = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Cast<System.Windows.Forms.Form>(System.Windows.Forms.Application.OpenForms), x => x.GetType().Name == "MessageBoxForm");
                if (f == null) return;
                // Only the first message is kept. Later boxes are still closed so nothing stays
                // modal.
                message = message ?? Field<string>(f, "msgbox_text");
                f.Close();
            };
            box.Start();
            try
            {
                // The last radio must be the total, after the column products.
                Assert.Equal("合計", radios()[radios().Count - 1].Text);
                radios()[radios().Count - 1].Checked = true;
                // Checking the radio redraws the chart. A drawing error would have shown a box and
                // set message.
                Assert.Null(message);

                System.Collections.Generic.List<string> texts = new System.Collections.Generic.List<string>();
                // Gathers the line chart texts from every chart in the host, in drawing order.
                foreach (Infragistics.Win.UltraWinChart.UltraChart chart in FindCharts(m_host))
                    foreach (Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance t in chart.LineChart.ChartText) texts.Add(t.ItemFormatString);
                // Two texts per branch, one per sum item. Each branch's rank in the totals: 210
                // and 212 rank 3, 410 and 412 rank 2, 610 and 612 rank 1.
                Assert.Equal(new[] { "3位", "3位", "2位", "2位", "1位", "1位" }, texts);
            }
            finally
            {
                // the chart state as it was, saved back into the engine by the side bar
                mngr.SetCrossChartSpec(original);
                mngr.UpdateCrossChart();
                // Radio 1 is checked first, so checking radio 0 is a real change and raises its
                // event even if radio 0 was already checked. The side bar then saves that state
                // back into the engine.
                radios()[1].Checked = true;
                radios()[0].Checked = true;
                box.Stop();
            }
        }

        /// <summary>
        /// Recurses into every child, so charts nested in panels or user controls are found as
        /// well.
        /// </summary>
        private static System.Collections.Generic.List<Infragistics.Win.UltraWinChart.UltraChart> FindCharts(System.Windows.Forms.Control parent)
        {
            System.Collections.Generic.List<Infragistics.Win.UltraWinChart.UltraChart> charts = new System.Collections.Generic.List<Infragistics.Win.UltraWinChart.UltraChart>();
            foreach (System.Windows.Forms.Control c in parent.Controls)
            {
                if (c is Infragistics.Win.UltraWinChart.UltraChart chart) charts.Add(chart);
                charts.AddRange(FindCharts(c));
            }
            return charts;
        }

        /// <summary>A pixel of clear colour (a data shape; text, axes and backgrounds are grey).</summary>
        private static bool IsColoured(Color c)
        {
            // The spread between the highest and lowest channel. Grey has a spread of 0, so
            // (244,244,244) is not coloured, while navy (0,0,128) has a spread of 128 and is.
            return Math.Max(c.R, Math.Max(c.G, c.B)) - Math.Min(c.R, Math.Min(c.G, c.B)) > 40;
        }

        private static int CountColouredPixels(Bitmap bmp)
        {
            int n = 0;
            for (int y = 0; y < bmp.Height; y++)
                for (int x = 0; x < bmp.Width; x++)
                    if (IsColoured(bmp.GetPixel(x, y))) n++;
            return n;
        }

        /// <summary>Clicks the chart where its first bar is drawn (the first coloured pixel from the left, near its foot).</summary>
        private static void ClickFirstBar(Infragistics.Win.UltraWinChart.UltraChart chart)
        {
            // Scans columns from the left and, in each, pixels from the bottom up, stopping at the
            // first coloured pixel: the lower left corner of the leftmost bar.
            Point bar = Point.Empty;
            using (MemoryStream ms = new MemoryStream())
            {
                chart.SaveTo(ms, ImageFormat.Png);
                using (Bitmap bmp = new Bitmap(ms))
                    for (int x = 0; x < bmp.Width && bar.IsEmpty; x++)
                        for (int y = bmp.Height - 1; y >= 0 && bar.IsEmpty; y--)
                            if (IsColoured(bmp.GetPixel(x, y))) bar = new Point(x + 3, y - 3);
            }
            // A real click cannot be sent without a mouse, so Control's protected OnMouseUp is
            // invoked with a left-button, single-click event at that point.
            typeof(System.Windows.Forms.Control).GetMethod("OnMouseUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(chart, new object[] { new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, bar.X, bar.Y, 0) });
        }

        /// <summary>
        /// Samples every fourth pixel on both axes: a 400×300 image gives 100×75 = 7500 samples.
        /// </summary>
        private static int CountColours(Bitmap bmp)
        {
            System.Collections.Generic.HashSet<int> colours = new System.Collections.Generic.HashSet<int>();
            for (int y = 0; y < bmp.Height; y += 4)
                for (int x = 0; x < bmp.Width; x += 4)
                    colours.Add(bmp.GetPixel(x, y).ToArgb());
            return colours.Count;
        }

        [Fact]
        public void CrossAccessorReadsTheLoadedTableAndDrillsDown()
        {
            // Reads the singleton accessor directly, without any chart: it must list the regions
            // and products, give the row total, and drill down into 東日本's branches and back.
            CAccessorCross acc = CAccessorCross.GetInstance();
            // -1 for both counts, then every dirty flag set, so the lists are rebuilt from the
            // loaded table with no row or column limit.
            acc.RowMaxCount = -1;
            acc.ColMaxCount = -1;
            acc.SetDirty(CAccessorCross.EDirtyFlag.DF_ALL);
            Assert.Equal(new[] { "東日本", "西日本" }, acc.DataListRow.ConvertAll(d => d.Name));
            Assert.Equal(new[] { "りんご", "みかん" }, acc.DataListCol.ConvertAll(d => d.Name));
            // 東日本's sales total over all its records: 30 + 50 + 5 = 85.
            Assert.Equal(85.0, acc.NumValuesRowTotal[0][0]);

            acc.DrillDownRow(0);
            Assert.Equal(1u, acc.CurrentLayerRow);
            Assert.Equal(new[] { "東京", "仙台" }, acc.DataListRow.ConvertAll(d => d.Name));
            acc.DrillUpRow();
            Assert.Equal(0u, acc.CurrentLayerRow);
        }

        /// <summary>With the drill direction on rows, the chart's drill-up goes back on the rows it drilled down.</summary>
        [Fact]
        public void ChartDrillUpOnRowsGoesBackOnTheRows()
        {
            // The drill direction is set to rows only, and DD_ROWCOL is restored in finally for
            // the tests after.
            CImportHelper.SetDrillDownDirection(CImportHelper.EDrillDownDir.DD_ROW);
            CAccessorCross acc = CAccessorCross.GetInstance();
            try
            {
                // The private cross creator of a freshly drawn manager. Its DrillDown and DrillUp
                // overloads are picked by their exact parameter types.
                object creator = Field<object>(DrawnManager(), "m_chartCreatorCross");
                creator.GetType().GetMethod("DrillDown", new[] { typeof(int), typeof(int) }).Invoke(creator, new object[] { 0, 0 });
                Assert.Equal(1u, acc.CurrentLayerRow);
                creator.GetType().GetMethod("DrillUp", Type.EmptyTypes).Invoke(creator, null);
                Assert.Equal(0u, acc.CurrentLayerRow);
            }
            finally
            {
                while (acc.CurrentLayerRow > 0) acc.DrillUpRow();
                CImportHelper.SetDrillDownDirection(CImportHelper.EDrillDownDir.DD_ROWCOL);
            }
        }

        /// <summary>A single pie of several sum items laid out in the columns, with the whole set selected, reads the
        /// totals: of a region (the total column), or switched, of a product (the total row); three regions, two products.</summary>
        [Fact]
        public void SinglePieOfColumnSumItemsReadsTheTotals()
        {
            // Three regions, two products, two measures. 東日本's sales are 30 + 50 = 80; りんご's sales
            // over all regions are 30 + 20 + 5 = 55.
            string csv = Path.Combine(m_strWork, "three.csv");
            File.WriteAllText(csv, "地域,商品,売上,数量\n東日本,りんご,30,3\n東日本,みかん,50,6\n西日本,りんご,20,2\n西日本,みかん,10,1\n九州,りんご,5,1\n九州,みかん,7,1\n");
            CImportHelper.SetPathSourceDataFile(csv, CImportHelper.ESourceFileType.SRCFILE_TYPE_CSV, CImportHelper.EReadCharSet.ERDCHRSET_UTF8);
            CImportHelper.PrologueReadTheSourceData(Environment.Is64BitProcess);
            CImportHelper.ClearSelectedNumIds();
            CImportHelper.AddSelectedNumId(2);
            CImportHelper.AddSelectedNumId(3);
            // A forced instance supplies the spec. An ItemSelection of -1 picks the whole set, and
            // it is set again after the switch.
            CChartSpec spec = CChartMngrNoWindow.CreateInstanceByForce(true).GetCrossChartSpec();
            spec.ItemSelection = -1;
            CCrossTableContents table = new CChartSourceCross().CrossTable;

            // Unswitched, the first pie value is the first region's total: "80".
            Assert.Equal("80", SCSpecElement.GetDataStringOfPie(table, spec, EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF, 0, 0));
            spec.RowColSwitched = true;
            spec.ItemSelection = -1;
            // Switched, it is the first product's total: "55".
            Assert.Equal("55", SCSpecElement.GetDataStringOfPie(table, spec, EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON, 0, 0));
        }

        /// <summary>The value axis of the stacked and deviation bars ticks at the interval worked out for its range, a
        /// data interval (a percentage tick style would leave that interval unused).</summary>
        [Theory]
        [InlineData(CImportHelper.EChartType.NI_CHTTYPE_2D_BARSTACK, false)]
        [InlineData(CImportHelper.EChartType.NI_CHTTYPE_2D_BARSTACK_ROTXY, true)]
        [InlineData(CImportHelper.EChartType.NI_CHTTYPE_3D_BARSTACK, false)]
        [InlineData(CImportHelper.EChartType.NI_CHTTYPE_3D_BARSTACK_ROTXY, true)]
        [InlineData(CImportHelper.EChartType.NI_CHTTYPE_2D_BARDEVIATION, false)]
        [InlineData(CImportHelper.EChartType.NI_CHTTYPE_2D_BARDEVIATIONSTACK, false)]
        [InlineData(CImportHelper.EChartType.NI_CHTTYPE_2D_BARDEVIATIONSTACK_ROTXY, true)]
        public void ValueAxisTicksAtTheComputedDataInterval(CImportHelper.EChartType type, bool fHorizontal)
        {
            // Each stacked or deviation type is drawn with the constructor's table. fHorizontal
            // says whether the value axis is X (the lying types) or Y.
            CImportHelper.SetChartType(type);
            CChartMngrNoWindow mngr = DrawnManager();
            Infragistics.Win.UltraWinChart.UltraChart chart = DrawnChart(mngr);
            Infragistics.UltraChart.Resources.Appearance.AxisAppearance axis = fHorizontal ? chart.Axis.X : chart.Axis.Y;
            Assert.Equal(Infragistics.UltraChart.Shared.Styles.AxisTickStyle.DataInterval, axis.TickmarkStyle);
            // A data-interval style with an interval of 0 or less would fail here, so this checks
            // that an interval was actually set.
            Assert.True(axis.TickmarkInterval > 0);
        }

        /// <summary>With the legend hidden no legend layer is added, so every layer is a pie and each pie shows its
        /// values (the cross: one pie per product).</summary>
        [Fact]
        public void EveryPieShowsItsValuesWhenTheLegendIsHidden()
        {
            // Pie, legend hidden and values shown. The value text goes back to hidden in finally,
            // since the engine keeps it.
            CImportHelper.SetChartType(CImportHelper.EChartType.NI_CHTTYPE_2D_PIE);
            CImportHelper.SetLegend(false, false, CImportHelper.ELegendLocation.LC_RIGHT, 25, "Arial", 8f);
            SetValueText(CImportHelper.EShowValueType.SV_VALUE);
            try
            {
                CChartMngrNoWindow mngr = DrawnManager();
                Infragistics.UltraChart.Resources.Appearance.ChartLayerCollection layers = DrawnChart(mngr).CompositeChart.ChartLayers;
                // Two layers: one pie for each of the two products, and no legend layer.
                Assert.Equal(2, layers.Count);
                foreach (Infragistics.UltraChart.Resources.Appearance.ChartLayerAppearance l in layers)
                    Assert.NotEmpty(((Infragistics.UltraChart.Resources.Appearance.PieChartAppearance)l.ChartTypeAppearance).ChartText);
            }
            finally
            {
                SetValueText(CImportHelper.EShowValueType.SV_HIDE);
            }
        }

        /// <summary>The document's value text setting as the host keeps it in the engine (the rest as the spec's defaults).</summary>
        private static void SetValueText(CImportHelper.EShowValueType show)
        {
            // Only the first argument, the value text setting, varies between callers. The other
            // arguments are fixed.
            CImportHelper.SetNumAxisBasic(show, CImportHelper.EValuePosition.Near, true, false, false, "Arial", 8f, 0u, 1,
                CImportHelper.ELineDrawStyle.LDS_SOLID, "Arial", 8f, "Arial", 8f, "Arial", 8f, 2, true);
        }

        /// <summary>On the horizontal deviation bars the values run along X, so the target line stands upright at the
        /// target's place on X (the cross, and the list's stacked form).</summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void TargetLineOfHorizontalDeviationBarsStandsAtItsValue(bool fCross)
        {
            // The list case reloads sales.csv into the list engine. The cross case keeps the
            // constructor's table.
            if (!fCross)
            {
                CImportHelper.EngineLoadList(Path.Combine(m_strWork, "sales.csv"), 3);
                CImportHelper.SetCurrentChartMngrHandler(CImportHelper.ESumType.ST_LIST);
                CImportHelper.SetUnlimitedList(true);
            }
            CImportHelper.SetChartType(fCross ? CImportHelper.EChartType.NI_CHTTYPE_2D_BARDEVIATION_ROTXY : CImportHelper.EChartType.NI_CHTTYPE_2D_BARDEVIATIONSTACK_ROTXY);
            SetTargetLine(true);
            try
            {
                CChartMngrNoWindow mngr = DrawnManager(fCross);
                Infragistics.Win.UltraWinChart.UltraChart chart = DrawnChart(mngr, fCross);
                System.Collections.Generic.List<Infragistics.UltraChart.Core.Primitives.Line> lines = new System.Collections.Generic.List<Infragistics.UltraChart.Core.Primitives.Line>();
                int x = 0;
                // The handler records where 40, the target SetTargetLine gives, falls on the X
                // axis, and every Line primitive in the scene. SaveTo then draws the chart and
                // fills both.
                chart.FillSceneGraph += (s, e) =>
                {
                    x = (int)((Infragistics.UltraChart.Core.IAdvanceAxis)e.Grid["X"]).Map(40);
                    lines.AddRange(System.Linq.Enumerable.OfType<Infragistics.UltraChart.Core.Primitives.Line>(e.SceneGraph));
                };
                chart.SaveTo(new MemoryStream(), ImageFormat.Png);

                // Exactly one line in the scene: the target line.
                Infragistics.UltraChart.Core.Primitives.Line line = Assert.Single(lines);
                Assert.Equal(x, line.p1.X);
                Assert.Equal(x, line.p2.X);
                // The same X at both ends and different Y values: a vertical line at the target's
                // place.
                Assert.NotEqual(line.p1.Y, line.p2.Y);
            }
            finally
            {
                SetTargetLine(false);
            }
        }

        /// <summary>A chart list narrowed to a family selects the chart type it is given at that type's place in the
        /// list, and reads the same type back (standard bars: the lying 2D bar is third; all: scatter is last).</summary>
        [Theory]
        [InlineData(ELimitType.LT_BAR_STD, EChartType.CT_2D_BAR_HOR)]
        [InlineData(ELimitType.LT_ALL, EChartType.CT_2D_SCATTER)]
        public void ChartListSelectsTheGivenTypeInTheListShown(ELimitType limit, EChartType type)
        {
            // The control is created before ShowImageList so its handle exists when the list is
            // filled. The using block disposes it afterwards.
            using (CWChartSelectListView view = new CWChartSelectListView())
            {
                view.CreateControl();
                view.ShowImageList(limit);
                // Setting the type and reading it back must round-trip within the list narrowed by
                // limit.
                view.ChartType = type;
                Assert.Equal(type, view.ChartType);
            }
        }

        /// <summary>With negative sums the value axis starts below zero, and the target line still stands at the target's
        /// place on it (the list's upright and lying deviation stacks, the cross's lying deviation bars).</summary>
        [Theory]
        [InlineData(CImportHelper.EChartType.NI_CHTTYPE_2D_BARDEVIATIONSTACK, false)]
        [InlineData(CImportHelper.EChartType.NI_CHTTYPE_2D_BARDEVIATIONSTACK_ROTXY, false)]
        [InlineData(CImportHelper.EChartType.NI_CHTTYPE_2D_BARDEVIATION_ROTXY, true)]
        public void TargetLineStandsAtItsValueOnAnAxisBelowZero(CImportHelper.EChartType type, bool fCross)
        {
            // Negative sales (-30, -40) pull the value axis below zero.
            string csv = Path.Combine(m_strWork, "minus.csv");
            File.WriteAllText(csv, "地域,商品,支店,売上\n東日本,りんご,東京,90\n東日本,みかん,東京,-30\n西日本,りんご,大阪,20\n西日本,みかん,大阪,-40\n");
            // The cross path reads minus.csv through the source-file loader, the list path through
            // EngineLoadList.
            if (fCross)
            {
                CImportHelper.SetPathSourceDataFile(csv, CImportHelper.ESourceFileType.SRCFILE_TYPE_CSV, CImportHelper.EReadCharSet.ERDCHRSET_UTF8);
                CImportHelper.PrologueReadTheSourceData(Environment.Is64BitProcess);
            }
            else
            {
                CImportHelper.EngineLoadList(csv, 3);
                CImportHelper.SetCurrentChartMngrHandler(CImportHelper.ESumType.ST_LIST);
                CImportHelper.SetUnlimitedList(true);
            }
            CImportHelper.SetChartType(type);
            SetTargetLine(true);
            try
            {
                Infragistics.Win.UltraWinChart.UltraChart chart = DrawnChart(DrawnManager(fCross), fCross);
                // Only the upright deviation stack has its values on Y. The two lying types have
                // them on X.
                string strAxis = type == CImportHelper.EChartType.NI_CHTTYPE_2D_BARDEVIATIONSTACK ? "Y" : "X";
                System.Collections.Generic.List<Infragistics.UltraChart.Core.Primitives.Line> lines = new System.Collections.Generic.List<Infragistics.UltraChart.Core.Primitives.Line>();
                int at = 0;
                chart.FillSceneGraph += (s, e) =>
                {
                    at = (int)((Infragistics.UltraChart.Core.IAdvanceAxis)e.Grid[strAxis]).Map(40);
                    lines.AddRange(System.Linq.Enumerable.OfType<Infragistics.UltraChart.Core.Primitives.Line>(e.SceneGraph));
                };
                chart.SaveTo(new MemoryStream(), ImageFormat.Png);

                // First proves the axis really starts below zero, then that the line sits at 40
                // mapped on that axis.
                Assert.True((strAxis == "Y" ? chart.Axis.Y : chart.Axis.X).RangeMin < 0);
                Infragistics.UltraChart.Core.Primitives.Line line = Assert.Single(lines);
                Assert.Equal(at, strAxis == "Y" ? line.p1.Y : line.p1.X);
            }
            finally
            {
                SetTargetLine(false);
            }
        }

        /// <summary>The document's target line setting as the host keeps it in the engine (the rest as the spec's defaults).</summary>
        private static void SetTargetLine(bool fShow)
        {
            // The 40.0 here is the target value the target line tests map with Map(40). fShow
            // switches the line on or off.
            CImportHelper.SetNumAxisExt(true, 0.0, 100.0, true, fShow, 40.0, 0u, 1, CImportHelper.ELineDrawStyle.LDS_SOLID, false, 0.0, false, false);
        }

        /// <summary>After drilling, the item axis title shows the drill route of the side it names: the columns' route
        /// under the column item's name, switched the rows' route under the row item's.</summary>
        [Fact]
        public void ItemAxisTitleShowsTheDrillRouteOfItsOwnSide()
        {
            // Draws standard bars, then calls the cross creator's private SetItemName with the
            // label kind set to the full hierarchy, before and after switching rows and columns.
            CImportHelper.SetChartType(CImportHelper.EChartType.NI_CHTTYPE_2D_BARSTANDARD);
            object creator = Field<object>(DrawnManager(), "m_chartCreatorCross");
            // This is the creator's own spec, not a copy, so setting LabelKind and RowColSwitched
            // on it changes what SetItemName reads.
            CChartSpec spec = Field<CChartSpec>(creator, "m_spec");
            spec.ItemAxis.LabelKind = CSpecItemAxis.ELabelKind.LK_HIERARCHY_LABEL_ALL;
            System.Reflection.MethodInfo title = typeof(CChartSpec).Assembly.GetType("DRAVAVEX.DorriNia.VCChartCreatorCross")
                .GetMethod("SetItemName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // The route strings are supplied per direction through Part007Tests.Give, and given
            // null again in finally so later tests see no route.
            Part007Tests.Give("hsmCrossGetDrillDownRouteString", "東日本", CImportHelper.ECrossDir.HSM_ROW);
            Part007Tests.Give("hsmCrossGetDrillDownRouteString", "りんご", CImportHelper.ECrossDir.HSM_COL);
            try
            {
                // Unswitched, the title shows the column route, りんご. Switched, it shows the row
                // route, 東日本.
                Assert.Equal("【りんご】", title.Invoke(creator, null));
                spec.RowColSwitched = true;
                Assert.Equal("【東日本】", title.Invoke(creator, null));
            }
            finally
            {
                Part007Tests.Give("hsmCrossGetDrillDownRouteString", null, CImportHelper.ECrossDir.HSM_ROW);
                Part007Tests.Give("hsmCrossGetDrillDownRouteString", null, CImportHelper.ECrossDir.HSM_COL);
            }
        }
    }
}
