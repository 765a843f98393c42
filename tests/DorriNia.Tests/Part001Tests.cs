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
            File.WriteAllText(csv, "支店,商品,売上\n東京,りんご,30\n東京,みかん,50\n大阪,りんご,20\n大阪,みかん,10\n");
            CImportHelper.SetPathSourceDataFile(csv, CImportHelper.ESourceFileType.SRCFILE_TYPE_CSV, CImportHelper.EReadCharSet.ERDCHRSET_UTF8);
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
            }
        }

        [Fact]
        public void CrossAccessorReadsTheLoadedTableAndDrillsDown()
        {
            CAccessorCross acc = CAccessorCross.GetInstance();
            acc.SetDirty(CAccessorCross.EDirtyFlag.DF_ALL);
            Assert.Equal(new[] { "東京", "大阪" }, acc.DataListRow.ConvertAll(d => d.Name));
            Assert.Equal(new[] { "りんご", "みかん" }, acc.DataListCol.ConvertAll(d => d.Name));
            Assert.Equal(80.0, acc.NumValuesRowTotal[0][0]);
        }
    }
}
