using System;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using DRAVAVEX.DorriNia;

namespace Example006
{
    /// <summary>
    /// 006 example: opens the export dialogs as the desktop client did, on a cross table (rows: region and
    /// branch, columns: year) and a list loaded into the engine stand-in from the sample CSV files.
    ///   mono Example006.exe [sampleDir] [all|options|text|clipboard|html|excel] [cross|list]
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Windows Forms dialogs and the clipboard need a single-threaded apartment.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            // With no arguments the sample folder is looked for two levels above the executable's
            // folder, so running from another layout needs the folder as the first argument.
            string strDir = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "examples", "Example006", "sample");
            string strWhich = args.Length > 1 ? args[1] : "all";
            string strTable = args.Length > 2 ? args[2] : "both";
            // Both tables are loaded whatever the third argument says; only the set of dialogs
            // opened depends on it.
            CImportHelper.EngineLoadCrossTable(Path.Combine(strDir, "cross.csv"), 2, 1).Title = "売上集計";
            CImportHelper.EngineLoadList(Path.Combine(strDir, "list.csv")).Title = "売上明細";

            Application.EnableVisualStyles();
            CRegistryParameterInf reg = new CRegistryParameterInf(new string[0]);
            IActionFrm client = ActionFrm.Create();
            SCOutputCommon.EListMode eMode = SCOutputCommon.EListMode.DETAILS;
            // fCross is false only for "list" and fList only for "cross", so any other third
            // argument, including the default "both", opens the dialogs of both tables.
            bool fCross = strTable != "list", fList = strTable != "cross";
            // A second argument matching none of the names opens no dialog and still exits with 0.
            if (strWhich == "all" || strWhich == "options") Report("options", SCOutputDialog.ShowExportOptionDialog(reg));
            if (strWhich == "all" || strWhich == "text")
            {
                if (fCross) Report("cross text", SCOutputDialog.ShowExportCrossTextDialog(reg, client));
                if (fList) Report("list text", SCOutputDialog.ShowExportListTextDialog(eMode, reg, client));
            }
            if (strWhich == "all" || strWhich == "clipboard")
            {
                if (fCross) Report("cross clipboard", SCOutputDialog.ShowExportCrossClipboardDialog(reg, client, SCOutputDialog.EClipboardType.Clipboard));
                if (fList) Report("list clipboard", SCOutputDialog.ShowExportListClipboardDialog(eMode, reg, client, SCOutputDialog.EClipboardType.Clipboard));
            }
            if (strWhich == "all" || strWhich == "html")
            {
                if (fCross) Report("cross html", SCOutputDialog.ShowExportCrossHtmlDialog(reg, client));
                if (fList) Report("list html", SCOutputDialog.ShowExportListHtmlDialog(eMode, reg, client));
            }
            if (strWhich == "all" || strWhich == "excel")
            {
                if (fCross) Report("cross excel", SCOutputDialog.ShowExportCrossExcelDialog(reg, client));
                if (fList) Report("list excel", SCOutputDialog.ShowExportListExcelDialog(eMode, reg, client));
            }
            return 0;
        }

        private static void Report(string strDialog, DialogResult eResult)
        {
            Console.WriteLine("{0}: {1}", strDialog, eResult);
        }
    }

    /// <summary>The desktop client's window interface: the dialogs only write client logs through it.</summary>
    public class ActionFrm : RealProxy
    {
        /// <summary>
        /// The transparent proxy made from this can only be cast to IActionFrm, the type given
        /// here.
        /// </summary>
        private ActionFrm() : base(typeof(IActionFrm)) { }

        public static IActionFrm Create() { return (IActionFrm)new ActionFrm().GetTransparentProxy(); }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            Type tRet = ((MethodInfo)call.MethodBase).ReturnType;
            if (call.MethodName == "OutPutClientLog") Console.WriteLine("client log: " + call.InArgs[0]);
            // Void and reference returns get null, and value types get a zeroed instance (false,
            // 0), because a value-type return cannot be null. No out or ref argument is ever set.
            object ret = tRet == typeof(void) || !tRet.IsValueType ? null : Activator.CreateInstance(tRet);
            return new ReturnMessage(ret, null, 0, call.LogicalCallContext, call);
        }
    }
}
