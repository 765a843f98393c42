/*
 * Exercises the server manager's data layer against a temporary server folder: job classes saved
 * to and reloaded from the system file, parameter files for the batch programs, HTML registration
 * pages, scheduled tasks, the licence, helper programs, the ETL wrapper and the conversion of
 * older job folders. Part019Tests and Part019JobMngrFixture both point the HKLM AppPath value at
 * their own folder, so a CSystemInfo made with a null argument resolves its system file and job
 * manager there, and both restore the previous value in Dispose. MakeSystemFile is the shared
 * writer of the system file. The fixture uses it to save one job of each kind plus two schedules
 * and then starts the log daemon. Part019JobMngrTests starts dnepJobMngr.exe for one job at a time
 * and checks outputs, exit codes, job logs and, through ReceiveMail, the alert mail.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DRAVAVEX.DorriNia;
using Microsoft.Win32;
using Xunit;

namespace DorriNia.Tests
{
    // Server data (019). Each test installs a server folder (Server\Info with the shipped DneSvrMngr.def,
    // dnepJobMngr.exe, and a dneLogViewer.exe file, which CSystemInfo only requires to be present) and
    // points HKLM ...\DataNature Smart Server\4.0.0.0\AppPath at it, as an installation does.
    public class Part019Tests : IDisposable
    {
        /// <summary>
        /// Key under HKLM whose AppPath value the constructor redirects to the test folder and
        /// Dispose puts back.
        /// </summary>
        private const string REG_KEY = @"SOFTWARE\FENTEREX\DataNature Smart Server\4.0.0.0";
        /// <summary>
        /// Root of the temporary installation; the server folder proper is its Server subfolder.
        /// </summary>
        private readonly string m_strRoot;
        /// <summary>
        /// AppPath as it was before the test, or null when the value did not exist; null tells
        /// Dispose to delete the value instead of restoring it.
        /// </summary>
        private readonly object m_oldAppPath;

        /// <summary>
        /// xUnit constructs the class once per test, so each test gets its own copied installation
        /// and its own registry redirection.
        /// </summary>
        public Part019Tests()
        {
            m_strRoot = Path.Combine(Path.GetTempPath(), "p019_" + Guid.NewGuid().ToString("N"));
            string strServer = Path.Combine(m_strRoot, "Server");
            Directory.CreateDirectory(Path.Combine(strServer, "Info"));
            // The definition file is copied from the repository folder that RepoDir finds, so
            // LoadedSystem starts from the same contents an installation has.
            File.Copy(Path.Combine(RepoDir(), "019_DRAVAVEXDorriNia", "Info", "DneSvrMngr.def"), Path.Combine(strServer, "Info", "DneSvrMngr.def"));
            // Every file of the test output folder is copied beside the job manager, so programs
            // started from Server find their libraries and each other.
            foreach (string strFile in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                File.Copy(strFile, Path.Combine(strServer, Path.GetFileName(strFile)));
            }
            // A copied dneLogViewer.exe is kept; an empty file is written only when none was
            // copied.
            if (!File.Exists(Path.Combine(strServer, "dneLogViewer.exe")))
            {
                File.WriteAllText(Path.Combine(strServer, "dneLogViewer.exe"), "");
            }
            // CreateSubKey opens the key when it exists and creates it otherwise, so the first run
            // on a clean machine works as well.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(REG_KEY))
            {
                m_oldAppPath = key.GetValue("AppPath");
                // AppPath names the root, not the Server folder; PathSystemFile and PathJobMngr
                // are then resolved below it.
                key.SetValue("AppPath", m_strRoot);
            }
        }

        public void Dispose()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(REG_KEY))
            {
                // DeleteValue with false does not throw when the value is already gone.
                if (m_oldAppPath != null) key.SetValue("AppPath", m_oldAppPath);
                else key.DeleteValue("AppPath", false);
            }
            // Errors from files still held open, for example by a child process, are swallowed so
            // the folder delete cannot fail the test.
            try { Directory.Delete(m_strRoot, true); } catch (Exception) { }
        }

        /// <summary>
        /// Walks up from the test output folder until it reaches the folder that contains
        /// 019_DRAVAVEXDorriNia, and returns that folder.
        /// </summary>
        internal static string RepoDir()
        {
            string strDir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(strDir, "019_DRAVAVEXDorriNia")))
            {
                // BaseDirectory ends in a separator, e.g. /r/tests/bin/Debug/, and
                // GetDirectoryName of that returns /r/tests/bin/Debug, the same folder. With the
                // separator trimmed it returns /r/tests/bin, so each pass climbs one level.
                strDir = Path.GetDirectoryName(strDir.TrimEnd(Path.DirectorySeparatorChar));
            }
            return strDir;
        }

        /// <summary>One job of each kind, each with a name and a property of its own set.</summary>
        private static List<CJobInfo> JobsOfEachKind(CSystemInfo s)
        {
            // Fifteen classes, one per job kind, all built on the same system so that their IDs
            // come from its counter.
            List<CJobInfo> list = new List<CJobInfo>
            {
                new CExtractInfo(s), new CCleansingInfo(s), new CDataMatchingInfo(s), new CSummaryInfo(s),
                new CFileAppendInfo(s), new CEtlInfo(s), new CAppendInfo(s), new CExportDataNatureInfo(s),
                new CExportExcelInfo(s), new CExportCsvInfo(s), new CExportPdfInfo(s), new CExportHtmlInfo(s),
                new CExportWebReportInfo(s), new CExAppInfo(s), new CSchedulingInfo(s),
            };
            foreach (CJobInfo job in list)
            {
                // IDs are drawn in list order, so the last job gets the highest one; the reload
                // test depends on that.
                job.JobID = s.GetID();
                // The name and comment include the kind, so a job read back can be matched with
                // the one written.
                job.Name = "job_" + job.FuncKind;
                job.Comment = "comment of " + job.FuncKind;
            }
            return list;
        }

        /// <summary>The system as the server manager has it: the system file loaded.</summary>
        private static CSystemInfo LoadedSystem()
        {
            // The system file path resolves, through the redirected AppPath, to the copied
            // DneSvrMngr.def; Load must succeed on it.
            CSystemInfo s = new CSystemInfo(null);
            XmlDocument def = new XmlDocument();
            def.Load(s.PathSystemFile);
            Assert.True(s.Load(def));
            return s;
        }

        /// <summary>A tree node in a tree, as the server manager's tree holds them (FullPath needs the tree).</summary>
        internal static TreeNode Node(string strName)
        {
            // Each call makes a new TreeView that holds only this node.
            TreeView tree = new TreeView();
            return tree.Nodes.Add(strName);
        }

        internal static XmlElement SaveItem(XmlDocument doc, XmlElement parent, CJobInfo job)
        {
            XmlElement e = doc.CreateElement(job.Element);
            // The job is passed as its own first argument. The kind is the assertion message, so a
            // failing kind is named in the output.
            Assert.True(job.SaveElement_Item(job, Node(job.Name), e, doc), job.FuncKind.ToString());
            // The element is appended only after a successful save; a failed save throws from
            // Assert first and leaves the parent unchanged.
            parent.AppendChild(e);
            return e;
        }

        /// <summary>Starts a helper program as 019 does (SCExecuteTool) and returns its exit code.</summary>
        private static int RunHelper(string strExe, string strArgs)
        {
            // Every helper run here passes true as the first argument, and the exit code it
            // returns is compared with the helpers' error-code enums.
            return SCExecuteTool.StartProcess(true, new ProcessStartInfo(strExe, strArgs));
        }

        /// <summary>The system file as the server manager writes it: System, Option, Security and the jobs.</summary>
        internal static XmlDocument MakeSystemFile(CSystemInfo s, COptionInfo option, IEnumerable<CJobInfo> security, IEnumerable<CJobInfo> jobs)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement app = doc.CreateElement("DNApp");
            doc.AppendChild(app);
            XmlElement mngr = doc.CreateElement("DneSvrMngr");
            app.AppendChild(mngr);
            // The system is saved before the two root IDs below are drawn, so the stored counter
            // stands just after the caller's last job. The reload test relies on this: with jobs
            // ending at 20, it expects 21 rather than 23.
            Assert.True(s.Save(doc, mngr));
            Assert.True(option.Save(doc, mngr));
            XmlElement ui = doc.CreateElement("Root_UI");
            mngr.AppendChild(ui);
            XmlElement sec = doc.CreateElement("Security");
            ui.AppendChild(sec);
            XmlElement rootUser = doc.CreateElement("Root_User");
            XmlElement rootGroup = doc.CreateElement("Root_Group");
            // The two roots are plain CJobInfo objects with their own IDs, kinds and element
            // types, saved with SaveElement_Root instead of as items.
            CJobInfo jobRootUser = new CJobInfo { JobID = s.GetID(), Name = "Root_User", FuncKind = CJobInfo.EFuncKind.USER, ElementType = CJobInfo.EElementType.ROOT_USER };
            CJobInfo jobRootGroup = new CJobInfo { JobID = s.GetID(), Name = "Root_Group", FuncKind = CJobInfo.EFuncKind.GROUP, ElementType = CJobInfo.EElementType.ROOT_GROUP };
            Assert.True(jobRootUser.SaveElement_Root(jobRootUser, Node("Root_User"), rootUser));
            Assert.True(jobRootGroup.SaveElement_Root(jobRootGroup, Node("Root_Group"), rootGroup));
            XmlElement folderGroup = doc.CreateElement("Folder_Group");
            sec.AppendChild(rootUser);
            sec.AppendChild(rootGroup);
            // Users go under Root_User and groups into Folder_Group. Any other entry is taken as a
            // folder: it is saved onto Folder_Group itself, which is then attached under
            // Root_Group.
            foreach (CJobInfo job in security)
            {
                if (job is CUserInfo) SaveItem(doc, rootUser, job);
                else if (job is CGroupInfo) SaveItem(doc, folderGroup, job);
                else
                {
                    Assert.True(job.SaveElement_Folder(job, Node(job.Name), folderGroup));
                    // Folder_Group is attached by reference, so groups saved into it after the
                    // folder still appear in the document. Without a folder entry it is never
                    // attached.
                    rootGroup.AppendChild(folderGroup);
                }
            }
            XmlElement jobSetting = doc.CreateElement("JobSetting");
            ui.AppendChild(jobSetting);
            // Jobs are written as separate elements under JobSetting, in the order given.
            foreach (CJobInfo job in jobs) SaveItem(doc, jobSetting, job);
            return doc;
        }

        // ---- jobs ----

        [Fact]
        public void SystemFile_SavedWithUserGroupFolderAndJobs_ComesBackOnReload()
        {
            // The shipped file is loaded first, so the user, folder and group draw their IDs from
            // the counter it holds.
            CSystemInfo s = new CSystemInfo(null);
            XmlDocument def = new XmlDocument();
            def.Load(s.PathSystemFile);
            Assert.True(s.Load(def));

            CUserInfo user = new CUserInfo { JobID = s.GetID(), Name = "user1", SystemInfo = s };
            // A folder is a CJobInfo with GROUP kind and FOLDER element type. Being neither a
            // CUserInfo nor a CGroupInfo, it takes the folder branch of MakeSystemFile.
            CJobInfo folder = new CJobInfo { JobID = s.GetID(), Name = "folder1", FuncKind = CJobInfo.EFuncKind.GROUP, ElementType = CJobInfo.EElementType.FOLDER, SystemInfo = s };
            CGroupInfo group = new CGroupInfo { JobID = s.GetID(), Name = "group1", SystemInfo = s };
            group.MemberID.Add(user.JobID);
            List<CJobInfo> jobs = JobsOfEachKind(s);
            COptionInfo option = new COptionInfo { SmtpServer = "smtp.example", SmtpPort = 587 };
            // Saving to PathSystemFile overwrites the copied definition file inside the test
            // folder.
            MakeSystemFile(s, option, new CJobInfo[] { user, folder, group }, jobs).Save(s.PathSystemFile);

            CSystemInfo s2 = new CSystemInfo(null);
            XmlDocument doc = new XmlDocument();
            doc.Load(s2.PathSystemFile);
            Assert.True(s2.Load(doc));
            // A new system reads the counter back from the saved file; MakeSystemFile explains why
            // the expected value is one past the last job.
            Assert.Equal(jobs.Last().JobID + 1, s2.GetID());
            COptionInfo option2 = new COptionInfo();
            Assert.True(option2.Load(doc));
            Assert.Equal("smtp.example", option2.SmtpServer);
            // The data manager works on the reloaded system, and LoadSecurity fills JobInfo by ID
            // with the user, the folder and the group.
            CDneSvrDataMngr mngr = new CDneSvrDataMngr(false, CLogInfo.EServerModuleName.dneSvrMngr) { System = s2 };
            Assert.True(mngr.LoadSecurity(doc));
            Assert.Equal("user1", mngr.JobInfo[user.JobID].Name);
            Assert.Equal("folder1", mngr.JobInfo[folder.JobID].Name);
            Assert.Equal(new List<ulong> { user.JobID }, ((CGroupInfo)mngr.JobInfo[group.JobID]).MemberID);
            foreach (CJobInfo job in jobs)
            {
                // Each job is loaded by its ID from the document and must come back as the same
                // class, with the same name and comment.
                CJobInfo back = CJobMngr.LoadJob(s2, doc, job.JobID);
                Assert.NotNull(back);
                Assert.Equal(job.GetType(), back.GetType());
                Assert.Equal(job.Name, back.Name);
                Assert.Equal(job.Comment, back.Comment);
            }
        }

        [Fact]
        public void ParameterFile_WrittenForAJob_IsReadBackAsTheBatchProgramsDo()
        {
            CSystemInfo s = new CSystemInfo(null);
            // CreateParamFile is called with 3 as its second argument here, while the output tests
            // pass 0.
            CExportCsvInfo job = new CExportCsvInfo(s) { JobID = 42, Name = "csv1", PathSource = Path.Combine(m_strRoot, "in.csv") };
            string strParam = Path.Combine(m_strRoot, "param.xml");
            Assert.True(job.CreateParamFile(strParam, 3));

            CExportCsvInfo back = new CExportCsvInfo(s);
            // A new job reads the file the way the batch programs do, and must get the same ID,
            // name and source path.
            Assert.True(back.ReadParamFile(strParam));
            Assert.Equal(42UL, back.JobID);
            Assert.Equal("csv1", back.Name);
            Assert.Equal(job.PathSource, back.PathSource);
        }

        [Fact]
        public void RegistrationPages_ForUsersAndGroups_AreWritten()
        {
            CSystemInfo s = new CSystemInfo(null);
            CHtmlUserMngr users = new CHtmlUserMngr();
            users.SetUserInfo(new CUserInfo { JobID = 11, Name = "ユーザー一" });
            CHtmlGroupMngr groups = new CHtmlGroupMngr();
            groups.SetGroupInfo(new CGroupInfo { JobID = 12, Name = "集計担当" });
            string strDir = Path.Combine(m_strRoot, "html");
            Directory.CreateDirectory(strDir);

            Assert.True(users.CreateListHtml(Path.Combine(strDir, "users.html")));
            Assert.True(users.CreateDetailHTML(Path.Combine(strDir, "users_detail.html"), new CHtmlOption()));
            Assert.True(groups.CreateListHtml(Path.Combine(strDir, "groups.html")));
            // The pages are written in code page 932, so the Japanese names are read back in that
            // encoding.
            Assert.Contains("ユーザー一", File.ReadAllText(Path.Combine(strDir, "users.html"), System.Text.Encoding.GetEncoding(932)));
            Assert.Contains("集計担当", File.ReadAllText(Path.Combine(strDir, "groups.html"), System.Text.Encoding.GetEncoding(932)));
        }

        [Fact]
        public void DataMatchingPage_FilterOnTheFirstMasterColumn_IsShown()
        {
            CSystemInfo s = new CSystemInfo(null);
            // The source columns are コード,名前 and the master columns are 支店,コード. The relation joins
            // source column 0 to master column 1.
            CDataMatchingInfo job = new CDataMatchingInfo(s) { JobID = 41, Name = "照合1",
                PathSource = Csv("a.csv", "コード,名前", "1,佐藤"), PathMaster1 = Csv("m.csv", "支店,コード", "東京,1") };
            // FilterByItem 0 picks master column 0, which is 支店; with the condition 東京 it gives
            // the phrase 支店="東京" that the detail page must show.
            job.DataMatchingRelations.Add(new CDataMatchingRelation { MasterFileID = CDataMatchingInfo.EMasterFileKind.MASTER1,
                SourceKeyItem = 0, MasterKeyItem = 1, FilterByItem = 0, FilterCondition = "東京" });
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement("JobSetting"));
            // The job goes through XML into a new object, so the page is built from the loaded
            // copy.
            CDataMatchingInfo back = new CDataMatchingInfo(s);    // as the server manager loads it
            Assert.True(back.LoadElement_Item(SaveItem(doc, doc.DocumentElement, job), new TreeNode()));
            CDneSvrDataMngr mngr = new CDneSvrDataMngr(false, CLogInfo.EServerModuleName.dneSvrMngr) { System = s };
            mngr.JobInfo.Add(back.JobID, back);
            string strOut = Path.Combine(m_strRoot, "info");

            // Only the data-matching pages are requested; their detail page is written in a
            // DataMatching folder under the output folder.
            Assert.True(new CHtmlMngr().CreateHtml(strOut, mngr, new CHtmlOption { IsCreateDataMatching = true }));
            Assert.Contains("支店=\"東京\"のレコードを使用", File.ReadAllText(Path.Combine(strOut, "DataMatching", "detail.html"), Encoding.GetEncoding(932)));
        }

        [Fact]
        public void Schedule_CreatedThroughTheElevationHelper_IsReplacedRunsTheJobManagerAndIsDeleted()
        {
            CSystemInfo s = new CSystemInfo(null);
            // The task name carries a GUID, so repeated or parallel runs do not collide on the
            // machine's task list.
            string strOldName = "p019_" + Guid.NewGuid().ToString("N");
            CSchedulingInfo schedule = new CSchedulingInfo(s) { JobID = s.GetID(), Name = strOldName };
            schedule.TaskInfo.TriggerType = ETriggerType.Weekly;
            schedule.TaskInfo.DaysOfWeek = DaysOfWeek.Monday | DaysOfWeek.Thursday;
            schedule.TaskInfo.Account = Environment.UserName;
            // The parameter file for the helper must not contain this password as text, yet
            // reading it back must recover the password.
            schedule.TaskInfo.Password = "pw019";
            schedule.TaskInfo.ApplicationPath = s.PathJobMngr;
            // The parameters are built from the schedule itself and are later compared with those
            // of the created task.
            schedule.TaskInfo.Parameters = schedule.GetParameter();
            string strMessage;

            schedule.TaskInfo.TaskName = strOldName;
            // An empty old name creates a new task. strMessage carries the failure reason and
            // doubles as the assertion message.
            Assert.True(CSchedulingInfo.CreateTask(schedule.GetTaskInfo(), "", out strMessage), strMessage);
            Assert.NotNull(SCTaskScheduler.GetTask(strOldName));
            string strParamPath;
            // The helper's TaskParam.xml is in the server's local application data folder.
            Assert.True(CCommonFile.GetDneSpecialFolder(CCommonFile.EDneSpecialFolder.ServerLocalAppData, out strParamPath));
            strParamPath = Path.Combine(strParamPath, "TaskParam.xml");
            Assert.DoesNotContain("pw019", File.ReadAllText(strParamPath));
            SCTaskScheduler.CTaskInfo back;
            Assert.True(SCTaskScheduler.CTaskInfo.ReadXML(strParamPath, out back));
            Assert.Equal("pw019", back.Password);
            schedule.Name = schedule.TaskInfo.TaskName = strOldName + "_2";
            // Passing the old name with the renamed task info replaces the task: the old name must
            // be gone and the new one present.
            Assert.True(CSchedulingInfo.CreateTask(schedule.GetTaskInfo(), strOldName, out strMessage), strMessage);
            Assert.Null(SCTaskScheduler.GetTask(strOldName));
            Task created = SCTaskScheduler.GetTask(schedule.Name);
            Assert.Equal(schedule.GetParameter(), created.Parameters);
            // NotScheduled would mean the trigger was not taken. Run followed by HadRun shows the
            // task starts its program, the job manager.
            Assert.NotEqual(TaskStatus.NotScheduled, created.Status);
            created.Run();
            Assert.True(created.HadRun());
            // Deleting must succeed and leave no task under the new name.
            Assert.True(CSchedulingInfo.DeleteTask(schedule.Name, out strMessage), strMessage);
            Assert.Null(SCTaskScheduler.GetTask(schedule.Name));
        }

        [Fact]
        public void Licence_WithNoKey_TrialIsOverOptionsAreOff_AndAKeyIsRefused()
        {
            CSystemInfo s = new CSystemInfo(null);
            string strMessage;

            Assert.True(s.IsOverTrialLimit);
            // With no key, the trial counts as over and all six optional features report off.
            Assert.False(s.Option_Security || s.Option_Extract || s.Option_Cleansing || s.Option_OutputExcel || s.Option_OutputWebReport || s.Option_Scheduling);
            // The key is refused, and the message must be the not-well-formed text.
            Assert.False(s.RegLicenseKeyForServer("ABCD-EFGH-IJKL-MNOP", out strMessage));
            // dnaExecCmd.exe hands the key to 005's licence code: it does not decode, nothing is registered
            Assert.Equal(SCExcecCmdDefine.STR_MSG_ERR_NOT_WELLFORMED, strMessage);
            Assert.False(s.DecodeLicenseKeyForServer());
        }

        [Fact]
        public void JobManager_RunsTheJobOfTheSystemFile_AndReturnsItsCode()
        {
            CSystemInfo s = new CSystemInfo(null);
            CExAppInfo job = new CExAppInfo(s) { JobID = s.GetID(), Name = "exapp1" };
            // /bin/sh running exit 3 shows whether the job manager passes on the program's exit
            // code unchanged.
            job.ExecuteProgram.PathApp = "/bin/sh";
            job.ExecuteProgram.Parameter = "-c \"exit 3\"";
            MakeSystemFile(s, new COptionInfo(), new CJobInfo[0], new CJobInfo[] { job }).Save(s.PathSystemFile);

            // The arguments are the parent Task, the kind EXAPP, the job ID and 0; the job is read
            // from the system file saved just before.
            ProcessStartInfo psi = new ProcessStartInfo("mono", string.Format("\"{0}\" Task EXAPP {1} 0", s.PathJobMngr, job.JobID));
            psi.UseShellExecute = false;
            using (Process p = Process.Start(psi))
            {
                // The wait result is not checked. If the process is still running, reading
                // ExitCode throws and fails the test.
                p.WaitForExit(60000);
                Assert.Equal(3, p.ExitCode);
            }
        }

        private string Csv(string strName, params string[] rows)
        {
            // Joins the rows with CRLF, adds a trailing CRLF and writes them in code page 932
            // under the root, returning the full path. A name with a subfolder needs that folder
            // to exist already.
            string strPath = Path.Combine(m_strRoot, strName);
            File.WriteAllText(strPath, string.Join("\r\n", rows) + "\r\n", Encoding.GetEncoding(932));
            return strPath;
        }

        private static string[] Lines(string strPath)
        {
            return File.ReadAllLines(strPath, Encoding.GetEncoding(932));
        }

        /// <summary>The job saved in the system file and run by dnepJobMngr, as the server manager runs it.</summary>
        private static int RunThroughTheJobManager(CSystemInfo s, CJobInfo job)
        {
            // The system file is replaced by one that holds only this job, so every call starts
            // from a single-job file.
            MakeSystemFile(s, new COptionInfo(), new CJobInfo[0], new CJobInfo[] { job }).Save(s.PathSystemFile);
            // SvrMngr is the parent, followed by the job's own kind and ID. MONO_IOMAP lets the
            // job's Windows-style paths resolve.
            ProcessStartInfo psi = new ProcessStartInfo("mono", string.Format("\"{0}\" SvrMngr {1} {2} 0", s.PathJobMngr, job.FuncKind, job.JobID));
            psi.UseShellExecute = false;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi))
            {
                // A run longer than a minute fails the assertion instead of blocking the test run.
                Assert.True(p.WaitForExit(60000));
                return p.ExitCode;
            }
        }

        [Fact]
        public void AppendJob_OfTwoFilesWithAHeaderRow_RunsThroughDnepFileProcIntoOneFile()
        {
            // APPEND of two files with the same header: the expected output has that header once,
            // then the two rows of each file in file order.
            CSystemInfo s = new CSystemInfo(null);
            CAppendInfo job = new CAppendInfo(s) { JobID = s.GetID(), Name = "append1", AppendKind = CAppendInfo.EAppendKind.APPEND,
                PathSource = Csv("a.csv", "コード,名前", "1,佐藤", "2,鈴木"), PathAppend = Csv("c.csv", "コード,名前", "3,高橋", "4,田中"),
                PathExport = Path.Combine(m_strRoot, "out.csv") };
            Assert.Equal(0, RunThroughTheJobManager(s, job));
            Assert.Equal(new[] { "コード,名前", "1,佐藤", "2,鈴木", "3,高橋", "4,田中" }, Lines(job.PathExport));
        }

        [Fact]
        public void JoinJob_WithNoExportColumnsChosen_WritesEverySourceColumn()
        {
            CSystemInfo s = new CSystemInfo(null);
            // JOIN on column 0 of both files, with no export columns chosen.
            CAppendInfo job = new CAppendInfo(s) { JobID = s.GetID(), Name = "join1", AppendKind = CAppendInfo.EAppendKind.JOIN,
                PathSource = Csv("a.csv", "コード,名前", "1,佐藤", "2,鈴木"), PathMaster = Csv("m.csv", "コード,支店", "1,東京", "2,大阪"),
                RelationalIndex_PathSource = 0, RelationalIndex_PathMaster = 0, PathExport = Path.Combine(m_strRoot, "out.csv") };
            Assert.Equal(0, RunThroughTheJobManager(s, job));
            // Only the source's columns are expected, コード,名前 and its two rows, without the
            // master's 支店.
            Assert.Equal(new[] { "コード,名前", "1,佐藤", "2,鈴木" }, Lines(job.PathExport));
        }

        [Fact]
        public void JoinJob_FirstMasterColumnChosen_IsWrittenFromTheMaster()
        {
            CSystemInfo s = new CSystemInfo(null);
            CAppendInfo job = new CAppendInfo(s) { JobID = s.GetID(), Name = "join2", AppendKind = CAppendInfo.EAppendKind.JOIN,
                PathSource = Csv("a.csv", "コード,名前", "1,佐藤"), PathMaster = Csv("m.csv", "番号,支店", "1,東京"),
                RelationalIndex_PathSource = 0, RelationalIndex_PathMaster = 0, PathExport = Path.Combine(m_strRoot, "out.csv") };
            // RelationalIndex counts from 0. Master column 0 is 番号 and source column 1 is 名前, so
            // the header is 番号,名前 and the row is 1 followed by the source's name.
            job.ExportColumnProperty.Add(new CExportColumnProperty { ExportFileColumnKind = CAppendInfo.EExportFileColumnKind.MASTER, RelationalIndex = 0 });
            job.ExportColumnProperty.Add(new CExportColumnProperty { ExportFileColumnKind = CAppendInfo.EExportFileColumnKind.SOURCE, RelationalIndex = 1 });
            Assert.Equal(0, RunThroughTheJobManager(s, job));
            Assert.Equal(new[] { "番号,名前", "1,佐藤" }, Lines(job.PathExport));
        }

        [Fact]
        public void SummaryJob_ByOneKeySummingTwoItems_RunsThroughDnepFileProc()
        {
            CSystemInfo s = new CSystemInfo(null);
            // ProcTargetColumns 1 and CalcTargetColumns 3,4 count from 1: the key is 支店, and 売上
            // and 数量 are summed.
            CSummaryInfo job = new CSummaryInfo(s) { JobID = s.GetID(), Name = "summary1", SummaryKind = CSummaryInfo.ESummaryKind.SUMMARY,
                PathSource = Csv("sales.csv", "支店,商品,売上,数量", "東京,りんご,100,1", "大阪,みかん,200,2", "東京,みかん,300,3"),
                ProcTargetColumns = "1", CalcTargetColumns = "3,4", ExportSummaryCount = CSummaryInfo.EExportSummaryCount.NOT_EXPORT,
                PathExport = Path.Combine(m_strRoot, "sum.csv") };
            Assert.Equal(0, RunThroughTheJobManager(s, job));
            // 東京 sums to 100 + 300 = 400 and 1 + 3 = 4, while 大阪 keeps its single row 200,2. No
            // count column is written, and 大阪 comes first in the expected output.
            Assert.Equal(new[] { "支店,売上,数量", "大阪,200,2", "東京,400,4" }, Lines(job.PathExport));
        }

        [Fact]
        public void SelectionJob_SplitsTheRecordsByKey_AndReadsBackTheFilesWritten()
        {
            CSystemInfo s = new CSystemInfo(null);
            Directory.CreateDirectory(Path.Combine(m_strRoot, "split"));
            // SPLIT on column 1 (支店), with files numbered consecutively after the default name 店.
            CSummaryInfo job = new CSummaryInfo(s) { JobID = s.GetID(), Name = "split1", SummaryKind = CSummaryInfo.ESummaryKind.SPLIT,
                PathSource = Csv("sales.csv", "支店,売上", "東京,100", "大阪,200", "東京,300"), ProcTargetColumns = "1",
                NamingKind = CSummaryInfo.ENamingKind.CONSECUTIVE, DefaultFileName = "店", FolderExport = Path.Combine(m_strRoot, "split") };
            string strParam = Path.Combine(m_strRoot, "param.ini");
            Assert.True(job.CreateParamFile(strParam, 0));
            // CFileProc.Main runs in this process, so its return value is seen whole, not cut to
            // an exit code's low byte.
            Assert.Equal(0, CFileProc.Main(new[] { strParam }));
            // GetOutputFileInfo reads, through the parameter file, the names of the files written,
            // and puts them into OutputFile.
            job.GetOutputFileInfo(strParam);
            Assert.Equal(new[] { "店1.csv", "店2.csv" }, job.OutputFile.Select(Path.GetFileName));
            // The second file, 店2.csv, holds the 東京 rows 100 and 300 under the header, so 大阪's row
            // went to 店1.csv.
            Assert.Equal(new[] { "支店,売上", "東京,100", "東京,300" }, Lines(job.OutputFile[1]));
        }

        [Fact]
        public void ParameterFile_NamingAMissingSource_AnswersTheCodeAndMessageOfTheForm()
        {
            CSystemInfo s = new CSystemInfo(null);
            CAppendInfo job = new CAppendInfo(s) { JobID = 7, Name = "append1", PathSource = Path.Combine(m_strRoot, "nothere.csv"),
                PathAppend = Csv("c.csv", "コード", "3"), PathExport = Path.Combine(m_strRoot, "out.csv") };
            string strParam = Path.Combine(m_strRoot, "param.ini");
            Assert.True(job.CreateParamFile(strParam, 0));
            // The source does not exist, and the full code 0x20000002 comes back because no
            // process exit truncates it.
            int nRet = CFileProc.Main(new[] { strParam });
            Assert.Equal(0x20000002, nRet);
            // GetErrorInfo turns the code and the parameter file into messages; the first must
            // name the source path and say that the file does not exist.
            string strInfo = CSummaryInfo.GetErrorInfo(strParam, nRet)[0];
            Assert.Contains("基ファイル：" + job.PathSource, strInfo);
            Assert.Contains("ファイルが存在しません。", strInfo);
            // The failed run must leave no output file behind.
            Assert.False(File.Exists(job.PathExport));
        }

        [Fact]
        public void DataMatchingParameterFile_WithAColumnOfAMasterNoRelationUses_IsWritten()
        {
            CDataMatchingInfo dm = new CDataMatchingInfo(new CSystemInfo(null)) { JobID = 7, Name = "dm1", PathSource = Csv("sales.csv", "支店,売上", "東京,100"),
                PathMaster1 = Csv("branch.csv", "支店,地域", "東京,関東"), PathMaster2 = Csv("area.csv", "地域,名称", "関東,東日本"), PathExport = Path.Combine(m_strRoot, "out.csv") };
            dm.DataMatchingRelations.Add(new CDataMatchingRelation { MasterFileID = CDataMatchingInfo.EMasterFileKind.MASTER1, SourceKeyItem = 0, MasterKeyItem = 0 });
            // A MASTER2 column is exported even though the only relation uses MASTER1.
            dm.ExportColumnProperty.Add(new CExportColumnPropertyForDataMatching { ExportFileColumnKind = CDataMatchingInfo.EExportFileColumnKind.MASTER2, ColumnIndex = 2 });
            string strParam = Path.Combine(m_strRoot, "param.ini");
            Assert.True(dm.CreateParamFile(strParam, 0));
            // The column is written to the parameter file as ITEMINFO1 with M2 and column number
            // 2.
            Assert.Contains("ITEMINFO1=M2,2,", Lines(strParam));
        }

        [Fact]
        public void DataMatchingRelationDialog_WithNoMasterFile_Opens()
        {
            // Only a source file is set, so the dialog has no master file to read.
            CDataMatchingInfo dm = new CDataMatchingInfo(new CSystemInfo(null)) { PathSource = Csv("sales.csv", "支店,売上", "東京,100") };
            using (CDataMatchingRelationColumnDlg dlg = new CDataMatchingRelationColumnDlg(dm))
            {
                // Show must get through the form's loading; Visible confirms it opened. The using
                // block disposes the form.
                dlg.Show();
                Assert.True(dlg.Visible);
            }
        }

        [Fact]
        public void TemplateSettings_DeepCopied_KeepTheirOptions_AndEditingTheCopyLeavesTheOriginal()
        {
            CExportCsvDetailedInfo csv = new CExportCsvDetailedInfo { TeikeiType = CImportHelper.ETeikeiType.TOTAL_TABLE };
            CExportHtmlDetailedInfo html = new CExportHtmlDetailedInfo { TeikeiType = CImportHelper.ETeikeiType.TOTAL_TABLE };
            CExportExcelDetailedInfo excel = new CExportExcelDetailedInfo { TeikeiType = CImportHelper.ETeikeiType.TOTAL_TABLE };
            CExportCrossOptionForCooperation[] originals = { csv.ExportCrossOptionForCooperation, html.ExportCrossOptionForCooperation, excel.ExportCrossOptionForCooperation };
            // RowName is set on the originals before they are copied.
            foreach (CExportCrossOptionForCooperation option in originals) option.RowName = CExportFileInfo.EExportOptionFlag.EXPORT;
            CExportCrossOptionForCooperation[] copies = { ((CExportCsvDetailedInfo)csv.DeepCopy()).ExportCrossOptionForCooperation,
                ((CExportHtmlDetailedInfo)html.DeepCopy()).ExportCrossOptionForCooperation, ((CExportExcelDetailedInfo)excel.DeepCopy()).ExportCrossOptionForCooperation };
            // Each copy must keep EXPORT, and changing the copy must leave its original at EXPORT;
            // that only holds when DeepCopy gives the copy its own option object.
            foreach (CExportCrossOptionForCooperation copy in copies)
            {
                Assert.Equal(CExportFileInfo.EExportOptionFlag.EXPORT, copy.RowName);
                copy.RowName = CExportFileInfo.EExportOptionFlag.NOT_EXPORT;
            }
            Assert.All(originals, option => Assert.Equal(CExportFileInfo.EExportOptionFlag.EXPORT, option.RowName));
        }

        // ---- rules ----

        [Fact]
        public void JobXml_EachKind_SavesAndLoadsItsKindAndName()
        {
            CSystemInfo s = new CSystemInfo(null);
            XmlDocument doc = new XmlDocument();
            XmlElement parent = doc.CreateElement("JobSetting");
            doc.AppendChild(parent);
            foreach (CJobInfo job in JobsOfEachKind(s))
            {
                XmlElement e = SaveItem(doc, parent, job);
                // Activator needs a public constructor taking CSystemInfo in each class and throws
                // if one is missing.
                CJobInfo back = (CJobInfo)Activator.CreateInstance(job.GetType(), s);
                Assert.True(back.LoadElement_Item(e, new TreeNode()), job.FuncKind.ToString());
                Assert.Equal(job.FuncKind, back.FuncKind);
                Assert.Equal(job.JobID, back.JobID);
            }
        }

        [Fact]
        public void WebReportPageAndMenuFolder_WithNoGroupChosen_ComeBackOnReload()
        {
            // as created: no group chosen yet
            CExportWebReportPageSettingInfo pages = new CExportWebReportPageSettingInfo();
            // A page with an empty group list, as it is right after being added.
            Assert.True(pages.AddPage(new CExportWebReportPageInfo { PageName = "売上" }));
            XmlDocument doc = new XmlDocument();
            Assert.True(pages.Save(doc));
            CExportWebReportPageSettingInfo back = new CExportWebReportPageSettingInfo();
            Assert.True(back.Load(doc));
            // Exactly one page must come back, and it must be named 売上.
            Assert.Equal("売上", Assert.Single(back.PageSetting.Values).PageName);

            XmlElement folder = doc.CreateElement("Folder");
            // A menu folder item is saved into an element named Folder, then read by a new object.
            Assert.True(new CExportWebReportMenuInfo { Element = "Folder", MenuID = 1, Name = "営業" }.SaveElement_Item(doc, folder));
            Assert.True(new CExportWebReportMenuInfo().LoadElement_Item(folder));
        }

        [Fact]
        public void GroupMembership_ListsOnlyTheGroupsHoldingTheMember()
        {
            CGroupInfo g1 = new CGroupInfo { JobID = 21, Name = "g1" };
            CGroupInfo g2 = new CGroupInfo { JobID = 22, Name = "g2" };
            g1.MemberID.Add(5);
            // Only g1 holds member 5. The dictionary also holds entry 5 itself, a user, which is
            // not a group.
            Dictionary<ulong, CJobInfo> dict = new Dictionary<ulong, CJobInfo> { { 21, g1 }, { 22, g2 }, { 5, new CUserInfo { JobID = 5 } } };

            // The result is keyed by group ID: member 5 gives [21], and member 6, held by no
            // group, gives an empty result.
            Assert.Equal(new ulong[] { 21 }, SCDneDataMngrCommon.GetBelongingGroupList(5, dict).Keys.ToArray());
            Assert.Empty(SCDneDataMngrCommon.GetBelongingGroupList(6, dict));
        }

        [Fact]
        public void VirtualPath_IsConvertedUnderThePublicFolder_AndCheckedWhenAsked()
        {
            string strPhysical = "";
            Directory.CreateDirectory(Path.Combine(m_strRoot, "pub"));
            File.WriteAllText(Path.Combine(m_strRoot, "pub", "a.csv"), "x");

            // /a.csv is placed under the public folder as pub/a.csv, and the call succeeds because
            // the file exists and the check flag is on.
            Assert.True(SCDneDataMngrCommon.ConvertVirtual2PhysicalPath("/a.csv", Path.Combine(m_strRoot, "pub"), ref strPhysical, true));
            Assert.Equal(Path.Combine(m_strRoot, "pub", "a.csv"), strPhysical);
            // No file b.csv exists, so with the check on the call fails; strPhysical is not
            // examined afterwards.
            Assert.False(SCDneDataMngrCommon.ConvertVirtual2PhysicalPath("/b.csv", Path.Combine(m_strRoot, "pub"), ref strPhysical, true));
        }

        [Fact]
        public void ScheduleTrigger_WeeklyDays_ComeBackThroughTheJobXml()
        {
            CSystemInfo s = new CSystemInfo(null);
            CSchedulingInfo schedule = new CSchedulingInfo(s) { JobID = 31, Name = "weekly" };
            // TriggerKind Weekly and two day flags combined in a bit mask must survive save and
            // load unchanged.
            schedule.TaskInfo.TriggerKind = ETriggerKind.Weekly;
            schedule.TaskInfo.DaysOfWeek = DaysOfWeek.Monday | DaysOfWeek.Friday;
            XmlDocument doc = new XmlDocument();
            XmlElement parent = doc.CreateElement("JobSetting");
            doc.AppendChild(parent);
            XmlElement e = SaveItem(doc, parent, schedule);

            CSchedulingInfo back = new CSchedulingInfo(s);
            Assert.True(back.LoadElement_Item(e, new TreeNode()));
            Assert.Equal(ETriggerKind.Weekly, back.TaskInfo.TriggerKind);
            Assert.Equal(DaysOfWeek.Monday | DaysOfWeek.Friday, back.TaskInfo.DaysOfWeek);
        }

        [Fact]
        public void HelperPrograms_WrongModeOrMissingParameter_AnswerTheirErrorCodes()
        {
            CSystemInfo s = new CSystemInfo(null);
            // Both helpers are found beside the job manager, among the files the constructor
            // copied.
            string strElevate = Path.Combine(Path.GetDirectoryName(s.PathJobMngr), "dnepElevate.exe");
            string strExecCmd = Path.Combine(Path.GetDirectoryName(s.PathJobMngr), "dnaExecCmd.exe");

            // dnepElevate gives three separate codes: for an unknown mode, for CreateTask without
            // a parameter file, and for a parameter file that does not exist.
            Assert.Equal((int)SCElevateDefine.EElevateErrorCode.INVALID_MODE, RunHelper(strElevate, "Foo"));
            Assert.Equal((int)SCElevateDefine.EElevateErrorCode.INVALID_CheckParams, RunHelper(strElevate, "CreateTask"));
            Assert.Equal((int)SCElevateDefine.EElevateErrorCode.FAILED_ReadParam, RunHelper(strElevate, "CreateTask \"" + Path.Combine(m_strRoot, "none.xml") + "\""));
            // dnaExecCmd is expected to answer SavePassword with INVALID_MODE, and
            // RegLicenseKeyForServer without a key with INVALID_CheckParams.
            Assert.Equal((int)SCExcecCmdDefine.EExecCmdErrorCode.INVALID_MODE, RunHelper(strExecCmd, "SavePassword"));
            Assert.Equal((int)SCExcecCmdDefine.EExecCmdErrorCode.INVALID_CheckParams, RunHelper(strExecCmd, "RegLicenseKeyForServer"));
        }

        // ---- 009 (ETL wrapper) ----

        [Fact]
        public void Etl_WithNoToolInstalled_AnswersNotInstalled()
        {
            CWahaWrapper waha = new CWahaWrapper();

            // With no ETL tool present, the wrapper reports no version and no tool, and a job list
            // run fails at its check step.
            Assert.Equal(CWahaWrapper.EExecuteVersion.None, waha.ExecuteVersion);
            Assert.False(waha.GetWahaExists());
            Assert.Equal((int)CWahaWrapper.EErrorCode.FAILED_CHECK_ExecuteJobList, waha.ExecuteJobList(true, Path.Combine(m_strRoot, "JobList.txt")));
        }

        [Fact]
        public void EtlJobList_IsReadThroughTheNativeHelper()
        {
            string strList = Path.Combine(m_strRoot, "JobList.txt");
            // A tab-separated list: a header row, then instance ID, job path and time stamp for
            // the instances 7 and 9.
            File.WriteAllText(strList, "INSTANCEID\tJOBPATH\tTIMESTAMP\n7\t\\Repo\\jobA\t2026/12/01 10:00:00\n9\t\\Repo\\jobB\t2026/12/02 11:00:00\n");
            CWahaWrapper waha = new CWahaWrapper();
            // The list file is set on the wrapper before ReadJobListFile runs; the row count and
            // the lookups then answer from the two rows.
            waha.SetJobListFile(strList);
            // A 260-character buffer, whose size is passed with each lookup.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(260);

            Assert.True(CImportDnhSvrMngr_ETL.ReadJobListFile());
            Assert.Equal(2U, waha.GetRowCount());
            // ID 9 gives the second row's path. ID 8 is in no row, so its lookup returns false.
            Assert.True(waha.GetJobPathByID(9, sb, 260));
            Assert.Equal("\\Repo\\jobB", sb.ToString());
            Assert.False(waha.GetJobPathByID(8, sb, 260));
        }

        [Fact]
        public void RegistrationInfoHtml_ForJobsUsersAndSchedules_WritesIndexHtml()
        {
            CSystemInfo s = LoadedSystem();
            CDneSvrDataMngr mngr = new CDneSvrDataMngr(false, CLogInfo.EServerModuleName.dneSvrMngr) { System = s, Option = new COptionInfo() };
            mngr.JobInfo.Add(21, new CUserInfo { JobID = 21, Name = "user21", SystemInfo = s });
            // FullPath gives each job its place in the management tree.
            mngr.JobInfo.Add(22, new CExportCsvInfo(s) { JobID = 22, Name = "csvjob22", FullPath = @"DataNatureの管理\ジョブ設定\CSVファイル出力設定\月次\csvjob22" });
            mngr.JobInfo.Add(23, new CSchedulingInfo(s) { JobID = 23, Name = "sched23", FullPath = @"DataNatureの管理\スケジュール運用設定\sched23" });
            CHtmlOption option = new CHtmlOption { IsCreateUser = true, IsCreateCSV = true, IsCreateSchedule = true };
            string strDir = Path.Combine(m_strRoot, "reg");

            // CreateHtml writes a top index.html plus one folder per requested kind: User,
            // ExportCsv and Schedule.
            Assert.True(new CHtmlMngr().CreateHtml(strDir, mngr, option));
            Assert.True(File.Exists(Path.Combine(strDir, "index.html")));
            System.Text.Encoding sjis = System.Text.Encoding.GetEncoding(932);
            Assert.Contains("<frame src=\"list.html\"", File.ReadAllText(Path.Combine(strDir, "Schedule", "index.html"), sjis));
            Assert.Contains("user21", File.ReadAllText(Path.Combine(strDir, "User", "list.html"), sjis));
            Assert.Contains("csvjob22", File.ReadAllText(Path.Combine(strDir, "ExportCsv", "list.html"), sjis));
            // Job ID 23 becomes the four-digit anchor 0023, used both by the list link and as the
            // id in the detail page.
            Assert.Contains("detail.html#0023\">sched23", File.ReadAllText(Path.Combine(strDir, "Schedule", "list.html"), sjis));
            Assert.Contains("id = \"0023\"", File.ReadAllText(Path.Combine(strDir, "Schedule", "detail.html"), sjis));
        }

        [Fact]
        public void RegisteredJobList_WithDataMatchingAndFileAppendJobsBeforeAnEtlJob_LinksEachContentsEntryToItsOwnSection()
        {
            CSystemInfo s = LoadedSystem();
            CDneSvrDataMngr mngr = new CDneSvrDataMngr(false, CLogInfo.EServerModuleName.dneSvrMngr) { System = s, Option = new COptionInfo() };
            mngr.JobInfo.Add(30, new CDataMatchingInfo(s) { JobID = 30, Name = "結合30", FullPath = @"DataNatureの管理\ジョブ設定\データ結合設定\結合30" });
            mngr.JobInfo.Add(31, new CFileAppendInfo(s) { JobID = 31, Name = "統合31", FullPath = @"DataNatureの管理\ジョブ設定\ファイル統合設定\統合31" });
            mngr.JobInfo.Add(32, new CEtlInfo(s) { JobID = 32, Name = "etl32", FullPath = @"DataNatureの管理\ジョブ設定\ETL機能\etl32" });
            string strDir = Path.Combine(m_strRoot, "reg");

            // Three kinds are requested. In the all-jobs list, the ETL section's heading id and
            // its contents link must both be 3.
            Assert.True(new CHtmlMngr().CreateHtml(strDir, mngr, new CHtmlOption { IsCreateDataMatching = true, IsCreateFileAppend = true, IsCreateETL = true }));
            string strList = File.ReadAllText(Path.Combine(strDir, "AllJobList", "list.html"), Encoding.GetEncoding(932));
            Assert.Contains("<h3 id = \"3\" class = \"Caption\">-ETL機能-</h3>", strList);
            Assert.Contains("<a href = \"#3\">ETL機能</a>", strList);
        }

        [Fact]
        public void WebReportDetail_TwoSourcesOfOneFileName_EachLinksToItsOwnItemNames()
        {
            CSystemInfo s = new CSystemInfo(null);
            Directory.CreateDirectory(Path.Combine(m_strRoot, "a"));
            Directory.CreateDirectory(Path.Combine(m_strRoot, "b"));
            CHtmlExportWebRepMngr web = new CHtmlExportWebRepMngr();
            // Both sources are named data.csv, in folders a and b, with different headers.
            web.SetExportWebReportInfo(new CExportWebReportInfo(s) { JobID = 1, Name = "w1", PathSource = Csv(Path.Combine("a", "data.csv"), "支店,売上") });
            web.SetExportWebReportInfo(new CExportWebReportInfo(s) { JobID = 2, Name = "w2", PathSource = Csv(Path.Combine("b", "data.csv"), "商品,数量") });
            string strDetail = Path.Combine(m_strRoot, "detail.html");
            Encoding sjis = Encoding.GetEncoding(932);

            Assert.True(web.CreateDetailHTML(strDetail, new CHtmlOption(), null));
            // The links to item-name pages are taken from the detail page and resolved against the
            // root, where the detail page was written.
            string[] links = System.Text.RegularExpressions.Regex.Matches(File.ReadAllText(strDetail, sjis), "href = \"(csv/[^\"]+)\"")
                .Cast<System.Text.RegularExpressions.Match>().Select(m => Path.Combine(m_strRoot, m.Groups[1].Value)).ToArray();
            // Two links, the first leading to 支店 and the second to 商品, show that each source got
            // its own item-name page although the file names are equal.
            Assert.Equal(2, links.Length);
            Assert.Contains("支店", File.ReadAllText(links[0], sjis));
            Assert.Contains("商品", File.ReadAllText(links[1], sjis));
        }

        [Fact]
        public void FileAppendDetail_OutputColumns_AreNumberedFromOneAsTheRelationTable()
        {
            CSystemInfo s = new CSystemInfo(null);
            CFileAppendInfo job = new CFileAppendInfo(s) { JobID = 3, Name = "fa", PathSource = Csv("base.csv", "コード,名前,売上", "1,佐藤,100") };
            // ColumnIndex 2 counts from 0 and picks 売上 from コード,名前,売上.
            job.ExportColumnProperty.Add(new CExportColumnPropertyForFileAppend { ColumnIndex = 2 });
            CHtml html = new CHtml { CsvItemNameHtmFolder = Path.Combine(m_strRoot, "csv"), CsvItemNameHtmlLinkFolder = "csv" };
            string strPage = Path.Combine(m_strRoot, "fa.html");

            Assert.True(new CHtmlFileAppendJob(job).CreateHTML(html, new CHtmlOption()));
            html.WriteHTML(strPage);
            // The output column is numbered 0001 and shows the source column as 3, counting from
            // 1, next to its name 売上.
            Assert.Matches("0001</td>\\s*<td[^>]*>3</td>\\s*<td[^>]*>売上<", File.ReadAllText(strPage, Encoding.GetEncoding(932)));
        }

        [Fact]
        public void Dne3Folder_JobsOfTheSixKinds_AreConvertedAndRegistered()
        {
            CSystemInfo s = LoadedSystem();
            // The conversion log is written into Log under the root.
            s.FolderLog = Path.Combine(m_strRoot, "Log");
            string strDne3 = Path.Combine(m_strRoot, "dne3");
            Directory.CreateDirectory(strDne3);
            string strSpx = Path.Combine(strDne3, "ext.spx");
            // The spx file is written with every byte inverted by XOR 0xFF.
            File.WriteAllBytes(strSpx, System.Text.Encoding.ASCII.GetBytes("[ODBC]\r\nDataSource=NoSuchDsn\r\nUser=u\r\nPasswd=p\r\n").Select(b => (byte)(b ^ 0xFF)).ToArray());
            // The shared head declares one record with state 0 and a creation time, which comes
            // back as the job's DateCreate.
            string strHead = "[Head]\r\nRecCount=1\r\n[Data1]\r\nState=0\r\nTimeCreate=2009/04/01 10:00:00\r\n";
            File.WriteAllText(Path.Combine(strDne3, "Extra.de3"), strHead + "Process=ext\r\nPathSpx=" + strSpx + "\r\nPathCsv=C:\\out\\ext.csv\r\n");
            File.WriteAllText(Path.Combine(strDne3, "Clean.de3"), strHead + "Process=cle\r\nPathSdf=C:\\in\\a.csv\r\nPathCle=C:\\in\\a.cle\r\nPathCsv=C:\\out\\cle.csv\r\n");
            // A split job with TypeSelect 1, expected back with REFERENCE naming.
            File.WriteAllText(Path.Combine(strDne3, "Sumry.de3"), strHead + "Process=split\r\nType=1\r\nPathBase=C:\\in\\a.csv\r\nLineDelimiter=1\r\nMaxSelectFiles=5\r\nTypeSelect=1\r\nDirExport=C:\\out\r\n");
            File.WriteAllText(Path.Combine(strDne3, "EtlDt.de3"), strHead + "Process=etl\r\nJobId=77\r\n");
            // A join whose Sub1 section lists two output columns: source column 1 (FileType 0) and
            // master column 3 (FileType 1). They come back as 1,-3, and TypeOrder 2 comes back as
            // MASTER order.
            File.WriteAllText(Path.Combine(strDne3, "Conec.de3"), strHead + "Process=join\r\nType=1\r\nPathBase=C:\\in\\a.csv\r\nPathMaster=C:\\in\\m.csv\r\nIdxBase=2\r\nIdxMaster=1\r\nTypeMatching=1\r\nTypeOrder=2\r\nCntOutputClms=2\r\n" +
                "[Sub1]\r\nFileType1=0\r\nIdxOrg1=1\r\nFileType2=1\r\nIdxOrg2=3\r\n");
            // Two records: an ExApp job with a quoted parameter and success code 3, and a second
            // record with State 1 that must not become a job, as Single() below requires.
            File.WriteAllText(Path.Combine(strDne3, "ExApp.de3"), strHead.Replace("RecCount=1", "RecCount=2") + "Process=backup\r\nPathApp=C:\\tools\\bk.exe\r\nParam=\"-all\"\r\nTableCountSuccess=1\r\n[Success1]\r\nRetuenCode1=3\r\n[Data2]\r\nState=1\r\nProcess=deleted\r\n");
            CDneSvrDataMngr mngr = new CDneSvrDataMngr(false, CLogInfo.EServerModuleName.dneSvrMngr) { System = s };
            TreeView tree = new TreeView();
            // The tree holds Root_UI, then JobSetting, then one root per converted kind, each
            // added with its name as both key and text.
            TreeNode jobSetting = tree.Nodes.Add("Root_UI", "Root_UI").Nodes.Add("JobSetting", "JobSetting");
            foreach (string strRoot in new[] { "Root_Extract", "Root_Cleansing", "Root_Summary", "Root_Etl", "Root_Append", "Root_ExApp" }) jobSetting.Nodes.Add(strRoot, strRoot);

            // Load, Convert and Register run in this order; CloseLog runs before the log file is
            // checked.
            CDne3ConvertMngr conv = new CDne3ConvertMngr(strDne3, mngr, tree);
            conv.Load();
            conv.Convert();
            conv.Register();
            conv.CloseLog();

            CExtractInfo ext = mngr.JobInfo.Values.OfType<CExtractInfo>().Single();
            Assert.Equal(@"C:\out\ext.csv", ext.PathExport);
            Assert.Equal(new DateTime(2009, 4, 1, 10, 0, 0), ext.DateCreate);
            Assert.Equal(@"C:\in\a.cle", mngr.JobInfo.Values.OfType<CCleansingInfo>().Single().PathCle);
            CSummaryInfo split = mngr.JobInfo.Values.OfType<CSummaryInfo>().Single();
            Assert.Equal(CSummaryInfo.ESummaryKind.SPLIT, split.SummaryKind);
            Assert.Equal(CSummaryInfo.ENamingKind.REFERENCE, split.NamingKind);
            Assert.Equal(77UL, mngr.JobInfo.Values.OfType<CEtlInfo>().Single().WahaID);
            CAppendInfo join = mngr.JobInfo.Values.OfType<CAppendInfo>().Single();
            Assert.Equal(CAppendInfo.EAppendKind.JOIN, join.AppendKind);
            Assert.Equal(CAppendInfo.EExportOrder.MASTER, join.ExportOrder);
            Assert.Equal("1,-3", join.ExportColumnPropertyString);
            CExAppInfo exApp = mngr.JobInfo.Values.OfType<CExAppInfo>().Single();
            // The quotes around -all are removed.
            Assert.Equal("-all", exApp.ExecuteProgram.Parameter);
            Assert.Equal("3", exApp.RetuenCodeSuccess.Single().Explanation);
            // Under each of the six roots, the first child is a folder named DNE3.2 added during
            // registration.
            foreach (TreeNode root in jobSetting.Nodes) Assert.Equal("DNE3.2", root.Nodes[0].Text);
            Assert.True(File.Exists(conv.PathLog));
        }
    }

    /// <summary>
    /// One server folder for the job manager's tests, made once: HKLM AppPath, the programs beside the job manager,
    /// the inputs, a system file written through 019's job classes with one job of each kind and two schedules, the
    /// options' mail settings (an SMTP port of this machine) and the log daemon the programs log to.
    /// </summary>
    public class Part019JobMngrFixture : IDisposable
    {
        private const string REG_KEY = @"SOFTWARE\FENTEREX\DataNature Smart Server\4.0.0.0";
        /// <summary>
        /// One folder per fixture instance, shared by every test of Part019JobMngrTests.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "p019j_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Jobs keyed by kind name, or by the key given to Add; the tests look jobs up by these
        /// keys.
        /// </summary>
        public readonly Dictionary<string, CJobInfo> Jobs = new Dictionary<string, CJobInfo>();
        /// <summary>
        /// A loopback port that was free when the constructor probed it. The options send mail
        /// there, and the alert test listens on it.
        /// </summary>
        public readonly int SmtpPort;
        private readonly object m_oldAppPath;
        /// <summary>
        /// The log daemon started at the end of the constructor; Dispose kills it.
        /// </summary>
        private readonly Process m_Daemon;

        public string P(string strName) { return Path.Combine(Root, strName); }

        public Part019JobMngrFixture()
        {
            // Created and not kept; only the work its constructor does is used here.
            new Part022DatabaseFixture();
            string strServer = P("Server");
            Directory.CreateDirectory(Path.Combine(strServer, "Info"));
            Directory.CreateDirectory(P("out"));
            File.Copy(Path.Combine(Part019Tests.RepoDir(), "019_DRAVAVEXDorriNia", "Info", "DneSvrMngr.def"), Path.Combine(strServer, "Info", "DneSvrMngr.def"));
            // Programs and libraries from the test output go beside the job manager.
            foreach (string strFile in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory)) File.Copy(strFile, Path.Combine(strServer, Path.GetFileName(strFile)));
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(REG_KEY))
            {
                m_oldAppPath = key.GetValue("AppPath");
                key.SetValue("AppPath", Root);
            }
            // The cleansing inputs come from the repository's example folder.
            string strSample = Path.Combine(Part019Tests.RepoDir(), "examples", "Example008", "sample");
            Encoding sjis = Encoding.GetEncoding(932);
            // Written in code page 932. 東京 sums to 130 in 売上, and the 東京 りんご row alone reaches
            // 100.
            File.WriteAllText(P("sales.csv"), "支店,商品,売上,数量\r\n東京,りんご,100,4\r\n東京,みかん,30,3\r\n大阪,りんご,50,2\r\n", sjis);
            File.WriteAllText(P("branch.csv"), "支店,地域\r\n東京,関東\r\n大阪,関西\r\n", sjis);
            // the template list the engine stand-in reads (ID, type, name, row and column levels, graph, alert conditions)
            File.WriteAllText(P("sales.thm"), "ID,種類,名称,行,列\r\n1,TEIKEI_CROSS,支店別売上,1,1\r\n2,TEIKEI_LIST_TRANS,売上一覧,0,0\r\n3,TEIKEI_PDF_CROSS,支店別売上(帳票),1,1\r\n4,TEIKEI_BUTTON,売上アラート,0,0,,高売上:売上>=100\r\n", Encoding.UTF8);
            // A UTF-8 copy of the same rows, which Output sets as the source of every output job.
            File.WriteAllText(P("sales_utf8.csv"), File.ReadAllText(P("sales.csv"), sjis), Encoding.UTF8);

            CSystemInfo s = new CSystemInfo(null);
            // Extract reads the file Data/Part022_pg.ecox from the test output folder.
            Add(s, new CExtractInfo(s) { PathSpx = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Part022_pg.ecox"), PathExport = P("out/ext.csv") });
            Add(s, new CCleansingInfo(s) { PathSource = Path.Combine(strSample, "staff.csv"), PathCle = Path.Combine(strSample, "staff.clex"), PathExport = P("out/cle.csv") });
            CDataMatchingInfo dm = new CDataMatchingInfo(s) { PathSource = P("sales.csv"), PathMaster1 = P("branch.csv"), PathExport = P("out/joined.csv") };
            dm.DataMatchingRelations.Add(new CDataMatchingRelation { MasterFileID = CDataMatchingInfo.EMasterFileKind.MASTER1, SourceKeyItem = 0, MasterKeyItem = 0 });
            // Column numbers count from 1 here: source column 1 is 支店 and master column 2 is 地域,
            // which gives the 東京,関東 rows the DataMatching test looks for.
            dm.ExportColumnProperty.Add(new CExportColumnPropertyForDataMatching { ExportFileColumnKind = CDataMatchingInfo.EExportFileColumnKind.SOURCE, ColumnIndex = 1 });
            dm.ExportColumnProperty.Add(new CExportColumnPropertyForDataMatching { ExportFileColumnKind = CDataMatchingInfo.EExportFileColumnKind.MASTER1, ColumnIndex = 2 });
            Add(s, dm);
            CExportCsvInfo csv = Output(new CExportCsvInfo(s));
            csv.ExportCsvDetailedInfo.Add(2, new CExportCsvDetailedInfo { SystemInfo = s, ID = 2, TeikeiType = CImportHelper.ETeikeiType.TEIKEI_LIST_TRANS, IsExport = true, PathExport = P("out/list.csv") });
            CExportExcelInfo excel = Output(new CExportExcelInfo(s));
            // An .xls book with the sheet 支店別, which Excel_RunsDnepOutput opens with HSSF.
            excel.ExportExcelDetailedInfo.Add(1, new CExportExcelDetailedInfo { SystemInfo = s, ID = 1, TeikeiType = CImportHelper.ETeikeiType.TEIKEI_CROSS, IsExport = true, PathExport = P("out/sales.xls"), SheetName = "支店別" });
            CExportPdfInfo pdf = Output(new CExportPdfInfo(s));
            pdf.ExportPdfDetailedInfo.Add(3, new CExportPdfDetailedInfo { SystemInfo = s, ID = 3, TeikeiType = CImportHelper.ETeikeiType.TEIKEI_PDF_CROSS, IsExport = true, PathExport = P("out/sales.pdf") });
            CExportHtmlInfo html = Output(new CExportHtmlInfo(s));
            html.ExportHtmlDetailedInfo.Add(1, new CExportHtmlDetailedInfo { SystemInfo = s, ID = 1, TeikeiType = CImportHelper.ETeikeiType.TEIKEI_CROSS, IsExport = true, PathExport = P("out/sales.html") });
            CExportDataNatureInfo dn = Output(new CExportDataNatureInfo(s) { PathExport = P("out/sales.dsf"), ActionType = CExportDataNatureInfo.EActionType.ALL });
            // Template 4 carries the condition 売上>=100, met by the 東京 りんご row.
            dn.CheckTemplateInfo.Add(4, true);
            // The six jobs are keyed by kind; the ETL job names tool ID 7.
            foreach (CJobInfo job in new CJobInfo[] { csv, excel, pdf, html, dn, new CEtlInfo(s) { WahaID = 7 } }) Add(s, job);
            CSchedulingInfo failing = new CSchedulingInfo(s) { Name = "failing" };
            foreach (string strJob in new[] { "first", "second", "third" })
            {
                CExAppInfo exApp = new CExAppInfo(s);
                exApp.ExecuteProgram.PathApp = "/bin/sh";
                // Each program writes ran into out/<key>.txt and exits 0, except second, which
                // exits 3; the schedule lists the three jobs in this order.
                exApp.ExecuteProgram.Parameter = string.Format("-c \"echo ran > {0}; exit {1}\"", P("out/" + strJob + ".txt"), strJob == "second" ? 3 : 0);
                // The keys first, second and third keep the three ExApp jobs apart; keyed by kind,
                // the second Add would throw on the duplicate key.
                Add(s, exApp, strJob);
                failing.SelectedJobInfo.Add(new CSelectedJobInfo { ID = exApp.JobID, FuncKind = exApp.FuncKind });
            }
            // The two schedules share a kind too, so they get the keys failing and alert.
            Add(s, failing, "failing");
            CSchedulingInfo alert = new CSchedulingInfo(s);
            alert.SelectedJobInfo.Add(new CSelectedJobInfo { ID = dn.JobID, FuncKind = dn.FuncKind });
            // The mail settings are read into a local, changed and assigned back, so the change
            // reaches the schedule even if the property returns a copy.
            CSchedulingInfo.stMailDataAlert mail = alert.MailDataAlert;
            mail.eUseDefault = CSchedulingInfo.EMailAlertDefault.NONE;
            mail.eMailDataAlertKind = CSchedulingInfo.EMailDataAlertKind.ALERT;
            // Address ID 1 matches the ID of the single address added to the options' ToMasterInfo
            // below.
            mail.lstAddress.Add(new CSchedulingInfo.stAddress { ulID = 1, eAddressType = CSchedulingInfo.EAddressType.TO });
            alert.MailDataAlert = mail;
            Add(s, alert, "alert");

            // Port 0 lets the system pick a free port. The listener stops at once, leaving the
            // port for the alert test's sink to open later.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            SmtpPort = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // Mail goes to the loopback address at that port, with data alert mail switched on.
            COptionInfo option = new COptionInfo { SmtpServer = "127.0.0.1", SmtpPort = SmtpPort, From = "dn@localhost", UseMailDataAlert = COptionInfo.EUseMailAlert.YES };
            option.ToMasterInfo.Add(new CMailAddressInfo("ops", "ops@localhost", false, 1));
            // saving the system file writes its logging port to HKLM Logging\TCP, where the daemon and the programs read it
            int nPort;
            CCommonFile.GetLoggingTcpPort(out nPort);
            // The port from GetLoggingTcpPort is kept when it is positive; otherwise 4701 is used.
            s.Port_Logging = (uint)(nPort > 0 ? nPort : 4701);
            // The system file is written last, once every job has its ID, with no security
            // entries.
            Part019Tests.MakeSystemFile(s, option, new CJobInfo[0], Jobs.Values).Save(s.PathSystemFile);

            // The daemon gets the log folder as its only argument.
            m_Daemon = Start("dneLogdV4.exe", string.Format("\"{0}\"", P("Log")));
            // The JobDetailed folder shows the daemon is up; if it has not appeared within 30
            // seconds, the constructor fails.
            Assert.True(WaitFor(() => Directory.Exists(P("Log/JobDetailed"))), "the log daemon did not start");
        }

        private void Add(CSystemInfo s, CJobInfo job, string strKey = null)
        {
            job.JobID = s.GetID();
            // A name that is empty or still 新しいジョブ becomes job_ plus the kind; any other name is
            // kept.
            job.Name = job.Name == "新しいジョブ" || string.IsNullOrEmpty(job.Name) ? "job_" + job.FuncKind : job.Name;
            Jobs.Add(strKey ?? job.FuncKind.ToString(), job);
        }

        private T Output<T>(T job) where T : CExportFileInfo
        {
            // Output jobs read the UTF-8 copy and the template list, and create no new templates.
            job.PathSource = P("sales_utf8.csv");
            job.PathTheme = P("sales.thm");
            job.ExecuteNewTemplate = false;
            return job;
        }

        public Process Start(string strExe, string strArguments)
        {
            // The program starts from the Server folder through Mono; UseShellExecute false lets
            // the environment variables reach it.
            ProcessStartInfo psi = new ProcessStartInfo("mono", string.Format("\"{0}\" {1}", P("Server/" + strExe), strArguments)) { UseShellExecute = false };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            // With a local: prefix, Mono writes event log entries as files under the given folder.
            psi.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + P("eventlog");
            return Process.Start(psi);
        }

        /// <summary>dnepJobMngr.exe as the server manager starts it; its exit code (the low byte on Linux).</summary>
        public int Run(string strJob)
        {
            // Every job is started with the literal X in the kind position and told apart by its
            // ID alone. An unknown key sends 9999, which no job has.
            using (Process p = Start("dnepJobMngr.exe", string.Format("Task X {0} 0", Jobs.ContainsKey(strJob) ? Jobs[strJob].JobID : 9999)))
            {
                // A run longer than three minutes fails the assertion instead of blocking the test
                // run.
                Assert.True(p.WaitForExit(180000));
                return p.ExitCode;
            }
        }

        /// <summary>The daemon's job log entries of a job, once there are nCount (it writes its file once a second).</summary>
        public List<XmlElement> JobLog(string strJob, int nCount = 1)
        {
            List<XmlElement> list = new List<XmlElement>();
            WaitFor(() =>
            {
                XmlDocument doc = new XmlDocument();
                // The log file can be missing or half written while the daemon saves it, so a
                // failed load counts as not ready yet.
                try { doc.Load(P("Log/Job.dnlog")); } catch (Exception) { return false; }
                // Selects the entries whose IdJob child equals the job's ID.
                list = doc.SelectNodes(string.Format("//Job[IdJob='{0}']", Jobs[strJob].JobID)).Cast<XmlElement>().ToList();
                // Finished once there are at least nCount entries; after the time limit, the last
                // list read is returned as it is.
                return list.Count >= nCount;
            });
            return list;
        }

        public static bool WaitFor(Func<bool> fnDone)
        {
            // Polls every 200 ms for up to 30 seconds, then asks once more. The result therefore
            // reflects the final state even when the deadline passed between two checks.
            DateTime dtEnd = DateTime.Now.AddSeconds(30);
            while (!fnDone() && DateTime.Now < dtEnd) Thread.Sleep(200);
            return fnDone();
        }

        public void Dispose()
        {
            // The daemon is killed only while it is still running, because Kill on an exited
            // process throws.
            if (!m_Daemon.HasExited) m_Daemon.Kill();
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(REG_KEY))
            {
                if (m_oldAppPath != null) key.SetValue("AppPath", m_oldAppPath);
                else key.DeleteValue("AppPath", false);
            }
            // Errors from files still held open are swallowed so the folder delete cannot fail the
            // test run.
            try { Directory.Delete(Root, true); } catch (Exception) { }
        }
    }

    /// <summary>
    /// The job manager dnepJobMngr.exe (019 JobMngr) running each kind of job of the system file, the way the job
    /// programs read their arguments, with the job logs and the data-alert mail.
    /// </summary>
    public class Part019JobMngrTests : IClassFixture<Part019JobMngrFixture>
    {
        /// <summary>
        /// xUnit creates the fixture once for all tests of this class and disposes it after the
        /// last one, so the tests share the installation, the daemon and the job logs.
        /// </summary>
        private readonly Part019JobMngrFixture F;

        public Part019JobMngrTests(Part019JobMngrFixture fixture) { F = fixture; }

        /// <summary>
        /// Output files are read in code page 932.
        /// </summary>
        private string Read(string strName) { return File.ReadAllText(F.P(strName), Encoding.GetEncoding(932)); }

        [Fact]
        public void Extract_RunsDnepDBAccessOnTheDsn()
        {
            // Exit code 0, and the extracted file must hold rows from the database.
            Assert.Equal(0, F.Run("EXTRACT"));
            Assert.Contains("Aoki", Read("out/ext.csv"));
        }

        [Fact]
        public void Cleansing_RunsDnepCleasing()
        {
            Assert.Equal(0, F.Run("CLEANSING"));
            // Exit code 0, and the cleansed file must contain the expected converted entry.
            Assert.Contains("A003-鈴木一郎", Read("out/cle.csv"));
        }

        [Fact]
        public void DataMatching_RunsDnepFileTrans()
        {
            Assert.Equal(0, F.Run("DATA_MATCHING"));
            // The joined output pairs 東京 with its region 関東.
            Assert.Contains("東京,関東", Read("out/joined.csv"));
        }

        [Fact]
        public void Csv_RunsDnepOutput_AndTheJobAndItsDetailedLogAreWritten()
        {
            Assert.Equal(0, F.Run("CSV"));
            Assert.Contains("大阪,りんご,50", Read("out/list.csv"));
            // the detailed log was opened before dnepOutput wrote to it and closed (saved) after
            XmlElement job = F.JobLog("CSV").Last();
            Assert.Equal(CLogInfo.STR_STATUS_NORMAL, job.GetAttribute("status"));
            // The detailed log is named after the run's IdJobExecut and must mention
            // dnepOutput.exe, the program the job manager started.
            string strDetail = File.ReadAllText(F.P("Log/JobDetailed/" + job["IdJobExecut"].InnerText + ".dnlog"));
            Assert.Contains("dnepOutput.exe", strDetail);
        }

        [Fact]
        public void Excel_RunsDnepOutput()
        {
            Assert.Equal(0, F.Run("EXCEL"));
            using (FileStream fs = File.OpenRead(F.P("out/sales.xls")))
            {
                // The sheet 支店別 must exist in the .xls book.
                Assert.NotNull(new NPOI.HSSF.UserModel.HSSFWorkbook(fs).GetSheet("支店別"));
            }
        }

        [Fact]
        public void Pdf_RunsDnepOutput()
        {
            Assert.Equal(0, F.Run("PDF"));
            // %PDF is the header every PDF file starts with.
            Assert.StartsWith("%PDF", File.ReadAllText(F.P("out/sales.pdf")));
        }

        [Fact]
        public void Html_RunsDnepOutput()
        {
            Assert.Equal(0, F.Run("HTML"));
            // The page must show 130, the 東京 total of 100 + 30.
            Assert.Contains("130", Read("out/sales.html"));
        }

        [Fact]
        public void DataNature_RunsDnepOutput()
        {
            Assert.Equal(0, F.Run("DATANATURE"));
            // The .dsf output must hold the source row 大阪,りんご.
            Assert.Contains("大阪,りんご", File.ReadAllText(F.P("out/sales.dsf")));
        }

        [Fact]
        public void Etl_WithNoToolInstalled_ReturnsTheNotInstalledCode_AndAJobNotInTheFileReturns1()
        {
            // The ETL code is masked to its low byte, like every exit code here, and the run must
            // be logged with error status.
            Assert.Equal((int)CWahaWrapper.EErrorCode.FAILED_CHECK_Execute & 0xFF, F.Run("ETL"));
            Assert.Equal(CLogInfo.STR_STATUS_ERROR, F.JobLog("ETL").Last().GetAttribute("status"));
            // A key not in Jobs sends 9999, and the job manager exits with 1.
            Assert.Equal(1, F.Run("no such job"));
        }

        [Fact]
        public void Schedule_StopsWithTheFailingJobsCode_AndItsJobsShareOneExecuteID()
        {
            // second exits 3, so the schedule returns 3 and third never runs, while first has
            // already written its file.
            Assert.Equal(3, F.Run("failing"));
            Assert.True(File.Exists(F.P("out/first.txt")));
            Assert.False(File.Exists(F.P("out/third.txt")));
            // The schedule and the jobs it ran are logged under one execute ID.
            string strID = F.JobLog("failing").Last()["IdJobExecut"].InnerText;
            Assert.Equal(strID, F.JobLog("first").Last()["IdJobExecut"].InnerText);
            Assert.Equal(strID, F.JobLog("second").Last()["IdJobExecut"].InnerText);
            Assert.Equal(CLogInfo.STR_STATUS_ERROR, F.JobLog("failing").Last().GetAttribute("status"));
        }

        [Fact]
        public void AlertSchedule_SendsTheDataAlertMail_OrLogsWhyItCouldNot()
        {
            // The sink listens on the port the options name before the job manager runs, and
            // ReceiveMail takes the message on a pool thread.
            TcpListener sink = new TcpListener(IPAddress.Loopback, F.SmtpPort);
            sink.Start();
            System.Threading.Tasks.Task<string> mail = System.Threading.Tasks.Task.Run(() => ReceiveMail(sink));
            Assert.Equal(0, F.Run("alert"));
            // Waits up to 30 seconds for the mail. The sink stops in either case, so nothing
            // listens during the second run.
            bool fArrived = mail.Wait(30000);
            sink.Stop();
            Assert.True(fArrived);
            // The mail names the met condition 高売上 and the 東京 branch whose row met it.
            Assert.Contains("高売上", mail.Result);
            Assert.Contains("東京", mail.Result);

            // with no SMTP server the mail's own failure message goes to the schedule's job detailed log
            Assert.Equal(0, F.Run("alert"));
            XmlElement job = F.JobLog("alert", 2).Last();
            Assert.Contains("dnepJobMngr.exe", File.ReadAllText(F.P("Log/JobDetailed/" + job["IdJobExecut"].InnerText + ".dnlog")));
        }

        /// <summary>A one-message SMTP server: answers the commands and returns the message's decoded text.</summary>
        private static string ReceiveMail(TcpListener listener)
        {
            // Accepts one connection; the client and its stream are both disposed once the message
            // is read.
            using (TcpClient client = listener.AcceptTcpClient())
            using (NetworkStream ns = client.GetStream())
            {
                StreamReader reader = new StreamReader(ns, Encoding.ASCII);
                // The writer flushes each line and ends it with CRLF, as SMTP needs.
                StreamWriter writer = new StreamWriter(ns, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                writer.WriteLine("220 sink");
                List<string> data = new List<string>();
                // Commands are read until QUIT or until the connection ends, and each one is
                // answered with 250.
                for (string strLine = reader.ReadLine(); strLine != null && !strLine.StartsWith("QUIT"); strLine = reader.ReadLine())
                {
                    // After DATA, lines are collected up to the lone dot, and the 250 that follows
                    // answers the end of the message.
                    if (strLine.StartsWith("DATA"))
                    {
                        writer.WriteLine("354 go on");
                        for (strLine = reader.ReadLine(); strLine != "."; strLine = reader.ReadLine()) data.Add(strLine);
                    }
                    writer.WriteLine("250 ok");
                }
                // 221 closes the session after QUIT or after the client has stopped sending.
                writer.WriteLine("221 bye");
                // SkipWhile drops the header lines up to the first empty line. The rest are joined
                // and decoded as one base64 block of UTF-8 text, so a body that is not base64
                // makes Convert throw.
                return Encoding.UTF8.GetString(Convert.FromBase64String(string.Concat(data.SkipWhile(l => l.Length > 0))));
            }
        }
    }
}
