// Stands in for the native analysis engine: the CImportHelper static functions that 006 (dnaOutputProc) calls
// (the export view of the cross table, titles, table information, selector and comment state, list flags).
// Plain stand-in: the cross table and list come from the table the engine holds (CImportHelper.Engine.cs);
// the other answers are what was given (EngineStore, under the function's name), nothing given, nothing found.
using System;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    public partial class CImportHelper
    {
        #region 出力用ビュー (hsmCrossCreateExportView, hsmCrossExp*)

        /// <summary>出力用ビューを作る: 行・列の階層をその深さまで展開する (0 はすべて)</summary>
        public static void hsmCrossCreateExportView(uint unRowDepth, uint unColDepth)
        {
            CEngineCross cross = EngineCross();
            if (cross == null) return;
            cross.ExpRowDepth = unRowDepth;
            cross.ExpColDepth = unColDepth;
        }

        /// <summary>出力用ビューを捨てる (以後はすべての階層)</summary>
        public static void hsmCrossDestroyExportView()
        {
            hsmCrossCreateExportView(0, 0);
        }

        public static bool hsmCrossExpGetDisplayItemsCount(ref uint unRowCount, ref uint unColCount)
        {
            if (EngineCross() == null) return false;
            unRowCount = (uint)CrossAxis(ECrossDir.HSM_ROW, true).Count;
            unColCount = (uint)CrossAxis(ECrossDir.HSM_COL, true).Count;
            return true;
        }

        /// <summary>出力用ビューで最も深い見出しの段</summary>
        public static bool hsmCrossExpGetExpandedCount(ECrossDir eDir, ref uint unMaxFloor)
        {
            List<string[]> axis = CrossAxis(eDir, true);
            if (axis.Count == 0) return false;
            unMaxFloor = 0;
            foreach (string[] path in axis) unMaxFloor = Math.Max(unMaxFloor, (uint)Math.Max(0, path.Length - 1));
            return true;
        }

        /// <summary>階層を展開して表示できるか (行か列に二段以上の階層がある)</summary>
        public static bool hsmCrossIsEnableExpandShow()
        {
            CEngineCross cross = EngineCross();
            return cross != null && (cross.RowCols.Count > 1 || cross.ColCols.Count > 1);
        }

        #endregion

        #region 階層の移動 (ウェブレポート)

        /// <summary>最上位の階層へ戻る</summary>
        public static void hsmCrossDrillUpToHome()
        {
            CrossDrillPath(ECrossDir.HSM_ROW).Clear();
            CrossDrillPath(ECrossDir.HSM_COL).Clear();
        }

        /// <summary>行・列の見出しの並び (各段の順番) の階層へ移る。移れなければ false</summary>
        public static bool hsmCrossMoveFloorToOnCode(uint[] punRowNo, uint[] punColNo)
        {
            hsmCrossDrillUpToHome();
            foreach (uint unNo in punRowNo ?? new uint[0])
            {
                if (unNo >= hsmCrossGetCellCount(ECrossDir.HSM_ROW) || hsmCrossGetCurrentFloor(ECrossDir.HSM_ROW) + 1 >= hsmCrossGetHierarchyDepth(ECrossDir.HSM_ROW)) return false;
                hsmCrossDrillDown(ECrossDir.HSM_ROW, unNo);
            }
            foreach (uint unNo in punColNo ?? new uint[0])
            {
                if (unNo >= hsmCrossGetCellCount(ECrossDir.HSM_COL) || hsmCrossGetCurrentFloor(ECrossDir.HSM_COL) + 1 >= hsmCrossGetHierarchyDepth(ECrossDir.HSM_COL)) return false;
                hsmCrossDrillDown(ECrossDir.HSM_COL, unNo);
            }
            return true;
        }

        /// <summary>見出しのデータID: その段の見出しの名前の順番 (元データに現れた順)</summary>
        public static uint hsmCrossGetItemDataID(ECrossDir eDir, uint unNum, uint unFloor)
        {
            CEngineCross cross = EngineCross();
            string strName = CrossHeaderName(eDir, false, unNum, unFloor);
            List<int> levels = cross == null ? null : cross.Levels(eDir);
            if (strName == null || levels == null || unFloor >= levels.Count) return uint.MaxValue;
            List<string[]> labels = EngineHeaders(cross.Rows, new List<int> { levels[(int)unFloor] }, 1);
            return (uint)labels.FindIndex(l => l[0] == strName);
        }

        /// <summary>名前のない (条件で括った) セルの構成ボタンの数</summary>
        public static uint hsmCrossGetCountOfCndCllMembers(ECrossDir eDir)
        {
            uint[] ids = EngineStore.Get<uint[]>("hsmCrossGetMemberBtnIDListOfCndCll", null, eDir);
            return ids == null ? 0u : (uint)ids.Length;
        }

        public static bool hsmCrossGetMemberBtnIDListOfCndCll(ECrossDir eDir, uint[] punIds, ref uint unCount)
        {
            uint[] ids = EngineStore.Get<uint[]>("hsmCrossGetMemberBtnIDListOfCndCll", null, eDir);
            if (ids == null) { unCount = 0; return false; }
            EngineStore.CopyTo(ids, punIds);
            unCount = (uint)Math.Min(ids.Length, punIds == null ? 0 : punIds.Length);
            return true;
        }

        #endregion

        #region 表題・付帯情報・コメント

        /// <summary>集計表の表題 (保持している表の Title)</summary>
        public static IntPtr hsmRefPtrTitleString(ESumTable eSumTable)
        {
            string strTitle = null;
            if (eSumTable == ESumTable.SUMTABLE_LIST) { CEngineList list = EngineList(); if (list != null) strTitle = list.Title; }
            else { CEngineCross cross = EngineCross(); if (cross != null) strTitle = cross.Title; }
            return string.IsNullOrEmpty(strTitle) ? IntPtr.Zero : EngineStore.NativeString(strTitle);
        }

        /// <summary>表題のフォント: 与えられたもの、なければ保持している表のフォント</summary>
        public static IntPtr hsmGetTitleFontName(ESumTable eSumTable) { return EngineStore.NativeString(EngineStore.Get<string>("hsmGetTitleFontName", null, eSumTable) ?? TableFont(eSumTable).Key); }
        public static double hsmGetTitleFontSize(ESumTable eSumTable) { return EngineStore.Get("hsmGetTitleFontSize", TableFont(eSumTable).Value, eSumTable); }

        private static KeyValuePair<string, double> TableFont(ESumTable eSumTable)
        {
            if (eSumTable == ESumTable.SUMTABLE_LIST) { CEngineList list = EngineList(); return list == null ? default(KeyValuePair<string, double>) : new KeyValuePair<string, double>(list.FontName, list.FontSize); }
            CEngineCross cross = EngineCross();
            return cross == null ? default(KeyValuePair<string, double>) : new KeyValuePair<string, double>(cross.FontName, cross.FontSize);
        }
        public static EHorizontalAlign hsmGetTitleHAlign(ESumTable eSumTable) { return EngineStore.Get("hsmGetTitleHAlign", EHorizontalAlign.HSM_HALIGN_DEFAULT, eSumTable); }

        /// <summary>付帯情報の見出し</summary>
        private static readonly Dictionary<EAidedType, string> s_AidedTags = new Dictionary<EAidedType, string>
        {
            { EAidedType.AIDEDTYPE_TABLE, "表示オプション" }, { EAidedType.AIDEDTYPE_ROW, "行階層" }, { EAidedType.AIDEDTYPE_COLUMN, "列階層" },
            { EAidedType.AIDEDTYPE_ROWITEM, "行項目" }, { EAidedType.AIDEDTYPE_COLUMNITEM, "列項目" }, { EAidedType.AIDEDTYPE_TITLE, "表題" },
            { EAidedType.AIDEDTYPE_TGTDATA, "対象データ" }, { EAidedType.AIDEDTYPE_VIEWMODE, "表示モード" },
            { EAidedType.AIDEDTYPE_SUMKEY_COUNT, "集計キー数" }, { EAidedType.AIDEDTYPE_SUMKEY_POSITION, "集計キー位置" },
        };

        /// <summary>
        /// 付帯情報 (見出しとデータ)。データは与えられたもの、なければ保持している表から: 表題、行・列の階層の項目名、
        /// 現在の階層の行・列の見出し。ほかは空
        /// </summary>
        public static void hsmGetTableInformation(ESumTable eSumTable, EAidedType eAidedType, out IntPtr pInfo1, out IntPtr pInfo2)
        {
            object[] v;
            string strTag, strData = string.Empty;
            s_AidedTags.TryGetValue(eAidedType, out strTag);
            if (EngineStore.TryGet("hsmGetTableInformation", out v, eSumTable, eAidedType))
            {
                strTag = (string)v[0];
                strData = (string)v[1];
            }
            else if (eAidedType == EAidedType.AIDEDTYPE_TITLE)
            {
                strData = eSumTable == ESumTable.SUMTABLE_LIST ? (EngineList() == null ? "" : EngineList().Title) : (EngineCross() == null ? "" : EngineCross().Title);
            }
            else if (eSumTable == ESumTable.SUMTABLE_CROSS && EngineCross() != null)
            {
                CEngineCross cross = EngineCross();
                switch (eAidedType)
                {
                    case EAidedType.AIDEDTYPE_ROW: strData = string.Join("/", cross.RowCols.ConvertAll(c => cross.Header[c])); break;
                    case EAidedType.AIDEDTYPE_COLUMN: strData = string.Join("/", cross.ColCols.ConvertAll(c => cross.Header[c])); break;
                    case EAidedType.AIDEDTYPE_ROWITEM: strData = string.Join("/", CrossCells(ECrossDir.HSM_ROW)); break;
                    case EAidedType.AIDEDTYPE_COLUMNITEM: strData = string.Join("/", CrossCells(ECrossDir.HSM_COL)); break;
                }
            }
            pInfo1 = EngineStore.NativeString(strTag);
            pInfo2 = EngineStore.NativeString(strData);
        }

        /// <summary>単位調整の文字列</summary>
        public static bool hsmGetUsedUnitAdjustString(ESumTable eSumTable, out IntPtr pUnit, ref int nLevel)
        {
            object[] v;
            pUnit = IntPtr.Zero;
            if (!EngineStore.TryGet("hsmGetUsedUnitAdjustString", out v, eSumTable)) return false;
            pUnit = EngineStore.NativeString(v[0]);
            nLevel = (int)v[1];
            return true;
        }

        /// <summary>対象データの一覧の文字列</summary>
        public static bool hsmGetTargetDataListString(ESumTable eSumTable, out IntPtr pString, ref int nLength, ESeparateStr eSeparate1, ESeparateStr eSeparate2, int nOption)
        {
            string str = EngineStore.Get<string>("hsmGetTargetDataListString", null, eSumTable);
            pString = EngineStore.NativeString(str);
            if (str != null) nLength = str.Length;
            return str != null;
        }

        public static bool hsmGetEffectiveStateOfComment(ESumTable eSumTable, ref bool fValid)
        {
            bool f;
            if (!EngineStore.TryGet("hsmGetEffectiveStateOfComment", out f, eSumTable)) return false;
            fValid = f;
            return true;
        }

        public static bool hsmGetCommentStringOfComment(ESumTable eSumTable, out IntPtr pString)
        {
            string str = EngineStore.Get<string>("hsmGetCommentStringOfComment", null, eSumTable);
            pString = EngineStore.NativeString(str);
            return str != null;
        }

        public static bool hsmIsActiveConditionalFormat(ESumTable eSumTable, uint unNo) { return EngineStore.Get("hsmIsActiveConditionalFormat", false, eSumTable, unNo); }

        #endregion

        #region データセレクタ・再集計

        public static bool hsmClearBtnSelectionsOfDataSelector(ESumTable eSumTable, uint unBtnClsId)
        {
            EngineStore.Set("DataSelector.Selection", new List<uint>(), eSumTable, unBtnClsId);
            return true;
        }

        private static List<uint> DataSelectorSelection(ESumTable eSumTable, uint unBtnClsId)
        {
            List<uint> list;
            if (!EngineStore.TryGet("DataSelector.Selection", out list, eSumTable, unBtnClsId))
            {
                list = new List<uint>();
                EngineStore.Set("DataSelector.Selection", list, eSumTable, unBtnClsId);
            }
            return list;
        }

        public static bool hsmSelectTheBtnOfDataSelector(ESumTable eSumTable, uint unBtnClsId, uint unBtnId, EBtnSelType eSelType)
        {
            List<uint> list = DataSelectorSelection(eSumTable, unBtnClsId);
            if (!list.Contains(unBtnId)) list.Add(unBtnId);
            return true;
        }

        public static bool hsmSelectPartsBtn(ESumTable eSumTable, uint unBtnClsId, uint unPartsId, uint unBtnId, EBtnSelType eSelType)
        {
            return hsmSelectTheBtnOfDataSelector(eSumTable, unBtnClsId, unBtnId, eSelType);
        }

        /// <summary>再集計: 保持している表はそのまま</summary>
        public static bool CrossExecuteSumProg(bool fShowProgress) { return EngineCross() != null; }
        public static bool ListExecuteSumProg(bool fShowProgress) { return EngineList() != null; }
        public static bool ListExecuteDataViewProg(bool fShowProgress) { return EngineList() != null; }
        public static bool ListExpandAllCells(bool fExpand) { return EngineList() != null; }

        #endregion

        #region 一覧表

        /// <summary>総計行を表示するか</summary>
        public static bool ListGetFlagShowAllTotal() { return EngineStore.Get("ListGetFlagShowAllTotal", false); }

        /// <summary>セルのボタンID: その列での値の順番 (元データに現れた順)。数値の列は false</summary>
        public static bool ListGetButtonID(uint unRowNo, uint unColNo, ref uint unButtonId)
        {
            string str = ListCell(unRowNo, unColNo);
            CEngineList list = EngineList();
            if (str == null || list.NumCols.Contains((int)unColNo)) return false;
            unButtonId = (uint)EngineHeaders(list.Rows, new List<int> { (int)unColNo }, 1).FindIndex(l => l[0] == str);
            return true;
        }

        #endregion
    }
}
