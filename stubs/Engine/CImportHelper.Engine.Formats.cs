// Stands in for the native analysis engine: the CImportHelper static functions that 003 (dnaExcelProc) calls.
// Plain stand-in: keeps what it is given (EngineStore, a record of the call's arguments and answers under the
// function's name and its input arguments) and answers from it; nothing given, nothing found.
// Cross table and list structure, values and sum-item formats answer from the table the engine holds (CImportHelper.Engine.cs).
using System;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    public partial class CImportHelper
    {
        /// <summary>多重参照の参照項目の列 (hsmGetJointPosManyRefItem の第2引数)</summary>
        public enum EManyRefColumn : uint
        {
            REFITEM1 = 0,   // 参照項目1
            REFITEM2 = 1,   // 参照項目2
        }

        private static T Answer<T>(string strName, int nIndex, T defaultValue, params object[] keys)
        {
            object[] v;
            return EngineStore.TryGet(strName, out v, keys) && v[nIndex] is T ? (T)v[nIndex] : defaultValue;
        }

        #region 表示書式 (Cross/List)
        public static int CrossGetDispFormBgcolor(EKindDispForm eKind) { return Answer("CrossGetDispFormBgcolor", 1, System.Drawing.Color.White.ToArgb(), eKind); }
        public static IntPtr CrossGetDispFormFontName(EKindDispForm eKind) { return EngineStore.NativeString(Answer<string>("CrossGetDispFormFontName", 1, null, eKind) ?? (EngineCross() == null ? null : EngineCross().FontName)); }
        public static double CrossGetDispFormFontSize(EKindDispForm eKind) { return Answer("CrossGetDispFormFontSize", 1, EngineCross() == null ? 0.0 : EngineCross().FontSize, eKind); }
        public static int CrossGetDispFormHAlign(EKindDispForm eKind) { return Answer("CrossGetDispFormHAlign", 1, (int)EHorizontalAlign.HSM_HALIGN_DEFAULT, eKind); }
        public static int CrossGetDispFormVAlign(EKindDispForm eKind) { return Answer("CrossGetDispFormVAlign", 1, (int)EVirticalAlign.HSM_VALIGN_DEFAULT, eKind); }
        public static IntPtr CrossGetValuesCellFontName() { return EngineStore.NativeString(Answer<string>("CrossGetValuesCellFontName", 0, null) ?? (EngineCross() == null ? null : EngineCross().FontName)); }
        public static double CrossGetValuesCellFontSize() { return Answer("CrossGetValuesCellFontSize", 0, EngineCross() == null ? 0.0 : EngineCross().FontSize); }

        public static bool ListGetDispFormFontName(uint unColID, EDataAttribute eAttribute, out IntPtr ptrFontName)
        {
            object[] v;
            bool f = EngineStore.TryGet("ListGetDispFormFontName", out v, unColID, eAttribute);
            ptrFontName = f ? EngineStore.NativeString(v[2]) : IntPtr.Zero;
            if (!f && EngineList() != null && unColID < EngineList().Header.Count)
            {
                // 表示書式が与えられていない列は、保持している表のフォント
                ptrFontName = EngineStore.NativeString(EngineList().FontName);
                return true;
            }
            return f;
        }

        public static bool ListGetDispFormFontSize(uint unColID, EDataAttribute eAttribute, ref double dFontSize)
        {
            object[] v;
            if (!EngineStore.TryGet("ListGetDispFormFontSize", out v, unColID, eAttribute))
            {
                if (EngineList() == null || unColID >= EngineList().Header.Count) return false;
                dFontSize = EngineList().FontSize;
                return true;
            }
            dFontSize = (double)v[2];
            return true;
        }

        public static bool ListGetDispFormHAlign(uint unColID, EDataAttribute eAttribute, ref EHorizontalAlign eHalign)
        {
            object[] v;
            if (!EngineStore.TryGet("ListGetDispFormHAlign", out v, unColID, eAttribute)) return false;
            eHalign = (EHorizontalAlign)v[2];
            return true;
        }

        public static bool ListGetDispFormVAlign(uint unColID, EDataAttribute eAttribute, ref EVirticalAlign eValign)
        {
            object[] v;
            if (!EngineStore.TryGet("ListGetDispFormVAlign", out v, unColID, eAttribute)) return false;
            eValign = (EVirticalAlign)v[2];
            return true;
        }
        #endregion

        #region 集計項目の書式 (hsmGetSumItem*)
        public static EDisplayCamma hsmGetSumItemDisplayCamma(uint unSumID)
        {
            return EngineSumFormatOrData(unSumID, 0, EDisplayCamma.DISPLAY_CAMMA_DEFAULT);
        }
        public static EDecimalPoint hsmGetSumItemDecimalPoint(uint unSumID)
        {
            return EngineSumFormatOrData(unSumID, 1, EDecimalPoint.DECIMAL_POINT_DEFAULT);
        }
        public static EDisplayPercent hsmGetSumItemDisplayPercent(uint unSumID) { return Answer("hsmGetSumItemDisplayPercent", 1, EDisplayPercent.DISPLAY_PERCENT_DEFAULT, unSumID); }
        public static EMinusMarkType hsmGetSumItemMinusMarkType(uint unSumID)
        {
            return EngineSumFormatOrData(unSumID, 2, EMinusMarkType.MINUS_MARK_TYPE_DEFAULT);
        }
        public static EHorizontalAlign hsmGetSumItemHorizontalAlign(uint unSumID) { return Answer("hsmGetSumItemHorizontalAlign", 1, EHorizontalAlign.HSM_HALIGN_DEFAULT, unSumID); }
        public static EAddWordHandle hsmGetSumItemAddWordHandle(uint unSumID) { return Answer("hsmGetSumItemAddWordHandle", 1, EAddWordHandle.ADD_WORD_HANDLE_ADD_TO_NONE, unSumID); }

        public static bool hsmGetSumItemAddWordString(uint unSumID, out IntPtr ptrWord)
        {
            object[] v;
            bool f = EngineStore.TryGet("hsmGetSumItemAddWordString", out v, unSumID);
            ptrWord = f ? EngineStore.NativeString(v[1]) : IntPtr.Zero;
            return f;
        }

        public static ECompSumKind hsmGetSumIDsCompSumKind(uint unSumID) { return Answer("hsmGetSumIDsCompSumKind", 1, ECompSumKind.HSM_KINDSUM_UNKNOWN, unSumID); }

        public static bool hsmGetCompSumRatioForm(ref EDecimalPoint eDecimalPoint, ref EMinusMarkType eMinusMarkType)
        {
            object[] v;
            if (!EngineStore.TryGet("hsmGetCompSumRatioForm", out v)) return false;
            eDecimalPoint = (EDecimalPoint)v[0];
            eMinusMarkType = (EMinusMarkType)v[1];
            return true;
        }

        /// <summary>ID の読み替え: 与えられていなければ同じ ID</summary>
        public static uint hsmComSumIDtoSumItemID(uint unSumID) { return Answer("hsmComSumIDtoSumItemID", 1, unSumID, unSumID); }
        public static uint hsmNumIDtoSumID(uint unNumID, EKindofSum eKind) { return Answer("hsmNumIDtoSumID", 2, unNumID, unNumID, eKind); }
        public static uint hsmSumIDtoNumID(uint unSumID) { return Answer("hsmSumIDtoNumID", 1, unSumID, unSumID); }
        #endregion

        #region 条件付き書式
        public static bool hsmGetBoldConditionalFormatStyle(ESumTable eSumTable, uint unID) { return Answer("hsmGetBoldConditionalFormatStyle", 2, false, eSumTable, unID); }
        public static bool hsmGetItalicConditionalFormatStyle(ESumTable eSumTable, uint unID) { return Answer("hsmGetItalicConditionalFormatStyle", 2, false, eSumTable, unID); }
        public static bool hsmGetUseBackColorConditionalFormatStyle(ESumTable eSumTable, uint unID) { return Answer("hsmGetUseBackColorConditionalFormatStyle", 2, false, eSumTable, unID); }
        public static int hsmGetBackColorConditionalFormatStyle(ESumTable eSumTable, uint unID) { return Answer("hsmGetBackColorConditionalFormatStyle", 2, System.Drawing.Color.White.ToArgb(), eSumTable, unID); }

        /// <summary>条件付き書式が当たるか: 当たる書式 ID が記録にあれば true</summary>
        private static bool HitConditionalFormat(string strName, int nIndex, ref uint unID, params object[] keys)
        {
            object[] v;
            if (!EngineStore.TryGet(strName, out v, keys)) return false;
            unID = (uint)v[nIndex];
            return true;
        }

        public static bool CrossGetHitConditionalFormatForRowColItemNameCell(ECrossDir eDir, uint unNo, ref uint unID) { return HitConditionalFormat("CrossGetHitConditionalFormatForRowColItemNameCell", 2, ref unID, eDir, unNo); }
        public static bool CrossExpGetHitConditionalFormatForRowColItemNameCell(ECrossDir eDir, uint unNo, ref uint unID) { return HitConditionalFormat("CrossExpGetHitConditionalFormatForRowColItemNameCell", 2, ref unID, eDir, unNo); }
        public static bool CrossGetHitConditionalFormatForTotalItemNameCell(ECrossDir eDir, ref uint unID) { return HitConditionalFormat("CrossGetHitConditionalFormatForTotalItemNameCell", 1, ref unID, eDir); }
        public static bool CrossExpGetHitConditionalFormatForTotalItemNameCell(ECrossDir eDir, ref uint unID) { return HitConditionalFormat("CrossExpGetHitConditionalFormatForTotalItemNameCell", 1, ref unID, eDir); }
        public static bool CrossGetHitConditionalFormatForSumValueCell(uint unRowNo, uint unColNo, uint unRowElem, uint unColElem, ref uint unID) { return HitConditionalFormat("CrossGetHitConditionalFormatForSumValueCell", 4, ref unID, unRowNo, unColNo, unRowElem, unColElem); }
        public static bool CrossExpGetHitConditionalFormatForSumValueCell(uint unRowNo, uint unColNo, uint unRowElem, uint unColElem, ref uint unID) { return HitConditionalFormat("CrossExpGetHitConditionalFormatForSumValueCell", 4, ref unID, unRowNo, unColNo, unRowElem, unColElem); }
        public static bool CrossGetHitConditionalFormatForTotalValueCell(ECrossDir eDir, uint unNo, uint unRowElem, uint unColElem, ref uint unID) { return HitConditionalFormat("CrossGetHitConditionalFormatForTotalValueCell", 4, ref unID, eDir, unNo, unRowElem, unColElem); }
        public static bool CrossExpGetHitConditionalFormatForTotalValueCell(ECrossDir eDir, uint unNo, uint unRowElem, uint unColElem, ref uint unID) { return HitConditionalFormat("CrossExpGetHitConditionalFormatForTotalValueCell", 4, ref unID, eDir, unNo, unRowElem, unColElem); }
        public static bool CrossGetHitConditionalFormatForAllTotalValueCell(uint unRowElem, uint unColElem, ref uint unID) { return HitConditionalFormat("CrossGetHitConditionalFormatForAllTotalValueCell", 2, ref unID, unRowElem, unColElem); }
        public static bool CrossExpGetHitConditionalFormatForAllTotalValueCell(uint unRowElem, uint unColElem, ref uint unID) { return HitConditionalFormat("CrossExpGetHitConditionalFormatForAllTotalValueCell", 2, ref unID, unRowElem, unColElem); }
        public static bool ListGetHitConditionalFormatForRow(uint unRowNo, ref uint unID) { return HitConditionalFormat("ListGetHitConditionalFormatForRow", 1, ref unID, unRowNo); }
        public static bool ListGetHitConditionalFormatForSumValueCell(uint unRowNo, uint unColNo, ref uint unID) { return HitConditionalFormat("ListGetHitConditionalFormatForSumValueCell", 2, ref unID, unRowNo, unColNo); }
        #endregion

        #region クロス集計表の構造と値


        public static bool hsmCrossGetCurrentFloor(ref uint unRowFloor, ref uint unColFloor)
        {
            if (EngineCross() == null) return false;
            unRowFloor = (uint)CrossDrillPath(ECrossDir.HSM_ROW).Count;
            unColFloor = (uint)CrossDrillPath(ECrossDir.HSM_COL).Count;
            return true;
        }

        /// <summary>セルの結合数。unNo は結合の先頭に置き換わる。与えられていなければ 1 (結合なし)</summary>
        private static uint CellSpan(string strName, ECrossDir eDir, ref uint unNo, uint unFloor)
        {
            object[] v;
            if (!EngineStore.TryGet(strName, out v, eDir, unNo, unFloor)) return 1;
            unNo = (uint)v[1];
            return (uint)v[3];
        }

        public static uint hsmCrossGetCellSpan(ECrossDir eDir, ref uint unNo, uint unFloor)
        {
            return CrossSpan(eDir, false, ref unNo, unFloor);
        }
        public static uint hsmCrossExpGetCellSpan(ECrossDir eDir, ref uint unNo, uint unFloor)
        {
            return CrossSpan(eDir, true, ref unNo, unFloor);
        }

        public static bool hsmCrossIsExpandableCell(ECrossDir eDir, uint unNo, ref uint unFloor, ref bool fExpandable, ref bool fExpanded)
        {
            // 見出しの段 (最下段の名前の段) と、その下に段があるか (展開はしない)
            List<string[]> axis = CrossAxis(eDir, false);
            if (unNo >= axis.Count) return false;
            unFloor = (uint)Math.Max(0, axis[(int)unNo].Length - 1);
            fExpandable = unFloor + 1 < EngineCross().Levels(eDir).Count;
            fExpanded = false;
            return true;
        }

        public static bool hsmCrossExpIsExpandableCellEx(ECrossDir eDir, uint unNo, ref int nMergeCount, ref bool fFirst, ref bool fLast)
        {
            // 親の見出しの中で先頭か最後か (結合は 1)
            List<string[]> axis = CrossAxis(eDir, true);
            if (unNo >= axis.Count) return false;
            uint unFirst = unNo;
            uint unSpan = axis[(int)unNo].Length < 2 ? (uint)axis.Count : CrossSpan(eDir, true, ref unFirst, (uint)axis[(int)unNo].Length - 2);
            if (axis[(int)unNo].Length < 2) unFirst = 0;
            nMergeCount = 1;
            fFirst = unNo == unFirst;
            fLast = unNo == unFirst + unSpan - 1;
            return true;
        }

        public static bool hsmCrossGetTotalItemName(ECrossDir eDir, uint unLevel, out IntPtr ptrName)
        {
            CEngineCross cross = EngineCross();
            ptrName = cross == null ? IntPtr.Zero : EngineStore.NativeString(cross.TotalName);
            return cross != null;
        }

        private static bool SumValueAndID(string strName, uint unRowNo, uint unColNo, uint unRowElem, uint unColElem, ref double dValue, ref uint unSumID, ref EHorizontalAlign eHalign)
        {
            object[] v;
            if (!EngineStore.TryGet(strName, out v, unRowNo, unColNo, unRowElem, unColElem)) return false;
            dValue = (double)v[4];
            unSumID = (uint)v[5];
            eHalign = (EHorizontalAlign)v[6];
            return true;
        }

        public static bool hsmCrossGetSumValueAndID(uint unRowNo, uint unColNo, uint unRowElem, uint unColElem, ref double dValue, ref uint unSumID, ref EHorizontalAlign eHalign)
        {
            double d;
            if (!CrossValue(false, unRowNo, unColNo, unRowElem, unColElem, out d, out unSumID)) return false;
            dValue = d;
            eHalign = EHorizontalAlign.HSM_HALIGN_RIGHT;
            return true;
        }

        public static bool hsmCrossExpGetSumValueAndID(uint unRowNo, uint unColNo, uint unRowElem, uint unColElem, ref double dValue, ref uint unSumID, ref EHorizontalAlign eHalign)
        {
            double d;
            if (!CrossValue(true, unRowNo, unColNo, unRowElem, unColElem, out d, out unSumID)) return false;
            dValue = d;
            eHalign = EHorizontalAlign.HSM_HALIGN_RIGHT;
            return true;
        }

        public static uint hsmGetCrossManyRefBtnClsId(ECrossDir eDir, uint unFloor) { return Answer("hsmGetCrossManyRefBtnClsId", 2, uint.MaxValue, eDir, unFloor); }
        public static EJoinRefItem hsmGetJointPosManyRefItem(ESumTable eSumTable, uint unRefColumn, uint unBtnClsId) { return Answer("hsmGetJointPosManyRefItem", 3, EJoinRefItem.HSM_REFJOIN_TOP, eSumTable, unRefColumn, unBtnClsId); }
        #endregion

        #region リスト集計表の値
        public static uint hsmGetListManyRefBtnClsId(uint unColNo) { return Answer("hsmGetListManyRefBtnClsId", 1, uint.MaxValue, unColNo); }

        public static bool hsmListGetColValueAndID(uint unRowNo, uint unColNo, ref double dValue, ref uint unSumID, ref EHorizontalAlign eHalign, ref ELinesType eRowType)
        {
            string str = ListCell(unRowNo, unColNo);
            double d;
            if (str == null || !EngineList().NumCols.Contains((int)unColNo)) return false;
            dValue = IsEngineNumber(str, out d) ? d : double.NaN;
            unSumID = unColNo;
            eHalign = EHorizontalAlign.HSM_HALIGN_RIGHT;
            eRowType = ELinesType.HSM_ELINETYPE_NORMAL;
            return true;
        }
        #endregion
    }
}
