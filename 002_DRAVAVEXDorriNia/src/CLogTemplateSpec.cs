/*
 * Collects a snapshot of the current template, sum table, button and chart settings and of process
 * memory into a dictionary keyed by EItemID. It then appends that snapshot as one comma-separated
 * row to a per-user CSV file, which can later be sent to a server. Nothing is gathered or written
 * unless IsOutputLog has been set to true. GetDataSpecInfo must run first: it records identity,
 * time and memory values and sets m_eSumTable and m_unExecuteTemplateID, which GetTempleteSpec,
 * GetButtonSpec, GetSumTableSpec and GetChartSpec then read in a short-circuit && chain. WriteLog
 * orders the columns by the EItemID declaration order, and the dictionary is never cleared, so
 * entries from an earlier collection stay until they are overwritten.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// テンプレート仕様ログクラス
    /// </summary>
    public class CLogTemplateSpec
    {
        /// <summary>
        /// 項目列挙
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EItemID
        {
            /// <summary>エントリー日時</summary>
            [EnumDisplayName("エントリー日時")]
            DateTime,

            /// <summary>MACアドレス</summary>
            [EnumDisplayName("MACアドレス")]
            PhysicalAddress,

            /// <summary>分析ID</summary>
            [EnumDisplayName("分析ID")]
            AnalysisID,

            /// <summary>アクティブなフォームのID</summary>
            [EnumDisplayName("アクティブなフォーム")]
            AvtiveForm,

            /// <summary>集計表</summary>
            [EnumDisplayName("集計表の種類")]
            SumTable,

            /// <summary>集計表画面モード</summary>
            [EnumDisplayName("集計表画面モード")]
            ViewMode,

            /// <summary>プライベートメモリのサイズ</summary>
            [EnumDisplayName("プライベートメモリのサイズ")]
            PrivateMemorySize64,

            /// <summary>仮想メモリの量のサイズ</summary>
            [EnumDisplayName("仮想メモリの量のサイズ")]
            VirtualMemorySize64,

            /// <summary>物理メモリの量のサイズ</summary>
            [EnumDisplayName("物理メモリの量のサイズ")]
            WorkingSet64,

            /// <summary>テンプレートID</summary>
            [EnumDisplayName("テンプレートID")]
            ExecuteTemplateID,

            /// <summary>テンプレートの種類</summary>
            [EnumDisplayName("テンプレートの種類")]
            TeikeiType,

            /// <summary>テンプレートの数</summary>
            [EnumDisplayName("テンプレート数")]
            TemplateCount,

            /// <summary>テンプレートグループの数</summary>
            [EnumDisplayName("テンプレートグループ数")]
            TemplateGroupCount,

            /// <summary>仮想ボタンクラスの数</summary>
            [EnumDisplayName("仮想ボタンクラスの数")]
            VirtualButtonClassCount,

            /// <summary>スポット集計の状態</summary>
            [EnumDisplayName("スポット集計の状態")]
            Limited,

            /// <summary>項目ロックの状態</summary>
            [EnumDisplayName("項目ロックの状態")]
            Locked,

            /// <summary>コメントの有無</summary>
            [EnumDisplayName("コメントの有無")]
            CommentVisible,

            /// <summary>条件付き書式の設定数</summary>
            [EnumDisplayName("条件付き書式の設定数")]
            CountConditionalFormat,

            /// <summary>計算式の数</summary>
            [EnumDisplayName("計算式の数")]
            CountFormula,

            /// <summary>対比計算の状態</summary>
            [EnumDisplayName("対比計算の状態")]
            IsCompSumExecuting,

            /// <summary>対比計算の種類</summary>
            [EnumDisplayName("対比計算の種類")]
            CompSumType,

            /// <summary>ランキング表示状態</summary>
            [EnumDisplayName("ランキングの表示状態")]
            IsShowRanking,

            /// <summary>階層項目の定義数</summary>
            [EnumDisplayName("階層項目の定義数")]
            HierarchyIdListCount,

            /// <summary>参照項目の設定数</summary>
            [EnumDisplayName("参照項目の設定数")]
            RefItemCnt,

            /// <summary>条件集約の状態</summary>
            [EnumDisplayName("条件集約の状態")]
            IsUseCondenseCondition,

            /// <summary>集計内訳表示の有無状態</summary>
            [EnumDisplayName("集計内訳表示の有無")]
            FlagShowDetail,

            /// <summary>階層展開表示フラグ</summary>
            [EnumDisplayName("階層展開表示フラグ")]
            FlagDoExpandCell,

            /// <summary>データセレクタの状態</summary>
            [EnumDisplayName("データセレクタの状態")]
            IsShowSelector,

            /// <summary>レコード条件の状態</summary>
            [EnumDisplayName("レコード条件の状態")]
            IsRecCndEnableOfDataSelector,

            /// <summary>クロス行階層数</summary>
            [EnumDisplayName("クロス行階層数")]
            CrossRowHierarchyCount,

            /// <summary>クロス列階層数</summary>
            [EnumDisplayName("クロス列階層数")]
            CrossColumnHierarchyCount,

            /// <summary>クロス集計表行の集計表表示に関する設定</summary>
            [EnumDisplayName("クロス集計表階層表示パターン(行)")]
            PatCrossRow,

            /// <summary>クロス集計表列の集計表表示に関する設定</summary>
            [EnumDisplayName("クロス集計表階層表示パターン(列)")]
            PatCrossCol,

            /// <summary>集計欄表示モード</summary>
            [EnumDisplayName("集計欄表示モード")]
            ArrangeType,

            /// <summary>合計欄表示フラグ(行)</summary>
            [EnumDisplayName("合計欄表示フラグ(行)")]
            FlagShowTotalRow,

            /// <summary>合計表示フラグ(列)</summary>
            [EnumDisplayName("合計欄表示フラグ(列)")]
            FlagShowTotalCol,

            /// <summary>合計欄常時表示フラグ(行)</summary>
            [EnumDisplayName("合計欄常時表示フラグ(行)")]
            FixedShowTotalRow,

            /// <summary>合計欄常時表示フラグ(列)</summary>
            [EnumDisplayName("合計欄常時表示フラグ(列)")]
            FixedShowTotalCol,

            /// <summary>クロス列幅自動フラグ</summary>
            [EnumDisplayName("クロス列幅自動フラグ")]
            FlagAutoWidthCross,

            /// <summary>リスト列幅自動フラグ</summary>
            [EnumDisplayName("リスト列幅自動フラグ")]
            FlagAutoWidthList,

            /// <summary>リスト列階層数</summary>
            [EnumDisplayName("リスト列階層数")]
            ListHierarchyCount,

            /// <summary>集計項目数</summary>
            [EnumDisplayName("集計項目数")]
            SumItemCount,

            /// <summary>集計方法(未定義)</summary>
            [EnumDisplayName("集計方法(未定義)")]
            KinSum_UNKNOWN,

            /// <summary>集計方法(合計)</summary>
            [EnumDisplayName("集計方法(合計)")]
            KinSum_TOTAL,

            /// <summary>集計方法(平均)</summary>
            [EnumDisplayName("集計方法(平均)")]
            KinSum_AVRG,

            /// <summary>集計方法(有効件数)</summary>
            [EnumDisplayName("集計方法(有効件数)")]
            KinSum_VCNT,

            /// <summary>集計方法(累計)</summary>
            [EnumDisplayName("集計方法(累計)")]
            KinSum_TCUM,

            /// <summary>集計方法(構成比)</summary>
            [EnumDisplayName("集計方法(構成比)")]
            KinSum_RATIO,

            /// <summary>集計方法(累計構成比)</summary>
            [EnumDisplayName("集計方法(累計構成比)")]
            KinSum_RCUM,

            /// <summary>集計方法(加重平均)</summary>
            [EnumDisplayName("集計方法(加重平均)")]
            KinSum_WAVRG,

            /// <summary>集計方法(最大)</summary>
            [EnumDisplayName("集計方法(最大)")]
            KinSum_MAX,

            /// <summary>集計方法(最小)</summary>
            [EnumDisplayName("集計方法(最小)")]
            KinSum_MIN,

            /// <summary>集計方法(最新)</summary>
            [EnumDisplayName("集計方法(最新)")]
            KinSum_LATEST,

            /// <summary>集計方法(絶対値)</summary>
            [EnumDisplayName("集計方法(絶対値)")]
            KinSum_ABS,

            /// <summary>集計方法(累積算)</summary>
            [EnumDisplayName("集計方法(累積算)")]
            KinSum_AMULT,

            /// <summary>集計方法(全集計方法)</summary>
            [EnumDisplayName("集計方法(全集計方法)")]
            KinSum_ALL,

            /// <summary>グラフの表示状態</summary>
            [EnumDisplayName("グラフの表示状態")]
            IsShowChart,

            /// <summary>グラフ配置モード</summary>
            [EnumDisplayName("グラフ配置モード")]
            ArrangeChart,

            /// <summary>グラフの種類</summary>
            [EnumDisplayName("グラフの種類")]
            ChartType,

            /// <summary>改行コードを格納する。</summary>
            [EnumDisplayName("改行コード格納用")]
            CRLF,
        }

        /// <summary>
        /// ファイル名
        /// </summary>
        private const string STR_FILE_NAME = @"TemplateSpec.csv";

        /// <summary>
        /// アップロードURL
        /// </summary>
        private static readonly string STR_UPLOAD_URL = string.Format(
            @"http://{0}/upload_templog.php",
            "203.0.113.10");

        /// <summary>
        /// タイムアウト時間（ミリ秒）
        /// </summary>
        private const int TIMEOUT = 5 * 1000;

        /// <summary>
        /// ログ出力のフラグ
        /// </summary>
        private bool m_IsOutputLog = false;

        /// <summary>
        /// ログ出力フラグ設定プロパティ
        /// </summary>
        public bool IsOutputLog
        {
            // Write-only: only the guards at the start of GetDataSpecInfo and WriteLog read this
            // flag, so set it before calling either; the public GetXSpec methods do not check it
            // and collect data regardless.
            set { m_IsOutputLog = value; }
        }

        /// <summary>
        /// ストップウォッチ
        /// </summary>
        private System.Diagnostics.Stopwatch m_cStopwatch = null;

        /// <summary>
        /// アクティブなフォーム
        /// </summary>
        private CImportHelper.EAvtiveForm m_eAvtiveForm;

        /// <summary>
        /// 集計表の種類
        /// </summary>
        private CImportHelper.ESumTable m_eSumTable = CImportHelper.ESumTable.SUMTABLE_CROSS;

        /// <summary>
        /// 集計表画面モード
        /// </summary>
        private CImportHelper.EViewMode m_eViewMode;

        /// <summary>
        /// プライベートメモリサイズ
        /// </summary>
        private long m_lPrivateMemorySize64 = 0;

        /// <summary>
        /// 仮想メモリの量のサイズ
        /// </summary>
        private long m_lVirtualMemorySize64 = 0;

        /// <summary>
        /// 物理メモリの量のサイズ
        /// </summary>
        private long m_lWorkingSet64 = 0;

        /// <summary>
        /// テンプレートID
        /// </summary>
        private uint m_unExecuteTemplateID = 0;

        /// <summary>
        /// テンプレートの種類
        /// </summary>
        private CImportHelper.ETeikeiType m_eTeikeiType;

        /// <summary>
        /// テンプレートの数
        /// </summary>
        private uint m_unTemplateCount = 0;

        /// <summary>
        /// テンプレートグループの数
        /// </summary>
        private uint m_unTemplateGroupCount = 0;

        /// <summary>
        /// 仮想ボタンの数
        /// </summary>
        private uint m_unVirtualButtonClassCount = 0;

        /// <summary>
        /// スポット集計を設定しているかどうか
        /// </summary>
        private bool m_fLimited = false;

        /// <summary>
        /// 項目ロック設定しているかどうか
        /// </summary>
        private bool m_fLocked = false;

        /// <summary>
        /// コメントの有無
        /// </summary>
        private bool m_fCommentVisible = false;

        /// <summary>
        /// 条件付き書式の設定数
        /// </summary>
        private uint m_unCountConditionalFormat = 0;

        /// <summary>
        /// 計算式の数
        /// </summary>
        private uint m_unCountFormula = 0;

        /// <summary>
        /// 対比計算しているかどうか
        /// </summary>
        private bool m_IsCompSumExecuting = false;

        /// <summary>
        /// 対比計算の種類
        /// </summary>
        private CImportHelper.ECompSumType m_eCompSumType;

        /// <summary>
        /// ランキング表示しているかどうか
        /// </summary>
        private bool m_IsShowRanking = false;

        /// <summary>
        /// 階層定義数
        /// </summary>
        private uint m_unHierarchyIdListCount = 0;

        /// <summary>
        /// 参照項目の設定数
        /// </summary>
        private uint m_unRefItemCnt = 0;

        /// <summary>
        /// 条件集約かどうか
        /// </summary>
        private bool m_IsUseCondenseCondition = false;

        /// <summary>
        /// 集計内訳表示の有無
        /// </summary>
        private bool m_fFlagShowDetail = false;

        /// <summary>
        /// 階層展開表示フラグ
        /// </summary>
        private bool m_fFlagDoExpandCell = false;

        /// <summary>
        /// データセレクタの表示状態
        /// </summary>
        private bool m_IsShowSelector = false;

        /// <summary>
        /// データセレクタのレコード条件付けの状態
        /// </summary>
        private bool m_IsRecCndEnableOfDataSelector = false;

        /// <summary>
        /// クロス集計表行階層数
        /// </summary>
        private uint m_unCrossRowHierarchyCount = 0;

        /// <summary>
        /// クロス集計表列階層数
        /// </summary>
        private uint m_unCrossColumnHierarchyCount = 0;

        /// <summary>
        /// クロス集計表行の集計表表示に関する設定
        /// <para>CImportHelper::EPatCross</para>
        /// </summary>
        private CImportHelper.EPatCross m_ePatCrossRow;

        /// <summary>
        /// クロス集計表列の集計表表示に関する設定
        /// <para>CImportHelper::EPatCross</para>
        /// </summary>
        private CImportHelper.EPatCross m_ePatCrossCol;

        /// <summary>
        /// 集計欄の表示モード
        /// </summary>
        private CImportHelper.EArrangeSum m_eArrangeType;

        /// <summary>
        /// 合計欄の表示、非表示
        /// </summary>
        private bool m_fFlagShowTotalRow = false;

        /// <summary>
        /// 合計欄の表示、非表示
        /// </summary>
        private bool m_fFlagShowTotalCol = false;

        /// <summary>
        /// 合計欄を常に表示するかどうか
        /// </summary>
        private bool m_fFixedShowTotalRow = false;

        /// <summary>
        /// 合計欄を常に表示するかどうか
        /// </summary>
        private bool m_fFixedShowTotalCol = false;

        /// <summary>
        /// クロス表の幅自動設定フラグ
        /// </summary>
        private bool m_fFlagAutoWidthCross = false;

        /// <summary>
        /// リストの幅自動設定フラグ
        /// </summary>
        private bool m_fFlagAutoWidthList = false;

        /// <summary>
        /// リストの列階層数
        /// </summary>
        private uint m_unListHierarchyCount = 0;

        /// <summary>
        /// 集計項目数
        /// </summary>
        private uint m_unSumItemCount = 0;

        /// <summary>
        ///未定義の集計方法の数
        /// </summary>
        private uint m_unKinSum_UNKNOWN = 0;

        /// <summary>
        ///合計方法の集計方法の数
        /// </summary>
        private uint m_unKinSum_TOTAL = 0;

        /// <summary>
        ///平均の集計方法の数
        /// </summary>
        private uint m_unKinSum_AVRG = 0;

        /// <summary>
        ///有効件数の集計方法の数
        /// </summary>
        private uint m_unKinSum_VCNT = 0;

        /// <summary>
        ///累計の集計方法の数
        /// </summary>
        private uint m_unKinSum_TCUM = 0;

        /// <summary>
        ///構成比の集計方法の数
        /// </summary>
        private uint m_unKinSum_RATIO = 0;

        /// <summary>
        ///累計構成比の集計方法の数
        /// </summary>
        private uint m_unKinSum_RCUM = 0;

        /// <summary>
        ///加重平均の集計方法の数
        /// </summary>
        private uint m_unKinSum_WAVRG = 0;

        /// <summary>
        ///最大の集計方法の数
        /// </summary>
        private uint m_unKinSum_MAX = 0;

        /// <summary>
        ///最小の集計方法の数
        /// </summary>
        private uint m_unKinSum_MIN = 0;

        /// <summary>
        ///最新の集計方法の数
        /// </summary>
        private uint m_unKinSum_LATEST = 0;

        /// <summary>
        ///絶対値の集計方法の数
        /// </summary>
        private uint m_unKinSum_ABS = 0;

        /// <summary>
        ///累積算の集計方法の数
        /// </summary>
        private uint m_unKinSum_AMULT = 0;

        /// <summary>
        ///全集計方法数
        /// </summary>
        private uint m_unKinSum_ALL = 0;

        /// <summary>
        /// グラフ表示状態
        /// </summary>
        private bool m_IsShowChart = false;

        /// <summary>
        /// グラフ配置モード
        /// </summary>
        private CImportHelper.EArrangeChart m_eArrangeChart;

        /// <summary>
        /// グラフの種類
        /// </summary>
        private CImportHelper.EChartType m_eChartType;

        /// <summary>
        /// テンプレート仕様のログの情報ディクショナリ
        /// </summary>
        private Dictionary<EItemID, string> m_dicLogInfo = new Dictionary<EItemID, string>();

        /// <summary>
        /// ログ保存場所
        /// </summary>
        private string m_strPathLog = string.Empty;

        /// <summary>
        /// 物理アドレス（MACアドレス）
        /// </summary>
        private string m_strPhysicalAddress = string.Empty;

        /// <summary>
        /// 分析ID
        /// </summary>
        private string m_strAnalysisID = string.Empty;

        /// <summary>
        /// 集計項目のリスト
        /// </summary>
        private List<CImportHelper.EKindofSum> m_listKindofSum = new List<CImportHelper.EKindofSum>();

        /// <summary>
        /// コンストラクター
        /// </summary>
        public CLogTemplateSpec()
        {
            // ログ保存場所の設定
            m_strPathLog = GetLogPath();
        }

        /// <summary>
        /// テンプレート仕様情報を取得する
        /// </summary>
        /// <param name="unExecuteTemplateID">テンプレートID</param>
        /// <param name="cStopwatch">リソースカウンター用のストップウォッチ</param>
        public bool GetDataSpecInfo(uint unExecuteTemplateID, System.Diagnostics.Stopwatch cStopwatch)
        {
            // Returns true only when output is enabled and the spec readers at the end succeed.
            // Every AddLogInfo call overwrites any earlier entry for the same key, so calling this
            // again refreshes the row. cStopwatch must not be null, because its Elapsed is read
            // unconditionally once logging is on.
            bool fRC = false;

            // ログ出力しない場合
            if (!m_IsOutputLog)
            {
                // With logging off nothing is collected and false is returned, the same result as
                // a failed spec read, so callers cannot tell the two cases apart from the return
                // value.
                return fRC;
            }

            // MACアドレスを取得する
            if (SCSupportSystemInfo.GetPhysicalAddress(out m_strPhysicalAddress))
            {
                // Only when the lookup succeeds is the address replaced by its EncryptStringOfSHA2
                // form and logged. On failure the PhysicalAddress entry keeps whatever an earlier
                // call stored, or is absent, in which case WriteLog leaves that column empty.
                m_strPhysicalAddress = SCEncryptionencrypt.EncryptStringOfSHA2(m_strPhysicalAddress);
                AddLogInfo(EItemID.PhysicalAddress, m_strPhysicalAddress);
            }

            // 分析IDを取得する
            // MACアドレス＋セッションID＋セッション開始時刻を暗号化したもの
            m_strAnalysisID = m_strPhysicalAddress +
                SCSupportSystemInfo.GetSessionID().ToString() + SCSupportSystemInfo.GetSessionStartTime().Ticks.ToString();
            // The analysis ID is built from m_strPhysicalAddress after the step above. On success
            // it concatenates the already-encoded address, not the raw one, with the session ID
            // and the session start time in ticks, run together with no separator, and then
            // encodes the whole string again.
            m_strAnalysisID = SCEncryptionencrypt.EncryptStringOfSHA2(m_strAnalysisID);
            AddLogInfo(EItemID.AnalysisID, m_strAnalysisID);

            // ストップウォッチを取得する
            m_cStopwatch = cStopwatch;
            // The stopwatch's Elapsed value is stored under DateTime, but WriteLog replaces that
            // entry with the current clock time before building the row, so this value never
            // reaches the file through WriteLog.
            AddLogInfo(EItemID.DateTime, m_cStopwatch.Elapsed.ToString());

            // テンプレートIDを取得する
            m_unExecuteTemplateID = unExecuteTemplateID;
            // m_unExecuteTemplateID must be set here before GetTempleteSpec runs, since that
            // method passes it to CImportHelper.GetTeikeiType.
            AddLogInfo(EItemID.ExecuteTemplateID, m_unExecuteTemplateID.ToString());

            // アクティブフォームを取得する
            m_eAvtiveForm = CImportHelper.GetActiveForm();
            // The active form is logged via ToString, so the column holds the enum member name
            // rather than its number.
            AddLogInfo(EItemID.AvtiveForm, m_eAvtiveForm.ToString());

            // アクティブフォームから集計表を判定する
            switch (m_eAvtiveForm)
            {
                // The sum table kind chosen here is what GetSumTableSpec passes to most of its
                // queries and uses to pick the cross or list sum-item list. CHART and PRINT are
                // grouped with LIST. Any other active form has no case, so m_eSumTable keeps its
                // previous value, which starts as SUMTABLE_CROSS. Example: a LIST call followed by
                // a call with an unlisted form leaves the table at SUMTABLE_LIST.
                case CImportHelper.EAvtiveForm.CROSS:
                    m_eSumTable = CImportHelper.ESumTable.SUMTABLE_CROSS;
                    break;

                case CImportHelper.EAvtiveForm.LIST:
                    m_eSumTable = CImportHelper.ESumTable.SUMTABLE_LIST;
                    break;

                case CImportHelper.EAvtiveForm.CHART:
                case CImportHelper.EAvtiveForm.PRINT:
                    m_eSumTable = CImportHelper.ESumTable.SUMTABLE_LIST;
                    break;
            }
            AddLogInfo(EItemID.SumTable, m_eSumTable.ToString());

            // 集計表画面モードを取得する
            m_eViewMode = CImportHelper.hsmGetViewMode(m_eSumTable);
            // The view mode depends on the sum table resolved by the switch, so this call must
            // follow it.
            AddLogInfo(EItemID.ViewMode, m_eViewMode.ToString());

            // 使用メモリを取得する
            Process cProcess = System.Diagnostics.Process.GetCurrentProcess();
            // The three memory figures, in bytes, are read from one Process object for the current
            // process. They reflect its state during this call, not at the time WriteLog later
            // runs.
            m_lPrivateMemorySize64 = cProcess.PrivateMemorySize64;
            AddLogInfo(EItemID.PrivateMemorySize64, m_lPrivateMemorySize64.ToString());

            m_lVirtualMemorySize64 = cProcess.VirtualMemorySize64;
            AddLogInfo(EItemID.VirtualMemorySize64, m_lVirtualMemorySize64.ToString());

            m_lWorkingSet64 = cProcess.WorkingSet64;
            AddLogInfo(EItemID.WorkingSet64, m_lWorkingSet64.ToString());

            // テンプレート情報を取得する
            if (GetTempleteSpec() && GetButtonSpec() && GetSumTableSpec() && GetChartSpec())
            {
                // The && chain short-circuits: if GetTempleteSpec returns false, the button, sum
                // table and chart readers do not run, and their columns keep earlier values or
                // stay empty. GetChartSpec returns true on every path, so the result rests on the
                // first three.
                fRC = true;
            }

            return fRC;
        }

        /// <summary>
        /// ログファイルを書き込む
        /// </summary>
        public void WriteLog()
        {
            // ログ出力しない場合
            if (!m_IsOutputLog)
            {
                // Without logging enabled no row is written, even if GetDataSpecInfo ran earlier
                // while the flag was on.
                return;
            }

            // strDataList accumulates the whole row and is written only after the loop completes,
            // so an exception part way through adds nothing to the file.
            string strDataList = string.Empty;

            // The first step overwrites DateTime with the current local time, so the row records
            // when it was written. Any exception while building or appending the row is caught and
            // reported to the event log instead of propagating to the caller.
            try
            {
                // 時間を更新する
                AddLogInfo(EItemID.DateTime, System.DateTime.Now.ToString());

                // ログ情報ディクショナリからログの文字列を取得する
                foreach (EItemID eItemID in Enum.GetValues(typeof(EItemID)))
                {
                    // 列の文字列
                    string strItem = string.Empty;
                    // ログ情報が格納されている場合
                    if (m_dicLogInfo.ContainsKey(eItemID))
                    {
                        // 列の文字列を取得する
                        strItem = m_dicLogInfo[eItemID];

                        // ダブルクォートを付加する
                        strItem = CCommonFile.BundleDoubleQuotation(strItem);
                    }

                    // カンマ区切りのログを作成する
                    if (eItemID != EItemID.CRLF)
                    {
                        // Every column gets a trailing comma, whether or not its key is stored. A
                        // missing key still produces an empty column, so later columns keep their
                        // positions. Columns follow the order Enum.GetValues returns, which for
                        // EItemID is the declaration order because no explicit values are
                        // assigned.
                        strItem += @",";
                    }
                    else
                    {
                        // 最後の要素の「,」を削除する
                        strDataList = strDataList.Remove(strDataList.Length - 1);
                        // By this point the previous column's trailing comma has been removed, and
                        // the row ends with CR LF whatever Environment.NewLine is. CRLF must stay
                        // the last EItemID member and must have at least one member before it.
                        // Members after it would never be written, and with nothing before it the
                        // Remove call would receive -1 and throw.
                        strDataList += "\r\n";
                        // The loop ends at CRLF, so any value stored under CRLF itself is fetched
                        // but never written.
                        break;
                    }

                    // Trace with columns A (stored) and B (missing) before CRLF. After A, the text
                    // is A's BundleDoubleQuotation form plus a comma. After B, another comma is
                    // added. At CRLF the last comma is removed, leaving A, one comma and the empty
                    // B column, followed by CR LF.
                    strDataList += strItem;
                }

                // 指定されたファイルに文字列を書き込む
                CCommonFile.WriteAppendAllText(m_strPathLog, strDataList);
            }
            catch (Exception e)
            {
                // エラー出力
                CEventLog.WriteDataNatureApplicationLog(CEventLog.EVENT_SOURCE_CLogTemplateSpec,
                    null, EventLogEntryType.Error, string.Format(@"テンプレートログの書き込みに失敗しました。{0}{0}{1}",
                    Environment.NewLine, CEventLog.MakeExceptionMessage(e)), 0, 0);
            }
        }

        /// <summary>
        /// テンプレート仕様のログを追加する
        /// </summary>
        /// <param name="eItemID"></param>
        /// <param name="strValue"></param>
        private void AddLogInfo(CLogTemplateSpec.EItemID eItemID, string strValue)
        {
            // 格納されている場合
            if (m_dicLogInfo.ContainsKey(eItemID))
            {
                // Removing first lets Add succeed when the key already exists. Add alone would
                // throw ArgumentException on a duplicate key, so the net effect is that the last
                // write wins.
                m_dicLogInfo.Remove(eItemID);
            }
            m_dicLogInfo.Add(eItemID, strValue);
        }

        /// <summary>
        /// ログファイル名を取得する
        /// </summary>
        public static string GetLogPath()
        {
            // strPathLog's initial value is replaced by the out argument. When GetDneSpecialFolder
            // returns false, whatever it assigned is returned unchanged, with no directory created
            // and no file name appended.
            string strPathLog = string.Empty;

            // ログ保存場所
            if (CCommonFile.GetDneSpecialFolder(CCommonFile.EDneSpecialFolder.ClientUserLog, out strPathLog))
            {
                // ディレクトリが存在しない場合は作成する
                if (!Directory.Exists(strPathLog))
                {
                    // Because the folder is created here, constructing a CLogTemplateSpec or
                    // calling UploadLog can create the log directory as a side effect. An
                    // exception from CreateDirectory is not caught in this method.
                    Directory.CreateDirectory(strPathLog);
                }

                // ファイル名をくっつける
                strPathLog = Path.Combine(strPathLog, STR_FILE_NAME);
            }

            return strPathLog;
        }

        /// <summary>
        /// ファイルをアップロードする
        /// </summary>
        public static bool UploadLog()
        {
            // Returns false only when an exception is caught. A missing log file and a failed
            // upload both return true, so the return value does not tell whether anything was
            // sent.
            try
            {
                // ログファイル取得
                string strPathLog = GetLogPath();

                // With no file there is nothing to send, and no event is logged.
                if (File.Exists(strPathLog))
                {
                    // ファイルをアップロードする
                    if (CCommonFile.UploadClientLog(STR_UPLOAD_URL, strPathLog, TIMEOUT))
                    {
                        // ログファイルを削除する
                        CCommonFile.DeleteFile(strPathLog);

                        // The file is deleted only after UploadClientLog reports success, within
                        // the TIMEOUT of 5000 ms. On failure the file stays in place, WriteLog
                        // keeps appending rows to it, and the next successful UploadLog sends them
                        // all at once.
                        CEventLog.WriteDataNatureApplicationLog(CEventLog.MakeSourceName(CCommon.GetEnumMessage(
                            CLogInfo.EClientModuleName.dnaCommon, typeof(CLogInfo.EClientModuleName))), null,
                            EventLogEntryType.Information, "パフォーマンス情報（テンプレート）を送信しました。", 0, 0);
                    }
                    else
                    {
                        // A failed upload is recorded only as a Warning event, and the file is
                        // left for the next attempt.
                        CEventLog.WriteDataNatureApplicationLog(CEventLog.MakeSourceName(CCommon.GetEnumMessage(
                            CLogInfo.EClientModuleName.dnaCommon, typeof(CLogInfo.EClientModuleName))), null,
                            EventLogEntryType.Warning, "パフォーマンス情報（テンプレート）の送信に失敗しました。", 0, 0);
                    }
                }
            }
            catch (Exception e)
            {
                // エラー出力
                CEventLog.WriteDataNatureApplicationLog(CEventLog.EVENT_SOURCE_CLogTemplateSpec,
                    null, EventLogEntryType.Warning, string.Format(@"ログのアップロード時に例外が発生しました。{0}{0}{1}",
                    Environment.NewLine, CEventLog.MakeExceptionMessage(e)), 0, 0);
                return false;
            }

            return true;
        }

        /// <summary>
        /// テンプレートのデータ仕様情報を取得する
        /// </summary>
        public bool GetTempleteSpec()
        {
            // GetTeikeiType's result is logged unconditionally, but only the RetTk_TkgCnt outcome
            // decides the return value. When it fails, the chain in GetDataSpecInfo stops after
            // this method.
            bool fRC = false;

            // テンプレートの種類情報を取得する
            m_eTeikeiType = CImportHelper.GetTeikeiType(m_unExecuteTemplateID);
            AddLogInfo(EItemID.TeikeiType, m_eTeikeiType.ToString());

            // テンプレートの数を取得する
            if (CImportHelper.RetTk_TkgCnt(ref m_unTemplateCount, ref m_unTemplateGroupCount))
            {
                // Both counts are logged only when RetTk_TkgCnt succeeds; otherwise their columns
                // keep any earlier values.
                AddLogInfo(EItemID.TemplateCount, m_unTemplateCount.ToString());
                AddLogInfo(EItemID.TemplateGroupCount, m_unTemplateGroupCount.ToString());
                fRC = true;
            }

            return fRC;
        }

        /// <summary>
        /// ボタンのデータ仕様情報を取得する
        /// </summary>
        public bool GetButtonSpec()
        {
            // Uses a count-then-fill pattern: GetBtnClassCount sizes the array, then
            // GetAllBtnClassIDList fills it. Returns false when either call fails, and then
            // VirtualButtonClassCount is not updated.
            bool fRC = false;

            // ボタンクラス数を取得する
            uint unCount = 0;
            uint[] punBtnClassIDList = null;
            if (CImportHelper.GetBtnClassCount(ref unCount))
            {
                // With a count of 0 the array is empty, the loop below does not run, and 0 is
                // logged if the fill call succeeds.
                punBtnClassIDList = new uint[unCount];

                // ボタンクラスIDリストを取得する
                if (CImportHelper.GetAllBtnClassIDList(punBtnClassIDList, unCount, ref unCount))
                {
                    // 仮想ボタンクラス数以外のボタンクラス数
                    uint unRealButtonClassCount = 0;
                    // 仮想ボタンクラス
                    CImportHelper.EBtnClassType eBtnClassType = CImportHelper.EBtnClassType.BTNCLSTYP_VIRTUAL;

                    // 仮想ボタンクラスの数を取得する
                    m_unVirtualButtonClassCount = 0;

                    // The virtual counter is reset just above so repeated calls do not add to the
                    // previous total. The loop bound is the array length from the first count, not
                    // the unCount value GetAllBtnClassIDList writes back through ref.
                    for (uint i = 0; i < punBtnClassIDList.Length; i++)
                    {
                        // ボタンクラスを取得する
                        if (CImportHelper.GetTypeOfBtnClass(punBtnClassIDList[i], ref eBtnClassType))
                        {
                            // A class whose type cannot be read is skipped and counted nowhere.
                            // eBtnClassType is reused across iterations; its initial
                            // BTNCLSTYP_VIRTUAL value satisfies the definite-assignment rule for
                            // ref arguments.
                            switch (eBtnClassType)
                            {
                                // 仮想ボタン
                                case CImportHelper.EBtnClassType.BTNCLSTYP_VIRTUAL:
                                    m_unVirtualButtonClassCount++;
                                    break;

                                // 選挙区ボタン
                                case CImportHelper.EBtnClassType.BTNCLSTYP_SENKYO_KU:
                                // 小選挙区ボタン
                                case CImportHelper.EBtnClassType.BTNCLSTYP_SSENKYO_KU:
                                    // The SENKYO_KU and SSENKYO_KU types fall into neither
                                    // counter. Example: types VIRTUAL, SENKYO_KU and one other
                                    // type give 1 virtual and 1 in unRealButtonClassCount.
                                    break;

                                // 以外
                                default:
                                    unRealButtonClassCount++;
                                    break;
                            }
                        }
                    }

                    // Only the virtual count is written to the log.
                    AddLogInfo(EItemID.VirtualButtonClassCount, m_unVirtualButtonClassCount.ToString());

                    fRC = true;
                }
            }

            return fRC;
        }

        /// <summary>
        /// 集計表のデータ仕様情報を取得する
        /// </summary>
        public bool GetSumTableSpec()
        {
            // Limited and Locked are logged whatever the status call returns. Everything else
            // depends on hsmGetVisibleStateOfComment succeeding; if it fails, the method returns
            // false and all later columns keep earlier values or stay empty.
            bool fRC = false;
            
            // スポット集計の状態を取得する
            CImportHelper.hsmCrossGetLimitedItemsStatus(ref m_fLimited, ref m_fLocked);
            // Boolean columns pass through CCommon.ConvertBool2Int, so the CSV holds the integer's
            // digits rather than True or False.
            AddLogInfo(EItemID.Limited, CCommon.ConvertBool2Int(m_fLimited).ToString());
            AddLogInfo(EItemID.Locked, CCommon.ConvertBool2Int(m_fLocked).ToString());

            // コメント有無状態を取得する
            if (CImportHelper.hsmGetVisibleStateOfComment(m_eSumTable, ref m_fCommentVisible))
            {
                AddLogInfo(EItemID.CommentVisible, CCommon.ConvertBool2Int(m_fCommentVisible).ToString());

                // 条件付き書式の設定数を取得する
                m_unCountConditionalFormat = CImportHelper.hsmGetCountConditionalFormat(m_eSumTable);
                AddLogInfo(EItemID.CountConditionalFormat, m_unCountConditionalFormat.ToString());

                // 計算式定義数を取得する
                m_unCountFormula = CImportHelper.hsmGetFormulaIdList(null, 0);
                // Calling hsmGetFormulaIdList with a null buffer and a zero size and keeping its
                // return value is how the formula count is obtained here. ListGetHierarchy further
                // down is used the same way for the list hierarchy count.
                AddLogInfo(EItemID.CountFormula, m_unCountFormula.ToString());

                // 対比計算しているかどうかを取得する
                m_IsCompSumExecuting = CImportHelper.hsmIsCompSumExecuting(m_eSumTable);
                AddLogInfo(EItemID.IsCompSumExecuting, CCommon.ConvertBool2Int(m_IsCompSumExecuting).ToString());

                // 対比計算の種類を取得する
                m_eCompSumType = CImportHelper.hsmGetCompSumType(m_eSumTable);
                AddLogInfo(EItemID.CompSumType, m_eCompSumType.ToString());

                // ランキング表示しているかどうか
                m_IsShowRanking = CImportHelper.hsmIsShowRanking(m_eSumTable);
                AddLogInfo(EItemID.IsShowRanking, CCommon.ConvertBool2Int(m_IsShowRanking).ToString());

                // 階層定義数を取得する
                m_unHierarchyIdListCount = CImportHelper.hsmGetHierarchyIdListCount();
                // hsmGetHierarchyIdListCount and several queries below take no sum table argument,
                // unlike the calls around them that pass m_eSumTable.
                AddLogInfo(EItemID.HierarchyIdListCount, m_unHierarchyIdListCount.ToString());

                // 参照項目の設定数を取得する
                m_unRefItemCnt = CImportHelper.hsmGetManyRefItemCnt(m_eSumTable);
                AddLogInfo(EItemID.RefItemCnt, m_unRefItemCnt.ToString());

                // 条件集約しているかどうか
                m_IsUseCondenseCondition = CImportHelper.hsmIsUseCondenseCondition(m_eSumTable);
                AddLogInfo(EItemID.IsUseCondenseCondition, CCommon.ConvertBool2Int(m_IsUseCondenseCondition).ToString());

                // 集計内訳表示の有無を取得する
                m_fFlagShowDetail = CImportHelper.ListGetFlagShowDetail();
                // The List and Cross settings from here on are read for every table kind, so a
                // cross-table row still carries list settings and a list row carries cross
                // settings.
                AddLogInfo(EItemID.FlagShowDetail, CCommon.ConvertBool2Int(m_fFlagShowDetail).ToString());

                // 階層展開表示フラグを取得する
                m_fFlagDoExpandCell = CImportHelper.hsmCrossGetFlagDoExpandCell();
                AddLogInfo(EItemID.FlagDoExpandCell, CCommon.ConvertBool2Int(m_fFlagDoExpandCell).ToString());

                // データセレクタの表示状態を取得する
                m_IsShowSelector = CImportHelper.hsmIsShowSelector(m_eSumTable);
                AddLogInfo(EItemID.IsShowSelector, CCommon.ConvertBool2Int(m_IsShowSelector).ToString());

                // データセレクタのレコード条件付け状態を取得する
                m_IsRecCndEnableOfDataSelector = CImportHelper.hsmIsRecCndEnableOfDataSelector(m_eSumTable);
                AddLogInfo(EItemID.IsRecCndEnableOfDataSelector, CCommon.ConvertBool2Int(m_IsRecCndEnableOfDataSelector).ToString());

                // クロス行階層数
                m_unCrossRowHierarchyCount = CImportHelper.CrossGetRowHierarchyCount();
                AddLogInfo(EItemID.CrossRowHierarchyCount, m_unCrossRowHierarchyCount.ToString());

                // クロス列階層数
                m_unCrossColumnHierarchyCount = CImportHelper.CrossGetColumnHierarchyCount();
                AddLogInfo(EItemID.CrossColumnHierarchyCount, m_unCrossColumnHierarchyCount.ToString());

                // クロス集計表行の集計表表示に関する設定を取得する
                m_ePatCrossRow = CImportHelper.hsmCrossGetPatternExpandHierarcyOnSide(CImportHelper.ECrossDir.HSM_ROW);
                // The same query is called once per direction, with HSM_ROW and then HSM_COL, to
                // fill the two pattern columns.
                AddLogInfo(EItemID.PatCrossRow, m_ePatCrossRow.ToString());

                // クロス集計表列の集計表表示に関する設定を取得する
                m_ePatCrossCol = CImportHelper.hsmCrossGetPatternExpandHierarcyOnSide(CImportHelper.ECrossDir.HSM_COL);
                AddLogInfo(EItemID.PatCrossCol, m_ePatCrossCol.ToString());

                // 集計欄の表示モード
                CImportHelper.hsmCrossGetSumItemViewArrange(ref m_eArrangeType);
                // The return value of hsmCrossGetSumItemViewArrange is not checked, so
                // m_eArrangeType is logged as it stands after the call.
                AddLogInfo(EItemID.ArrangeType, m_eArrangeType.ToString());

                // 合計欄の表示、非表示
                m_fFlagShowTotalRow = CImportHelper.hsmCrossGetFlagShowTotal(CImportHelper.ECrossDir.HSM_ROW);
                // Row and column flags come from the same query with different ECrossDir values,
                // giving separate FlagShowTotalRow and FlagShowTotalCol columns.
                AddLogInfo(EItemID.FlagShowTotalRow, CCommon.ConvertBool2Int(m_fFlagShowTotalRow).ToString());

                // 合計欄の表示、非表示
                m_fFlagShowTotalCol = CImportHelper.hsmCrossGetFlagShowTotal(CImportHelper.ECrossDir.HSM_COL);
                AddLogInfo(EItemID.FlagShowTotalCol, CCommon.ConvertBool2Int(m_fFlagShowTotalCol).ToString());

                // 合計欄を常に表示するかどうか
                m_fFixedShowTotalRow = CImportHelper.hsmCrossGetFixedShowTotal(CImportHelper.ECrossDir.HSM_ROW);
                AddLogInfo(EItemID.FixedShowTotalRow, CCommon.ConvertBool2Int(m_fFixedShowTotalRow).ToString());

                m_fFixedShowTotalCol = CImportHelper.hsmCrossGetFixedShowTotal(CImportHelper.ECrossDir.HSM_COL);
                AddLogInfo(EItemID.FixedShowTotalCol, CCommon.ConvertBool2Int(m_fFixedShowTotalCol).ToString());

                // クロス表の幅自動設定フラグ
                m_fFlagAutoWidthCross = CImportHelper.hsmCrossGetFlagAutoWidth();
                AddLogInfo(EItemID.FlagAutoWidthCross, CCommon.ConvertBool2Int(m_fFlagAutoWidthCross).ToString());

                // リスト列階層数
                m_unListHierarchyCount = CImportHelper.ListGetHierarchy(null, 0);
                AddLogInfo(EItemID.ListHierarchyCount, m_unListHierarchyCount.ToString());

                // リストの幅自動設定フラグ
                m_fFlagAutoWidthList = CImportHelper.ListGetFlagAutoWidth();
                AddLogInfo(EItemID.FlagAutoWidthList, CCommon.ConvertBool2Int(m_fFlagAutoWidthList).ToString());

                // 集計項目数を取得する
                uint[] perunSumItemIdList = null;
                // Sum item IDs come from the cross list when the table is SUMTABLE_CROSS and from
                // the list otherwise. Each is read with a size query and then a fill into an array
                // of that size. The fill call's return replaces the count, so the logged
                // SumItemCount is what the second call returned, while the array length stays at
                // the first count.
                if (m_eSumTable == CImportHelper.ESumTable.SUMTABLE_CROSS)
                {
                    m_unSumItemCount = CImportHelper.CrossGetSumItemIdList(null, 0);
                    if (m_unSumItemCount > 0)
                    {
                        // With a zero count no array is allocated, perunSumItemIdList stays null,
                        // and the per-method counts below are skipped.
                        perunSumItemIdList = new uint[m_unSumItemCount];
                        m_unSumItemCount = CImportHelper.CrossGetSumItemIdList(perunSumItemIdList, m_unSumItemCount);
                    }
                }
                else
                {
                    // The list branch covers LIST and, through the switch in GetDataSpecInfo, the
                    // CHART and PRINT forms.
                    m_unSumItemCount = CImportHelper.ListGetSumItemIdList(null, 0);
                    if (m_unSumItemCount > 0)
                    {
                        perunSumItemIdList = new uint[m_unSumItemCount];
                        m_unSumItemCount = CImportHelper.ListGetSumItemIdList(perunSumItemIdList, m_unSumItemCount);
                    }
                }
                AddLogInfo(EItemID.SumItemCount, m_unSumItemCount.ToString());

                // 集計項目がある場合
                m_listKindofSum.Clear();
                // m_listKindofSum is cleared just above, so the counts describe only this call's
                // items. When there are no items, the KinSum fields and columns are not touched
                // and keep earlier values.
                if (perunSumItemIdList != null)
                {
                    foreach (uint unSumItemId in perunSumItemIdList)
                    {
                        // Each ID in the array is mapped to its kind through hsmGetSumIDsSumKind,
                        // building the list that GetSumKindCount scans.
                        m_listKindofSum.Add(CImportHelper.hsmGetSumIDsSumKind(unSumItemId));
                    }

                    // 各集計方法種数を取得する
                    foreach (CImportHelper.EKindofSum eKindofSum in Enum.GetValues(typeof(CImportHelper.EKindofSum)))
                    {
                        // 集計方法の数を取得する
                        uint unKinSumCount = GetSumKindCount(eKindofSum);

                        // 集計方法ごとに個数を設定する
                        switch (eKindofSum)
                        {
                            // Each EKindofSum value gets the number of items using it. Example:
                            // kinds TOTAL, TOTAL, AVRG give KinSum_TOTAL 2, KinSum_AVRG 1 and 0
                            // for every other listed kind, so those columns read 0 rather than
                            // staying empty. KINDSUM_ALL is counted the same way, as items whose
                            // kind is exactly that value, not as a total of the others.
                            case CImportHelper.EKindofSum.KINDSUM_UNKNOWN:
                                m_unKinSum_UNKNOWN = unKinSumCount;
                                AddLogInfo(EItemID.KinSum_UNKNOWN, m_unKinSum_UNKNOWN.ToString());
                                break;

                            case CImportHelper.EKindofSum.KINDSUM_TOTAL:
                                m_unKinSum_TOTAL = unKinSumCount;
                                AddLogInfo(EItemID.KinSum_TOTAL, m_unKinSum_TOTAL.ToString());
                                break;

                            case CImportHelper.EKindofSum.KINDSUM_AVRG:
                                m_unKinSum_AVRG = unKinSumCount;
                                AddLogInfo(EItemID.KinSum_AVRG, m_unKinSum_AVRG.ToString());
                                break;

                            case CImportHelper.EKindofSum.KINDSUM_VCNT:
                                m_unKinSum_VCNT = unKinSumCount;
                                AddLogInfo(EItemID.KinSum_VCNT, m_unKinSum_VCNT.ToString());
                                break;

                            case CImportHelper.EKindofSum.KINDSUM_TCUM:
                                m_unKinSum_TCUM = unKinSumCount;
                                AddLogInfo(EItemID.KinSum_TCUM, m_unKinSum_TCUM.ToString());
                                break;

                            case CImportHelper.EKindofSum.KINDSUM_RATIO:
                                m_unKinSum_RATIO = unKinSumCount;
                                AddLogInfo(EItemID.KinSum_RATIO, m_unKinSum_RATIO.ToString());
                                break;

                            case CImportHelper.EKindofSum.KINDSUM_RCUM:
                                m_unKinSum_RCUM = unKinSumCount;
                                AddLogInfo(EItemID.KinSum_RCUM, m_unKinSum_RCUM.ToString());
                                break;

                            case CImportHelper.EKindofSum.KINDSUM_WAVRG:
                                m_unKinSum_WAVRG = unKinSumCount;
                                AddLogInfo(EItemID.KinSum_WAVRG, m_unKinSum_WAVRG.ToString());
                                break;

                            case CImportHelper.EKindofSum.KINDSUM_MAX:
                                m_unKinSum_MAX = unKinSumCount;
                                AddLogInfo(EItemID.KinSum_MAX, m_unKinSum_MAX.ToString());
                                break;

                            case CImportHelper.EKindofSum.KINDSUM_MIN:
                                m_unKinSum_MIN = unKinSumCount;
                                AddLogInfo(EItemID.KinSum_MIN, m_unKinSum_MIN.ToString());
                                break;

                            case CImportHelper.EKindofSum.KINDSUM_LATEST:
                                m_unKinSum_LATEST = unKinSumCount;
                                AddLogInfo(EItemID.KinSum_LATEST, m_unKinSum_LATEST.ToString());
                                break;

                            case CImportHelper.EKindofSum.KINDSUM_ABS:
                                m_unKinSum_ABS = unKinSumCount;
                                AddLogInfo(EItemID.KinSum_ABS, m_unKinSum_ABS.ToString());
                                break;

                            case CImportHelper.EKindofSum.KINDSUM_AMULT:
                                m_unKinSum_AMULT = unKinSumCount;
                                AddLogInfo(EItemID.KinSum_AMULT, m_unKinSum_AMULT.ToString());
                                break;

                            case CImportHelper.EKindofSum.KINDSUM_ALL:
                                m_unKinSum_ALL = unKinSumCount;
                                AddLogInfo(EItemID.KinSum_ALL, m_unKinSum_ALL.ToString());
                                break;

                            // Any EKindofSum value without a case here is counted but not logged.
                            default:
                                break;
                        }
                    }
                }

                // Reaching this point returns true whether or not any sum items existed.
                fRC = true;
            }

            return fRC;
        }

        /// <summary>
        /// 集計項目の集計方法数を返す
        /// </summary>
        /// <param name="eKindofSum">集計方法</param>
        private uint GetSumKindCount(CImportHelper.EKindofSum eKindofSum)
        {
            // Linear scan of m_listKindofSum, so the result reflects only the list built by the
            // latest GetSumTableSpec call. The caller runs it once per kind, so the total work is
            // the item count times the number of kinds.
            uint count = 0;

            foreach (CImportHelper.EKindofSum eKind in m_listKindofSum)
            {
                if (eKindofSum == eKind)
                {
                    count++;
                }
            }

            return count;
        }

        /// <summary>
        /// グラフのデータ仕様情報を取得する
        /// </summary>
        public bool GetChartSpec()
        {
            // Chart state and arrange mode are always queried for SUMTABLE_CROSS, independent of
            // m_eSumTable. The result of GetChartType is not checked, so this method returns true
            // on every path.
            bool fRC = false;

            // グラフの状態を取得する
            m_IsShowChart = CImportHelper.hsmIsShowChart(CImportHelper.ESumTable.SUMTABLE_CROSS);
            AddLogInfo(EItemID.IsShowChart, CCommon.ConvertBool2Int(m_IsShowChart).ToString());
            
            // グラフの種類を取得する
            CImportHelper.GetChartType(ref m_eChartType);
            // The call order here does not affect the CSV: columns follow EItemID order, where
            // ArrangeChart precedes ChartType.
            AddLogInfo(EItemID.ChartType, m_eChartType.ToString());

            // グラフ配置モードを取得する
            m_eArrangeChart = CImportHelper.hsmGetChartArrangeMode(CImportHelper.ESumTable.SUMTABLE_CROSS);
            AddLogInfo(EItemID.ArrangeChart, m_eArrangeChart.ToString());

            fRC = true;

            return fRC;
        }
    }
}
