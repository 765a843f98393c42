/*
 * Runs dnepOutput.exe as a Mono child process for each output kind and checks the files it writes
 * and the exit codes it returns; one test instead calls a private step of CDneOutput through
 * reflection. The constructor builds a fresh temp folder holding a file-based registry tree, a
 * server folder with its settings file, a data file and a template list. Run then points the
 * child's registry, temp folder and event log into that folder through environment variables, and
 * Dispose deletes the folder. Each test builds a job with Job, adds the detailed template entries
 * it needs, and lets Run write the parameter file and start the program. It then compares the exit
 * code through Code and reads the output back with NPOI, PdfSharp, System.Drawing or plain text
 * reads.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using DRAVAVEX.DorriNia;
using Xunit;

namespace DorriNia.Tests
{
    /// <summary>
    /// 017 (dnepOutput.exe): each output kind run as the job manager starts it (kind, job execute ID, parameter file,
    /// accounts), with the parameter file written by 019's job classes, a small data file and a template list.
    /// </summary>
    public class Part017Tests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for every test, and the GUID in N format (32 hex digits, no
        /// dashes) gives each instance its own folder, so tests never share output.
        /// </summary>
        private readonly string m_strDir = Path.Combine(Path.GetTempPath(), "p017_" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Runs before every test, so each test starts with an untouched registry tree, server
        /// folder, data file and template list.
        /// </summary>
        public Part017Tests()
        {
            // a server installation as CSystemInfo checks it: HKLM AppPath, Server\Info, the job manager and log viewer
            string strReg = P("reg/LocalMachine/software/fenterex/datanature smart server/4.0.0.0");
            // The directory chain follows the layout of Mono's file-based registry, which Run
            // selects for the child with MONO_REGISTRY_PATH; the key path is written in lower case
            // and its values live in values.xml.
            Directory.CreateDirectory(strReg);
            // AppPath names P("srv"), so the server files below go under srv/Server to match it.
            File.WriteAllText(Path.Combine(strReg, "values.xml"), "<values><value name=\"AppPath\" type=\"string\">" + P("srv") + "</value></values>");
            Directory.CreateDirectory(P("srv/Server/Info"));
            // the server's settings file: the system element and the options as the server manager saves them (.xlsx books)
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // The chain DNApp then DneSvrMngr is the same shape Part019Tests.MakeSystemFile
            // writes, with the system element and the options saved under DneSvrMngr.
            System.Xml.XmlElement root = (System.Xml.XmlElement)doc.AppendChild(doc.CreateElement("DNApp")).AppendChild(doc.CreateElement("DneSvrMngr"));
            System.Xml.XmlElement sys = (System.Xml.XmlElement)root.AppendChild(doc.CreateElement(CSystemInfo.XML_ELE_ITEM_SYSTEM));
            ((System.Xml.XmlElement)sys.AppendChild(doc.CreateElement(CSystemInfo.XML_ELE_FOLDER_WEB_REPORT))).SetAttribute(CSystemInfo.XML_ATR_VALUE, P("web"));
            // The Excel test reads its book with XSSFWorkbook, the .xlsx reader, which matches
            // this kind.
            new COptionInfo { ExcelFileKind = COptionInfo.EExcelFileKind.XLSX, UseMailDataAlert = COptionInfo.EUseMailAlert.YES }.Save(doc, root);
            doc.Save(P("srv/Server/Info/DneSvrMngr.def"));
            // The job manager and log viewer entries are empty files, because only their presence
            // is needed.
            File.WriteAllText(P("srv/Server/dnepJobMngr.exe"), string.Empty);
            File.WriteAllText(P("srv/Server/dneLogViewer.exe"), string.Empty);
            Directory.CreateDirectory(P("out"));
            // Written as UTF-8. 東京 has 100 + 30 = 130 in 売上, the total the Excel and HTML tests
            // look for, and 大阪 is the branch the CSV test looks for.
            File.WriteAllText(P("sales.csv"), "支店,商品,売上,数量\r\n東京,りんご,100,4\r\n東京,みかん,30,3\r\n大阪,りんご,50,2\r\n", Encoding.UTF8);
            // the template list the engine stand-in reads: ID, type, name, row levels, column levels
            File.WriteAllText(P("sales.thm"), "ID,種類,名称,行,列\r\n1,TEIKEI_CROSS,支店別売上,1,1\r\n2,TEIKEI_LIST_TRANS,売上一覧,0,0\r\n3,TEIKEI_PDF_CROSS,支店別売上(帳票),1,1\r\n4,TEIKEI_BUTTON,売上アラート,0,0,,高売上:売上>=100;大量:数量>=10\r\n5,TEIKEI_CHART_CROSS,支店別グラフ,1,1,GRAPHDISP_TOP\r\n6,TEIKEI_CHART_LIST_TRANS,売上グラフ,1,0\r\n", Encoding.UTF8);
        }

        public void Dispose()
        {
            // The recursive delete also removes the outputs, the parameter file and whatever the
            // child left in its TMPDIR, which Run places inside this folder.
            Directory.Delete(m_strDir, true);
        }

        private string P(string name) { return Path.Combine(m_strDir, name); }

        /// <summary>
        /// The job classes' system information (in this process, without the server's registry): it resolves
        /// relative paths (all paths here are absolute) and answers the licence options (no licence: none).
        /// </summary>
        private static readonly CSystemInfo Sys = NewSystemInfo();

        private static CSystemInfo NewSystemInfo()
        {
            // GetUninitializedObject creates the instance without running any constructor, so
            // every field starts at its default. Only the private m_cLicense field is then set,
            // through reflection, to a new CLicense.
            CSystemInfo sys = (CSystemInfo)FormatterServices.GetUninitializedObject(typeof(CSystemInfo));
            typeof(CSystemInfo).GetField("m_cLicense", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(sys, new CLicense());
            return sys;
        }

        /// <summary>The job's common settings</summary>
        private T Job<T>(T job, string strTheme = "sales.thm") where T : CExportFileInfo
        {
            job.JobID = 1;
            job.Name = "売上";
            // This execute ID is the same one Run passes on the command line.
            job.JobExecuteID = "20261213_1";
            job.PathSource = P("sales.csv");
            job.PathTheme = P(strTheme);
            // Set to false for every test but one:
            // NewTemplates_WriteIntoTheShippedSystemFilesDataFolder turns it on, adds no detailed
            // entry, and still expects a file named after template 2.
            job.ExecuteNewTemplate = false;
            return job;
        }

        /// <summary>dnepOutput.exe as dnepJobMngr starts it; the exit code is the EErrCode_Execute value (its low byte on Unix)</summary>
        private int Run(string strKind, CJobInfo job)
        {
            string strParam = P("param.xml");
            // The parameter file must be written before the child starts, and each run rewrites it
            // at the same path.
            Assert.True(job.CreateParamFile(strParam, 0));
            // CodeBase is a file URI, and Uri.LocalPath turns it into a plain path, so the program
            // is found beside the test assembly.
            string strExe = Path.Combine(Path.GetDirectoryName(new Uri(typeof(Part017Tests).Assembly.CodeBase).LocalPath), "dnepOutput.exe");
            // The arguments are, in order: the program path, the output kind, the execute ID, the
            // quoted parameter file path and two account names. UseShellExecute must be false for
            // the environment variables below to reach the child.
            ProcessStartInfo psi = new ProcessStartInfo("mono", string.Format("\"{0}\" {1} 20261213_1 \"{2}\" admin user", strExe, strKind, strParam)) { UseShellExecute = false };
            // MONO_IOMAP=all makes Mono ignore path case and map backslashes, so Windows-style
            // paths inside the job resolve on Unix.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            // TMPDIR moves the child's temp folder into the test folder, which is why the alert
            // tests search m_strDir recursively for the result file.
            psi.EnvironmentVariables["TMPDIR"] = m_strDir;
            psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = P("reg");
            // With a local: prefix, Mono writes event log entries as files under the given folder.
            psi.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + P("eventlog");
            using (Process p = Process.Start(psi))
            {
                // A run longer than two minutes fails the assertion instead of blocking the test
                // run.
                Assert.True(p.WaitForExit(120000));
                return p.ExitCode;
            }
        }

        /// <summary>
        /// An exit code on Unix keeps only its low byte, so the enum value is masked the same way
        /// before it is compared; for example, 0x105 compares as 5.
        /// </summary>
        private static int Code(CJobInfo.EErrCode_Execute e) { return (int)e & 0xFF; }

        [Fact]
        public void DataNature_SavesTheDataFile()
        {
            CExportDataNatureInfo job = Job(new CExportDataNatureInfo(Sys));
            job.PathExport = P("out/sales.dsf");
            Assert.Equal(Code(CJobInfo.EErrCode_Execute.SUCCESS), Run("DATANATURE", job));
            // This output kind copies the source unchanged here, so the output text must equal the
            // input text.
            Assert.Equal(File.ReadAllText(P("sales.csv")), File.ReadAllText(P("out/sales.dsf")));
        }

        [Fact]
        public void Excel_WritesTheCrossTableBook()
        {
            CExportExcelInfo job = Job(new CExportExcelInfo(Sys));
            CExportExcelDetailedInfo detail = new CExportExcelDetailedInfo { SystemInfo = Sys, ID = 1, TeikeiType = CImportHelper.ETeikeiType.TEIKEI_CROSS, IsExport = true };
            detail.PathExport = P("out/sales.xlsx");
            detail.SheetName = "支店別";
            job.ExportExcelDetailedInfo.Add(1, detail);
            Assert.Equal(Code(CJobInfo.EErrCode_Execute.SUCCESS), Run("EXCEL", job));
            using (FileStream fs = File.OpenRead(P("out/sales.xlsx")))
            {
                NPOI.SS.UserModel.ISheet sheet = new NPOI.XSSF.UserModel.XSSFWorkbook(fs).GetSheet("支店別");
                StringBuilder sb = new StringBuilder();
                // GetRow returns null for rows that hold no cells, so those rows are skipped. Each
                // cell text is followed by '|', so "|130|" only matches a cell whose whole text is
                // 130, the 東京 total.
                for (int r = 0; r <= sheet.LastRowNum; r++)
                    if (sheet.GetRow(r) != null) foreach (NPOI.SS.UserModel.ICell c in sheet.GetRow(r)) sb.Append(c.ToString()).Append('|');
                Assert.Contains("東京", sb.ToString());
                Assert.Contains("|130|", sb.ToString());
            }
        }

        [Fact]
        public void Csv_WritesTheListRecords()
        {
            CExportCsvInfo job = Job(new CExportCsvInfo(Sys));
            job.ExportCsvDetailedInfo.Add(2, new CExportCsvDetailedInfo { SystemInfo = Sys, ID = 2, TeikeiType = CImportHelper.ETeikeiType.TEIKEI_LIST_TRANS, IsExport = true, PathExport = P("out/list.csv") });
            Assert.Equal(Code(CJobInfo.EErrCode_Execute.SUCCESS), Run("CSV", job));
            // The list output is written in code page 932 and is read back in that encoding.
            Assert.Contains("大阪", File.ReadAllText(P("out/list.csv"), Encoding.GetEncoding(932)));
        }

        [Fact]
        public void Pdf_WritesTheCrossTable()
        {
            CExportPdfInfo job = Job(new CExportPdfInfo(Sys));
            job.ExportPdfDetailedInfo.Add(3, new CExportPdfDetailedInfo { SystemInfo = Sys, ID = 3, TeikeiType = CImportHelper.ETeikeiType.TEIKEI_PDF_CROSS, IsExport = true, PathExport = P("out/sales.pdf") });
            Assert.Equal(Code(CJobInfo.EErrCode_Execute.SUCCESS), Run("PDF", job));
            // Import mode opens the file for reading pages; a file PdfSharp cannot parse makes
            // Open throw, which fails the test.
            using (PdfSharp.Pdf.PdfDocument pdf = PdfSharp.Pdf.IO.PdfReader.Open(P("out/sales.pdf"), PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import))
            {
                Assert.True(pdf.PageCount >= 1);
            }
        }

        [Fact]
        public void Html_WritesTheCrossTablePage()
        {
            CExportHtmlInfo job = Job(new CExportHtmlInfo(Sys));
            job.ExportHtmlDetailedInfo.Add(1, new CExportHtmlDetailedInfo { SystemInfo = Sys, ID = 1, TeikeiType = CImportHelper.ETeikeiType.TEIKEI_CROSS, IsExport = true, PathExport = P("out/sales.html") });
            Assert.Equal(Code(CJobInfo.EErrCode_Execute.SUCCESS), Run("HTML", job));
            string strHtml = File.ReadAllText(P("out/sales.html"), Encoding.GetEncoding(932));
            Assert.Contains("東京", strHtml);
            Assert.Contains("130", strHtml);
        }

        /// <summary>
        /// Templates 5 and 6 are the two chart rows of the template list, one cross chart and one
        /// list chart; each must produce the page and a chart.png beside it.
        /// </summary>
        [Theory]
        [InlineData(5, CImportHelper.ETeikeiType.TEIKEI_CHART_CROSS)]
        [InlineData(6, CImportHelper.ETeikeiType.TEIKEI_CHART_LIST_TRANS)]
        public void Html_ChartTemplate_WritesThePageAndTheChartImage(uint unID, CImportHelper.ETeikeiType eType)
        {
            CExportHtmlInfo job = Job(new CExportHtmlInfo(Sys));
            job.ExportHtmlDetailedInfo.Add(unID, new CExportHtmlDetailedInfo { SystemInfo = Sys, ID = unID, TeikeiType = eType, IsExport = true, PathExport = P("out/chart.html") });
            Assert.Equal(Code(CJobInfo.EErrCode_Execute.SUCCESS), Run("HTML", job));
            // The page must refer to the image by its file name.
            Assert.Contains("chart.png", File.ReadAllText(P("out/chart.html"), Encoding.GetEncoding(932)));
            // Loading the file into a Bitmap shows it is a readable image and not only a file that
            // exists.
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(P("out/chart.png"))) Assert.True(bmp.Width > 0);
        }

        /// <summary>Runs a web report job whose page (as the page design dialog saves it) places template unID of job 1 as the part strPart.</summary>
        private void RunWebReport(uint unID, string strPart, CImportHelper.ETeikeiType eType, CExportWebReportDetailedInfo.EDisplayKind eDisplay)
        {
            // The single part ties template unID of job 1 to the file name that the tests later
            // read under web/Info/Part.
            CExportWebReportPageInfo page = new CExportWebReportPageInfo { PageName = "売上", IsLayout = true };
            page.GroupIdList.Add(1);
            page.PartsList.Add(new CExportWebReportPartInfo { JobID = 1, TemplateId = unID, PartFileName = strPart });
            CExportWebReportPageSettingInfo pages = new CExportWebReportPageSettingInfo();
            Assert.True(pages.AddPage(page));
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            Assert.True(pages.Save(doc));
            // The page setting goes under the web folder that the constructor's settings file
            // names.
            Directory.CreateDirectory(P("web/Info/Manage"));
            doc.Save(P("web/Info/Manage/PageSetting.wmt"));
            CExportWebReportInfo job = Job(new CExportWebReportInfo(Sys));
            job.ExportWebReportDetailedInfo.Add(unID, new CExportWebReportDetailedInfo { SystemInfo = Sys, ID = unID, TeikeiType = eType, IsExport = true, PathExport = P("out/part.html"), DisplayKind = eDisplay });
            Assert.Equal(Code(CJobInfo.EErrCode_Execute.SUCCESS), Run("WEBREPORT", job));
        }

        [Fact]
        public void WebReport_WritesThePart()
        {
            RunWebReport(1, "1_1.pat", CImportHelper.ETeikeiType.TEIKEI_CROSS, CExportWebReportDetailedInfo.EDisplayKind.TABLE);
            Assert.Contains("東京", File.ReadAllText(P("web/Info/Part/1_1.pat"), Encoding.GetEncoding(932)));
        }

        [Fact]
        public void WebReport_TableAndChartParts_AreWrittenAndReadBack()
        {
            // TABLE_CHART_BOTTOM makes the run write two parts: the table under the given name and
            // the chart under the same name with _Chart added.
            RunWebReport(5, "1_5.pat", CImportHelper.ETeikeiType.TEIKEI_CHART_CROSS, CExportWebReportDetailedInfo.EDisplayKind.TABLE_CHART_BOTTOM);

            CViewInfo view;
            // Both part files must load through CPartFileInfo, and the chart must also update from
            // its data.
            Assert.True(new CPartFileInfo(P("web/Info/Part/1_5.pat")).GetViewInstance(out view));
            CViewGraphInfo graph;
            Assert.True(new CPartFileInfo(P("web/Info/Part/1_5_Chart.pat")).GetViewGraphInstance(out graph));
            Assert.True(graph.Update());
            // The expected order, 東京 then 大阪, is the order in which the branches first appear in
            // sales.csv.
            Assert.Equal(new[] { "東京", "大阪" }, graph.RowItemName);
        }

        [Fact]
        public void Alert_ConditionMet_WritesTheAlertResult()
        {
            // a scheduled run (the task) of an original-file job that also checks the alerts of template 4
            CExportDataNatureInfo job = Job(new CExportDataNatureInfo(Sys));
            job.PathExport = P("out/sales.dsf");
            // ALL together with the Task parent is the combination under which the alerts of the
            // templates in CheckTemplateInfo are checked.
            job.ParentProcessType = CJobInfo.EParentProcessType.Task;
            job.ActionType = CExportDataNatureInfo.EActionType.ALL;
            // Template 4 has two conditions. 売上>=100 holds for the 東京 りんご row (100), while 数量>=10
            // holds for no row, since the largest 数量 is 4. So only the name 高売上 and its row may
            // appear in the result.
            job.CheckTemplateInfo.Add(4, true);
            Assert.Equal(Code(CJobInfo.EErrCode_Execute.SUCCESS), Run("DATANATURE", job));
            // Single() requires exactly one result file anywhere under the test folder, which
            // includes the child's TMPDIR.
            string strResult = File.ReadAllText(Directory.GetFiles(m_strDir, "20261213_1_1.xml", SearchOption.AllDirectories).Single());
            Assert.Contains("高売上", strResult);
            Assert.Contains("りんご", strResult);
            Assert.DoesNotContain("大量", strResult);
        }

        [Fact]
        public void NewTemplates_WriteIntoTheShippedSystemFilesDataFolder()
        {
            // the server's shipped system file, its data folder put in and made as dneSvcV4.sh does
            File.WriteAllText(P("srv/Server/Info/DneSvrMngr.xml"), File.ReadAllText(Path.Combine(Part018Tests.RepoRoot(), "018_DRAVAVEXDorriNia", "server", "DneSvrMngr.xml")).Replace("@DATA@", P("srv")));
            Directory.CreateDirectory(P("srv/Data"));
            CExportCsvInfo job = Job(new CExportCsvInfo(Sys));
            job.ExecuteNewTemplate = true;
            Assert.Equal(Code(CJobInfo.EErrCode_Execute.SUCCESS), Run("CSV", job));
            // The file name is template 2's name from the template list, 売上一覧, with .csv added.
            Assert.Contains("大阪", File.ReadAllText(P("srv/Data/売上一覧.csv"), Encoding.GetEncoding(932)));
        }

        // ---- dispatch and error codes ----

        [Fact]
        public void Alert_FileOutputOnlyJob_ChecksNoAlert()
        {
            CExportDataNatureInfo job = Job(new CExportDataNatureInfo(Sys));
            job.PathExport = P("out/sales.dsf");
            job.ParentProcessType = CJobInfo.EParentProcessType.Task;
            // With FILE_OUTPUT the data file is still written, but no alert result file may
            // appear.
            job.ActionType = CExportDataNatureInfo.EActionType.FILE_OUTPUT;
            job.CheckTemplateInfo.Add(4, true);
            Assert.Equal(Code(CJobInfo.EErrCode_Execute.SUCCESS), Run("DATANATURE", job));
            Assert.True(File.Exists(P("out/sales.dsf")));
            Assert.Empty(Directory.GetFiles(m_strDir, "20261213_1_1.xml", SearchOption.AllDirectories));
        }

        [Fact]
        public void UnknownKind_IsAnInvalidJob()
        {
            CExportDataNatureInfo job = Job(new CExportDataNatureInfo(Sys));
            job.PathExport = P("out/sales.dsf");
            // An unknown kind is rejected before any output is made, so the data file must not
            // exist.
            Assert.Equal(Code(CJobInfo.EErrCode_Execute.INVALID_JOBINFO), Run("NOSUCHKIND", job));
            Assert.False(File.Exists(P("out/sales.dsf")));
        }

        [Fact]
        public void MissingTemplateFile_FailsTheTemplateStep()
        {
            // The template list path names a file that does not exist.
            CExportDataNatureInfo job = Job(new CExportDataNatureInfo(Sys), "missing.thm");
            job.PathExport = P("out/sales.dsf");
            Assert.Equal(Code(CJobInfo.EErrCode_Execute.FAILED_GetTemplateInfo), Run("DATANATURE", job));
        }

        [Fact]
        public void SourceTheHelperCannotOpen_FailsThePrologueStep()
        {
            // the step as ExecuteCommon calls it, on a source the helper reports not found
            CDneOutput output = (CDneOutput)FormatterServices.GetUninitializedObject(typeof(CDneOutput));
            CExportDataNatureInfo job = Job(new CExportDataNatureInfo(Sys));
            job.PathSource = P("gone.csv");
            // Reflection reaches the non-public instance method. Invoke returns the code boxed,
            // and Assert.Equal compares it with the expected enum value.
            Assert.Equal(CJobInfo.EErrCode_Execute.FAILED_PrologueReadTheSourceData, typeof(CDneOutput).GetMethod("PrologueReadTheSourceData",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(output, new object[] { job, CImportHelper.ESourceFileType.SRCFILE_TYPE_CSV }));
        }
    }
}
