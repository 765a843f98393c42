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
    /// Sample tables given to the engine stand-in the way the 004 tests give them (the engine's
    /// answers per query). To be replaced by the stand-in's loading entry once it is in main.
    /// </summary>
    public static class SampleTables
    {
        private static void Give(string strName, object record, params object[] keys)
        {
            Type t = typeof(CImportHelper).GetNestedType("EngineStore", BindingFlags.NonPublic);
            t.GetMethod("Set").Invoke(null, new object[] { strName, record, keys });
        }

        /// <summary>A list: branch, item, then five amount columns; nRows rows.</summary>
        public static void LoadList(int nRows)
        {
            uint nCols = 7;
            Give("ListGetDisplayItemsCount", new object[] { nCols });
            Give("ListGetDisplayRowCount", (uint)nRows);
            for (uint c = 0; c < nCols; c++)
            {
                CImportHelper.EItemAtrb eAtrb = c < 2 ? CImportHelper.EItemAtrb.HSM_ATRB_BTN : CImportHelper.EItemAtrb.HSM_ATRB_NUM;
                Give("ListGetColItemName", new object[] { c < 2 ? (c == 0 ? "支店" : "商品") : "金額" + (c - 1), eAtrb }, c);
                Give("ListGetColItemId", new object[] { c, 100u + c, eAtrb }, c);
            }
            string[] astrBranch = { "東京", "大阪", "名古屋", "福岡" }, astrItem = { "りんご", "みかん", "ぶどう" };
            for (uint r = 0; r < nRows; r++)
            {
                Give("ListGetRowType", new object[] { r, CImportHelper.ELinesType.HSM_ELINETYPE_NORMAL, 0u }, r);
                for (uint c = 0; c < nCols; c++)
                {
                    string strText = c == 0 ? astrBranch[r % 4] : c == 1 ? astrItem[r % 3] : ((r + 1) * 100 + c).ToString("N0");
                    Give("ListGetColDataStringAndColor", new object[] { r, c, strText, c < 2 ? CImportHelper.EHorizontalAlign.HSM_HALIGN_LEFT : CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT, 0 }, r, c);
                }
            }
        }

        /// <summary>A cross table: nRows branches by 4 items, 2 sum items per row, totals shown.</summary>
        public static void LoadCross(int nRows)
        {
            CImportHelper.ECrossDir eRow = CImportHelper.ECrossDir.HSM_ROW, eCol = CImportHelper.ECrossDir.HSM_COL;
            uint nR = (uint)nRows, nC = 4;
            Give("hsmCrossGetDisplayItemsCount", new object[] { nR, nC });
            Give("hsmCrossGetCellBlockElementsCount", new object[] { 2u, 1u });
            Give("hsmCrossGetAllTotalBlockElementsCount", new object[] { 2u, 1u });
            foreach (CImportHelper.ECrossDir eDir in new[] { eRow, eCol })
            {
                Give("hsmCrossGetExpandedCount", new object[] { eDir, 0u }, eDir);
                Give("hsmCrossGetFlagShowTotal", new object[] { eDir, true }, eDir);
            }
            foreach (CImportHelper.EKindDispForm eKind in Enum.GetValues(typeof(CImportHelper.EKindDispForm)))
            {
                Give("CrossGetDispFormFontSize", new object[] { eKind, 9.0 }, eKind);
            }
            Give("CrossGetValuesCellFontSize", new object[] { 9.0 });
            string[] astrCol = { "りんご", "みかん", "ぶどう", "もも" }, astrSum = { "売上", "数量" };
            for (uint r = 0; r < nR; r++) Give("hsmCrossGetItemDataString", new object[] { eRow, r, 0u, "支店" + (r + 1) }, eRow, r, 0u);
            for (uint c = 0; c < nC; c++) Give("hsmCrossGetItemDataString", new object[] { eCol, c, 0u, astrCol[c] }, eCol, c, 0u);
            for (uint i = 0; i < 2; i++)
            {
                Give("hsmCrossGetSumItemString", new object[] { eRow, i, astrSum[i] }, eRow, i);
                Give("hsmCrossGetRowTotalSumItemString", new object[] { eRow, i, astrSum[i] }, eRow, i);
            }
            Give("hsmCrossGetSumItemString", new object[] { eCol, 0u, "金額" }, eCol, 0u);
            Give("hsmCrossGetColTotalSumItemString", new object[] { eCol, 0u, "合計" }, eCol, 0u);
            Give("CrossGetFocusIdList", new object[] { new uint[] { 1u, 2u } });
            Give("CrossGetFocusStatus", new object[] { 1u, true }, 1u);
            Give("CrossGetFocusStatus", new object[] { 2u, true }, 2u);
            for (uint r = 0; r < nR; r++)
                for (uint c = 0; c < nC; c++)
                    for (uint k = 0; k < 2; k++)
                        Give("hsmCrossGetSumValueStringAndColor", new object[] { r, c, k, 0u, ((r + 1) * 100 + c * 10 + k).ToString("N0"), CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT, System.Drawing.Color.Black.ToArgb() }, r, c, k, 0u);
        }
    }
}
