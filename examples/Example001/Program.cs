using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DRAVAVEX.DorriNia;

namespace Example001
{
    /// <summary>
    /// Hosts 001's charts on a UTF-8 CSV with a header row (text columns are the items, alternately row and
    /// column hierarchy; numeric columns are the sum items, numbered by their column).
    /// Usage:
    ///   Example001.exe cross &lt;data.csv&gt; [numColumn]               opens the chart window for the cross table
    ///   Example001.exe list  &lt;data.csv&gt; [numColumn]               opens the chart window for the list
    ///   Example001.exe save  cross|list &lt;data.csv&gt; &lt;out.png&gt; [numColumn] [width] [height]   draws off-screen (CChartMngrNoWindow)
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Example001.exe cross|list <data.csv> [numColumn] | save cross|list <data.csv> <out.png> [numColumn] [width] [height]");
                return 2;
            }
            if (args[0] == "save")
            {
                bool fCross = args[1] == "cross";
                LoadDocument(args[2], args.Length > 4 ? uint.Parse(args[4]) : FirstNumColumn(args[2]), fCross);
                CChartMngrNoWindow mngr = CChartMngrNoWindow.CreateInstanceByForce(fCross);
                int width = args.Length > 5 ? int.Parse(args[5]) : 640, height = args.Length > 6 ? int.Parse(args[6]) : 480;
                if (fCross)
                {
                    mngr.GetCrossChartSpec();
                    mngr.SetCrossChartSize(width, height);
                    mngr.DrawCrossChart();
                    mngr.SaveCrossChartImageTo(Path.GetFullPath(args[3]), ImageFormat.Png);
                }
                else
                {
                    mngr.GetListChartSpec();
                    mngr.SetListChartSize(width, height);
                    mngr.DrawListChart();
                    mngr.SaveListChartImageTo(Path.GetFullPath(args[3]), ImageFormat.Png);
                }
                Console.WriteLine(Path.GetFullPath(args[3]));
                return 0;
            }

            bool fIsCross = args[0] == "cross";
            LoadDocument(args[1], args.Length > 2 ? uint.Parse(args[2]) : FirstNumColumn(args[1]), fIsCross);
            Application.EnableVisualStyles();
            Form form = new Form { Text = "Example001 - " + (fIsCross ? "クロス集計表グラフ" : "一覧表グラフ"), ClientSize = new Size(900, 600) };
            Panel host = new Panel { Dock = DockStyle.Fill };
            form.Controls.Add(host);
            CChartMngr mngrWindow = CChartMngr.GetInstance();
            if (fIsCross)
            {
                mngrWindow.InitCrossChart(host);
                FillHost(host);
                mngrWindow.DrawCrossChart();
                // a drill down or up changed the level shown: the host redraws the chart (the list chart redraws itself)
                mngrWindow.CrossChartLayerChanged += mngrWindow.UpdateCrossChart;
            }
            else
            {
                mngrWindow.InitListChart(host);
                FillHost(host);
                mngrWindow.DrawListChart();
            }
            // the design panel the desktop client showed: here the design dialog, closed again when it returns
            CImportHelper.ESumTable eTable = fIsCross ? CImportHelper.ESumTable.SUMTABLE_CROSS : CImportHelper.ESumTable.SUMTABLE_LIST;
            Action showDesign = () =>
            {
                if (fIsCross) mngrWindow.ShowCrossChartSpecConfigDlg(form); else mngrWindow.ShowListChartSpecConfigDlg(form);
                CImportHelper.hsmNotifyShowChartDesignPage(eTable, false);
            };
            mngrWindow.ShowChartCrossDesignPanel += () => showDesign();
            mngrWindow.ShowChartListDesignPanel += () => showDesign();
            mngrWindow.CloseChartCrossDesignPanel += () => { };
            mngrWindow.CloseChartListDesignPanel += () => { };
            Application.Run(form);
            return 0;
        }

        /// <summary>
        /// The document as the desktop client put it into the engine: the source data file and the chart
        /// state (no row/column limit, one sum item selected, white backgrounds).
        /// </summary>
        private static void LoadDocument(string strCsv, uint unNumColumn, bool fCross)
        {
            CImportHelper.SetPathSourceDataFile(Path.GetFullPath(strCsv), CImportHelper.ESourceFileType.SRCFILE_TYPE_CSV, CImportHelper.EReadCharSet.ERDCHRSET_UTF8);
            CImportHelper.PrologueReadTheSourceData(Environment.Is64BitProcess);
            CImportHelper.SetCurrentChartMngrHandler(fCross ? CImportHelper.ESumType.ST_CROSS : CImportHelper.ESumType.ST_LIST);
            CImportHelper.SetUnlimitedCrossRow(true);
            CImportHelper.SetUnlimitedCrossCol(true);
            CImportHelper.SetUnlimitedList(true);
            CImportHelper.SetBackgroundColor(0xFFFFFFFF, 0xFFF4F4F4);
            CImportHelper.ClearSelectedNumIds();
            CImportHelper.AddSelectedNumId(unNumColumn);
            // scatter and bubble charts take the 1st, 2nd (and 3rd) selected sum items as X, Y (and Z)
            CImportHelper.SetScatterChartNumForX(0);
            CImportHelper.SetScatterChartNumForY(1);
            CImportHelper.SetScatterChartHorizontalAxis(true, true, 0, 100, 0, false);   // axis shown, auto range
            CImportHelper.SetBubbleChartNumForX(0);
            CImportHelper.SetBubbleChartNumForY(1);
            CImportHelper.SetBubbleChartNumForZ(2);
        }

        /// <summary>The host sizes the chart window as the desktop client did: it fills the host (before it is drawn).</summary>
        private static void FillHost(Control host)
        {
            foreach (Control c in host.Controls) c.Dock = DockStyle.Fill;
            host.PerformLayout();
        }

        /// <summary>The first column whose values are all numbers.</summary>
        private static uint FirstNumColumn(string strCsv)
        {
            string[] lines = File.ReadAllLines(strCsv);
            string[] header = lines[0].Split(',');
            for (int c = 0; c < header.Length; c++)
            {
                bool numeric = lines.Length > 1;
                double d;
                for (int r = 1; r < lines.Length && numeric; r++)
                {
                    string[] f = lines[r].Split(',');
                    numeric = c < f.Length && double.TryParse(f[c], out d);
                }
                if (numeric) return (uint)c;
            }
            return 0;
        }
    }
}
