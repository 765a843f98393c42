// dnaExecCmd.exe: written new (the repository lacks it). 019's CSystemInfo starts it with the "RunAs" verb as
// "dnaExecCmd RegLicenseKeyForServer <key>" and 023's launcher as "dnaExecCmd OutputSupportSystemInfo"; both read
// its exit code as an SCExcecCmdDefine.EExecCmdErrorCode. Only these two modes of SCExcecCmdDefine.EExecuteMode are
// done: the key goes to 005's CLicense, the support information is written to the desktop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using static DRAVAVEX.DorriNia.SCExcecCmdDefine;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Entry class of the command-line tool; every outcome, including a thrown exception, leaves
    /// the process as an integer taken from EExecCmdErrorCode.
    /// </summary>
    public static class CExecCmd
    {
        /** サポート情報(システム)の出力先ファイル名 (デスクトップ) */
        private const string STR_SUPPORT_SYSTEM_INFO_FILE = "SupportSystemInfo.txt";

        /// <summary>
        /// The int returned from Main becomes the process exit code; STAThread makes the main
        /// thread a single-threaded COM apartment.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            try
            {
                // GetEnumValue leaves its ref argument untouched when nothing matches, so INVALID
                // is preset. The mode text must equal a value's display name or name exactly,
                // because matching is case-sensitive and numbers are not accepted.
                Enum eMode = EExecuteMode.INVALID;
                if (args.Length < 1 || !CCommon.GetEnumValue(args[0], typeof(EExecuteMode), ref eMode))
                {
                    return (int)EExecCmdErrorCode.INVALID_MODE;
                }
                switch ((EExecuteMode)eMode)
                {
                    case EExecuteMode.RegLicenseKeyForServer:
                        // A missing key gets its own parameter error, separate from an unknown
                        // mode.
                        if (args.Length < 2)
                        {
                            return (int)EExecCmdErrorCode.INVALID_CheckParams;
                        }
                        // キーは引用符なしで渡される (マルチバイト入力可) ので、分かれた部分をつなぎ直す
                        string strLicenseKey = string.Join(" ", args, 1, args.Length - 1);
                        // The using block disposes the license object once the return value is
                        // computed, or when RegLicenseKeyForServer throws.
                        using (CLicense cLicense = new CLicense())
                        {
                            // Any result other than REGLICENSE_ERR_NONE is added to the base code:
                            // a license error whose numeric value is 3 returns
                            // EExecCmdErrorCode.REGLICENSE_ERR_NONE plus 3, so the offset from
                            // that base identifies the license error.
                            CLicense.ERegLicenseKeyError eError = cLicense.RegLicenseKeyForServer(strLicenseKey);
                            // 呼び出し元は SUCCESS だけを成功とする。それ以外は同じ名前の REGLICENSE_ERR_* (100～)
                            return (int)(eError == CLicense.ERegLicenseKeyError.REGLICENSE_ERR_NONE
                                ? EExecCmdErrorCode.SUCCESS : EExecCmdErrorCode.REGLICENSE_ERR_NONE + (int)eError);
                        }
                    case EExecuteMode.OutputSupportSystemInfo:
                        // Failures inside OutputSupportSystemInfo are caught there and come back
                        // only as FAILED_OutputSupportSystemInfo, never as EXCEPTION.
                        return (int)(OutputSupportSystemInfo() ? EExecCmdErrorCode.SUCCESS : EExecCmdErrorCode.FAILED_OutputSupportSystemInfo);
                    default:
                        return (int)EExecCmdErrorCode.INVALID_MODE;
                }
            }
            catch (Exception ex)
            {
                // The full exception text goes to standard error, since the exit code only says
                // that something was thrown.
                Console.Error.WriteLine(ex.ToString());
                return (int)EExecCmdErrorCode.EXCEPTION;
            }
        }

        /// <summary>
        /// CSupportSystemInfo の各プロパティを「名前: 値」の行でデスクトップの SupportSystemInfo.txt に書く
        /// </summary>
        private static bool OutputSupportSystemInfo()
        {
            try
            {
                CSupportSystemInfo cInfo = SCSupportSystemInfo.GetSupportSystemInfoInstance(false);
                List<string> lstLine = new List<string>();
                // Reflection returns the public properties in no guaranteed order, so the lines in
                // the file need not follow declaration order.
                foreach (PropertyInfo cProperty in typeof(CSupportSystemInfo).GetProperties())
                {
                    // DriveInfo is enumerated as string pairs and written one line per drive
                    // rather than through its ToString.
                    if (cProperty.Name == "DriveInfo")
                    {
                        foreach (KeyValuePair<string, string> kv in cInfo.DriveInfo)
                        {
                            lstLine.Add(string.Format("DriveInfo({0}): {1}", kv.Key, kv.Value));
                        }
                    }
                    else
                    {
                        // A null property value prints as nothing after the colon. A property that
                        // throws when read stops the whole output, and the catch below then
                        // returns false with no file written.
                        lstLine.Add(string.Format("{0}: {1}", cProperty.Name, cProperty.GetValue(cInfo, null)));
                    }
                }
                string strDesktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                Directory.CreateDirectory(strDesktop);
                // An existing file of that name is overwritten, and Encoding.UTF8 writes a
                // byte-order mark at the start.
                File.WriteAllLines(Path.Combine(strDesktop, STR_SUPPORT_SYSTEM_INFO_FILE), lstLine, Encoding.UTF8);
                return true;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.ToString());
                return false;
            }
        }
    }
}
