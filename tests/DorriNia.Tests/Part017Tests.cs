using System;
using System.Diagnostics;
using System.IO;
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
        private readonly string m_strDir = Path.Combine(Path.GetTempPath(), "p017_" + Guid.NewGuid().ToString("N"));

        public Part017Tests()
        {
            // a server installation as CSystemInfo checks it: HKLM AppPath, Server\Info, the job manager and log viewer
            string strReg = P("reg/LocalMachine/software/fenterex/datanature smart server/4.0.0.0");
            Directory.CreateDirectory(strReg);
            File.WriteAllText(Path.Combine(strReg, "values.xml"), "<values><value name=\"AppPath\" type=\"string\">" + P("srv") + "</value></values>");
            Directory.CreateDirectory(P("srv/Server/Info"));
            File.WriteAllText(P("srv/Server/Info/DneSvrMngr.def"), "<DNApp><DneSvrMngr><System/></DneSvrMngr></DNApp>");
            File.WriteAllText(P("srv/Server/dnepJobMngr.exe"), string.Empty);
            File.WriteAllText(P("srv/Server/dneLogViewer.exe"), string.Empty);
            Directory.CreateDirectory(P("out"));
            File.WriteAllText(P("sales.csv"), "支店,商品,売上\r\n東京,りんご,100\r\n東京,みかん,30\r\n大阪,りんご,50\r\n", Encoding.UTF8);
            // the template list the engine stand-in reads: ID, type, name, row levels, column levels
            File.WriteAllText(P("sales.thm"), "ID,種類,名称,行,列\r\n1,TEIKEI_CROSS,支店別売上,1,1\r\n2,TEIKEI_LIST_TRANS,売上一覧,0,0\r\n", Encoding.UTF8);
        }

        public void Dispose()
        {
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
            CSystemInfo sys = (CSystemInfo)FormatterServices.GetUninitializedObject(typeof(CSystemInfo));
            typeof(CSystemInfo).GetField("m_cLicense", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(sys, new CLicense());
            return sys;
        }

        /// <summary>The job's common settings</summary>
        private T Job<T>(T job, string strTheme = "sales.thm") where T : CExportFileInfo
        {
            job.JobID = 1;
            job.Name = "売上";
            job.JobExecuteID = "20261213_1";
            job.PathSource = P("sales.csv");
            job.PathTheme = P(strTheme);
            return job;
        }

        /// <summary>dnepOutput.exe as dnepJobMngr starts it; the exit code is the EErrCode_Execute value (its low byte on Unix)</summary>
        private int Run(string strKind, CJobInfo job)
        {
            string strParam = P("param.xml");
            Assert.True(job.CreateParamFile(strParam, 0));
            string strExe = Path.Combine(Path.GetDirectoryName(new Uri(typeof(Part017Tests).Assembly.CodeBase).LocalPath), "dnepOutput.exe");
            ProcessStartInfo psi = new ProcessStartInfo("mono", string.Format("\"{0}\" {1} 20261213_1 \"{2}\" admin user", strExe, strKind, strParam)) { UseShellExecute = false };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = P("reg");
            psi.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + P("eventlog");
            using (Process p = Process.Start(psi))
            {
                Assert.True(p.WaitForExit(120000));
                return p.ExitCode;
            }
        }

        private static int Code(CJobInfo.EErrCode_Execute e) { return (int)e & 0xFF; }

        [Fact]
        public void DataNature_SavesTheDataFile()
        {
            CExportDataNatureInfo job = Job(new CExportDataNatureInfo(Sys));
            job.PathExport = P("out/sales.dsf");
            Assert.Equal(Code(CJobInfo.EErrCode_Execute.SUCCESS), Run("DATANATURE", job));
            Assert.Equal(File.ReadAllText(P("sales.csv")), File.ReadAllText(P("out/sales.dsf")));
        }

        // ---- dispatch and error codes ----

        [Fact]
        public void UnknownKind_IsAnInvalidJob()
        {
            CExportDataNatureInfo job = Job(new CExportDataNatureInfo(Sys));
            job.PathExport = P("out/sales.dsf");
            Assert.Equal(Code(CJobInfo.EErrCode_Execute.INVALID_JOBINFO), Run("NOSUCHKIND", job));
            Assert.False(File.Exists(P("out/sales.dsf")));
        }

        [Fact]
        public void MissingTemplateFile_FailsTheTemplateStep()
        {
            CExportDataNatureInfo job = Job(new CExportDataNatureInfo(Sys), "missing.thm");
            job.PathExport = P("out/sales.dsf");
            Assert.Equal(Code(CJobInfo.EErrCode_Execute.FAILED_GetTemplateInfo), Run("DATANATURE", job));
        }
    }
}
