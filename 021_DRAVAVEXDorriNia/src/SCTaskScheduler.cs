/*
 * Wraps the Windows Task Scheduler types (TaskScheduler, Task, TaskTrigger) so callers can
 * replace, fetch or delete a scheduled task by name and pick a task from a list dialog. CTaskInfo
 * carries a task's settings. CreateTask reads a CTaskInfo, removes any task of the same name
 * through DeleteTask, builds one trigger chosen by TriggerType, saves the task and writes the
 * trigger's description back into that CTaskInfo. WriteXML and ReadXML round-trip a CTaskInfo
 * through an XML file, protecting the password with DPAPI for the current user, so a file can be
 * read back only under the same user account. Each scheduler method opens and disposes its own
 * TaskScheduler, so calls share no scheduler state, and errors raised inside their try blocks come
 * back as false, null or a message string instead of exceptions.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Static helpers with no fields of their own, so the methods can be called in any order;
    /// DeleteTask is the only one another method here relies on.
    /// </summary>
    public static class SCTaskScheduler
    {
        /// <summary>
        /// DateTimePickerの値チェック
        /// </summary>
        /// <param name="dtValue">日時情報</param>
        /// <returns>true:OK false:NG</returns>
        public static bool CheckDateTimePickerValue(DateTime dtValue)
        {
            // The bounds are the range a WinForms DateTimePicker accepts; DateTime.MinValue lies
            // below DateTimePicker.MinDateTime, so a date field left at its default fails this
            // check.
            if (dtValue < DateTimePicker.MinDateTime || dtValue > DateTimePicker.MaxDateTime)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// タスクスケジューラのタスク作成
        /// </summary>
        /// <param name="TaskInfo">タスクスケジューラ情報</param>
        /// <param name="strErrorMessage">エラーメッセージ</param>
        /// <returns></returns>
        public static bool CreateTask(CTaskInfo TaskInfo, out string strErrorMessage)
        {
            // Stays false unless CreateTrigger returns 0 and Save completes, so a nonzero trigger
            // result gives false with strErrorMessage left empty.
            bool bRetVal = false;

            strErrorMessage = "";

            // The scheduler is created outside the try, so an exception from its constructor
            // reaches the caller instead of being turned into an error message.
            using (TaskScheduler taskScheduler = new TaskScheduler())
            {
                try
                {
                    // タスク作成前に重複するタスクを削除する
                    DeleteTask(TaskInfo.TaskName);

                    // The result of the DeleteTask call above is ignored, so creation goes ahead
                    // even if no old task was removed.
                    Task newTask = taskScheduler.CreateTask(TaskInfo.TaskName);

                    //--- 起動するプログラムにパスを指定
                    newTask.ApplicationPath = TaskInfo.ApplicationPath;

                    //--- 実行パラメータを指定
                    newTask.Parameters = TaskInfo.Parameters;

                    //--- タスクを実行するアカウントとそのパスワード
                    newTask.SetAccount(TaskInfo.Account, TaskInfo.Password);

                    // タスクスケジューラトリガ作成
                    TaskTrigger newTrigger = new TaskTrigger();

                    // Every case sets the same five trailing values (start, end, duration, repeat
                    // interval, flags); the cases differ only in how the recurrence is set up.
                    switch (TaskInfo.TriggerType)
                    {
                        case ETriggerType.Daily:
                            // DaysInterval is read through its getter, which returns at least 1
                            // even if the field held a smaller value.
                            newTrigger.SetAsDaily(TaskInfo.DaysInterval);
                            newTrigger.StartDateTime = TaskInfo.StartDateTime;
                            newTrigger.EndDate = TaskInfo.EndDate;
                            newTrigger.TaskDuration = TaskInfo.tsTaskDuration;
                            newTrigger.WatchInterval = TaskInfo.tsWatchInterval;
                            newTrigger.Flags = TaskInfo.TriggerFlags;
                            break;
                        case ETriggerType.Weekly:
                            // WeeksInterval goes through the same floor-of-1 getter, and
                            // DaysOfWeek is the flag set of weekdays for the weekly recurrence.
                            WeeklyTrigger weeklyTrigger = new WeeklyTrigger(TaskInfo.WeeksInterval, TaskInfo.DaysOfWeek);
                            newTrigger.SetAsWeekly(weeklyTrigger);
                            newTrigger.StartDateTime = TaskInfo.StartDateTime;
                            newTrigger.EndDate = TaskInfo.EndDate;
                            newTrigger.TaskDuration = TaskInfo.tsTaskDuration;
                            newTrigger.WatchInterval = TaskInfo.tsWatchInterval;
                            newTrigger.Flags = TaskInfo.TriggerFlags;
                            break;
                        case ETriggerType.MonthlyDate:
                            MonthlyDateTrigger monthlyDateTrigger = new MonthlyDateTrigger();
                            // Only the single day held in TaskInfo.Day is enabled, so a
                            // monthly-date task built here runs on one day of the selected months.
                            monthlyDateTrigger.SetDayEnabled(TaskInfo.Day, true);
                            monthlyDateTrigger.Months = TaskInfo.Months;
                            newTrigger.SetAsMonthlyDate(monthlyDateTrigger);
                            newTrigger.StartDateTime = TaskInfo.StartDateTime;
                            newTrigger.EndDate = TaskInfo.EndDate;
                            newTrigger.TaskDuration = TaskInfo.tsTaskDuration;
                            newTrigger.WatchInterval = TaskInfo.tsWatchInterval;
                            newTrigger.Flags = TaskInfo.TriggerFlags;
                            break;
                        case ETriggerType.MonthlyDayOfWeek:
                            // WhichWeek defaults to FirstWeek from the CTaskInfo constructor, so a
                            // settings object that never set it schedules for the first week of
                            // the month.
                            MonthlyDayOfWeekTrigger monthlyDayOfWeektrigger = new MonthlyDayOfWeekTrigger(TaskInfo.Months, TaskInfo.WhichWeek, TaskInfo.DaysOfWeek);
                            newTrigger.SetAsMonthlyDayOfWeek(monthlyDayOfWeektrigger);
                            newTrigger.StartDateTime = TaskInfo.StartDateTime;
                            newTrigger.EndDate = TaskInfo.EndDate;
                            newTrigger.TaskDuration = TaskInfo.tsTaskDuration;
                            newTrigger.WatchInterval = TaskInfo.tsWatchInterval;
                            newTrigger.Flags = TaskInfo.TriggerFlags;
                            break;
                        case ETriggerType.Once:
                            // A one-shot trigger still receives EndDate, duration and repeat
                            // interval, so repetition within the run window also applies here.
                            newTrigger.SetAsOnce();
                            newTrigger.StartDateTime = TaskInfo.StartDateTime;
                            newTrigger.EndDate = TaskInfo.EndDate;
                            newTrigger.TaskDuration = TaskInfo.tsTaskDuration;
                            newTrigger.WatchInterval = TaskInfo.tsWatchInterval;
                            newTrigger.Flags = TaskInfo.TriggerFlags;
                            break;

                    }

                    // Only a return of 0 is treated as success; any other value skips Save and
                    // leaves the result false.
                    int ret = newTask.CreateTrigger(newTrigger);
                    if (ret == 0)
                    {
                        newTask.Save();
                        // Writes into the caller's object, so after a successful call
                        // TaskInfo.TriggerDescription holds the text of trigger index 0, the
                        // single trigger added above.
                        TaskInfo.TriggerDescription = newTask.GetTriggerDescription(0);
                        bRetVal = true;
                    }

                }
                catch (Exception exception)
                {
                    // Both the failure flag and a readable message are returned; the message is
                    // built from the exception by CEventLog.
                    strErrorMessage = CEventLog.MakeExceptionMessage(exception);
                    bRetVal = false;
                }
            }

            return bRetVal;
        }

        /// <summary>
        /// タスクスケジューラのタスク削除
        /// </summary>
        /// <param name="strTaskName">TaskName</param>
        /// <returns></returns>
        public static bool DeleteTask(string strTaskName)
        {
            bool bRetVal = false;

            // A null or empty name returns false without opening the scheduler.
            if (string.IsNullOrEmpty(strTaskName))
            {
                return bRetVal;
            }

            using (TaskScheduler taskScheduler = new TaskScheduler())
            {
                try
                {
                    // When the lookup returns null the result stays false, so a missing task
                    // reported this way counts as a failed delete.
                    if (taskScheduler.GetTask(strTaskName) != null)
                    {
                        // The result of the library's DeleteTask becomes this method's result.
                        bRetVal = taskScheduler.DeleteTask(strTaskName);
                    }
                }
                catch (System.IO.FileNotFoundException)
                {
                    // タスクが見つからない場合はOKとする
                    bRetVal = true;
                }
                catch (Exception)
                {
                    // Any other exception from the lookup or the delete gives false; the exception
                    // itself is dropped and no message is returned.
                    bRetVal = false;
                }
            }

            return bRetVal;
        }

        /// <summary>
        /// タスク取得
        /// </summary>
        /// <param name="strTaskName">Task Name</param>
        /// <returns>Task</returns>
        public static Task GetTask(string strTaskName)
        {
            Task task = null;

            using (TaskScheduler taskScheduler = new TaskScheduler())
            {
                try
                {
                    // Any exception from the lookup is swallowed, so a caller cannot tell a
                    // missing task from a scheduler error; both give null.
                    task = taskScheduler.GetTask(strTaskName);
                }
                catch (Exception)
                {
                    task = null;
                }
            }

            return task;
        }

        /// <summary>
        /// タスクリスト表示
        /// </summary>
        /// <param name="owner">オーナーウインドウ</param>
        /// <param name="strTaskName">名前</param>
        public static DialogResult ShowTaskListDlg(IWin32Window owner, ref string strTaskName)
        {
            DialogResult drResult = DialogResult.None;

            using (CTaskListDlg dlg = new CTaskListDlg())
            {
                drResult = dlg.ShowDialog(owner);
                // strTaskName keeps the caller's value on Cancel or when the dialog is closed,
                // because it is only assigned after OK.
                if (System.Windows.Forms.DialogResult.OK == dlg.DialogResult)
                {
                    // OKボタンを押された時だけ、タスク名を返す
                    strTaskName = dlg.SelectedTaskName;
                }
            }

            // Returns the value ShowDialog gave, so callers can branch on OK or Cancel as well as
            // reading the name.
            return drResult;
        }

        /// <summary>
        /// The settings travel as XML through XmlSerializer, so every public read/write property
        /// without XmlIgnore is written and read back; Password is written DPAPI-protected for the current user.
        /// </summary>
        [Serializable]
        [XmlRoot("TaskInfo")]
        public sealed class CTaskInfo : ICloneable
        {
            /// <summary>
            /// Lower bounds used by the DaysInterval and WeeksInterval setters and getters to keep
            /// the intervals at 1 or more.
            /// </summary>
            public const int MIN_DaysInterval = 1;      // タスクの日数間隔の最小値
            public const int MIN_WeeksInterval = 1;     // タスクの週間隔の最小値
            public const int MAX_WeeksInterval = 52;    // 週単位のタスクの間隔の最大値


            /// <summary>
            /// Starts at 1 so a new object already satisfies the minimum that the getter enforces.
            /// </summary>
            private int m_nDaysInterval = 1;            // タスクを実行する日数間隔

            private int m_nWeeksInterval = 1;           // タスクを実行する週の間隔

            /// <summary>
            /// 0 is the starting value; nothing in this class limits Day to a calendar range.
            /// </summary>
            private int m_nDay = 0;                     // トリガの日

            /// <summary>
            /// MinValue means unset; the StartDateTime and EndDate getters treat it as out of range
            /// and report DateTime.Now instead.
            /// </summary>
            private DateTime m_StartDateTime = DateTime.MinValue;           // タスクの開始日時

            private DateTime m_EndDate = DateTime.MinValue;                 // タスクを実行する終了日

            /// <summary>
            /// Zero-length spans by default; they cross XML through the TaskDuration and
            /// WatchInterval strings because the TimeSpan properties are XmlIgnore.
            /// </summary>
            private TimeSpan m_tsTaskDuration = new TimeSpan(0, 0, 0);              // タスクの繰り返し時間

            private TimeSpan m_tsWatchInterval = new TimeSpan(0, 0, 0);              // タスクの繰り返し時間の間隔

            [XmlElement("DaysInterval")]
            public int DaysInterval
            {
                get
                {
                    // Clamps on read as well as on write, so a field below 1 is still reported as
                    // 1.
                    if (m_nDaysInterval < MIN_DaysInterval)
                    {
                        return MIN_DaysInterval;
                    }

                    return m_nDaysInterval;
                }
                set
                {
                    // Values below the minimum are ignored, not clamped: setting 0 when the field
                    // holds 3 leaves it at 3.
                    if (value >= MIN_DaysInterval)
                    {
                        m_nDaysInterval = value;
                    }
                }
            }

            [XmlElement("WeeksInterval")]
            public int WeeksInterval
            {
                get
                {
                    if (m_nWeeksInterval < MIN_WeeksInterval)
                    {
                        return MIN_WeeksInterval;
                    }

                    return m_nWeeksInterval;
                }
                set
                {
                    // Same rule as DaysInterval: a value below 1 leaves the previous interval in
                    // place.
                    if (value >= MIN_WeeksInterval)
                    {
                        m_nWeeksInterval = value;
                    }
                }
            }

            [XmlElement("Day")]
            public int Day
            {
                get
                {
                    return m_nDay;
                }
                set
                {
                    m_nDay = value;
                }
            }

            [XmlElement("StartDateTime")]
            public DateTime StartDateTime
            {
                get
                {
                    // For an unset or out-of-range value each read returns the current time, so
                    // two reads of the same unset property can differ.
                    if (!CheckDateTimePickerValue(m_StartDateTime))
                    {
                        return DateTime.Now;
                    }
                    return m_StartDateTime;
                }
                set
                {
                    m_StartDateTime = value;
                }
            }

            [XmlElement("EndDate")]
            public DateTime EndDate
            {
                get
                {
                    // Same fallback as StartDateTime: an unset end date reads as the current time,
                    // which CreateTask then passes to the trigger.
                    if (!CheckDateTimePickerValue(m_EndDate))
                    {
                        return DateTime.Now;
                    }
                    return m_EndDate;
                }
                set
                {
                    m_EndDate = value;
                }
            }

            [XmlElement("TaskDuration")]
            public string TaskDuration
            {
                get
                {
                    // TimeSpan.ToString gives the constant format, e.g. 1 hour 30 minutes becomes
                    // "01:30:00", which TimeSpan.Parse reads back into the same value.
                    return m_tsTaskDuration.ToString();
                }
                // TimeSpan.Parse throws on null or badly formatted text; during deserialization
                // that exception surfaces in ReadXML's catch, which then returns false.
                set
                {
                    // 文字列からTimeSpan型に変換して再代入
                    m_tsTaskDuration = TimeSpan.Parse(value);
                }
            }

            [XmlElement("WatchInterval")]
            public string WatchInterval
            {
                get
                {
                    return m_tsWatchInterval.ToString();
                }
                set
                {
                    // 文字列からTimeSpan型に変換して再代入
                    m_tsWatchInterval = TimeSpan.Parse(value);
                }
            }

            /// <summary>
            /// Typed access to the same field as TaskDuration; XmlIgnore stops it from also being
            /// written, so the value appears once in the XML, as text.
            /// </summary>
            [XmlIgnore]
            public TimeSpan tsTaskDuration
            {
                get
                {
                    return m_tsTaskDuration;
                }
                set
                {
                    m_tsTaskDuration = value;
                }
            }

            /// <summary>
            /// Typed companion of WatchInterval, likewise written only through the string property.
            /// </summary>
            [XmlIgnore]
            public TimeSpan tsWatchInterval
            {
                get
                {
                    return m_tsWatchInterval;
                }
                set
                {
                    m_tsWatchInterval = value;
                }
            }

            [XmlElement("TriggerKind")]
            public ETriggerKind TriggerKind { get; set; }

            [XmlElement("TriggerType")]
            public ETriggerType TriggerType { get; set; }

            [XmlElement("TaskName")]
            public string TaskName { get; set; }

            [XmlElement("ApplicationPath")]
            public string ApplicationPath { get; set; }

            [XmlElement("Parameters")]
            public string Parameters { get; set; }

            [XmlElement("Account")]
            public string Account { get; set; }

            /// <summary>
            /// Password is written to XML protected (see WriteXML) and compared in ==, so changing only the password
            /// makes two settings unequal.
            /// </summary>
            [XmlElement("Password")]
            public string Password { get; set; }

            [XmlElement("TriggerDescription")]
            public string TriggerDescription { get; set; }

            [XmlElement("TriggerFlags")]
            public ETriggerFlags TriggerFlags { get; set; }

            [XmlElement("DaysOfWeek")]
            public DaysOfWeek DaysOfWeek { get; set; }

            [XmlElement("Months")]
            public Months Months { get; set; }

            [XmlElement("WhichWeek")]
            public WhichWeek WhichWeek { get; set; }

            [XmlElement("ErrorMessage")]
            public string ErrorMessage { get; set; }

            /// <summary>
            /// Repeats the field initializers and also sets WhichWeek, so XmlSerializer, which
            /// calls this constructor, starts every read from these values before applying the
            /// file's elements.
            /// </summary>
            public CTaskInfo()
            {
                m_StartDateTime = DateTime.MinValue;          // タスクの開始日時
                m_EndDate = DateTime.MinValue;                // タスクを実行する終了日
                m_nDaysInterval = 1;          // タスクを実行する日数間隔
                m_nWeeksInterval = 1;         // タスクを実行する週の間隔
                m_nDay = 0;                   // トリガの日
                WhichWeek = WhichWeek.FirstWeek;
                m_tsTaskDuration = new TimeSpan(0, 0, 0);              // タスクの繰り返し時間
                m_tsWatchInterval = new TimeSpan(0, 0, 0);              // タスクの繰り返し時間の間隔
            }

            //世代管理を比較する処理
            public static bool operator ==(CTaskInfo cValue1, CTaskInfo cValue2)
            {
                // Both operands must be non-null, since the first property access dereferences
                // them. Comparison goes through the getters, so clamped intervals and the
                // DateTime.Now fallbacks are what get compared; ErrorMessage is not compared.
                if (cValue1.DaysInterval != cValue2.DaysInterval)
                {
                    return false;
                }
                if (cValue1.WeeksInterval != cValue2.WeeksInterval)
                {
                    return false;
                }
                if (cValue1.Day != cValue2.Day)
                {
                    return false;
                }
                if (cValue1.StartDateTime != cValue2.StartDateTime)
                {
                    return false;
                }
                if (cValue1.EndDate != cValue2.EndDate)
                {
                    return false;
                }
                if (cValue1.TriggerKind != cValue2.TriggerKind)
                {
                    return false;
                }
                if (cValue1.TriggerType != cValue2.TriggerType)
                {
                    return false;
                }
                if (cValue1.TaskName != cValue2.TaskName)
                {
                    return false;
                }
                if (cValue1.ApplicationPath != cValue2.ApplicationPath)
                {
                    return false;
                }
                if (cValue1.Parameters != cValue2.Parameters)
                {
                    return false;
                }
                if (cValue1.Account != cValue2.Account)
                {
                    return false;
                }
                if (cValue1.Password != cValue2.Password)
                {
                    return false;
                }
                if (cValue1.TriggerDescription != cValue2.TriggerDescription)
                {
                    return false;
                }
                if (cValue1.TriggerFlags != cValue2.TriggerFlags)
                {
                    return false;
                }
                if (cValue1.tsTaskDuration != cValue2.tsTaskDuration)
                {
                    return false;
                }
                if (cValue1.tsWatchInterval != cValue2.tsWatchInterval)
                {
                    return false;
                }
                if (cValue1.DaysOfWeek != cValue2.DaysOfWeek)
                {
                    return false;
                }
                if (cValue1.Months != cValue2.Months)
                {
                    return false;
                }
                if (cValue1.WhichWeek != cValue2.WhichWeek)
                {
                    return false;
                }

                return true;
            }

            //世代管理を比較する処理
            public static bool operator !=(CTaskInfo cValue1, CTaskInfo cValue2)
            {
                // Checks the same members in the same order as ==, returning the opposite answer,
                // so the two operators must be edited together when a member is added.
                if (cValue1.DaysInterval != cValue2.DaysInterval)
                {
                    return true;
                }
                if (cValue1.WeeksInterval != cValue2.WeeksInterval)
                {
                    return true;
                }
                if (cValue1.Day != cValue2.Day)
                {
                    return true;
                }
                if (cValue1.StartDateTime != cValue2.StartDateTime)
                {
                    return true;
                }
                if (cValue1.EndDate != cValue2.EndDate)
                {
                    return true;
                }
                if (cValue1.TriggerKind != cValue2.TriggerKind)
                {
                    return true;
                }
                if (cValue1.TriggerType != cValue2.TriggerType)
                {
                    return true;
                }
                if (cValue1.TaskName != cValue2.TaskName)
                {
                    return true;
                }
                if (cValue1.ApplicationPath != cValue2.ApplicationPath)
                {
                    return true;
                }
                if (cValue1.Parameters != cValue2.Parameters)
                {
                    return true;
                }
                if (cValue1.Account != cValue2.Account)
                {
                    return true;
                }
                if (cValue1.Password != cValue2.Password)
                {
                    return true;
                }
                if (cValue1.TriggerDescription != cValue2.TriggerDescription)
                {
                    return true;
                }
                if (cValue1.TriggerFlags != cValue2.TriggerFlags)
                {
                    return true;
                }
                if (cValue1.tsTaskDuration != cValue2.tsTaskDuration)
                {
                    return true;
                }
                if (cValue1.tsWatchInterval != cValue2.tsWatchInterval)
                {
                    return true;
                }
                if (cValue1.DaysOfWeek != cValue2.DaysOfWeek)
                {
                    return true;
                }
                if (cValue1.Months != cValue2.Months)
                {
                    return true;
                }
                if (cValue1.WhichWeek != cValue2.WhichWeek)
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// 複製
            /// </summary>
            /// <returns></returns>
            public object Clone()
            {
                // Every field is a value type or a string, and strings can't be changed in place,
                // so assigning a property on the copy leaves the original untouched.
                return this.MemberwiseClone();
            }

            /// <summary>
            /// 複製
            /// </summary>
            /// <returns></returns>
            public object DeepCopy()
            {
                // Also a memberwise copy, with the same result as Clone for the same reason.
                CTaskInfo ret = (CTaskInfo)this.MemberwiseClone();

                return ret;
            }

            /// <summary>
            /// XML形式で書き込み
            /// </summary>
            /// <param name="strPath">ファイルパス</param>
            /// <param name="objTaskInfo">タスクスケジューラ情報</param>
            /// <returns>true:成功 false:失敗</returns>
            public static bool WriteXML(string strPath, CTaskInfo objTaskInfo)
            {
                bool bRet = true;

                // XmlSerializer を作成します。シリアライズ時に使用する型をXmlSerializerのコンストラクタに指定します。
                System.Xml.Serialization.XmlSerializer serializer = null;
                // Kept outside the try so the finally block can close the writer on both success
                // and failure.
                StreamWriter sw = null;

                try
                {
                    // Opening the writer truncates any existing file (append is false) and writes
                    // UTF-8 with no byte-order mark, so a failure during serialization can leave a
                    // partial or empty file.
                    serializer = new System.Xml.Serialization.XmlSerializer(typeof(CTaskInfo));

                    // ファイルを開きます。
                    sw = new StreamWriter(strPath, false, new UTF8Encoding(false));

                    // The password is kept in the file only in its DPAPI-protected form.
                    CTaskInfo cFileTaskInfo = (CTaskInfo)objTaskInfo.Clone();
                    // Works on a clone so the caller's object keeps its plain password. A null
                    // password is protected as empty bytes; the protected bytes are base64 text so
                    // they fit in an XML element.
                    cFileTaskInfo.Password = Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(objTaskInfo.Password ?? string.Empty), null, DataProtectionScope.CurrentUser));
                    serializer.Serialize(sw, cFileTaskInfo);
                }
                catch (Exception ex)
                {
                    // The error is reported on the caller's object, not on the clone, so callers
                    // read ErrorMessage from the object they passed in.
                    objTaskInfo.ErrorMessage = CEventLog.MakeExceptionFullMessage(ex);
                    bRet = false;
                }
                finally
                {
                    // シリアライズに使用したStreamWriterを閉じます。
                    if (sw != null)
                    {
                        // Closing flushes the buffered XML to disk; without it the file could be
                        // left short.
                        sw.Close();
                    }
                }

                return bRet;
            }

            /// <summary>
            /// XML形式で読み込み
            /// </summary>
            /// <param name="strPath">ファイルパス</param>
            /// <param name="objTaskInfo">タスクスケジューラ情報</param>
            /// <returns></returns>
            public static bool ReadXML(string strPath, out CTaskInfo objTaskInfo)
            {
                bool bRet = true;

                // XmlSerializer を作成します。シリアライズ時に使用する型をXmlSerializerのコンストラクタに指定します。
                System.Xml.Serialization.XmlSerializer serializer = null;
                StreamReader fs = null;

                // Set before the try so the out parameter is assigned on every path, including
                // when the file cannot be opened.
                objTaskInfo = null;

                try
                {
                    serializer = new System.Xml.Serialization.XmlSerializer(typeof(CTaskInfo));

                    // 開くファイル名を指定して、ファイルを開きます。ファイルが存在しない場合は、例外が発生します。
                    fs = new StreamReader(strPath, new UTF8Encoding(false));

                    // A missing file throws at the StreamReader above, and malformed XML or an
                    // unparsable TimeSpan throws here; both lead to the catch.
                    objTaskInfo = (CTaskInfo)serializer.Deserialize(fs);
                    // Reverses WriteXML: base64 decode, then DPAPI unprotect for the current user.
                    // A file written by another user, or holding a plain password, throws here
                    // after the rest of the object has already been read.
                    objTaskInfo.Password = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(objTaskInfo.Password ?? string.Empty), null, DataProtectionScope.CurrentUser));
                }
                catch (Exception ex)
                {
                    // The cast to object compares the reference itself; the overloaded == would
                    // dereference null and throw inside this catch.
                    if ((object)objTaskInfo == null)
                    {
                        objTaskInfo = new CTaskInfo();
                    }
                    // When deserialization succeeded but unprotecting failed, the returned object
                    // keeps the values read from the file, with Password still in its stored form,
                    // plus this message and a false result.
                    objTaskInfo.ErrorMessage = CEventLog.MakeExceptionFullMessage(ex);
                    bRet = false;
                }
                finally
                {
                    // ファイルを閉じます。
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }

                return bRet;
            }
        }
    }
}
