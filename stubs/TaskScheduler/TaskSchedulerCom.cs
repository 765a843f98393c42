// Stand-in for the Windows Task Scheduler COM interfaces (ITaskScheduler, ITask, ITaskTrigger,
// IEnumWorkItems and the CTaskScheduler class) that 021 calls. There is no Task Scheduler under
// Mono: this plain stand-in keeps each task as an XML file in a folder of the current user and
// answers the calls from those files. Compiled into dneTaskSche (021).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Xml.Linq;

namespace DRAVAVEX.DorriNia
{
	/// <summary>タスクの設定フラグ</summary>
	[Flags]
	public enum TaskFlags
	{
		None = 0,
		Interactive = 0x1,
		DeleteWhenDone = 0x2,
		Disabled = 0x4,
		StartOnlyIfIdle = 0x10,
		KillOnIdleEnd = 0x20,
		Hidden = 0x200,
		RunOnlyIfLoggedOn = 0x2000,
	}

	/// <summary>タスクの状態</summary>
	public enum TaskStatus
	{
		Ready = 0x41300,
		Running = 0x41301,
		Disabled = 0x41302,
		NeverRun = 0x41303,
		NoMoreRuns = 0x41304,
		NotScheduled = 0x41305,
		Terminated = 0x41306,
		NoTriggers = 0x41307,
	}

	/// <summary>SYSTEMTIME 構造体</summary>
	[StructLayout(LayoutKind.Sequential, Pack = 2)]
	public sealed class SystemTimeClass
	{
		public short Year, Month, DayOfWeek, Day, Hour, Minute, Second, Milliseconds;

		public SystemTimeClass() { }

		public SystemTimeClass(DateTime value)
		{
			Set(value);
		}

		/// <summary>無効な日時（まだ値が入っていない状態）の新しいインスタンス</summary>
		public static SystemTimeClass MinValue
		{
			get { return new SystemTimeClass(); }
		}

		public bool IsInvalid
		{
			get { return this.Year == 0; }
		}

		public DateTime ToDateTime()
		{
			return new DateTime(this.Year, this.Month, this.Day, this.Hour, this.Minute, this.Second, this.Milliseconds);
		}

		internal void Set(DateTime value)
		{
			this.Year = (short)value.Year; this.Month = (short)value.Month; this.DayOfWeek = (short)value.DayOfWeek;
			this.Day = (short)value.Day; this.Hour = (short)value.Hour; this.Minute = (short)value.Minute;
			this.Second = (short)value.Second; this.Milliseconds = (short)value.Millisecond;
		}
	}

	internal interface ITaskTrigger
	{
		HResult SetTrigger(TaskTrigger trigger);
		HResult GetTrigger(TaskTrigger trigger);
	}

	internal interface ITask
	{
		HResult GetApplicationName(out IntPtr name);
		HResult SetApplicationName(string name);
		HResult GetParameters(out IntPtr parameters);
		HResult SetParameters(string parameters);
		HResult GetWorkingDirectory(out IntPtr directory);
		HResult SetWorkingDirectory(string directory);
		HResult GetPriority(out ProcessPriorityClass priority);
		HResult SetPriority(ProcessPriorityClass priority);
		HResult GetMaxRunTime(out int milliseconds);
		HResult SetMaxRunTime(int milliseconds);
		HResult CreateTrigger(out short index, out ITaskTrigger trigger);
		HResult DeleteTrigger(short index);
		HResult GetTrigger(short index, out ITaskTrigger trigger);
		HResult GetTriggerString(short index, out IntPtr text);
		HResult GetTriggerCount(out short count);
		HResult GetRunTimes(SystemTimeClass begin, SystemTimeClass end, ref short count, out IntPtr runTimes);
		HResult GetNextRunTime(SystemTimeClass next);
		HResult GetIdleWait(out short idleMinutes, out short deadlineMinutes);
		HResult SetIdleWait(short idleMinutes, short deadlineMinutes);
		HResult Run();
		HResult Terminate();
		HResult EditWorkItem(IntPtr hWnd, int reserved);
		HResult GetMostRecentRunTime(SystemTimeClass last);
		HResult GetStatus(out TaskStatus status);
		HResult GetExitCode(out int exitCode);
		HResult GetComment(out IntPtr comment);
		HResult SetComment(string comment);
		HResult GetCreator(out IntPtr creator);
		HResult SetCreator(string creator);
		HResult GetWorkItemData(out short length, out IntPtr data);
		HResult SetWorkItemData(short length, byte[] data);
		HResult GetFlags(out TaskFlags flags);
		HResult SetFlags(TaskFlags flags);
		HResult SetAccountInformation(string account, string password);
		HResult GetAccountInformation(out IntPtr account);
	}

	internal interface ITaskScheduler
	{
		HResult GetTargetComputer(out IntPtr computer);
		HResult SetTargetComputer(string computer);
		HResult Delete(string name);
		HResult Enum(out IEnumWorkItems items);
		HResult Activate(string name, ref Guid iid, out ITask task);
		HResult NewWorkItem(string name, ref Guid clsid, ref Guid iid, out ITask task);
	}

	/// <summary>タスクを XML ファイルとして保存するタスクスケジューラ</summary>
	internal class TaskSchedulerClass : ITaskScheduler
	{
		string computer = Environment.MachineName;

		internal static string Folder
		{
			get
			{
				string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Tasks");
				Directory.CreateDirectory(folder);
				return folder;
			}
		}

		internal static string PathOf(string name)
		{
			return Path.Combine(Folder, name + ".job");
		}

		public HResult GetTargetComputer(out IntPtr computer)
		{
			computer = Marshal.StringToCoTaskMemUni(@"\\" + this.computer);
			return HResult.OK;
		}

		/// <summary>
		/// Only records the name that GetTargetComputer returns. The Windows Task Scheduler then
		/// works on that computer's tasks, but every call here still reads and writes the current
		/// user's local folder.
		/// </summary>
		public HResult SetTargetComputer(string computer)
		{
			this.computer = string.IsNullOrEmpty(computer) ? Environment.MachineName : computer.TrimStart('\\');
			return HResult.OK;
		}

		public HResult Delete(string name)
		{
			if (!File.Exists(PathOf(name)))
				return HResult.CorFileNotFound;
			File.Delete(PathOf(name));
			return HResult.OK;
		}

		public HResult Enum(out IEnumWorkItems items)
		{
			items = new TaskFileEnumerator(Directory.GetFiles(Folder, "*.job"));
			return HResult.OK;
		}

		public HResult Activate(string name, ref Guid iid, out ITask task)
		{
			task = null;
			if (!File.Exists(PathOf(name)))
				return HResult.CorFileNotFound;
			task = TaskFile.Load(name);
			return HResult.OK;
		}

		public HResult NewWorkItem(string name, ref Guid clsid, ref Guid iid, out ITask task)
		{
			task = null;
			if (File.Exists(PathOf(name)))
				return HResult.FileExists;
			task = new TaskFile(name);
			return HResult.OK;
		}
	}

	/// <summary>タスクファイルの列挙</summary>
	sealed class TaskFileEnumerator : IEnumWorkItems
	{
		readonly string[] files;
		int position;

		public TaskFileEnumerator(string[] files)
		{
			this.files = files;
		}

		public HResult Next(int taskNumber, out IntPtr fileNames, IntPtr fetchedNumber)
		{
			fileNames = IntPtr.Zero;
			if (this.position >= this.files.Length)
				return HResult.False;
			fileNames = Marshal.AllocCoTaskMem(IntPtr.Size);
			Marshal.WriteIntPtr(fileNames, Marshal.StringToCoTaskMemUni(Path.GetFileName(this.files[this.position++])));
			return HResult.OK;
		}

		public HResult Skip(int numberOfToSkip)
		{
			this.position += numberOfToSkip;
			return this.position <= this.files.Length ? HResult.OK : HResult.False;
		}

		public HResult Reset()
		{
			this.position = 0;
			return HResult.OK;
		}

		public HResult Clone(out IEnumWorkItems cloned)
		{
			cloned = new TaskFileEnumerator(this.files) { position = this.position };
			return HResult.OK;
		}
	}

	/// <summary>トリガー（タスクの何番目のトリガーか）</summary>
	sealed class TaskFileTrigger : ITaskTrigger
	{
		readonly TaskFile task;
		readonly int index;

		public TaskFileTrigger(TaskFile task, int index)
		{
			this.task = task;
			this.index = index;
		}

		public HResult SetTrigger(TaskTrigger trigger)
		{
			this.task.Triggers[this.index] = trigger.Clone();
			return HResult.OK;
		}

		public HResult GetTrigger(TaskTrigger trigger)
		{
			IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(TaskTrigger)));
			try
			{
				Marshal.StructureToPtr(this.task.Triggers[this.index], ptr, false);
				Marshal.PtrToStructure(ptr, trigger);
			}
			finally
			{
				Marshal.FreeCoTaskMem(ptr);
			}
			return HResult.OK;
		}
	}

	/// <summary>1 つのタスク（XML ファイル 1 つ）</summary>
	sealed class TaskFile : ITask, IPersistFile
	{
		readonly string name;
		string application = "", parameters = "", workingDirectory = "", comment = "", creator = "", account = "";
		ProcessPriorityClass priority = ProcessPriorityClass.Normal;
		int maxRunTime = 72 * 60 * 60 * 1000;
		short idleMinutes = 10, deadlineMinutes = 60;
		TaskFlags flags;
		byte[] data = new byte[0];
		DateTime lastRun = DateTime.MinValue;
		int exitCode;
		internal readonly List<TaskTrigger> Triggers = new List<TaskTrigger>();

		public TaskFile(string name)
		{
			this.name = name;
		}

		static IntPtr Str(string value)
		{
			return Marshal.StringToCoTaskMemUni(value ?? "");
		}

		public HResult GetApplicationName(out IntPtr name) { name = Str(this.application); return HResult.OK; }
		public HResult SetApplicationName(string name) { this.application = name; return HResult.OK; }
		public HResult GetParameters(out IntPtr parameters) { parameters = Str(this.parameters); return HResult.OK; }
		public HResult SetParameters(string parameters) { this.parameters = parameters; return HResult.OK; }
		public HResult GetWorkingDirectory(out IntPtr directory) { directory = Str(this.workingDirectory); return HResult.OK; }
		public HResult SetWorkingDirectory(string directory) { this.workingDirectory = directory; return HResult.OK; }
		public HResult GetPriority(out ProcessPriorityClass priority) { priority = this.priority; return HResult.OK; }
		public HResult SetPriority(ProcessPriorityClass priority) { this.priority = priority; return HResult.OK; }
		public HResult GetMaxRunTime(out int milliseconds) { milliseconds = this.maxRunTime; return HResult.OK; }
		public HResult SetMaxRunTime(int milliseconds) { this.maxRunTime = milliseconds; return HResult.OK; }
		public HResult GetIdleWait(out short idle, out short deadline) { idle = this.idleMinutes; deadline = this.deadlineMinutes; return HResult.OK; }
		public HResult SetIdleWait(short idle, short deadline) { this.idleMinutes = idle; this.deadlineMinutes = deadline; return HResult.OK; }
		public HResult GetComment(out IntPtr comment) { comment = Str(this.comment); return HResult.OK; }
		public HResult SetComment(string comment) { this.comment = comment; return HResult.OK; }
		public HResult GetCreator(out IntPtr creator) { creator = Str(this.creator); return HResult.OK; }
		public HResult SetCreator(string creator) { this.creator = creator; return HResult.OK; }
		public HResult GetFlags(out TaskFlags flags) { flags = this.flags; return HResult.OK; }
		public HResult SetFlags(TaskFlags flags) { this.flags = flags; return HResult.OK; }
		/// <summary>
		/// The password is dropped and only the account name is kept. Windows stores both and runs
		/// the task under that account, while Run here starts the program as the current user.
		/// </summary>
		public HResult SetAccountInformation(string account, string password) { this.account = account; return HResult.OK; }
		public HResult GetAccountInformation(out IntPtr account) { account = Str(this.account); return HResult.OK; }
		public HResult GetExitCode(out int exitCode) { exitCode = this.exitCode; return HResult.OK; }
		/// <summary>
		/// Reports not implemented instead of opening the task's property sheet as Windows does.
		/// </summary>
		public HResult EditWorkItem(IntPtr hWnd, int reserved) { return HResult.NotImplemented; }

		public HResult GetWorkItemData(out short length, out IntPtr data)
		{
			length = (short)this.data.Length;
			data = Marshal.AllocCoTaskMem(Math.Max(1, this.data.Length));
			Marshal.Copy(this.data, 0, data, this.data.Length);
			return HResult.OK;
		}

		public HResult SetWorkItemData(short length, byte[] data)
		{
			this.data = (byte[])data.Clone();
			return HResult.OK;
		}

		public HResult CreateTrigger(out short index, out ITaskTrigger trigger)
		{
			this.Triggers.Add(new TaskTrigger());
			index = (short)(this.Triggers.Count - 1);
			trigger = new TaskFileTrigger(this, index);
			return HResult.OK;
		}

		public HResult DeleteTrigger(short index)
		{
			if (index < 0 || index >= this.Triggers.Count)
				return HResult.InvalidArg;
			this.Triggers.RemoveAt(index);
			return HResult.OK;
		}

		public HResult GetTrigger(short index, out ITaskTrigger trigger)
		{
			trigger = null;
			if (index < 0 || index >= this.Triggers.Count)
				return HResult.InvalidArg;
			trigger = new TaskFileTrigger(this, index);
			return HResult.OK;
		}

		public HResult GetTriggerCount(out short count)
		{
			count = (short)this.Triggers.Count;
			return HResult.OK;
		}

		/// <summary>
		/// Gives only the trigger type and the start time, not the full readable description of the
		/// schedule that Windows builds.
		/// </summary>
		public HResult GetTriggerString(short index, out IntPtr text)
		{
			text = IntPtr.Zero;
			if (index < 0 || index >= this.Triggers.Count)
				return HResult.InvalidArg;
			TaskTrigger t = this.Triggers[index];
			text = Str(string.Format("{0} {1:yyyy/MM/dd HH:mm}", t.TriggerType, t.StartDateTime));
			return HResult.OK;
		}

		/// <summary>トリガーが日時 at 以降に最初に実行される日時（なければ null）</summary>
		static DateTime? NextRun(TaskTrigger t, DateTime at, DateTime until)
		{
			if ((t.Flags & ETriggerFlags.Disabled) != 0)
				return null;
			DateTime start = t.StartDateTime;
			for (DateTime day = (start > at ? start : at).Date; day <= until.Date; day = day.AddDays(1))
			{
				DateTime run = day.Add(start.TimeOfDay);
				if (run < at || run < start || ((t.Flags & ETriggerFlags.HasEndDate) != 0 && day > t.EndDate.Date))
					continue;
				bool fires;
				switch (t.TriggerType)
				{
					case ETriggerType.Once:
						fires = day == start.Date;
						break;
					case ETriggerType.Daily:
						fires = (day - start.Date).Days % Math.Max(1, t.GetAsDaily().DaysInterval) == 0;
						break;
					case ETriggerType.Weekly:
						WeeklyTrigger w = t.GetAsWeekly();
						fires = ((int)w.DaysOfWeek & (1 << (int)day.DayOfWeek)) != 0
							&& ((day - start.Date).Days / 7) % Math.Max(1, w.WeeksInterval) == 0;
						break;
					case ETriggerType.MonthlyDate:
						MonthlyDateTrigger m = t.GetAsMonthlyDate();
						fires = ((int)m.Months & (1 << (day.Month - 1))) != 0 && m.IsDayEnabled(day.Day);
						break;
					case ETriggerType.MonthlyDayOfWeek:
						MonthlyDayOfWeekTrigger md = t.GetAsMonthlyDayOfWeek();
						int week = (day.Day - 1) / 7 + 1;
						bool last = day.AddDays(7).Month != day.Month;
						fires = ((int)md.Months & (1 << (day.Month - 1))) != 0
							&& ((int)md.DaysOfWeek & (1 << (int)day.DayOfWeek)) != 0
							&& ((int)md.WhichWeek == week || (md.WhichWeek == WhichWeek.LastWeek && last));
						break;
					// Event triggers, such as idle, system start or logon, land here and give no
					// run time. Repetition within a day by a minutes interval is not counted
					// either, though Windows repeats a trigger that way.
					default:
						return null;
				}
				if (fires)
					return run;
			}
			return null;
		}

		List<DateTime> RunTimes(DateTime begin, DateTime end, int max)
		{
			List<DateTime> result = new List<DateTime>();
			DateTime at = begin;
			while (result.Count < max)
			{
				DateTime? next = null;
				foreach (TaskTrigger t in this.Triggers)
				{
					DateTime? run = NextRun(t, at, end);
					if (run.HasValue && (!next.HasValue || run.Value < next.Value))
						next = run;
				}
				if (!next.HasValue || next.Value > end)
					break;
				result.Add(next.Value);
				at = next.Value.AddMinutes(1);
			}
			return result;
		}

		public HResult GetRunTimes(SystemTimeClass begin, SystemTimeClass end, ref short count, out IntPtr runTimes)
		{
			List<DateTime> times = RunTimes(begin.ToDateTime(), end.IsInvalid ? DateTime.MaxValue.AddDays(-1) : end.ToDateTime(), count);
			int size = Marshal.SizeOf(typeof(SystemTimeClass));
			runTimes = Marshal.AllocCoTaskMem(Math.Max(1, size * times.Count));
			for (int i = 0; i < times.Count; i++)
				Marshal.StructureToPtr(new SystemTimeClass(times[i]), new IntPtr(runTimes.ToInt64() + size * i), false);
			count = (short)times.Count;
			return times.Count == 0 ? HResult.False : HResult.OK;
		}

		public HResult GetNextRunTime(SystemTimeClass next)
		{
			List<DateTime> times = RunTimes(DateTime.Now, DateTime.Now.AddYears(2), 1);
			if (times.Count > 0 && (this.flags & TaskFlags.Disabled) == 0)
				next.Set(times[0]);
			return HResult.OK;
		}

		public HResult GetMostRecentRunTime(SystemTimeClass last)
		{
			if (this.lastRun != DateTime.MinValue)
				last.Set(this.lastRun);
			return HResult.OK;
		}

		/// <summary>
		/// Never reports Running or NoMoreRuns, which Windows gives for a task that is under way or
		/// has no runs left.
		/// </summary>
		public HResult GetStatus(out TaskStatus status)
		{
			if ((this.flags & TaskFlags.Disabled) != 0)
				status = TaskStatus.Disabled;
			else if (this.Triggers.Count == 0)
				status = TaskStatus.NoTriggers;
			else if (this.lastRun == DateTime.MinValue)
				status = TaskStatus.NeverRun;
			else
				status = TaskStatus.Ready;
			return HResult.OK;
		}

		/// <summary>
		/// Starts the program itself and blocks until it exits, while Windows only asks the
		/// scheduler service to start the task and returns at once. The start time and exit code
		/// are written to the task's file before and after the wait.
		/// </summary>
		public HResult Run()
		{
			if (!File.Exists(this.application))
				return HResult.CorFileNotFound;
			ProcessStartInfo info = new ProcessStartInfo(this.application, this.parameters) { UseShellExecute = false };
			if (this.workingDirectory.Length > 0)
				info.WorkingDirectory = this.workingDirectory;
			Process process = Process.Start(info);
			this.lastRun = DateTime.Now;
			Save(null, true);
			process.WaitForExit();
			this.exitCode = process.ExitCode;
			Save(null, true);
			return HResult.OK;
		}

		/// <summary>
		/// Does nothing and reports success, whereas Windows ends the running task.
		/// </summary>
		public HResult Terminate()
		{
			return HResult.OK;
		}

		// IPersistFile
		public void GetClassID(out Guid pClassID) { pClassID = new Guid("148BD520-A2AB-11CE-B11F-00AA00530503"); }
		/// <summary>
		/// Returns 0, which COM reads as changed, whatever was done; Windows reports unchanged when
		/// nothing was set since the last save.
		/// </summary>
		public int IsDirty() { return 0; }
		public void Load(string pszFileName, int dwMode) { }
		public void SaveCompleted(string pszFileName) { }
		public void GetCurFile(out string ppszFileName) { ppszFileName = TaskSchedulerClass.PathOf(this.name); }

		public void Save(string pszFileName, bool fRemember)
		{
			XElement root = new XElement("Task",
				new XAttribute("Application", this.application),
				new XAttribute("Parameters", this.parameters),
				new XAttribute("WorkingDirectory", this.workingDirectory),
				new XAttribute("Comment", this.comment),
				new XAttribute("Creator", this.creator),
				new XAttribute("Account", this.account),
				new XAttribute("Priority", (int)this.priority),
				new XAttribute("MaxRunTime", this.maxRunTime),
				new XAttribute("IdleMinutes", this.idleMinutes),
				new XAttribute("DeadlineMinutes", this.deadlineMinutes),
				new XAttribute("Flags", (int)this.flags),
				new XAttribute("Data", Convert.ToBase64String(this.data)),
				new XAttribute("LastRun", this.lastRun.Ticks),
				new XAttribute("ExitCode", this.exitCode));
			int size = Marshal.SizeOf(typeof(TaskTrigger));
			foreach (TaskTrigger t in this.Triggers)
			{
				byte[] bytes = new byte[size];
				IntPtr ptr = Marshal.AllocCoTaskMem(size);
				Marshal.StructureToPtr(t, ptr, false);
				Marshal.Copy(ptr, bytes, 0, size);
				Marshal.FreeCoTaskMem(ptr);
				root.Add(new XElement("Trigger", Convert.ToBase64String(bytes)));
			}
			root.Save(pszFileName ?? TaskSchedulerClass.PathOf(this.name));
		}

		internal static TaskFile Load(string name)
		{
			XElement root = XElement.Load(TaskSchedulerClass.PathOf(name));
			TaskFile task = new TaskFile(name)
			{
				application = (string)root.Attribute("Application"),
				parameters = (string)root.Attribute("Parameters"),
				workingDirectory = (string)root.Attribute("WorkingDirectory"),
				comment = (string)root.Attribute("Comment"),
				creator = (string)root.Attribute("Creator"),
				account = (string)root.Attribute("Account"),
				priority = (ProcessPriorityClass)(int)root.Attribute("Priority"),
				maxRunTime = (int)root.Attribute("MaxRunTime"),
				idleMinutes = (short)(int)root.Attribute("IdleMinutes"),
				deadlineMinutes = (short)(int)root.Attribute("DeadlineMinutes"),
				flags = (TaskFlags)(int)root.Attribute("Flags"),
				data = Convert.FromBase64String((string)root.Attribute("Data")),
				lastRun = new DateTime((long)root.Attribute("LastRun")),
				exitCode = (int)root.Attribute("ExitCode"),
			};
			foreach (XElement e in root.Elements("Trigger"))
			{
				byte[] bytes = Convert.FromBase64String(e.Value);
				IntPtr ptr = Marshal.AllocCoTaskMem(bytes.Length);
				Marshal.Copy(bytes, 0, ptr, bytes.Length);
				TaskTrigger t = new TaskTrigger();
				Marshal.PtrToStructure(ptr, t);
				Marshal.FreeCoTaskMem(ptr);
				task.Triggers.Add(t);
			}
			return task;
		}
	}
}
