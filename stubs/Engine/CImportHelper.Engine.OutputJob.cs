// Stands in for the native analysis engine: the CImportHelper static functions that 017 (dnepOutput) calls.
// Plain stand-in: a value set is the value read back; the source data is the file the job opened
// (SetPathSourceDataFile, CImportHelper.Engine.Common.cs); DSFFileSave writes that data to the output path.
using System;
using System.Collections.Generic;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    public partial class CImportHelper
    {
        #region ヘルパーの設定 (CDneOutput.InitHelperLeaderObject)

        /// <summary>SetTmpDirPath (CDneOutput.cs:416): 作業フォルダー。フォルダーがなければ false</summary>
        public static bool SetTmpDirPath(string strPath)
        {
            if (string.IsNullOrEmpty(strPath) || !Directory.Exists(strPath)) return false;
            EngineStore.Set("SetTmpDirPath", new object[] { strPath });
            return true;
        }

        /// <summary>SetOnMemFlgForSrcData (CDneOutput.cs:430)</summary>
        public static void SetOnMemFlgForSrcData(bool fOnMem) { EngineStore.Set("SetOnMemFlgForSrcData", new object[] { fOnMem }); }

        /// <summary>SetMaxRecordLength (CDneOutput.cs:424)</summary>
        public static void SetMaxRecordLength(int nLength) { EngineStore.Set("SetMaxRecordLength", new object[] { nLength }); }

        /// <summary>SetMaxFieldLength (CDneOutput.cs:427)</summary>
        public static void SetMaxFieldLength(int nLength) { EngineStore.Set("SetMaxFieldLength", new object[] { nLength }); }

        /// <summary>CreateHelperLeaderObjectForOutProc (CDneOutput.cs:433): 出力処理用のヘルパー</summary>
        public static bool CreateHelperLeaderObjectForOutProc(uint unMaxRecord)
        {
            EngineStore.Set("HelperLeaderObject", new object[] { unMaxRecord });
            return true;
        }

        /// <summary>SetExecuteMode (CDneOutput.cs:441)</summary>
        public static void SetExecuteMode(int nMode) { EngineStore.Set("SetExecuteMode", new object[] { nMode }); }

        /// <summary>SetActiveForm (CDneOutput.cs:444)</summary>
        public static void SetActiveForm(EAvtiveForm eForm) { EngineStore.Set("SetActiveForm", new object[] { eForm }); }

        /// <summary>SetDefEmpValName (CDneOutput.cs:450): 空データの置き換え文字列</summary>
        public static void SetDefEmpValName(string strName) { EngineStore.Set("SetDefEmpValName", new object[] { strName }); }

        /// <summary>SetColumnHeaderExists (CDneOutput.cs:453)</summary>
        public static void SetColumnHeaderExists(bool fExists) { EngineStore.Set("SetColumnHeaderExists", new object[] { fExists }); }

        /// <summary>SetColumnHeaderRow (CDneOutput.cs:456)</summary>
        public static void SetColumnHeaderRow(uint unRow) { EngineStore.Set("SetColumnHeaderRow", new object[] { unRow }); }

        /// <summary>SetSynchronizationColumnHeader (CDneOutput.cs:459)</summary>
        public static void SetSynchronizationColumnHeader(bool fSync) { EngineStore.Set("SetSynchronizationColumnHeader", new object[] { fSync }); }

        /// <summary>SetDataHeaderRow (CDneOutput.cs:462)</summary>
        public static void SetDataHeaderRow(uint unRow) { EngineStore.Set("SetDataHeaderRow", new object[] { unRow }); }

        /// <summary>SetMaxRowPreviewData (CDneOutput.cs:465)</summary>
        public static void SetMaxRowPreviewData(uint unRows) { EngineStore.Set("SetMaxRowPreviewData", new object[] { unRows }); }

        #endregion

        #region 外部ファイル (CDneOutput.ExecuteCommon, ExecTeikei)

        private static bool GetExtFileInfoList(string strName, out List<COpenFileInfo> lstFileInfo)
        {
            object[] v;
            lstFileInfo = EngineStore.TryGet(strName, out v) ? new List<COpenFileInfo>((List<COpenFileInfo>)v[0]) : new List<COpenFileInfo>();
            return true;
        }

        /// <summary>GetExtFileInfoListExceptAbsPathForCommonSpec (CDneOutput.cs:593): テンプレートが参照する外部ファイル (与えられたもの)</summary>
        public static bool GetExtFileInfoListExceptAbsPathForCommonSpec(out List<COpenFileInfo> lstFileInfo) { return GetExtFileInfoList("ExtFileInfo.Common", out lstFileInfo); }

        /// <summary>SetInsideExtFilePathListForCommonSpec (CDneOutput.cs:606)</summary>
        public static bool SetInsideExtFilePathListForCommonSpec(List<COpenFileInfo> lstFileInfo)
        {
            EngineStore.Set("ExtFileInfo.Common", new object[] { lstFileInfo ?? new List<COpenFileInfo>() });
            return true;
        }

        /// <summary>GetExtFileInfoListExceptAbsPathForFixedSpec (CDneOutput.cs:844)</summary>
        public static bool GetExtFileInfoListExceptAbsPathForFixedSpec(out List<COpenFileInfo> lstFileInfo) { return GetExtFileInfoList("ExtFileInfo.Fixed", out lstFileInfo); }

        /// <summary>SetInsideExtFilePathListForFixedSpec (CDneOutput.cs:855)</summary>
        public static bool SetInsideExtFilePathListForFixedSpec(List<COpenFileInfo> lstFileInfo)
        {
            EngineStore.Set("ExtFileInfo.Fixed", new object[] { lstFileInfo ?? new List<COpenFileInfo>() });
            return true;
        }

        #endregion

        #region 元データ (CDneOutput.ExecuteCommon)

        /// <summary>ReadTheSourceDataOfPreview (CDneOutput.cs:620): 開いた元データファイルの仮読み込み</summary>
        public static ECreateTmpFileErr ReadTheSourceDataOfPreview()
        {
            object[] v;
            if (!EngineStore.TryGet("SetPathSourceDataFile", out v)) return ECreateTmpFileErr.CREATE_TMPFILE_ERR_PARAMETER;
            string strPath = (string)v[0];
            if (!File.Exists(strPath)) return ECreateTmpFileErr.CREATE_TMPFILE_ERR_FILE_NOT_FOUND;
            if (new FileInfo(strPath).Length == 0) return ECreateTmpFileErr.CREATE_TMPFILE_ERR_FILESIZE_ZERO;
            return ECreateTmpFileErr.CREATE_TMPFILE_ERR_NONE;
        }

        /// <summary>SetDateDelayInfo (CDneOutput.cs:642): 自動更新の基準日 (有効, 遅らせる日数, 曜日ごとの休み)</summary>
        public static void SetDateDelayInfo(bool fUse, int nDays, int[] anDayOff) { EngineStore.Set("SetDateDelayInfo", new object[] { fUse, nDays, anDayOff }); }

        /// <summary>UseDateDelayInfoInTemplate (CDneOutput.cs:649)</summary>
        public static void UseDateDelayInfoInTemplate() { EngineStore.Set("UseDateDelayInfoInTemplate", new object[] { true }); }

        /// <summary>
        /// DSFFileSave (CDneOutput.cs:1087): 専用ファイルの保存。開いた元データ (列見出しとレコード) をそのまま書き出す
        /// (パスワードは掛けない)。元データがなければ false
        /// </summary>
        public static bool DSFFileSave(string strPath, string strPassword, bool fOverwrite, bool fNotifyProgress, out EStageErr eStageErr)
        {
            eStageErr = EStageErr.STAGE_Others;
            object[] v;
            if (!EngineStore.TryGet("SetPathSourceDataFile", out v) || !File.Exists((string)v[0])) return false;
            if (!fOverwrite && File.Exists(strPath)) return false;
            try
            {
                File.Copy((string)v[0], strPath, true);
            }
            catch (Exception)
            {
                eStageErr = EStageErr.STAGE_FolderCreate;
                return false;
            }
            eStageErr = EStageErr.STAGE_ErrNone;
            return true;
        }

        /// <summary>GetDateDelimiter (CDneOutput.cs:4341): 日付項目の区切り (与えられたもの, なければ未設定)</summary>
        public static EDateDelimiter GetDateDelimiter(uint unFldNum) { return EngineStore.Get("GetDateDelimiter", EDateDelimiter.DATE_DELIMITER_DEFAULT, unFldNum); }

        /// <summary>GetDateDataForm (CDneOutput.cs:4342)</summary>
        public static EDateDataForm GetDateDataForm(uint unFldNum) { return EngineStore.Get("GetDateDataForm", EDateDataForm.DATE_DATA_FORM_DEFAULT, unFldNum); }

        #endregion

        #region 条件監視ボタン (アラート, CDneOutput.ExecuteAlertCheck)

        /// <summary>GetBtnCndWatchCount (CDneOutput.cs:1328): 条件監視ボタンの数</summary>
        public static bool GetBtnCndWatchCount(ref uint unCount)
        {
            object[] v;
            if (!EngineStore.TryGet("GetBtnCndWatchCount", out v)) return false;
            unCount = (uint)v[0];
            return true;
        }

        /// <summary>GetEffectiveInfoOfBtnCndWatch (CDneOutput.cs:1336): 条件監視が有効か</summary>
        public static bool GetEffectiveInfoOfBtnCndWatch(uint unIndex, ref bool fEffective)
        {
            object[] v;
            if (!EngineStore.TryGet("GetEffectiveInfoOfBtnCndWatch", out v, unIndex)) return false;
            fEffective = (bool)v[0];
            return true;
        }

        /// <summary>GetAppropriateInfoOfBtnCndWatch (CDneOutput.cs:1337): 条件に適合したか</summary>
        public static bool GetAppropriateInfoOfBtnCndWatch(uint unIndex, ref bool fAppropriate)
        {
            object[] v;
            if (!EngineStore.TryGet("GetAppropriateInfoOfBtnCndWatch", out v, unIndex)) return false;
            fAppropriate = (bool)v[0];
            return true;
        }

        /// <summary>GetBtnCountOfBtnClass (CDneOutput.cs:1443)</summary>
        public static bool GetBtnCountOfBtnClass(uint unBtnClassID, ref uint unCount)
        {
            object[] v;
            if (!EngineStore.TryGet("GetBtnOrdListOfBtnClass", out v, unBtnClassID)) return false;
            unCount = (uint)((uint[])v[0]).Length;
            return true;
        }

        /// <summary>GetBtnOrdListOfBtnClass (CDneOutput.cs:1451): ボタン分類のボタンIDの並び</summary>
        public static bool GetBtnOrdListOfBtnClass(uint unBtnClassID, uint[] aunBtnIDs, uint unSize, ref uint unCount)
        {
            object[] v;
            if (!EngineStore.TryGet("GetBtnOrdListOfBtnClass", out v, unBtnClassID)) return false;
            uint[] ids = (uint[])v[0];
            unCount = (uint)Math.Min(ids.Length, Math.Min(unSize, aunBtnIDs.Length));
            Array.Copy(ids, aunBtnIDs, (int)unCount);
            return true;
        }

        /// <summary>GetNameOfBtnClass (CDneOutput.cs:1505)</summary>
        public static bool GetNameOfBtnClass(uint unBtnClassID, out IntPtr pName)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetNameOfBtnClass", out v, unBtnClassID);
            pName = f ? EngineStore.NativeString(v[0]) : IntPtr.Zero;
            return f;
        }

        /// <summary>GetAliasOfBtn (CDneOutput.cs:1465)</summary>
        public static bool GetAliasOfBtn(uint unBtnClassID, uint unBtnID, out IntPtr pAlias)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetAliasOfBtn", out v, unBtnClassID, unBtnID);
            pAlias = f ? EngineStore.NativeString(v[0]) : IntPtr.Zero;
            return f;
        }

        #endregion

        #region 帳票マネージャ (CDneOutput PDF)

        /// <summary>hpmSetCrossReportMngrHandler (CDneOutput.cs:2939): 帳票マネージャをクロス集計表に向ける</summary>
        public static void hpmSetCrossReportMngrHandler() { EngineStore.Set("ReportMngrHandler", new object[] { ESumTable.SUMTABLE_CROSS }); }

        /// <summary>hpmSetListReportMngrHandler (CDneOutput.cs:3008)</summary>
        public static void hpmSetListReportMngrHandler() { EngineStore.Set("ReportMngrHandler", new object[] { ESumTable.SUMTABLE_LIST }); }

        #endregion

        #region テンプレートファイル (ThemeFileOpen, ExecTeikei)
        // The engine's template file could not be had; the stand-in reads a template list the caller gives:
        // a CSV with a header row and one template a line: ID, 種類 (an ETeikeiType name such as TEIKEI_CROSS),
        // 名称, 行の階層数, 列の階層数, グラフ表示 (an EGraphDisp name, optional). Running a template
        // (ExecTeikei) aggregates the opened source data file by it: the first 行 columns are the row hierarchy,
        // the next 列 columns the column hierarchy, the numeric columns the sum items; a list template lists
        // the records. A button analysis template (TEIKEI_BUTTON) may carry its condition watches (alerts) in a
        // 7th column: "名前:項目>=値" separated by ';' (operators >= <= > < =); running it makes each text column
        // a button class, each of its values a button, and a watch is met by the buttons whose records meet it.

        /// <summary>テンプレート一覧を読み込み、RetTk*/Ret* が答える値として保持する。読めなければ false</summary>
        internal static bool EngineLoadThemeFile(string strPath)
        {
            List<List<string>> records;
            try { records = EngineReadCsv(strPath); }
            catch (Exception) { return false; }
            List<uint> ids = new List<uint>();
            for (int i = 1; i < records.Count; i++)
            {
                List<string> r = records[i];
                uint unID, unRow, unCol;
                ETeikeiType eType;
                if (r.Count < 5 || !uint.TryParse(r[0], out unID) || !Enum.TryParse(r[1], out eType)
                    || !uint.TryParse(r[3], out unRow) || !uint.TryParse(r[4], out unCol)) return false;
                EGraphDisp eGraph = EGraphDisp.GRAPHDISP_NON;
                if (r.Count > 5 && r[5].Length > 0 && !Enum.TryParse(r[5], out eGraph)) return false;
                ids.Add(unID);
                string strStamp = File.GetLastWriteTime(strPath).ToString("yyyy/MM/dd HH:mm:ss");
                EngineStore.Set("RetTkInfo", new object[] { unID, r[2], (uint)(int)eType, 0u, strStamp, strStamp, string.Empty }, unID);
                EngineStore.Set("RetRowHierarchyCnt", new object[] { unID, unRow }, unID);
                EngineStore.Set("RetColHierarchyCnt", new object[] { unID, unCol }, unID);
                EngineStore.Set("RetGraphLayout", new object[] { unID, eGraph }, unID);
                EngineStore.Set("RetSelectorCnt", new object[] { unID, 0u }, unID);
                EngineStore.Set("GetTeikeiName", new object[] { unID, r[2] }, unID);
                EngineStore.Set("Template", new object[] { eType, r[2], (int)unRow, (int)unCol, r.Count > 6 ? r[6] : string.Empty }, unID);
            }
            EngineStore.Set("RetTk_TkgCnt", new object[] { (uint)ids.Count, 0u });
            EngineStore.Set("RetIdTblIncludeTkg", new object[] { 0, ids.ToArray() }, 0);
            return true;
        }

        /// <summary>テンプレートを実行する: 開いた元データをテンプレートの形で集計表 (クロス集計表か一覧表) として保持する</summary>
        internal static bool EngineExecTemplate(uint unID)
        {
            object[] t, v;
            if (!EngineStore.TryGet("Template", out t, unID) || !EngineStore.TryGet("SetPathSourceDataFile", out v) || !File.Exists((string)v[0])) return false;
            string strType = t[0].ToString();
            if ((ETeikeiType)t[0] == ETeikeiType.TEIKEI_BUTTON)
            {
                EngineRunButtonTemplate(EngineReadCsv((string)v[0]), (string)t[4]);
            }
            else if (strType.Contains("LIST"))
            {
                EngineLoadList((string)v[0]).Title = (string)t[1];
                EngineStore.Set("Table.Cross", null);
            }
            else
            {
                CEngineCross cross = EngineLoadCrossTable((string)v[0], (int)t[2], (int)t[3]);
                cross.Title = (string)t[1];
                EngineStore.Set("Table.List", null);
                // the template outputs all its sum items (the output focus, CrossGetFocusIdList/CrossGetFocusStatus)
                uint[] ids = cross.NumCols.ConvertAll(c => (uint)c).ToArray();
                EngineStore.Set("CrossGetFocusIdList", new object[] { ids });
                foreach (uint id in ids) EngineStore.Set("CrossGetFocusStatus", new object[] { id, true }, id);
            }
            if (strType.Contains("CHART"))
            {
                // a chart template: what the client set before drawing (as Example001 does): the chart handler of the
                // template's table, no row or column limit, white backgrounds, its first sum item selected
                bool fList = strType.Contains("LIST");
                SetCurrentChartMngrHandler(fList ? ESumType.ST_LIST : ESumType.ST_CROSS);
                SetUnlimitedCrossRow(true);
                SetUnlimitedCrossCol(true);
                SetUnlimitedList(true);
                SetBackgroundColor(0xFFFFFFFF, 0xFFF4F4F4);
                ClearSelectedNumIds();
                List<int> numCols = fList ? EngineList().NumCols : EngineCross().NumCols;
                if (numCols.Count > 0) AddSelectedNumId((uint)numCols[0]);
            }
            return true;
        }

        /// <summary>ボタン分析: 文字の列がボタン分類、その値がボタン。条件監視はそのレコードが条件を満たすボタンに到達する</summary>
        private static void EngineRunButtonTemplate(List<List<string>> records, string strWatches)
        {
            List<string> header = records[0];
            List<List<string>> rows = records.GetRange(1, records.Count - 1).FindAll(r => r.Count == header.Count);
            List<Predicate<List<string>>> watches = new List<Predicate<List<string>>>();
            foreach (string strWatch in strWatches.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(strWatch, @"^(.+?):(.+?)(>=|<=|>|<|=)(.+)$");
                if (!m.Success || !header.Contains(m.Groups[2].Value)) continue;
                int nCol = header.IndexOf(m.Groups[2].Value);
                string strOp = m.Groups[3].Value, strValue = m.Groups[4].Value;
                uint unWatch = (uint)watches.Count;
                watches.Add(r =>
                {
                    double d, dv;
                    if (!IsEngineNumber(r[nCol], out d) || !IsEngineNumber(strValue, out dv)) return strOp == "=" && r[nCol] == strValue;
                    switch (strOp) { case ">=": return d >= dv; case "<=": return d <= dv; case ">": return d > dv; case "<": return d < dv; default: return d == dv; }
                });
                EngineStore.Set("GetNameOfBtnCndWatch", new object[] { unWatch, m.Groups[1].Value }, unWatch);
                EngineStore.Set("GetEffectiveInfoOfBtnCndWatch", new object[] { true }, unWatch);
                EngineStore.Set("GetAppropriateInfoOfBtnCndWatch", new object[] { rows.Exists(watches[(int)unWatch]) }, unWatch);
            }
            EngineStore.Set("GetBtnCndWatchCount", new object[] { (uint)watches.Count });
            List<int> numCols = EngineNumericColumns(header, rows, 0);
            List<uint> classes = new List<uint>();
            for (int c = 0; c < header.Count; c++)
            {
                if (numCols.Contains(c)) continue;
                uint unClass = (uint)c;
                classes.Add(unClass);
                EngineStore.Set("GetNameOfBtnClass", new object[] { header[c] }, unClass);
                List<string> values = new List<string>();
                foreach (List<string> r in rows) if (!values.Contains(r[c])) values.Add(r[c]);
                List<uint> btnIds = new List<uint>();
                for (int b = 0; b < values.Count; b++)
                {
                    uint unBtn = (uint)b;
                    btnIds.Add(unBtn);
                    EngineStore.Set("GetAliasOfBtn", new object[] { values[b] }, unClass, unBtn);
                    List<uint> hits = new List<uint>();
                    for (int w = 0; w < watches.Count; w++)
                    {
                        int nCol = c;
                        string strValue = values[b];
                        if (rows.Exists(r => r[nCol] == strValue && watches[w](r))) hits.Add((uint)w);
                    }
                    EngineStore.Set("GetHitCndWatchesOfBtn", new object[] { unClass, unBtn, hits.ToArray(), watches.Count, (uint)hits.Count }, unClass, unBtn, watches.Count);
                }
                EngineStore.Set("GetBtnOrdListOfBtnClass", new object[] { btnIds.ToArray() }, unClass);
            }
            EngineStore.Set("GetBtnClassCount", new object[] { (uint)classes.Count });
            EngineStore.Set("GetAllBtnClassIDList", new object[] { classes.ToArray(), (uint)classes.Count, (uint)classes.Count });
        }

        #endregion
    }
}
