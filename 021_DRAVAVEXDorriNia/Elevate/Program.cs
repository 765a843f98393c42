// dnepElevate.exe: written new (the repository lacks it). CSchedulingInfo (019) starts it with the "RunAs"
// verb as "dnepElevate CreateTask "<TaskParam.xml>" ["<old task name>"]", "dnepElevate DeleteTask "<task name>""
// or "dnepElevate ShowTaskListDlg", and reads its exit code as an SCElevateDefine.EElevateErrorCode.
// The work is done through 021's SCTaskScheduler.
using System;
using System.Windows.Forms;
using static DRAVAVEX.DorriNia.SCElevateDefine;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Each path returns an EElevateErrorCode cast to int as the process exit code. Any exception
    /// is mapped to EXCEPTION after its text is written to standard error.
    /// </summary>
    public static class CElevate
    {
        [STAThread]
        public static int Main(string[] args)
        {
            try
            {
                Enum eMode = EExecuteMode.INVALID;
                // A missing first argument, or one GetEnumValue cannot parse as an EExecuteMode,
                // yields INVALID_MODE. eMode keeps INVALID unless the parse fills it.
                if (args.Length < 1 || !CCommon.GetEnumValue(args[0], typeof(EExecuteMode), ref eMode))
                {
                    return (int)EElevateErrorCode.INVALID_MODE;
                }
                switch ((EExecuteMode)eMode)
                {
                    case EExecuteMode.CreateTask:
                        // Both task modes need a second argument: the XML path for CreateTask and
                        // the task name for DeleteTask.
                        if (args.Length < 2)
                        {
                            return (int)EElevateErrorCode.INVALID_CheckParams;
                        }
                        SCTaskScheduler.CTaskInfo cTaskInfo;
                        if (!SCTaskScheduler.CTaskInfo.ReadXML(args[1], out cTaskInfo))
                        {
                            return (int)EElevateErrorCode.FAILED_ReadParam;
                        }
                        // 更新時は前回の名前で登録されたタスクを置き換える
                        if (args.Length > 2 && args[2] != cTaskInfo.TaskName)
                        {
                            // The deletion result is ignored, so a missing old task does not stop
                            // the new one from being created. When both names match, nothing is
                            // deleted.
                            SCTaskScheduler.DeleteTask(args[2]);
                        }
                        string strError;
                        if (!SCTaskScheduler.CreateTask(cTaskInfo, out strError))
                        {
                            // The reason from CreateTask goes to standard error, while the exit
                            // code alone reports FAILED_CreateTask.
                            Console.Error.WriteLine(strError);
                            return (int)EElevateErrorCode.FAILED_CreateTask;
                        }
                        return (int)EElevateErrorCode.SUCCESS;
                    case EExecuteMode.DeleteTask:
                        if (args.Length < 2)
                        {
                            return (int)EElevateErrorCode.INVALID_CheckParams;
                        }
                        return (int)(SCTaskScheduler.DeleteTask(args[1]) ? EElevateErrorCode.SUCCESS : EElevateErrorCode.FAILED_DeleteTask);
                    case EExecuteMode.ShowTaskListDlg:
                        string strTaskName = "";
                        // The selected name returned by reference is discarded, and SUCCESS is
                        // returned whether the user picks a task or cancels.
                        SCTaskScheduler.ShowTaskListDlg(null, ref strTaskName);
                        return (int)EElevateErrorCode.SUCCESS;
                    // Also reached when args[0] parses as INVALID itself.
                    default:
                        return (int)EElevateErrorCode.INVALID_MODE;
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.ToString());
                return (int)EElevateErrorCode.EXCEPTION;
            }
        }
    }
}
