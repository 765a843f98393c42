// Stands in for the native analysis engine: the CImportHelper static functions that 001 (dnaChartFrm) calls
// (the chart state of SCHelperState: titles, legend, axes, colours, per-chart-type settings, 3D rotation angles,
// chart size; the chart manager handlers; the list table queries List*; the hsm* design and arrange modes).
// Plain stand-in: keeps what it is given (EngineStore) and answers from it; nothing given, nothing found.
// Cross table and list queries answer from the table the engine holds (CImportHelper.Engine.cs).
// The chart state is kept per chart manager handler (cross or list), the one SetCurrentChartMngrHandler chose.
using System;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    public partial class CImportHelper
    {
        #region chart state store (per chart manager handler)

        private static CImportHelper.ESumType s_eChartHandler = CImportHelper.ESumType.ST_CROSS;

        private static string ChartKey(string strName)
        {
            return "chart." + s_eChartHandler + "." + strName;
        }

        /// <summary>設定値を保持する (引数の並びのまま)</summary>
        private static void ChartSet(string strName, params object[] values)
        {
            EngineStore.Set(ChartKey(strName), values);
        }

        /// <summary>保持した設定値。なければ null</summary>
        private static object[] ChartGet(string strName)
        {
            object[] v;
            return EngineStore.TryGet(ChartKey(strName), out v) ? v : null;
        }

        private static List<object[]> ChartItems(string strName)
        {
            List<object[]> list;
            if (!EngineStore.TryGet(ChartKey(strName) + ".items", out list))
            {
                list = new List<object[]>();
                EngineStore.Set(ChartKey(strName) + ".items", list);
            }
            return list;
        }

        private static void ChartAdd(string strName, params object[] values) { ChartItems(strName).Add(values); }
        private static void ChartClear(string strName) { ChartItems(strName).Clear(); }

        private static object[] ChartItem(string strName, int nIndex)
        {
            List<object[]> list = ChartItems(strName);
            return (nIndex >= 0 && nIndex < list.Count) ? list[nIndex] : null;
        }

        /// <summary>文字列以外の値 (Get 側は文字列を別の関数で返す)</summary>
        private static object[] NonStrings(object[] v)
        {
            return Array.FindAll(v, o => !(o is string));
        }

        /// <summary>n 番目の文字列の値</summary>
        private static string Strings(object[] v, int n)
        {
            string[] s = Array.ConvertAll(Array.FindAll(v, o => o is string), o => (string)o);
            return n < s.Length ? s[n] : null;
        }

        /// <summary>保持した値を呼び出し側の型にする (列挙型どうしは値で)</summary>
        private static T Conv<T>(object[] v, int n, T defaultValue)
        {
            if (v == null || n >= v.Length || v[n] == null) return defaultValue;
            object o = v[n];
            if (o is T) return (T)o;
            Type t = typeof(T);
            if (t.IsEnum) return (T)Enum.ToObject(t, Convert.ToInt64(o));
            return (T)Convert.ChangeType(o, t);
        }

        #endregion

        #region chart manager handlers

        /// <summary>クロス集計表のチャート状態を用意する</summary>
        public static void LoadChartMngrHandlerCross()
        {
            EngineStore.Set("ChartMngrHandler.Loaded", true, CImportHelper.ESumType.ST_CROSS);
        }

        /// <summary>一覧表のチャート状態を用意する</summary>
        public static void LoadChartMngrHandlerList()
        {
            EngineStore.Set("ChartMngrHandler.Loaded", true, CImportHelper.ESumType.ST_LIST);
        }

        /// <summary>以後の Get/Set が読み書きするチャート状態 (クロスか一覧か) を選ぶ</summary>
        public static void SetCurrentChartMngrHandler(CImportHelper.ESumType eSumType)
        {
            s_eChartHandler = eSumType;
        }

        #endregion

        #region chart state (SCHelperState)

        /// <summary>AddAnnotation (SCHelperState.cs:2586)</summary>
        public static void AddAnnotation(string a0, string a1, float a2, int a3, uint a4, bool a5, double a6, double a7)
        {
            ChartAdd("Annotation", a0, a1, a2, a3, a4, a5, a6, a7);
        }

        /// <summary>AddBarLineChartElement (SCHelperState.cs:2353)</summary>
        public static void AddBarLineChartElement(bool a0, int a1, CImportHelper.EIconType a2, CImportHelper.ELineDrawStyle a3)
        {
            ChartAdd("BarLineChartElement", a0, a1, a2, a3);
        }

        /// <summary>AddColorElement (SCHelperState.cs:1868)</summary>
        public static void AddColorElement(CImportHelper.EPaintType a0, uint a1, uint a2, byte a3, Enum a4, Enum a5, uint a6, bool a7)
        {
            ChartAdd("ColorElement", a0, a1, a2, a3, a4, a5, a6, a7);
        }

        /// <summary>AddLineChartElement (SCHelperState.cs:2244)</summary>
        public static void AddLineChartElement(int a0, CImportHelper.EIconType a1, CImportHelper.ELineDrawStyle a2)
        {
            ChartAdd("LineChartElement", a0, a1, a2);
        }

        /// <summary>AddSelectedNumId (SCHelperState.cs:1826)</summary>
        public static void AddSelectedNumId(uint a0)
        {
            ChartAdd("SelectedNumId", a0);
        }

        /// <summary>ClearAnnotations (SCHelperState.cs:2564)</summary>
        public static void ClearAnnotations()
        {
            ChartClear("Annotation");
        }

        /// <summary>ClearBarLineChartElements (SCHelperState.cs:2289)</summary>
        public static void ClearBarLineChartElements()
        {
            ChartClear("BarLineChartElement");
        }

        /// <summary>ClearColorElementsSetting (SCHelperState.cs:1847)</summary>
        public static void ClearColorElementsSetting()
        {
            ChartClear("ColorElement");
        }

        /// <summary>ClearLineChartElements (SCHelperState.cs:2180)</summary>
        public static void ClearLineChartElements()
        {
            ChartClear("LineChartElement");
        }

        /// <summary>ClearSelectedNumIds (SCHelperState.cs:1821)</summary>
        public static void ClearSelectedNumIds()
        {
            ChartClear("SelectedNumId");
        }

        /// <summary>Get3DBarCompoHorChartRotationAngle (SCHelperState.cs:1324)</summary>
        public static void Get3DBarCompoHorChartRotationAngle(ref float a0, ref float a1, ref float a2)
        {
            object[] v = ChartGet("3DBarCompoHorChartRotationAngle");
            if (v == null) return;
            object[] w = NonStrings(v);
            a0 = Conv(w, 0, a0);
            a1 = Conv(w, 1, a1);
            a2 = Conv(w, 2, a2);
        }

        /// <summary>Get3DBarCompoVerChartRotationAngle (SCHelperState.cs:1313)</summary>
        public static void Get3DBarCompoVerChartRotationAngle(ref float a0, ref float a1, ref float a2)
        {
            object[] v = ChartGet("3DBarCompoVerChartRotationAngle");
            if (v == null) return;
            object[] w = NonStrings(v);
            a0 = Conv(w, 0, a0);
            a1 = Conv(w, 1, a1);
            a2 = Conv(w, 2, a2);
        }

        /// <summary>Get3DBarStackHorChartRotationAngle (SCHelperState.cs:1302)</summary>
        public static void Get3DBarStackHorChartRotationAngle(ref float a0, ref float a1, ref float a2)
        {
            object[] v = ChartGet("3DBarStackHorChartRotationAngle");
            if (v == null) return;
            object[] w = NonStrings(v);
            a0 = Conv(w, 0, a0);
            a1 = Conv(w, 1, a1);
            a2 = Conv(w, 2, a2);
        }

        /// <summary>Get3DBarStackVerChartRotationAngle (SCHelperState.cs:1291)</summary>
        public static void Get3DBarStackVerChartRotationAngle(ref float a0, ref float a1, ref float a2)
        {
            object[] v = ChartGet("3DBarStackVerChartRotationAngle");
            if (v == null) return;
            object[] w = NonStrings(v);
            a0 = Conv(w, 0, a0);
            a1 = Conv(w, 1, a1);
            a2 = Conv(w, 2, a2);
        }

        /// <summary>Get3DBarStdHorChartRotationAngle (SCHelperState.cs:1280)</summary>
        public static void Get3DBarStdHorChartRotationAngle(ref float a0, ref float a1, ref float a2)
        {
            object[] v = ChartGet("3DBarStdHorChartRotationAngle");
            if (v == null) return;
            object[] w = NonStrings(v);
            a0 = Conv(w, 0, a0);
            a1 = Conv(w, 1, a1);
            a2 = Conv(w, 2, a2);
        }

        /// <summary>Get3DBarStdVerChartRotationAngle (SCHelperState.cs:1267)</summary>
        public static void Get3DBarStdVerChartRotationAngle(ref float a0, ref float a1, ref float a2)
        {
            object[] v = ChartGet("3DBarStdVerChartRotationAngle");
            if (v == null) return;
            object[] w = NonStrings(v);
            a0 = Conv(w, 0, a0);
            a1 = Conv(w, 1, a1);
            a2 = Conv(w, 2, a2);
        }

        /// <summary>Get3DConcentricChartRotationAngle (SCHelperState.cs:1368)</summary>
        public static void Get3DConcentricChartRotationAngle(ref float a0, ref float a1, ref float a2)
        {
            object[] v = ChartGet("3DConcentricChartRotationAngle");
            if (v == null) return;
            object[] w = NonStrings(v);
            a0 = Conv(w, 0, a0);
            a1 = Conv(w, 1, a1);
            a2 = Conv(w, 2, a2);
        }

        /// <summary>Get3DDoughnutChartRotationAngle (SCHelperState.cs:1357)</summary>
        public static void Get3DDoughnutChartRotationAngle(ref float a0, ref float a1, ref float a2)
        {
            object[] v = ChartGet("3DDoughnutChartRotationAngle");
            if (v == null) return;
            object[] w = NonStrings(v);
            a0 = Conv(w, 0, a0);
            a1 = Conv(w, 1, a1);
            a2 = Conv(w, 2, a2);
        }

        /// <summary>Get3DLineChartRotationAngle (SCHelperState.cs:1335)</summary>
        public static void Get3DLineChartRotationAngle(ref float a0, ref float a1, ref float a2)
        {
            object[] v = ChartGet("3DLineChartRotationAngle");
            if (v == null) return;
            object[] w = NonStrings(v);
            a0 = Conv(w, 0, a0);
            a1 = Conv(w, 1, a1);
            a2 = Conv(w, 2, a2);
        }

        /// <summary>Get3DPieChartRotationAngle (SCHelperState.cs:1346)</summary>
        public static void Get3DPieChartRotationAngle(ref float a0, ref float a1, ref float a2)
        {
            object[] v = ChartGet("3DPieChartRotationAngle");
            if (v == null) return;
            object[] w = NonStrings(v);
            a0 = Conv(w, 0, a0);
            a1 = Conv(w, 1, a1);
            a2 = Conv(w, 2, a2);
        }

        /// <summary>GetAnnotation (SCHelperState.cs:1402)</summary>
        public static void GetAnnotation(int a0, ref float a1, ref int a2, ref uint a3, ref bool a4, ref double a5, ref double a6)
        {
            object[] v = ChartItem("Annotation", a0);
            if (v == null) return;
            object[] w = NonStrings(v);
            a1 = Conv(w, 0, a1);
            a2 = Conv(w, 1, a2);
            a3 = Conv(w, 2, a3);
            a4 = Conv(w, 3, a4);
            a5 = Conv(w, 4, a5);
            a6 = Conv(w, 5, a6);
        }

        /// <summary>GetAnnotationContent (SCHelperState.cs:1408)</summary>
        public static IntPtr GetAnnotationContent(int a0)
        {
            object[] v = ChartItem("Annotation", a0);
            return v == null ? IntPtr.Zero : EngineStore.NativeString(Strings(v, 0));
        }

        /// <summary>GetAnnotationCount (SCHelperState.cs:1382)</summary>
        public static int GetAnnotationCount()
        {
            return ChartItems("Annotation").Count;
        }

        /// <summary>GetAnnotationFont (SCHelperState.cs:1414)</summary>
        public static IntPtr GetAnnotationFont(int a0)
        {
            object[] v = ChartItem("Annotation", a0);
            return v == null ? IntPtr.Zero : EngineStore.NativeString(Strings(v, 1));
        }

        /// <summary>GetBackgroundColor (SCHelperState.cs:1468)</summary>
        public static void GetBackgroundColor(ref uint a0, ref uint a1)
        {
            object[] v = ChartGet("BackgroundColor");
            if (v == null) return;
            object[] w = NonStrings(v);
            a0 = Conv(w, 0, a0);
            a1 = Conv(w, 1, a1);
        }

        /// <summary>GetBarLineAxisForLine (SCHelperState.cs:1029)</summary>
        public static void GetBarLineAxisForLine(ref CImportHelper.ELineNumAxisType a0, ref double a1, ref double a2, ref bool a3, ref bool a4, ref double a5, ref bool a6)
        {
            object[] v = ChartGet("BarLineAxisForLine");
            if (v == null) return;
            object[] w = NonStrings(v);
            a0 = Conv(w, 0, a0);
            a1 = Conv(w, 1, a1);
            a2 = Conv(w, 2, a2);
            a3 = Conv(w, 3, a3);
            a4 = Conv(w, 4, a4);
            a5 = Conv(w, 5, a5);
            a6 = Conv(w, 6, a6);
        }

        /// <summary>GetBarLineChartDispMidPointAnchors (SCHelperState.cs:1016)</summary>
        public static bool GetBarLineChartDispMidPointAnchors()
        {
            object[] v = ChartGet("BarLineChartDispMidPointAnchors");
            return v == null ? default(bool) : Conv(v, 0, default(bool));
        }

        /// <summary>GetBarLineChartElement (SCHelperState.cs:1072)</summary>
        public static void GetBarLineChartElement(int a0, ref bool a1, ref int a2, ref CImportHelper.EIconType a3, ref CImportHelper.ELineDrawStyle a4)
        {
            object[] v = ChartItem("BarLineChartElement", a0);
            if (v == null) return;
            object[] w = NonStrings(v);
            a1 = Conv(w, 0, a1);
            a2 = Conv(w, 1, a2);
            a3 = Conv(w, 2, a3);
            a4 = Conv(w, 3, a4);
        }

        /// <summary>GetBarLineChartElementCount (SCHelperState.cs:1053)</summary>
        public static int GetBarLineChartElementCount()
        {
            return ChartItems("BarLineChartElement").Count;
        }

        /// <summary>GetBubbleChartIcon (SCHelperState.cs:1253)</summary>
        public static int GetBubbleChartIcon()
        {
            object[] v = ChartGet("BubbleChartIcon");
            return v == null ? default(int) : Conv(v, 0, default(int));
        }

        /// <summary>GetBubbleChartNumForX (SCHelperState.cs:1249)</summary>
        public static int GetBubbleChartNumForX()
        {
            object[] v = ChartGet("BubbleChartNumForX");
            return v == null ? default(int) : Conv(v, 0, default(int));
        }

        /// <summary>GetBubbleChartNumForY (SCHelperState.cs:1250)</summary>
        public static int GetBubbleChartNumForY()
        {
            object[] v = ChartGet("BubbleChartNumForY");
            return v == null ? default(int) : Conv(v, 0, default(int));
        }

        /// <summary>GetBubbleChartNumForZ (SCHelperState.cs:1251)</summary>
        public static int GetBubbleChartNumForZ()
        {
            object[] v = ChartGet("BubbleChartNumForZ");
            return v == null ? default(int) : Conv(v, 0, default(int));
        }

        /// <summary>GetChartSize (CChartMngrNoWindow.cs:285)</summary>
        public static void GetChartSize(ref int a0, ref int a1)
        {
            object[] v = ChartGet("ChartSize");
            if (v == null) return;
            object[] w = NonStrings(v);
            a0 = Conv(w, 0, a0);
            a1 = Conv(w, 1, a1);
        }

        /// <summary>GetChartSwitchSelectionID (SCHelperState.cs:415)</summary>
        public static uint GetChartSwitchSelectionID()
        {
            object[] v = ChartGet("ChartSwitchSelectionID");
            return v == null ? default(uint) : Conv(v, 0, default(uint));
        }

        /// <summary>GetColorElement (SCHelperState.cs:467)</summary>
        public static void GetColorElement(int a0, ref CImportHelper.EPaintType a1, ref uint a2, ref uint a3, ref byte a4, ref System.Drawing.Drawing2D.LinearGradientMode a5, ref System.Drawing.Drawing2D.HatchStyle a6, ref uint a7, ref bool a8)
        {
            object[] v = ChartItem("ColorElement", a0);
            if (v == null) return;
            object[] w = NonStrings(v);
            a1 = Conv(w, 0, a1);
            a2 = Conv(w, 1, a2);
            a3 = Conv(w, 2, a3);
            a4 = Conv(w, 3, a4);
            a5 = Conv(w, 4, a5);
            a6 = Conv(w, 5, a6);
            a7 = Conv(w, 6, a7);
            a8 = Conv(w, 7, a8);
        }

        /// <summary>GetColorElementCount (SCHelperState.cs:440)</summary>
        public static int GetColorElementCount()
        {
            return ChartItems("ColorElement").Count;
        }

        /// <summary>GetColorElementsAlpha (SCHelperState.cs:513)</summary>
        public static byte GetColorElementsAlpha()
        {
            object[] v = ChartGet("ColorElementsAlpha");
            return v == null ? default(byte) : Conv(v, 0, default(byte));
        }

        /// <summary>GetDoughnutChartDispBySingle (SCHelperState.cs:1157)</summary>
        public static bool GetDoughnutChartDispBySingle()
        {
            object[] v = ChartGet("DoughnutChartDispBySingle");
            return v == null ? default(bool) : Conv(v, 0, default(bool));
        }

        /// <summary>GetDoughnutChartDispCenterComma (SCHelperState.cs:1166)</summary>
        public static bool GetDoughnutChartDispCenterComma()
        {
            object[] v = ChartGet("DoughnutChartDispCenterComma");
            return v == null ? default(bool) : Conv(v, 0, default(bool));
        }

        /// <summary>GetDoughnutChartDispCenterInf (SCHelperState.cs:1160)</summary>
        public static bool GetDoughnutChartDispCenterInf()
        {
            object[] v = ChartGet("DoughnutChartDispCenterInf");
            return v == null ? default(bool) : Conv(v, 0, default(bool));
        }

        /// <summary>GetDoughnutChartFleshRate (SCHelperState.cs:1163)</summary>
        public static int GetDoughnutChartFleshRate()
        {
            object[] v = ChartGet("DoughnutChartFleshRate");
            return v == null ? default(int) : Conv(v, 0, default(int));
        }

        /// <summary>GetDrillDownDirection (SCHelperState.cs:900)</summary>
        public static CImportHelper.EDrillDownDir GetDrillDownDirection()
        {
            object[] v = ChartGet("DrillDownDirection");
            return v == null ? default(CImportHelper.EDrillDownDir) : Conv(v, 0, default(CImportHelper.EDrillDownDir));
        }

        /// <summary>GetItemAxis (SCHelperState.cs:544)</summary>
        public static void GetItemAxis(ref CImportHelper.ETextOrientation a0, ref int a1, ref float a2, ref bool a3, ref uint a4, ref int a5, ref CImportHelper.ELineDrawStyle a6, ref float a7, ref bool a8, ref CImportHelper.ELabelKind a9)
        {
            object[] v = ChartGet("ItemAxis");
            if (v == null) return;
            object[] w = NonStrings(v);
            a0 = Conv(w, 0, a0);
            a1 = Conv(w, 1, a1);
            a2 = Conv(w, 2, a2);
            a3 = Conv(w, 3, a3);
            a4 = Conv(w, 4, a4);
            a5 = Conv(w, 5, a5);
            a6 = Conv(w, 6, a6);
            a7 = Conv(w, 7, a7);
            a8 = Conv(w, 8, a8);
            a9 = Conv(w, 9, a9);
        }

        /// <summary>GetItemAxisFont (SCHelperState.cs:611)</summary>
        public static IntPtr GetItemAxisFont()
        {
            object[] v = ChartGet("ItemAxis");
            return v == null ? IntPtr.Zero : EngineStore.NativeString(Strings(v, 0));
        }

        /// <summary>GetItemAxisScaleFont (SCHelperState.cs:623)</summary>
        public static IntPtr GetItemAxisScaleFont()
        {
            object[] v = ChartGet("ItemAxis");
            return v == null ? IntPtr.Zero : EngineStore.NativeString(Strings(v, 1));
        }

        /// <summary>GetItemSelectionID (SCHelperState.cs:410)</summary>
        public static uint GetItemSelectionID()
        {
            object[] v = ChartGet("ItemSelectionID");
            return v == null ? default(uint) : Conv(v, 0, default(uint));
        }

        /// <summary>GetLegend (SCHelperState.cs:294)</summary>
        public static void GetLegend(ref bool a0, ref bool a1, ref CImportHelper.ELegendLocation a2, ref int a3, ref float a4)
        {
            object[] v = ChartGet("Legend");
            if (v == null) return;
            object[] w = NonStrings(v);
            a0 = Conv(w, 0, a0);
            a1 = Conv(w, 1, a1);
            a2 = Conv(w, 2, a2);
            a3 = Conv(w, 3, a3);
            a4 = Conv(w, 4, a4);
        }

        /// <summary>GetLegendFont (SCHelperState.cs:325)</summary>
        public static IntPtr GetLegendFont()
        {
            object[] v = ChartGet("Legend");
            return v == null ? IntPtr.Zero : EngineStore.NativeString(Strings(v, 0));
        }

        /// <summary>GetLineChartDispMidPointAnchors (SCHelperState.cs:924)</summary>
        public static bool GetLineChartDispMidPointAnchors()
        {
            object[] v = ChartGet("LineChartDispMidPointAnchors");
            return v == null ? default(bool) : Conv(v, 0, default(bool));
        }

        /// <summary>GetLineChartElement (SCHelperState.cs:946)</summary>
        public static void GetLineChartElement(int a0, ref int a1, ref CImportHelper.EIconType a2, ref CImportHelper.ELineDrawStyle a3)
        {
            object[] v = ChartItem("LineChartElement", a0);
            if (v == null) return;
            object[] w = NonStrings(v);
            a1 = Conv(w, 0, a1);
            a2 = Conv(w, 1, a2);
            a3 = Conv(w, 2, a3);
        }

        /// <summary>GetLineChartElementCount (SCHelperState.cs:926)</summary>
        public static int GetLineChartElementCount()
        {
            return ChartItems("LineChartElement").Count;
        }

        /// <summary>GetMainManualTitle (SCHelperState.cs:205)</summary>
        public static IntPtr GetMainManualTitle()
        {
            object[] v = ChartGet("MainTitle");
            return v == null ? IntPtr.Zero : EngineStore.NativeString(Strings(v, 0));
        }

        /// <summary>GetMainTitle (SCHelperState.cs:202)</summary>
        public static void GetMainTitle(ref bool a0, ref bool a1, ref float a2)
        {
            object[] v = ChartGet("MainTitle");
            if (v == null) return;
            object[] w = NonStrings(v);
            a0 = Conv(w, 0, a0);
            a1 = Conv(w, 1, a1);
            a2 = Conv(w, 2, a2);
        }

        /// <summary>GetMainTitleFont (SCHelperState.cs:213)</summary>
        public static IntPtr GetMainTitleFont()
        {
            object[] v = ChartGet("MainTitle");
            return v == null ? IntPtr.Zero : EngineStore.NativeString(Strings(v, 1));
        }

        /// <summary>GetMaxDataCountCrossCol (SCHelperState.cs:1499)</summary>
        public static int GetMaxDataCountCrossCol()
        {
            object[] v = ChartGet("MaxDataCountCrossCol");
            return v == null ? default(int) : Conv(v, 0, default(int));
        }

        /// <summary>GetMaxDataCountCrossRow (SCHelperState.cs:1492)</summary>
        public static int GetMaxDataCountCrossRow()
        {
            object[] v = ChartGet("MaxDataCountCrossRow");
            return v == null ? default(int) : Conv(v, 0, default(int));
        }

        /// <summary>GetMaxDataCountList (SCHelperState.cs:1507)</summary>
        public static int GetMaxDataCountList()
        {
            object[] v = ChartGet("MaxDataCountList");
            return v == null ? default(int) : Conv(v, 0, default(int));
        }

        /// <summary>GetNullHandling (SCHelperState.cs:1512)</summary>
        public static CImportHelper.ENullHandling GetNullHandling()
        {
            object[] v = ChartGet("NullHandling");
            return v == null ? default(CImportHelper.ENullHandling) : Conv(v, 0, default(CImportHelper.ENullHandling));
        }

        /// <summary>GetNumAxisBasic (SCHelperState.cs:685)</summary>
        public static void GetNumAxisBasic(ref CImportHelper.EShowValueType a0, ref CImportHelper.EValuePosition a1, ref bool a2, ref bool a3, ref bool a4, ref float a5, ref uint a6, ref int a7, ref CImportHelper.ELineDrawStyle a8, ref float a9, ref float a10, ref float a11, ref int a12, ref bool a13)
        {
            object[] v = ChartGet("NumAxisBasic");
            if (v == null) return;
            object[] w = NonStrings(v);
            a0 = Conv(w, 0, a0);
            a1 = Conv(w, 1, a1);
            a2 = Conv(w, 2, a2);
            a3 = Conv(w, 3, a3);
            a4 = Conv(w, 4, a4);
            a5 = Conv(w, 5, a5);
            a6 = Conv(w, 6, a6);
            a7 = Conv(w, 7, a7);
            a8 = Conv(w, 8, a8);
            a9 = Conv(w, 9, a9);
            a10 = Conv(w, 10, a10);
            a11 = Conv(w, 11, a11);
            a12 = Conv(w, 12, a12);
            a13 = Conv(w, 13, a13);
        }

        /// <summary>GetNumAxisBasicFont (SCHelperState.cs:766)</summary>
        public static IntPtr GetNumAxisBasicFont()
        {
            object[] v = ChartGet("NumAxisBasic");
            return v == null ? IntPtr.Zero : EngineStore.NativeString(Strings(v, 0));
        }

        /// <summary>GetNumAxisExt (SCHelperState.cs:832)</summary>
        public static void GetNumAxisExt(ref bool a0, ref double a1, ref double a2, ref bool a3, ref bool a4, ref double a5, ref uint a6, ref int a7, ref CImportHelper.ELineDrawStyle a8, ref bool a9, ref double a10, ref bool a11, ref bool a12)
        {
            object[] v = ChartGet("NumAxisExt");
            if (v == null) return;
            object[] w = NonStrings(v);
            a0 = Conv(w, 0, a0);
            a1 = Conv(w, 1, a1);
            a2 = Conv(w, 2, a2);
            a3 = Conv(w, 3, a3);
            a4 = Conv(w, 4, a4);
            a5 = Conv(w, 5, a5);
            a6 = Conv(w, 6, a6);
            a7 = Conv(w, 7, a7);
            a8 = Conv(w, 8, a8);
            a9 = Conv(w, 9, a9);
            a10 = Conv(w, 10, a10);
            a11 = Conv(w, 11, a11);
            a12 = Conv(w, 12, a12);
        }

        /// <summary>GetNumAxisScaleFont (SCHelperState.cs:777)</summary>
        public static IntPtr GetNumAxisScaleFont()
        {
            object[] v = ChartGet("NumAxisBasic");
            return v == null ? IntPtr.Zero : EngineStore.NativeString(Strings(v, 1));
        }

        /// <summary>GetNumAxisTooltipFont (SCHelperState.cs:789)</summary>
        public static IntPtr GetNumAxisTooltipFont()
        {
            object[] v = ChartGet("NumAxisBasic");
            return v == null ? IntPtr.Zero : EngineStore.NativeString(Strings(v, 3));
        }

        /// <summary>GetNumAxisValueFont (SCHelperState.cs:783)</summary>
        public static IntPtr GetNumAxisValueFont()
        {
            object[] v = ChartGet("NumAxisBasic");
            return v == null ? IntPtr.Zero : EngineStore.NativeString(Strings(v, 2));
        }

        /// <summary>GetParetoChartDispBySingle (SCHelperState.cs:1194)</summary>
        public static bool GetParetoChartDispBySingle()
        {
            object[] v = ChartGet("ParetoChartDispBySingle");
            return v == null ? default(bool) : Conv(v, 0, default(bool));
        }

        /// <summary>GetParetoChartRateColor (SCHelperState.cs:1197)</summary>
        public static uint GetParetoChartRateColor()
        {
            object[] v = ChartGet("ParetoChartRateColor");
            return v == null ? default(uint) : Conv(v, 0, default(uint));
        }

        /// <summary>GetParetoChartRateLabel (SCHelperState.cs:1200)</summary>
        public static IntPtr GetParetoChartRateLabel()
        {
            object[] v = ChartGet("ParetoChartRateLabel");
            return v == null ? IntPtr.Zero : EngineStore.NativeString(Strings(v, 0));
        }

        /// <summary>GetPieChartDispBySingle (SCHelperState.cs:1147)</summary>
        public static bool GetPieChartDispBySingle()
        {
            object[] v = ChartGet("PieChartDispBySingle");
            return v == null ? default(bool) : Conv(v, 0, default(bool));
        }

        /// <summary>GetRadarChartDivorced (SCHelperState.cs:1175)</summary>
        public static bool GetRadarChartDivorced()
        {
            object[] v = ChartGet("RadarChartDivorced");
            return v == null ? default(bool) : Conv(v, 0, default(bool));
        }

        /// <summary>GetRadarChartFill (SCHelperState.cs:1178)</summary>
        public static bool GetRadarChartFill()
        {
            object[] v = ChartGet("RadarChartFill");
            return v == null ? default(bool) : Conv(v, 0, default(bool));
        }

        /// <summary>GetRadarChartSpline (SCHelperState.cs:1184)</summary>
        public static bool GetRadarChartSpline()
        {
            object[] v = ChartGet("RadarChartSpline");
            return v == null ? default(bool) : Conv(v, 0, default(bool));
        }

        /// <summary>GetRadarChartThickness (SCHelperState.cs:1181)</summary>
        public static int GetRadarChartThickness()
        {
            object[] v = ChartGet("RadarChartThickness");
            return v == null ? default(int) : Conv(v, 0, default(int));
        }

        /// <summary>GetRotationAngle (SCHelperState.cs:1448)</summary>
        public static void GetRotationAngle(ref float a0, ref float a1, ref float a2)
        {
            object[] v = ChartGet("RotationAngle");
            if (v == null) return;
            object[] w = NonStrings(v);
            a0 = Conv(w, 0, a0);
            a1 = Conv(w, 1, a1);
            a2 = Conv(w, 2, a2);
        }

        /// <summary>GetRowColSwitched (SCHelperState.cs:179)</summary>
        public static bool GetRowColSwitched()
        {
            object[] v = ChartGet("RowColSwitched");
            return v == null ? default(bool) : Conv(v, 0, default(bool));
        }

        /// <summary>GetScatterChartHorizontalAxis (SCHelperState.cs:1230)</summary>
        public static void GetScatterChartHorizontalAxis(ref bool a0, ref bool a1, ref double a2, ref double a3, ref double a4, ref bool a5)
        {
            object[] v = ChartGet("ScatterChartHorizontalAxis");
            if (v == null) return;
            object[] w = NonStrings(v);
            a0 = Conv(w, 0, a0);
            a1 = Conv(w, 1, a1);
            a2 = Conv(w, 2, a2);
            a3 = Conv(w, 3, a3);
            a4 = Conv(w, 4, a4);
            a5 = Conv(w, 5, a5);
        }

        /// <summary>GetScatterChartIcon (SCHelperState.cs:1220)</summary>
        public static int GetScatterChartIcon()
        {
            object[] v = ChartGet("ScatterChartIcon");
            return v == null ? default(int) : Conv(v, 0, default(int));
        }

        /// <summary>GetScatterChartNumForX (SCHelperState.cs:1215)</summary>
        public static int GetScatterChartNumForX()
        {
            object[] v = ChartGet("ScatterChartNumForX");
            return v == null ? default(int) : Conv(v, 0, default(int));
        }

        /// <summary>GetScatterChartNumForY (SCHelperState.cs:1216)</summary>
        public static int GetScatterChartNumForY()
        {
            object[] v = ChartGet("ScatterChartNumForY");
            return v == null ? default(int) : Conv(v, 0, default(int));
        }

        /// <summary>GetScrollingAxis (SCHelperState.cs:184)</summary>
        public static bool GetScrollingAxis()
        {
            object[] v = ChartGet("ScrollingAxis");
            return v == null ? default(bool) : Conv(v, 0, default(bool));
        }

        /// <summary>GetSelectedNumCount (SCHelperState.cs:350)</summary>
        public static int GetSelectedNumCount()
        {
            return ChartItems("SelectedNumId").Count;
        }

        /// <summary>GetSelectedNumId (SCHelperState.cs:357)</summary>
        public static void GetSelectedNumId(int a0, ref uint a1)
        {
            object[] v = ChartItem("SelectedNumId", a0);
            if (v == null) return;
            object[] w = NonStrings(v);
            a1 = Conv(w, 0, a1);
        }

        /// <summary>GetSideBarSelectedTabIndex (SCHelperState.cs:374)</summary>
        public static int GetSideBarSelectedTabIndex()
        {
            object[] v = ChartGet("SideBarSelectedTabIndex");
            return v == null ? default(int) : Conv(v, 0, default(int));
        }

        /// <summary>GetSidebarVisibleState (SCHelperState.cs:174)</summary>
        public static bool GetSidebarVisibleState()
        {
            object[] v = ChartGet("SidebarVisibleState");
            return v == null ? default(bool) : Conv(v, 0, default(bool));
        }

        /// <summary>GetSubManualTitle (SCHelperState.cs:237)</summary>
        public static IntPtr GetSubManualTitle()
        {
            object[] v = ChartGet("SubTitle");
            return v == null ? IntPtr.Zero : EngineStore.NativeString(Strings(v, 0));
        }

        /// <summary>GetSubTitle (SCHelperState.cs:234)</summary>
        public static void GetSubTitle(ref bool a0, ref bool a1, ref float a2, ref CImportHelper.ETitleKind a3)
        {
            object[] v = ChartGet("SubTitle");
            if (v == null) return;
            object[] w = NonStrings(v);
            a0 = Conv(w, 0, a0);
            a1 = Conv(w, 1, a1);
            a2 = Conv(w, 2, a2);
            a3 = Conv(w, 3, a3);
        }

        /// <summary>GetSubTitleFont (SCHelperState.cs:247)</summary>
        public static IntPtr GetSubTitleFont()
        {
            object[] v = ChartGet("SubTitle");
            return v == null ? IntPtr.Zero : EngineStore.NativeString(Strings(v, 1));
        }

        /// <summary>GetUnlimitedCrossCol (SCHelperState.cs:1496)</summary>
        public static bool GetUnlimitedCrossCol()
        {
            object[] v = ChartGet("UnlimitedCrossCol");
            return v == null ? default(bool) : Conv(v, 0, default(bool));
        }

        /// <summary>GetUnlimitedCrossRow (SCHelperState.cs:1487)</summary>
        public static bool GetUnlimitedCrossRow()
        {
            object[] v = ChartGet("UnlimitedCrossRow");
            return v == null ? default(bool) : Conv(v, 0, default(bool));
        }

        /// <summary>GetUnlimitedList (SCHelperState.cs:1504)</summary>
        public static bool GetUnlimitedList()
        {
            object[] v = ChartGet("UnlimitedList");
            return v == null ? default(bool) : Conv(v, 0, default(bool));
        }

        /// <summary>Set3DBarCompoHorChartRotationAngle (CChartCreatorBar3DHorCompo.cs:68)</summary>
        public static void Set3DBarCompoHorChartRotationAngle(float a0, float a1, float a2)
        {
            ChartSet("3DBarCompoHorChartRotationAngle", a0, a1, a2);
        }

        /// <summary>Set3DBarCompoVerChartRotationAngle (CChartCreatorBar3DVerCompo.cs:53)</summary>
        public static void Set3DBarCompoVerChartRotationAngle(float a0, float a1, float a2)
        {
            ChartSet("3DBarCompoVerChartRotationAngle", a0, a1, a2);
        }

        /// <summary>Set3DBarStackHorChartRotationAngle (CChartCreatorBar3DHorStackList.cs:54)</summary>
        public static void Set3DBarStackHorChartRotationAngle(float a0, float a1, float a2)
        {
            ChartSet("3DBarStackHorChartRotationAngle", a0, a1, a2);
        }

        /// <summary>Set3DBarStackVerChartRotationAngle (CChartCreatorBar3DVerStackList.cs:53)</summary>
        public static void Set3DBarStackVerChartRotationAngle(float a0, float a1, float a2)
        {
            ChartSet("3DBarStackVerChartRotationAngle", a0, a1, a2);
        }

        /// <summary>Set3DBarStdHorChartRotationAngle (CChartCreatorBar3DHor.cs:59)</summary>
        public static void Set3DBarStdHorChartRotationAngle(float a0, float a1, float a2)
        {
            ChartSet("3DBarStdHorChartRotationAngle", a0, a1, a2);
        }

        /// <summary>Set3DBarStdVerChartRotationAngle (SCHelperState.cs:2387)</summary>
        public static void Set3DBarStdVerChartRotationAngle(float a0, float a1, float a2)
        {
            ChartSet("3DBarStdVerChartRotationAngle", a0, a1, a2);
        }

        /// <summary>Set3DConcentricChartRotationAngle (CChartCreatorConcentric3D.cs:117)</summary>
        public static void Set3DConcentricChartRotationAngle(float a0, float a1, float a2)
        {
            ChartSet("3DConcentricChartRotationAngle", a0, a1, a2);
        }

        /// <summary>Set3DDoughnutChartRotationAngle (CChartCreatorDoughnut3D.cs:76)</summary>
        public static void Set3DDoughnutChartRotationAngle(float a0, float a1, float a2)
        {
            ChartSet("3DDoughnutChartRotationAngle", a0, a1, a2);
        }

        /// <summary>Set3DLineChartRotationAngle (CChartCreatorLine3DList.cs:45)</summary>
        public static void Set3DLineChartRotationAngle(float a0, float a1, float a2)
        {
            ChartSet("3DLineChartRotationAngle", a0, a1, a2);
        }

        /// <summary>Set3DPieChartRotationAngle (CChartCreatorPie3D.cs:79)</summary>
        public static void Set3DPieChartRotationAngle(float a0, float a1, float a2)
        {
            ChartSet("3DPieChartRotationAngle", a0, a1, a2);
        }

        /// <summary>SetBackgroundColor (SCHelperState.cs:2615)</summary>
        public static void SetBackgroundColor(uint a0, uint a1)
        {
            ChartSet("BackgroundColor", a0, a1);
        }

        /// <summary>SetBarLineAxisForLine (SCHelperState.cs:2374)</summary>
        public static void SetBarLineAxisForLine(CImportHelper.ELineNumAxisType a0, double a1, double a2, bool a3, bool a4, double a5, bool a6)
        {
            ChartSet("BarLineAxisForLine", a0, a1, a2, a3, a4, a5, a6);
        }

        /// <summary>SetBarLineChartDispMidPointAnchors (SCHelperState.cs:2287)</summary>
        public static void SetBarLineChartDispMidPointAnchors(bool a0)
        {
            ChartSet("BarLineChartDispMidPointAnchors", a0);
        }

        /// <summary>SetBubbleChartIcon (SCHelperState.cs:2557)</summary>
        public static void SetBubbleChartIcon(int a0)
        {
            ChartSet("BubbleChartIcon", a0);
        }

        /// <summary>SetBubbleChartNumForX (SCHelperState.cs:2553)</summary>
        public static void SetBubbleChartNumForX(int a0)
        {
            ChartSet("BubbleChartNumForX", a0);
        }

        /// <summary>SetBubbleChartNumForY (SCHelperState.cs:2554)</summary>
        public static void SetBubbleChartNumForY(int a0)
        {
            ChartSet("BubbleChartNumForY", a0);
        }

        /// <summary>SetBubbleChartNumForZ (SCHelperState.cs:2555)</summary>
        public static void SetBubbleChartNumForZ(int a0)
        {
            ChartSet("BubbleChartNumForZ", a0);
        }

        /// <summary>SetChartSize (VCChartCreator.cs:182)</summary>
        public static void SetChartSize(int a0, int a1)
        {
            ChartSet("ChartSize", a0, a1);
        }

        /// <summary>SetChartSwitchSelectionID (SCHelperState.cs:432)</summary>
        public static void SetChartSwitchSelectionID(uint a0)
        {
            ChartSet("ChartSwitchSelectionID", a0);
        }

        /// <summary>SetChartType (SCHelperState.cs:1730)</summary>
        public static void SetChartType(CImportHelper.EChartType a0)
        {
            EngineStore.Set("GetChartType", new object[] { a0 });
        }

        /// <summary>SetColorElementsAlpha (SCHelperState.cs:1877)</summary>
        public static void SetColorElementsAlpha(byte a0)
        {
            ChartSet("ColorElementsAlpha", a0);
        }

        /// <summary>SetDoughnutChartDispBySingle (SCHelperState.cs:2261)</summary>
        public static void SetDoughnutChartDispBySingle(bool a0)
        {
            ChartSet("DoughnutChartDispBySingle", a0);
        }

        /// <summary>SetDoughnutChartDispCenterComma (SCHelperState.cs:2270)</summary>
        public static void SetDoughnutChartDispCenterComma(bool a0)
        {
            ChartSet("DoughnutChartDispCenterComma", a0);
        }

        /// <summary>SetDoughnutChartDispCenterInf (SCHelperState.cs:2264)</summary>
        public static void SetDoughnutChartDispCenterInf(bool a0)
        {
            ChartSet("DoughnutChartDispCenterInf", a0);
        }

        /// <summary>SetDoughnutChartFleshRate (SCHelperState.cs:2267)</summary>
        public static void SetDoughnutChartFleshRate(int a0)
        {
            ChartSet("DoughnutChartFleshRate", a0);
        }

        /// <summary>SetDrillDownDirection (SCHelperState.cs:2150)</summary>
        public static void SetDrillDownDirection(CImportHelper.EDrillDownDir a0)
        {
            ChartSet("DrillDownDirection", a0);
        }

        /// <summary>SetItemAxis (SCHelperState.cs:1967)</summary>
        public static void SetItemAxis(CImportHelper.ETextOrientation a0, int a1, string a2, float a3, bool a4, uint a5, int a6, CImportHelper.ELineDrawStyle a7, string a8, float a9, bool a10, CImportHelper.ELabelKind a11)
        {
            ChartSet("ItemAxis", a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11);
        }

        /// <summary>SetItemSelectionID (SCHelperState.cs:423)</summary>
        public static void SetItemSelectionID(uint a0)
        {
            ChartSet("ItemSelectionID", a0);
        }

        /// <summary>SetLegend (SCHelperState.cs:1812)</summary>
        public static void SetLegend(bool a0, bool a1, CImportHelper.ELegendLocation a2, int a3, string a4, float a5)
        {
            ChartSet("Legend", a0, a1, a2, a3, a4, a5);
        }

        /// <summary>SetLineChartDispMidPointAnchors (SCHelperState.cs:2178)</summary>
        public static void SetLineChartDispMidPointAnchors(bool a0)
        {
            ChartSet("LineChartDispMidPointAnchors", a0);
        }

        /// <summary>SetMainTitle (SCHelperState.cs:1758)</summary>
        public static void SetMainTitle(bool a0, bool a1, string a2, string a3, float a4)
        {
            ChartSet("MainTitle", a0, a1, a2, a3, a4);
        }

        /// <summary>SetMaxDataCountCrossCol (SCHelperState.cs:2632)</summary>
        public static void SetMaxDataCountCrossCol(int a0)
        {
            ChartSet("MaxDataCountCrossCol", a0);
        }

        /// <summary>SetMaxDataCountCrossRow (SCHelperState.cs:2627)</summary>
        public static void SetMaxDataCountCrossRow(int a0)
        {
            ChartSet("MaxDataCountCrossRow", a0);
        }

        /// <summary>SetMaxDataCountList (SCHelperState.cs:2638)</summary>
        public static void SetMaxDataCountList(int a0)
        {
            ChartSet("MaxDataCountList", a0);
        }

        /// <summary>SetNullHandling (SCHelperState.cs:2655)</summary>
        public static void SetNullHandling(CImportHelper.ENullHandling a0)
        {
            ChartSet("NullHandling", a0);
        }

        /// <summary>SetNumAxisBasic (SCHelperState.cs:2070)</summary>
        public static void SetNumAxisBasic(CImportHelper.EShowValueType a0, CImportHelper.EValuePosition a1, bool a2, bool a3, bool a4, string a5, float a6, uint a7, int a8, CImportHelper.ELineDrawStyle a9, string a10, float a11, string a12, float a13, string a14, float a15, int a16, bool a17)
        {
            ChartSet("NumAxisBasic", a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11, a12, a13, a14, a15, a16, a17);
        }

        /// <summary>SetNumAxisExt (SCHelperState.cs:2116)</summary>
        public static void SetNumAxisExt(bool a0, double a1, double a2, bool a3, bool a4, double a5, uint a6, int a7, CImportHelper.ELineDrawStyle a8, bool a9, double a10, bool a11, bool a12)
        {
            ChartSet("NumAxisExt", a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11, a12);
        }

        /// <summary>SetParetoChartDispBySingle (SCHelperState.cs:2519)</summary>
        public static void SetParetoChartDispBySingle(bool a0)
        {
            ChartSet("ParetoChartDispBySingle", a0);
        }

        /// <summary>SetParetoChartRateColor (SCHelperState.cs:2522)</summary>
        public static void SetParetoChartRateColor(uint a0)
        {
            ChartSet("ParetoChartRateColor", a0);
        }

        /// <summary>SetParetoChartRateLabel (SCHelperState.cs:2528)</summary>
        public static void SetParetoChartRateLabel(string a0)
        {
            ChartSet("ParetoChartRateLabel", a0);
        }

        /// <summary>SetPieChartDispBySingle (SCHelperState.cs:2254)</summary>
        public static void SetPieChartDispBySingle(bool a0)
        {
            ChartSet("PieChartDispBySingle", a0);
        }

        /// <summary>SetRadarChartDivorced (SCHelperState.cs:2503)</summary>
        public static void SetRadarChartDivorced(bool a0)
        {
            ChartSet("RadarChartDivorced", a0);
        }

        /// <summary>SetRadarChartFill (SCHelperState.cs:2506)</summary>
        public static void SetRadarChartFill(bool a0)
        {
            ChartSet("RadarChartFill", a0);
        }

        /// <summary>SetRadarChartSpline (SCHelperState.cs:2509)</summary>
        public static void SetRadarChartSpline(bool a0)
        {
            ChartSet("RadarChartSpline", a0);
        }

        /// <summary>SetRadarChartThickness (SCHelperState.cs:2512)</summary>
        public static void SetRadarChartThickness(int a0)
        {
            ChartSet("RadarChartThickness", a0);
        }

        /// <summary>SetRotationAngle (SCHelperState.cs:2603)</summary>
        public static void SetRotationAngle(float a0, float a1, float a2)
        {
            ChartSet("RotationAngle", a0, a1, a2);
        }

        /// <summary>SetRowColSwitched (SCHelperState.cs:1740)</summary>
        public static void SetRowColSwitched(bool a0)
        {
            ChartSet("RowColSwitched", a0);
        }

        /// <summary>SetScatterChartHorizontalAxis (SCHelperState.cs:2544)</summary>
        public static void SetScatterChartHorizontalAxis(bool a0, bool a1, double a2, double a3, double a4, bool a5)
        {
            ChartSet("ScatterChartHorizontalAxis", a0, a1, a2, a3, a4, a5);
        }

        /// <summary>SetScatterChartIcon (SCHelperState.cs:2541)</summary>
        public static void SetScatterChartIcon(int a0)
        {
            ChartSet("ScatterChartIcon", a0);
        }

        /// <summary>SetScatterChartNumForX (SCHelperState.cs:2536)</summary>
        public static void SetScatterChartNumForX(int a0)
        {
            ChartSet("ScatterChartNumForX", a0);
        }

        /// <summary>SetScatterChartNumForY (SCHelperState.cs:2537)</summary>
        public static void SetScatterChartNumForY(int a0)
        {
            ChartSet("ScatterChartNumForY", a0);
        }

        /// <summary>SetScrollingAxis (SCHelperState.cs:1745)</summary>
        public static void SetScrollingAxis(bool a0)
        {
            ChartSet("ScrollingAxis", a0);
        }

        /// <summary>SetSideBarSelectedTabIndex (CWMainBase.cs:1114)</summary>
        public static void SetSideBarSelectedTabIndex(int a0)
        {
            ChartSet("SideBarSelectedTabIndex", a0);
        }

        /// <summary>SetSidebarVisibleState (SCHelperState.cs:1735)</summary>
        public static void SetSidebarVisibleState(bool a0)
        {
            ChartSet("SidebarVisibleState", a0);
        }

        /// <summary>SetSubTitle (SCHelperState.cs:1784)</summary>
        public static void SetSubTitle(bool a0, bool a1, string a2, string a3, float a4, CImportHelper.ETitleKind a5)
        {
            ChartSet("SubTitle", a0, a1, a2, a3, a4, a5);
        }

        /// <summary>SetUnlimitedCrossCol (SCHelperState.cs:2630)</summary>
        public static void SetUnlimitedCrossCol(bool a0)
        {
            ChartSet("UnlimitedCrossCol", a0);
        }

        /// <summary>SetUnlimitedCrossRow (SCHelperState.cs:2623)</summary>
        public static void SetUnlimitedCrossRow(bool a0)
        {
            ChartSet("UnlimitedCrossRow", a0);
        }

        /// <summary>SetUnlimitedList (SCHelperState.cs:2636)</summary>
        public static void SetUnlimitedList(bool a0)
        {
            ChartSet("UnlimitedList", a0);
        }

        #endregion

        #region design page, arrange mode, drill-down route (hsm*)

        /// <summary>ドリルダウンの経路 (行/列)。保持していなければ false</summary>
        public static bool hsmCrossGetDrillDownRouteString(CImportHelper.ECrossDir eCrossDir, out IntPtr pRoute, ref int nLength)
        {
            string str = EngineStore.Get<string>("hsmCrossGetDrillDownRouteString", null, eCrossDir);
            pRoute = EngineStore.NativeString(str);
            nLength = str == null ? 0 : str.Length;
            return str != null;
        }

        /// <summary>一覧表のドリルダウンの経路。保持していなければ false</summary>
        public static bool hsmListGetDrillDownRouteString(out IntPtr pRoute, ref int nLength)
        {
            string str = EngineStore.Get<string>("hsmListGetDrillDownRouteString", null);
            List<string> route = ListRoute();
            if (str == null && route.Count > 0) str = string.Join(" > ", route);
            pRoute = EngineStore.NativeString(str);
            nLength = str == null ? 0 : str.Length;
            return str != null;
        }

        public static bool hsmGetDesignMode(CImportHelper.ESumTable eSumTable)
        {
            return EngineStore.Get("hsmGetDesignMode", false, eSumTable);
        }

        public static bool hsmIsShowDesignPage(CImportHelper.ESumTable eSumTable)
        {
            return EngineStore.Get("hsmIsShowDesignPage", false, eSumTable);
        }

        /// <summary>チャートのデザインページを表示しているか (hsmNotifyShowChartDesignPage で知らされた値)</summary>
        public static bool hsmIsShowChartDesignPage(CImportHelper.ESumTable eSumTable)
        {
            return EngineStore.Get("hsmIsShowChartDesignPage", false, eSumTable);
        }

        public static void hsmNotifyShowChartDesignPage(CImportHelper.ESumTable eSumTable, bool fShow)
        {
            EngineStore.Set("hsmIsShowChartDesignPage", fShow, eSumTable);
        }

        /// <summary>チャートの配置 (hsmGetChartArrangeMode が読む)</summary>
        public static void hsmSetChartArrangeMode(CImportHelper.ESumTable eSumTable, CImportHelper.EArrangeChart eArrange)
        {
            EngineStore.Set("hsmGetChartArrangeMode", new object[] { eSumTable, eArrange }, eSumTable);
        }

        public static IntPtr hsmGetExtSumItemName(CImportHelper.ESumTable eSumTable, uint unSumItemId)
        {
            CEngineList list = EngineList();
            if (list != null && eSumTable == CImportHelper.ESumTable.SUMTABLE_LIST && unSumItemId < list.Header.Count) return EngineStore.NativeString(list.Header[(int)unSumItemId]);
            return EngineStore.NativeString(EngineStore.Get<string>("hsmGetExtSumItemName", null, eSumTable, unSumItemId));
        }

        public static bool hsmIsRanking(uint unSumItemId)
        {
            return EngineStore.Get("hsmIsRanking", false, unSumItemId);
        }

        #endregion

        #region list table (List*)

        private static double ListNumber(List<string> record, int nCol)
        {
            double d;
            return double.TryParse(record[nCol], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        /// <summary>ドリルダウンした項目の並び (階層の深さ = 件数)</summary>
        private static List<uint> ListDrillPath()
        {
            List<uint> path;
            if (!EngineStore.TryGet("List.DrillPath", out path))
            {
                path = new List<uint>();
                EngineStore.Set("List.DrillPath", path);
            }
            return path;
        }

        /// <summary>
        /// 現在の階層の項目 (名前と、その項目のレコード)。階層のある一覧表で、ドリルダウンした項目のレコードを
        /// 現在の階層の列の値でまとめる (先に現れた順)。階層がなければ null
        /// </summary>
        private static List<KeyValuePair<string, List<List<string>>>> ListFloorGroups(List<string> route = null)
        {
            CEngineList list = EngineList();
            if (list == null || list.HierarchyCols.Count == 0) return null;
            List<List<string>> rows = list.Rows;
            List<uint> path = ListDrillPath();
            for (int level = 0; ; level++)
            {
                int c = list.HierarchyCols[Math.Min(level, list.HierarchyCols.Count - 1)];
                List<KeyValuePair<string, List<List<string>>>> groups = new List<KeyValuePair<string, List<List<string>>>>();
                foreach (List<string> r in rows)
                {
                    int n = groups.FindIndex(g => g.Key == r[c]);
                    if (n < 0) groups.Add(new KeyValuePair<string, List<List<string>>>(r[c], new List<List<string>> { r }));
                    else groups[n].Value.Add(r);
                }
                if (level >= path.Count || path[level] >= groups.Count) return groups;
                if (route != null) route.Add(groups[(int)path[level]].Key);
                rows = groups[(int)path[level]].Value;
            }
        }

        /// <summary>ドリルダウンした項目の名前の並び</summary>
        private static List<string> ListRoute()
        {
            List<string> route = new List<string>();
            ListFloorGroups(route);
            return route;
        }

        /// <summary>order 番目の項目で一段下の階層へ (階層のある一覧表の最下層ではそのまま)</summary>
        public static void ListDrillDown(uint unOrder)
        {
            CEngineList list = EngineList();
            if (list != null && list.HierarchyCols.Count > 0 && ListDrillPath().Count + 1 >= list.HierarchyCols.Count) return;
            ListDrillPath().Add(unOrder);
        }

        /// <summary>一段上の階層へ (最上位ではそのまま)</summary>
        public static void ListDrillUp()
        {
            List<uint> path = ListDrillPath();
            if (path.Count > 0) path.RemoveAt(path.Count - 1);
        }

        /// <summary>現在の階層 (0 が最上位)</summary>
        public static void ListGetCurrentFloor(ref uint unFloor)
        {
            unFloor = (uint)ListDrillPath().Count;
        }

        private static string ListFloorKey()
        {
            return string.Join("/", ListDrillPath());
        }

        public static void ListGetCurrentFloorCellCount(ref uint unCount)
        {
            var groups = ListFloorGroups();
            unCount = groups != null ? (uint)groups.Count : EngineStore.Get("ListGetCurrentFloorCellCount", 0u, ListFloorKey());
        }

        public static bool ListGetCurrentFloorsName(out IntPtr pName)
        {
            string str = EngineStore.Get<string>("ListGetCurrentFloorsName", null, ListFloorKey());
            CEngineList list = EngineList();
            if (str == null && list != null && list.HierarchyCols.Count > 0) str = list.Header[list.HierarchyCols[Math.Min(ListDrillPath().Count, list.HierarchyCols.Count - 1)]];
            pName = EngineStore.NativeString(str);
            return str != null;
        }

        /// <summary>一覧表 (保持している表) の行数</summary>
        public static bool ListGetDisplayRowCount(ref uint unCount)
        {
            CEngineList list = EngineList();
            unCount = list == null ? 0u : (uint)list.Rows.Count;
            return list != null;
        }

        /// <summary>一覧表の列の見出しと属性 (数値の列は HSM_ATRB_NUM)</summary>
        public static bool ListGetColItemName(uint unCol, out IntPtr pName, ref CImportHelper.EItemAtrb eAtrb)
        {
            pName = IntPtr.Zero;
            CEngineList list = EngineList();
            if (list == null || unCol >= list.Header.Count) return false;
            pName = EngineStore.NativeString(list.Header[(int)unCol]);
            eAtrb = list.NumCols.Contains((int)unCol) ? CImportHelper.EItemAtrb.HSM_ATRB_NUM : CImportHelper.EItemAtrb.HSM_ATRB_BTN;
            return true;
        }

        public static void ListGetColDataString(uint unRow, int nCol, out IntPtr pData, ref CImportHelper.EHorizontalAlign eAlign)
        {
            string str = nCol < 0 ? null : ListCell(unRow, (uint)nCol);
            pData = EngineStore.NativeString(str);
            if (str != null) eAlign = EngineList().NumCols.Contains(nCol) ? CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT : CImportHelper.EHorizontalAlign.HSM_HALIGN_LEFT;
        }

        public static void ListGetItemDataString(uint unRow, out IntPtr pData)
        {
            var groups = ListFloorGroups();
            if (groups != null) { pData = EngineStore.NativeString(unRow < groups.Count ? groups[(int)unRow].Key : null); return; }
            pData = EngineStore.NativeString(EngineStore.Get<string>("ListGetItemDataString", null, ListFloorKey(), unRow));
        }

        public static uint ListGetItemDataID(uint unRow)
        {
            return EngineStore.Get("ListGetItemDataID", unRow, ListFloorKey(), unRow);
        }

        public static uint ListGetCountItemsListOnMode(CImportHelper.EViewMode eViewMode)
        {
            object[] v;
            CEngineList list = EngineList();
            if (list != null) return (uint)list.Header.Count;
            return EngineStore.TryGet("ListGetItemsListOnMode", out v, eViewMode) ? (uint)((uint[])v[0]).Length : 0u;
        }

        /// <summary>集計項目のIDと属性を呼び出し元のバッファへ (unCount: 入力は上限、出力は件数)</summary>
        public static void ListGetItemsListOnMode(CImportHelper.EViewMode eViewMode, uint[] aunIds, CImportHelper.EItemAtrb[] aeAtrb, ref uint unCount)
        {
            object[] v;
            CEngineList list = EngineList();
            if (list != null)
            {
                uint m = Math.Min(unCount, (uint)list.Header.Count);
                for (int i = 0; i < m; i++)
                {
                    if (aunIds != null && i < aunIds.Length) aunIds[i] = (uint)i;
                    if (aeAtrb != null && i < aeAtrb.Length) aeAtrb[i] = list.NumCols.Contains(i) ? CImportHelper.EItemAtrb.HSM_ATRB_NUM : CImportHelper.EItemAtrb.HSM_ATRB_BTN;
                }
                unCount = m;
                return;
            }
            if (!EngineStore.TryGet("ListGetItemsListOnMode", out v, eViewMode)) { unCount = 0; return; }
            uint[] ids = (uint[])v[0];
            CImportHelper.EItemAtrb[] atrb = (CImportHelper.EItemAtrb[])v[1];
            uint n = Math.Min(unCount, (uint)ids.Length);
            EngineStore.CopyTo(ids, aunIds);
            EngineStore.CopyTo(atrb, aeAtrb);
            unCount = n;
        }

        private static void ListValues(string strName, uint unCol, double[] adValues, uint unCount)
        {
            CEngineList list = EngineList();
            var groups = strName == "ListGetSumValue" ? ListFloorGroups() : null;
            if (groups != null)
            {
                // 集計表ビュー: 現在の階層の項目ごとの合計
                if (adValues == null || !list.NumCols.Contains((int)unCol)) return;
                for (int i = 0; i < unCount && i < adValues.Length && i < groups.Count; i++) adValues[i] = System.Linq.Enumerable.Sum(groups[i].Value, r => ListNumber(r, (int)unCol));
                return;
            }
            if (list != null)
            {
                if (adValues == null || !list.NumCols.Contains((int)unCol)) return;
                for (int i = 0; i < unCount && i < adValues.Length && i < list.Rows.Count; i++) adValues[i] = ListNumber(list.Rows[i], (int)unCol);
                return;
            }
            double[] src = EngineStore.Get<double[]>(strName, null, ListFloorKey(), unCol);
            if (src == null || adValues == null) return;
            Array.Copy(src, adValues, (int)Math.Min(Math.Min(unCount, (uint)src.Length), (uint)adValues.Length));
        }

        public static void ListGetNumValue(uint unCol, double[] adValues, uint unCount) { ListValues("ListGetNumValue", unCol, adValues, unCount); }
        public static void ListGetSumValue(uint unCol, double[] adValues, uint unCount) { ListValues("ListGetSumValue", unCol, adValues, unCount); }

        /// <summary>単位調整した集計値 (単位は保持した値、なければ 0 = 調整なし)</summary>
        public static void ListGetSumValueFormatted(uint unCol, double[] adValues, uint unCount, ref int nUnit)
        {
            ListValues("ListGetSumValue", unCol, adValues, unCount);
            nUnit = EngineStore.Get("ListGetSumValueFormatted.Unit", 0, unCol);
        }

        public static void ListGetSumValueString(uint unCol, double dValue, out IntPtr pString)
        {
            pString = EngineStore.NativeString(dValue.ToString("#,0.##"));
        }

        #endregion

        #region cross table (CAccessorCross)
        // The table is the one the engine holds (CImportHelper.Engine.cs): the loaded cross table, or the one
        // built from the source data file the caller opened.

        /// <summary>現在の階層の見出しの名前 (行/列)</summary>
        private static List<string> CrossCells(CImportHelper.ECrossDir eCrossDir)
        {
            return CrossAxis(eCrossDir, false).ConvertAll(path => path.Length == 0 ? EngineCross().TotalName : path[path.Length - 1]);
        }

        /// <summary>階層の段数 (行/列)</summary>
        public static uint hsmCrossGetHierarchyDepth(CImportHelper.ECrossDir eCrossDir)
        {
            CEngineCross cross = EngineCross();
            if (cross == null) return 0u;
            List<int> cols = cross.Levels(eCrossDir);
            return cols.Count == 0 ? 1u : (uint)cols.Count;
        }

        /// <summary>layer 段目の階層の項目 (ID は元データの列番号, 名前は見出し)。なければ false</summary>
        public static bool hsmCrossGetHierarchyItem(CImportHelper.ECrossDir eCrossDir, uint unLayer, ref uint unItemId, out IntPtr pName)
        {
            pName = IntPtr.Zero;
            CEngineCross cross = EngineCross();
            if (cross == null) return false;
            List<int> cols = cross.Levels(eCrossDir);
            if (cols.Count == 0 && unLayer == 0)
            {
                unItemId = uint.MaxValue;
                pName = EngineStore.NativeString(cross.TotalName);
                return true;
            }
            if (unLayer >= cols.Count) return false;
            unItemId = (uint)cols[(int)unLayer];
            pName = EngineStore.NativeString(cross.Header[cols[(int)unLayer]]);
            return true;
        }

        /// <summary>現在の階層 (0 が最上位)</summary>
        public static uint hsmCrossGetCurrentFloor(CImportHelper.ECrossDir eCrossDir)
        {
            return (uint)CrossDrillPath(eCrossDir).Count;
        }

        /// <summary>order 番目の見出しで一段下の階層へ (最下層ではそのまま)</summary>
        public static void hsmCrossDrillDown(CImportHelper.ECrossDir eCrossDir, uint unOrder)
        {
            if (hsmCrossGetCurrentFloor(eCrossDir) + 1 >= hsmCrossGetHierarchyDepth(eCrossDir)) return;
            CrossDrillPath(eCrossDir).Add(unOrder);
        }

        /// <summary>一段上の階層へ (最上位ではそのまま)</summary>
        public static void hsmCrossDrillUp(CImportHelper.ECrossDir eCrossDir)
        {
            List<uint> path = CrossDrillPath(eCrossDir);
            if (path.Count > 0) path.RemoveAt(path.Count - 1);
        }

        /// <summary>現在の階層の見出しの数 (行/列)</summary>
        public static uint hsmCrossGetCellCount(CImportHelper.ECrossDir eCrossDir)
        {
            return (uint)CrossCells(eCrossDir).Count;
        }

        /// <summary>現在の階層の n 番目の見出し</summary>
        public static IntPtr hsmCrossGetCellName(CImportHelper.ECrossDir eCrossDir, uint unNum)
        {
            List<string> cells = CrossCells(eCrossDir);
            return unNum < cells.Count ? EngineStore.NativeString(cells[(int)unNum]) : IntPtr.Zero;
        }

        /// <summary>集計項目 (数値の列) の数</summary>
        public static uint hsmCrossGetSumItemCount()
        {
            CEngineCross cross = EngineCross();
            return cross == null ? 0u : (uint)cross.NumCols.Count;
        }

        /// <summary>n 番目の集計項目 (ID は元データの列番号, 名前は見出し)</summary>
        public static bool hsmCrossGetSumItem(uint unNum, ref uint unSumItemId, out IntPtr pName)
        {
            pName = IntPtr.Zero;
            CEngineCross cross = EngineCross();
            if (cross == null || unNum >= cross.NumCols.Count) return false;
            unSumItemId = (uint)cross.NumCols[(int)unNum];
            pName = EngineStore.NativeString(cross.Header[cross.NumCols[(int)unNum]]);
            return true;
        }

        /// <summary>現在の階層のセル (行 unRow, 列 unCol) の集計値 (合計)。該当するレコードがなければ false (NULL)</summary>
        public static bool hsmCrossGetCellValue(uint unSumItemId, uint unRow, uint unCol, ref double dValue)
        {
            CEngineCross cross = EngineCross();
            int nElem = cross == null ? -1 : cross.NumCols.IndexOf((int)unSumItemId);
            if (nElem < 0) return false;
            double d;
            uint unSumID;
            uint unRowElem = cross.SumItemsInRows ? (uint)nElem : 0u, unColElem = cross.SumItemsInRows ? 0u : (uint)nElem;
            if (!CrossValue(false, unRow, unCol, unRowElem, unColElem, out d, out unSumID) || double.IsNaN(d)) return false;
            dValue = d;
            return true;
        }

        #endregion
    }
}
