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
        private readonly string m_strWork = Path.Combine(Path.GetTempPath(), "Part001Tests_" + Guid.NewGuid().ToString("N"));

        public Part001Tests()
        {
            Directory.CreateDirectory(m_strWork);
            string csv = Path.Combine(m_strWork, "sales.csv");
            File.WriteAllText(csv, "地域,商品,支店,売上\n東日本,りんご,東京,30\n東日本,みかん,東京,50\n東日本,りんご,仙台,5\n西日本,りんご,大阪,20\n西日本,みかん,大阪,10\n");
            CImportHelper.SetPathSourceDataFile(csv, CImportHelper.ESourceFileType.SRCFILE_TYPE_CSV, CImportHelper.EReadCharSet.ERDCHRSET_UTF8);
            CImportHelper.PrologueReadTheSourceData(Environment.Is64BitProcess);
            // The document's chart state as the host keeps it in the engine: no row or column limit,
            // the sales column (column 3 of the file) selected.
            CImportHelper.SetCurrentChartMngrHandler(CImportHelper.ESumType.ST_CROSS);
            CImportHelper.SetUnlimitedCrossRow(true);
            CImportHelper.SetUnlimitedCrossCol(true);
            CImportHelper.ClearSelectedNumIds();
            CImportHelper.AddSelectedNumId(3);
        }

        public void Dispose()
        {
            try { Directory.Delete(m_strWork, true); } catch (IOException) { }
        }

        [Fact]
        public void NoWindowManagerRendersTheCrossChartToAnImage()
        {
            CChartMngrNoWindow mngr = CChartMngrNoWindow.CreateInstanceByForce(true);
            CChartSpec spec = mngr.GetCrossChartSpec();
            spec.ChartType = EChartType.CT_2D_BAR_VER;
            mngr.SetCrossChartSize(400, 300);
            mngr.DrawCrossChart();
            string png = Path.Combine(m_strWork, "chart.png");
            mngr.SaveCrossChartImageTo(png, ImageFormat.Png);

            using (Bitmap bmp = new Bitmap(png))
            {
                Assert.Equal(new Size(400, 300), bmp.Size);
                Assert.True(CountColours(bmp) > 2);
            }
        }

        [Fact]
        public void NoWindowManagerRendersTheListChartToAnImage()
        {
            CImportHelper.SetCurrentChartMngrHandler(CImportHelper.ESumType.ST_LIST);
            CImportHelper.SetUnlimitedList(true);
            CImportHelper.ClearSelectedNumIds();
            CImportHelper.AddSelectedNumId(3);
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

        [Fact]
        public void ChartWindowSwitchesChartTypesAndSavesEachImage()
        {
            CImportHelper.SetBackgroundColor(0xFFFFFFFF, 0xFFF4F4F4);
            using (System.Windows.Forms.Form form = new System.Windows.Forms.Form { Size = new Size(800, 600) })
            {
                CChartMngr mngr = CChartMngr.GetInstance();
                mngr.InitCrossChart(form);
                mngr.DrawCrossChart();
                foreach (EChartType type in new[] { EChartType.CT_2D_BAR_VER, EChartType.CT_2D_LINE, EChartType.CT_2D_PIE, EChartType.CT_3D_BAR_VER, EChartType.CT_2D_RADAR })
                {
                    mngr.mainBase_ChartDesignSetChartType(type, ESumTableType.SS_CROSS);
                    Assert.Equal(type, mngr.GetCrossChartSpec().ChartType);
                    string png = Path.Combine(m_strWork, type + ".png");
                    mngr.SaveCrossImageTo(png, ImageFormat.Png);
                    using (Bitmap bmp = new Bitmap(png)) Assert.True(CountColours(bmp) > 2, type.ToString());
                }

                Assert.True(mngr.CopyCrossChartImageToClipboard());
                Assert.True(System.Windows.Forms.Clipboard.ContainsImage());

                // rows and columns swapped, and an annotation added: the spec the window keeps
                CChartSpec spec = (CChartSpec)mngr.GetCrossChartSpec().Clone();
                spec.RowColSwitched = true;
                spec.AnnotationList.Annotations.Add(new CAnnotation { Text = "注釈" });
                mngr.SetCrossChartSpec(spec);
                mngr.UpdateCrossChart();
                Assert.True(mngr.GetCrossChartSpec().RowColSwitched);
                Assert.Equal("注釈", mngr.GetCrossChartSpec().AnnotationList.Annotations[0].Text);
                mngr.SaveCrossImageTo(Path.Combine(m_strWork, "swapped.png"), ImageFormat.Png);
            }
        }

        [Fact]
        public void ListChartWindowDrawsAndSwitchesToLines()
        {
            CImportHelper.SetCurrentChartMngrHandler(CImportHelper.ESumType.ST_LIST);
            CImportHelper.SetUnlimitedList(true);
            CImportHelper.ClearSelectedNumIds();
            CImportHelper.AddSelectedNumId(3);
            using (System.Windows.Forms.Form form = new System.Windows.Forms.Form { Size = new Size(800, 600) })
            {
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
            CAccessorCross acc = CAccessorCross.GetInstance();
            acc.RowMaxCount = -1;
            acc.ColMaxCount = -1;
            acc.SetDirty(CAccessorCross.EDirtyFlag.DF_ALL);
            Assert.Equal(new[] { "東日本", "西日本" }, acc.DataListRow.ConvertAll(d => d.Name));
            Assert.Equal(new[] { "りんご", "みかん" }, acc.DataListCol.ConvertAll(d => d.Name));
            Assert.Equal(85.0, acc.NumValuesRowTotal[0][0]);

            acc.DrillDownRow(0);
            Assert.Equal(1u, acc.CurrentLayerRow);
            Assert.Equal(new[] { "東京", "仙台" }, acc.DataListRow.ConvertAll(d => d.Name));
            acc.DrillUpRow();
            Assert.Equal(0u, acc.CurrentLayerRow);
        }
    }
}
