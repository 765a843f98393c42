/*
 * Gathers what an options summary needs: create flags and per-kind counts set from outside, four
 * Exist properties that each OR a group of those flags, and lookup tables that SetJobInfo builds
 * from a data manager's JobInfo values. SetJobInfo sorts user, function button and group entries
 * into their own dictionaries keyed by JobID. It also inverts schedule entries, so that each job
 * ID chosen by a schedule lists the schedules that chose it, and then records the names of those
 * job IDs. The constructor reads task names from a TaskScheduler once, and TaskListCount and
 * TaskNames report that snapshot. Calling SetJobInfo again rebuilds every table from scratch,
 * because it clears all five dictionaries first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Option画面作成クラス
    /// </summary>
    public class CHtmlOption
    {
        /// <summary>
        /// スケジュール情報
        /// </summary>
        /// <value>スケジュール情報</value>
        public Dictionary<ulong, List<SCHtmlDefine.SScheduleInfo>> ScheduleInfo
        {
            // Returns the live dictionary rather than a copy, so it is empty until SetJobInfo has
            // run and changes whenever SetJobInfo runs again.
            get { return m_dicScheduleInfo; }
        }
        /// <summary>
        /// Key is the ID of a job selected by some schedule; the value holds one entry, with the
        /// schedule's name and JobID, for each distinct schedule that selects that job.
        /// </summary>
        private Dictionary<ulong, List<SCHtmlDefine.SScheduleInfo>> m_dicScheduleInfo
            = new Dictionary<ulong,List<SCHtmlDefine.SScheduleInfo>>();

        /// <summary>
        /// Plain switches assigned by the caller; inside this class they are read only by the
        /// IsExist properties, which group them by area.
        /// </summary>
        public bool IsCreateUser { get; set; }
        public bool IsCreateGroup { get; set; }
        public bool IsCreateFunctionButton { get; set; }
        public bool IsCreateDataFilter { get; set; }
        public bool IsCreateAutoFilter { get; set; }
        public bool IsCreateExtract { get; set; }
        public bool IsCreateCleansing { get; set; }
        public bool IsCreateSummary { get; set; }
        public bool IsCreateDataMatching { get; set; }
        public bool IsCreateFileAppend { get; set; }
        public bool IsCreateETL { get; set; }
        public bool IsCreateAppend { get; set; }
        public bool IsCreateDSF { get; set; }
        public bool IsCreateExcel { get; set; }
        public bool IsCreateCSV { get; set; }
        public bool IsCreatePDF { get; set; }
        public bool IsCreateHTML { get; set; }
        public bool IsCreateWeb { get; set; }
        public bool IsCreateExApp { get; set; }
        public bool IsCreateSchedule { get; set; }
        public bool IsCreateTaskList { get; set; }
        public bool IsCreateVariable { get; set; }
        public bool IsCreateOption { get; set; }
        public bool IsCreateEnviroment { get; set; }
        public bool IsCreateSupport { get; set; }

        /// <summary>
        /// Plain counters assigned by the caller; TotalJobCount adds up only the job and export
        /// ones, so the user, group, button, filter and schedule counts are not part of it.
        /// </summary>
        public int UserCount { get; set; }
        public int GroupCount { get; set; }
        public int FunctionButtonCount { get; set; }
        public int DataFilterCount { get; set; }
        public int AutoFilterCount { get; set; }
        public int ExtractCount { get; set; }
        public int CleansingCount { get; set; }
        public int SummaryCount { get; set; }
        public int ETLCount { get; set; }
        public int AppendCount { get; set; }
        public int ExportDataNatureCount { get; set; }
        public int ExportExcelCount { get; set; }
        public int ExportCSVCount { get; set; }
        public int ExportPDFCount { get; set; }
        public int ExportHTMLCount { get; set; }
        public int ExportWebReportCount { get; set; }
        public int ExAppCount { get; set; }
        public int ScheduleCount { get; set; }
        public int FuncButtonCount { get; set; }
        public int DataMatchingCount { get; set; }
        public int FileAppendCount { get; set; }

        /// <summary>
        /// ユーザー情報
        /// </summary>
        /// <value>ユーザー情報</value>
        public Dictionary<ulong, CUserInfo> UserInfo
        {
            get { return m_dicUserInfo; }
        }
        /// <summary>
        /// JobID to user entry, filled by SetJobInfo from the JobInfo values that are CUserInfo.
        /// </summary>
        private Dictionary<ulong, CUserInfo> m_dicUserInfo = new Dictionary<ulong, CUserInfo>();

        /// <summary>
        /// 機能ボタン情報
        /// </summary>
        /// <value>機能ボタン情報</value>
        public Dictionary<ulong, CFuncButtonInfo> FuncButtonInfo
        {
            get { return m_dicFuncButtonInfo; }
        }
        /// <summary>
        /// JobID to function button entry, filled by SetJobInfo from the JobInfo values that are
        /// CFuncButtonInfo.
        /// </summary>
        private Dictionary<ulong, CFuncButtonInfo> m_dicFuncButtonInfo = new Dictionary<ulong, CFuncButtonInfo>();

        /// <summary>
        /// グループ情報
        /// </summary>
        /// <value>グループ情報</value>
        public Dictionary<ulong, CGroupInfo> GroupInfo
        {
            get { return m_dicGroupInfo; }
        }
        /// <summary>
        /// JobID to group entry, filled by SetJobInfo from the JobInfo values that are CGroupInfo.
        /// </summary>
        private Dictionary<ulong, CGroupInfo> m_dicGroupInfo = new Dictionary<ulong, CGroupInfo>();

        /// <summary>
        /// ジョブ名称情報
        /// </summary>
        /// <value>ジョブ名称情報</value>
        public Dictionary<ulong, string> JobInfo
        {
            get { return m_dicJobInfo; }
        }
        /// <summary>
        /// Scheduled job ID to that job's Name, holding only the IDs that appear as keys of
        /// m_dicScheduleInfo and also exist in the data manager.
        /// </summary>
        private Dictionary<ulong, string> m_dicJobInfo = new Dictionary<ulong, string>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CHtmlOption()
        {
            // The task names are read here only once, so TaskListCount and TaskNames keep showing
            // the tasks that existed when this object was created.
            m_cTaskScheduler = new TaskScheduler();
            m_strTaskNemes = m_cTaskScheduler.GetTaskNames();
        }

        /// <summary>
        /// データ管理に関する項目を作成するかどうか
        /// </summary>
        /// <returns>true:作成する/false:作成しない</returns>
        public bool IsExistDataMngr
        {
            get
            {
                bool bIsExist = false;
                // True as soon as any one of the four data management flags is set, for example
                // only IsCreateSupport.
                if (IsCreateVariable || IsCreateSupport || IsCreateOption || IsCreateEnviroment)
                {
                    bIsExist = true;
                }
                return bIsExist;
            }
        }

        /// <summary>
        /// セキュリティに関する項目を作成するかどうか
        /// </summary>
        /// <returns>true:作成する/false:作成しない</returns>
        public bool IsExistSecurity
        {
            get
            {
                bool bIsExist = false;
                // True when any of the five security flags (user, group, function button, data
                // filter, auto filter) is set.
                if (IsCreateUser || IsCreateGroup || IsCreateFunctionButton || IsCreateDataFilter
                    || IsCreateAutoFilter)
                {
                    bIsExist = true;
                }
                return bIsExist;
            }
        }

        /// <summary>
        /// ジョブに関する項目を作成するかどうか
        /// </summary>
        /// <returns>true:作成する/false:作成しない</returns>
        public bool IsExistJob
        {
            get
            {
                bool bIsExist = false;
                // Covers the fourteen job and export flags; they mirror the counters that
                // TotalJobCount adds up.
                if (IsCreateExtract || IsCreateCleansing || IsCreateSummary || IsCreateETL || IsCreateAppend
                    || IsCreateDataMatching || IsCreateFileAppend
                 || IsCreateDSF || IsCreateExcel || IsCreateCSV || IsCreatePDF
                 || IsCreateHTML || IsCreateWeb || IsCreateExApp)
                {
                    bIsExist = true;
                }
                return bIsExist;
            }
        }

        /// <summary>
        /// スケジュールに関する項目を作成するかどうか
        /// </summary>
        /// <returns>true:作成する/false:作成しない</returns>
        public bool IsExistSchedule
        {
            get
            {
                bool bIsExist = false;
                // True when either the schedule flag or the task list flag is set.
                if (IsCreateSchedule || IsCreateTaskList)
                {
                    bIsExist = true;
                }
                return bIsExist;
            }
        }

        /// <summary>
        /// ジョブクラスのオブジェクトの総数を取得する
        /// </summary>
        /// <returns>ジョブクラスのオブジェクトの総数</returns>
        public int TotalJobCount
        {
            get
            {
                // Sums fourteen job and export counters; for example, ExtractCount 2,
                // ExportCSVCount 3 and all others 0 give 5.
                int iCount = ExtractCount
                    + CleansingCount + SummaryCount + ETLCount + AppendCount
                    + DataMatchingCount + FileAppendCount
                    + ExportDataNatureCount + ExportExcelCount
                    + ExportCSVCount + ExportHTMLCount + ExportPDFCount + ExportWebReportCount + ExAppCount;
                return iCount;
            }
        }

        /// <summary>
        /// TaskListに登録されているジョブの数を取得する
        /// </summary>
        public int TaskListCount
        {
            get
            {
                int iCount = 0;
                // A null name array counts as zero tasks instead of throwing.
                if (m_strTaskNemes != null)
                {
                    iCount = m_strTaskNemes.Length;
                }
                return iCount;
            }
        }

        /// <summary>
        /// タスクスケジューラのオブジェクトを取得する
        /// </summary>
        /// <returns>タスクスケラジューラのオブジェクト</returns>
        public TaskScheduler TaskScheduler
        {
            get { return m_cTaskScheduler; }
        }

        /// <summary>
        /// タスクの名称の配列を取得する
        /// </summary>
        /// <returns>タスクの名称の配列</returns>
        public string[] TaskNames
        {
            get { return m_strTaskNemes; }

        }

        /// <summary>
        /// ジョブ情報を書き込む
        /// </summary>
        /// <param name="cDneSvrDataMngr">データ管理情報</param>
        public void SetJobInfo(CDneSvrDataMngr cDneSvrDataMngr)
        {
            // All five tables are cleared first, so entries from a previous call never mix with
            // the new data.
            m_dicScheduleInfo.Clear();
            m_dicUserInfo.Clear();
            m_dicFuncButtonInfo.Clear();
            m_dicGroupInfo.Clear();
            m_dicJobInfo.Clear();

            foreach (CJobInfo cJobInfo in cDneSvrDataMngr.JobInfo.Values)
            {
                // Each value goes to the first type test it matches; a value that matches none of
                // the four types is skipped.
                if (cJobInfo is CUserInfo)
                {
                    CUserInfo cUserInfo = cJobInfo as CUserInfo;
                    // Dictionary.Add throws ArgumentException if two user entries share a JobID,
                    // which ends the whole call.
                    m_dicUserInfo.Add(cUserInfo.JobID, cUserInfo);
                }
                else if (cJobInfo is CFuncButtonInfo)
                {
                    CFuncButtonInfo cFuncButtonInfo = cJobInfo as CFuncButtonInfo;
                    m_dicFuncButtonInfo.Add(cFuncButtonInfo.JobID, cFuncButtonInfo);
                }
                else if (cJobInfo is CGroupInfo)
                {
                    CGroupInfo cGroupInfo = cJobInfo as CGroupInfo;
                    m_dicGroupInfo.Add(cGroupInfo.JobID, cGroupInfo);
                }
                else if (cJobInfo is CSchedulingInfo)
                {
                    // One entry is built per schedule, and its name and ID are filled inside the
                    // loop below, so a schedule with no selected jobs adds nothing.
                    SCHtmlDefine.SScheduleInfo sScheduleInfo = new SCHtmlDefine.SScheduleInfo();
                    CSchedulingInfo cScheduleInfo = cJobInfo as CSchedulingInfo;
                    if (cScheduleInfo != null)
                    {
                        foreach (CSelectedJobInfo cSelectInfo in cScheduleInfo.SelectedJobInfo)
                        {
                            sScheduleInfo.strName = cScheduleInfo.Name;
                            sScheduleInfo.unID = cScheduleInfo.JobID;
                            if (!m_dicScheduleInfo.ContainsKey(cSelectInfo.ID))
                            {
                                List<SCHtmlDefine.SScheduleInfo> listItem = new List<SCHtmlDefine.SScheduleInfo>();
                                m_dicScheduleInfo.Add(cSelectInfo.ID, listItem);
                            }
                            // The Contains check stops the same schedule from being listed twice
                            // under one job; for example, schedule 10 selecting job 5 twice leaves
                            // a single entry under key 5.
                            if (!(m_dicScheduleInfo[cSelectInfo.ID].Contains(sScheduleInfo)))
                            {
                                m_dicScheduleInfo[cSelectInfo.ID].Add(sScheduleInfo);
                            }
                        }
                    }
                }
            }

            // Only the keys that also exist in the data manager get a name, so a schedule pointing
            // at a missing job keeps its list in ScheduleInfo but has no entry in JobInfo.
            foreach (ulong unID in m_dicScheduleInfo.Keys)
            {
                if (cDneSvrDataMngr.JobInfo.ContainsKey(unID))
                {
                    m_dicJobInfo.Add(unID, cDneSvrDataMngr.JobInfo[unID].Name);
                }

            }
        }

        /// <summary>
        /// タスクスケジューラオブジェクト
        /// </summary>
        private TaskScheduler m_cTaskScheduler;

        /// <summary>
        /// タスクの名称の配列
        /// </summary>
        private string[] m_strTaskNemes;

    }
}
