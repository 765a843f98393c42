using System;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using DRAVAVEX.DorriNia;

namespace Example007
{
    /// <summary>
    /// 007 example: hosts the print preview (CPrintForm) as the desktop client did, on a cross table
    /// (default) or a list loaded into the engine stand-in.
    ///   mono Example007.exe [cross|list] [rows]
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            bool fList = args.Length > 0 && args[0] == "list";
            int nRows = args.Length > 1 ? int.Parse(args[1]) : 40;
            if (fList) SampleTables.LoadList(nRows); else SampleTables.LoadCross(nRows);

            Application.EnableVisualStyles();
            Form form = new Form { Text = "印刷プレビュー (007)", Width = 1100, Height = 800 };
            CPrintForm printForm = new CPrintForm(new CRegistryParameterInf(new string[0]), ActionFrm.Create());
            printForm.Dock = DockStyle.Fill;
            printForm.SetInitInfo(fList ? CImportHelper.EExpressKind.EXPRESS_KIND_LIST : CImportHelper.EExpressKind.EXPRESS_KIND_CROSS);
            string strFile = Path.Combine(Path.GetTempPath(), fList ? "sample_list.csv" : "sample_cross.csv");
            string strNow = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            printForm.SetFileInfo(new COpenFileInfo { AccessFilePath = strFile }, strNow, strNow);
            printForm.LoadTemplate();
            printForm.SetPrinterInfo();
            printForm.SetSettingData();
            // the preview is computed once the form is shown (CPrintForm lays the table out when it becomes visible)
            form.Shown += delegate { printForm.InvalidatePreview(); };
            printForm.OnClose += delegate { form.Close(); };
            // the desktop client registered form templates; the PDF dialog hands its request on to it
            printForm.OnRegTeikei += delegate { Console.WriteLine("template registration asked"); };
            form.Controls.Add(printForm);
            // the desktop client's menu opened these dialogs of the preview
            MenuStrip menu = new MenuStrip();
            menu.Items.Add("ページ指定...", null, delegate { printForm.ShowNowPageDlg(); });
            menu.Items.Add("PDF出力...", null, delegate { printForm.ShowExportPdfDlg(); });
            menu.Items.Add("一覧表オプション...", null, delegate { printForm.ShowListTotalTableSettingDlg(); });
            menu.Items.Add("クロス集計表オプション...", null, delegate { printForm.ShowCrossTotalTableSettingDlg(); });
            menu.Items.Add("階層クロスオプション...", null, delegate { printForm.ShowHierarkyCrossTotalTableSettingDlg(); });
            form.Controls.Add(menu);
            Application.Run(form);
            return 0;
        }
    }

    /// <summary>The desktop client's window interface: the preview only writes client logs through it.</summary>
    public class ActionFrm : RealProxy
    {
        private ActionFrm() : base(typeof(IActionFrm)) { }

        public static IActionFrm Create() { return (IActionFrm)new ActionFrm().GetTransparentProxy(); }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            Type tRet = ((MethodInfo)call.MethodBase).ReturnType;
            if (call.MethodName == "OutPutClientLog") Console.WriteLine("client log: " + call.InArgs[0]);
            object ret = tRet == typeof(void) || !tRet.IsValueType ? null : Activator.CreateInstance(tRet);
            return new ReturnMessage(ret, null, 0, call.LogicalCallContext, call);
        }
    }

    /// <summary>
    /// Sample tables loaded into the engine stand-in through its loading entry (CImportHelper.Engine.cs).
    /// </summary>
    public static class SampleTables
    {
        /// <summary>A list: branch, item, then five amount columns; nRows rows, in branch order.</summary>
        public static void LoadList(int nRows)
        {
            string[] astrBranch = { "東京", "大阪", "名古屋", "福岡" }, astrItem = { "りんご", "みかん", "ぶどう" };
            string[] header = { "支店", "商品", "金額1", "金額2", "金額3", "金額4", "金額5" };
            string[][] rows = new string[nRows][];
            for (int r = 0; r < nRows; r++)
            {
                rows[r] = new string[header.Length];
                for (int c = 0; c < header.Length; c++) rows[r][c] = c == 0 ? astrBranch[r * 4 / nRows] : c == 1 ? astrItem[r % 3] : ((r + 1) * 100 + c).ToString();
            }
            CImportHelper.EngineLoadList(header, rows);
        }

        /// <summary>A cross table: nRows branches by 4 items, 2 sum items per row, totals shown.</summary>
        public static void LoadCross(int nRows)
        {
            string[] astrCol = { "りんご", "みかん", "ぶどう", "もも" };
            System.Collections.Generic.List<string[]> records = new System.Collections.Generic.List<string[]>();
            for (int r = 0; r < nRows; r++)
                for (int c = 0; c < astrCol.Length; c++)
                    records.Add(new[] { "支店" + (r + 1), astrCol[c], ((r + 1) * 100 + c * 10).ToString(), ((r + 1) * 100 + c * 10 + 1).ToString() });
            CImportHelper.EngineLoadCrossTable(new[] { "支店", "商品", "売上", "数量" }, records.ToArray(), 1, 1).SumItemsInRows = true;
            // the parts of the table the preview prints (its focus), as the host gave them
            Type t = typeof(CImportHelper).GetNestedType("EngineStore", BindingFlags.NonPublic);
            MethodInfo set = t.GetMethod("Set");
            set.Invoke(null, new object[] { "CrossGetFocusIdList", new object[] { new uint[] { 1u, 2u } }, new object[0] });
            set.Invoke(null, new object[] { "CrossGetFocusStatus", new object[] { 1u, true }, new object[] { 1u } });
            set.Invoke(null, new object[] { "CrossGetFocusStatus", new object[] { 2u, true }, new object[] { 2u } });
            // the colours by total the table gives its value cells, asked for when the print options colour totals
            // (here: by row total the first branch's cells, by column total the first item's cells, both for both)
            int nColor = System.Drawing.Color.LightSkyBlue.ToArgb();
            foreach (CImportHelper.ECrossDir eDir in new[] { CImportHelper.ECrossDir.HSM_ROW, CImportHelper.ECrossDir.HSM_COL, CImportHelper.ECrossDir.HSM_ROWCOL })
                for (uint r = 0; r < nRows; r++)
                    for (uint c = 0; c < astrCol.Length; c++)
                        if ((eDir != CImportHelper.ECrossDir.HSM_COL && r == 0) || (eDir != CImportHelper.ECrossDir.HSM_ROW && c == 0))
                            set.Invoke(null, new object[] { "hsmCrossGetBackColorOfTotalValue", new object[] { eDir, r, c, nColor }, new object[] { eDir, r, c } });
        }
    }
}
