/*
 * Holds one scheduling job's settings (a single task trigger, the ordered jobs it runs with their
 * result handling, and two groups of mail notification options) and moves them between memory, a
 * job-list XML item and an elevated helper process. LoadElement_Item and SaveElement_Item mirror
 * each other. After the base class handles the shared item attributes, both walk a Scheduling
 * element holding Triggers, SelectedJobInfo, MailAlert and MailDataAlert children, using the same
 * key constants and matching defaults, so anything added on one side must be added on the other.
 * CreateParamFile wraps SaveElement_Item in a standalone document and changes Name while it
 * writes. The static CreateTask, DeleteTask and ShowTaskListDlg each locate dnepElevate.exe, start
 * it with a mode text and quoted arguments under the RunAs verb, and turn its result code into a
 * message.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.ComponentModel;

using static DRAVAVEX.DorriNia.SCElevateDefine;
using static DRAVAVEX.DorriNia.SCTaskScheduler;


namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// A CJobInfo whose FuncKind is SCHEDULING, shown in the property grid through
    /// CPropertyDisplayConverter with Name as the default property. Its own state is the IsAddTask
    /// flag, m_TaskInfo, m_listSelectedJobInfo and the two mail structs; DeepCopy separates each of
    /// them from the original, and the Load/Save pair round-trips them.
    /// </summary>
    [TypeConverter( typeof( CPropertyDisplayConverter ) )]
    [DefaultProperty( "Name" )]
    public class CSchedulingInfo : CJobInfo
    {
        /// <summary>
        /// Slash-separated element path from the DNApp root down to scheduling items;
        /// CreateParamFile builds the same DNApp and DneJobMngr nesting above the item it writes.
        /// </summary>
        public const string XPATH_FORMAT_Item_Scheduling = "DNApp/DneJobMngr/JobList/Item_Scheduling";
        #region XMLキー
        /// <summary>
        /// Element names start with XML_ELE_ and attribute names with XML_ATR_. Load and Save both
        /// look values up by these constants, so changing a value changes the saved format and
        /// earlier saved data no longer matches it.
        /// </summary>
        public const string XML_ELE_ROOT_SCHEDULING             = "Root_Scheduling";
        public const string XML_ELE_FOLDER_SCHEDULING           = "Folder_Scheduling";
        /// <summary>
        /// Element name of a scheduling item; the constructor stores it in Element and
        /// CreateParamFile creates the item element with it.
        /// </summary>
        public const string XML_ELE_ITEM_SCHEDULING             = "Item_Scheduling";

        /// <summary>
        /// Child of the item element that holds every scheduling-specific setting; isAddTask is its
        /// only attribute, and all other settings are child elements below it.
        /// </summary>
        public const string XML_ELE_SCHEDULING                  = "Scheduling";
        public const string XML_ATR_IS_ADD_TASK                 = "isAddTask";
        public const string XML_ELE_SELECTED_JOBINFO            = "SelectedJobInfo";
        public const string XML_ELE_JOBINFO                     = "JobInfo";

        /// <summary>
        /// Attributes of one JobInfo element, each holding one CResultHandler setting of a selected
        /// job; Load and Save use the same keys for each value.
        /// </summary>
        public const string XML_ATR_INTERVAL                    = "interval";
        public const string XML_ATR_RT_DEFAULT                  = "resultHandlerDefault";
        public const string XML_ATR_AutoInputFile               = "autoInputFile";
        public const string XML_ATR_AutoOutputFile              = "autoOutputFile";
        public const string XML_ATR_RT_KIND                     = "resultHandlerKind";
        public const string XML_ATR_RETYR_TIMES                 = "retryTimes";
        public const string XML_ATR_RETYR_INTERVAL              = "retryInterval";
        public const string XML_ATR_EXCECUTE_NEXT_JOB_NO        = "executeNextJobNo";

        // ジョブ情報
        public const string XML_ELE_TRIGGERS                    = "Triggers";
        /// <summary>
        /// Triggers holds Trigger children. Save writes exactly one, and Load applies each one it
        /// finds to the same m_TaskInfo, so with several only the last one's values remain.
        /// </summary>
        public const string XML_ELE_TRIGGER                     = "Trigger";

        /// <summary>
        /// Attributes of a Trigger; endDate, hasEndDate, killAtDurationEnd, disabled, taskDuration
        /// and watchInterval are written and read only when the trigger kind is not Once.
        /// </summary>
        public const string XML_ATR_TRIGGER_KIND                = "triggerKind";
        public const string XML_ATR_TRIGGER_TYPE                = "triggerType";
        public const string XML_ATR_TRIGGER_DESCROPTION         = "triggerDescription";
        public const string XML_ATR_START_DATETIME              = "startDateTime";
        public const string XML_ATR_END_DATE                    = "endDate";
        public const string XML_ATR_HAS_END_DATE                = "hasEndDate";
        public const string XML_ATR_KILL_AT_DURATION_END        = "killAtDurationEnd";                    // 実行期間終了時に終了する
        public const string XML_ATR_DISABLED                    = "disabled";
        public const string XML_ATR_TASK_DURATION               = "taskDuration";                         // 仮想実行期間
        public const string XML_ATR_WATCH_INTERVAL              = "watchInterval";                        // 監視間隔

        // 毎日
        public const string XML_ATR_DAYS_INTERVAL               = "daysInterval";

        // 毎週
        public const string XML_ATR_WEEKS_INTERVAL              = "weeksInterval";                        // 繰り返し(週)
        /// <summary>
        /// One attribute per weekday, each the text True or False for whether that day's DaysOfWeek
        /// bit is set in a Weekly trigger.
        /// </summary>
        public const string XML_ATR_MONDAY                      = "monday";
        public const string XML_ATR_TUESDAY                     = "tuesday";
        public const string XML_ATR_WEDNESDAY                   = "wednesday";
        public const string XML_ATR_THURSDAY                    = "thursday";
        public const string XML_ATR_FRIDAY                      = "friday";
        public const string XML_ATR_SATURDAY                    = "saturday";
        public const string XML_ATR_SUNDAY                      = "sunday";

        // 月後
        public const string XML_ATR_JANUARY                     = "january";
        /// <summary>
        /// These month attributes, january through december, each hold True or False for that
        /// month's bit in the Monthly trigger's Months flags, and are written for every Monthly
        /// trigger.
        /// </summary>
        public const string XML_ATR_FEBRUARY                    = "february";
        public const string XML_ATR_MARCH                       = "march";
        public const string XML_ATR_APRIL                       = "april";
        public const string XML_ATR_MAY                         = "may";
        public const string XML_ATR_JUNE                        = "june";
        public const string XML_ATR_JULY                        = "july";
        public const string XML_ATR_AUGUST                      = "august";
        public const string XML_ATR_SEPTEMBER                   = "september";
        public const string XML_ATR_OCTOBER                     = "october";
        public const string XML_ATR_NOVEMBER                    = "november";
        public const string XML_ATR_DECEMBER                    = "december";

        // 月日指定
        public const string XML_ATR_DAY                         = "day";

        // 月曜指定
        public const string XML_ATR_WHICH_WEEK                  = "whichWeek";
        /// <summary>
        /// whichWeek and daysOfWeek are used only by a Monthly trigger of type MonthlyDayOfWeek,
        /// and day only by type MonthlyDate.
        /// </summary>
        public const string XML_ATR_DAYS_OF_WEEK                = "daysOfWeek";

        // メール送信対象
        public const string XML_ELE_MAIL_ALERT                  = "MailAlert";
        /// <summary>
        /// Attributes of the MailAlert element, one per stMailAlert field.
        /// </summary>
        public const string XML_ATR_MAIL_ALERT_DEFAULT          = "mailAlertDefault";
        public const string XML_ATR_MAIL_ALERT_KIND             = "mailAlertKind";
        public const string XML_ATR_EXPORT_SYSTEM_LOG           = "exportSystemLog";

        /// <summary>
        /// MailDataAlert carries the stMailDataAlert fields as attributes and, as children, a
        /// Comment element with strComment and an Addresses element whose Address children each
        /// hold an id and a type.
        /// </summary>
        public const string XML_ELE_MAIL_DATA_ALERT             = "MailDataAlert";
        public const string XML_ATR_MAIL_DATA_ALERT_DEFAULT     = "mailDataAlertDefault";
        public const string XML_ATR_MAIL_DATA_ALERT_KIND        = "mailDataAlertKind";
        public const string XML_ATR_OUTPUT_DETAIL               = "outputDetail";
        public const string XML_ATR_NOTIFY_PATH                 = "notifyPath";
        public const string XML_ATR_CHANGE_PATH                 = "changePath";
        public const string XML_ATR_SEND_INTERVAL               = "sendInterval";
        public const string XML_ATR_START_MONTH                 = "startMonth";
        public const string XML_ATR_CUT_OFF_DATE                = "cutOffDate";
        public const string XML_ATR_START_DAY_OF_THE_WEEK       = "startDayOfTheWeek";
        public const string XML_ELE_ADDRESSES                   = "Addresses";
        public const string XML_ELE_ADDRESS                     = "Address";
        public const string XML_ATR_ID                          = "id";
        public const string XML_ATR_TYPE                        = "type";
        #endregion

        #region 列挙体
        /// <summary>
        /// Each of these enums is stored in XML by its member name through ToString and read back
        /// by ConvertString2Enum, while the EnumDisplayName text is what EnumDisplayNameConverter
        /// offers for display. Renaming a member therefore changes the saved text, but editing a
        /// display name does not.
        /// </summary>
        [TypeConverter( typeof( EnumDisplayNameConverter ) )]
        public enum EMailAlertDefault
        {
            [EnumDisplayName( "利用しない" )]
            NONE,
            [EnumDisplayName( "利用する" )]
            DO,
        }
        /// <summary>
        /// Which run outcomes send a mail; Init and the load fallback both use ERROR.
        /// </summary>
        [TypeConverter( typeof( EnumDisplayNameConverter ) )]
        public enum EMailAlertKind
        {
            [EnumDisplayName( "通知しない" )]
            NONE,
            [EnumDisplayName( "常に通知する" )]
            ALWAYS,
            [EnumDisplayName( "正常終了時に通知する" )]
            SUCCESS,
            [EnumDisplayName( "エラー発生時のみ通知する" )]
            ERROR,
        }
        /// <summary>
        /// Whether the system log is included with the alert mail; DO is the default both in Init
        /// and on load.
        /// </summary>
        [TypeConverter( typeof( EnumDisplayNameConverter ) )]
        public enum EExportSystemLog
        {
            [EnumDisplayName( "出力しない" )]
            NONE,
            [EnumDisplayName( "出力する" )]
            DO,
        }
        /// <summary>
        /// Unlike EMailAlertKind this has no success-only member. ALERT sits between NONE and
        /// ALWAYS and is the default in Init and on load.
        /// </summary>
        [TypeConverter( typeof( EnumDisplayNameConverter ) )]
        public enum EMailDataAlertKind
        {
            [EnumDisplayName( "通知しない" )]
            NONE,
            [EnumDisplayName( "常に通知する" )]
            ALWAYS,
            [EnumDisplayName( "アラート発生時のみ通知する" )]
            ALERT,
        }
        /// <summary>
        /// Which path text the data alert reports: that of the output file or of the base file,
        /// each either as a full path or as a bare file name. OUTPUT_FILE_FULLPATH is the default.
        /// </summary>
        [TypeConverter( typeof( EnumDisplayNameConverter ) )]
        public enum ENotifyPath
        {
            [EnumDisplayName( "通知しない" )]
            NONE,
            [EnumDisplayName( "出力ファイルのフルパスを通知" )]
            OUTPUT_FILE_FULLPATH,
            [EnumDisplayName( "出力ファイルのファイル名を通知" )]
            OUTPUT_FILE_FILENAME,
            [EnumDisplayName( "基ファイルのフルパスを通知" )]
            ORIGINAL_FILE_FULLPATH,
            [EnumDisplayName( "基ファイルのファイル名を通知" )]
            ORIGINAL_FILE_FILENAME,
        }
        /// <summary>
        /// How often data alert mails are sent; ALWAYS, shown as the same as the task, is the
        /// default in Init and on load, and the other members are day, week, month and longer
        /// periods.
        /// </summary>
        [TypeConverter( typeof( EnumDisplayNameConverter ) )]
        public enum ESendInterval
        {
            [EnumDisplayName( "タスクと同じ" )]
            ALWAYS,
            [EnumDisplayName( "日単位" )]
            DAY,
            [EnumDisplayName( "週単位" )]
            WEEK,
            [EnumDisplayName( "月単位" )]
            MONTH,
            [EnumDisplayName( "月度単位" )]
            FISCAL_MONTH,
            [EnumDisplayName( "四半期単位" )]
            QUARTER_TERM,
            [EnumDisplayName( "半期単位" )]
            HALF_TERM,
            [EnumDisplayName( "年単位" )]
            YEAR,
            [EnumDisplayName( "年度単位" )]
            FISCAL_YEAR,
        }
        /// <summary>
        /// Recipient field of an address: To, Cc or Bcc. TO is what Init sets and what Load uses
        /// when the type text cannot be read.
        /// </summary>
        [TypeConverter( typeof( EnumDisplayNameConverter ) )]
        public enum EAddressType
        {
            [EnumDisplayName( "宛先" )]
            TO,
            [EnumDisplayName( "Cc" )]
            CC,
            [EnumDisplayName( "Bcc" )]
            BCC,
        }
        #endregion

        #region 構造体
        /// <summary>
        /// One mail recipient, kept as a numeric id plus its recipient field rather than as address
        /// text; Load skips any Address element whose id does not parse as UInt64.
        /// </summary>
        public struct stAddress
        {
            public UInt64 ulID;
            public EAddressType eAddressType;
        
            /// <summary>
            /// Resets to id 0 in the TO field. Load builds entries with new stAddress() instead,
            /// which gives the same values because both are the zero defaults.
            /// </summary>
            public void Init()
            {
                ulID = 0;
                eAddressType = EAddressType.TO;
            }
        }
        /// <summary>
        /// Settings for the mail sent about each run of the task. It is a plain value struct, so
        /// assigning it or reading the MailAlert property copies all three fields.
        /// </summary>
        public struct stMailAlert
        {
            public EMailAlertDefault eMailAlertDefault;
            public EMailAlertKind eMailAlertKind;
            public EExportSystemLog eExportSystemLog;

            /// <summary>
            /// Sets the intended defaults, which differ from default(stMailAlert): there every
            /// field would be its zero member, NONE.
            /// </summary>
            public void Init()
            {
                eMailAlertDefault = EMailAlertDefault.DO;
                eMailAlertKind = EMailAlertKind.ERROR;
                eExportSystemLog = EExportSystemLog.DO;
            }
        }
        /// <summary>
        /// Settings for the data alert mail. Copying this struct copies every field, but lstAddress
        /// stays one list shared by both copies, which is why CreateClone and DeepCopy give the
        /// copy a list of its own.
        /// </summary>
        public struct stMailDataAlert
        {
            /// <summary>
            /// Uses the same EMailAlertDefault enum as MailAlert, but is saved under the
            /// mailDataAlertDefault attribute.
            /// </summary>
            public EMailAlertDefault eUseDefault;
            public EMailDataAlertKind eMailDataAlertKind;
            public bool fOutputDetail;
            /// <summary>
            /// Saved as the text of a Comment child element rather than as an attribute.
            /// </summary>
            public string strComment;
            public ENotifyPath eNotifyPath;
            public bool fChangeDataNaturePath;
            public ESendInterval eSendInterval;
            /// <summary>
            /// nStartMonth holds a month number, 4 by default, and nCutOffDate holds a day value or
            /// CLOSING_AT_END_OF_MONTH.
            /// </summary>
            public int nStartMonth;
            public int nCutOffDate;
            public DayOfWeek eStartDayOfTheWeek;

            /// <summary>
            /// Null in default(stMailDataAlert), so Init must run before Load, Save, CreateClone or
            /// DeepCopy enumerate or add to it; the constructor and LoadElement_Item both call
            /// Init.
            /// </summary>
            public List<stAddress> lstAddress;

            /// <summary>
            /// Fills in the defaults and a new empty address list. Load calls it before reading, so
            /// an item with no MailDataAlert element, or with missing attributes, ends up with
            /// these values and keeps no addresses from an earlier load.
            /// </summary>
            public void Init()
            {
                eUseDefault = EMailAlertDefault.DO;
                eMailDataAlertKind = EMailDataAlertKind.ALERT;
                fOutputDetail = true;
                strComment = string.Empty;
                eNotifyPath = ENotifyPath.OUTPUT_FILE_FULLPATH;
                fChangeDataNaturePath = true;
                eSendInterval = ESendInterval.ALWAYS;
                nStartMonth = 4;
                nCutOffDate = CLOSING_AT_END_OF_MONTH;
                eStartDayOfTheWeek = DayOfWeek.Sunday;
                lstAddress = new List<stAddress>();
            }
            /// <summary>
            /// Returns a copy whose address list is a new list holding the same entries, so adding
            /// to or removing from either list leaves the other alone. stAddress is a struct, so
            /// the entries themselves are copied as well.
            /// </summary>
            public stMailDataAlert CreateClone()
            {
                // The struct assignment that follows overwrites this fresh value with all of this
                // instance's fields, including the shared list reference, which the next step
                // replaces.
                stMailDataAlert stMailDataAlert = new stMailDataAlert();
                // 値型の値コピー
                stMailDataAlert = this;

                // 参照型のコピー
                // リスト
                stMailDataAlert.lstAddress = new List<stAddress>();
                // Copies each entry in order; enumerating throws if lstAddress is null, that is,
                // if Init never ran on this instance.
                foreach( stAddress stAddress in this.lstAddress )
                {
                    stMailDataAlert.lstAddress.Add( stAddress );
                }

                return stMailDataAlert;
            }
        }

        #endregion
        /// <summary>
        /// Stored in nCutOffDate to mean the end of the month instead of a fixed day. It is the
        /// Init default and the load fallback, and Save writes it as the number 99.
        /// </summary>
        public const int CLOSING_AT_END_OF_MONTH = 99;

        #region プロパティー
        /// <summary>
        /// DefaultValue only tells the designer and the property grid which value counts as the
        /// default. It does not set the field, so the constructor assigns true itself.
        /// </summary>
        [DefaultValue( true )]
        public bool IsAddTask
        {
            get { return m_IsAddTask; }
            set { m_IsAddTask = value; }
        }
        /// <summary>
        /// Read from the isAddTask attribute on load, with true as the fallback, the same value the
        /// constructor sets.
        /// </summary>
        private bool m_IsAddTask;

        /// <summary>
        /// The single trigger of this schedule. Load writes into this instance field by field
        /// instead of replacing it, and GetTaskInfo hands out clones of it.
        /// </summary>
        public CTaskInfo TaskInfo
        {
            get { return m_TaskInfo; }
            set { m_TaskInfo = value; }
        }
        private CTaskInfo m_TaskInfo = new CTaskInfo();

        /// <summary>
        /// Jobs this schedule runs, in the order of their JobInfo elements. The setter stores the
        /// given list reference, so a caller's list becomes shared with this object.
        /// </summary>
        public List<CSelectedJobInfo> SelectedJobInfo
        {
            get { return m_listSelectedJobInfo; }
            set { m_listSelectedJobInfo = value; }
        }
        private List<CSelectedJobInfo> m_listSelectedJobInfo = new List<CSelectedJobInfo>();

        /// <summary>
        /// Returns and takes a copy because stMailAlert is a struct. Changing a field of the
        /// returned value does not change this object until the whole value is set back.
        /// </summary>
        public stMailAlert MailAlert
        {
            get { return m_stMailAlert; }
            set { m_stMailAlert = value; }
        }
        /// <summary>
        /// Zero-valued until the constructor's Init runs.
        /// </summary>
        private stMailAlert m_stMailAlert;

        /// <summary>
        /// Same copy behaviour as MailAlert for the value fields, but the copy still shares
        /// lstAddress, so adding an address to the returned value does change this object's list.
        /// </summary>
        public stMailDataAlert MailDataAlert
        {
            get { return m_stMailDataAlert; }
            set { m_stMailDataAlert = value; }
        }
        private stMailDataAlert m_stMailDataAlert;
        #endregion

        #region public 関数
        /*-----------------------------------------------------------------------------------------
        【関数名】コンストラクタ
        【機能　】
        【注意　】
        【引数　　cSystemInfo】CSystemInfo
        【戻り値　void】
        -----------------------------------------------------------------------------------------*/
        public CSchedulingInfo( CSystemInfo cSystemInfo )
        {
            // The CSystemInfo passed in is stored on the base class as it is given.
            this.SystemInfo = cSystemInfo;

            // Sets the base-class identity of a scheduling item: its default name, the XML element
            // it loads from and saves to, the ITEM element type and the SCHEDULING kind.
            // LoadElement_Item later refuses any item whose FuncKind is not SCHEDULING.
            this.Name = "新しいスケジュール";
            this.Element = XML_ELE_ITEM_SCHEDULING;
            this.ElementType = EElementType.ITEM;
            this.FuncKind = EFuncKind.SCHEDULING;
            this.FuncName = "スケジュール運用設定";
            m_IsAddTask = true; // デフォルトはマイクロソフト側にタスクを追加する

            // Both structs start zeroed as fields, so Init is needed here to get the intended
            // defaults and, for MailDataAlert, the non-null address list that Save and DeepCopy
            // enumerate.
            this.m_stMailAlert.Init();
            this.m_stMailDataAlert.Init();


        }

        /*-----------------------------------------------------------------------------------------
        【関数名】DeepCopy
        【機能　】CShecudlingInfoのディープコピーを行う
        【注意　】なし
        【引数　　】なし
        【戻り値　object】CShecudlingInfo のディープコピー
        -----------------------------------------------------------------------------------------*/
        public override object DeepCopy()
        {
            // MemberwiseClone copies every field. The two mail structs are copied by value, but
            // TaskInfo, the selected-job list and MailDataAlert's address list remain shared
            // references until they are replaced below.
            CSchedulingInfo copyShecudlingInfo = (CSchedulingInfo)this.MemberwiseClone();

            if( copyShecudlingInfo != null )
            {
                //ディープコピー
                //TaskInfo
                //   参照型のためコピー交換
                copyShecudlingInfo.TaskInfo = (CTaskInfo)this.m_TaskInfo.Clone();

                // SelectedJobInfo
                // 参照型のためコピー交換
                copyShecudlingInfo.SelectedJobInfo = new List<CSelectedJobInfo>();

                // Each selected job is copied through its own DeepCopy into the new list, so
                // editing a job in the copy does not touch the original's entries.
                foreach(CSelectedJobInfo info in m_listSelectedJobInfo)
                {
                    copyShecudlingInfo.SelectedJobInfo.Add((CSelectedJobInfo)info.DeepCopy());
                }

                // MailDataAlert returns the struct by value, so the list is replaced on this local
                // copy and the whole struct is written back afterwards. Without that final
                // assignment the copy would keep sharing the original's address list.
                stMailDataAlert stMailDataAlert = copyShecudlingInfo.MailDataAlert;

                // stMailDataAlert題Address
                // 参照型のため、クローンを新規作成
                stMailDataAlert.lstAddress = new List<stAddress>();

                // Reads the entries through this object; the entries are structs, so each one is
                // copied as it is added.
                foreach( stAddress stAddress in this.MailDataAlert.lstAddress )
                {
                    stMailDataAlert.lstAddress.Add( stAddress );
                }

                copyShecudlingInfo.MailDataAlert = stMailDataAlert;

            }
            return copyShecudlingInfo;
        }

        /*-----------------------------------------------------------------------------------------
        【関数名】GetTaskInfo
        【機能　】TaskInfo のコピーを取得する
        【注意　】なし
        【引数　　】なし
        【戻り値　CTaskInfo】
        -----------------------------------------------------------------------------------------*/
        public CTaskInfo GetTaskInfo()
        {
            // Returns the result of Clone rather than m_TaskInfo itself.
            return (CTaskInfo)this.m_TaskInfo.Clone();
        }


        /*-----------------------------------------------------------------------------------------
        【関数名】CreateJob
        【機能　】ジョブを作成する
        【注意　】なし
        【引数　　なし
        【戻り値　bool型】true:作成成功 false:作成失敗
        -----------------------------------------------------------------------------------------*/
        public override bool CreateJob()
        {
            // The creation fields are stamped only when the base creation succeeds. On failure
            // nothing here changes, and the base's false is returned as it is.
            bool fChkSts = false;
            fChkSts = base.CreateJob();
            if( fChkSts )
            {
                this.Expand = false;
                // DateUpdate takes the same DateTime value as DateCreate rather than a second
                // reading of Now, so a new job's two dates are exactly equal.
                this.DateCreate = DateTime.Now;
                this.DateUpdate = this.DateCreate;

            }

            return fChkSts;
        }
        
        /*-----------------------------------------------------------------------------------------
        【関数名】UpdateJob
        【機能　】ジョブを更新する
        【注意　】なし
        【引数　　なし
        【戻り値　bool型】true:更新成功 false:更新失敗
        -----------------------------------------------------------------------------------------*/
        public override bool UpdateJob()
        {
            // Adds nothing to the base update; the override only passes its result through.
            bool fChkSts = false;
            fChkSts = base.UpdateJob();

            return fChkSts;
        }

        /// <summary>
        /// Builds four space-separated words: the Task parent process type name, the SCHEDULING
        /// kind name, the JobID and a literal 0. For JobID 12 the result is Task SCHEDULING 12 0.
        /// Enum ToString gives member names, so renaming either member changes this text.
        /// </summary>
        public string GetParameter() 
        {
            string strParameter = string.Empty;
            strParameter = CJobInfo.EParentProcessType.Task.ToString() + " " + CJobInfo.EFuncKind.SCHEDULING.ToString() + " ";
            strParameter += this.JobID + " " + "0";
            return strParameter;
        }
        #endregion

        #region Load/Save
        /// <summary>
        /// Reads the scheduling settings from xmlNode after the base class reads the shared item
        /// fields. It returns false when the base load fails or the item is not a scheduling job.
        /// Child elements are matched by name, and unknown ones are skipped. For IsAddTask and both
        /// mail groups, the second argument of each ConvertString2* call equals the value the
        /// constructor and Init set.
        /// </summary>
        public override Boolean LoadElement_Item( XmlNode xmlNode, TreeNode treeNode )
        {
            Boolean fChkSts = false;

            fChkSts = base.LoadElement_Item( xmlNode, treeNode );

            // The data alert settings are reset before the FuncKind check, so they are back at
            // their defaults even when the method then returns false.
            if( fChkSts )
            {
                // メール送信対象を若干特殊な挙動とする
                this.m_stMailDataAlert.Init();

                // Uses FuncKind as it stands once the base load has run. An item of another job
                // kind is refused with false before any scheduling child is read.
                if( EFuncKind.SCHEDULING != this.FuncKind )
                {
                    return false;
                }
                if( xmlNode.ChildNodes != null )
                {
                    foreach( XmlNode node in xmlNode.ChildNodes )
                    {
                        if( XML_ELE_SCHEDULING == node.Name )
                        {
                            m_IsAddTask = CCommon.ConvertString2Bool( ( (XmlElement)node ).GetAttribute( XML_ATR_IS_ADD_TASK ), true );

                            foreach( XmlNode node2 in node.ChildNodes )
                            {
                                switch( node2.Name )
                                {
                                    case XML_ELE_TRIGGERS:
                                        #region Triggers
                                        // Trigger fields are written straight into the existing
                                        // m_TaskInfo rather than into a new CTaskInfo. With
                                        // several Trigger children, each overwrites the previous
                                        // one's values.
                                        foreach( XmlNode node3 in node2.ChildNodes )
                                        {
                                            m_TaskInfo.TriggerKind = (ETriggerKind)CCommon.ConvertString2Enum( ( (XmlElement)node3 ).GetAttribute( XML_ATR_TRIGGER_KIND ), ETriggerKind.Daily );
                                            m_TaskInfo.TriggerType = (ETriggerType)CCommon.ConvertString2Enum( ( (XmlElement)node3 ).GetAttribute( XML_ATR_TRIGGER_TYPE ), ETriggerType.Daily );
                                            m_TaskInfo.TriggerDescription = ( (XmlElement)node3 ).GetAttribute( XML_ATR_TRIGGER_DESCROPTION );
                                            // The start time passes the moment of loading,
                                            // DateTime.Now, as its default value.
                                            m_TaskInfo.StartDateTime = CCommon.ConvertString2DateTime( ( (XmlElement)node3 ).GetAttribute( XML_ATR_START_DATETIME ), System.DateTime.Now );

                                            // A Once trigger carries no end date, duration, watch
                                            // interval or flags, matching Save, which writes these
                                            // only for other kinds. For Once, m_TaskInfo keeps
                                            // whatever values these fields already had.
                                            if( ( m_TaskInfo.TriggerKind != ETriggerKind.Once ) )
                                            {
                                                m_TaskInfo.EndDate = CCommon.ConvertString2DateTime( ( (XmlElement)node3 ).GetAttribute( XML_ATR_END_DATE ), System.DateTime.Now );
                                                m_TaskInfo.tsTaskDuration = CCommon.ConvertString2TimeSpan( ( (XmlElement)node3 ).GetAttribute( XML_ATR_TASK_DURATION ), new TimeSpan() );
                                                m_TaskInfo.tsWatchInterval = CCommon.ConvertString2TimeSpan( ( (XmlElement)node3 ).GetAttribute( XML_ATR_WATCH_INTERVAL ), new TimeSpan() );

                                                // Flags are cleared and then rebuilt only from
                                                // attributes equal to Boolean.TrueString, the text
                                                // True that bool.ToString writes in Save. Any other
                                                // text, such as lowercase true or a missing
                                                // attribute, leaves that flag off.
                                                m_TaskInfo.TriggerFlags = 0;
                                                if( ( (XmlElement)node3 ).GetAttribute( XML_ATR_HAS_END_DATE ) == Boolean.TrueString )
                                                {
                                                    m_TaskInfo.TriggerFlags |= ETriggerFlags.HasEndDate;
                                                }
                                                if( ( (XmlElement)node3 ).GetAttribute( XML_ATR_KILL_AT_DURATION_END ) == Boolean.TrueString )
                                                {
                                                    m_TaskInfo.TriggerFlags |= ETriggerFlags.KillAtDurationEnd;
                                                }
                                                if( ( (XmlElement)node3 ).GetAttribute( XML_ATR_DISABLED ) == Boolean.TrueString )
                                                {
                                                    m_TaskInfo.TriggerFlags |= ETriggerFlags.Disabled;
                                                }

                                            }
                                            // Which extra attributes are read depends on the kind
                                            // just loaded; Once and any other kind read none.
                                            switch( m_TaskInfo.TriggerKind )
                                            {
                                                // Daily reads only the day interval, with 1 as the
                                                // default.
                                                case ETriggerKind.Daily:
                                                    // 毎日
                                                    m_TaskInfo.DaysInterval = CCommon.ConvertString2int( ( (XmlElement)node3 ).GetAttribute( XML_ATR_DAYS_INTERVAL ), 1 );
                                                    break;
                                                case ETriggerKind.Weekly:
                                                    // 毎週
                                                    m_TaskInfo.WeeksInterval = CCommon.ConvertString2int( ( (XmlElement)node3 ).GetAttribute( XML_ATR_WEEKS_INTERVAL ), 1 );

                                                    // The weekday bits are rebuilt from zero, each set
                                                    // only by a True attribute. For example, monday and
                                                    // friday True give Monday | Friday, and no True
                                                    // attribute gives an empty set.
                                                    m_TaskInfo.DaysOfWeek = 0;

                                                    if( ( (XmlElement)node3 ).GetAttribute( XML_ATR_MONDAY ) == Boolean.TrueString )
                                                    {
                                                        m_TaskInfo.DaysOfWeek |= DaysOfWeek.Monday;
                                                    }
                                                    if( ( (XmlElement)node3 ).GetAttribute( XML_ATR_TUESDAY ) == Boolean.TrueString )
                                                    {
                                                        m_TaskInfo.DaysOfWeek |= DaysOfWeek.Tuesday;
                                                    }
                                                    if( ( (XmlElement)node3 ).GetAttribute( XML_ATR_WEDNESDAY ) == Boolean.TrueString )
                                                    {
                                                        m_TaskInfo.DaysOfWeek |= DaysOfWeek.Wednesday;
                                                    }
                                                    if( ( (XmlElement)node3 ).GetAttribute( XML_ATR_THURSDAY ) == Boolean.TrueString )
                                                    {
                                                        m_TaskInfo.DaysOfWeek |= DaysOfWeek.Thursday;
                                                    }
                                                    if( ( (XmlElement)node3 ).GetAttribute( XML_ATR_FRIDAY ) == Boolean.TrueString )
                                                    {
                                                        m_TaskInfo.DaysOfWeek |= DaysOfWeek.Friday;
                                                    }
                                                    if( ( (XmlElement)node3 ).GetAttribute( XML_ATR_SATURDAY ) == Boolean.TrueString )
                                                    {
                                                        m_TaskInfo.DaysOfWeek |= DaysOfWeek.Saturday;
                                                    }
                                                    if( ( (XmlElement)node3 ).GetAttribute( XML_ATR_SUNDAY ) == Boolean.TrueString )
                                                    {
                                                        m_TaskInfo.DaysOfWeek |= DaysOfWeek.Sunday;
                                                    }
                                                    break;
                                                // Monthly reads the day of month for type
                                                // MonthlyDate, or the week and weekday as enum names
                                                // for type MonthlyDayOfWeek. Any other trigger type
                                                // reads neither, but still reads the month flags.
                                                case ETriggerKind.Monthly:
                                                    // 毎月
                                                    if( ETriggerType.MonthlyDate == m_TaskInfo.TriggerType )
                                                    {
                                                        m_TaskInfo.Day = CCommon.ConvertString2int( ( (XmlElement)node3 ).GetAttribute( XML_ATR_DAY ), 1 );
                                                    }
                                                    else if( ETriggerType.MonthlyDayOfWeek == m_TaskInfo.TriggerType )
                                                    {
                                                        m_TaskInfo.WhichWeek = (WhichWeek)CCommon.ConvertString2Enum( ( (XmlElement)node3 ).GetAttribute( XML_ATR_WHICH_WEEK ), WhichWeek.FirstWeek );
                                                        m_TaskInfo.DaysOfWeek = (DaysOfWeek)CCommon.ConvertString2Enum( ( (XmlElement)node3 ).GetAttribute( XML_ATR_DAYS_OF_WEEK ), DaysOfWeek.Monday );
                                                    }

                                                    // Months are rebuilt from zero in the same way as
                                                    // weekdays, for every Monthly trigger whatever its
                                                    // type.
                                                    m_TaskInfo.Months = 0;

                                                    if( ( (XmlElement)node3 ).GetAttribute( XML_ATR_JANUARY ) == Boolean.TrueString )
                                                    {
                                                        m_TaskInfo.Months |= Months.TASK_JANUARY;
                                                    }
                                                    if( ( (XmlElement)node3 ).GetAttribute( XML_ATR_FEBRUARY ) == Boolean.TrueString )
                                                    {
                                                        m_TaskInfo.Months |= Months.TASK_FEBRUARY;
                                                    }
                                                    if( ( (XmlElement)node3 ).GetAttribute( XML_ATR_MARCH ) == Boolean.TrueString )
                                                    {
                                                        m_TaskInfo.Months |= Months.TASK_MARCH;
                                                    }
                                                    if( ( (XmlElement)node3 ).GetAttribute( XML_ATR_APRIL ) == Boolean.TrueString )
                                                    {
                                                        m_TaskInfo.Months |= Months.TASK_APRIL;
                                                    }
                                                    if( ( (XmlElement)node3 ).GetAttribute( XML_ATR_MAY ) == Boolean.TrueString )
                                                    {
                                                        m_TaskInfo.Months |= Months.TASK_MAY;
                                                    }
                                                    if( ( (XmlElement)node3 ).GetAttribute( XML_ATR_JUNE ) == Boolean.TrueString )
                                                    {
                                                        m_TaskInfo.Months |= Months.TASK_JUNE;
                                                    }
                                                    if( ( (XmlElement)node3 ).GetAttribute( XML_ATR_JULY ) == Boolean.TrueString )
                                                    {
                                                        m_TaskInfo.Months |= Months.TASK_JULY;
                                                    }
                                                    if( ( (XmlElement)node3 ).GetAttribute( XML_ATR_AUGUST ) == Boolean.TrueString )
                                                    {
                                                        m_TaskInfo.Months |= Months.TASK_AUGUST;
                                                    }
                                                    if( ( (XmlElement)node3 ).GetAttribute( XML_ATR_SEPTEMBER ) == Boolean.TrueString )
                                                    {
                                                        m_TaskInfo.Months |= Months.TASK_SEPTEMBER;
                                                    }
                                                    if( ( (XmlElement)node3 ).GetAttribute( XML_ATR_OCTOBER ) == Boolean.TrueString )
                                                    {
                                                        m_TaskInfo.Months |= Months.TASK_OCTOBER;
                                                    }
                                                    if( ( (XmlElement)node3 ).GetAttribute( XML_ATR_NOVEMBER ) == Boolean.TrueString )
                                                    {
                                                        m_TaskInfo.Months |= Months.TASK_NOVEMBER;
                                                    }
                                                    if( ( (XmlElement)node3 ).GetAttribute( XML_ATR_DECEMBER ) == Boolean.TrueString )
                                                    {
                                                        m_TaskInfo.Months |= Months.TASK_DECEMBER;
                                                    }
                                                    break;
                                                case ETriggerKind.Once:
                                                default:
                                                    break;
                                            }
                                        }
                                        break;
                                    #endregion
                                    case XML_ELE_SELECTED_JOBINFO:
                                        #region SelectedJobInfo
                                        // Each JobInfo child becomes a new CSelectedJobInfo, added
                                        // in document order after any entries
                                        // m_listSelectedJobInfo already holds.
                                        foreach( XmlNode node3 in node2.ChildNodes )
                                        {
                                            if( XML_ELE_JOBINFO == node3.Name )
                                            {
                                                string strJob_cd = ( ( (XmlElement)node3 ).GetAttribute( XML_ATR_JOB_ID ) );
                                                string strFuncKind = ( ( (XmlElement)node3 ).GetAttribute( XML_ATR_FUNC_KIND ) );
                                                
                                                // A JobInfo lacking either the job id or the
                                                // function kind is skipped without any message.
                                                if( !string.IsNullOrEmpty( strFuncKind ) && !string.IsNullOrEmpty( strJob_cd ) )
                                                {
                                                    CSelectedJobInfo cSelectedJobInfo = new CSelectedJobInfo();
                                                    // The id must be digits that fit a UInt64.
                                                    // UInt64.Parse throws otherwise, and the exception
                                                    // leaves this method with the loaded state only
                                                    // partly filled.
                                                    cSelectedJobInfo.ID = UInt64.Parse( strJob_cd );
                                                    // A kind that cannot be read falls back to INVALID.
                                                    cSelectedJobInfo.FuncKind = (EFuncKind)CCommon.ConvertString2Enum( strFuncKind, CJobInfo.EFuncKind.INVALID );
                                                    // Result handler values default to 0 for counts,
                                                    // intervals and the next job number, NONE for the
                                                    // automatic file options, DO for the default switch
                                                    // and STOP for the kind.
                                                    cSelectedJobInfo.ResultHandler.Interval = CCommon.ConvertString2int( ( (XmlElement)node3 ).GetAttribute( XML_ATR_INTERVAL ), 0 );
                                                    cSelectedJobInfo.ResultHandler.AutoInputFile = (CResultHandler.EAutoInputFile)CCommon.ConvertString2Enum( ( (XmlElement)node3 ).GetAttribute( XML_ATR_AutoInputFile ), CResultHandler.EAutoInputFile.NONE );
                                                    cSelectedJobInfo.ResultHandler.AutoOutputFile = (CResultHandler.EAutoOutputFile)CCommon.ConvertString2Enum( ( (XmlElement)node3 ).GetAttribute( XML_ATR_AutoOutputFile ), CResultHandler.EAutoOutputFile.NONE );

                                                    cSelectedJobInfo.ResultHandler.ResultHandlerDefault = (CResultHandler.EResultHandlerDefault)CCommon.ConvertString2Enum( ( (XmlElement)node3 ).GetAttribute( XML_ATR_RT_DEFAULT ), CResultHandler.EResultHandlerDefault.DO );
                                                    cSelectedJobInfo.ResultHandler.ResultHandlerKind = (CResultHandler.EResultHandlerKind)CCommon.ConvertString2Enum( ( (XmlElement)node3 ).GetAttribute( XML_ATR_RT_KIND ), CResultHandler.EResultHandlerKind.STOP );
                                                    cSelectedJobInfo.ResultHandler.RetryTimes = CCommon.ConvertString2int( ( (XmlElement)node3 ).GetAttribute( XML_ATR_RETYR_TIMES ), 0 );
                                                    cSelectedJobInfo.ResultHandler.RetryInterval = CCommon.ConvertString2int( ( (XmlElement)node3 ).GetAttribute( XML_ATR_RETYR_INTERVAL ), 0 );
                                                    cSelectedJobInfo.ResultHandler.ExecuteNextJobNo = CCommon.ConvertString2int( ( (XmlElement)node3 ).GetAttribute( XML_ATR_EXCECUTE_NEXT_JOB_NO ), 0 );

                                                    this.m_listSelectedJobInfo.Add( cSelectedJobInfo );

                                                }
                                            }
                                        }
                                        #endregion
                                        break;
                                    case XML_ELE_MAIL_ALERT:
                                        #region MailAlert
                                        // MailAlert is read field by field into m_stMailAlert,
                                        // which this method never resets; the defaults passed are
                                        // the Init values.
                                        m_stMailAlert.eMailAlertDefault = (EMailAlertDefault)CCommon.ConvertString2Enum( ( (XmlElement)node2 ).GetAttribute( XML_ATR_MAIL_ALERT_DEFAULT ), EMailAlertDefault.DO );
                                        m_stMailAlert.eMailAlertKind = (EMailAlertKind)CCommon.ConvertString2Enum( ( (XmlElement)node2 ).GetAttribute( XML_ATR_MAIL_ALERT_KIND ), EMailAlertKind.ERROR );
                                        m_stMailAlert.eExportSystemLog = (EExportSystemLog)CCommon.ConvertString2Enum( ( (XmlElement)node2 ).GetAttribute( XML_ATR_EXPORT_SYSTEM_LOG ), EExportSystemLog.DO );


                                        #endregion
                                        break;
                                    case XML_ELE_MAIL_DATA_ALERT:

                                        #region MailDataAlert

                                        // Writes through m_stMailDataAlert rather than the
                                        // MailDataAlert property, because the property returns a
                                        // copy whose fields C# does not allow to be assigned.
                                        m_stMailDataAlert.eUseDefault = (EMailAlertDefault)CCommon.ConvertString2Enum( ( (XmlElement)node2 ).GetAttribute( XML_ATR_MAIL_DATA_ALERT_DEFAULT ), EMailAlertDefault.DO );
                                        m_stMailDataAlert.eMailDataAlertKind = (EMailDataAlertKind)CCommon.ConvertString2Enum( ( (XmlElement)node2 ).GetAttribute( XML_ATR_MAIL_DATA_ALERT_KIND ), EMailDataAlertKind.ALERT );
                                        m_stMailDataAlert.fOutputDetail = CCommon.ConvertString2Bool( ( (XmlElement)node2 ).GetAttribute( XML_ATR_OUTPUT_DETAIL ), true );
                                        m_stMailDataAlert.eNotifyPath = (ENotifyPath)CCommon.ConvertString2Enum( ( (XmlElement)node2 ).GetAttribute( XML_ATR_NOTIFY_PATH ), ENotifyPath.OUTPUT_FILE_FULLPATH );
                                        m_stMailDataAlert.fChangeDataNaturePath = CCommon.ConvertString2Bool( ( (XmlElement)node2 ).GetAttribute( XML_ATR_CHANGE_PATH ), true ); 
                                        m_stMailDataAlert.eSendInterval = (ESendInterval)CCommon.ConvertString2Enum( ( (XmlElement)node2 ).GetAttribute( XML_ATR_SEND_INTERVAL ), ESendInterval.ALWAYS );
                                        m_stMailDataAlert.nStartMonth = CCommon.ConvertString2int( ( (XmlElement)node2 ).GetAttribute( XML_ATR_START_MONTH ), 4 );       // 起算月の初期値は４月とする
                                        m_stMailDataAlert.nCutOffDate = CCommon.ConvertString2int( ( (XmlElement)node2 ).GetAttribute( XML_ATR_CUT_OFF_DATE ), CLOSING_AT_END_OF_MONTH );    // 締め日の初期値は月末とする
                                        // The start weekday is a System.DayOfWeek member name,
                                        // with Sunday as the default.
                                        m_stMailDataAlert.eStartDayOfTheWeek = (DayOfWeek)CCommon.ConvertString2Enum( ( (XmlElement)node2 ).GetAttribute( XML_ATR_START_DAY_OF_THE_WEEK ), DayOfWeek.Sunday );
                                        
                                        foreach( XmlNode node3 in node2.ChildNodes )
                                        {
                                            // The comment text is taken whole as InnerText. With
                                            // no Comment element, strComment keeps the empty
                                            // string set by Init.
                                            if( XML_ELE_COMMENT == node3.Name )
                                            {
                                                #region XML_ELE_COMMENT
                                                m_stMailDataAlert.strComment = node3.InnerText;
                                                #endregion
                                            }
                                            else if( XML_ELE_ADDRESSES == node3.Name )
                                            {
                                                #region XML_ELE_ADDRESSES
                                                // Addressesを解析
                                                foreach( XmlNode node4 in node3.ChildNodes )
                                                {
                                                    if( XML_ELE_ADDRESS == node4.Name )
                                                    {
                                                        stAddress stAddress = new stAddress();

                                                        string strID = ( ( (XmlElement)node4 ).GetAttribute( XML_ATR_ID ) );
                                                        string strType = ( ( (XmlElement)node4 ).GetAttribute( XML_ATR_TYPE ) );
                                                        // An Address whose id does not parse is dropped
                                                        // rather than stored with id 0; its type falls back
                                                        // to TO.
                                                        if( UInt64.TryParse( strID, out stAddress.ulID))
                                                        {
                                                            stAddress.eAddressType = (EAddressType)CCommon.ConvertString2Enum( strType, EAddressType.TO );

                                                            m_stMailDataAlert.lstAddress.Add( stAddress );
                                                        }
                                                    }
                                                }
                                                #endregion
                                            }
                                        }
                               
                                        #endregion
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
            }

            return fChkSts;
        }

        /// <summary>
        /// Mirror of LoadElement_Item. After the base writes the shared item fields, it appends one
        /// Scheduling element to xmlElement holding Triggers, an optional SelectedJobInfo,
        /// MailAlert and MailDataAlert, in that order. Nothing is added when the base save fails.
        /// </summary>
        public override Boolean SaveElement_Item( CJobInfo jobInfo, TreeNode treeNode, XmlElement xmlElement, XmlDocument xmlDoc )
        {
            Boolean fChkSts = false;
            fChkSts = base.SaveElement_Item( jobInfo, treeNode, xmlElement, xmlDoc );

            if( fChkSts )
            {
                // The values are written from jobInfo, which must be a CSchedulingInfo or the cast
                // throws.
                CSchedulingInfo cInfo = (CSchedulingInfo)jobInfo;

                // The local variable is named XmlElement, like its type. Every
                // XmlElement.AppendChild below adds to this Scheduling element, while xmlElement
                // is the item element passed in.
                XmlElement XmlElement = xmlDoc.CreateElement( XML_ELE_SCHEDULING );
                XmlElement.SetAttribute( XML_ATR_IS_ADD_TASK, cInfo.IsAddTask.ToString() );

                #region Triggers
                XmlElement xmlTriggers = xmlDoc.CreateElement( XML_ELE_TRIGGERS );
                // The count is 1 because exactly one Trigger is written; Load ignores counts and
                // walks the children.
                xmlTriggers.SetAttribute( XML_ATR_COUNT, "1" );
                
                XmlElement xmlTrigger = xmlDoc.CreateElement(XML_ELE_TRIGGER);
                xmlTrigger.SetAttribute(XML_ATR_TRIGGER_KIND, cInfo.TaskInfo.TriggerKind.ToString());
                xmlTrigger.SetAttribute(XML_ATR_TRIGGER_TYPE, cInfo.TaskInfo.TriggerType.ToString());
                xmlTrigger.SetAttribute(XML_ATR_TRIGGER_DESCROPTION, cInfo.TaskInfo.TriggerDescription);
                // DateTime.ToString with no format uses the current culture's pattern, so the
                // stored text depends on the culture the program runs under.
                xmlTrigger.SetAttribute(XML_ATR_START_DATETIME, cInfo.TaskInfo.StartDateTime.ToString());

                // Matches the Once check in Load. The flag attributes are written as True or False
                // through bool.ToString, the text Load compares against Boolean.TrueString.
                if( ! ( cInfo.TaskInfo.TriggerKind == ETriggerKind.Once ) )
                {
                    xmlTrigger.SetAttribute(XML_ATR_END_DATE, cInfo.TaskInfo.EndDate.ToString());
                    xmlTrigger.SetAttribute(XML_ATR_HAS_END_DATE, ( ( ( cInfo.TaskInfo.TriggerFlags & ETriggerFlags.HasEndDate ) != 0 ).ToString() ));
                    xmlTrigger.SetAttribute(XML_ATR_KILL_AT_DURATION_END, ( ( ( cInfo.TaskInfo.TriggerFlags & ETriggerFlags.KillAtDurationEnd ) != 0 ).ToString() ));
                    xmlTrigger.SetAttribute(XML_ATR_DISABLED, ( ( ( cInfo.TaskInfo.TriggerFlags & ETriggerFlags.Disabled ) != 0 ).ToString() ));
                    xmlTrigger.SetAttribute(XML_ATR_TASK_DURATION, cInfo.TaskInfo.TaskDuration);
                    xmlTrigger.SetAttribute(XML_ATR_WATCH_INTERVAL, cInfo.TaskInfo.WatchInterval);
                }

                // Writes the kind-specific attributes Load expects for the same kind: an interval
                // for Daily, an interval and seven weekday flags for Weekly, and the day or week
                // settings plus twelve month flags for Monthly.
                switch( cInfo.TaskInfo.TriggerKind )
                {
                    case ETriggerKind.Daily:
                        // 毎日
                        xmlTrigger.SetAttribute( XML_ATR_DAYS_INTERVAL, cInfo.TaskInfo.DaysInterval.ToString() );
                        break;
                    case ETriggerKind.Weekly:
                        // 毎週
                        xmlTrigger.SetAttribute( XML_ATR_WEEKS_INTERVAL, cInfo.TaskInfo.WeeksInterval.ToString() );
                        // Each weekday is tested as a bit of DaysOfWeek. For Monday | Friday, this
                        // writes monday and friday as True and the other five days as False.
                        xmlTrigger.SetAttribute( XML_ATR_MONDAY, ( ( ( cInfo.TaskInfo.DaysOfWeek & DaysOfWeek.Monday ) != 0 ).ToString() ) );
                        xmlTrigger.SetAttribute( XML_ATR_TUESDAY, ( ( ( cInfo.TaskInfo.DaysOfWeek & DaysOfWeek.Tuesday ) != 0 ).ToString() ) );
                        xmlTrigger.SetAttribute( XML_ATR_WEDNESDAY, ( ( ( cInfo.TaskInfo.DaysOfWeek & DaysOfWeek.Wednesday ) != 0 ).ToString() ) );
                        xmlTrigger.SetAttribute( XML_ATR_THURSDAY, ( ( ( cInfo.TaskInfo.DaysOfWeek & DaysOfWeek.Thursday ) != 0 ).ToString() ) );
                        xmlTrigger.SetAttribute( XML_ATR_FRIDAY, ( ( ( cInfo.TaskInfo.DaysOfWeek & DaysOfWeek.Friday ) != 0 ).ToString() ) );
                        xmlTrigger.SetAttribute( XML_ATR_SATURDAY, ( ( ( cInfo.TaskInfo.DaysOfWeek & DaysOfWeek.Saturday ) != 0 ).ToString() ) );
                        xmlTrigger.SetAttribute( XML_ATR_SUNDAY, ( ( ( cInfo.TaskInfo.DaysOfWeek & DaysOfWeek.Sunday ) != 0 ).ToString() ) );
                        break;
                    case ETriggerKind.Monthly:
                        // 毎月
                        if( ETriggerType.MonthlyDate == cInfo.TaskInfo.TriggerType )
                        {
                            xmlTrigger.SetAttribute( XML_ATR_DAY, cInfo.TaskInfo.Day.ToString() );
                        }
                        else if( ETriggerType.MonthlyDayOfWeek == cInfo.TaskInfo.TriggerType )
                        {
                            xmlTrigger.SetAttribute( XML_ATR_WHICH_WEEK, cInfo.TaskInfo.WhichWeek.ToString() );
                            // For this type, DaysOfWeek is written as its enum name text, which
                            // Load reads back with ConvertString2Enum, unlike the per-day
                            // True/False attributes of a Weekly trigger.
                            xmlTrigger.SetAttribute( XML_ATR_DAYS_OF_WEEK, cInfo.TaskInfo.DaysOfWeek.ToString() );
                        }

                        // Every month is written as True or False, so a Monthly trigger always
                        // carries all twelve month attributes.
                        xmlTrigger.SetAttribute( XML_ATR_JANUARY, ( ( ( cInfo.TaskInfo.Months & Months.TASK_JANUARY ) != 0 ).ToString() ) );
                        xmlTrigger.SetAttribute( XML_ATR_FEBRUARY, ( ( ( cInfo.TaskInfo.Months & Months.TASK_FEBRUARY ) != 0 ).ToString() ) );
                        xmlTrigger.SetAttribute( XML_ATR_MARCH, ( ( ( cInfo.TaskInfo.Months & Months.TASK_MARCH ) != 0 ).ToString() ) );
                        xmlTrigger.SetAttribute( XML_ATR_APRIL, ( ( ( cInfo.TaskInfo.Months & Months.TASK_APRIL ) != 0 ).ToString() ) );
                        xmlTrigger.SetAttribute( XML_ATR_MAY, ( ( ( cInfo.TaskInfo.Months & Months.TASK_MAY ) != 0 ).ToString() ) );
                        xmlTrigger.SetAttribute( XML_ATR_JUNE, ( ( ( cInfo.TaskInfo.Months & Months.TASK_JUNE ) != 0 ).ToString() ) );
                        xmlTrigger.SetAttribute( XML_ATR_JULY, ( ( ( cInfo.TaskInfo.Months & Months.TASK_JULY ) != 0 ).ToString() ) );
                        xmlTrigger.SetAttribute( XML_ATR_AUGUST, ( ( ( cInfo.TaskInfo.Months & Months.TASK_AUGUST ) != 0 ).ToString() ) );
                        xmlTrigger.SetAttribute( XML_ATR_SEPTEMBER, ( ( ( cInfo.TaskInfo.Months & Months.TASK_SEPTEMBER ) != 0 ).ToString() ) );
                        xmlTrigger.SetAttribute( XML_ATR_OCTOBER, ( ( ( cInfo.TaskInfo.Months & Months.TASK_OCTOBER ) != 0 ).ToString() ) );
                        xmlTrigger.SetAttribute( XML_ATR_NOVEMBER, ( ( ( cInfo.TaskInfo.Months & Months.TASK_NOVEMBER ) != 0 ).ToString() ) );
                        xmlTrigger.SetAttribute( XML_ATR_DECEMBER, ( ( ( cInfo.TaskInfo.Months & Months.TASK_DECEMBER ) != 0 ).ToString() ) );
                        break;
                    case ETriggerKind.Once:
                    default:
                        break;
                }
                xmlTriggers.AppendChild( xmlTrigger );
                #endregion

                XmlElement.AppendChild( xmlTriggers );


                // The Scheduling element is attached to the item before its remaining children are
                // added; children appended to the same element object afterwards still end up in
                // the document.
                xmlElement.AppendChild( XmlElement );


                // SelectedJobInfo is written only when there is at least one job. With none, no
                // element appears, and Load then leaves the list as it is.
                if( cInfo.SelectedJobInfo.Count > 0 )
                {

                    XmlElement xmlSelectedJobInfo = xmlDoc.CreateElement( XML_ELE_SELECTED_JOBINFO );
                    xmlSelectedJobInfo.SetAttribute( XML_ATR_COUNT, cInfo.SelectedJobInfo.Count.ToString() );

                    XmlElement.AppendChild( xmlSelectedJobInfo );

                    foreach( CSelectedJobInfo info in cInfo.SelectedJobInfo )
                    {
                        XmlElement xmlChildElement = xmlDoc.CreateElement( XML_ELE_JOBINFO );

                        // Each job is written with the same attribute keys Load reads, its result
                        // handler values as ToString text.
                        xmlChildElement.SetAttribute( XML_ATR_JOB_ID, info.ID.ToString() );
                        xmlChildElement.SetAttribute( XML_ATR_FUNC_KIND, info.FuncKind.ToString() );
                        xmlChildElement.SetAttribute( XML_ATR_INTERVAL, info.ResultHandler.Interval.ToString() );
                        xmlChildElement.SetAttribute( XML_ATR_AutoInputFile, info.ResultHandler.AutoInputFile.ToString() );
                        xmlChildElement.SetAttribute( XML_ATR_AutoOutputFile, info.ResultHandler.AutoOutputFile.ToString() );
                        xmlChildElement.SetAttribute( XML_ATR_RT_DEFAULT, info.ResultHandler.ResultHandlerDefault.ToString() );
                        xmlChildElement.SetAttribute( XML_ATR_RT_KIND, info.ResultHandler.ResultHandlerKind.ToString() );
                        xmlChildElement.SetAttribute( XML_ATR_RETYR_TIMES, info.ResultHandler.RetryTimes.ToString() );
                        xmlChildElement.SetAttribute( XML_ATR_RETYR_INTERVAL, info.ResultHandler.RetryInterval.ToString() );
                        xmlChildElement.SetAttribute( XML_ATR_EXCECUTE_NEXT_JOB_NO, info.ResultHandler.ExecuteNextJobNo.ToString() );

                        xmlSelectedJobInfo.AppendChild( xmlChildElement );

                    }
                }


                //メール発送設定
                XmlElement xmlMailAlert = xmlDoc.CreateElement( XML_ELE_MAIL_ALERT );

                // MailAlert is always written, with each enum as its member name.
                xmlMailAlert.SetAttribute( XML_ATR_MAIL_ALERT_DEFAULT, cInfo.MailAlert.eMailAlertDefault.ToString() );
                xmlMailAlert.SetAttribute( XML_ATR_MAIL_ALERT_KIND, cInfo.MailAlert.eMailAlertKind.ToString() );
                xmlMailAlert.SetAttribute( XML_ATR_EXPORT_SYSTEM_LOG, cInfo.MailAlert.eExportSystemLog.ToString() );

                XmlElement.AppendChild( xmlMailAlert);

                // アラートメール設定
                XmlElement xmlMailDataAlert = xmlDoc.CreateElement( XML_ELE_MAIL_DATA_ALERT );

                // MailDataAlert and its Comment child are always written, even when the comment is
                // empty; an empty comment comes back on load as the empty string.
                xmlMailDataAlert.SetAttribute( XML_ATR_MAIL_DATA_ALERT_DEFAULT, cInfo.MailDataAlert.eUseDefault.ToString() );
                xmlMailDataAlert.SetAttribute( XML_ATR_MAIL_DATA_ALERT_KIND, cInfo.MailDataAlert.eMailDataAlertKind.ToString() );
                xmlMailDataAlert.SetAttribute( XML_ATR_OUTPUT_DETAIL, cInfo.MailDataAlert.fOutputDetail.ToString() );
                xmlMailDataAlert.SetAttribute( XML_ATR_NOTIFY_PATH, cInfo.MailDataAlert.eNotifyPath.ToString() );
                xmlMailDataAlert.SetAttribute( XML_ATR_CHANGE_PATH, cInfo.MailDataAlert.fChangeDataNaturePath.ToString() );
                xmlMailDataAlert.SetAttribute( XML_ATR_SEND_INTERVAL, cInfo.MailDataAlert.eSendInterval.ToString() );
                xmlMailDataAlert.SetAttribute( XML_ATR_START_MONTH, cInfo.MailDataAlert.nStartMonth.ToString() );
                xmlMailDataAlert.SetAttribute( XML_ATR_CUT_OFF_DATE , cInfo.MailDataAlert.nCutOffDate.ToString() );
                xmlMailDataAlert.SetAttribute( XML_ATR_START_DAY_OF_THE_WEEK , cInfo.MailDataAlert.eStartDayOfTheWeek.ToString() );

                XmlElement.AppendChild( xmlMailDataAlert );

                XmlElement xmlComment = xmlDoc.CreateElement( XML_ELE_COMMENT );
                xmlComment.InnerText = cInfo.MailDataAlert.strComment;
                xmlMailDataAlert.AppendChild( xmlComment );

                // Addresses is written only when at least one address exists, with one Address per
                // entry holding the id and the type name.
                if( cInfo.MailDataAlert.lstAddress.Count > 0 )
                {

                    XmlElement xmlAddresses = xmlDoc.CreateElement( XML_ELE_ADDRESSES );
                    xmlAddresses.SetAttribute( XML_ATR_COUNT, cInfo.MailDataAlert.lstAddress.Count.ToString() );

                    xmlMailDataAlert.AppendChild( xmlAddresses );

                    foreach( stAddress stAddress in cInfo.MailDataAlert.lstAddress )
                    {
                        XmlElement xmlChildElement = xmlDoc.CreateElement( XML_ELE_ADDRESS );

                        xmlChildElement.SetAttribute( XML_ATR_ID, stAddress.ulID.ToString() );
                        xmlChildElement.SetAttribute( XML_ATR_TYPE, stAddress.eAddressType.ToString() );

                        xmlAddresses.AppendChild( xmlChildElement );
                    }
                }
            }

            return fChkSts;
        }
        #endregion

        /*-----------------------------------------------------------------------------------------
        【関数名】CreateParamFile
        【機能　】パラメータファイル作成
        【注意　】
        【引数　　string strPathParam】save先 path
        【引数　　int nDataCount】
        【戻り値　bool型】true:作成成功 false:作成失敗
        -----------------------------------------------------------------------------------------*/
        public override bool CreateParamFile( string strPathParam, int nDataCount )
        {
            // Writes a standalone UTF-8 XML document to strPathParam holding only this item,
            // nested in DNApp, DneJobMngr and the job-list element. The item gets the run
            // attributes (execute id, accounts, nDataCount, parent type) before SaveElement_Item
            // fills in the scheduling settings. It returns true after Save succeeds; the result of
            // SaveElement_Item is not checked, and only an exception makes it return false.
            bool fChkSts = false;
            // Holds the name to restore. It stays null when Name was not changed or was replaced
            // by STR_SCHEDULE_NEMAE_NOT_INSERT, and the finally block restores only a non-null
            // value.
            string strOrgName = null;

            try
            {
                XmlDocument xmlDoc = new XmlDocument();

                //----------
                // 宣言部
                //----------
                XmlDeclaration dec = xmlDoc.CreateXmlDeclaration( "1.0", "UTF-8", null );
                xmlDoc.AppendChild( dec );
                // A newline node sits between the declaration and the root element, so the saved
                // text starts the root on its own line.
                XmlWhitespace whitespace = xmlDoc.CreateWhitespace( Environment.NewLine );
                xmlDoc.AppendChild( whitespace );
                XmlElement xmlRootDNApp = xmlDoc.CreateElement( "DNApp" );
                // The version attributes are fixed texts written as they are.
                xmlRootDNApp.SetAttribute( "version", "4.0" );
                xmlDoc.AppendChild( xmlRootDNApp );

                XmlElement xmlDneJobMngr = xmlDoc.CreateElement( "DneJobMngr");
                xmlDneJobMngr.SetAttribute( "version", "1.0" );
                xmlRootDNApp.AppendChild( xmlDneJobMngr );

                XmlElement xmlChildJobList = xmlDoc.CreateElement( XML_ELE_JOBLIST );
                xmlDneJobMngr.AppendChild( xmlChildJobList );

                XmlElement xmlChild = xmlDoc.CreateElement( XML_ELE_ITEM_SCHEDULING );

                // A job with a positive id gets its parent process type put in front of the name,
                // for example "【Task】Daily" from "Daily"; the prefixed name is used only while the
                // file is written, and the original name is restored afterwards.
                if( 0 < this.JobID )
                {
                    // Both the Invalid member and the zero value are excluded, so neither gets a
                    // prefix.
                    if (EParentProcessType.Invalid != this.ParentProcessType
                        && 0 != this.ParentProcessType)
                    {
                        strOrgName = this.Name;
                        this.Name = string.Format("【{0}】{1}", this.ParentProcessType.ToString(), this.Name);
                    }

                }
                else
                {
                    // A JobID of zero or less replaces the name with
                    // STR_SCHEDULE_NEMAE_NOT_INSERT. strOrgName is not set in this branch, so the
                    // finally block leaves this replacement on the object.
                    this.Name = STR_SCHEDULE_NEMAE_NOT_INSERT;
                }

                // These attributes sit on the item element alongside what the base save writes.
                xmlChild.SetAttribute( XML_ATR_JOB_EXECUTE_ID, this.JobExecuteID );
                xmlChild.SetAttribute( XML_ATR_ACCOUNT_WINDOWS, this.AccountWindows );
                xmlChild.SetAttribute( XML_ATR_ACCOUNT_DATANATURE, this.AccountDataNature );
                xmlChild.SetAttribute( XML_ATR_DATA_COUNT, nDataCount.ToString() );
                xmlChild.SetAttribute( CJobInfo.XML_ATR_PARENT_PROCESS_TYPE, this.ParentProcessType.ToString() );

                // The item joins the job list before SaveElement_Item runs and appends the
                // Scheduling child to it. SaveElement_Item is given this object as jobInfo and a
                // throwaway TreeNode.
                xmlChildJobList.AppendChild( xmlChild );

                // -----------------------------
                // Elementに値を設定
                // -----------------------------
                SaveElement_Item( this, new TreeNode( "dummy" ), xmlChild, xmlDoc );


                // Save writes to the given path; if it throws, the catch below turns that into
                // false.
                xmlDoc.Save( strPathParam );

                fChkSts = true;
            }
            catch
            {
                // Any exception, from building or from saving, returns false; the finally block
                // still runs first and puts the original name back.
                return false;
            }
            finally
            {
                if( null != strOrgName )
                {
                    this.Name = strOrgName;
                }
            }
            return fChkSts;
        }

        /*-----------------------------------------------------------------------------------------
        【関数名】CreateTask
        【機能　】タスクスケジューラーのタスクを作成する
        【注意　】なし
        【引数　　CTaskInfo TaskInfo】タスクスケジューラーのタスク
        【引数　　string strOldTaskName】前回のTask名称
        【引数　　string strMessage】メッセージ
        【戻り値　Boolean型】
        -----------------------------------------------------------------------------------------*/
        public static Boolean CreateTask( CTaskInfo TaskInfo, string strOldTaskName, out string strMessage )
        {
            // Writes TaskInfo to TaskParam.xml in the ServerLocalAppData folder, then starts
            // dnepElevate.exe from the ServerSystem folder in CreateTask mode with that path and,
            // when one is given, the old task name. It returns true only when the helper's result
            // is EElevateErrorCode.SUCCESS. Every failure sets strMessage, and success leaves it
            // empty.
            strMessage = "";
            bool fChkSts = false;
            string strParam = "";

            string strBasePath = "";
            // Each environment check fails with the same reinstall message, before any parameter
            // data is written or any process started.
            if( ! CCommonFile.GetDneSpecialFolder( CCommonFile.EDneSpecialFolder.ServerLocalAppData, out strBasePath ) )
            {
                strMessage = "環境が適切に設定されていません。\r\n\r\nプログラムの再インストールが必要です。";
                return false;
            }
            // /////////////////////////////////////
            // パラメーターファイルの作成
            String strParamPath = Path.Combine( strBasePath, "TaskParam.xml" );
            // The parameter data always goes to the same fixed name in that folder, whatever task
            // is being created.
            if( ! CTaskInfo.WriteXML( strParamPath, TaskInfo ) )
            {
                strMessage = "パラメーターファイルの作成に失敗しました。";
                return false;
            }

            //----------
            // プロセスの起動
            //
            // "Program Files"配下のファイルは、管理者権限での起動が必要
            // １．RunAsを使用し起動を行う
            /////////////////////////////////////
            // dnepElevateの起動
            
            // dnepElevateフルパス
            String strElevateBaseDir = "";
            if( ! CCommonFile.GetDneSpecialFolder( CCommonFile.EDneSpecialFolder.ServerSystem, out strElevateBaseDir ) )
            {
                strMessage = "環境が適切に設定されていません。\r\n\r\nプログラムの再インストールが必要です。";
                return false;
            }
            // The helper must exist in the ServerSystem folder; if it is absent, that is reported
            // as the same setup problem.
            String strElevateFile = Path.Combine( strElevateBaseDir, "dnepElevate.exe" );
            if( !File.Exists( strElevateFile ) )
            {
                strMessage = "環境が適切に設定されていません。\r\n\r\nプログラムの再インストールが必要です。";
                return false;
            }

            // パラメーター
            if( string.IsNullOrEmpty( strOldTaskName ) )
            {
                // With no old name there are two arguments: the mode text and the quoted parameter
                // path.
                strParam = string.Format( "{0} \"{1}\"", CCommon.GetEnumMessage( EExecuteMode.CreateTask, typeof( EExecuteMode ) ), strParamPath );
            }
            else
            {
                // With an old name, it follows as a third quoted argument, escaped by
                // EscapeArgument so that quotes and trailing backslashes inside the name cannot
                // end the quoting early.
                strParam = string.Format( "{0} \"{1}\" \"{2}\"", CCommon.GetEnumMessage( EExecuteMode.CreateTask, typeof( EExecuteMode ) ), strParamPath , EscapeArgument( strOldTaskName ) );
            }

            //----------
            // プロセスの起動
            //
            // "Program Files"配下のファイルは、管理者権限での起動が必要
            // １．RunAsを使用し起動を行う
            ProcessStartInfo cProcessStartInfo = new ProcessStartInfo( strElevateFile, strParam );
            // CreateNoWindow and Hidden keep the helper from showing a window. The RunAs verb asks
            // the shell to start it elevated, which can bring up a consent prompt.
            cProcessStartInfo.CreateNoWindow = true;
            cProcessStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            cProcessStartInfo.Verb = "RunAs";
            // StartProcess is given true and the start info, and its int result is read as an
            // EElevateErrorCode.
            int nKeyValue = SCExecuteTool.StartProcess( true , cProcessStartInfo ); // プロセス起動
            EElevateErrorCode eElevateErrorCode = (EElevateErrorCode)nKeyValue;

            if( EElevateErrorCode.SUCCESS == eElevateErrorCode )
            {
                // 処理成功
                strMessage = "";
                fChkSts = true;
            }
            else
            {
                // Any code other than SUCCESS becomes the text GetEnumMessage maps it to, handed
                // back to the caller through strMessage.
                strMessage = CCommon.GetEnumMessage( eElevateErrorCode, typeof( EElevateErrorCode ) );
            }

            return fChkSts;
        }

        /*-----------------------------------------------------------------------------------------
        【関数名】DeleteTask
        【機能　】タスクスケジューラーのタスクを削除する
        【注意　】なし
        【引数　　string strTaskName】タスク名
        【引数　　string strMessage】メッセージ
        【戻り値　Boolean型】
        -----------------------------------------------------------------------------------------*/
        public static Boolean DeleteTask( string strTaskName, out string strMessage )
        {
            // Same helper launch as CreateTask but without a parameter file. The arguments are the
            // DeleteTask mode text and the task name, escaped and quoted, and the result and
            // message follow the same rules.
            strMessage = "";
            Boolean fChkSts = false;
            String strParam = "";

            //----------
            // プロセスの起動
            //
            // "Program Files"配下のファイルは、管理者権限での起動が必要
            // １．RunAsを使用し起動を行う
            /////////////////////////////////////
            // dnepElevateの起動

            // dnepElevateフルパス
            string strElevateBaseDir = "";
            // The folder and file checks match those in CreateTask and return the same reinstall
            // message.
            if( !CCommonFile.GetDneSpecialFolder( CCommonFile.EDneSpecialFolder.ServerSystem, out strElevateBaseDir ) )
            {
                strMessage = "環境が適切に設定されていません。\r\n\r\nプログラムの再インストールが必要です。";
                return false;
            }
            string strElevateFile = Path.Combine( strElevateBaseDir, "dnepElevate.exe" );
            if( !File.Exists( strElevateFile ) )
            {
                strMessage = "環境が適切に設定されていません。\r\n\r\nプログラムの再インストールが必要です。";
                return false;
            }

            // パラメーター
            strParam = string.Format( "{0} \"{1}\"", CCommon.GetEnumMessage( EExecuteMode.DeleteTask, typeof( EExecuteMode ) ), EscapeArgument( strTaskName ) );

            // Same hidden-window and RunAs settings as CreateTask.
            ProcessStartInfo cProcessStartInfo = new ProcessStartInfo( strElevateFile, strParam );
            cProcessStartInfo.CreateNoWindow = true;
            cProcessStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            cProcessStartInfo.Verb = "RunAs";
            int nKeyValue = SCExecuteTool.StartProcess( true , cProcessStartInfo ); // プロセス起動

            // As in CreateTask, only SUCCESS yields true; any other code is turned into the
            // message text.
            EElevateErrorCode eElevateErrorCode = (EElevateErrorCode)nKeyValue;
            if( EElevateErrorCode.SUCCESS == eElevateErrorCode )
            {
                // 処理成功
                strMessage = "";
                fChkSts = true;
            }
            else
            {
                strMessage = CCommon.GetEnumMessage( eElevateErrorCode, typeof( EElevateErrorCode ) );
            }

            return fChkSts;
        }

        /*-----------------------------------------------------------------------------------------
        【関数名】ShowTaskListDlg
        【機能　】タスクスケジューラーの設定プログラムを起動する
        【注意　】なし
        【引数　　string strMessage】メッセージ
        【戻り値　Boolean型】
        -----------------------------------------------------------------------------------------*/
        public static Boolean ShowTaskListDlg( out string strMessage )
        {
            // Starts the helper with the ShowTaskListDlg mode text as its only argument, after the
            // same folder and file checks. True means the helper returned SUCCESS.
            strMessage = "";
            Boolean fChkSts = false;
            String strParam = "";

            //----------
            // プロセスの起動
            //
            // "Program Files"配下のファイルは、管理者権限での起動が必要
            // １．RunAsを使用し起動を行う
            /////////////////////////////////////
            // dnepElevateの起動

            // dnepElevateフルパス
            string strElevateBaseDir = "";
            if( !CCommonFile.GetDneSpecialFolder( CCommonFile.EDneSpecialFolder.ServerSystem, out strElevateBaseDir ) )
            {
                strMessage = "環境が適切に設定されていません。\r\n\r\nプログラムの再インストールが必要です。";
                return false;
            }
            string strElevateFile = Path.Combine( strElevateBaseDir, "dnepElevate.exe" );
            if( !File.Exists( strElevateFile ) )
            {
                strMessage = "環境が適切に設定されていません。\r\n\r\nプログラムの再インストールが必要です。";
                return false;
            }

            // パラメーター
            strParam = string.Format( "{0}", CCommon.GetEnumMessage( EExecuteMode.ShowTaskListDlg, typeof( EExecuteMode ) ) );

            // Same hidden-window and RunAs settings as the other two helper launches.
            ProcessStartInfo cProcessStartInfo = new ProcessStartInfo( strElevateFile, strParam );
            cProcessStartInfo.CreateNoWindow = true;
            cProcessStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            cProcessStartInfo.Verb = "RunAs";
            int nKeyValue = SCExecuteTool.StartProcess( true , cProcessStartInfo ); // プロセス起動

            EElevateErrorCode eElevateErrorCode = (EElevateErrorCode)nKeyValue;
            if( EElevateErrorCode.SUCCESS == eElevateErrorCode )
            {
                // 処理成功
                strMessage = "";
                fChkSts = true;
            }
            else
            {
                strMessage = CCommon.GetEnumMessage( eElevateErrorCode, typeof( EElevateErrorCode ) );
            }

            return fChkSts;
        }

        /*-----------------------------------------------------------------------------------------
        【関数名】EscapeArgument
        【機能　】引用符で囲むコマンドライン引数の値をエスケープする
        【注意　】null または空文字はそのまま返す
        【引数　　string strValue】値
        【戻り値　string型】エスケープ後の値
        -----------------------------------------------------------------------------------------*/
        private static string EscapeArgument( string strValue )
        {
            // Prepares a value to be placed between double quotes on a command line parsed by the
            // usual Windows rules, where backslashes act as escapes only before a quote. For
            // example, say "hi" becomes say \"hi\". Null and empty input come back unchanged.
            if( string.IsNullOrEmpty( strValue ) )
            {
                return strValue;
            }
            // 引用符の直前と末尾の円記号を二重化し、引用符をエスケープする
            string strEscaped = Regex.Replace( strValue, @"(\\*)""", @"$1$1\""" );
            // The previous replacement has doubled any backslashes right before each quote and put
            // a backslash before the quote, so a\"b becomes a\\\"b. This one doubles a trailing
            // run, so C:\dir\ becomes C:\dir\\ and the closing quote the caller adds stays a real
            // closing quote.
            strEscaped = Regex.Replace( strEscaped, @"(\\+)$", @"$1$1" );
            return strEscaped;
        }
    }
}
