/*
 * Wraps the COM task scheduler interfaces in managed classes. TaskScheduler creates, opens, lists
 * and deletes work items, and hands each one out as a Task wrapping an ITask. Task members forward
 * to ITask and pass each HRESULT through CheckHR. Strings and arrays that come back from the
 * native side in CoTaskMem blocks are copied out, and the using statements free those blocks.
 * Triggers cross the boundary as TaskTrigger objects, read or written through a short-lived
 * ITaskTrigger that is released in a finally block. Save writes the item through IPersistFile, and
 * CreateTask calls it once right after creating the item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// ジョブを表します。
	/// </summary>
	public sealed class Task : ComInterfaceWrapper
	{
		/// <summary>
		/// Casts the wrapped COM object on every access. Every Task member reaches the native
		/// interface through this property.
		/// </summary>
		ITask ITask
		{
			get { return (ITask)this.Instance; }
		}

		/// <summary>
		/// <see cref="Task"/> クラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="iTask"><see cref="ComInterfaceWrapper.Instance"/> にセットされる <see cref="ITask"/> オブジェクト。</param>
		internal Task(ITask iTask)
			: base(iTask) { }

		/// <summary>
		/// タスクアイテムを実行するアプリケーションのパスを取得または設定します。
		/// </summary>
		public string ApplicationPath
		{
			// The native call allocates the string and returns its pointer. Casting that pointer
			// to CoTaskMem and disposing it in the using block frees the memory after the Unicode
			// text has been copied out. Comment, Creator, GetAccount, GetTriggerDescription and
			// TargetComputer read their strings the same way.
			get
			{
				IntPtr applicationName;
				CheckHR(this.ITask.GetApplicationName(out applicationName));

				using (CoTaskMem cm = (CoTaskMem)applicationName)
					return cm.ReadString(System.Runtime.InteropServices.CharSet.Unicode);
			}

			set
			{
				// null is rejected before any native call. An empty string is passed through
				// unchanged.
				if (value == null)
					throw new ArgumentNullException("value");

				CheckHR(this.ITask.SetApplicationName(value));
			}
		}

		/// <summary>
		/// タスクアイテムを実行するアプリケーションに指定するパラメータを取得または設定します。
		/// </summary>
		public string Parameters
		{
			get
			{
				IntPtr parameters;
				CheckHR(this.ITask.GetParameters(out parameters));

				using (CoTaskMem cm = (CoTaskMem)parameters)
					return cm.ReadString(System.Runtime.InteropServices.CharSet.Unicode);
			}

			set
			{
				if (value == null)
					throw new ArgumentNullException("value");

				CheckHR(this.ITask.SetParameters(value));
			}
		}

		/// <summary>
		/// このタスクアイテムを実行するディレクトリを取得または設定します。
		/// </summary>
		public string WorkingDirectory
		{
			get
			{
				IntPtr workingDirectory;
				CheckHR(this.ITask.GetWorkingDirectory(out workingDirectory));

				using (CoTaskMem cm = (CoTaskMem)workingDirectory)
				{
					string directory = cm.ReadString(System.Runtime.InteropServices.CharSet.Unicode);
					// An empty directory is returned as it is, because DirectoryInfo throws on an
					// empty path. Any other value is expanded to a full path, so a relative value
					// is resolved against the process's current directory.
					if (directory.Length == 0)
						return directory;
					DirectoryInfo di = new DirectoryInfo(directory);
					return di.FullName; // 正規化
				}
			}

			set
			{
				if (value == null)
					throw new ArgumentNullException("value");

				CheckHR(this.ITask.SetWorkingDirectory(value));
			}
		}

		/// <summary>
		/// 処理の優先度を取得または設定します。
		/// </summary>
		public ProcessPriorityClass Priority
		{
			get
			{
				ProcessPriorityClass priority;
				CheckHR(this.ITask.GetPriority(out priority));
				return priority;
			}

			set
			{
				// Undefined enum values are rejected first, then AboveNormal and BelowNormal. Only
				// the remaining defined priority classes reach SetPriority.
				if (!Enum.IsDefined(typeof(ProcessPriorityClass), value))
					throw new InvalidEnumArgumentException("value", (int)value, typeof(ProcessPriorityClass));
				if (value == ProcessPriorityClass.AboveNormal || value == ProcessPriorityClass.BelowNormal)
					throw new ArgumentOutOfRangeException("value", value, "値を AboveNormal または BelowNormal に設定することはできません。");

				CheckHR(this.ITask.SetPriority(value));
			}
		}

		/// <summary>
		/// タスクの実行時間の制限時間を取得または設定します。
		/// </summary>
		public TimeSpan MaxRunTime
		{
			get
			{
				Int32 timeout;
				CheckHR(this.ITask.GetMaxRunTime(out timeout));

				// A raw -1 becomes a one-tick negative TimeSpan. The setter turns that value back
				// into -1, because every negative value takes that path.
				if (timeout == -1)
					return new TimeSpan(-1);

				// 値は DWORD なので符号無しで受ける。
				UInt32 uTimeout = (UInt32)timeout;
				// For example, a raw value of -1294967296 is reread as 3000000000 milliseconds,
				// which is about 34.7 days.
				return TimeSpan.FromMilliseconds(uTimeout);
			}

			set
			{
				// Any negative TimeSpan is written as -1, not only the one-tick value that the
				// getter produces.
				if (value < TimeSpan.Zero)
				{
					CheckHR(this.ITask.SetMaxRunTime(-1));
					return;
				}

				long realValue = (long)value.TotalMilliseconds;
				// 4294967295 itself is refused because, cast to Int32, it would be -1, the bit
				// pattern the getter treats as the negative sentinel. Values up to 4294967294 are
				// cast with wrap-around below. For example, 3000000000 ms is passed as -1294967296
				// and read back unsigned by the getter.
				if (realValue >= 4294967295)
					throw new ArgumentOutOfRangeException("value", value, "4294967295 ミリ秒（およそ 49 日 17 時間 2 分 47 秒) 以上に設定することはできません。");

				CheckHR(this.ITask.SetMaxRunTime((Int32)realValue));
			}
		}

		/// <summary>
		/// タスクアイテムにトリガを追加します。
		/// </summary>
		/// <param name="trigger">追加するトリガ。</param>
		/// <returns>新しく追加されたトリガのインデックス。</returns>
		public int CreateTrigger(TaskTrigger trigger)
		{
			// Checked before CreateTrigger, so a null argument never opens a new native trigger
			// slot.
			if (trigger == null)
				throw new ArgumentNullException("trigger", "trigger を null にすることはできません。");

			Int16 index;
			ITaskTrigger iTaskTrigger;
			// The native call returns both the new slot's index and an interface to that slot. The
			// values in trigger are written into the slot with SetTrigger. The interface is
			// released in finally whether or not CheckHR throws on SetTrigger's result.
			CheckHR(ITask.CreateTrigger(out index, out iTaskTrigger));

			try
			{
				CheckHR(iTaskTrigger.SetTrigger(trigger));
			}
			finally
			{
				if (iTaskTrigger != null && Marshal.IsComObject(iTaskTrigger))
					Marshal.ReleaseComObject(iTaskTrigger);
			}

			return index;
		}

		/// <summary>
		/// 指定したインデックスのトリガを削除します。
		/// </summary>
		/// <param name="index">削除するトリガのインデックス。</param>
		public void DeleteTrigger(int index)
		{
			// Each index check reads TriggerCount from the native side, so the bound is the
			// current count, and the message reads it again. Valid indexes run from 0 to count-1.
			// Because the count itself comes from an Int16, the cast to Int16 below stays in
			// range.
			if (index < 0 || index >= this.TriggerCount)
				throw new ArgumentOutOfRangeException("index", index, string.Format("0 以下、または現在のタスクアイテムが持つトリガ数 ( {0} ) 以上は指定できません。", this.TriggerCount));

			CheckHR(this.ITask.DeleteTrigger((Int16)index));
		}

		/// <summary>
		/// タスクが保持するトリガ情報を取得します。
		/// </summary>
		/// <param name="index">取得するトリガのインデックス。</param>
		/// <returns>インデックスのトリガ情報。</returns>
		public TaskTrigger GetTrigger(int index)
		{
			if (index < 0 || index >= TriggerCount)
				throw new ArgumentOutOfRangeException("index", index, string.Format("0 以下、または現在のタスクアイテムが持つトリガ数 ( {0} ) 以上は指定できません。", TriggerCount));

			ITaskTrigger iTaskTrigger;
			// The interface for the existing slot is fetched and a new TaskTrigger is passed for
			// the native side to fill. The interface is released even if GetTrigger's result makes
			// CheckHR throw.
			CheckHR(this.ITask.GetTrigger((Int16)index, out iTaskTrigger));

			try
			{
				TaskTrigger trigger = new TaskTrigger();
				CheckHR(iTaskTrigger.GetTrigger(trigger));
				return trigger;
			}
			finally
			{
				if (iTaskTrigger != null && Marshal.IsComObject(iTaskTrigger))
					Marshal.ReleaseComObject(iTaskTrigger);
			}
		}

		/// <summary>
		/// タスクが保持するトリガ情報を置き換えます。
		/// </summary>
		/// <param name="index">置き換えるトリガのインデックス。</param>
		/// <param name="trigger">置き換えて新たなものになるトリガ情報。</param>
		/// <returns>置き換える前のトリガ情報。</returns>
		public TaskTrigger ReplaceTrigger(int index, TaskTrigger trigger)
		{
			if (trigger == null)
				throw new ArgumentNullException("trigger", "trigger を null にすることはできません。");
			// Both arguments are checked before any native call, so a null trigger or a bad index
			// leaves the item untouched.
			if (index < 0 || index >= TriggerCount)
				throw new ArgumentOutOfRangeException("index", index, string.Format("0 以下、または現在のタスクアイテムが持つトリガ数 ( {0} ) 以上は指定できません。", TriggerCount));

			ITaskTrigger iTaskTrigger;
			CheckHR(this.ITask.GetTrigger((Int16)index, out iTaskTrigger));

			try
			{
				// The old values are read before the new ones are written, so the caller gets back
				// the replaced trigger. The HRESULTs of these two calls are checked.
				TaskTrigger deletedTrigger = new TaskTrigger();
				CheckHR(iTaskTrigger.GetTrigger(deletedTrigger));
				CheckHR(iTaskTrigger.SetTrigger(trigger));
				return deletedTrigger;
			}
			finally
			{
				if (iTaskTrigger != null && Marshal.IsComObject(iTaskTrigger))
					Marshal.ReleaseComObject(iTaskTrigger);
			}
		}

		/// <summary>
		/// タスクアイテムの指定したインデックスのトリガの説明文を取得します。
		/// </summary>
		/// <param name="index">説明文を取得するトリガのインデックス。</param>
		/// <returns>トリガの説明文。</returns>
		public string GetTriggerDescription(int index)
		{
			if (index < 0 || index >= this.TriggerCount)
				throw new ArgumentOutOfRangeException("index", index, string.Format("0 以下、または現在のタスクアイテムが持つトリガ数 ( {0} ) 以上は指定できません。", this.TriggerCount));

			IntPtr triggerDescription;
			// Gets the native side's text description of the trigger at index. The text is copied
			// out of CoTaskMem and freed like the other strings.
			CheckHR(this.ITask.GetTriggerString((Int16)index, out triggerDescription));

			using (CoTaskMem cm = (CoTaskMem)triggerDescription)
				return cm.ReadString(System.Runtime.InteropServices.CharSet.Unicode);
		}

		/// <summary>
		/// トリガ情報のコレクションを取得します。
		/// </summary>
		/// <returns>タスクアイテムが保持するトリガ情報のコレクション。</returns>
		public TaskTrigger[] GetTriggers()
		{
			// The count is read once. Each element then calls GetTrigger, which checks
			// TriggerCount again and opens its own ITaskTrigger. An item with no triggers gives an
			// empty array.
			UInt16 count = (UInt16)TriggerCount;
			TaskTrigger[] result = new TaskTrigger[count];
			for (Int16 i = 0; i < count; ++i)
				result[i] = GetTrigger(i);
			return result;
		}

		/// <summary>
		/// タスクアイテムが保持っているトリガの数を取得します。
		/// </summary>
		public int TriggerCount
		{
			get
			{
				Int16 triggerCount;
				CheckHR(this.ITask.GetTriggerCount(out triggerCount));
				return triggerCount;
			}
		}

		/// <summary>
		/// <see cref="GetRunTimes(DateTime, DateTime, int)"/> の戻り値に配列に含んでもよい最大の配列長。
		/// </summary>
		public static readonly int RunTimesMax = 1440;

		/// <summary>
		/// 現在からタスクに設定されているトリガがアクティブになる日時を、最大で <paramref name="maxCount"/> 要素分取得します。
		/// </summary>
		/// <param name="maxCount">取得する時刻の最大数。</param>
		/// <returns>
		/// <see cref="RunTimesMax"/> 未満、または <see cref="RunTimesMax"/> と同数の時刻要素が含まれる配列。
		/// </returns>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// 0 以下、または <see cref="RunTimesMax"/> より大きい値を指定しました。
		/// </exception>
		public DateTime[] GetRunTimes(int maxCount)
		{
			// Searches from the current local time up to DateTime.MaxValue, so only maxCount
			// limits the result.
			return GetRunTimes(DateTime.Now, DateTime.MaxValue, maxCount);
		}

		/// <summary>
		/// 現在から指定した終了日時までにタスクに設定されているトリガがアクティブになる日時を取得します。
		/// </summary>
		/// <param name="endTime">検索を終了する日時。</param>
		/// <returns>現在から指定した終了日時までにタスクに設定されているトリガがアクティブになる、 <see cref="RunTimesMax"/> 以下の数の日時情報が含まれた配列。</returns>
		public DateTime[] GetRunTimes(DateTime endTime)
		{
			// Delegates with RunTimesMax as the count, so the result is bounded both by endTime
			// and by RunTimesMax entries.
			return GetRunTimes(DateTime.Now, endTime);
		}

		/// <summary>
		/// 指定した開始時刻から指定した終了時刻までにタスクに設定されているトリガがアクティブになる日時を取得します。
		/// </summary>
		/// <param name="beginTime">検索を開始する日時。</param>
		/// <param name="endTime">検索を終了する日時。</param>
		/// <returns>
		/// <see cref="RunTimesMax"/> 未満、または <see cref="RunTimesMax"/> と同数の時刻要素が含まれる配列。
		/// </returns>
		public DateTime[] GetRunTimes(DateTime beginTime, DateTime endTime)
		{
			return GetRunTimes(beginTime, endTime, RunTimesMax);
		}

		/// <summary>
		/// 指定した開始時刻から指定した終了時刻までにタスクに設定されているトリガがアクティブになる日時を、最大で <paramref name="maxCount"/> 要素分取得します。
		/// </summary>
		/// <param name="beginTime">検索を開始する日時。</param>
		/// <param name="endTime">検索を終了する日時。</param>
		/// <param name="maxCount">取得する時刻の最大数。</param>
		/// <returns>
		/// <see cref="RunTimesMax"/> 未満、または <see cref="RunTimesMax"/> と同数の時刻要素が含まれる配列。
		/// </returns>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// 0 以下、または <see cref="RunTimesMax"/> より大きい値を指定しました。
		/// </exception>
		public DateTime[] GetRunTimes(DateTime beginTime, DateTime endTime, int maxCount)
		{
			// maxCount must be in 1..RunTimesMax. This range also keeps the cast to Int16 below
			// from overflowing.
			if (maxCount < 1 || maxCount > RunTimesMax)
				throw new ArgumentOutOfRangeException("maxCount", maxCount, "0 以下、または Task.RunTimesMax より大きい値を指定することはできません。");

			SystemTimeClass minDateTime = new SystemTimeClass(beginTime);
			SystemTimeClass maxDateTime = new SystemTimeClass(endTime);

			// count is passed by ref. It goes in as the most times wanted and comes back as the
			// number of SystemTimeClass entries in the returned block, which bounds the read loop
			// below.
			Int16 count = (Int16)maxCount;
			IntPtr runTimes;
			HResult hr = this.ITask.GetRunTimes(minDateTime, maxDateTime, ref count, out runTimes);

			// Both OK and False go on to read the block. Any other HRESULT goes through CheckHR,
			// and the empty array is reached only if CheckHR returns without throwing.
			if (hr != HResult.OK && hr != HResult.False)
			{
				CheckHR(hr);
				return new DateTime[0];
			}

			using (CoTaskMem cm = (CoTaskMem)runTimes)
			{
				List<DateTime> result = new List<DateTime>();

				// Entry i is read at byte offset i times the marshalled size of SystemTimeClass;
				// with a 16-byte size, for example, the third entry starts at offset 32. Entries
				// flagged invalid are dropped, so the array can be shorter than count.
				int runTimeClassSize = Marshal.SizeOf(typeof(SystemTimeClass));
				for (int i = 0; i < count; ++i)
				{
					SystemTimeClass systemTime = cm.ReadStructure<SystemTimeClass>(runTimeClassSize * i);
					if (!systemTime.IsInvalid)
						result.Add(systemTime.ToDateTime());
				}

				return result.ToArray();
			}
		}

		/// <summary>
		/// これからタスクが実行される予定があるか（タスクに設定されているトリガがアクティブになる日時）を取得します。
		/// </summary>
		/// <returns>実行される予定がある場合はその日時、実行される予定がない場合は <see cref="DateTime.MinValue"/>。</returns>
		public DateTime GetNextRunTime()
		{
			DateTime result;
			// Wraps the Try form and maps "no next run" to DateTime.MinValue, so the caller cannot
			// tell that case from a real MinValue result.
			if (!TryGetNextRunTime(out result))
				return DateTime.MinValue;
			return result;
		}

		/// <summary>
		/// これからタスクが実行される予定があるか（タスクに設定されているトリガがアクティブになる日時）を取得します。
		/// </summary>
		/// <param name="result">次に実行される日時。予定がない場合は <see cref="DateTime.MinValue"/>。</param>
		/// <returns>これから実行される予定がある場合は true 。ない場合は false。</returns>
		public bool TryGetNextRunTime(out DateTime result)
		{
			// The SystemTimeClass starts as MinValue and the native call fills it in place. If it
			// is invalid afterwards, the method reports that no run is scheduled.
			SystemTimeClass minDateTime = SystemTimeClass.MinValue;
			CheckHR(this.ITask.GetNextRunTime(minDateTime));

			if (minDateTime.IsInvalid)
			{
				result = DateTime.MinValue;
				return false;
			}

			result = minDateTime.ToDateTime();
			return true;
		}

		/// <summary>
		/// アイドルタスクに適用される設定を取得または設定します。
		/// </summary>
		public IdleWait IdleWait
		{
			get
			{
				Int16 idleMinutes;
				Int16 deadlineMinutes;
				CheckHR(this.ITask.GetIdleWait(out idleMinutes, out deadlineMinutes));
				// The native minute counts are signed 16-bit values. Rereading them as UInt16
				// keeps IdleWait's 0..65535 range check from throwing; for example, a raw -1
				// becomes 65535 minutes.
				return new IdleWait((UInt16)idleMinutes, (UInt16)deadlineMinutes);
			}

			set
			{
				// IdleWait keeps both counts in 0..65535, so these casts only reinterpret the
				// bits. For example, 40000 is passed as -25536.
				Int16 idleMinutes = (Int16)value.IdleMinutes;
				Int16 deadlineMinutes = (Int16)value.DeadlineMinutes;
				CheckHR(this.ITask.SetIdleWait(idleMinutes, deadlineMinutes));
			}
		}

		/// <summary>
		/// タスクを開始し、実行状態にします。
		/// </summary>
		public void Run()
		{
			CheckHR(this.ITask.Run());
		}

		/// <summary>
		/// 実行中のタスクを終了します。
		/// </summary>
		public void Terminate()
		{
			CheckHR(this.ITask.Terminate());
		}

		/// <summary>
		/// タスクのプロパティページを表示します。
		/// </summary>
		/// <param name="owner">オーナーとなるフォーム。null の場合はオーナーなし。</param>
		public void ShowPropertyPage(System.Windows.Forms.Form owner)
		{
			// A null owner gives a zero handle. Otherwise the form's handle is used, and
			// Form.Handle creates that handle if the form does not have one yet.
			IntPtr hWnd = (owner == null ? IntPtr.Zero : owner.Handle);
			CheckHR(this.ITask.EditWorkItem(hWnd, 0x00000000));
		}

		/// <summary>
		/// タスクが最後に実行された日時を取得します。
		/// </summary>
		/// <returns>最終実行日時。最後に実行されていない場合は <see cref="DateTime.MinValue"/>。</returns>
		public DateTime GetMostRecentRunTime()
		{
			DateTime result;
			if (!TryGetMostRecentRunTime(out result))
				return DateTime.MinValue;
			return result;
		}

		/// <summary>
		/// タスクが最後に実行された日時を取得します。
		/// </summary>
		/// <param name="result">最終実行日時。実行されていない場合は <see cref="DateTime.MinValue"/>。</param>
		/// <returns>最後に実行されていれば true 、実行されていなければ false。</returns>
		public bool TryGetMostRecentRunTime(out DateTime result)
		{
			// Uses the same in-place fill as TryGetNextRunTime, but through GetMostRecentRunTime.
			// An invalid result means the item has no recorded run.
			SystemTimeClass minDateTime = SystemTimeClass.MinValue;
			CheckHR(this.ITask.GetMostRecentRunTime(minDateTime));

			if (minDateTime.IsInvalid)
			{
				result = DateTime.MinValue;
				return false;
			}

			result = minDateTime.ToDateTime();
			return true;
		}

		/// <summary>
		/// Reports whether GetMostRecentRunTime yields a valid time. GetExitCode relies on it to
		/// skip the native exit-code call for an item that has never run.
		/// </summary>
		public bool HadRun()
		{
			SystemTimeClass sysTime = SystemTimeClass.MinValue;
			CheckHR(this.ITask.GetMostRecentRunTime(sysTime));

			return !sysTime.IsInvalid;
		}

		/// <summary>
		/// タスクの状態を取得します。
		/// </summary>
		public TaskStatus Status
		{
			get
			{
				TaskStatus status;
				CheckHR(this.ITask.GetStatus(out status));
				return status;
			}
		}

		/// <summary>
		/// このタスクアイテムが最後に実行されたときのタスクロジックの終了コードを取得します。
		/// 一度も実行されていない場合は 0 を返します。
		/// </summary>
		/// <returns>タスクが最後に実行されたときのタスクロジックの 32 ビットの終了コード。</returns>
		public int GetExitCode()
		{
			// An item that has never run returns 0 without calling GetExitCode on the native side.
			if (!HadRun())
				return 0;

			int exitCode;
			CheckHR(this.ITask.GetExitCode(out exitCode));
			return exitCode;
		}


		/// <summary>
		/// タスクアイテムのコメントを取得または設定します。
		/// </summary>
		public string Comment
		{
			get
			{
				IntPtr comment;
				CheckHR(this.ITask.GetComment(out comment));

				using (CoTaskMem cm = (CoTaskMem)comment)
					return cm.ReadString(System.Runtime.InteropServices.CharSet.Unicode);
			}

			set
			{
				if (value == null)
					throw new ArgumentNullException("value", "コメントを null にすることはできません。");

				CheckHR(this.ITask.SetComment(value));
			}
		}

		/// <summary>
		/// 通常作成者名を取得または設定します。
		/// </summary>
		public string Creator
		{
			get
			{
				IntPtr creator;
				CheckHR(this.ITask.GetCreator(out creator));

				using (CoTaskMem cm = (CoTaskMem)creator)
					return cm.ReadString(System.Runtime.InteropServices.CharSet.Unicode);
			}

			set
			{
				if (value == null)
					throw new ArgumentNullException("value", "Creator を null にすることはできません。");

				CheckHR(this.ITask.SetCreator(value));
			}
		}

		/// <summary>
		/// 作業アイテムに関連付けられている任意のデータを取得または設定します。
		/// </summary>
		public byte[] OptionalData
		{
			get
			{
				IntPtr workItemData;
				Int16 dataLength;
				// The native side returns a byte count and a CoTaskMem block. The using below
				// copies that many bytes into a new array and then frees the block.
				CheckHR(this.ITask.GetWorkItemData(out dataLength, out workItemData));

				// dataLength is read as signed Int16. The setter allows lengths up to 65535, so
				// it is reread as unsigned to keep lengths above 32767 positive.
				using (CoTaskMem cm = (CoTaskMem)workItemData)
					return cm.ReadBytes((UInt16)dataLength);
			}

			set
			{
				if (value == null)
					throw new ArgumentNullException();
				// Lengths up to 65535 are accepted. A null array or a longer one throws an
				// argument exception with no parameter name or message.
				if (value.Length > UInt16.MaxValue)
					throw new ArgumentException();

				// The cast keeps the bit pattern. For example, a 40000-byte array is passed with
				// length -25536, which the getter rereads as 40000.
				Int16 dataLength = (Int16)value.Length; // 64kバイトの制限は MSDN
				CheckHR(this.ITask.SetWorkItemData(dataLength, value));
			}
		}

		/// <summary>
		/// タスクの動作に関連付けられているフラグを取得または設定します。
		/// </summary>
		public TaskFlags Flags
		{
			get
			{
				TaskFlags flags;
				CheckHR(this.ITask.GetFlags(out flags));
				return flags;
			}

			set
			{
				// Only raw values from 0 to 16383 are accepted. Anything outside that range throws
				// before SetFlags is called.
				if ((int)value < 0 || (int)value > 16383)
					throw new InvalidEnumArgumentException("value", (int)value, typeof(TaskFlags));

				CheckHR(this.ITask.SetFlags(value));
			}
		}

		/// <summary>
		/// タスクが実行されるアカウントを設定します。
		/// </summary>
		/// <param name="accountName">ドメイン名＋ユーザ名か、ドメインレス名。</param>
		/// <param name="password">パスワード。</param>
		public void SetAccount(string accountName, string password)
		{
			// accountName may not be null. An empty name is allowed only together with a null
			// password. Any non-empty name goes to SetAccountInformation with the password as
			// given, including null.
			if (accountName == null)
				throw new ArgumentNullException("accountName", "アカウント名を null にすることはできません。");
			if (accountName == "" && password != null) // システムアカウント用
				throw new ArgumentException("accountName を空文字列にする場合、password は null でなければなりません。", "password");

			CheckHR(this.ITask.SetAccountInformation(accountName, password));
		}

		/// <summary>
		/// このタスクを実行しているアカウント情報を取得します。
		/// </summary>
		/// <returns>ドメイン名＋ユーザ名か、ドメインレス名。</returns>
		public string GetAccount()
		{
			IntPtr accountName;
			CheckHR(this.ITask.GetAccountInformation(out accountName));

			using (CoTaskMem cm = (CoTaskMem)accountName)
				return cm.ReadString(System.Runtime.InteropServices.CharSet.Unicode);
		}

		/// <summary>
		/// タスクに加えられた変更を保存します。
		/// </summary>
		public void Save()
		{
			// The wrapped COM object is cast to IPersistFile. A null file name saves to the
			// object's current file, and true keeps that file as the current one.
			System.Runtime.InteropServices.ComTypes.IPersistFile persistFile = (System.Runtime.InteropServices.ComTypes.IPersistFile)this.ITask;
			persistFile.Save(null, true);
		}
	}

	/// <summary>
	/// アイドル状態のときに開始されるタスクの待機時間に関する情報を保持する構造体。
	/// </summary>
	public struct IdleWait
	{
		/// <summary>
		/// Both fields hold minute counts kept in 0..65535 by every setter and constructor,
		/// matching the unsigned 16-bit values that Task.IdleWait exchanges with the native side. A
		/// default struct holds 0 and 0.
		/// </summary>
		private int idleMinutes;
		private int deadlineMinutes;

		/// <summary>
		/// タスクを開始する前にアイドル状態が続いている必要がある時間を、分単位で取得または設定します。
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">
		/// 0 よりも小さい値、または 65535 よりも大きい値を指定しました。
		/// </exception>
		public int IdleMinutes
		{
			get { return this.idleMinutes; }
			set
			{
				if (value < 0 || value > UInt16.MaxValue)
					throw new ArgumentOutOfRangeException("value", value, "0 よりも小さい値、または 65535 よりも大きい値にすることはできません。");
				this.idleMinutes = value;
			}
		}

		/// <summary>
		/// <see cref="IdleMinutes"/> を TimeSpan で取得または設定します。 
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">
		/// マイナスの値、または 65535 分間を表す値よりも大きい値を指定しました。
		/// </exception>
		public TimeSpan IdleTime
		{
			get { return TimeSpan.FromMinutes(this.idleMinutes); }
			set
			{
				// TotalMinutes is truncated toward zero. So 90 seconds stores 1 minute, and -30
				// seconds stores 0 instead of failing the negative check.
				long minutes = (long)value.TotalMinutes;
				if (minutes < 0 || minutes > UInt16.MaxValue)
					throw new ArgumentOutOfRangeException("value", value, "マイナスの値、または 65535 分間を表す値よりも大きい値にすることはできません。");
				this.idleMinutes = (int)minutes;
			}
		}

		/// <summary>
		/// アイドル状態になるのを待機する最大の時間を、分単位で取得または設定します。
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">
		/// 0 よりも小さい値、または 65535 よりも大きい値を指定しました。
		/// </exception>
		public int DeadlineMinutes
		{
			get { return this.deadlineMinutes; }
			set
			{
				if (value < 0 || value > UInt16.MaxValue)
					throw new ArgumentOutOfRangeException("value", value, "0 よりも小さい値、または 65535 よりも大きい値にすることはできません。");
				this.deadlineMinutes = value;
			}
		}

		/// <summary>
		/// <see cref="DeadlineMinutes"/> を TimeSpan で取得または設定します。
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">
		/// マイナスの値、または 65535 分間を表す値よりも大きい値を指定しました。
		/// </exception>
		public TimeSpan DeadlineTime
		{
			get { return TimeSpan.FromMinutes(this.deadlineMinutes); }
			set
			{
				// Same truncation as IdleTime. For example, 59 seconds stores 0 minutes.
				long minutes = (long)value.TotalMinutes;
				if (minutes < 0 || minutes > UInt16.MaxValue)
					throw new ArgumentOutOfRangeException("value", value, "マイナスの値、または 65535 分間を表す値よりも大きい値にすることはできません。");
				this.deadlineMinutes = (int)minutes;
			}
		}

		/// <summary>
		/// 指定した値で IdleWait 構造体を初期化します。
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">
		/// 0 よりも小さい値、または 65535 よりも大きい値を指定しました。
		/// </exception>
		public IdleWait(int idleMinutes, int deadlineMinutes)
		{
			// Both ranges are checked before either field is assigned.
			if (idleMinutes < 0 || idleMinutes > UInt16.MaxValue)
				throw new ArgumentOutOfRangeException("idleMinutes", idleMinutes, "idleMinutes を 0 よりも小さい値、または 65535 よりも大きい値にすることはできません。");
			if (deadlineMinutes < 0 || deadlineMinutes > UInt16.MaxValue)
				throw new ArgumentOutOfRangeException("deadlineMinutes", deadlineMinutes, "deadlineMinutes を 0 よりも小さい値、または 65535 よりも大きい値にすることはできません。");

			this.idleMinutes = idleMinutes;
			this.deadlineMinutes = deadlineMinutes;
		}

		/// <summary>
		/// 指定した <see cref="TimeSpan"/> からの値で、IdleWait 構造体を初期化します。
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">
		/// マイナスの値、または 65535 分間を表す値よりも大きい値を指定しました。
		/// </exception>
		public IdleWait(TimeSpan idleTime, TimeSpan deadlineTime)
		{
			// The TimeSpans are cut to whole minutes before the range checks, so 2.9 minutes
			// becomes 2.
			long idleMinutes = (long)idleTime.TotalMinutes;
			if (idleMinutes < 0 || idleMinutes > UInt16.MaxValue)
				throw new ArgumentOutOfRangeException("idleTime", idleTime, "マイナスの値、または 65535 分間を表す値よりも大きい値にすることはできません。");

			long deadlineMinutes = (long)deadlineTime.TotalMinutes;
			if (deadlineMinutes < 0 || deadlineMinutes > UInt16.MaxValue)
				throw new ArgumentOutOfRangeException("deadlineTime", deadlineTime, "deadlineMinutes を 0 よりも小さい値、または 65535 よりも大きい値にすることはできません。");

			this.idleMinutes = (int)idleMinutes;
			this.deadlineMinutes = (int)deadlineMinutes;
		}
	}

	/// <summary>
	/// タスクスケジューラを扱うオブジェクト。
	/// </summary>
	public sealed class TaskScheduler : ComInterfaceWrapper
	{
		/// <summary>
		/// Identifiers passed by ref to Activate and NewWorkItem. C# does not allow a readonly
		/// field to be passed by ref outside a constructor, so these fields are not readonly.
		/// </summary>
		static Guid ITaskIid = new Guid("{148BD524-A2AB-11CE-B11F-00AA00530503}");
		static Guid CTaskClsid = new Guid("{148BD520-A2AB-11CE-B11F-00AA00530503}");

		/// <summary>
		/// <see cref="TaskScheduler"/> クラスの新しいインスタンスを初期化します。
		/// </summary>
		public TaskScheduler()
			: base(new TaskSchedulerClass()) { }

		/// <summary>
		/// Casts the wrapped object on each access, like Task's ITask property.
		/// </summary>
		ITaskScheduler ITaskScheduler
		{
			get { return (ITaskScheduler)base.Instance; }
		}

		/// <summary>
		/// 使用するタスクスケジューラのコンピュータを取得または設定します。
		/// </summary>
		public string TargetComputer
		{
			get
			{
				IntPtr computer;
				CheckHR(this.ITaskScheduler.GetTargetComputer(out computer));

				using (CoTaskMem cm = (CoTaskMem)computer)
					return cm.ReadString(System.Runtime.InteropServices.CharSet.Unicode);
			}

			// The value goes straight to SetTargetComputer, with no null check here.
			set { CheckHR(this.ITaskScheduler.SetTargetComputer(value)); }
		}

		/// <summary>
		/// 指定した名前のタスクを削除します。
		/// </summary>
		/// <returns>削除した場合は true、タスクが見つからなかった場合は false。</returns>
		/// <exception cref="ArgumentNullException"><paramref name="taskName"/> が null です。</exception>
		public bool DeleteTask(string taskName)
		{
			if (taskName == null)
				throw new ArgumentNullException("taskName", "taskName を null に指定することはできません。");

			// A file-not-found HRESULT is reported as false. Every other result goes through
			// CheckHR, and true is returned only if CheckHR returns without throwing.
			HResult hr = this.ITaskScheduler.Delete(taskName);
			if (hr == HResult.CorFileNotFound)
				return false;

			CheckHR(hr);
			return true;
		}

		/// <summary>
		/// タスク一覧を取得
		/// </summary>
		public string[] GetTaskNames()
		{
			IEnumWorkItems enumWorkItems;
			// The enumerator is wrapped in a ComInterfaceWrapper, so the using block below
			// disposes it when the loop ends or throws.
			CheckHR(this.ITaskScheduler.Enum(out enumWorkItems));

			ComInterfaceWrapper cw = new ComInterfaceWrapper(enumWorkItems);

			using (cw)
			{
				List<string> names = new List<string>();
				IntPtr pPoints;
				HResult hr;
				// Each Next call asks for one item, and the loop stops at the first result other
				// than OK. pPoints is a CoTaskMem block holding a pointer to the name string, so
				// two blocks are read per item. The nested usings free the inner string block
				// first, then the outer block.
				while ((hr = enumWorkItems.Next(1, out pPoints, IntPtr.Zero)) == HResult.OK)
				{
					using (CoTaskMem bytePtrMem = (CoTaskMem)pPoints)
					using (CoTaskMem stringPtrMem = (CoTaskMem)bytePtrMem.ReadStructure<IntPtr>())
					{
						string taskName = stringPtrMem.ReadString(System.Runtime.InteropServices.CharSet.Unicode);
						Console.WriteLine(taskName);
						// The extension is dropped; for example, "Nightly.job" becomes "Nightly".
						names.Add(Path.GetFileNameWithoutExtension(taskName));
					}
				}

				// False marks the normal end of the enumeration. Any other result that is not OK
				// goes through CheckHR.
				if (hr != HResult.False)
					CheckHR(hr);

				return names.ToArray();
			}
		}

		/// <summary>
		/// タスク一覧からインスタンス化済みタスクを取得
		/// </summary>
		/// <param name="taskName">タスクアイテムの名前。</param>
		/// <returns>指定した名前のタスク。</returns>
		public Task GetTask(string taskName)
		{
			if (taskName == null)
				throw new ArgumentNullException("taskName", "タスクアイテムの名前を null にすることはできません。");

			ITask iTask;
			// ITaskIid asks Activate for the task interface, and the new Task wraps the object
			// that comes back.
			CheckHR(this.ITaskScheduler.Activate(taskName, ref ITaskIid, out iTask));
			return new Task(iTask);
		}

		/// <summary>
		/// タスク一覧に新しいタスクを登録
		/// </summary>
		/// <exception cref="IOException">
		/// 同名のタスクが既に存在しています。
		/// </exception>
		public Task CreateTask(string taskName)
		{
			if (taskName == null)
				throw new ArgumentNullException("taskName", "タスクアイテムの名前を null にすることはできません。");

			ITask iTask;
			// OK wraps the new item and saves it at once, and FileExists becomes an IOException.
			// Other HRESULTs go through CheckHR, and null is returned only if CheckHR does not
			// throw.
			HResult hr = this.ITaskScheduler.NewWorkItem(taskName, ref CTaskClsid, ref ITaskIid, out iTask);

			if (hr == HResult.OK)
			{
				Task task = new Task(iTask);

				task.Save();
				return task;
			}
			else if (hr == HResult.FileExists)
				throw new IOException("同名のファイルが既に存在しています。");

			CheckHR(hr);
			return null;
		}
	}
}
