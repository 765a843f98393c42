// Stands in for the native analysis engine: the CImportHelper static functions that 002 (dnaCommon) calls.
// Plain stand-in: keeps what it is given (EngineStore) and answers from it; nothing given, nothing found.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace DRAVAVEX.DorriNia
{
    public partial class CImportHelper
    {
        /// <summary>セルデータの最大長 (バイト)</summary>
        public const int CELLDATA_MAXLEN = 1024;

        /// <summary>レコード数の初期値 (まだ読み込んでいない)</summary>
        public const uint INIT_RECNO = 0xFFFFFFFF;

        /// <summary>プライベートフォルダ (ネイティブ文字列)。設定がなければ IntPtr.Zero</summary>
        public static IntPtr GetPrivateFolder()
        {
            return EngineStore.Get("PrivateFolder", IntPtr.Zero);
        }

        #region 元データファイルの読込 (SetPathSourceDataFile, PrologueReadTheSourceData)
        // The engine opened the caller's source data file; the stand-in reads delimited text (first row = item
        // names) and fixed-length text (first line) and keeps what the Get* functions answer.

        /// <summary>読み込む元データファイルの指定</summary>
        public static bool SetPathSourceDataFile(string strPath, ESourceFileType eSourceFileType, EReadCharSet eReadCharSet)
        {
            EngineStore.Set("SetPathSourceDataFile", new object[] { strPath, eSourceFileType, eReadCharSet });
            // a new source: the table built from it replaces the one held (CImportHelper.Engine.cs)
            EngineStore.Set("Table.Cross", null);
            EngineStore.Set("Table.List", null);
            EngineStore.Set("List.DrillPath", new List<uint>());
            EngineStore.Set("Cross.DrillPath", new List<uint>(), ECrossDir.HSM_ROW);
            EngineStore.Set("Cross.DrillPath", new List<uint>(), ECrossDir.HSM_COL);
            return true;
        }

        /// <summary>指定された元データファイルを開く</summary>
        public static ESourceDataOpen PrologueReadTheSourceData(bool fX64Process)
        {
            object[] v;
            if (!EngineStore.TryGet("SetPathSourceDataFile", out v) || !File.Exists((string)v[0]))
            {
                return ESourceDataOpen.SOURCEDATA_OPEN_ERR_FILE_NOT_FOUND;
            }
            string strPath = (string)v[0];
            ESourceFileType eType = (ESourceFileType)v[1];
            EngineStore.Set("GetSourceDataFileType", new object[] { eType });
            switch (eType)
            {
                case ESourceFileType.SRCFILE_TYPE_CSV:
                case ESourceFileType.SRCFILE_TYPE_TABTXT:
                    {
                        List<List<string>> records = ReadDelimitedFile(eType, ',', '"', '"', strPath);
                        if (records == null) return ESourceDataOpen.SOURCEDATA_OPEN_ERR_FILE_READ;
                        List<string> names = (records.Count > 0) ? records[0] : new List<string>();
                        EngineStore.Set("GetSourceDataColNum", new object[] { (uint)names.Count });
                        for (int i = 0; i < names.Count; i++)
                        {
                            EngineStore.Set("GetColumnName", new object[] { (uint)i, names[i] }, (uint)i);
                        }
                        EngineStore.Set("GetRecCountOfSrcData", new object[] { (uint)Math.Max(0, records.Count - 1) });
                        return ESourceDataOpen.SOURCEDATA_OPEN_TEXTFILE_OK;
                    }
                case ESourceFileType.SRCFILE_TYPE_FIXEDFILE:
                    {
                        string strLine;
                        using (StreamReader sr = new StreamReader(strPath, Encoding.GetEncoding(932)))
                        {
                            strLine = sr.ReadLine() ?? string.Empty;
                        }
                        EngineStore.Set("GetFixFileDataSize", new object[] { (uint)Encoding.GetEncoding(932).GetByteCount(strLine) });
                        EngineStore.Set("GetFixFileData", new object[] { strLine });
                        return ESourceDataOpen.SOURCEDATA_OPEN_FIXFILE_OK;
                    }
                default:
                    return ESourceDataOpen.SOURCEDATA_OPEN_ERR_FILE_TYPE;
            }
        }

        /// <summary>開いた元データファイルの種類</summary>
        public static bool GetSourceDataFileType(ref ESourceFileType eFileType)
        {
            object[] v;
            if (!EngineStore.TryGet("GetSourceDataFileType", out v)) return false;
            eFileType = (ESourceFileType)v[0];
            return true;
        }

        /// <summary>固定長ファイルの先頭行 (バッファの大きさまで)</summary>
        public static bool GetFixFileData(StringBuilder strSourceData, uint unBufferSize)
        {
            object[] v;
            if (!EngineStore.TryGet("GetFixFileData", out v)) return false;
            strSourceData.Clear().Append((string)v[0]);
            return true;
        }

        /// <summary>固定長の区切り (項目数と各項目のバイト数) を設定する。GetFixedFileInfo / GetFixedFileInfoCount で読み返す</summary>
        public static bool SetFixedFileInfo(uint unCellNum, ushort[] pusCellData)
        {
            ushort[] cells = new ushort[unCellNum];
            Array.Copy(pusCellData, cells, Math.Min(cells.Length, pusCellData.Length));
            EngineStore.Set("GetFixedFileInfo", new object[] { unCellNum, cells });
            EngineStore.Set("GetFixedFileInfoCount", new object[] { unCellNum });
            return true;
        }
        #endregion

        #region 区切りテキストの読込 (ReadCSV_*, GetCellData_*, GetFieldItemsOfTargetRecord_*)
        // The engine read the caller's delimited text file itself; the stand-in does the same with a plain parser:
        // CSV or tab text, UTF-8 (with or without BOM) or else Shift_JIS, fields quoted by the pre/post delimiters.

        private static readonly object s_CsvLock = new object();
        private static List<List<string>> s_CsvRecords;
        private static int s_nCsvNext;

        /// <summary>区切りテキストを読んでレコードのリストにする。読めないときは null</summary>
        private static List<List<string>> ReadDelimitedFile(ESourceFileType eSourceFileType, char cSeparator, char cPreDelimiter, char cPostDelimiter, string strPath)
        {
            if (string.IsNullOrEmpty(strPath) || !File.Exists(strPath)) return null;
            if (eSourceFileType == ESourceFileType.SRCFILE_TYPE_TABTXT) cSeparator = '\t';
            if (cSeparator == '\0') cSeparator = ',';
            byte[] bytes = File.ReadAllBytes(strPath);
            string strText;
            try
            {
                strText = new UTF8Encoding(false, true).GetString(bytes);
                if (strText.Length > 0 && strText[0] == '\uFEFF') strText = strText.Substring(1);
            }
            catch (DecoderFallbackException)
            {
                strText = Encoding.GetEncoding(932).GetString(bytes);
            }
            List<List<string>> records = new List<List<string>>();
            List<string> fields = new List<string>();
            StringBuilder sb = new StringBuilder();
            bool fQuoted = false;
            bool fAny = false;
            for (int i = 0; i < strText.Length; i++)
            {
                char c = strText[i];
                if (fQuoted)
                {
                    if (c == cPostDelimiter && cPostDelimiter != '\0')
                    {
                        if (i + 1 < strText.Length && strText[i + 1] == cPostDelimiter) { sb.Append(c); i++; }
                        else fQuoted = false;
                    }
                    else sb.Append(c);
                    continue;
                }
                if (c == cPreDelimiter && cPreDelimiter != '\0' && sb.Length == 0) { fQuoted = true; fAny = true; continue; }
                if (c == cSeparator) { fields.Add(sb.ToString()); sb.Length = 0; fAny = true; continue; }
                if (c == '\r' || c == '\n')
                {
                    if (c == '\r' && i + 1 < strText.Length && strText[i + 1] == '\n') i++;
                    fields.Add(sb.ToString()); sb.Length = 0;
                    records.Add(fields); fields = new List<string>(); fAny = false;
                    continue;
                }
                sb.Append(c); fAny = true;
            }
            if (fAny || sb.Length > 0) { fields.Add(sb.ToString()); records.Add(fields); }
            return records;
        }

        /// <summary>区切りテキストの読込開始</summary>
        public static ECsvManipulationErrorCode ReadCSV_Prologue(ESourceFileType eSourceFileType, char cSeparator, char cPreDelimiter, char cPostDelimiter, string strPathSourceData)
        {
            if (eSourceFileType != ESourceFileType.SRCFILE_TYPE_CSV && eSourceFileType != ESourceFileType.SRCFILE_TYPE_TABTXT)
            {
                return ECsvManipulationErrorCode.INVALID_SourceFileType;
            }
            List<List<string>> records = ReadDelimitedFile(eSourceFileType, cSeparator, cPreDelimiter, cPostDelimiter, strPathSourceData);
            if (records == null) return ECsvManipulationErrorCode.FAILED_FileOpen;
            lock (s_CsvLock)
            {
                s_CsvRecords = records;
                s_nCsvNext = 0;
            }
            return ECsvManipulationErrorCode.SUCCESS;
        }

        /// <summary>次のレコードのセル (ネイティブ文字列) を cells に置く。unFieldCount: 入力は上限、出力はフィールド数</summary>
        public static int GetCellData_Prologue(IntPtr[] cells, ref uint unFieldCount)
        {
            List<string> record;
            lock (s_CsvLock)
            {
                if (s_CsvRecords == null) return (int)ECsvManipulationErrorCode.FAILED_FileOpen;
                if (s_nCsvNext >= s_CsvRecords.Count) return (int)ECsvManipulationErrorCode.EndOfFile;
                record = s_CsvRecords[s_nCsvNext++];
            }
            if (record.Count > unFieldCount || record.Count > cells.Length) return (int)ECsvManipulationErrorCode.INVALID_FieldCount;
            for (int i = 0; i < record.Count; i++) cells[i] = Marshal.StringToHGlobalAnsi(record[i]);
            unFieldCount = (uint)record.Count;
            return (int)ECsvManipulationErrorCode.SUCCESS;
        }

        /// <summary>GetCellData_Prologue が置いたセルを解放する</summary>
        public static bool GetCellData_Epilogue(IntPtr[] cells, uint unFieldCount)
        {
            if (cells == null) return true;
            for (int i = 0; i < cells.Length; i++)
            {
                if (cells[i] != IntPtr.Zero) { Marshal.FreeHGlobal(cells[i]); cells[i] = IntPtr.Zero; }
            }
            return true;
        }

        /// <summary>区切りテキストの読込終了</summary>
        public static bool ReadCSV_Epilogue()
        {
            lock (s_CsvLock)
            {
                s_CsvRecords = null;
                s_nCsvNext = 0;
            }
            return true;
        }

        /// <summary>指定レコード (1 始まり) の項目を itemNames に置く。unFieldCount: 入力は上限、出力はフィールド数</summary>
        public static bool GetFieldItemsOfTargetRecord_Prologue(ESourceFileType eSourceFileType, char cSeparator, char cPreDelimiter, char cPostDelimiter, string strPathSourceData, uint unTargetRecord, IntPtr[] itemNames, ref uint unFieldCount)
        {
            List<List<string>> records = ReadDelimitedFile(eSourceFileType, cSeparator, cPreDelimiter, cPostDelimiter, strPathSourceData);
            int nIndex = (unTargetRecord == 0) ? 0 : (int)unTargetRecord - 1;
            if (records == null || nIndex >= records.Count) return false;
            List<string> record = records[nIndex];
            int n = Math.Min(record.Count, Math.Min((int)unFieldCount, itemNames.Length));
            for (int i = 0; i < n; i++) itemNames[i] = Marshal.StringToHGlobalAnsi(record[i]);
            unFieldCount = (uint)n;
            return true;
        }

        /// <summary>GetFieldItemsOfTargetRecord_Prologue が置いた項目を解放する</summary>
        public static bool GetFieldItemsOfTargetRecord_Epilogue(IntPtr[] itemNames, uint unFieldCount)
        {
            return GetCellData_Epilogue(itemNames, unFieldCount);
        }
        #endregion

        /// <summary>ボタン情報の作成 (CReadSrcData.cs:109, 非同期で呼ばれる)</summary>
        public static bool BuildBtnInfo(bool fValue)
        {
            object[] v;
            // the buttons (items) are the columns of the opened source data file
            if (EngineStore.TryGet("SetPathSourceDataFile", out v) && File.Exists((string)v[0])) return true;
            return EngineStore.TryGet("BuildBtnInfo", out v, fValue);
        }

        /// <summary>IsLimitOverColumnPreview (CCommonMessageBox.cs:13)</summary>
        public static bool IsLimitOverColumnPreview()
        {
            object[] v;
            bool f = EngineStore.TryGet("IsLimitOverColumnPreview", out v);
            if (!f) return false;
            return true;
        }

        /// <summary>IsLimitOverRow (CCommonMessageBox.cs:27)</summary>
        public static bool IsLimitOverRow()
        {
            object[] v;
            bool f = EngineStore.TryGet("IsLimitOverRow", out v);
            if (!f) return false;
            return true;
        }

        /// <summary>GetSourceDataColNum (CFixFileDlg.cs:454)</summary>
        public static bool GetSourceDataColNum(ref uint pulColNum)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetSourceDataColNum", out v);
            if (!f) return false;
            pulColNum = (uint)v[0];
            return true;
        }

        /// <summary>GetColumnName (CFixFileDlg.cs:468)</summary>
        public static bool GetColumnName(uint cnt, StringBuilder pulColName)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetColumnName", out v, cnt);
            if (!f) return false;
            pulColName.Clear().Append((string)v[1]);
            return true;
        }

        /// <summary>GetFixedFileInfo (CFixFileDlg.cs:487)</summary>
        public static bool GetFixedFileInfo(ref uint pulCellNum, ushort[] pusCellData)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetFixedFileInfo", out v);
            if (!f) return false;
            pulCellNum = (uint)v[0];
            EngineStore.CopyTo(v[1], pusCellData);
            return true;
        }

        /// <summary>GetFixFileDataSize (CFixFileDlg.cs:513)</summary>
        public static bool GetFixFileDataSize(ref uint pulSourceDataByte)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetFixFileDataSize", out v);
            if (!f) return false;
            pulSourceDataByte = (uint)v[0];
            return true;
        }

        /// <summary>GetRecCountOfSrcData (CLogFiileLoad.cs:390)</summary>
        public static uint GetRecCountOfSrcData()
        {
            object[] v;
            bool f = EngineStore.TryGet("GetRecCountOfSrcData", out v);
            if (!f) return default(uint);
            return (uint)v[0];
        }

        /// <summary>GetProcessDataColNum (CLogFiileLoad.cs:398)</summary>
        public static bool GetProcessDataColNum(ref uint unProcessDataColNum)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetProcessDataColNum", out v);
            if (!f) return false;
            unProcessDataColNum = (uint)v[0];
            return true;
        }

        /// <summary>GetClockFileLoad (CLogFiileLoad.cs:409)</summary>
        public static double GetClockFileLoad()
        {
            object[] v;
            bool f = EngineStore.TryGet("GetClockFileLoad", out v);
            if (!f) return default(double);
            return (double)v[0];
        }

        /// <summary>GetClockCreateCoreSumMngr (CLogFiileLoad.cs:413)</summary>
        public static double GetClockCreateCoreSumMngr()
        {
            object[] v;
            bool f = EngineStore.TryGet("GetClockCreateCoreSumMngr", out v);
            if (!f) return default(double);
            return (double)v[0];
        }

        /// <summary>GetClockAdjstAccordingToChangeSrcDataMngrCoreSumMngr (CLogFiileLoad.cs:417)</summary>
        public static double GetClockAdjstAccordingToChangeSrcDataMngrCoreSumMngr()
        {
            object[] v;
            bool f = EngineStore.TryGet("GetClockAdjstAccordingToChangeSrcDataMngrCoreSumMngr", out v);
            if (!f) return default(double);
            return (double)v[0];
        }

        /// <summary>GetClockAdjstAccordingToChangeSrcDataMngrBUIDataMngr (CLogFiileLoad.cs:421)</summary>
        public static double GetClockAdjstAccordingToChangeSrcDataMngrBUIDataMngr()
        {
            object[] v;
            bool f = EngineStore.TryGet("GetClockAdjstAccordingToChangeSrcDataMngrBUIDataMngr", out v);
            if (!f) return default(double);
            return (double)v[0];
        }

        /// <summary>GetClockBuildBtnInfo (CLogFiileLoad.cs:425)</summary>
        public static double GetClockBuildBtnInfo()
        {
            object[] v;
            bool f = EngineStore.TryGet("GetClockBuildBtnInfo", out v);
            if (!f) return default(double);
            return (double)v[0];
        }

        /// <summary>GetClockSumMngrAdjstAccordingToChangeDataMngr (CLogFiileLoad.cs:433)</summary>
        public static double GetClockSumMngrAdjstAccordingToChangeDataMngr()
        {
            object[] v;
            bool f = EngineStore.TryGet("GetClockSumMngrAdjstAccordingToChangeDataMngr", out v);
            if (!f) return default(double);
            return (double)v[0];
        }

        /// <summary>GetClockSumMngrStartUp (CLogFiileLoad.cs:437)</summary>
        public static double GetClockSumMngrStartUp()
        {
            object[] v;
            bool f = EngineStore.TryGet("GetClockSumMngrStartUp", out v);
            if (!f) return default(double);
            return (double)v[0];
        }

        /// <summary>GetDataSpecMemberCount (CLogFiileLoad.cs:461)</summary>
        public static bool GetDataSpecMemberCount(CImportHelper.EDataSpecMenber eDataSpecMember, ref uint unCount)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetDataSpecMemberCount", out v, eDataSpecMember);
            if (!f) return false;
            unCount = (uint)v[1];
            return true;
        }

        /// <summary>GetDataAttribute (CLogFiileLoad.cs:506)</summary>
        public static CImportHelper.EDataAttribute GetDataAttribute(uint ii)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetDataAttribute", out v, ii);
            if (!f) return default(CImportHelper.EDataAttribute);
            return (CImportHelper.EDataAttribute)v[1];
        }

        /// <summary>GetDataType (CLogFiileLoad.cs:507)</summary>
        public static CImportHelper.EDataType GetDataType(uint ii)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetDataType", out v, ii);
            if (!f) return default(CImportHelper.EDataType);
            return (CImportHelper.EDataType)v[1];
        }

        /// <summary>GetBtnClassCount (CLogFiileLoad.cs:606)</summary>
        public static bool GetBtnClassCount(ref uint unBtnClassCount)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetBtnClassCount", out v);
            if (!f) return false;
            unBtnClassCount = (uint)v[0];
            return true;
        }

        /// <summary>GetAllBtnClassIDList (CLogFiileLoad.cs:612)</summary>
        public static bool GetAllBtnClassIDList(uint[] aunAllBtnClassID, uint unBtnClassCount, ref uint unCount)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetAllBtnClassIDList", out v);
            if (!f) return false;
            unCount = Math.Min((uint)v[2], unBtnClassCount);
            EngineStore.CopyTo(v[0], aunAllBtnClassID);
            return true;
        }

        /// <summary>GetTypeOfBtnClass (CLogFiileLoad.cs:630)</summary>
        public static bool GetTypeOfBtnClass(uint unBtnClassID, ref CImportHelper.EBtnClassType eType)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetTypeOfBtnClass", out v, unBtnClassID);
            if (!f) return false;
            eType = (CImportHelper.EBtnClassType)v[1];
            return true;
        }

        /// <summary>GetDispBtnCountOfBtnClass (CLogFiileLoad.cs:646)</summary>
        public static bool GetDispBtnCountOfBtnClass(uint unBtnClassID, ref uint unBtnCount)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetDispBtnCountOfBtnClass", out v, unBtnClassID);
            if (!f) return false;
            unBtnCount = (uint)v[1];
            return true;
        }

        /// <summary>GetActiveForm (CLogTemplateSpec.cs:660)</summary>
        public static CImportHelper.EAvtiveForm GetActiveForm()
        {
            object[] v;
            bool f = EngineStore.TryGet("GetActiveForm", out v);
            if (!f) return default(CImportHelper.EAvtiveForm);
            return (CImportHelper.EAvtiveForm)v[0];
        }

        /// <summary>hsmGetViewMode (CLogTemplateSpec.cs:682)</summary>
        public static CImportHelper.EViewMode hsmGetViewMode(CImportHelper.ESumTable eSumTable)
        {
            object[] v;
            bool f = EngineStore.TryGet("hsmGetViewMode", out v, eSumTable);
            // a list with a hierarchy shows its summary view (CImportHelper.Engine.cs)
            if (!f && eSumTable == ESumTable.SUMTABLE_LIST && EngineList() != null && EngineList().HierarchyCols.Count > 0) return CImportHelper.EViewMode.HSM_MODE_SUMVIEW;
            if (!f) return default(CImportHelper.EViewMode);
            return (CImportHelper.EViewMode)v[1];
        }

        /// <summary>GetTeikeiType (CLogTemplateSpec.cs:858)</summary>
        public static CImportHelper.ETeikeiType GetTeikeiType(uint unExecuteTemplateID)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetTeikeiType", out v, unExecuteTemplateID);
            if (!f) return default(CImportHelper.ETeikeiType);
            return (CImportHelper.ETeikeiType)v[1];
        }

        /// <summary>RetTk_TkgCnt (CLogTemplateSpec.cs:862)</summary>
        public static bool RetTk_TkgCnt(ref uint unTemplateCount, ref uint unTemplateGroupCount)
        {
            object[] v;
            bool f = EngineStore.TryGet("RetTk_TkgCnt", out v);
            if (!f) return false;
            unTemplateCount = (uint)v[0];
            unTemplateGroupCount = (uint)v[1];
            return true;
        }

        /// <summary>hsmCrossGetLimitedItemsStatus (CLogTemplateSpec.cs:943)</summary>
        public static bool hsmCrossGetLimitedItemsStatus(ref bool fLimited, ref bool fLocked)
        {
            object[] v;
            bool f = EngineStore.TryGet("hsmCrossGetLimitedItemsStatus", out v);
            if (!f) return false;
            fLimited = (bool)v[0];
            fLocked = (bool)v[1];
            return true;
        }

        /// <summary>hsmGetVisibleStateOfComment (CLogTemplateSpec.cs:948)</summary>
        public static bool hsmGetVisibleStateOfComment(CImportHelper.ESumTable eSumTable, ref bool fCommentVisible)
        {
            object[] v;
            bool f = EngineStore.TryGet("hsmGetVisibleStateOfComment", out v, eSumTable);
            if (!f) return false;
            fCommentVisible = (bool)v[1];
            return true;
        }

        /// <summary>hsmGetCountConditionalFormat (CLogTemplateSpec.cs:953)</summary>
        public static uint hsmGetCountConditionalFormat(CImportHelper.ESumTable eSumTable)
        {
            object[] v;
            bool f = EngineStore.TryGet("hsmGetCountConditionalFormat", out v, eSumTable);
            if (!f) return default(uint);
            return (uint)v[1];
        }

        /// <summary>hsmGetFormulaIdList (CLogTemplateSpec.cs:957)</summary>
        public static uint hsmGetFormulaIdList(uint[] punFormulaIDs, int nCount)
        {
            object[] v;
            bool f = EngineStore.TryGet("hsmGetFormulaIdList", out v, nCount);
            if (!f) return default(uint);
            EngineStore.CopyTo(v[0], punFormulaIDs);
            return (uint)v[2];
        }

        /// <summary>hsmIsCompSumExecuting (CLogTemplateSpec.cs:961)</summary>
        public static bool hsmIsCompSumExecuting(CImportHelper.ESumTable eSumTable)
        {
            object[] v;
            bool f = EngineStore.TryGet("hsmIsCompSumExecuting", out v, eSumTable);
            if (!f) return false;
            return true;
        }

        /// <summary>hsmGetCompSumType (CLogTemplateSpec.cs:965)</summary>
        public static CImportHelper.ECompSumType hsmGetCompSumType(CImportHelper.ESumTable eSumTable)
        {
            object[] v;
            bool f = EngineStore.TryGet("hsmGetCompSumType", out v, eSumTable);
            if (!f) return default(CImportHelper.ECompSumType);
            return (CImportHelper.ECompSumType)v[1];
        }

        /// <summary>hsmIsShowRanking (CLogTemplateSpec.cs:969)</summary>
        public static bool hsmIsShowRanking(CImportHelper.ESumTable eSumTable)
        {
            object[] v;
            bool f = EngineStore.TryGet("hsmIsShowRanking", out v, eSumTable);
            if (!f) return false;
            return true;
        }

        /// <summary>hsmGetHierarchyIdListCount (CLogTemplateSpec.cs:973)</summary>
        public static uint hsmGetHierarchyIdListCount()
        {
            object[] v;
            bool f = EngineStore.TryGet("hsmGetHierarchyIdListCount", out v);
            if (!f) return default(uint);
            return (uint)v[0];
        }

        /// <summary>hsmGetManyRefItemCnt (CLogTemplateSpec.cs:977)</summary>
        public static uint hsmGetManyRefItemCnt(CImportHelper.ESumTable eSumTable)
        {
            object[] v;
            bool f = EngineStore.TryGet("hsmGetManyRefItemCnt", out v, eSumTable);
            if (!f) return default(uint);
            return (uint)v[1];
        }

        /// <summary>hsmIsUseCondenseCondition (CLogTemplateSpec.cs:981)</summary>
        public static bool hsmIsUseCondenseCondition(CImportHelper.ESumTable eSumTable)
        {
            object[] v;
            bool f = EngineStore.TryGet("hsmIsUseCondenseCondition", out v, eSumTable);
            if (!f) return false;
            return true;
        }

        /// <summary>ListGetFlagShowDetail (CLogTemplateSpec.cs:985)</summary>
        public static bool ListGetFlagShowDetail()
        {
            object[] v;
            bool f = EngineStore.TryGet("ListGetFlagShowDetail", out v);
            if (!f) return false;
            return true;
        }

        /// <summary>hsmCrossGetFlagDoExpandCell (CLogTemplateSpec.cs:989)</summary>
        public static bool hsmCrossGetFlagDoExpandCell()
        {
            object[] v;
            bool f = EngineStore.TryGet("hsmCrossGetFlagDoExpandCell", out v);
            if (!f) return false;
            return true;
        }

        /// <summary>hsmIsShowSelector (CLogTemplateSpec.cs:993)</summary>
        public static bool hsmIsShowSelector(CImportHelper.ESumTable eSumTable)
        {
            object[] v;
            bool f = EngineStore.TryGet("hsmIsShowSelector", out v, eSumTable);
            if (!f) return false;
            return true;
        }

        /// <summary>hsmIsRecCndEnableOfDataSelector (CLogTemplateSpec.cs:997)</summary>
        public static bool hsmIsRecCndEnableOfDataSelector(CImportHelper.ESumTable eSumTable)
        {
            object[] v;
            bool f = EngineStore.TryGet("hsmIsRecCndEnableOfDataSelector", out v, eSumTable);
            if (!f) return false;
            return true;
        }

        /// <summary>CrossGetRowHierarchyCount (CLogTemplateSpec.cs:1001)</summary>
        public static uint CrossGetRowHierarchyCount()
        {
            CEngineCross cross = EngineCross();
            return cross == null ? 0u : (uint)cross.RowCols.Count;
        }

        /// <summary>CrossGetColumnHierarchyCount (CLogTemplateSpec.cs:1005)</summary>
        public static uint CrossGetColumnHierarchyCount()
        {
            CEngineCross cross = EngineCross();
            return cross == null ? 0u : (uint)cross.ColCols.Count;
        }

        /// <summary>hsmCrossGetPatternExpandHierarcyOnSide (CLogTemplateSpec.cs:1009)</summary>
        public static CImportHelper.EPatCross hsmCrossGetPatternExpandHierarcyOnSide(CImportHelper.ECrossDir eCrossDir)
        {
            object[] v;
            bool f = EngineStore.TryGet("hsmCrossGetPatternExpandHierarcyOnSide", out v, eCrossDir);
            if (!f) return default(CImportHelper.EPatCross);
            return (CImportHelper.EPatCross)v[1];
        }

        /// <summary>hsmCrossGetSumItemViewArrange (CLogTemplateSpec.cs:1017)</summary>
        public static bool hsmCrossGetSumItemViewArrange(ref CImportHelper.EArrangeSum eArrangeType)
        {
            CEngineCross cross = EngineCross();
            if (cross == null) return false;
            eArrangeType = cross.SumItemsInRows ? CImportHelper.EArrangeSum.eSumRowAndColumn : CImportHelper.EArrangeSum.eSumColumnAndRow;
            return true;
        }

        /// <summary>hsmCrossGetFlagShowTotal (CLogTemplateSpec.cs:1021)</summary>
        public static bool hsmCrossGetFlagShowTotal(CImportHelper.ECrossDir eCrossDir)
        {
            CEngineCross cross = EngineCross();
            return cross != null && (eCrossDir == CImportHelper.ECrossDir.HSM_COL ? cross.ShowColTotal : cross.ShowRowTotal);
        }

        /// <summary>hsmCrossGetFixedShowTotal (CLogTemplateSpec.cs:1029)</summary>
        public static bool hsmCrossGetFixedShowTotal(CImportHelper.ECrossDir eCrossDir)
        {
            object[] v;
            bool f = EngineStore.TryGet("hsmCrossGetFixedShowTotal", out v, eCrossDir);
            if (!f) return false;
            return true;
        }

        /// <summary>hsmCrossGetFlagAutoWidth (CLogTemplateSpec.cs:1036)</summary>
        public static bool hsmCrossGetFlagAutoWidth()
        {
            object[] v;
            bool f = EngineStore.TryGet("hsmCrossGetFlagAutoWidth", out v);
            if (!f) return false;
            return true;
        }

        /// <summary>ListGetHierarchy (CLogTemplateSpec.cs:1040)</summary>
        public static uint ListGetHierarchy(uint[] unHBtnCls, uint unHierarchyCount)
        {
            object[] v;
            bool f = EngineStore.TryGet("ListGetHierarchy", out v, unHierarchyCount);
            if (!f && EngineList() != null) { EngineStore.CopyTo(EngineList().HierarchyCols.ConvertAll(c => (uint)c).ToArray(), unHBtnCls); return (uint)Math.Min(unHierarchyCount, EngineList().HierarchyCols.Count); }
            if (!f) return default(uint);
            EngineStore.CopyTo(v[0], unHBtnCls);
            return (uint)v[2];
        }

        /// <summary>ListGetFlagAutoWidth (CLogTemplateSpec.cs:1044)</summary>
        public static bool ListGetFlagAutoWidth()
        {
            object[] v;
            bool f = EngineStore.TryGet("ListGetFlagAutoWidth", out v);
            if (!f) return false;
            return true;
        }

        /// <summary>CrossGetSumItemIdList (CLogTemplateSpec.cs:1054)</summary>
        public static uint CrossGetSumItemIdList(uint[] perunSumItemIdList, uint unSumItemCount)
        {
            CEngineCross cross = EngineCross();
            if (cross == null) return 0u;
            uint[] ids = cross.NumCols.ConvertAll(c => (uint)c).ToArray();
            EngineStore.CopyTo(ids, perunSumItemIdList);
            return (uint)ids.Length;
        }

        /// <summary>ListGetSumItemIdList (CLogTemplateSpec.cs:1063)</summary>
        public static uint ListGetSumItemIdList(uint[] perunSumItemIdList, uint unSumItemCount)
        {
            CEngineList list = EngineList();
            if (list == null) return 0u;
            uint[] ids = list.NumCols.ConvertAll(c => (uint)c).ToArray();
            EngineStore.CopyTo(ids, perunSumItemIdList);
            return (uint)ids.Length;
        }

        /// <summary>hsmGetSumIDsSumKind (CLogTemplateSpec.cs:1081)</summary>
        public static CImportHelper.EKindofSum hsmGetSumIDsSumKind(uint unSumItemId)
        {
            object[] v;
            bool f = EngineStore.TryGet("hsmGetSumIDsSumKind", out v, unSumItemId);
            if (!f) return default(CImportHelper.EKindofSum);
            return (CImportHelper.EKindofSum)v[1];
        }

        /// <summary>hsmIsShowChart (CLogTemplateSpec.cs:1204)</summary>
        public static bool hsmIsShowChart(CImportHelper.ESumTable eSumTable)
        {
            object[] v;
            bool f = EngineStore.TryGet("hsmIsShowChart", out v, eSumTable);
            if (!f) return false;
            return true;
        }

        /// <summary>GetChartType (CLogTemplateSpec.cs:1208)</summary>
        public static bool GetChartType(ref CImportHelper.EChartType eChartType)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetChartType", out v);
            if (!f) return false;
            eChartType = (CImportHelper.EChartType)v[0];
            return true;
        }

        /// <summary>hsmGetChartArrangeMode (CLogTemplateSpec.cs:1212)</summary>
        public static CImportHelper.EArrangeChart hsmGetChartArrangeMode(CImportHelper.ESumTable eSumTable)
        {
            object[] v;
            bool f = EngineStore.TryGet("hsmGetChartArrangeMode", out v, eSumTable);
            if (!f) return default(CImportHelper.EArrangeChart);
            return (CImportHelper.EArrangeChart)v[1];
        }

        /// <summary>GetFilterString (CParameterFileForm.Case.cs:204)</summary>
        public static string GetFilterString(CImportHelper.EFileFilterType eFileFilterType)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetFilterString", out v, eFileFilterType);
            if (!f) return null;
            return (string)v[1];
        }

        /// <summary>CheckhStructureInfo (CReadSrcData.cs:93)</summary>
        public static CImportHelper.EChkStructInfoError CheckhStructureInfo(ref uint nConst)
        {
            object[] v;
            bool f = EngineStore.TryGet("CheckhStructureInfo", out v);
            if (!f) return default(CImportHelper.EChkStructInfoError);
            nConst = (uint)v[0];
            return (CImportHelper.EChkStructInfoError)v[1];
        }

        /// <summary>GetProgressStatus (CReadSrcData.cs:126)</summary>
        public static uint GetProgressStatus()
        {
            object[] v;
            bool f = EngineStore.TryGet("GetProgressStatus", out v);
            if (!f) return default(uint);
            return (uint)v[0];
        }

        /// <summary>GetNameOfPresentProc (CReadSrcData.cs:133)</summary>
        public static IntPtr GetNameOfPresentProc()
        {
            object[] v;
            bool f = EngineStore.TryGet("GetNameOfPresentProc", out v);
            if (!f) return IntPtr.Zero;
            return EngineStore.NativeString(v[0]);
        }

        /// <summary>GetFinishStructureErr (CReadSrcData.cs:161)</summary>
        public static CImportHelper.ECreateTmpFileErr GetFinishStructureErr()
        {
            object[] v;
            bool f = EngineStore.TryGet("GetFinishStructureErr", out v);
            if (!f) return default(CImportHelper.ECreateTmpFileErr);
            return (CImportHelper.ECreateTmpFileErr)v[0];
        }

        /// <summary>GetBuildBtnErr (CReadSrcData.cs:162)</summary>
        public static CImportHelper.EMthRetOfBuildBtnInfo GetBuildBtnErr()
        {
            object[] v;
            bool f = EngineStore.TryGet("GetBuildBtnErr", out v);
            if (!f) return default(CImportHelper.EMthRetOfBuildBtnInfo);
            return (CImportHelper.EMthRetOfBuildBtnInfo)v[0];
        }

        /// <summary>SetSourceDataPassword (CReadSrcData.cs:527)</summary>
        public static bool SetSourceDataPassword(string strPassWord)
        {
            EngineStore.Set("SetSourceDataPassword", new object[] { strPassWord });
            return true;
        }

        /// <summary>GetFixedFileInfoCount (CReadSrcData.cs:584)</summary>
        public static uint GetFixedFileInfoCount()
        {
            object[] v;
            bool f = EngineStore.TryGet("GetFixedFileInfoCount", out v);
            if (!f) return default(uint);
            return (uint)v[0];
        }

        /// <summary>GetSchemaCount (CReadSrcData.cs:621)</summary>
        public static uint GetSchemaCount()
        {
            object[] v;
            bool f = EngineStore.TryGet("GetSchemaCount", out v);
            if (!f) return default(uint);
            return (uint)v[0];
        }

        /// <summary>GetSchemaInfo (CReadSrcData.cs:633)</summary>
        public static bool GetSchemaInfo(uint nSchema, StringBuilder sbName)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetSchemaInfo", out v, nSchema);
            if (!f) return false;
            sbName.Clear().Append((string)v[1]);
            return true;
        }

        /// <summary>SetSelectSchemaIndex (CReadSrcData.cs:657)</summary>
        public static bool SetSelectSchemaIndex(uint i)
        {
            EngineStore.Set("SetSelectSchemaIndex", new object[] { i });
            return true;
        }

        /// <summary>OpenThemeFile (CTemplateMngr.cs:145)</summary>
        public static bool OpenThemeFile(string strThemeFilePath)
        {
            object[] v;
            bool f = EngineStore.TryGet("OpenThemeFile", out v, strThemeFilePath);
            if (!f) return false;
            return true;
        }

        /// <summary>GetThemeCountInfo (CTemplateMngr.cs:155)</summary>
        public static bool GetThemeCountInfo(ref uint unThemeGroupCnt, ref uint unThemeCnt)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetThemeCountInfo", out v);
            if (!f) return false;
            unThemeGroupCnt = (uint)v[0];
            unThemeCnt = (uint)v[1];
            return true;
        }

        /// <summary>GetThemeIdInfo (CTemplateMngr.cs:173)</summary>
        public static bool GetThemeIdInfo(uint[] punThemeGroupIDs, uint[] punThemeIDs)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetThemeIdInfo", out v);
            if (!f) return false;
            EngineStore.CopyTo(v[0], punThemeGroupIDs);
            EngineStore.CopyTo(v[1], punThemeIDs);
            return true;
        }

        /// <summary>GetThemeGroupInfo (CTemplateMngr.cs:190)</summary>
        public static bool GetThemeGroupInfo(uint unThemeGroupID, ref uint unThemeGroupIDByID, StringBuilder objThemeGroupName, ref int nThemeGroupTypeIDByID, ref int nThemeTypeIDByID, ref uint unThemeTypeCntByID)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetThemeGroupInfo", out v, unThemeGroupID);
            if (!f) return false;
            unThemeGroupIDByID = (uint)v[1];
            nThemeGroupTypeIDByID = (int)v[3];
            nThemeTypeIDByID = (int)v[4];
            unThemeTypeCntByID = (uint)v[5];
            objThemeGroupName.Clear().Append((string)v[2]);
            return true;
        }

        /// <summary>GetThemeGroupIdInfoByID (CTemplateMngr.cs:194)</summary>
        public static bool GetThemeGroupIdInfoByID(uint unThemeGroupID, uint[] punThemeIDByID)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetThemeGroupIdInfoByID", out v, unThemeGroupID);
            if (!f) return false;
            EngineStore.CopyTo(v[1], punThemeIDByID);
            return true;
        }

        /// <summary>GetThemeDetailedInfo (CTemplateMngr.cs:247)</summary>
        public static bool GetThemeDetailedInfo(uint unThemeGroupID, StringBuilder objThemeGroupName, ref int nThemeGroupTypeIDByID, ref int nThemeTypeIDByID, StringBuilder sbCreateDatetime, StringBuilder sbUpdateDatetime, StringBuilder objThemeComment)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetThemeDetailedInfo", out v, unThemeGroupID);
            if (!f) return false;
            nThemeGroupTypeIDByID = (int)v[2];
            nThemeTypeIDByID = (int)v[3];
            objThemeGroupName.Clear().Append((string)v[1]);
            sbCreateDatetime.Clear().Append((string)v[4]);
            sbUpdateDatetime.Clear().Append((string)v[5]);
            objThemeComment.Clear().Append((string)v[6]);
            return true;
        }

        /// <summary>GetThemeRowHierarchyCnt (CTemplateMngr.cs:272)</summary>
        public static bool GetThemeRowHierarchyCnt(uint unThemeGroupID, ref uint unRow)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetThemeRowHierarchyCnt", out v, unThemeGroupID);
            if (!f) return false;
            unRow = (uint)v[1];
            return true;
        }

        /// <summary>GetThemeColHierarchyCnt (CTemplateMngr.cs:278)</summary>
        public static bool GetThemeColHierarchyCnt(uint unThemeGroupID, ref uint unCol)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetThemeColHierarchyCnt", out v, unThemeGroupID);
            if (!f) return false;
            unCol = (uint)v[1];
            return true;
        }

        /// <summary>GetThemeGraphLayout (CTemplateMngr.cs:284)</summary>
        public static bool GetThemeGraphLayout(uint unThemeGroupID, ref CImportHelper.EGraphDisp eEraphDisp)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetThemeGraphLayout", out v, unThemeGroupID);
            if (!f) return false;
            eEraphDisp = (CImportHelper.EGraphDisp)v[1];
            return true;
        }

        /// <summary>GetThemeSelectorCnt (CTemplateMngr.cs:294)</summary>
        public static bool GetThemeSelectorCnt(uint unThemeGroupID, ref uint unSelectorCnt)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetThemeSelectorCnt", out v, unThemeGroupID);
            if (!f) return false;
            unSelectorCnt = (uint)v[1];
            return true;
        }

        /// <summary>GetThemeSelectorItem (CTemplateMngr.cs:305)</summary>
        public static bool GetThemeSelectorItem(uint unThemeGroupID, uint j, ref uint unBtnClsId, StringBuilder strBtnName, ref uint unPartsId)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetThemeSelectorItem", out v, unThemeGroupID, j);
            if (!f) return false;
            unBtnClsId = (uint)v[2];
            unPartsId = (uint)v[4];
            strBtnName.Clear().Append((string)v[3]);
            return true;
        }

        /// <summary>CloseThemeFile (CTemplateMngr.cs:339)</summary>
        public static bool CloseThemeFile()
        {
            object[] v;
            bool f = EngineStore.TryGet("CloseThemeFile", out v);
            if (!f) return false;
            return true;
        }

        /// <summary>ThemeFileOpen (CTemplateMngr.cs:369)</summary>
        public static bool ThemeFileOpen(string strPathTemplate, out CImportHelper.EStageErr eStageErr)
        {
            // the template list in the file (CImportHelper.Engine.OutputJob.cs)
            eStageErr = CImportHelper.EStageErr.STAGE_ErrNone;
            if (File.Exists(strPathTemplate) && EngineLoadThemeFile(strPathTemplate)) return true;
            object[] v;
            bool f = EngineStore.TryGet("ThemeFileOpen", out v, strPathTemplate);
            eStageErr = f ? (CImportHelper.EStageErr)v[1] : default(CImportHelper.EStageErr);
            if (!f) return false;
            return true;
        }

        /// <summary>RetIdTblIncludeTkg (CTemplateMngr.cs:384)</summary>
        public static bool RetIdTblIncludeTkg(int nKind, uint[] punIDs)
        {
            object[] v;
            bool f = EngineStore.TryGet("RetIdTblIncludeTkg", out v, nKind);
            if (!f) return false;
            EngineStore.CopyTo(v[1], punIDs);
            return true;
        }

        /// <summary>RetTkInfo (CTemplateMngr.cs:412)</summary>
        public static bool RetTkInfo(uint unID, StringBuilder sbName, ref uint unType, ref uint unGroup, StringBuilder sbCreateDatetime, StringBuilder sbUpdateDatetime, StringBuilder sbComment)
        {
            object[] v;
            bool f = EngineStore.TryGet("RetTkInfo", out v, unID);
            if (!f) return false;
            unType = (uint)v[2];
            unGroup = (uint)v[3];
            sbName.Clear().Append((string)v[1]);
            sbCreateDatetime.Clear().Append((string)v[4]);
            sbUpdateDatetime.Clear().Append((string)v[5]);
            sbComment.Clear().Append((string)v[6]);
            return true;
        }

        /// <summary>RetRowHierarchyCnt (CTemplateMngr.cs:434)</summary>
        public static bool RetRowHierarchyCnt(uint unID, ref uint unRowCnt)
        {
            object[] v;
            bool f = EngineStore.TryGet("RetRowHierarchyCnt", out v, unID);
            if (!f) return false;
            unRowCnt = (uint)v[1];
            return true;
        }

        /// <summary>RetColHierarchyCnt (CTemplateMngr.cs:441)</summary>
        public static bool RetColHierarchyCnt(uint unID, ref uint unColCnt)
        {
            object[] v;
            bool f = EngineStore.TryGet("RetColHierarchyCnt", out v, unID);
            if (!f) return false;
            unColCnt = (uint)v[1];
            return true;
        }

        /// <summary>RetGraphLayout (CTemplateMngr.cs:448)</summary>
        public static bool RetGraphLayout(uint unID, ref CImportHelper.EGraphDisp eGraphLayout)
        {
            object[] v;
            bool f = EngineStore.TryGet("RetGraphLayout", out v, unID);
            if (!f) return false;
            eGraphLayout = (CImportHelper.EGraphDisp)v[1];
            return true;
        }

        /// <summary>RetSelectorCnt (CTemplateMngr.cs:456)</summary>
        public static bool RetSelectorCnt(uint unID, ref uint unSelectorCnt)
        {
            object[] v;
            bool f = EngineStore.TryGet("RetSelectorCnt", out v, unID);
            if (!f) return false;
            unSelectorCnt = (uint)v[1];
            return true;
        }

        /// <summary>RetSelectorItem_PartsID (CTemplateMngr.cs:463)</summary>
        public static bool RetSelectorItem_PartsID(uint unID, uint k, ref uint unBtnClsId, StringBuilder sbSelectorName, ref uint unPartsId)
        {
            object[] v;
            bool f = EngineStore.TryGet("RetSelectorItem_PartsID", out v, unID, k);
            if (!f) return false;
            unBtnClsId = (uint)v[2];
            unPartsId = (uint)v[4];
            sbSelectorName.Clear().Append((string)v[3]);
            return true;
        }

        /// <summary>GetHitCndWatchesOfBtn (CVisualButton.cs:764)</summary>
        public static bool GetHitCndWatchesOfBtn(uint unBtnClsID, uint unBtnID, uint[] CndWatchIDs, int nListMax, ref uint ListSize)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetHitCndWatchesOfBtn", out v, unBtnClsID, unBtnID, nListMax);
            if (!f) return false;
            ListSize = (uint)v[4];
            EngineStore.CopyTo(v[2], CndWatchIDs);
            return true;
        }

        /// <summary>GetNameOfBtnCndWatch (CVisualButton.cs:784)</summary>
        public static bool GetNameOfBtnCndWatch(uint unCndWatchID, out IntPtr pString)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetNameOfBtnCndWatch", out v, unCndWatchID);
            pString = f ? EngineStore.NativeString(v[1]) : IntPtr.Zero;
            if (!f) return false;
            return true;
        }

        /// <summary>GetBtnSelModeOfBtnClass (CVisualButton.cs:1016)</summary>
        public static bool GetBtnSelModeOfBtnClass(uint unBtnClsID, ref CImportHelper.EBtnSelMode eBtnSelMode)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetBtnSelModeOfBtnClass", out v, unBtnClsID);
            if (!f) return false;
            eBtnSelMode = (CImportHelper.EBtnSelMode)v[1];
            return true;
        }

        /// <summary>hsmCrossGetManyRefItemDataString (SCOutputCommon.cs:49)</summary>
        public static bool hsmCrossGetManyRefItemDataString(CImportHelper.ECrossDir eCrossDir, uint unCellNo, uint unFloor, int nIndex, out IntPtr ptr)
        {
            object[] v;
            bool f = EngineStore.TryGet("hsmCrossGetManyRefItemDataString", out v, eCrossDir, unCellNo, unFloor, nIndex);
            ptr = f ? EngineStore.NativeString(v[4]) : IntPtr.Zero;
            if (!f) return false;
            return true;
        }

        /// <summary>hsmCrossExpGetManyRefItemDataString (SCOutputCommon.cs:79)</summary>
        public static bool hsmCrossExpGetManyRefItemDataString(CImportHelper.ECrossDir eCrossDir, uint unCellNo, uint unFloor, int nIndex, out IntPtr ptr)
        {
            object[] v;
            bool f = EngineStore.TryGet("hsmCrossExpGetManyRefItemDataString", out v, eCrossDir, unCellNo, unFloor, nIndex);
            ptr = f ? EngineStore.NativeString(v[4]) : IntPtr.Zero;
            if (!f) return false;
            return true;
        }

        /// <summary>hsmCrossGetItemDataString (SCOutputCommon.cs:219)</summary>
        public static IntPtr hsmCrossGetItemDataString(CImportHelper.ECrossDir eCrossDir, uint unNum, uint unFloor)
        {
            return EngineStore.NativeString(CrossHeaderName(eCrossDir, false, unNum, unFloor));
        }

        /// <summary>hsmCrossExpGetItemDataString (SCOutputCommon.cs:233)</summary>
        public static IntPtr hsmCrossExpGetItemDataString(CImportHelper.ECrossDir eCrossDir, uint unNum, uint unFloor)
        {
            return EngineStore.NativeString(CrossHeaderName(eCrossDir, true, unNum, unFloor));
        }

        /// <summary>hsmCrossGetSumItemString (SCOutputCommon.cs:266)</summary>
        public static IntPtr hsmCrossGetSumItemString(CImportHelper.ECrossDir eCrossDir, uint unCount)
        {
            return CrossSumItemName(eCrossDir, unCount);
        }

        /// <summary>hsmCrossGetRowTotalSumItemString (SCOutputCommon.cs:296)</summary>
        public static IntPtr hsmCrossGetRowTotalSumItemString(CImportHelper.ECrossDir eCrossDir, uint unCount)
        {
            return CrossSumItemName(eCrossDir, unCount);
        }

        /// <summary>hsmCrossGetColTotalSumItemString (SCOutputCommon.cs:299)</summary>
        public static IntPtr hsmCrossGetColTotalSumItemString(CImportHelper.ECrossDir eCrossDir, uint unCount)
        {
            return CrossSumItemName(eCrossDir, unCount);
        }

        /// <summary>hsmCrossGetSumValueStringAndColor (SCOutputCommon.cs:332)</summary>
        public static bool hsmCrossGetSumValueStringAndColor(uint unRowNum, uint unColNum, uint unRowNumericCnt, uint unColNumericCnt, out IntPtr ptrCellData, ref CImportHelper.EHorizontalAlign eHAlign, ref int iColorAttr)
        {
            return CrossValueString(false, unRowNum, unColNum, unRowNumericCnt, unColNumericCnt, out ptrCellData, ref eHAlign, ref iColorAttr);
        }

        /// <summary>hsmCrossExpGetSumValueStringAndColor (SCOutputCommon.cs:354)</summary>
        public static bool hsmCrossExpGetSumValueStringAndColor(uint unRowNum, uint unColNum, uint unRowNumericCnt, uint unColNumericCnt, out IntPtr ptrCellData, ref CImportHelper.EHorizontalAlign eHAlign, ref int iColorAttr)
        {
            return CrossValueString(true, unRowNum, unColNum, unRowNumericCnt, unColNumericCnt, out ptrCellData, ref eHAlign, ref iColorAttr);
        }

        /// <summary>ListGetColDataStringAndColor (SCOutputCommon.cs:373)</summary>
        public static bool ListGetColDataStringAndColor(uint unRowNo, uint unColNo, out IntPtr ptrCellData, ref CImportHelper.EHorizontalAlign eHalign, ref int iColorAttr)
        {
            string str = ListCell(unRowNo, unColNo);
            ptrCellData = EngineStore.NativeString(str);
            if (str == null) return false;
            double d;
            bool fNum = EngineList().NumCols.Contains((int)unColNo);
            if (fNum && IsEngineNumber(str, out d)) ptrCellData = EngineStore.NativeString(EngineFormatValue(d, unColNo));
            eHalign = fNum ? CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT : CImportHelper.EHorizontalAlign.HSM_HALIGN_LEFT;
            iColorAttr = System.Drawing.Color.Black.ToArgb();
            return true;
        }

        /// <summary>hsmCrossGetTotalValueStringAndColor (SCOutputCommon.cs:393)</summary>
        public static bool hsmCrossGetTotalValueStringAndColor(CImportHelper.ECrossDir eCrossDir, uint unNum, uint unRowNumericCnt, uint unColNumericCnt, out IntPtr ptrCellData, ref CImportHelper.EHorizontalAlign eHalign, ref int iColorAttr)
        {
            // 行方向 (HSM_ROW): unNum 列の全行の合計 / 列方向 (HSM_COL): unNum 行の全列の合計
            bool fRow = eCrossDir == CImportHelper.ECrossDir.HSM_ROW;
            return CrossValueString(false, fRow ? uint.MaxValue : unNum, fRow ? unNum : uint.MaxValue, unRowNumericCnt, unColNumericCnt, out ptrCellData, ref eHalign, ref iColorAttr);
        }

        /// <summary>hsmCrossExpGetTotalValueStringAndColor (SCOutputCommon.cs:413)</summary>
        public static bool hsmCrossExpGetTotalValueStringAndColor(CImportHelper.ECrossDir eCrossDir, uint unNum, uint unRowNumericCnt, uint unColNumericCnt, out IntPtr ptrCellData, ref CImportHelper.EHorizontalAlign eHalign, ref int iColorAttr)
        {
            bool fRow = eCrossDir == CImportHelper.ECrossDir.HSM_ROW;
            return CrossValueString(true, fRow ? uint.MaxValue : unNum, fRow ? unNum : uint.MaxValue, unRowNumericCnt, unColNumericCnt, out ptrCellData, ref eHalign, ref iColorAttr);
        }

        /// <summary>hsmCrossGetAllTotalValueStringAndColor (SCOutputCommon.cs:431)</summary>
        public static bool hsmCrossGetAllTotalValueStringAndColor(uint unRowNumericCnt, uint unColNumericCnt, out IntPtr ptrCellData, ref CImportHelper.EHorizontalAlign eHalign, ref int iColorAttr)
        {
            return CrossValueString(false, uint.MaxValue, uint.MaxValue, unRowNumericCnt, unColNumericCnt, out ptrCellData, ref eHalign, ref iColorAttr);
        }

        /// <summary>hsmCrossExpGetAllTotalValueStringAndColor (SCOutputCommon.cs:449)</summary>
        public static bool hsmCrossExpGetAllTotalValueStringAndColor(uint unRowNumericCnt, uint unColNumericCnt, out IntPtr ptrCellData, ref CImportHelper.EHorizontalAlign eHalign, ref int iColorAttr)
        {
            return CrossValueString(true, uint.MaxValue, uint.MaxValue, unRowNumericCnt, unColNumericCnt, out ptrCellData, ref eHalign, ref iColorAttr);
        }

        /// <summary>ListGetColManyRefDataString (SCOutputCommon.cs:503)</summary>
        public static bool ListGetColManyRefDataString(uint unRowNo, uint unColNo, int nIndex, out IntPtr ptr)
        {
            object[] v;
            bool f = EngineStore.TryGet("ListGetColManyRefDataString", out v, unRowNo, unColNo, nIndex);
            ptr = f ? EngineStore.NativeString(v[3]) : IntPtr.Zero;
            if (!f) return false;
            return true;
        }

        /// <summary>ListGetDisplayItemsCount (SCOutputCommon.cs:531)</summary>
        public static bool ListGetDisplayItemsCount(ref uint unDisplayColCount)
        {
            CEngineList list = EngineList();
            if (list == null) return false;
            unDisplayColCount = (uint)list.Header.Count;
            return true;
        }

        /// <summary>ListGetColItemId (SCOutputCommon.cs:537)</summary>
        public static bool ListGetColItemId(uint unDisplayColIndex, ref uint unBtnClsId, ref CImportHelper.EItemAtrb eItemAtrb)
        {
            CEngineList list = EngineList();
            if (list == null || unDisplayColIndex >= list.Header.Count) return false;
            unBtnClsId = unDisplayColIndex;
            eItemAtrb = list.NumCols.Contains((int)unDisplayColIndex) ? CImportHelper.EItemAtrb.HSM_ATRB_NUM : CImportHelper.EItemAtrb.HSM_ATRB_BTN;
            return true;
        }

        /// <summary>ListGetHierarchyCount (SCOutputCommon.cs:541)</summary>
        public static uint ListGetHierarchyCount()
        {
            object[] v;
            bool f = EngineStore.TryGet("ListGetHierarchyCount", out v);
            if (!f && EngineList() != null) return (uint)EngineList().HierarchyCols.Count;
            if (!f) return default(uint);
            return (uint)v[0];
        }

        /// <summary>ListGetCountTotalLinesNoCheck (SCOutputCommon.cs:565)</summary>
        public static bool ListGetCountTotalLinesNoCheck(uint unHierarchyIndex, ref uint TotalLinesCount, ref uint checkCount)
        {
            object[] v;
            bool f = EngineStore.TryGet("ListGetCountTotalLinesNoCheck", out v, unHierarchyIndex);
            if (!f) return false;
            TotalLinesCount = (uint)v[1];
            checkCount = (uint)v[2];
            return true;
        }

        /// <summary>ListGetTotalLinesPos (SCOutputCommon.cs:570)</summary>
        public static bool ListGetTotalLinesPos(uint unHierarchyIndex, uint[] unTotalRowList, uint TotalLinesCount)
        {
            object[] v;
            bool f = EngineStore.TryGet("ListGetTotalLinesPos", out v, unHierarchyIndex, TotalLinesCount);
            if (!f) return false;
            EngineStore.CopyTo(v[1], unTotalRowList);
            return true;
        }

        /// <summary>ListGetRowType (SCOutputCommon.cs:613)</summary>
        public static bool ListGetRowType(uint unRowNo, ref CImportHelper.ELinesType eLinesType, ref uint unCellIndex)
        {
            CEngineList list = EngineList();
            if (list == null || unRowNo >= list.Rows.Count) return false;
            eLinesType = CImportHelper.ELinesType.HSM_ELINETYPE_NORMAL;
            unCellIndex = 0;
            return true;
        }

        /// <summary>ListIsExpandableCell (SCOutputCommon.cs:628)</summary>
        public static bool ListIsExpandableCell(uint unRowNo, uint unRowOrder, ref uint unFloor, ref bool flgExpanableCell, ref bool flgManyChilds)
        {
            object[] v;
            bool f = EngineStore.TryGet("ListIsExpandableCell", out v, unRowNo, unRowOrder);
            if (!f) return false;
            unFloor = (uint)v[2];
            flgExpanableCell = (bool)v[3];
            flgManyChilds = (bool)v[4];
            return true;
        }

        /// <summary>ListGetFlagEnableExpandView (SCOutputCommon.cs:665)</summary>
        public static bool ListGetFlagEnableExpandView()
        {
            object[] v;
            bool f = EngineStore.TryGet("ListGetFlagEnableExpandView", out v);
            if (!f) return false;
            return true;
        }

        /// <summary>ListGetRowTypePlus (SCOutputCommon.cs:704)</summary>
        public static bool ListGetRowTypePlus(uint unRowNo, ref CImportHelper.ELinesType eLinesType, ref uint unCellIndex, ref uint unFloor)
        {
            object[] v;
            bool f = EngineStore.TryGet("ListGetRowTypePlus", out v, unRowNo);
            if (!f) return false;
            eLinesType = (CImportHelper.ELinesType)v[1];
            unCellIndex = (uint)v[2];
            unFloor = (uint)v[3];
            return true;
        }

        /// <summary>ListIsExpandableCellAtFloor (SCOutputCommon.cs:719)</summary>
        public static bool ListIsExpandableCellAtFloor(uint unRowNo, uint unFloor, ref bool flgExpanableCell, ref bool flgManyChilds)
        {
            object[] v;
            bool f = EngineStore.TryGet("ListIsExpandableCellAtFloor", out v, unRowNo, unFloor);
            if (!f) return false;
            flgExpanableCell = (bool)v[2];
            flgManyChilds = (bool)v[3];
            return true;
        }

        /// <summary>ListGetColItemAtrb (SCOutputCommon.cs:767)</summary>
        public static bool ListGetColItemAtrb(uint unColNo, ref CImportHelper.EItemAtrb eItemAtrb)
        {
            uint unId = 0;
            return ListGetColItemId(unColNo, ref unId, ref eItemAtrb);
        }

        /// <summary>ListGetTotalLineInfo (SCOutputCommon.cs:778)</summary>
        public static bool ListGetTotalLineInfo(uint unRowNo, ref uint unTotalBtnCells, out IntPtr ptrCellData)
        {
            object[] v;
            bool f = EngineStore.TryGet("ListGetTotalLineInfo", out v, unRowNo);
            ptrCellData = f ? EngineStore.NativeString(v[2]) : IntPtr.Zero;
            if (!f) return false;
            unTotalBtnCells = (uint)v[1];
            return true;
        }

        /// <summary>ListGetTotalColDataString (SCOutputCommon.cs:783)</summary>
        public static bool ListGetTotalColDataString(uint unColNo, out IntPtr ptrCellData, ref CImportHelper.EHorizontalAlign eHalign, ref int iColorAttr)
        {
            object[] v;
            bool f = EngineStore.TryGet("ListGetTotalColDataString", out v, unColNo);
            ptrCellData = f ? EngineStore.NativeString(v[1]) : IntPtr.Zero;
            if (!f) return false;
            eHalign = (CImportHelper.EHorizontalAlign)v[2];
            iColorAttr = (int)v[3];
            return true;
        }

        /// <summary>ListIsSameDataOverheadCell (SCOutputCommon.cs:829)</summary>
        public static bool ListIsSameDataOverheadCell(uint unRowNo, uint unColNo)
        {
            object[] v;
            bool f = EngineStore.TryGet("ListIsSameDataOverheadCell", out v, unRowNo, unColNo);
            // not given: whether the loaded list's cell holds the same data as the cell above it
            if (!f && EngineList() != null) return unRowNo > 0 && ListCell(unRowNo, unColNo) != null && ListCell(unRowNo, unColNo) == ListCell(unRowNo - 1, unColNo);
            if (!f) return false;
            return true;
        }

        /// <summary>GetDataItemName (SCOutputCommon.cs:937)</summary>
        public static IntPtr GetDataItemName(uint unSelectorTargetBtnClsId)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetDataItemName", out v, unSelectorTargetBtnClsId);
            if (!f) return IntPtr.Zero;
            return EngineStore.NativeString(v[1]);
        }

        /// <summary>GetDataItemType (SCOutputCommon.cs:943)</summary>
        public static CImportHelper.EDataItemType GetDataItemType(uint unSelectorTargetBtnClsId)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetDataItemType", out v, unSelectorTargetBtnClsId);
            if (!f) return default(CImportHelper.EDataItemType);
            return (CImportHelper.EDataItemType)v[1];
        }

        /// <summary>hsmGetDispBtnCountOfDataSelector (SCOutputCommon.cs:952)</summary>
        public static bool hsmGetDispBtnCountOfDataSelector(CImportHelper.ESumTable eSumTable, uint unSelectorTargetBtnClsId, ref uint unBtnCnt)
        {
            object[] v;
            bool f = EngineStore.TryGet("hsmGetDispBtnCountOfDataSelector", out v, eSumTable, unSelectorTargetBtnClsId);
            if (!f) return false;
            unBtnCnt = (uint)v[2];
            return true;
        }

        /// <summary>hsmGetBtnOrdListOfDataSelector (SCOutputCommon.cs:956)</summary>
        public static bool hsmGetBtnOrdListOfDataSelector(CImportHelper.ESumTable eSumTable, uint unSelectorTargetBtnClsId, uint[] unBtnClsIDList, uint unBtnCnt, ref uint unCount)
        {
            object[] v;
            bool f = EngineStore.TryGet("hsmGetBtnOrdListOfDataSelector", out v, eSumTable, unSelectorTargetBtnClsId, unBtnCnt);
            if (!f) return false;
            unCount = (uint)v[4];
            EngineStore.CopyTo(v[2], unBtnClsIDList);
            return true;
        }

        /// <summary>hsmGetBtnDataName (SCOutputCommon.cs:960)</summary>
        public static IntPtr hsmGetBtnDataName(uint unSelectorTargetBtnClsId, uint unBtnID)
        {
            object[] v;
            bool f = EngineStore.TryGet("hsmGetBtnDataName", out v, unSelectorTargetBtnClsId, unBtnID);
            if (!f) return IntPtr.Zero;
            return EngineStore.NativeString(v[2]);
        }

        /// <summary>hsmGetDispPartsBtnCount (SCOutputCommon.cs:969)</summary>
        public static bool hsmGetDispPartsBtnCount(CImportHelper.ESumTable eSumTable, uint unSelectorTargetBtnClsId, uint unPartsId, ref uint unBtnCnt)
        {
            object[] v;
            bool f = EngineStore.TryGet("hsmGetDispPartsBtnCount", out v, eSumTable, unSelectorTargetBtnClsId, unPartsId);
            if (!f) return false;
            unBtnCnt = (uint)v[3];
            return true;
        }

        /// <summary>hsmGetPartsBtnOrdList (SCOutputCommon.cs:971)</summary>
        public static bool hsmGetPartsBtnOrdList(CImportHelper.ESumTable eSumTable, uint unSelectorTargetBtnClsId, uint unPartsId, uint[] unBtnClsIDList, uint unBtnCnt, ref uint unCount)
        {
            object[] v;
            bool f = EngineStore.TryGet("hsmGetPartsBtnOrdList", out v, eSumTable, unSelectorTargetBtnClsId, unPartsId, unBtnCnt);
            if (!f) return false;
            unCount = (uint)v[5];
            EngineStore.CopyTo(v[3], unBtnClsIDList);
            return true;
        }

        /// <summary>GetRefBtnClsIDOfDateVirBtnClass (SCOutputCommon.cs:1008)</summary>
        public static bool GetRefBtnClsIDOfDateVirBtnClass(uint unSelectorTargetBtnClsId, ref uint unOriginalBtnClsId)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetRefBtnClsIDOfDateVirBtnClass", out v, unSelectorTargetBtnClsId);
            if (!f) return false;
            unOriginalBtnClsId = (uint)v[1];
            return true;
        }

        /// <summary>GetRefBtnClsIDOfTimeVirBtnClass (SCOutputCommon.cs:1012)</summary>
        public static bool GetRefBtnClsIDOfTimeVirBtnClass(uint unSelectorTargetBtnClsId, ref uint unOriginalBtnClsId)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetRefBtnClsIDOfTimeVirBtnClass", out v, unSelectorTargetBtnClsId);
            if (!f) return false;
            unOriginalBtnClsId = (uint)v[1];
            return true;
        }

        /// <summary>hsmGetPartsBtnNameInSelector (SCOutputCommon.cs:1023)</summary>
        public static IntPtr hsmGetPartsBtnNameInSelector(CImportHelper.ESumTable eSumTable, uint unOriginalBtnClsId, uint unPartsId, uint unBtnID)
        {
            object[] v;
            bool f = EngineStore.TryGet("hsmGetPartsBtnNameInSelector", out v, eSumTable, unOriginalBtnClsId, unPartsId, unBtnID);
            if (!f) return IntPtr.Zero;
            return EngineStore.NativeString(v[4]);
        }

    }
}
