/*
 * Collects statistics about one data-file load into a dictionary keyed by EItemID and appends them
 * as one CSV row to a per-user log file, which UploadLog later posts to a server and deletes once
 * the upload succeeds. SetOpenFileInfo records file-level facts: type, hashed path, UNC and
 * public-folder flags, receive time, size and filter use. GetFileLoadInfo does nothing unless
 * IsOutputLog was set true; otherwise it pulls hashed machine identifiers, column counts, type and
 * attribute counts, button statistics and timings from CImportHelper. WriteLog then stamps the
 * entry time and writes the dictionary out in enum order, leaving an empty field for every item
 * never set. Failures while writing or uploading go to the application event log instead of being
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    /// --------------------------------------------------------------------
    /// <summary>
    ///     ファイルロードログ管理情報クラス </summary>
    /// <remarks>
    ///     ファイルロードに関するログ情報を管理する。</remarks>
    /// --------------------------------------------------------------------
    public class CLogFiileLoad
    {
        #region - 列挙型 -

        /// <summary>
        /// The declared order of these members is the column order of every CSV row, because
        /// WriteLog walks Enum.GetValues and the implicit values rise in declaration order.
        /// Inserting, removing or reordering members therefore shifts the columns of rows written
        /// afterwards relative to rows already in the file.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EItemID
        {
            [EnumDisplayName("エントリー日時")]                           DateTime,
            [EnumDisplayName("MACアドレス")]                              PhysicalAddress,
            [EnumDisplayName("分析ID")]                                   AnalysisID,
            [EnumDisplayName("データファイル")]                           FileName,
            [EnumDisplayName("データファイルの種類")]                     SourceFileType,
            [EnumDisplayName("データファイルのレコード数")]               RecCountOfSrcData,
            [EnumDisplayName("ファイルサイズ")]                           FileSize,
            [EnumDisplayName("基本列の数")]                               SourceDataColNum,
            [EnumDisplayName("加工列の数")]                               ProcessDataColNum,
            [EnumDisplayName("文字型の数")]                               TypeSringCount,
            [EnumDisplayName("数値型の数")]                               TypeNumberCount,
            [EnumDisplayName("日付型の数")]                               TypeDateCount,
            [EnumDisplayName("時間型の数")]                               TypeTimeCount,
            [EnumDisplayName("分析項目の数")]                             AtrButtonCount,
            [EnumDisplayName("数値項目の数")]                             AtrNumberCount,
            [EnumDisplayName("参照項目の数")]                             AtrReferenceCount,
            [EnumDisplayName("無効項目の数")]                             AtrInvalidCount,
            [EnumDisplayName("分析項目文字型の数")]                       Button_String,
            [EnumDisplayName("分析項目数値型の数")]                       Button_Number,
            [EnumDisplayName("分析項目日付型の数")]                       Button_Date,
            [EnumDisplayName("分析項目時間型の数")]                       Button_Time,
            [EnumDisplayName("参照項目文字型の数")]                       Reference_String,
            [EnumDisplayName("参照項目数値型の数")]                       Reference_Number,
            [EnumDisplayName("参照項目日付型の数")]                       Reference_Date,
            [EnumDisplayName("参照項目時間型の数")]                       Reference_Time,
            [EnumDisplayName("分析項目列の最大ボタン数")]                 MaxBtnCountOfBtnClass,
            [EnumDisplayName("分析項目列の平均ボタン数")]                 AverageBtnCountOfBtnClass,
            [EnumDisplayName("UNC")]                                      IsUNC,
            [EnumDisplayName("パブリックフォルダーか否か")]                 IsPublicFolder,
            [EnumDisplayName("受信に要した時間")]                         ReceiveTime,
            [EnumDisplayName("データフィルターが使用されたか否か")]         FilterdFileLoaded,
            [EnumDisplayName("ファイル読み込み処理時間")] Clock_CopyCoreDataMngr,
            [EnumDisplayName("コア集計オブジェクト生成処理時間")] Clock_CreateCoreSumMngr,
            [EnumDisplayName("数値データ処理(コア集計)時間")] Ckock_AdjstAccordingToChangeSrcDataMngrCoreSumMngr,
            [EnumDisplayName("数値データ処理(BUIデータ管理)時間")] Ckock_AdjstAccordingToChangeSrcDataMngrBUIDataMngr,
            [EnumDisplayName("ボタン生成処理時間")] Clock_BuildBtnInfo,
            [EnumDisplayName("ヘルパ集計管理の更新処理時間")] Clock_SumMngrAdjstAccordingToChangeDataMngr,
            [EnumDisplayName("集計管理情報データ準備処理時間")] Clock_SumMngrStartUp,
            /// <summary>
            /// Sentinel that must stay last: when WriteLog reaches it, it drops the trailing comma,
            /// ends the row with CRLF and breaks, so any member declared after it would never be
            /// written.
            /// </summary>
            [EnumDisplayName("改行コード格納用")]                     CRLF,
        }

        #endregion

        #region - 定数 -

        /// <summary>
        /// Joined onto the client user log folder by GetLogPath; every CLogFiileLoad instance and
        /// UploadLog use this same file.
        /// </summary>
        const string STR_FILE_NAME = "FileLoad.csv";            // ファイル名
        /// <summary>
        /// Endpoint that UploadLog sends the whole log file to; it is built once when the type is
        /// initialized.
        /// </summary>
        static readonly string STR_UPLOAD_URL = 
            string.Format(@"http://{0}/upload_filelog.php", "203.0.113.10");
        /// <summary>
        /// Passed unchanged to CCommonFile.UploadClientLog for each upload attempt.
        /// </summary>
        const int TIMEOUT            = 5000;                    // 接続のタイムアウト時間[単位：msec]

#endregion

#region - メンバ変数 -

        /// <summary>
        /// Holds at most one value per item, because AddLogInfo replaces existing keys; WriteLog
        /// reads it in enum order, so the order in which items are added does not matter.
        /// </summary>
        private Dictionary<EItemID, string> m_dicLogInfo = new Dictionary<EItemID, string>();   // 出力するログ情報

        /// <summary>
        /// Resolved once in the constructor; it stays empty when GetLogPath cannot obtain the log
        /// folder.
        /// </summary>
        private string m_strPathLog           = String.Empty;  // ログファイルのパス
        /// <summary>
        /// After a successful lookup in GetFileLoadInfo this holds the SHA-2 hash, and that hash
        /// rather than the raw address is what feeds the analysis ID.
        /// </summary>
        private string m_strPhysicalAddress   = String.Empty;  // クライアントPCの物理アドレス
        /// <summary>
        /// Hash of the hashed address, the session ID and the session start ticks concatenated, so
        /// the same machine and session give the same ID.
        /// </summary>
        private string m_strAnalysisID        = String.Empty;  // 分析時に一意に識別するID
        /// <summary>
        /// Gate checked by both WriteLog and GetFileLoadInfo; it starts false, so nothing is
        /// collected or written until a caller sets IsOutputLog.
        /// </summary>
        private bool m_IsOutputLog            = false;         // ログを出力するか否か
        /// <summary>
        /// Starts as a default instance and is replaced only when SetOpenFileInfo accepts a
        /// non-null, non-.dtmx argument.
        /// </summary>
        private COpenFileInfo m_COpenFileInfo = new COpenFileInfo();

        /// <summary>
        /// Keeps CImportHelper.INIT_RECNO until GetFileLoadInfo reads the real record count.
        /// </summary>
        uint m_unRecCountOfSrcData    = CImportHelper.INIT_RECNO;
        /// <summary>
        /// The base and processed column counts are filled by ref from CImportHelper and bound the
        /// two column scans in GetDataDefineSpec. Base columns are indices 0 to base-1, and
        /// processed columns follow directly after them.
        /// </summary>
        uint m_unSourceDataColNum     = 0;
        uint m_unProcessDataColNum    = 0;
        uint m_unTypeSringCount       = 0;
        uint m_unTypeNumberCount      = 0;
        uint m_unTypeDateCount        = 0;
        uint m_unTypeTimeCount        = 0;
        uint m_unAtrButtonCount       = 0;
        uint m_unAtrNumberCount       = 0;
        uint m_unAtrReferenceCount    = 0;
        uint m_unAtrInvalidCount      = 0;
        /// <summary>
        /// The eight Button_ and Reference_ tallies are incremented in GetDataDefineSpec, one per
        /// column whose attribute is button or reference and whose type is string, number, date or
        /// time.
        /// </summary>
        uint m_unButton_String        = 0;
        uint m_unButton_Number        = 0;
        uint m_unButton_Date          = 0;
        uint m_unButton_Time          = 0;
        uint m_unReference_String     = 0;
        uint m_unReference_Number     = 0;
        uint m_unReference_Date       = 0;
        uint m_unReference_Time       = 0;

        /// <summary>
        /// Set by GetButtonSpec, which zeroes both statistics before counting.
        /// </summary>
        uint m_unMaxBtnCountOfBtnClass = 0;            // 最大ボタン数
        double m_dAverageBtnCountOfBtnClass = 0;       // 平均ボタン数

        CImportHelper.ESourceFileType m_eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_ALL;   // データファイルの種類

        /// <summary>
        /// The timing values come straight from CImportHelper getters in GetFileLoadInfo and are
        /// logged via ToString; only the button-build time is adjusted before it is logged.
        /// </summary>
        double m_dClock_CopyCoreDataMngr = 0;        // ファイル読み込み処理時間
        double m_dClock_CreateCoreSumMngr = 0;       // コア集計オブジェクト生成処理時間
        double m_dCkock_AdjstAccordingToChangeSrcDataMngrCoreSumMngr = 0;  // 数値データ処理(コア集計)
        double m_dCkock_AdjstAccordingToChangeSrcDataMngrBUIDataMngr = 0;  // 数値データ処理(BUIデータ管理)
        double m_dClock_BuildBtnInfo = 0;                        // ボタン生成処理時間
        double m_dClock_SumMngrAdjstAccordingToChangeDataMngr = 0;        // ヘルパ集計管理の更新処理時間
 
        double m_dClock_SumMngrStartUp = 0;          // 集計管理情報データ準備処理時間

        #endregion

        #region - プロパティ -
        /// <summary>
        /// Write-only; the flag is read only inside this class.
        /// </summary>
        public bool IsOutputLog
        {
            set
            {
                this.m_IsOutputLog = value;
            }
        }

        #endregion

        #region - コンストラクタ -
        /// <summary>
        /// Resolving the path here also creates the log directory if it is missing, as a side
        /// effect of GetLogPath.
        /// </summary>
        public CLogFiileLoad()
        {
            this.m_strPathLog = CLogFiileLoad.GetLogPath();
        }
        #endregion

        #region - 公開メソッド -
        public void WriteLog()
        {
            // Disabled logging writes nothing and returns silently.
            if (!this.m_IsOutputLog)
            {
                return;
            }

            String strLogMessage     = String.Empty;

            try
            {
                // The stamp is refreshed on every call, replacing any earlier one, and uses the
                // current culture's default date format.
                this.AddLogInfo(EItemID.DateTime, DateTime.Now.ToString());

                // ログ情報の連結作成
                foreach (EItemID eItem in Enum.GetValues(typeof(EItemID)))
                {
                    String strItemValue = String.Empty;

                    // Items never added leave strItemValue empty, so the row still has a field
                    // there and later columns keep their positions.
                    if (this.m_dicLogInfo.ContainsKey(eItem))
                    {
                        strItemValue     = this.m_dicLogInfo[eItem];
                        // Each stored value goes through CCommonFile.BundleDoubleQuotation before
                        // it is joined into the row.
                        strItemValue     = CCommonFile.BundleDoubleQuotation(strItemValue);
                    }

                    if (eItem != EItemID.CRLF)
                    {
                        // Every field before CRLF gets a trailing comma, including the last real
                        // field.
                        strItemValue += ",";
                    }
                    else
                    {
                        // Removes that final comma and ends the row. For example, fields a and b
                        // build "a,b,", which becomes "a,b" and then "a,b" plus CRLF. The enum has
                        // members before CRLF, so the string is never empty here.
                        strLogMessage  = strLogMessage.Remove(strLogMessage.Length - 1);
                        strLogMessage += "\r\n";
                        break;
                    }

                    // Fields are joined by plain string concatenation in enum order.
                    strLogMessage  += strItemValue;
                }

                // ログの書き込みを行う。
                CCommonFile.WriteAppendAllText(this.m_strPathLog, strLogMessage);
            }
            catch (Exception ex)
            {
                // Any exception while building or appending the row is recorded in the event log
                // and not rethrown, so callers cannot tell whether the row was written.
                CEventLog.WriteDataNatureApplicationLog(
                    CEventLog.EVENT_SOURCE_CLogFiileLoad,
                    null,
                    EventLogEntryType.Error,
					string.Format("ファイルロードログの書き込みに失敗しました。\r\n\r\n{0}", CEventLog.MakeExceptionMessage(ex)),
                    0,
                    0);

                return;
            }
        }

        /// <summary>
        /// Overwrites any existing value for the item (remove, then add), so calling
        /// SetOpenFileInfo or GetFileLoadInfo again replaces earlier values instead of throwing on
        /// a duplicate key.
        /// </summary>
        private void AddLogInfo(EItemID eItemID, String strValue)
        {
            if (this.m_dicLogInfo.ContainsKey(eItemID))
            {
                this.m_dicLogInfo.Remove(eItemID);
            }
            this.m_dicLogInfo.Add(eItemID,strValue);
        }

        // 分析情報のログファイルパスを取得する 
        public static String GetLogPath()
        {
            // Stays empty when the special-folder lookup fails, so callers then receive an empty
            // path and not a file name.
            String strPathOfLoaded = String.Empty;

            // Getting the path also creates the folder when it is missing, so the later append has
            // a directory to write into.
            if (CCommonFile.GetDneSpecialFolder(CCommonFile.EDneSpecialFolder.ClientUserLog, out strPathOfLoaded))
            {
                if (!Directory.Exists(strPathOfLoaded))
                {
                    Directory.CreateDirectory(strPathOfLoaded);
                }

                // ファイル名の結合 
                strPathOfLoaded = Path.Combine(strPathOfLoaded, STR_FILE_NAME);
            }

            // On success this is the folder joined with FileLoad.csv.
            return strPathOfLoaded;
        }

        // パフォーマンス情報ファイルをサーバにアップロードする。 
        // 例外が発生した場合のみFalseを返す。
        public static bool UploadLog()
        {
            // Returns true when no log file exists and also when the upload reports failure; only
            // an exception gives false, so callers cannot use the result to tell whether anything
            // was sent.
            try
            {
                var path = GetLogPath();
                if (System.IO.File.Exists(path))
                {
                    // The file is deleted only after a successful upload, so after a failed
                    // attempt its rows remain to be sent with later ones.
                    if (CCommonFile.UploadClientLog(STR_UPLOAD_URL, path, TIMEOUT))
                    {
                        CCommonFile.DeleteFile(path);
                        CEventLog.WriteDataNatureApplicationLog(
                            CEventLog.MakeSourceName(CCommon.GetEnumMessage(
                                CLogInfo.EClientModuleName.dnaCommon, typeof(CLogInfo.EClientModuleName))),
                            null,
                            EventLogEntryType.Information,
                            "パフォーマンス情報（ファイル）を送信しました。",
                            0,
                            0);
                    }
                    else
                    {
                        // A refused upload is only a warning; the file stays in place.
                        CEventLog.WriteDataNatureApplicationLog(
                            CEventLog.MakeSourceName(CCommon.GetEnumMessage(
                                CLogInfo.EClientModuleName.dnaCommon, typeof(CLogInfo.EClientModuleName))),
                            null,
                            EventLogEntryType.Warning,
                            "パフォーマンス情報（ファイル）の送信に失敗しました。",
                            0,
                            0);
                    }
                }
            }
            catch (Exception ex)
            {
                CEventLog.WriteDataNatureApplicationLog(
                    CEventLog.EVENT_SOURCE_CLogFiileLoad,
                    null,
                    EventLogEntryType.Warning,
					string.Format("ログのアップロード時に例外が発生しました。\r\n\r\n{0}", CEventLog.MakeExceptionMessage(ex)),
                    0,
                    0);
                // This path also covers exceptions from the delete after a successful upload.
                return false;
            }
            return true;
        }

        /// <summary>
        /// A null argument is ignored, leaving all file-level items unchanged.
        /// </summary>
        public void SetOpenFileInfo(COpenFileInfo cCOpenFileInfo)
        {
            if (cCOpenFileInfo == null)
            {
                return;
            }

            // The test is an exact string match against ".dtmx". Matching files are skipped
            // completely: nothing is stored and none of the file-level items are added.
            if (Path.GetExtension(cCOpenFileInfo.AccessFilePath) == ".dtmx") {
                // パフォーマンスログの場合はファイルの読込は行わない
                return;
            }
            // A new COpenFileInfo built from the argument is kept, and all later lookups in this
            // method read from it.
            this.m_COpenFileInfo = new COpenFileInfo(cCOpenFileInfo);

            // データファイルの種類を取得する。
            CImportHelper.ESourceFileType eFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_DEFAULT;
            // The default assignment above is overwritten at once by the type read from the file.
            eFileType = CReadSrcData.ReadSourceFileType(cCOpenFileInfo.AccessFilePath);

            // An ECOX type is logged as read; any other type is passed by ref to
            // GetSourceDataFileType, which may replace it before it is logged.
            if (eFileType != CImportHelper.ESourceFileType.SRCFILE_TYPE_ECOX)
            {
                CImportHelper.GetSourceDataFileType(ref eFileType);
            }

            this.AddLogInfo(EItemID.SourceFileType, eFileType.ToString());

            // データファイルのファイルパスはハッシュ化し秘匿化する。
            this.AddLogInfo(EItemID.FileName, SCEncryptionencrypt.EncryptStringOfSHA2(this.m_COpenFileInfo.AccessFilePath));

            // UNCであるか否かを取得する。
            bool bIsUNCFilePath = CCommonFile.IsUNC(this.m_COpenFileInfo.AccessFilePath);

            // Booleans are logged as the text of CCommon.ConvertBool2Int's result.
            this.AddLogInfo(EItemID.IsUNC, CCommon.ConvertBool2Int(bIsUNCFilePath).ToString());

            // パブリックフォルダか否か
            this.AddLogInfo(EItemID.IsPublicFolder, CCommon.ConvertBool2Int(this.m_COpenFileInfo.IsPublicFolder).ToString());

            // Logged as total seconds, a double whose text form follows the current culture.
            this.AddLogInfo(EItemID.ReceiveTime, this.m_COpenFileInfo.ReceiveTime.TotalSeconds.ToString());

            // データファイルのサイズを取得する
            this.AddLogInfo(EItemID.FileSize, this.m_COpenFileInfo.FileSize.ToString());

            // データフィルター有無
            this.AddLogInfo(EItemID.FilterdFileLoaded, CCommon.ConvertBool2Int(this.m_COpenFileInfo.FilterdFileLoaded).ToString());
        }

        // CImportHelperのグローバル変数の値をメンバ変数に格納し、
        // 表示するログ情報のメンバ変数に格納する。 
        public bool GetFileLoadInfo()
        {
            // The result is true only when the whole nested chain below succeeds. Items added
            // before a failing step remain in the dictionary and are written by WriteLog.
            bool bIsSuccess = false;

            if (!this.m_IsOutputLog)
            {
                // Returns false without touching the dictionary when logging is disabled.
                return bIsSuccess;
            }

            // クライアントPCの物理アドレスを取得する。
            if (SCSupportSystemInfo.GetPhysicalAddress(out this.m_strPhysicalAddress))
            {
                // The raw address is replaced by its hash before being stored or reused.
                this.m_strPhysicalAddress = SCEncryptionencrypt.EncryptStringOfSHA2(this.m_strPhysicalAddress);
                this.AddLogInfo(EItemID.PhysicalAddress, this.m_strPhysicalAddress);
            }

            // 分析IDを、MACアドレス、セッションID、日時をあわせた情報から生成する
            this.m_strAnalysisID = this.m_strPhysicalAddress 
                                   + SCSupportSystemInfo.GetSessionID().ToString()
                                   + SCSupportSystemInfo.GetSessionStartTime().Ticks.ToString(); 
            // The concatenation is hashed, so only the digest reaches the log.
            this.m_strAnalysisID = SCEncryptionencrypt.EncryptStringOfSHA2(this.m_strAnalysisID);
            this.AddLogInfo(EItemID.AnalysisID, this.m_strAnalysisID);

            // データファイルのレコード数を取得する
            this.m_unRecCountOfSrcData = CImportHelper.GetRecCountOfSrcData();
            // The record count is logged before the column checks, so it appears even when later
            // steps fail.
            this.AddLogInfo(EItemID.RecCountOfSrcData, this.m_unRecCountOfSrcData.ToString());

            // データファイルの列数を取得する
            if(CImportHelper.GetSourceDataColNum(ref this.m_unSourceDataColNum))
            {
                // Each later step runs only if the previous getter returned true; on a failure the
                // remaining items stay unset and WriteLog leaves their fields empty.
                this.AddLogInfo(EItemID.SourceDataColNum, this.m_unSourceDataColNum.ToString());

                if(CImportHelper.GetProcessDataColNum(ref this.m_unProcessDataColNum))
                {
                    // Both column counts must be known before GetDataDefineSpec runs, since its
                    // scans use them as bounds.
                    this.AddLogInfo(EItemID.ProcessDataColNum, this.m_unProcessDataColNum.ToString());

                    // データ定義のスペックを取得する。
                    if (this.GetDataDefineSpec())
                    {
                        // ボタン情報を取得する。
                        if (this.GetButtonSpec())
                        {
                            // ファイル読み込み処理時間
                            this.m_dClock_CopyCoreDataMngr = CImportHelper.GetClockFileLoad();
                            this.AddLogInfo(EItemID.Clock_CopyCoreDataMngr, this.m_dClock_CopyCoreDataMngr.ToString());

                            // コア集計オブジェクト生成処理時間
                            this.m_dClock_CreateCoreSumMngr = CImportHelper.GetClockCreateCoreSumMngr();
                            this.AddLogInfo(EItemID.Clock_CreateCoreSumMngr, this.m_dClock_CreateCoreSumMngr.ToString());

                            // 数値データ処理(コア集計)時間
                            this.m_dCkock_AdjstAccordingToChangeSrcDataMngrCoreSumMngr = CImportHelper.GetClockAdjstAccordingToChangeSrcDataMngrCoreSumMngr();
                            this.AddLogInfo(EItemID.Ckock_AdjstAccordingToChangeSrcDataMngrCoreSumMngr, this.m_dCkock_AdjstAccordingToChangeSrcDataMngrCoreSumMngr.ToString());

                            // 数値データ処理(BUIデータ管理)時間
                            this.m_dCkock_AdjstAccordingToChangeSrcDataMngrBUIDataMngr = CImportHelper.GetClockAdjstAccordingToChangeSrcDataMngrBUIDataMngr();
                            this.AddLogInfo(EItemID.Ckock_AdjstAccordingToChangeSrcDataMngrBUIDataMngr, this.m_dCkock_AdjstAccordingToChangeSrcDataMngrBUIDataMngr.ToString());

                            // ボタン生成処理時間
                            this.m_dClock_BuildBtnInfo = CImportHelper.GetClockBuildBtnInfo();
                            // The logged button-build time is the button clock minus the core-sum
                            // creation clock, for example 1.5 minus 0.4 gives 1.1. No subtraction
                            // happens when the core-sum clock is zero or negative.
                            if (this.m_dClock_CreateCoreSumMngr > 0)
                            {
                                this.m_dClock_BuildBtnInfo -= this.m_dClock_CreateCoreSumMngr;
                            }
                            this.AddLogInfo(EItemID.Clock_BuildBtnInfo, this.m_dClock_BuildBtnInfo.ToString());

                            // ヘルパ集計管理の更新処理時間
                            this.m_dClock_SumMngrAdjstAccordingToChangeDataMngr = CImportHelper.GetClockSumMngrAdjstAccordingToChangeDataMngr();
                            this.AddLogInfo(EItemID.Clock_SumMngrAdjstAccordingToChangeDataMngr, this.m_dClock_SumMngrAdjstAccordingToChangeDataMngr.ToString());

                            // 集計管理情報データ準備処理時間
                            this.m_dClock_SumMngrStartUp = CImportHelper.GetClockSumMngrStartUp();
                            this.AddLogInfo(EItemID.Clock_SumMngrStartUp, this.m_dClock_SumMngrStartUp.ToString());


                            // Reached only after every getter in the chain succeeded.
                            bIsSuccess = true;
                        }
                    }
                }
            }

            return bIsSuccess;
        }
        #endregion

        #region - メンバメソッド -
        /// <summary>
        /// Reads eight per-type and per-attribute counts from CImportHelper, each gated on the one
        /// before, and then tallies button and reference columns by data type. Only if all of that
        /// succeeds does it return true, and the tallies are added only on that path.
        /// </summary>
        bool GetDataDefineSpec()
        {
            bool bIsSuccess = false;

            // 文字型のカウントを取得する。
            if (CImportHelper.GetDataSpecMemberCount(CImportHelper.EDataSpecMenber.DATASPEC_TYPE_STRING, ref this.m_unTypeSringCount))
            {
                this.AddLogInfo(EItemID.TypeSringCount, this.m_unTypeSringCount.ToString());

                // 数値型のカウントを取得する。
                if (CImportHelper.GetDataSpecMemberCount(CImportHelper.EDataSpecMenber.DATASPEC_TYPE_NUMBER, ref this.m_unTypeNumberCount))
                {
                    this.AddLogInfo(EItemID.TypeNumberCount, this.m_unTypeNumberCount.ToString());

                    // 日付型のカウントを取得する。
                    if (CImportHelper.GetDataSpecMemberCount(CImportHelper.EDataSpecMenber.DATASPEC_TYPE_DATE, ref this.m_unTypeDateCount))
                    {
                        this.AddLogInfo(EItemID.TypeDateCount, this.m_unTypeDateCount.ToString());

                        // 時間型のカウントを取得する。
                        if (CImportHelper.GetDataSpecMemberCount(CImportHelper.EDataSpecMenber.DATASPEC_TYPE_TIME, ref this.m_unTypeTimeCount))
                        {
                            this.AddLogInfo(EItemID.TypeTimeCount, this.m_unTypeTimeCount.ToString());

                            // ボタン項目のカウントを取得する。
                            if (CImportHelper.GetDataSpecMemberCount(CImportHelper.EDataSpecMenber.DATASPEC_ATR_BUTTON, ref this.m_unAtrButtonCount))
                            {
                                this.AddLogInfo(EItemID.AtrButtonCount, this.m_unAtrButtonCount.ToString());

                                // 数値項目のカウントを取得する。
                                if (CImportHelper.GetDataSpecMemberCount(CImportHelper.EDataSpecMenber.DATASPEC_ATR_NUMBER, ref this.m_unAtrNumberCount))
                                {
                                    this.AddLogInfo(EItemID.AtrNumberCount, this.m_unAtrNumberCount.ToString());

                                    // 参照項目のカウントを取得する。
                                    if (CImportHelper.GetDataSpecMemberCount(CImportHelper.EDataSpecMenber.DATASPEC_ATR_REFERENCE, ref this.m_unAtrReferenceCount))
                                    {
                                        this.AddLogInfo(EItemID.AtrReferenceCount, this.m_unAtrReferenceCount.ToString());

                                        // 無効項目のカウントを取得する。
                                        if (CImportHelper.GetDataSpecMemberCount(CImportHelper.EDataSpecMenber.DATASPEC_ATR_INVALID, ref this.m_unAtrInvalidCount))
                                        {
                                            this.AddLogInfo(EItemID.AtrInvalidCount, this.m_unAtrInvalidCount.ToString());

                                            // These starting values are overwritten on every loop
                                            // pass before they are read.
                                            CImportHelper.EDataType eDataType = CImportHelper.EDataType.DATA_TYPE_DEFAULT;
                                            CImportHelper.EDataAttribute eDataAttribute = CImportHelper.EDataAttribute.DATA_ATR_INVALID;
                                            
                                            // 基本列の各型、属性の数を調査
                                            for (uint ii = 0; ii < this.m_unSourceDataColNum; ii++)
                                            {
                                                // Attribute and type are looked up by the same
                                                // column index, and together they choose which tally
                                                // is incremented.
                                                eDataAttribute = CImportHelper.GetDataAttribute(ii);
                                                eDataType      = CImportHelper.GetDataType(ii);
                                            
                                                if (CImportHelper.EDataAttribute.DATA_ATR_BUTTON == eDataAttribute)
                                                {
                                                    switch (eDataType)
                                                    {
                                                        case CImportHelper.EDataType.DATA_TYPE_STRING: this.m_unButton_String++;     break;
                                                        case CImportHelper.EDataType.DATA_TYPE_NUMBER: this.m_unButton_Number++;     break;
                                                        case CImportHelper.EDataType.DATA_TYPE_DATE:   this.m_unButton_Date++;       break;
                                                        case CImportHelper.EDataType.DATA_TYPE_TIME:   this.m_unButton_Time++;       break;
                                                        // Types other than the four listed are not counted;
                                                        // number and invalid attributes are not tallied in
                                                        // these loops either.
                                                        default:
                                                            break;
                                                    }
                                                }
                                                else if (CImportHelper.EDataAttribute.DATA_ATR_REFERENCE == eDataAttribute)
                                                {
                                                    switch (eDataType)
                                                    {
                                                        case CImportHelper.EDataType.DATA_TYPE_STRING: this.m_unReference_String++;  break;
                                                        case CImportHelper.EDataType.DATA_TYPE_NUMBER: this.m_unReference_Number++;  break;
                                                        case CImportHelper.EDataType.DATA_TYPE_DATE:   this.m_unReference_Date++;    break;
                                                        case CImportHelper.EDataType.DATA_TYPE_TIME:   this.m_unReference_Time++;    break;
                                                        default:
                                                            break;
                                                    }
                                                }
                                            }
                                            
                                            // 加工列の各型、属性の数をカウント
                                            for (uint ii = this.m_unSourceDataColNum; ii < (this.m_unProcessDataColNum + this.m_unSourceDataColNum); ii++)
                                            {
                                                // Processed columns share the index space of base
                                                // columns. For example, 10 base and 3 processed
                                                // columns scan indices 10, 11 and 12 here.
                                                eDataAttribute = CImportHelper.GetDataAttribute(ii);
                                                eDataType      = CImportHelper.GetDataType(ii);
                                            
                                                if (CImportHelper.EDataAttribute.DATA_ATR_BUTTON == eDataAttribute)
                                                {
                                                    switch (eDataType)
                                                    {
                                                        case CImportHelper.EDataType.DATA_TYPE_STRING: this.m_unButton_String++;     break;
                                                        case CImportHelper.EDataType.DATA_TYPE_NUMBER: this.m_unButton_Number++;     break;
                                                        case CImportHelper.EDataType.DATA_TYPE_DATE:   this.m_unButton_Date++;       break;
                                                        case CImportHelper.EDataType.DATA_TYPE_TIME:   this.m_unButton_Time++;       break;
                                                        default:
                                                            break;
                                                    }
                                                }
                                                else if(CImportHelper.EDataAttribute.DATA_ATR_REFERENCE == eDataAttribute)
                                                {
                                                    switch(eDataType)
                                                    {
                                                        case CImportHelper.EDataType.DATA_TYPE_STRING: this.m_unReference_String++;  break;
                                                        case CImportHelper.EDataType.DATA_TYPE_NUMBER: this.m_unReference_Number++;  break;
                                                        case CImportHelper.EDataType.DATA_TYPE_DATE:   this.m_unReference_Date++;    break;
                                                        case CImportHelper.EDataType.DATA_TYPE_TIME:   this.m_unReference_Time++;    break;
                                                        default:
                                                            break;
                                                    }
                                                }
                                            }

                                            // カウント結果を、ログの項目に設定
                                            this.AddLogInfo(EItemID.Button_String,      this.m_unButton_String.ToString());
                                            // All eight tallies are logged even when they are
                                            // zero.
                                            this.AddLogInfo(EItemID.Button_Number,      this.m_unButton_Number.ToString());
                                            this.AddLogInfo(EItemID.Button_Date,        this.m_unButton_Date.ToString());
                                            this.AddLogInfo(EItemID.Button_Time,        this.m_unButton_Time.ToString());
                                            this.AddLogInfo(EItemID.Reference_String,   this.m_unReference_String.ToString());
                                            this.AddLogInfo(EItemID.Reference_Number,   this.m_unReference_Number.ToString());
                                            this.AddLogInfo(EItemID.Reference_Date,     this.m_unReference_Date.ToString());
                                            this.AddLogInfo(EItemID.Reference_Time,     this.m_unReference_Time.ToString());


                                            // Set only after every count was obtained and both
                                            // scans finished.
                                            bIsSuccess = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return bIsSuccess;
        }

        /// <summary>
        /// Computes the largest and the mean visible button count over user-created analysis
        /// columns, skipping total, subtotal and virtual columns, and logs both. It returns false
        /// when either CImportHelper listing call fails, and then neither statistic is logged.
        /// </summary>
        public bool GetButtonSpec()
        {
            bool bIsSuccess         = false;
            uint unBtnClassCount    = 0;
            uint[] aunAllBtnClassID = null;

            // 分析項目列の全体数を確認する。 
            if (CImportHelper.GetBtnClassCount(ref unBtnClassCount))
            {
                // 最大バッファ分だけ分析項目列IDを確保
                aunAllBtnClassID = new uint[unBtnClassCount];

                // 分析項目列の識別IDリストを作成する。 
                if (CImportHelper.GetAllBtnClassIDList(aunAllBtnClassID, unBtnClassCount, ref unBtnClassCount))
                {
                    uint unBtnCount             = 0;
                    uint unTotalCount           = 0;
                    uint unCountOfBtnClass      = 0;
                    // Placeholder value; GetTypeOfBtnClass fills it for each column before the
                    // switch reads it.
                    CImportHelper.EBtnClassType eType = CImportHelper.EBtnClassType.BTNCLSTYP_VIRTUAL;

                    // Reset so a repeated call does not keep a maximum or average from an earlier
                    // load.
                    this.m_unMaxBtnCountOfBtnClass      = 0;
                    this.m_dAverageBtnCountOfBtnClass   = 0;

                    // 分析項目列から得られるIDを調査して対象データファイルのボタン情報を得る。
                    for (uint i = 0; i < aunAllBtnClassID.Length; i++)
                    {
                        // Cleared for each column so no count carries over from the previous
                        // column.
                        unBtnCount = 0;

                        // 分析項目列から得られるIDが総集計、中間集計用か調べる。
                        if (CImportHelper.GetTypeOfBtnClass(aunAllBtnClassID[i], ref eType))
                        {
                            // A column whose type cannot be read is skipped completely and does
                            // not count toward the average.
                            switch (eType)
                            {
                                // 集計用の列は対象外とする。
                                case CImportHelper.EBtnClassType.BTNCLSTYP_TOTAL:
                                case CImportHelper.EBtnClassType.BTNCLSTYP_SUBTOTAL:
                                // Columns with these types are excluded from the statistics.
                                case CImportHelper.EBtnClassType.BTNCLSTYP_VIRTUAL:
                                    break;
                                // ユーザが作った列であれば、ボタン情報を取得しに行く。
                                default:
                                    // 分析項目の列数を加算
                                    unCountOfBtnClass++;

                                    // The column was already counted above, so one whose button
                                    // count cannot be read still enlarges the divisor. For
                                    // example, columns with 4 and 6 buttons plus one failing
                                    // column give a total of 10, a divisor of 3 and a maximum of
                                    // 6.
                                    if (CImportHelper.GetDispBtnCountOfBtnClass(aunAllBtnClassID[i], ref unBtnCount))
                                    {
                                        // Max値を更新する場合
                                        if (unBtnCount > this.m_unMaxBtnCountOfBtnClass)
                                        {
                                            this.m_unMaxBtnCountOfBtnClass = unBtnCount;
                                        }

                                        // ボタン数を合計
                                        unTotalCount += unBtnCount;
                                    }
                                    break;
                            }
                        }
                    }

                    // 対象データファイルの内容から得られた総ボタン数と分析項目の列数から平均を算出する。
                    if (unTotalCount > 0 && unCountOfBtnClass > 0 )
                    {
                        // Casting first avoids integer division: 10 / 3 gives about 3.33 rather
                        // than 3. When either count is zero, the average stays 0.
                        this.m_dAverageBtnCountOfBtnClass = (double)unTotalCount / unCountOfBtnClass;
                    }

                    // Both statistics are logged even when no user column was found, in which case
                    // both are zero.
                    this.AddLogInfo(EItemID.MaxBtnCountOfBtnClass, this.m_unMaxBtnCountOfBtnClass.ToString());
                    this.AddLogInfo(EItemID.AverageBtnCountOfBtnClass, this.m_dAverageBtnCountOfBtnClass.ToString());

                    bIsSuccess = true;
                }
            }

            return bIsSuccess;
        }

        #endregion
    }
}
