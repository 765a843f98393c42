// Stands in for the native analysis engine: the CImportHelper static functions that 004 (dnaHOS) calls
// (print parameters hpm*, cross and list display queries), and the engine's width classes.
// Plain stand-in: keeps what it is given (EngineStore) and answers from it; nothing given, nothing found
// (only the print date and time of the header templates come from the clock).
// Cross table and list queries answer from the table the engine holds (CImportHelper.Engine.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;

namespace DRAVAVEX.DorriNia
{
    public partial class CImportHelper
    {
        #region 列幅管理 (width classes)

        /// <summary>クロス集計表の列幅 (ボタンの並びと集計項目ごと)</summary>
        public class CColumnWidth
        {
            public List<uint> ButtonIDList = new List<uint>();
            public int Width;
            public List<uint> SumItemIDList = new List<uint>();
        }

        /// <summary>クロス集計表の列幅管理</summary>
        public class CCrossColumnWidthMngr
        {
            public List<uint> LayerButtonClassID = new List<uint>();
            public List<CColumnWidth> WidthList = new List<CColumnWidth>();

            public int Count { get { return WidthList.Count; } }

            public void Clear()
            {
                LayerButtonClassID.Clear();
                WidthList.Clear();
            }

            /// <summary>同じボタンIDと集計項目IDの並びを持つ列の幅を、与えられた管理の幅で上書きする</summary>
            public void OverWrite(CCrossColumnWidthMngr cSource)
            {
                if (cSource == null) return;
                foreach (CColumnWidth src in cSource.WidthList)
                {
                    foreach (CColumnWidth dst in WidthList)
                    {
                        if (HpmSameIds(dst.ButtonIDList, src.ButtonIDList) && HpmSameIds(dst.SumItemIDList, src.SumItemIDList))
                        {
                            dst.Width = src.Width;
                        }
                    }
                }
            }
        }

        /// <summary>IDの並びが同じか</summary>
        private static bool HpmSameIds(List<uint> a, List<uint> b)
        {
            if (a.Count != b.Count) return false;
            for (int i = 0; i < a.Count; i++) if (a[i] != b[i]) return false;
            return true;
        }

        /// <summary>クロス集計表の行幅管理 (階層ごとの幅と集計項目の幅)</summary>
        public class CCrossRowWidthMngr
        {
            public List<uint> LayerButtonClassID = new List<uint>();
            public List<int> WidthList = new List<int>();
            public List<int> SumItemWidth = new List<int>();

            public void Clear()
            {
                LayerButtonClassID.Clear();
                WidthList.Clear();
                SumItemWidth.Clear();
            }
        }

        /// <summary>一覧表の列幅 (項目IDの並び)</summary>
        public class CListWidth
        {
            public List<uint> IDList = new List<uint>();
            public int Width;
        }

        /// <summary>一覧表の列幅管理</summary>
        public class CListWidthMngr
        {
            public List<CListWidth> ListWidth = new List<CListWidth>();

            public int Count { get { return ListWidth.Count; } }

            /// <summary>同じ項目IDの並びを持つ列の幅を、与えられた管理の幅で上書きする</summary>
            public void OverWrite(CListWidthMngr cSource)
            {
                if (cSource == null) return;
                foreach (CListWidth src in cSource.ListWidth)
                {
                    foreach (CListWidth dst in ListWidth)
                    {
                        if (HpmSameIds(dst.IDList, src.IDList))
                        {
                            dst.Width = src.Width;
                        }
                    }
                }
            }
        }

        #endregion

        #region 印刷パラメータ (hpm*)

        /// <summary>保持した文字列をネイティブ文字列で返す (キーごとに1つ、次の設定で解放)</summary>
        private static IntPtr HpmNativeString(string strName, params object[] keys)
        {
            string value;
            if (!EngineStore.TryGet("hpm." + strName, out value, keys) || value == null) return IntPtr.Zero;
            IntPtr ptr;
            string cached;
            if (EngineStore.TryGet("hpm.native." + strName, out ptr, keys)
                && EngineStore.TryGet("hpm.nativeText." + strName, out cached, keys) && cached == value)
            {
                return ptr;
            }
            if (ptr != IntPtr.Zero) Marshal.FreeHGlobal(ptr);
            ptr = Marshal.StringToHGlobalAnsi(value);
            EngineStore.Set("hpm.native." + strName, ptr, keys);
            EngineStore.Set("hpm.nativeText." + strName, value, keys);
            return ptr;
        }

        private static T HpmGet<T>(string strName, T defaultValue, params object[] keys) { return EngineStore.Get("hpm." + strName, defaultValue, keys); }
        private static void HpmSet(string strName, object value, params object[] keys) { EngineStore.Set("hpm." + strName, value, keys); }

        public static int hpmGetAutoSize() { return HpmGet("AutoSize", 0); }
        public static void hpmSetAutoSize(int nValue) { HpmSet("AutoSize", nValue); }
        public static bool hpmGetMarginLineVisible() { return HpmGet("MarginLineVisible", false); }
        public static void hpmSetMarginLineVisible(bool fValue) { HpmSet("MarginLineVisible", fValue); }
        public static IntPtr hpmGetPaperName() { return HpmNativeString("PaperName"); }
        public static void hpmSetPaperName(string strValue) { HpmSet("PaperName", strValue); }
        public static void hpmSetPaperKind(int nValue) { HpmSet("PaperKind", nValue); }
        public static int hpmGetPaperRawKind() { return HpmGet("PaperRawKind", 0); }
        public static void hpmSetPaperRawKind(int nValue) { HpmSet("PaperRawKind", nValue); }
        public static int hpmGetPaperHeight() { return HpmGet("PaperHeight", 0); }
        public static void hpmSetPaperHeight(int nValue) { HpmSet("PaperHeight", nValue); }
        public static int hpmGetPaperWidth() { return HpmGet("PaperWidth", 0); }
        public static void hpmSetPaperWidth(int nValue) { HpmSet("PaperWidth", nValue); }
        public static bool hpmGetLandscape() { return HpmGet("Landscape", false); }
        public static void hpmSetLandscape(bool fValue) { HpmSet("Landscape", fValue); }
        public static bool hpmGetPrintDirection() { return HpmGet("PrintDirection", false); }
        public static void hpmSetPrintDirection(bool fValue) { HpmSet("PrintDirection", fValue); }
        public static EZoomKind hpmGetZoomKind() { return HpmGet("ZoomKind", default(EZoomKind)); }
        public static void hpmSetZoomKind(EZoomKind eValue) { HpmSet("ZoomKind", eValue); }
        public static int hpmGetPrintScale() { return HpmGet("PrintScale", 100); }
        public static void hpmSetPrintScale(int nValue) { HpmSet("PrintScale", nValue); }
        public static int hpmGetSizeV() { return HpmGet("SizeV", 1); }
        public static void hpmSetSizeV(int nValue) { HpmSet("SizeV", nValue); }
        public static int hpmGetSizeH() { return HpmGet("SizeH", 1); }
        public static void hpmSetSizeH(int nValue) { HpmSet("SizeH", nValue); }
        public static bool hpmGetCenteringV() { return HpmGet("CenteringV", false); }
        public static void hpmSetCenteringV(bool fValue) { HpmSet("CenteringV", fValue); }
        public static bool hpmGetCenteringH() { return HpmGet("CenteringH", false); }
        public static void hpmSetCenteringH(bool fValue) { HpmSet("CenteringH", fValue); }
        // Never set: the engine starts from the values CPrintSettingInfo.Init uses (margins and title 25, heights -1 = automatic).
        public static double hpmGetBlankTop() { return HpmGet("BlankTop", 25.0); }
        public static void hpmSetBlankTop(double dValue) { HpmSet("BlankTop", dValue); }
        public static double hpmGetBlankBottom() { return HpmGet("BlankBottom", 25.0); }
        public static void hpmSetBlankBottom(double dValue) { HpmSet("BlankBottom", dValue); }
        public static double hpmGetBlankLeft() { return HpmGet("BlankLeft", 25.0); }
        public static void hpmSetBlankLeft(double dValue) { HpmSet("BlankLeft", dValue); }
        public static double hpmGetBlankRight() { return HpmGet("BlankRight", 25.0); }
        public static void hpmSetBlankRight(double dValue) { HpmSet("BlankRight", dValue); }
        public static double hpmGetTitleHeight() { return HpmGet("TitleHeight", 25.0); }
        public static void hpmSetTitleHeight(double dValue) { HpmSet("TitleHeight", dValue); }
        public static bool hpmGetPrintPosition() { return HpmGet("PrintPosition", false); }
        public static void hpmSetPrintPosition(bool fValue) { HpmSet("PrintPosition", fValue); }

        public static EPrintHeaderKind hpmGetPrintHeaderKind(EPrintHeaderType eType) { return HpmGet("PrintHeaderKind", default(EPrintHeaderKind), eType); }
        public static void hpmSetPrintHeaderKind(EPrintHeaderType eType, EPrintHeaderKind eValue) { HpmSet("PrintHeaderKind", eValue, eType); }
        public static EPrintDateType hpmGetPrintDateType(EPrintHeaderType eType) { return HpmGet("PrintDateType", default(EPrintDateType), eType); }
        public static void hpmSetPrintDateType(EPrintHeaderType eType, EPrintDateType eValue) { HpmSet("PrintDateType", eValue, eType); }
        public static EPrintTimeType hpmGetPrintTimeType(EPrintHeaderType eType) { return HpmGet("PrintTimeType", default(EPrintTimeType), eType); }
        public static void hpmSetPrintTimeType(EPrintHeaderType eType, EPrintTimeType eValue) { HpmSet("PrintTimeType", eValue, eType); }

        /// <summary>ヘッダ・フッタの行の文字列。設定されていない行は false</summary>
        public static bool hpmGetPrintHeaderString(EPrintHeaderType eType, EPrintHeaderTabKind eTab, EPrintHeaderPosition ePosition, int nLine, out IntPtr pcString)
        {
            pcString = HpmNativeString("PrintHeaderString", eType, eTab, ePosition, nLine);
            return pcString != IntPtr.Zero;
        }

        public static void hpmSetPrintHeaderString(EPrintHeaderType eType, EPrintHeaderTabKind eTab, EPrintHeaderPosition ePosition, int nLine, string strValue)
        {
            HpmSet("PrintHeaderString", strValue, eType, eTab, ePosition, nLine);
        }

        /// <summary>ヘッダ・フッタの行の文字列で、&lt;定型文&gt; を設定された値 (hpmSetTemplateInfo) に置き換えたもの</summary>
        public static bool hpmGetPrintHeaderStringConverted(EPrintHeaderType eType, EPrintHeaderTabKind eTab, EPrintHeaderPosition ePosition, int nLine, out IntPtr pcString)
        {
            string value;
            pcString = IntPtr.Zero;
            if (!EngineStore.TryGet("hpm.PrintHeaderString", out value, eType, eTab, ePosition, nLine) || value == null) return false;
            HpmSet("PrintHeaderStringConverted", HpmConvert(value, eType), eType, eTab, ePosition, nLine);
            pcString = HpmNativeString("PrintHeaderStringConverted", eType, eTab, ePosition, nLine);
            return pcString != IntPtr.Zero;
        }

        public static bool hpmGetPrintHeaderFont(EPrintHeaderType eType, EPrintHeaderTabKind eTab, EPrintHeaderPosition ePosition, out IntPtr pcFontName, ref double dFontSize, ref ETextAlign eAlign)
        {
            pcFontName = HpmNativeString("PrintHeaderFontName", eType, eTab, ePosition);
            if (pcFontName == IntPtr.Zero) return false;
            dFontSize = HpmGet("PrintHeaderFontSize", dFontSize, eType, eTab, ePosition);
            eAlign = HpmGet("PrintHeaderAlign", eAlign, eType, eTab, ePosition);
            return true;
        }

        public static void hpmSetPrintHeaderFont(EPrintHeaderType eType, EPrintHeaderTabKind eTab, EPrintHeaderPosition ePosition, string strFontName, double dFontSize, ETextAlign eAlign)
        {
            HpmSet("PrintHeaderFontName", strFontName, eType, eTab, ePosition);
            HpmSet("PrintHeaderFontSize", dFontSize, eType, eTab, ePosition);
            HpmSet("PrintHeaderAlign", eAlign, eType, eTab, ePosition);
        }

        /// <summary>定型文の値 (ページ番号など)</summary>
        public static void hpmSetTemplateInfo(ETemplateInfoKind eKind, string strValue)
        {
            HpmSet("TemplateInfo", strValue, eKind);
        }

        /// <summary>定型文の名前 (画面の「定型文の挿入」と同じ) と値の種類</summary>
        private static readonly KeyValuePair<string, ETemplateInfoKind>[] s_HpmTemplates =
        {
            new KeyValuePair<string, ETemplateInfoKind>("ページ番号 / 総ページ数", ETemplateInfoKind.TEMPLATE_INFO_KIND_PAGE_NUMBER_COUNT),
            new KeyValuePair<string, ETemplateInfoKind>("ページ番号", ETemplateInfoKind.TEMPLATE_INFO_KIND_PAGE_NUMBER),
            new KeyValuePair<string, ETemplateInfoKind>("総ページ数", ETemplateInfoKind.TEMPLATE_INFO_KIND_PAGE_COUNT),
            new KeyValuePair<string, ETemplateInfoKind>("テンプレート名称", ETemplateInfoKind.TEMPLATE_INFO_KIND_TEMPLATE_NAME),
            new KeyValuePair<string, ETemplateInfoKind>("集計表のコメント", ETemplateInfoKind.TEMPLATE_INFO_KIND_SUM_FORM_COMMENT),
            new KeyValuePair<string, ETemplateInfoKind>("集計表の表題", ETemplateInfoKind.TEMPLATE_INFO_KIND_SUM_FORM_TITLE),
            new KeyValuePair<string, ETemplateInfoKind>("集計表表題", ETemplateInfoKind.TEMPLATE_INFO_KIND_SUM_FORM_TITLE),
            new KeyValuePair<string, ETemplateInfoKind>("対象データ", ETemplateInfoKind.TEMPLATE_INFO_KIND_TARGET_DATA),
            new KeyValuePair<string, ETemplateInfoKind>("単位", ETemplateInfoKind.TEMPLATE_INFO_KIND_UNIT),
            new KeyValuePair<string, ETemplateInfoKind>("数値項目一覧", ETemplateInfoKind.TEMPLATE_INFO_KIND_CALC_COLUMNS_LIST),
            new KeyValuePair<string, ETemplateInfoKind>("改ページ対象項目", ETemplateInfoKind.TEMPLATE_INFO_KIND_FEED_COLUMN),
            new KeyValuePair<string, ETemplateInfoKind>("階層名称", ETemplateInfoKind.TEMPLATE_INFO_KIND_HIERARCHY_NAME),
            new KeyValuePair<string, ETemplateInfoKind>("階層名", ETemplateInfoKind.TEMPLATE_INFO_KIND_HIERARCHY_NAME),
            new KeyValuePair<string, ETemplateInfoKind>("印刷日付 印刷時刻", ETemplateInfoKind.TEMPLATE_INFO_KIND_PRINT_DATETIME),
            new KeyValuePair<string, ETemplateInfoKind>("印刷日付", ETemplateInfoKind.TEMPLATE_INFO_KIND_PRINT_DATE),
            new KeyValuePair<string, ETemplateInfoKind>("印刷時刻", ETemplateInfoKind.TEMPLATE_INFO_KIND_PRINT_TIME),
            new KeyValuePair<string, ETemplateInfoKind>("ファイル更新日 ファイル更新時刻", ETemplateInfoKind.TEMPLATE_INFO_KIND_FILE_UPDATE_DATETIME),
            new KeyValuePair<string, ETemplateInfoKind>("ファイル更新日付 ファイル更新時刻", ETemplateInfoKind.TEMPLATE_INFO_KIND_FILE_UPDATE_DATETIME),
            new KeyValuePair<string, ETemplateInfoKind>("ファイル更新日付", ETemplateInfoKind.TEMPLATE_INFO_KIND_FILE_UPDATE_DATE),
            new KeyValuePair<string, ETemplateInfoKind>("ファイル更新日", ETemplateInfoKind.TEMPLATE_INFO_KIND_FILE_UPDATE_DATE),
            new KeyValuePair<string, ETemplateInfoKind>("ファイル更新時刻", ETemplateInfoKind.TEMPLATE_INFO_KIND_FILE_UPDATE_TIME),
            new KeyValuePair<string, ETemplateInfoKind>("ソースデータファイルパス", ETemplateInfoKind.TEMPLATE_INFO_KIND_FILE_PATH),
            new KeyValuePair<string, ETemplateInfoKind>("データファイルパス", ETemplateInfoKind.TEMPLATE_INFO_KIND_FILE_PATH),
            new KeyValuePair<string, ETemplateInfoKind>("ソースデータファイル名", ETemplateInfoKind.TEMPLATE_INFO_KIND_FILE_NAME),
            new KeyValuePair<string, ETemplateInfoKind>("データファイル", ETemplateInfoKind.TEMPLATE_INFO_KIND_FILE_NAME),
        };

        /// <summary>
        /// &lt;定型文&gt; のうち値が設定されたものを置き換える。印刷日付・時刻は設定がなければ今の日時を
        /// ヘッダ (eType) の日付・時刻の形式で書く。ほかの値のないものはそのまま
        /// </summary>
        private static string HpmConvert(string strText, EPrintHeaderType eType)
        {
            foreach (KeyValuePair<string, ETemplateInfoKind> template in s_HpmTemplates)
            {
                string value;
                string token = "<" + template.Key + ">";
                if (!strText.Contains(token)) continue;
                if (!EngineStore.TryGet("hpm.TemplateInfo", out value, template.Value) || value == null)
                {
                    value = HpmPrintDateTime(template.Value, eType);
                }
                if (value != null)
                {
                    strText = strText.Replace(token, value);
                }
            }
            return strText;
        }

        /// <summary>印刷日付・時刻 (今の日時、ヘッダ・フッタで設定した形式)。ほかの種類は null</summary>
        private static string HpmPrintDateTime(ETemplateInfoKind eKind, EPrintHeaderType eType)
        {
            DateTime now = DateTime.Now;
            string strDate = null, strTime = null;
            if (eKind == ETemplateInfoKind.TEMPLATE_INFO_KIND_PRINT_DATE || eKind == ETemplateInfoKind.TEMPLATE_INFO_KIND_PRINT_DATETIME)
            {
                switch (hpmGetPrintDateType(eType))
                {
                    case EPrintDateType.PRINT_DATE_TYPE_YYYYMMDD_JPN:
                        strDate = now.ToString("yyyy年MM月dd日", CultureInfo.InvariantCulture);
                        break;
                    case EPrintDateType.PRINT_DATE_TYPE_YYMMDD_JPN:
                        try
                        {
                            CultureInfo ja = new CultureInfo("ja-JP");
                            ja.DateTimeFormat.Calendar = new JapaneseCalendar();
                            strDate = now.ToString("ggyy年MM月dd日", ja);
                        }
                        catch (Exception)
                        {
                            strDate = now.ToString("yyyy年MM月dd日", CultureInfo.InvariantCulture);
                        }
                        break;
                    default:
                        strDate = now.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                        break;
                }
            }
            if (eKind == ETemplateInfoKind.TEMPLATE_INFO_KIND_PRINT_TIME || eKind == ETemplateInfoKind.TEMPLATE_INFO_KIND_PRINT_DATETIME)
            {
                switch (hpmGetPrintTimeType(eType))
                {
                    case EPrintTimeType.PRINT_TIME_TYPE_HOUR_12_ENG:
                        strTime = now.ToString("hh:mm tt", CultureInfo.InvariantCulture);
                        break;
                    case EPrintTimeType.PRINT_TIME_TYPE_HOUR_12_JPN:
                        strTime = (now.Hour < 12 ? "午前" : "午後") + now.ToString("hh:mm", CultureInfo.InvariantCulture);
                        break;
                    default:
                        strTime = now.ToString("HH:mm", CultureInfo.InvariantCulture);
                        break;
                }
            }
            if (strDate != null && strTime != null) return strDate + " " + strTime;
            return strDate ?? strTime;
        }

        private static bool HpmGetTitle(string strName, out IntPtr pcTitle, out IntPtr pcFontName, ref double dFontSize, ref ETextAlign eAlign, ref EPrintTitleKind eKind, ref EPrintTitleFormat eFormat)
        {
            pcTitle = HpmNativeString(strName);
            pcFontName = HpmNativeString(strName + "FontName");
            if (pcTitle == IntPtr.Zero) return false;
            dFontSize = HpmGet(strName + "FontSize", dFontSize);
            eAlign = HpmGet(strName + "Align", eAlign);
            eKind = HpmGet(strName + "Kind", eKind);
            eFormat = HpmGet(strName + "Format", eFormat);
            return true;
        }

        private static void HpmSetTitle(string strName, string strTitle, string strFontName, double dFontSize, ETextAlign eAlign, EPrintTitleKind eKind, EPrintTitleFormat eFormat)
        {
            HpmSet(strName, strTitle);
            HpmSet(strName + "FontName", strFontName);
            HpmSet(strName + "FontSize", dFontSize);
            HpmSet(strName + "Align", eAlign);
            HpmSet(strName + "Kind", eKind);
            HpmSet(strName + "Format", eFormat);
        }

        private static bool HpmGetConverted(string strName, out IntPtr pcConverted)
        {
            string value;
            pcConverted = IntPtr.Zero;
            if (!EngineStore.TryGet("hpm." + strName, out value) || value == null) return false;
            HpmSet(strName + "Converted", HpmConvert(value, EPrintHeaderType.PRINT_HEADER_TYPE_HEADER));
            pcConverted = HpmNativeString(strName + "Converted");
            return pcConverted != IntPtr.Zero;
        }

        public static bool hpmGetTitleInfo(out IntPtr pcTitle, out IntPtr pcFontName, ref double dFontSize, ref ETextAlign eAlign, ref EPrintTitleKind eKind, ref EPrintTitleFormat eFormat)
        {
            return HpmGetTitle("Title", out pcTitle, out pcFontName, ref dFontSize, ref eAlign, ref eKind, ref eFormat);
        }

        public static void hpmSetTitleInfo(string strTitle, string strFontName, double dFontSize, ETextAlign eAlign, EPrintTitleKind eKind, EPrintTitleFormat eFormat)
        {
            HpmSetTitle("Title", strTitle, strFontName, dFontSize, eAlign, eKind, eFormat);
        }

        public static bool hpmGetTitleConverted(out IntPtr pcConverted) { return HpmGetConverted("Title", out pcConverted); }

        public static bool hpmGetSubTitleInfo(out IntPtr pcTitle, out IntPtr pcFontName, ref double dFontSize, ref ETextAlign eAlign, ref EPrintTitleKind eKind, ref EPrintTitleFormat eFormat)
        {
            return HpmGetTitle("SubTitle", out pcTitle, out pcFontName, ref dFontSize, ref eAlign, ref eKind, ref eFormat);
        }

        public static void hpmSetSubTitleInfo(string strTitle, string strFontName, double dFontSize, ETextAlign eAlign, EPrintTitleKind eKind, EPrintTitleFormat eFormat)
        {
            HpmSetTitle("SubTitle", strTitle, strFontName, dFontSize, eAlign, eKind, eFormat);
        }

        public static bool hpmGetSubTitleConverted(out IntPtr pcConverted) { return HpmGetConverted("SubTitle", out pcConverted); }

        // クロス集計表
        public static bool hpmGetIsFixRowItemName() { return HpmGet("IsFixRowItemName", false); }
        public static void hpmSetIsFixRowItemName(bool fValue) { HpmSet("IsFixRowItemName", fValue); }
        public static bool hpmGetIsFixColItemName() { return HpmGet("IsFixColItemName", false); }
        public static void hpmSetIsFixColItemName(bool fValue) { HpmSet("IsFixColItemName", fValue); }
        public static EPrintChartType hpmGetPrintChartType() { return HpmGet("PrintChartType", default(EPrintChartType)); }
        public static void hpmSetPrintChartType(EPrintChartType eValue) { HpmSet("PrintChartType", eValue); }
        public static bool hpmGetIsColoringTotalRow() { return HpmGet("IsColoringTotalRow", false); }
        public static void hpmSetIsColoringTotalRow(bool fValue) { HpmSet("IsColoringTotalRow", fValue); }
        public static bool hpmGetIsColoringTotalCol() { return HpmGet("IsColoringTotalCol", false); }
        public static void hpmSetIsColoringTotalCol(bool fValue) { HpmSet("IsColoringTotalCol", fValue); }
        // Never set: -1 (automatic), as CPrintSettingInfo.Init.
        public static double hpmGetHeightFirst() { return HpmGet("HeightFirst", -1.0); }
        public static void hpmSetHeightFirst(double dValue) { HpmSet("HeightFirst", dValue); }
        public static double hpmGetHeightSecond() { return HpmGet("HeightSecond", -1.0); }
        public static void hpmSetHeightSecond(double dValue) { HpmSet("HeightSecond", dValue); }
        public static double hpmGetHeightThird() { return HpmGet("HeightThird", -1.0); }
        public static void hpmSetHeightThird(double dValue) { HpmSet("HeightThird", dValue); }
        public static double hpmGetHeightSum() { return HpmGet("HeightSum", -1.0); }
        public static void hpmSetHeightSum(double dValue) { HpmSet("HeightSum", dValue); }
        public static double hpmGetHeightCell() { return HpmGet("HeightCell", -1.0); }
        public static void hpmSetHeightCell(double dValue) { HpmSet("HeightCell", dValue); }
        public static double hpmGetHeightTotal() { return HpmGet("HeightTotal", -1.0); }
        public static void hpmSetHeightTotal(double dValue) { HpmSet("HeightTotal", dValue); }

        /// <summary>クロス集計表の列幅管理 (与えられたものを保持)</summary>
        private static CCrossColumnWidthMngr HpmCrossColumnWidthMngr()
        {
            CCrossColumnWidthMngr cMngr;
            if (!EngineStore.TryGet("hpm.CrossColumnWidthMngr", out cMngr))
            {
                cMngr = new CCrossColumnWidthMngr();
                EngineStore.Set("hpm.CrossColumnWidthMngr", cMngr);
            }
            return cMngr;
        }

        public static void hpmInitCrossColumnWidthMngr() { HpmCrossColumnWidthMngr().Clear(); }

        public static void hpmSetCrossColumnWidthMngr_LayerButtonClassID(uint[] pnIDList, uint nCount)
        {
            List<uint> list = HpmCrossColumnWidthMngr().LayerButtonClassID;
            list.Clear();
            for (uint i = 0; i < nCount && i < pnIDList.Length; i++) list.Add(pnIDList[i]);
        }

        public static bool hpmGetCrossColumnWidthMngr_LayerButtonClassID(uint[] pnIDList, uint nDim, ref uint nCount)
        {
            List<uint> list = HpmCrossColumnWidthMngr().LayerButtonClassID;
            nCount = 0;
            for (int i = 0; i < list.Count && i < nDim; i++) pnIDList[nCount++] = list[i];
            return true;
        }

        public static void hpmSetCrossColumnWidthMngr_WidthList(uint[] pnButtonIDList, uint nButtonCount, int nWidth, uint[] pnSumItemIDList, uint nSumItemCount)
        {
            CColumnWidth cWidth = new CColumnWidth();
            for (uint i = 0; i < nButtonCount && i < pnButtonIDList.Length; i++) cWidth.ButtonIDList.Add(pnButtonIDList[i]);
            cWidth.Width = nWidth;
            for (uint i = 0; i < nSumItemCount && i < pnSumItemIDList.Length; i++) cWidth.SumItemIDList.Add(pnSumItemIDList[i]);
            HpmCrossColumnWidthMngr().WidthList.Add(cWidth);
        }

        public static uint hpmGetCrossColumnWidthMngr_WidthListCount() { return (uint)HpmCrossColumnWidthMngr().WidthList.Count; }

        public static bool hpmGetCrossColumnWidthMngr_WidthList(uint nIndex, uint[] pnButtonIDList, uint nButtonDim, ref uint nButtonCount, ref int nWidth, uint[] pnSumItemIDList, uint nSumItemDim, ref uint nSumItemCount)
        {
            List<CColumnWidth> list = HpmCrossColumnWidthMngr().WidthList;
            if (nIndex >= list.Count) return false;
            CColumnWidth cWidth = list[(int)nIndex];
            nButtonCount = 0;
            for (int i = 0; i < cWidth.ButtonIDList.Count && i < nButtonDim; i++) pnButtonIDList[nButtonCount++] = cWidth.ButtonIDList[i];
            nWidth = cWidth.Width;
            nSumItemCount = 0;
            for (int i = 0; i < cWidth.SumItemIDList.Count && i < nSumItemDim; i++) pnSumItemIDList[nSumItemCount++] = cWidth.SumItemIDList[i];
            return true;
        }

        public static void hpmSetCrossRowWidthMngr(uint[] pnButtonIDList, uint nButtonCount, int[] pnWidth, int nWidthCount, int[] pnSumItemWidth, int nSumItemWidthCount)
        {
            CCrossRowWidthMngr cMngr = new CCrossRowWidthMngr();
            for (uint i = 0; i < nButtonCount && i < pnButtonIDList.Length; i++) cMngr.LayerButtonClassID.Add(pnButtonIDList[i]);
            for (int i = 0; i < nWidthCount && i < pnWidth.Length; i++) cMngr.WidthList.Add(pnWidth[i]);
            for (int i = 0; i < nSumItemWidthCount && i < pnSumItemWidth.Length; i++) cMngr.SumItemWidth.Add(pnSumItemWidth[i]);
            EngineStore.Set("hpm.CrossRowWidthMngr", cMngr);
        }

        public static bool hpmGetCrossRowWidthMngr(uint[] pnButtonIDList, uint nButtonDim, ref uint nButtonCount, int[] pnWidth, int nWidthDim, ref int nWidthCount, int[] pnSumItemWidth, int nSumItemWidthDim, ref int nSumItemWidthCount)
        {
            CCrossRowWidthMngr cMngr;
            if (!EngineStore.TryGet("hpm.CrossRowWidthMngr", out cMngr)) return false;
            nButtonCount = 0;
            for (int i = 0; i < cMngr.LayerButtonClassID.Count && i < nButtonDim; i++) pnButtonIDList[nButtonCount++] = cMngr.LayerButtonClassID[i];
            nWidthCount = 0;
            for (int i = 0; i < cMngr.WidthList.Count && i < nWidthDim; i++) pnWidth[nWidthCount++] = cMngr.WidthList[i];
            nSumItemWidthCount = 0;
            for (int i = 0; i < cMngr.SumItemWidth.Count && i < nSumItemWidthDim; i++) pnSumItemWidth[nSumItemWidthCount++] = cMngr.SumItemWidth[i];
            return true;
        }

        // 一覧表
        public static EOmitRepeatedDataListKind hpmGetOmitRepeatedDataListKind() { return HpmGet("OmitRepeatedDataListKind", default(EOmitRepeatedDataListKind)); }
        public static void hpmSetOmitRepeatedDataListKind(EOmitRepeatedDataListKind eValue) { HpmSet("OmitRepeatedDataListKind", eValue); }
        public static EFeedPageGroupKind hpmGetFeedPageGroupKind() { return HpmGet("FeedPageGroupKind", default(EFeedPageGroupKind)); }
        public static void hpmSetFeedPageGroupKind(EFeedPageGroupKind eValue) { HpmSet("FeedPageGroupKind", eValue); }
        public static uint hpmGetFeedPageGroupKindID() { return HpmGet("FeedPageGroupKindID", 0u); }
        public static void hpmSetFeedPageGroupKindID(uint nValue) { HpmSet("FeedPageGroupKindID", nValue); }
        public static EFeedPageColumnKind hpmGetFeedPageColumnKind() { return HpmGet("FeedPageColumnKind", default(EFeedPageColumnKind)); }
        public static void hpmSetFeedPageColumnKind(EFeedPageColumnKind eValue) { HpmSet("FeedPageColumnKind", eValue); }
        public static uint hpmGetFeedPageColumnKindID() { return HpmGet("FeedPageColumnKindID", 0u); }
        public static void hpmSetFeedPageColumnKindID(uint nValue) { HpmSet("FeedPageColumnKindID", nValue); }
        public static double hpmGetHeightColumnItemName() { return HpmGet("HeightColumnItemName", -1.0); }
        public static void hpmSetHeightColumnItemName(double dValue) { HpmSet("HeightColumnItemName", dValue); }
        public static double hpmGetHeightRowDataItemCell() { return HpmGet("HeightRowDataItemCell", -1.0); }
        public static void hpmSetHeightRowDataItemCell(double dValue) { HpmSet("HeightRowDataItemCell", dValue); }

        /// <summary>一覧表の列幅管理 (与えられたものを保持)</summary>
        private static CListWidthMngr HpmListWidthMngr()
        {
            CListWidthMngr cMngr;
            if (!EngineStore.TryGet("hpm.ListWidthMngr", out cMngr))
            {
                cMngr = new CListWidthMngr();
                EngineStore.Set("hpm.ListWidthMngr", cMngr);
            }
            return cMngr;
        }

        public static void hpmInitListWidthMngr() { HpmListWidthMngr().ListWidth.Clear(); }

        public static void hpmSetListWidthMngr_WidthList(uint[] pnIDList, uint nCount, int nWidth)
        {
            CListWidth cWidth = new CListWidth();
            for (uint i = 0; i < nCount && i < pnIDList.Length; i++) cWidth.IDList.Add(pnIDList[i]);
            cWidth.Width = nWidth;
            HpmListWidthMngr().ListWidth.Add(cWidth);
        }

        public static uint hpmGetListWidthMngr_WidthListCount() { return (uint)HpmListWidthMngr().ListWidth.Count; }

        public static bool hpmGetListWidthMngr_WidthList(uint nIndex, uint[] pnIDList, uint nDim, ref uint nCount, ref int nWidth)
        {
            List<CListWidth> list = HpmListWidthMngr().ListWidth;
            if (nIndex >= list.Count) return false;
            nCount = 0;
            for (int i = 0; i < list[(int)nIndex].IDList.Count && i < nDim; i++) pnIDList[nCount++] = list[(int)nIndex].IDList[i];
            nWidth = list[(int)nIndex].Width;
            return true;
        }

        #endregion
        #region 実行モード・集計表の表示 (cross and list display queries)

        /// <summary>実行モード (0: サーバー)。与えられていなければ -1</summary>
        public static int GetExecuteMode() { return AnswerGiven("GetExecuteMode", 0, -1); }

        /// <summary>クロス集計表の合計の表示位置 (行または列方向)</summary>
        public static EPatList CrossGetTotalPosition(ECrossDir eDir)
        {
            CEngineCross cross = EngineCross();
            bool fFirst = cross != null && (eDir == ECrossDir.HSM_COL ? cross.ColTotalFirst : cross.RowTotalFirst);
            return fFirst ? EPatList.HSM_PATLIST_TOP : EPatList.HSM_PATLIST_REGULAR;
        }

        // The display queries below answer from what was given under the function's name and its input
        // arguments: an object[] holding the call's parameters in order, then the return value
        // (the record the other engine stand-in files keep).

        /// <summary>与えられた記録。なければ false</summary>
        private static bool Given(string strName, out object[] v, params object[] keys)
        {
            return EngineStore.TryGet(strName, out v, keys) && v != null;
        }

        /// <summary>記録の nIndex 番目 (型が合わなければ既定値)</summary>
        private static T AnswerGiven<T>(string strName, int nIndex, T defaultValue, params object[] keys)
        {
            object[] v;
            return Given(strName, out v, keys) && nIndex < v.Length && v[nIndex] is T ? (T)v[nIndex] : defaultValue;
        }

        /// <summary>記録の nIndex 番目 (ID の並び) を配列に入れ、入れた数を返す</summary>
        private static uint CopyIds(object[] v, int nIndex, uint[] pnIds, long nDim)
        {
            uint[] ids = (v != null && nIndex < v.Length) ? v[nIndex] as uint[] : null;
            if (ids == null || pnIds == null) return 0;
            uint n = 0;
            for (; n < ids.Length && n < nDim && n < pnIds.Length; n++) pnIds[n] = ids[n];
            return n;
        }

        // 条件付き書式 (集計表の種類と書式番号ごと)
        public static bool hsmGetUseFrameColorConditionalFormatStyle(ESumTable eTable, uint nStyleNo) { return AnswerGiven("hsmGetUseFrameColorConditionalFormatStyle", 2, false, eTable, nStyleNo); }
        /// <summary>枠の色 (ARGB)</summary>
        public static int hsmGetFrameColorConditionalFormatStyle(ESumTable eTable, uint nStyleNo) { return AnswerGiven("hsmGetFrameColorConditionalFormatStyle", 2, 0, eTable, nStyleNo); }

        // 参照項目
        public static uint hsmGetRefItem(ESumTable eTable, int nIndex) { return AnswerGiven("hsmGetRefItem", 2, 0u, eTable, nIndex); }
        public static uint hsmGetRefTargetItem(ESumTable eTable) { return AnswerGiven("hsmGetRefTargetItem", 1, 0u, eTable); }
        public static EJoinRefItem hsmGetJointPosRefItem(ESumTable eTable, int nIndex) { return AnswerGiven("hsmGetJointPosRefItem", 2, default(EJoinRefItem), eTable, nIndex); }
        public static EJoinRefItem hsmGetJointPosManyRefItem(ESumTable eTable, int nIndex, uint nBtnClsId) { return AnswerGiven("hsmGetJointPosManyRefItem", 3, default(EJoinRefItem), eTable, nIndex, nBtnClsId); }

        // 一覧表 (リスト集計表)
        public static EPatList ListGetTotalPosition() { return AnswerGiven("ListGetTotalPosition", 0, default(EPatList)); }
        public static EPatList ListGetAllTotalPosition() { return AnswerGiven("ListGetAllTotalPosition", 0, default(EPatList)); }
        public static bool ListGetFlagDisplayTotal(uint nLevel) { return AnswerGiven("ListGetFlagDisplayTotal", 1, false, nLevel); }
        public static bool ListGetFlagShowItemDoubleLine() { return AnswerGiven("ListGetFlagShowItemDoubleLine", 0, false); }

        public static bool ListGetDispFormWordCtrl(uint nItemId, EDataAttribute eAttr, ref EShowWordCtrl eCtrl)
        {
            object[] v;
            if (!Given("ListGetDispFormWordCtrl", out v, nItemId, eAttr)) return false;
            eCtrl = (EShowWordCtrl)v[2];
            return true;
        }

        /// <summary>列で最も長い表示文字列</summary>
        public static bool hsmListGetMaxLengthString(uint nCol, out IntPtr pcString)
        {
            pcString = EngineStore.NativeString(AnswerGiven<string>("hsmListGetMaxLengthString", 1, null, nCol));
            return pcString != IntPtr.Zero;
        }

        // クロス集計表
        /// <summary>行方向と列方向の二つの数。与えられていなければ false</summary>
        private static bool Pair(string strName, ref uint nFirst, ref uint nSecond)
        {
            object[] v;
            if (!Given(strName, out v)) return false;
            nFirst = (uint)v[0];
            nSecond = (uint)v[1];
            return true;
        }

        /// <summary>表示する行数と列数</summary>
        public static bool hsmCrossGetDisplayItemsCount(ref uint nRowCount, ref uint nColCount)
        {
            if (EngineCross() == null) return false;
            nRowCount = (uint)CrossAxis(ECrossDir.HSM_ROW, false).Count;
            nColCount = (uint)CrossAxis(ECrossDir.HSM_COL, false).Count;
            return true;
        }
        /// <summary>1セルの集計項目の数 (行方向・列方向)</summary>
        public static bool hsmCrossGetCellBlockElementsCount(ref uint nRowCount, ref uint nColCount)
        {
            CEngineCross cross = EngineCross();
            if (cross == null) return false;
            nRowCount = cross.SumItemsInRows ? (uint)cross.NumCols.Count : 1u;
            nColCount = cross.SumItemsInRows ? 1u : (uint)cross.NumCols.Count;
            return true;
        }
        /// <summary>総合計の集計項目の数 (行方向・列方向)</summary>
        public static bool hsmCrossGetAllTotalBlockElementsCount(ref uint nRowCount, ref uint nColCount)
        {
            return hsmCrossGetCellBlockElementsCount(ref nRowCount, ref nColCount);
        }

        /// <summary>展開した階層の最大段 (0 から)</summary>
        public static bool hsmCrossGetExpandedCount(ECrossDir eDir, ref uint nMaxFloor)
        {
            // 現在のビューで最も深い見出しの段
            List<string[]> axis = CrossAxis(eDir, false);
            if (axis.Count == 0) return false;
            nMaxFloor = 0;
            foreach (string[] path in axis) nMaxFloor = Math.Max(nMaxFloor, (uint)Math.Max(0, path.Length - 1));
            return true;
        }

        /// <summary>階層のボタンクラスIDを配列に入れ、入れた数を返す</summary>
        public static uint CrossGetRowHierarchy(uint[] pnIds, uint nDim)
        {
            CEngineCross cross = EngineCross();
            if (cross == null) return 0;
            if (pnIds == null) return (uint)cross.RowCols.Count;
            uint n = 0;
            for (; n < cross.RowCols.Count && n < nDim && n < pnIds.Length; n++) pnIds[n] = (uint)cross.RowCols[(int)n];
            return n;
        }

        public static uint CrossGetColumnHierarchy(uint[] pnIds, uint nDim)
        {
            CEngineCross cross = EngineCross();
            if (cross == null) return 0;
            if (pnIds == null) return (uint)cross.ColCols.Count;
            uint n = 0;
            for (; n < cross.ColCols.Count && n < nDim && n < pnIds.Length; n++) pnIds[n] = (uint)cross.ColCols[(int)n];
            return n;
        }

        /// <summary>列の各段のデータ項目ID</summary>
        public static bool hsmCrossGetCurrentColDataItemId(uint nCol, uint[] pnIds, ref uint nCount)
        {
            object[] v;
            if (!Given("hsmCrossGetCurrentColDataItemId", out v, nCol)) return false;
            nCount = CopyIds(v, 1, pnIds, pnIds.Length);
            return true;
        }

        public static uint hsmCrossGetSumItemTypeId(ECrossDir eDir, uint nIndex) { return AnswerGiven("hsmCrossGetSumItemTypeId", 2, 0u, eDir, nIndex); }
        public static uint hsmCrossGetColTotalSumItemTypeId(ECrossDir eDir, uint nIndex) { return AnswerGiven("hsmCrossGetColTotalSumItemTypeId", 2, 0u, eDir, nIndex); }
        public static bool hsmCrossIsSameSumItemAtEachList(ECrossDir eDir) { return AnswerGiven("hsmCrossIsSameSumItemAtEachList", 1, false, eDir); }

        public static bool hsmCrossGetMaxLengthString(uint nCol, uint nElem, out IntPtr pcString)
        {
            pcString = EngineStore.NativeString(AnswerGiven<string>("hsmCrossGetMaxLengthString", 2, null, nCol, nElem));
            return pcString != IntPtr.Zero;
        }

        public static bool hsmCrossGetMaxLengthStringAtTotal(uint nCol, uint nElem, out IntPtr pcString)
        {
            pcString = EngineStore.NativeString(AnswerGiven<string>("hsmCrossGetMaxLengthStringAtTotal", 2, null, nCol, nElem));
            return pcString != IntPtr.Zero;
        }

        /// <summary>合計値セルの背景色 (ARGB)。色付けがなければ false</summary>
        public static bool hsmCrossGetBackColorOfTotalValue(ECrossDir eDir, uint nRow, uint nCol, ref int nColor)
        {
            object[] v;
            if (!Given("hsmCrossGetBackColorOfTotalValue", out v, eDir, nRow, nCol)) return false;
            nColor = (int)v[3];
            return true;
        }

        // 表示書式 (行・列・集計項目のラベルごと)
        public static bool CrossGetDispFormStringTurn(EKindDispForm eKind) { return AnswerGiven("CrossGetDispFormStringTurn", 1, false, eKind); }
        public static bool CrossGetDispFormStringReduce(EKindDispForm eKind) { return AnswerGiven("CrossGetDispFormStringReduce", 1, false, eKind); }

        // 出力対象 (フォーカス)
        /// <summary>フォーカスIDを配列に入れ、その数を返す (配列が null なら数だけ)</summary>
        public static uint CrossGetFocusIdList(uint[] pnIds, uint nDim)
        {
            object[] v;
            if (!Given("CrossGetFocusIdList", out v)) return 0;
            uint[] ids = v[0] as uint[];
            if (pnIds == null) return ids == null ? 0u : (uint)ids.Length;
            return CopyIds(v, 0, pnIds, nDim);
        }

        public static bool CrossGetFocusStatus(uint nFocusId) { return AnswerGiven("CrossGetFocusStatus", 1, false, nFocusId); }

        #endregion
    }
}
