/*
 * Gathers machine and environment details into a dictionary keyed by EItemID and writes them as
 * one comma-separated row to a per-user System.csv, at most once per 30-day window. IsOutputLog
 * must be set to true first, or both GetSystemSpecInfo and WriteClientLog return without doing
 * anything. GetSystemSpecInfo and the ConnectMode, LicenseType and Edition setters all fill the
 * same dictionary through AddLogInfo, so they must run before WriteClientLog. A successful write
 * stores the current date in the per-user registry, and that date gates the next write. The static
 * UploadLog sends the file to a fixed URL and deletes it once the send succeeds.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace DRAVAVEX.DorriNia
{
    // ***************************************************************************************
    #region システムログ管理クラス
    public class CLogSystemSpec
    {
        #region 列挙体

        /// <summary>
        /// システムログの出力項目を表す列挙型
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EItemID
        {
            /// <summary>エントリー日時</summary>
            [EnumDisplayName("エントリー日時")]
            DateTime=0,
            /// <summary>物理アドレス(MACアドレス)</summary>
            [EnumDisplayName("MACアドレス")]
            PhysicalAddress,
            /// <summary>シリアル番号</summary>
            [EnumDisplayName("シリアル番号")]
            Serial,
            /// <summary>リビジョン</summary>
            [EnumDisplayName("リビジョン")]
            Revision,
            /// <summary>システムフォルダー</summary>
            [EnumDisplayName("システムフォルダー")]
            SystemFolder,
            /// <summary>データナチュラの接続形態(スタンドアローン、DBサーバ、ファイルサーバ)</summary>
            [EnumDisplayName("接続タイプ")]
            ConnectMode,
            /// <summary>ライセンスの種類</summary>
            [EnumDisplayName("ライセンスの種類")]
            LicenseType,
            /// <summary>版の種類</summary>
            [EnumDisplayName("版の種類")]
            Edition,
            /// <summary>OSビット数</summary>
            [EnumDisplayName("64bitOSか否か")]
            Is64BitOS,
            /// <summary>Wow64アプリか</summary>
            [EnumDisplayName("Wow64アプリか否か")]
            IsWow64,
            /// <summary>processが64bitか</summary>
            [EnumDisplayName("64bitプロセスか否か")]
            IsX64Process,
            /// <summary>processが32bitか</summary>
            [EnumDisplayName("32bitプロセスか否か")]
            IsX86Process,
            /// <summary>解像度(横幅)</summary>
            [EnumDisplayName("ディスプレイの解像度(横幅)")]
            PrimaryScreenWidth,
            /// <summary>解像度(高さ)</summary>
            [EnumDisplayName("ディスプレイの解像度(高さ)")]
            PrimaryScreenHeigth,
            /// <summary>DPI(X)</summary>
            [EnumDisplayName("DPI(X)")]
            DPI_X,
            /// <summary>DPI(Y)</summary>
            [EnumDisplayName("DPI(Y)")]
            DPI_Y,
            /// <summary>OSバージョン</summary>
            [EnumDisplayName("OSのバージョン")]
            OSVersion,
            /// <summary>物理メモリ容量</summary>
            [EnumDisplayName("物理メモリの容量")]
            PhysicalMemorySize,
            /// <summary>物理メモリ空き容量</summary>
            [EnumDisplayName("物理メモリの空き容量")]
            FreePhysicalMemorySize,
            /// <summary>仮想メモリ容量(Win9x限定)</summary>
            [EnumDisplayName("仮想メモリの容量")]
            VirtualMemorySize,
            /// <summary>仮想メモリ空き容量(Win9x限定)</summary>
            [EnumDisplayName("仮想メモリの空き容量")]
            FreeVirtualMemorySize,
            /// <summary>ページファイル(スワップ)容量</summary>
            [EnumDisplayName("ページファイルの容量")]
            PagingFileSize,
            /// <summary>ページファイル(スワップ)空き容量</summary>
            [EnumDisplayName("ページファイルの空き容量")]
            FreePaginFileSize,
            /// <summary>MDACバージョン</summary>
            [EnumDisplayName("MDACのバージョン")]
            MDACVersion,
            /// <summary>MDACファイルバージョン</summary>
            [EnumDisplayName("MDACのファイルバージョン")]
            MDACFileVersion,
            /// <summary>Wordバージョン</summary>
            [EnumDisplayName("Wordのバージョン")]
            WordVersion,
            /// <summary>Excelバージョン</summary>
            [EnumDisplayName("Excelのバージョン")]
            ExcelVersion,
            /// <summary>Accessバージョン</summary>
            [EnumDisplayName("Accessのバージョン")]
            AccessVersion,
            /// <summary>登録されているODBCデータソースの数</summary>
            [EnumDisplayName("ODBCデータソース")]
            ODBCDataSourceInfo,
            /// <summary>登録されているODBCドライバー(Oracle)</summary>
            [EnumDisplayName("ODBCドライバー(Oracle)")]
            ODBCDriverOracle,
            /// <summary>登録されているODBCドライバー(SQLServer)</summary>
            [EnumDisplayName("ODBCドライバー(SQL Server)")]
            ODBCDriverSQLServer,
            /// <summary>登録されているODBCドライバー(DB2)</summary>
            [EnumDisplayName("ODBCドライバー(DB2)")]
            ODBCDriverDB2,
            /// <summary>登録されているODBCドライバー(SQL Anywhere)</summary>
            [EnumDisplayName("ODBCドライバー(SQL Anywhere)")]
            ODBCDriverSQLAnywhere,
            /// <summary>登録されているODBCドライバー(PosgreSQL)</summary>
            [EnumDisplayName("ODBCドライバー(PosgreSQL)")]
            ODBCDriverPosgreSQL,
            /// <summary>登録されているODBCドライバー(MySQL)</summary>
            [EnumDisplayName("ODBCドライバー(MySQL)")]
            ODBCDriverMySQL,
            /// <summary>改行コード格納用</summary>
            [EnumDisplayName("改行コード格納用")]
            CRLF,
        }
        #endregion

        #region 定数
        // レジストリキー
        const String REG_KEY_DATANATURE_CLIENT_OPTION_LOG = @"SOFTWARE\FENTEREX\DataNature Smart Client\4.0.0.0\Option\Log\";
        // レジストリ値
        const String REG_VALUE_SystemEntryDateTime = "SystemEntryDateTime";  /* ログ書き込み日時(yyyy/MM/dd) */

        // システムログファイル名
        const string STR_FILE_NAME = "System.csv";

        // ネットワーク用
        /// <summary>接続タイムアウト[ms]</summary>
        public const int TIMEOUT  = 5000;
        /// <summary>
        /// UploadLog posts the log file to this endpoint and uses TIMEOUT for the connection. The
        /// value is built once, when the type is first used.
        /// </summary>
        public static readonly string STR_UPLOAD_URL = string.Format("http://{0}/upload_syslog.php", "203.0.113.10");
        #endregion

        #region プロパティ
        /// <summary>
        /// システムログ出力
        /// </summary>
        public bool IsOutputLog
        {
            // The property is write-only. It is the switch checked at the top of GetSystemSpecInfo
            // and WriteClientLog.
            set { m_IsOutputLog = value; }
        }

        /// <summary>
        /// 接続タイプ
        /// </summary>
        public CRegistryParameterInf.EConnectMode ConnectMode
        {
            // The setter records the value in the log dictionary at once, so it must run before
            // WriteClientLog to appear in the row.
            set
            {
                m_eConnectMode = value;
                AddLogInfo(EItemID.ConnectMode, m_eConnectMode.ToString());
            }
        }

        /// <summary>
        /// ライセンスの種類
        /// </summary>
        public String LicenseType
        {
            set
            {
                m_strLicenseType = value;
                AddLogInfo(EItemID.LicenseType, m_strLicenseType.ToString());
            }
        }

        /// <summary>
        /// 版の種類
        /// </summary>
        public String Edition
        {
            set
            {
                m_strEdition = value;
                AddLogInfo(EItemID.Edition, m_strEdition.ToString());
            }
        }

        #endregion

        #region メンバ変数
        /// <summary>システム情報格納用(キーは出力項目ID)</summary>
        Dictionary<EItemID, String> m_dicLogInfo = new Dictionary<EItemID, string>();

        // ログ出力パス
        String m_strPathLog = String.Empty;

        // ログ出力有無
        bool m_IsOutputLog = false;

        // MACアドレス
        String m_strPhysicalAddress = String.Empty;

        // シリアル番号
        String m_strSerial = String.Empty;

        // リビジョン
        String m_strRevision = String.Empty;

        // システムフォルダ
        String m_strSystemFolder = String.Empty;

        // データナチュラの接続形態(スタンドアローン、DBサーバ、ファイルサーバ)
        CRegistryParameterInf.EConnectMode m_eConnectMode = CRegistryParameterInf.EConnectMode.CONNECT_CLIENTMODE;

        // ライセンスの種類
        String m_strLicenseType = String.Empty;

        // 版の種類
        String m_strEdition = String.Empty;

        // 64bitOSか否か
        bool m_Is64BitOS = false;

        // Wow64アプリでかどうか
        bool m_IsWow64 = false;

        // Processは64bitか否か
        bool m_IsX64Process = false;

        // Processは32bitか否か
        bool m_IsX86Process = false;

        // ディスプレイの幅
        Rectangle m_PrimaryScreenBounds = new Rectangle();

        // DpiX
        float m_fDPI_X = 0f;

        // DpiY
        float m_fDPI_Y = 0f;

        // OSのバージョン
        String m_strOSVersion = String.Empty;

        // 物理メモリの容量
        Int32 m_nPhysicalMemorySize = 0;

        // 物理メモリの空き容量
        Int32 m_nFreePhysicalMemorySize = 0;

        // 仮想メモリの容量
        Int32 m_nVirtualMemorySize = 0;

        // 仮想メモリの空き容量
        Int32 m_nFreeVirtualMemorySize = 0;

        // ページファイルの容量
        Int32 m_nPagingFileSize = 0;

        // ページファイルの空き容量
        Int32 m_nFreePaginFileSize = 0;

        // MDACのバージョン
        String m_strMDACVersion = String.Empty;

        // MDACのファイルバージョン
        String m_strMDACFileVersion = String.Empty;

        // Wordのバージョン
        String m_strWordVersion = String.Empty;

        // Excelのバージョン
        String m_strExcelVersion = String.Empty;

        // Accessのバージョン
        String m_strAccessVersion = String.Empty;

        // ODBCドライバリスト
        List<SCSupportODBCInfo.SODBCDriverInfo> m_ODBCDriverInfo = new List<SCSupportODBCInfo.SODBCDriverInfo>();

        // ODBCデータソース
        List<SCSupportODBCInfo.SODBCDataSource> m_ODBCDataSourceInfo = new List<SCSupportODBCInfo.SODBCDataSource>();

        // ODBCドライバ(Oracle)
        bool m_IsODBCDriverOracle = false;

        // ODBCドライバ(SQL Server)
        bool m_IsODBCDriverSQLServer = false;

        // ODBCドライバ(DB2)
        bool m_IsODBCDriverDB2 = false;

        // ODBCドライバ(SQL Anywhere)
        bool m_IsODBCDriverSQLAnywhere = false;

        // ODBCドライバ(PosgreSQL)
        bool m_IsODBCDriverPosgreSQL = false;

        // ODBCドライバ(MySQL)
        bool m_IsODBCDriverMySQL = false;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CLogSystemSpec()
        {
            // The path is resolved once per instance, and GetLogPath creates the folder if it does
            // not exist. If the folder lookup fails, the path is empty.
            m_strPathLog = GetLogPath();
        }
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// ログ書き込み情報書き込み
        /// </summary>
        static void RegisterWriteLogDateTime()
        {
            // The date is written in "yyyy/MM/dd" form. In .NET the "/" there is the current
            // culture's date separator, so CheckSystemEntryDateTime must be able to parse what
            // this stores.
            CRegistry.SetCurrentUserValue(CLogSystemSpec.REG_KEY_DATANATURE_CLIENT_OPTION_LOG, CLogSystemSpec.REG_VALUE_SystemEntryDateTime, DateTime.Now.ToString("yyyy/MM/dd"));
        }

        /// <summary>
        /// ログ書き込み可能判定
        /// </summary>
        /// <returns>false:ログ書き込み不可/true:ログ書き込み可能</returns>
        bool CheckWriteLogDateTime()
        {
            // This wraps the static date check. The 30-day rule is the only condition applied.
            Boolean blRet = false;

            // システムエントリーから30日経過しているか？
            if (CheckSystemEntryDateTime())
            {
                // ログ書き込み可能
                blRet = true;
            }

            return blRet;
        }

        /// <summary>
        /// システムエントリー日付チェック
        /// システムエントリーから30日経過したかチェック
        /// </summary>
        /// <returns>
        /// false : システムエントリー後30日以内
        /// true : システムエントリー後30日経過、あるいはシステムエントリー日時が未登録・読み込み失敗
        /// </returns>
        static Boolean CheckSystemEntryDateTime()
        {
            // The default is false, but each branch that cannot prove a recent entry date sets
            // true. A missing or unparsable date therefore allows writing.
            Boolean blRet = false;
            String strSystemEntryDateTime = String.Empty;

            // システムエントリー日時読み込みチェック
            if (CRegistry.GetCurrentUserValue(CLogSystemSpec.REG_KEY_DATANATURE_CLIENT_OPTION_LOG, CLogSystemSpec.REG_VALUE_SystemEntryDateTime, out strSystemEntryDateTime))
            {
                // システムエントリー日付判定
                DateTime dtCheckDay = DateTime.MinValue;
                // DateTime.MinValue serves as the "could not convert" marker, and the next line
                // tests for it.
                dtCheckDay = CCommon.ConvertString2DateTime(strSystemEntryDateTime, DateTime.MinValue);
                // A stored date on day D, read as midnight, gives a threshold of midnight on day
                // D+30. Any moment after that threshold allows writing.
                if (dtCheckDay != DateTime.MinValue)
                {
                    // システムエントリー日付から30日判定用、日付を算出
                    dtCheckDay = dtCheckDay.AddDays(30);

                    // The comparison is strict, so writing is allowed only after the threshold.
                    if (DateTime.Now > dtCheckDay)
                    {
                        // システムエントリー後30日経過
                        // ログ書き込み可
                        blRet = true;
                    }
                }
                else
                {
                    // システムエントリー読み込み失敗
                    // 安全側
                    // ログ書き込み可
                    blRet = true;
                }
            }
            else
            {
                // システムエントリー日時が登録されていない
                // 安全側
                // ログ書き込み可
                blRet = true;
            }

            return blRet;
        }
        #endregion

        #region パブリックメソッド

        /// <summary>
        /// ログ書き込み
        /// </summary>
        public void WriteClientLog()
        {
            // システム情報出力しない場合は終了
            if (!m_IsOutputLog) { return; }

            // システムエントリー判定
            if (!CheckWriteLogDateTime()) { return; }

            // The row is built by string concatenation in enum order, so each field lands in the
            // column matching its enum value.
            String strValue = String.Empty;
            String strExportData = String.Empty;

            // Any exception while building or writing is recorded in the application event log and
            // not rethrown. In that case the registry date is not updated.
            try
            {
                // 現在時刻
                this.AddLogInfo(EItemID.DateTime, DateTime.Now.ToString());

                // 出力するデータを作成
                foreach (EItemID item in Enum.GetValues(typeof(EItemID)))
                {
                    // Reset for each item, so an item missing from the dictionary still takes a
                    // column, as an empty field between commas.
                    strValue = String.Empty;

                    // キー→値
                    if (m_dicLogInfo.ContainsKey(item))
                    {
                        // Only values that are present get wrapped by BundleDoubleQuotation.
                        // Absent items stay completely empty.
                        strValue = m_dicLogInfo[item];

                        switch (item)
                        {
                            // Backslashes in the folder path are doubled before quoting, so C:\a
                            // becomes C:\\a.
                            case EItemID.SystemFolder:
                                {
                                    // システムフォルダ内の \ を \\ に置き換え
                                    strValue = strValue.Replace(@"\", @"\\");

                                    // 出力文字の囲み文字"を追加
                                    strValue = CCommonFile.BundleDoubleQuotation(strValue);
                                    break;
                                }
                            // Every other item is only wrapped, with no other escaping.
                            default:
                                {
                                    // 出力文字の囲み文字"を追加
                                    strValue = CCommonFile.BundleDoubleQuotation(strValue);
                                    break;
                                }
                        }
                    }

                    // 値がCRLFの場合は入らない
                    if (item != EItemID.CRLF)
                    {
                        // カンマ付加
                        strValue += ",";
                    }
                    else
                    {
                        // 最後の文字からカットする
                        strExportData = strExportData.Remove(strExportData.Length - 1);
                        // CRLF付加
                        strValue += "\r\n";
                        // CRLF is the last enum member, and this branch first removes the trailing
                        // comma of the preceding field. The break leaves the loop before the line
                        // that appends strValue.
                        break;
                    }

                    // Each non-CRLF item is added here as its value plus a comma.
                    strExportData += strValue;
                }

                // The registry date is refreshed only when WriteExportFile reports success. A
                // failed write leaves the next call free to try again.
                if (CCommonFile.WriteExportFile(m_strPathLog, strExportData))
                {
                    // システムログ書き込み成功したら
                    // ログ書き込み日時を更新
                    RegisterWriteLogDateTime();
                }
            }
            catch (Exception ex)
            {
                // システムログ出力失敗
                CEventLog.WriteDataNatureApplicationLog(
                        CEventLog.EVENT_SOURCE_CLogSystemSpec,
                        null,
                        EventLogEntryType.Error,
                        String.Format("システムログの書き込みに失敗しました。\r\n\r\n{0}", CEventLog.MakeExceptionMessage(ex)),
                        0,
                        0);
             }
        }
        

        /// <summary>
        /// ログ情報追加
        /// </summary>
        /// <param name="eItemID">出力項目ID</param>
        /// <param name="strValue">出力データ</param>
        void AddLogInfo(EItemID eItemID, String strValue)
        {
            // Any existing value for the item is removed before adding, so a repeated call
            // replaces it and the last value wins.
            if (m_dicLogInfo.ContainsKey(eItemID))
            {
                m_dicLogInfo.Remove(eItemID);
            }

            m_dicLogInfo.Add(eItemID, strValue);
        }
        /// <summary>
        /// システムエントリー登録用ログ出力先パス取得
        /// ユーザ環境依存フォルダ\DataNature\Client\ClientUserLog\System.csv
        /// </summary>
        /// <returns>
        /// ログ出力先パス
        /// </returns>
        public static String GetLogPath()
        {
            // If the special-folder lookup fails, the empty starting value is returned, and
            // callers then work with an empty path.
            String strRet = String.Empty;
            // The ClientUserLog folder is resolved by CCommonFile.GetDneSpecialFolder.
            if (CCommonFile.GetDneSpecialFolder(CCommonFile.EDneSpecialFolder.ClientUserLog, out strRet))
            {
                if (!Directory.Exists(strRet))
                {
                    // The folder is created on demand. This runs in the constructor, so creating
                    // an instance can create the folder.
                    Directory.CreateDirectory(strRet);
                }
                // The file name is appended only after the folder lookup succeeds.
                strRet = Path.Combine(strRet, STR_FILE_NAME);
            }

            return strRet;
        }

        /// <summary>
        /// システムエントリー登録用システム情報送信、
        /// 成功したらシステムログ削除
        /// </summary>
        /// <returns>true:送信OK false:送信NG</returns>
        public static Boolean UploadLog()
        {
            // The method is static and independent of any instance's collected data. It works only
            // from the file at GetLogPath.
            try
            {
                // 送信対象の取得
                String strTarget = CLogSystemSpec.GetLogPath();
                // With no file there is nothing to send, and the method still returns true.
                if (File.Exists(strTarget))
                {
                    // 送信対象がある場合
                    if (CCommonFile.UploadClientLog(CLogSystemSpec.STR_UPLOAD_URL, strTarget, CLogSystemSpec.TIMEOUT))
                    {
                        // 送信成功したらファイル削除
                        CCommonFile.DeleteFile(strTarget);

                        // 送信成功履歴を記録
                        CEventLog.WriteDataNatureApplicationLog(
                            CEventLog.MakeSourceName(CCommon.GetEnumMessage(CLogInfo.EClientModuleName.dnaCommon, typeof(CLogInfo.EClientModuleName))),
                            null,
                            EventLogEntryType.Information,
                            "パフォーマンス情報（システム）を送信しました。",
                            0,
                            0);
                    }
                    else
                    {
                        // 送信失敗履歴を記録
                        CEventLog.WriteDataNatureApplicationLog(
                            CEventLog.MakeSourceName(CCommon.GetEnumMessage(CLogInfo.EClientModuleName.dnaCommon, typeof(CLogInfo.EClientModuleName))),
                            null,
                            EventLogEntryType.Warning,
                            "パフォーマンス情報（システム）の送信に失敗しました。",
                            0,
                            0);
                    }
                }
            }
            catch (Exception ex)
            {
                // 送信失敗履歴
                CEventLog.WriteDataNatureApplicationLog(
                    CEventLog.EVENT_SOURCE_CLogSystemSpec,
                    null,
                    EventLogEntryType.Warning,
                    String.Format("ログのアップロード時に例外が発生しました。\r\n\r\n{0}", CEventLog.MakeExceptionMessage(ex)),
                    0,
                    0);

                // False is returned only when an exception is thrown.
                return false;
            }

            // This is reached both after a successful send and after a failed send, since a
            // failure is only recorded as a warning.
            return true;
        }

        /// <summary>
        /// システム情報取得
        /// </summary>
        /// <returns>true:取得した false:システム情報出力しない</returns>
        public bool GetSystemSpecInfo()
        {
            // The method returns false only when logging is switched off. Otherwise every section
            // runs and the result is true.
            Boolean blRet = false;

            // システム情報出力しない場合は終了
            if (!m_IsOutputLog) { return blRet; }

            #region MACアドレス
            // MACアドレスの取得に失敗した場合も続行
            if (SCSupportSystemInfo.GetPhysicalAddress(out m_strPhysicalAddress))
            {
                // ハッシュ化
                m_strPhysicalAddress = SCEncryptionencrypt.EncryptStringOfSHA2(m_strPhysicalAddress);
                // The address is logged only when it was read; on failure its column stays empty.
                // The stored value is the SHA2 result from EncryptStringOfSHA2, not the raw
                // address.
                AddLogInfo(EItemID.PhysicalAddress, m_strPhysicalAddress);
            }
            #endregion

            #region シリアル番号
            // The serial is passed through the same SHA2 call before it is logged.
            m_strSerial = CRegistryParameterInf.GeClientSerial();
            // ハッシュ化
            m_strSerial = SCEncryptionencrypt.EncryptStringOfSHA2(m_strSerial);
            AddLogInfo(EItemID.Serial, m_strSerial);
            #endregion

            #region リビジョン
            m_strRevision = CRegistryParameterInf.GeClientRevision();
            AddLogInfo(EItemID.Revision, m_strRevision);
            #endregion

            #region システムフォルダー
            // システムフォルダの取得
            CCommonFile.GetDneSpecialFolder(CCommonFile.EDneSpecialFolder.ClientSystem, out m_strSystemFolder);
            // The result of the folder lookup is ignored, so whatever text comes back in
            // m_strSystemFolder is logged.
            AddLogInfo(EItemID.SystemFolder, m_strSystemFolder);
            #endregion

            #region 解像度
            // 解像度(縦**,横**)
            m_PrimaryScreenBounds = Screen.PrimaryScreen.Bounds;
            // The values come from the primary screen's bounds in pixels. Height and width are
            // stored under their own items.
            AddLogInfo(EItemID.PrimaryScreenHeigth, m_PrimaryScreenBounds.Height.ToString());
            AddLogInfo(EItemID.PrimaryScreenWidth, m_PrimaryScreenBounds.Width.ToString());

            // DPI取得
            using (Graphics oMyGraphics = Graphics.FromHwnd(IntPtr.Zero))
            {
                // DPI(X)
                this.m_fDPI_X = oMyGraphics.DpiX;
                // The Graphics is created from a null window handle and disposed at the end of the
                // using block.
                AddLogInfo(EItemID.DPI_X, m_fDPI_X.ToString());

                // DPI(Y)
                this.m_fDPI_Y = oMyGraphics.DpiY;
                AddLogInfo(EItemID.DPI_Y, m_fDPI_Y.ToString());
            }
            #endregion

            #region OSバージョン
            // OSバージョン
            m_strOSVersion = SCSupportSystemInfo.GetOSVersionString();
            AddLogInfo(EItemID.OSVersion, m_strOSVersion);
            #endregion

            #region OSビット数
            // OS ビット判定
            m_Is64BitOS = CCommon.Is64BitOS();
            // Flags are stored as the integer text produced by ConvertBool2Int, not as "True" or
            // "False".
            AddLogInfo(EItemID.Is64BitOS, CCommon.ConvertBool2Int(m_Is64BitOS).ToString());

            // Wo64判定
            m_IsWow64 = CCommon.IsWow64();
            AddLogInfo(EItemID.IsWow64, CCommon.ConvertBool2Int(m_IsWow64).ToString());

            // 実行Process ビット判定
            m_IsX64Process = CCommon.IsX64Process();
            AddLogInfo(EItemID.IsX64Process, CCommon.ConvertBool2Int(m_IsX64Process).ToString());

            // Process bitness is recorded both as x64 and as x86, each in its own column.
            m_IsX86Process = CCommon.IsX86Process();
            AddLogInfo(EItemID.IsX86Process, CCommon.ConvertBool2Int(m_IsX86Process).ToString());

            #endregion

            #region メモリ容量
            // One call fills all six memory fields, and each is then logged as plain integer text.
            SCSupportSystemInfo.GetMemorySize(
                out m_nPhysicalMemorySize,
                out m_nFreePhysicalMemorySize,
                out m_nVirtualMemorySize,
                out m_nFreeVirtualMemorySize,
                out m_nPagingFileSize,
                out m_nFreePaginFileSize
                );

            // 物理メモリ
            AddLogInfo(EItemID.PhysicalMemorySize, m_nPhysicalMemorySize.ToString());
            AddLogInfo(EItemID.FreePhysicalMemorySize, m_nFreePhysicalMemorySize.ToString());

            // 仮想メモリ(9x用)
            AddLogInfo(EItemID.VirtualMemorySize, m_nVirtualMemorySize.ToString());
            AddLogInfo(EItemID.FreeVirtualMemorySize, m_nFreeVirtualMemorySize.ToString());

            // ページファイル(スワップ)
            AddLogInfo(EItemID.PagingFileSize, m_nPagingFileSize.ToString());
            AddLogInfo(EItemID.FreePaginFileSize, m_nFreePaginFileSize.ToString());

            #endregion

            #region MDACバージョン

            // MDAC version and file version are read separately and stored under two items.
            m_strMDACVersion = SCSupportSystemInfo.GetMDACVersion();
            AddLogInfo(EItemID.MDACVersion, m_strMDACVersion);

            m_strMDACFileVersion =SCSupportSystemInfo.GetMDACFileVersion();
            AddLogInfo(EItemID.MDACFileVersion, m_strMDACFileVersion);

            #endregion

            #region Officeバージョン

            // One call returns the Word, Excel and Access versions through out parameters.
            SCSupportSystemInfo.GetOfficeVersionString(out m_strWordVersion, out m_strExcelVersion, out m_strAccessVersion);

            AddLogInfo(EItemID.WordVersion, m_strWordVersion);
            AddLogInfo(EItemID.ExcelVersion, m_strExcelVersion);
            AddLogInfo(EItemID.AccessVersion, m_strAccessVersion);

            #endregion

            #region ODBCドライバー

            // The driver list is refreshed here, but no EItemID is written from it.
            m_ODBCDriverInfo.Clear();
            // ドライバー一覧
            SCSupportODBCInfo.GetODBCDriverInfo(out m_ODBCDriverInfo);

            #endregion
            #region ODBCデータソース
            // The data source list is refreshed, and only its count is logged.
            m_ODBCDataSourceInfo.Clear();

            // データソース名一覧
            SCSupportODBCInfo.GetODBCDataSourceName(out m_ODBCDataSourceInfo);

            // 登録ODBC.データソースの数
            AddLogInfo(EItemID.ODBCDataSourceInfo, m_ODBCDataSourceInfo.Count.ToString());

            // 各データソースについて
            foreach (SCSupportODBCInfo.SODBCDataSource oDataSource in this.m_ODBCDataSourceInfo)
            {
                // 小文字に変換して調べる
                String driver = oDataSource.strDriver.ToLower();

                // それぞれドライバが指定されていれば対応するフラグをon
                if (driver.Contains("oracle"))
                {
                    // The driver names are lowercased before matching. The else-if chain lets each
                    // data source set at most one flag, checked in order Oracle, SQL Server, DB2,
                    // SQL Anywhere, PostgreSQL, MySQL. The flags are only ever set to true, never
                    // cleared.
                    m_IsODBCDriverOracle = true;
                }
                else if (driver.Contains("sql server"))
                {
                    m_IsODBCDriverSQLServer = true;
                }
                else if (driver.Contains("db2"))
                {
                    m_IsODBCDriverDB2 = true;
                }
                else if (driver.Contains("sql any"))
                {
                    m_IsODBCDriverSQLAnywhere = true;
                }
                else if (driver.Contains("postgresql"))
                {
                    m_IsODBCDriverPosgreSQL = true;
                }
                else if (driver.Contains("mysql"))
                {
                    m_IsODBCDriverMySQL = true;
                }
            }

            // The six driver flags are logged as integer text, one column each, after all data
            // sources have been scanned.
            AddLogInfo(EItemID.ODBCDriverOracle, CCommon.ConvertBool2Int(m_IsODBCDriverOracle).ToString());
            AddLogInfo(EItemID.ODBCDriverSQLServer, CCommon.ConvertBool2Int(m_IsODBCDriverSQLServer).ToString());
            AddLogInfo(EItemID.ODBCDriverDB2, CCommon.ConvertBool2Int(m_IsODBCDriverDB2).ToString());
            AddLogInfo(EItemID.ODBCDriverSQLAnywhere, CCommon.ConvertBool2Int(m_IsODBCDriverSQLAnywhere).ToString());
            AddLogInfo(EItemID.ODBCDriverPosgreSQL, CCommon.ConvertBool2Int(m_IsODBCDriverPosgreSQL).ToString());
            AddLogInfo(EItemID.ODBCDriverMySQL, CCommon.ConvertBool2Int(m_IsODBCDriverMySQL).ToString());

            #endregion

            blRet = true;

            return blRet;
        }

        #endregion
    }

    #endregion
    // ***************************************************************************************

}
