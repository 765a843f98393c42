/*
 * Runs one demonstration job chosen by the first argument and returns an exit code. The code is 0
 * when a job finishes, 2 for a missing or unknown job or too few sort arguments, and 1 for a
 * failed sort. Each job builds its dialog or manager, drives it directly from the main thread and
 * prints the outcome to the console.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Example002 &lt;job&gt; [args]: the dnaCommon (002) jobs no program of the repo starts.
    ///   progress [seconds]           CProgressDialog over a counting loop, then closed
    ///   2step                        C2StepProgressDialog over two nested loops
    ///   confirm                      CMessageConfirmDlg (two choices); prints the chosen value
    ///   param [file.ini]             CParameterFileForm on a parameter file (new if none)
    ///   extref                       a window with CExtDataRefBtn (external data reference button)
    ///   sort in.csv out.csv col [n|s] [asc|desc] [memMB]   CSortMngr sort by one key column
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// WinForms and its dialogs need a single-threaded apartment.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            // With no argument the job is empty, which falls through to the usage message.
            string strJob = (args.Length > 0) ? args[0] : string.Empty;
            switch (strJob)
            {
                // Without a seconds argument the run lasts about 2 seconds.
                case "progress": return Progress(args.Length > 1 ? int.Parse(args[1]) : 2);
                case "2step": return TwoStep();
                case "confirm": return Confirm();
                case "param": return Param(args.Length > 1 ? args[1] : null);
                case "extref": return ExtRef();
                case "sort": return Sort(args);
                default:
                    Console.Error.WriteLine("usage: Example002 progress|2step|confirm|param [file]|extref|sort in.csv out.csv col [n|s] [asc|desc] [memMB]");
                    return 2;
            }
        }

        private static int Progress(int nSeconds)
        {
            using (CProgressDialog cDlg = new CProgressDialog())
            {
                cDlg.Title = "Example002";
                cDlg.ProcessContents = "処理中...";
                cDlg.ProgressMinValue = 0;
                cDlg.ProgressMaxValue = 100;
                cDlg.Show();
                // The loop makes 101 steps of nSeconds*10 ms, about nSeconds seconds in total; for
                // 2 that is 101 × 20 ms, about 2.02 s. A cancel ends the loop at the next check.
                for (int i = 0; i <= 100 && !cDlg.IsCancel; i++)
                {
                    cDlg.ProgressValue = i;
                    Thread.Sleep(nSeconds * 10);
                }
                cDlg.Close();
                // IsCancel is still read after Close, so the output shows whether the user
                // cancelled during the loop.
                Console.WriteLine(cDlg.IsCancel ? "cancelled" : "done");
            }
            return 0;
        }

        private static int TwoStep()
        {
            using (C2StepProgressDialog cDlg = new C2StepProgressDialog())
            {
                cDlg.Title = "Example002";
                // The outer bar counts the three steps. The inner bar restarts every step and runs
                // 0 to 100 in 11 updates of 30 ms, about 0.33 s per step.
                cDlg.WholeProgressMaxValue = 3;
                cDlg.Show();
                // Cancel is checked only between steps, so a step that has started always runs to
                // its end.
                for (int nStep = 1; nStep <= 3 && !cDlg.IsCancel; nStep++)
                {
                    cDlg.WholeProgressContents = string.Format("ステップ {0}/3", nStep);
                    cDlg.WholeProgressValue = nStep;
                    for (int i = 0; i <= 100; i += 10)
                    {
                        cDlg.ProgressContents = string.Format("{0}%", i);
                        cDlg.ProgressValue = i;
                        Thread.Sleep(30);
                    }
                }
                cDlg.Close();
                Console.WriteLine("done");
            }
            return 0;
        }

        private static int Confirm()
        {
            int nSelected;
            bool fAll;
            DialogResult dr = CMessageConfirmDlg.ShowMessageConfirmDlg(null, "同じ名前のファイルがあります。",
                new CMessageConfirmDlg.SOptionValue(1, "上書きする"), new CMessageConfirmDlg.SOptionValue(2, "名前を変えて保存する"),
                out nSelected, out fAll);
            // Prints the DialogResult, the value of the chosen option (1 or 2) and the flag
            // returned with it.
            Console.WriteLine("{0} {1} {2}", dr, nSelected, fAll);
            return 0;
        }

        private static int Param(string strPath)
        {
            CParameterFile cParameterFile = new CParameterFile();
            // A path that does not exist leaves an empty parameter set, so the form opens as a new
            // file.
            if (!string.IsNullOrEmpty(strPath) && File.Exists(strPath))
            {
                cParameterFile.Read(strPath);
            }
            CParameterFileForm.CPublicFolderInfo cPublicFolderInfo = new CParameterFileForm.CPublicFolderInfo();
            cPublicFolderInfo.IsUsePublicFolder = false;
            cPublicFolderInfo.PublicFolderEnable = false;
            // the public-folder info file, as the desktop client hands the form one (here with no public groups)
            string strPublicDirInfoFile = Path.Combine(Path.GetTempPath(), "Example002PublicFolder.xml");
            // The form calls this delegate. Passing true rewrites the file; otherwise the file is
            // created only the first time. Either way it gets an empty folder list.
            cPublicFolderInfo.GetPublicDirInfoFile = fRenewal =>
            {
                if (fRenewal || !File.Exists(strPublicDirInfoFile)) new CPublicFolderXml().CreateXml(strPublicDirInfoFile, new List<CPublicFolderXml.SFolderInfo>());
                return strPublicDirInfoFile;
            };
            using (CParameterFileForm cForm = new CParameterFileForm(cParameterFile, cPublicFolderInfo, true))
            {
                Console.WriteLine(cForm.ShowDialog());
            }
            return 0;
        }

        private static int ExtRef()
        {
            using (Form cForm = new Form())
            {
                cForm.Text = "CExtDataRefBtn";
                cForm.ClientSize = new System.Drawing.Size(240, 80);
                CExtDataRefBtn cBtn = new CExtDataRefBtn();
                cBtn.Location = new System.Drawing.Point(20, 20);
                cForm.Controls.Add(cBtn);
                // Application.Run blocks until the window closes, and then the using block
                // disposes it.
                Application.Run(cForm);
            }
            return 0;
        }

        private static int Sort(string[] args)
        {
            // The job needs at least the job name, the input, the output and the key column.
            if (args.Length < 4)
            {
                Console.Error.WriteLine("sort in.csv out.csv col [n|s] [asc|desc] [memMB]");
                return 2;
            }
            // Only the exact word desc selects descending; anything else, or nothing, means
            // ascending.
            SCFileSortDefine.EOrder eOrder = (args.Length > 5 && args[5] == "desc") ? SCFileSortDefine.EOrder.Descending : SCFileSortDefine.EOrder.Ascending;
            // Only the exact letter n compares the key as numbers; any other value compares it as
            // strings.
            CColumnBaseSortCondition cCondition = (args.Length > 4 && args[4] == "n")
                ? (CColumnBaseSortCondition)new CNumericColumnSortCondition(eOrder)
                : new CStringColumnSortCondition(eOrder);
            CFileSortCondition cFileSortCondition = new CFileSortCondition();
            // The key column is args[3], passed as given, and the sort uses this single key.
            cFileSortCondition.AddCondition(int.Parse(args[3]), cCondition);
            if (args.Length > 6)
            {
                // The memory size is set only when a seventh argument is given; otherwise the
                // condition keeps its own setting.
                cFileSortCondition.UseMemorySize = int.Parse(args[6]);
            }
            CSortMngr cSortMngr = new CSortMngr(args[1], args[2]);
            cSortMngr.ProgressDialogVisible = false;
            // The system temp folder receives working files, and the progress dialog stays hidden
            // because this job runs from the console.
            bool fOk = cSortMngr.Sort(cFileSortCondition, Path.GetTempPath());
            Console.WriteLine(fOk ? "sorted" : "failed");
            return fOk ? 0 : 1;
        }
    }
}
