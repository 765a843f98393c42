namespace DRAVAVEX.DorriNia
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// ログ情報クラス
    /// </summary>
    /// <remarks>
    /// 各種ログファイルのレコード情報を持つクラスです。
    /// </remarks>
    [Serializable()]
    public class CLogInfo
    {
        #region 定数

        /// <summary>
        /// ログファイルの拡張子
        /// </summary>
        public const string EXT_LOG = ".dnlog";

        /// <summary>
        /// ログIDとして使用する日付のフォーマット
        /// </summary>
        public const string FORMAT_DATETIME_STRING_ID = "yyyyMMdd_HHmmss";

        /// <summary>
        /// 画面表示時に使用する日付のフォーマット
        /// </summary>
        public const string FORMAT_DATETIME_STRING_DISPLAY = "yyyy/MM/dd HH:mm:ss.fff";

        /// <summary>
        /// 文字列表現(成功)
        /// </summary>
        public const string STR_STATUS_SUCCESS = "成功";

        /// <summary>
        /// 文字列表現(エラー)
        /// </summary>
        public const string STR_STATUS_ERROR = "エラー";

        /// <summary>
        /// 文字列表現(失敗)
        /// </summary>
        public const string STR_STATUS_FAIL = "失敗";

        /// <summary>
        /// 文字列表現(情報)
        /// </summary>
        public const string STR_STATUS_INFORMATION = "情報";

        /// <summary>
        /// 文字列表現(警告)
        /// </summary>
        public const string STR_STATUS_ALERT = "警告";

        /// <summary>
        /// 文字列表現(正常)
        /// </summary>
        public const string STR_STATUS_NORMAL = "正常";

        /// <summary>
        /// ログサイズの既定値
        /// </summary>
        public const uint DEF_LOG_SIZE = 2;

        /// <summary>
        /// ログサイズの最小値
        /// </summary>
        public const uint MIN_LOG_SIZE = 1;

        /// <summary>
        /// ログサイズの最大値
        /// </summary>
        public const uint MAX_LOG_SIZE = 99;

        #endregion 定数

        #region 列挙型

        /// <summary>
        /// ログの種類
        /// </summary>
        /// <remarks>
        /// ログファイルの種類。
        /// </remarks>
        public enum ELogKind
        {
            /// <summary>
            /// 無効
            /// </summary>
            /// <remarks>種類が無効</remarks>
            INVALID = 0,

            /// <summary>
            /// ユーザーアクセスログ
            /// </summary>
            /// <remarks>ユーザーアクセスログ…ユーザーのログオンやログアウトなどを記録するログ。</remarks>
            USER_ACCESS = 1,

            /// <summary>
            /// システムログ
            /// </summary>
            /// <remarks>
            /// 製品内部動作情報を記録するログ。
            /// </remarks>
            SYSTEM = 2,

            /// <summary>
            /// ジョブログ
            /// </summary>
            /// <remarks>
            /// ジョブログ…ジョブの一連の処理結果や処理情報を記録するログ。
            /// </remarks>
            JOB = 3,

            /// <summary>
            /// ジョブ詳細ログ
            /// </summary>
            /// <remarks>
            /// ジョブ詳細ログ…ジョブの実行時の詳細情報を記録するログ。
            /// </remarks>
            JOB_DETAIL = 4,

            /// <summary>
            /// 操作ログ
            /// </summary>
            /// <remarks>
            /// 操作ログ…製品に対するほぼ全ての操作を記録するログ
            /// </remarks>
            OPERATION = 5,

            /// <summary>
            /// ファイルアクセスログ
            /// </summary>
            /// <remarks>
            /// ファイルアクセスログ…ファイルへのアクセス情報を記録するログ
            /// </remarks>
            FILE_ACCESS = 6,

            /// <summary>
            /// イベントログ
            /// </summary>
            /// <remarks>
            /// イベントログ…プログラムの状態ID、イベント名、状態名、メッセージを記録するログ
            /// </remarks>
            EVENT = 7,

            /// <summary>
            /// Webアクセスログ
            /// </summary>
            /// <remarks>
            /// Webアクセスログ…Webにアクセスした情報を記録するログ
            /// </remarks>
            WEB_ACCESS = 8
        }

        /// <summary>
        /// ログ出力のレベル
        /// </summary>
        /// <remarks>
        /// ログ出力のレベルをここに定義する。値が大きいほど高レベルのログ出力となる。
        /// </remarks>
        public enum ELogLevelExport
        {
            /// <summary>
            /// 概要
            /// </summary>
            SIMPLE = 30,

            /// <summary>
            /// 標準
            /// </summary>
            STANDARD = 60,

            /// <summary>
            /// 詳細
            /// </summary>
            DETAILED = 90,

            /// <summary>
            /// デバッグ
            /// </summary>
            DEBUG = 100
        }

        /// <summary>
        /// ログ表示のレベル
        /// </summary>
        /// <remarks>
        /// 各ログビューで指定できるログレベルのリスト。
        /// </remarks>
        public enum ELogLevelDisplay
        {
            /// <summary>
            /// 概要
            /// </summary>
            SIMPLE = 30,

            /// <summary>
            /// 標準
            /// </summary>
            STANDARD = 60,

            /// <summary>
            /// 詳細
            /// </summary>
            DETAILED = 90,

            /// <summary>
            /// デバッグ
            /// </summary>
            DEBUG = 100
        }

        /// <summary> モジュール名 </summary>
        [TypeConverterAttribute(typeof(EnumDisplayNameConverter))]
        public enum EClientModuleName
        {
            /// <summary>
            /// The display name is the file name of the module. The member name differs from it for
            /// the Hos and third-party entries.
            /// </summary>
            [EnumDisplayName("dnaAutoFrm.dll")]
            dnaAutoFrm,
            [EnumDisplayName("dnaBtnFrm.dll")]
            dnaBtnFrm,
            [EnumDisplayName("dnaChartFrm.dll")]
            dnaChartFrm,
            [EnumDisplayName("dnaCommon.dll")]
            dnaCommon,
            [EnumDisplayName("dnaConnect.exe")]
            dnaConnect,
            [EnumDisplayName("dnaCripFrm.dll")]
            dnaCripFrm,
            [EnumDisplayName("dnaDBA.exe")]
            dnaDBA,
            [EnumDisplayName("dnaExcelProc.dll")]
            dnaExcelProc,
            [EnumDisplayName("dnaExecCmd.exe")]
            dnaExecCmd,
            [EnumDisplayName("dnaFilter.dll")]
            dnaFilter,
            [EnumDisplayName("dnaHOS.dll")]
            dnaHOS,
            [EnumDisplayName("dnaLicense.dll")]
            dnaLicense,
            [EnumDisplayName("dnaOutputProc.dll")]
            dnaOutputProc,
            [EnumDisplayName("dnaPrintProc.dll")]
            dnaPrintProc,
            [EnumDisplayName("dnaSrcFrm.dll")]
            dnaSrcFrm,
            [EnumDisplayName("dnaSumFrm.dll")]
            dnaSumFrm,
            [EnumDisplayName("dnaTransfer.exe")]
            dnaTransfer,
            [EnumDisplayName("dnaWizard.dll")]
            dnaWizard,
            [EnumDisplayName("dncAccess.dll")]
            dncAccess,
            [EnumDisplayName("dncBUIMngr.dll")]
            dncBUIMngr,
            [EnumDisplayName("dncCommon.dll")]
            dncCommon,
            [EnumDisplayName("dncCtrl.dll")]
            dncCtrl,
            [EnumDisplayName("dncDataMngr.dll")]
            dncDataMngr,
            [EnumDisplayName("dncSumMngr.dll")]
            dncSumMngr,
            [EnumDisplayName("dnhBtnMngr.dll")]
            dnhBtnMngr,
            [EnumDisplayName("dnhChartMngr.dll")]
            dnhChartMngr,
            [EnumDisplayName("dnhDataMngr.dll")]
            dnhDataMngr,
            [EnumDisplayName("dnhDBA.dll")]
            dnhDBA,
            [EnumDisplayName("dnhLeader.dll")]
            dnhLeader,
            [EnumDisplayName("dnhOdbc.dll")]
            dnhOdbc,
            [EnumDisplayName("dnhReportProc.dll")]
            dnhReportProc,
            [EnumDisplayName("dnhSumMngr.dll")]
            dnhSumMngr,
            [EnumDisplayName("dnhTrigger.dll")]
            dnhTrigger,
            [EnumDisplayName("Hos.CnDraw.dll")]
            HosCnDraw,
            [EnumDisplayName("Hos.CnView.dll")]
            HosCnView,
            [EnumDisplayName("Hos.CxCommon.dll")]
            HosCxCommon,
            [EnumDisplayName("Infragistics4.Documents.Core.v14.2.dll")]
            DocumentsCore,
            [EnumDisplayName("Infragistics4.Documents.Excel.v14.2.dll")]
            DocumentsExcel,
            [EnumDisplayName("Infragistics4.Win.UltraWinChart.v14.2.dll")]
            UltraWinChart,
            [EnumDisplayName("Microsoft.WindowsAPICodePack.dll")]
            WindowsAPICodePack,
            [EnumDisplayName("Microsoft.WindowsAPICodePack.Shell.dll")]
            WindowsAPICodePackShell,
            [EnumDisplayName("XDANAE.exe")]
            XDANAE
        }

        /// <summary> ファイルアクセスログのカテゴリー </summary>
        [TypeConverterAttribute(typeof(EnumDisplayNameConverter))]
        public enum EFileAccessLogCategory
        {
            /// <summary> パラメータ指定 </summary>
            [EnumDisplayName("パラメータ指定")]
            PARAM = 0,
            /// <summary> ようこそ画面 </summary>
            [EnumDisplayName("ようこそ画面")]
            WELCOME,
            /// <summary> ウィザード </summary>
            [EnumDisplayName("ウィザード")]
            WIZARD,
            /// <summary> データ定義 </summary>
            [EnumDisplayName("データ定義")]
            DATA_STRUCTURE,
            /// <summary> ボタン分析 </summary>
            [EnumDisplayName("ボタン分析")]
            BUTTON,
            /// <summary> クロス集計 </summary>
            [EnumDisplayName("クロス集計")]
            CROSS,
            /// <summary> リスト集計 </summary>
            [EnumDisplayName("リスト集計")]
            LIST,
            /// <summary> グラフ </summary>
            [EnumDisplayName("グラフ")]
            CHART,
            /// <summary> クリップ </summary>
            [EnumDisplayName("クリップ")]
            CLIP,
            /// <summary> 印刷 </summary>
            [EnumDisplayName("印刷")]
            PRINT,
            /// <summary> PDF </summary>
            [EnumDisplayName("PDF")]
            PDF
        }

        /// <summary>
        /// ログコマンド
        /// </summary>
        /// <remarks>
        /// ロギング用コマンド
        /// </remarks>
        public enum ELogCommand
        {
            /// <summary>
            /// 無効コマンド
            /// </summary>
            INVALID = 0,
            /// <summary>
            /// ロギング用コマンド
            /// </summary>
            OPEN = 1,
            /// <summary>
            /// ロギング用コマンド
            /// </summary>
            CLOSE = 2,
            /// <summary>
            /// ロギング用コマンド
            /// </summary>
            WRITE = 3,
            /// <summary>
            /// ログの削除（ログビューアーの「ログの削除」）
            /// </summary>
            DELETE = 4
        }

        /// <summary>
        /// ログ状態
        /// </summary>
        /// <remarks>
        /// 処理の成功/エラー/情報/警告を表す。
        /// </remarks>
        [TypeConverterAttribute(typeof(EnumDisplayNameConverter))]
        public enum ELogStatus
        {
            /// <summary>
            /// 成功
            /// </summary>
            [EnumDisplayName("成功")]
            SUCCESS = 0,

            /// <summary>
            /// エラー
            /// </summary>
            [EnumDisplayName("エラー")]
            ERROR,

            /// <summary>
            /// 情報
            /// </summary>
            [EnumDisplayName("情報")]
            INFORMATION,

            /// <summary>
            /// 警告
            /// </summary>
            [EnumDisplayName("警告")]
            ALERT
        }

        /// <summary> 操作のアクションコード </summary>
        [TypeConverterAttribute(typeof(EnumDisplayNameConverter))]
        public enum EOpeLogActionCode
        {
            /// <summary> 無効 </summary>
            [EnumDisplayName("無効")]
            INVALID = 0,
            /// <summary> アイテムの登録 </summary>
            [EnumDisplayName("アイテムの登録")]
            ITEM_CREATE,
            /// <summary> アイテムの修正 </summary>
            [EnumDisplayName("アイテムの修正")]
            ITEM_UPDATE,
            /// <summary> アイテムの削除 </summary>
            [EnumDisplayName("アイテムの削除")]
            ITEM_DELETE,
            /// <summary> アイテムの貼りつけ </summary>
            [EnumDisplayName("アイテムの貼りつけ")]
            ITEM_PASTE,
            /// <summary> フォルダーの作成 </summary>
            [EnumDisplayName("フォルダーの作成")]
            FOLDER_CREATE,
            /// <summary> フォルダーの削除 </summary>
            [EnumDisplayName("フォルダーの削除")]
            FOLDER_DELETE,
            /// <summary> フォルダーの貼りつけ </summary>
            [EnumDisplayName("フォルダーの貼りつけ")]
            FOLDER_PASTE,
            /// <summary> 名前の変更 </summary>
            [EnumDisplayName("名前の変更")]
            NAME_UPDATE,
            /// <summary> ジョブの実行 </summary>
            [EnumDisplayName("ジョブの実行")]
            EXEC_JOB,
            /// <summary> ジョブのテスト実行 </summary>
            [EnumDisplayName("ジョブのテスト実行")]
            EXEC_JOB_TEST,
            /// <summary> 開く </summary>
            [EnumDisplayName("開く")]
            OPEN_SYSTEM_FILE,
            /// <summary> 上書き保存 </summary>
            [EnumDisplayName("上書き保存")]
            SAVE_SYSTEM_FILE,
            /// <summary> バックアップ </summary>
            [EnumDisplayName("バックアップ")]
            BACKUP,
            /// <summary> バックアップの復旧 </summary>
            [EnumDisplayName("バックアップの復旧")]
            RESTORE,
            /// <summary> タスクの削除 </summary>
            [EnumDisplayName("タスクの削除")]
            TASK_DELETE,
            /// <summary> サービスの開始 </summary>
            [EnumDisplayName("サービスの開始")]
            SERVICE_RUN,
            /// <summary> サービスの停止 </summary>
            [EnumDisplayName("サービスの停止")]
            SERVICE_STOP,
            /// <summary> 設定変更 </summary>
            [EnumDisplayName("設定変更")]
            SETTING_UPDATE,

            /// <summary> ODBC設定の呼び出し </summary>
            [EnumDisplayName("ODBC設定の呼び出し")]
            CALL_ODBC,
            /// <summary> 別名設定の呼び出し </summary>
            [EnumDisplayName("別名設定の呼び出し")]
            CALL_DBA_SOURCEDATA,
            /// <summary> ジョブモニターの呼び出し </summary>
            [EnumDisplayName("ジョブモニターの呼び出し")]
            CALL_ETL_JOBMONITOR,
            /// <summary> ドキュメントジェネレータの呼び出し </summary>
            [EnumDisplayName("ドキュメントジェネレータの呼び出し")]
            CALL_ETL_DOCGENE,
            /// <summary> ETLログビューアの呼び出し </summary>
            [EnumDisplayName("ETLログビューアの呼び出し")]
            CALL_ETL_LOGVIEWER,
            /// <summary> システム設定ツールの呼び出し </summary>
            [EnumDisplayName("システム設定ツールの呼び出し")]
            CALL_ETL_SYSTEM,
            /// <summary> 運用管理ログビューアの呼び出し </summary>
            [EnumDisplayName("運用管理ログビューアの呼び出し")]
            CALL_ETL_MNGR_LOGVIEWER,
            /// <summary> リポジトリメンテナンスツールの呼び出し </summary>
            [EnumDisplayName("リポジトリメンテナンスツールの呼び出し")]
            CALL_ETL_REPOSITORY,
            /// <summary> ジョブリスト作成の呼び出し </summary>
            [EnumDisplayName("ジョブリスト作成の呼び出し")]
            CALL_ETL_MAKE_JOBLIST,
            /// <summary> リポジトリのコンバート </summary>
            [EnumDisplayName("リポジトリのコンバート")]
            CALL_ETL_COMVERT_REP,
            /// <summary> ログビューアーの呼び出し </summary>
            [EnumDisplayName("ログビューアーの呼び出し")]
            CALL_LOGVIEWER,
            /// <summary> 強制切断の実行 </summary>
            [EnumDisplayName("強制切断の実行")]
            FORCED_RELEASE,

            /// <summary> 登録情報の出力 </summary>
            [EnumDisplayName("登録情報の出力")]
            OUTPUT_SYSTEMINFO,
            /// <summary> インポート </summary>
            [EnumDisplayName("インポート")]
            IMPORT,
            /// <summary> ユーザー情報のインポート </summary>
            [EnumDisplayName("ユーザー情報のインポート")]
            IMPORT_USER,
            /// <summary> ユーザー情報のエクスポート </summary>
            [EnumDisplayName("ユーザー情報のエクスポート")]
            EXPORT_USER,
            /// <summary> グループ情報のインポート </summary>
            [EnumDisplayName("グループ情報のインポート")]
            IMPORT_GROUP,
            /// <summary> グループ情報のエクスポート </summary>
            [EnumDisplayName("グループ情報のエクスポート")]
            EXPORT_GROUP,
            /// <summary> グループメンバーのインポート </summary>
            [EnumDisplayName("グループメンバーのインポート")]
            IMPORT_GROUP_MEMBER,
            /// <summary> グループメンバーのエクスポート </summary>
            [EnumDisplayName("グループメンバーのエクスポート")]
            EXPORT_GROUP_MEMBER,
            /// <summary> エクスポート </summary>
            [EnumDisplayName("エクスポート")]
            EXPORT,
            /// <summary> DataNature/E ver 3.2 のコンバート </summary>
            [EnumDisplayName("DataNature/E ver 3.2 のコンバート")]
            CONVERT_FROM_DNE3_2,
            /// <summary> ライセンスの追加 </summary>
            [EnumDisplayName("ライセンスの追加")]
            LICENSE,

            /// <summary> サービス情報 </summary>
            [EnumDisplayName("サービス情報")]
            ENV_SERVIE,
            /// <summary> ライセンス情報 </summary>
            [EnumDisplayName("ライセンス情報")]
            ENV_LICENSE,
            /// <summary> ログファイル情報 </summary>
            [EnumDisplayName("ログファイル情報")]
            ENV_LOG,
            /// <summary> 既定のフォルダー情報 </summary>
            [EnumDisplayName("既定のフォルダー情報")]
            ENV_FOLDER,

            /// <summary> 認証方法 </summary>
            [EnumDisplayName("認証方法")]
            OPT_AUTHETICATION,
            /// <summary> 空値 </summary>
            [EnumDisplayName("空値")]
            OPT_NULL_DATA,
            /// <summary> Excel </summary>
            [EnumDisplayName("Excel")]
            OPT_EXCEL,
            /// <summary> グラフ </summary>
            [EnumDisplayName("グラフ")]
            OPT_CHART,
            /// <summary> Webレポート </summary>
            [EnumDisplayName("Webレポート")]
            OPT_WEBREPORT,
            /// <summary> アカウント </summary>
            [EnumDisplayName("アカウント")]
            OPT_ACCOUNT,
            /// <summary> ジョブ設定 </summary>
            [EnumDisplayName("ジョブ設定")]
            OPT_JOB,
            /// <summary> メール通知設定 </summary>
            [EnumDisplayName("メール通知設定")]
            OPT_MAIL,

            /// <summary> クリップボードにコピー </summary>
            [EnumDisplayName("クリップボードにコピー")]
            SUPPORT_CLIPBOARD,
            /// <summary> 出力 </summary>
            [EnumDisplayName("出力")]
            SUPPORT_OUTPUT_TEXT,
            /// <summary> ログオン </summary>
            [EnumDisplayName("ログオン")]
            LOGON,
            /// <summary> ログアウト </summary>
            [EnumDisplayName("ログアウト")]
            LOGOUT,
            /// <summary> パスワードのクリア </summary>
            [EnumDisplayName("パスワードのクリア")]
            CLEAR_PASSWORD
        }

        /// <summary> 操作のカテゴリー </summary>
        [TypeConverterAttribute(typeof(EnumDisplayNameConverter))]
        public enum EOpeLogCategory
        {
            /// <summary> 無効 </summary>
            [EnumDisplayName("無効")]
            INVALID = 0,
            /// <summary> ファイル </summary>
            [EnumDisplayName("ファイル")]
            FILE,
            /// <summary> セキュリティ設定 </summary>
            [EnumDisplayName("セキュリティ設定")]
            SECURITY,
            /// <summary> ユーザー </summary>
            [EnumDisplayName("ユーザー")]
            USER,
            /// <summary> グループ </summary>
            [EnumDisplayName("グループ")]
            GROUP,
            /// <summary> 機能ボタン </summary>
            [EnumDisplayName("機能ボタン")]
            FUNCBUTTON,
            /// <summary> データフィルター </summary>
            [EnumDisplayName("データフィルター")]
            FILTER,
            /// <summary> テーブルフィルター </summary>
            [EnumDisplayName("テーブルフィルター")]
            AUTOFILTER,
            /// <summary> ログ </summary>
            [EnumDisplayName("ログ")]
            LOG,
            /// <summary> データ抽出設定 </summary>
            [EnumDisplayName("データ抽出設定")]
            EXTRACT,
            /// <summary> データ加工設定 </summary>
            [EnumDisplayName("データ加工設定")]
            CLEANSING,
            /// <summary> ファイル加工設定 </summary>
            [EnumDisplayName("ファイル加工設定")]
            SUMMARY,
            /// <summary> データ連結設定 </summary>
            [EnumDisplayName("データ連結設定")]
            APPEND,
            /// <summary> データ結合設定 </summary>
            [EnumDisplayName("データ結合設定")]
            DATA_MATCHING,
            /// <summary> ファイル統合設定 </summary>
            [EnumDisplayName("ファイル統合設定")]
            FILE_APPEND,
            /// <summary> 外部アプリケーション設定 </summary>
            [EnumDisplayName("外部アプリケーション設定")]
            EXAPP,
            /// <summary> ETL機能 </summary>
            [EnumDisplayName("ETL機能")]
            ETL,
            /// <summary> オリジナルファイル出力設定 </summary>
            [EnumDisplayName("オリジナルファイル出力設定")]
            DATANATURE,
            /// <summary> Excelファイル出力設定 </summary>
            [EnumDisplayName("Excelファイル出力設定")]
            EXCEL,
            /// <summary> CSVファイル出力設定 </summary>
            [EnumDisplayName("CSVファイル出力設定")]
            CSV,
            /// <summary> PDFファイル出力設定 </summary>
            [EnumDisplayName("PDFファイル出力設定")]
            PDF,
            /// <summary> HTMLファイル出力設定 </summary>
            [EnumDisplayName("HTMLファイル出力設定")]
            HTML,
            /// <summary> Webレポート設定 </summary>
            [EnumDisplayName("Webレポート設定")]
            WEBREPORT,
            /// <summary> スケジュール運用設定 </summary>
            [EnumDisplayName("スケジュール運用設定")]
            SCHEDULING,
            /// <summary> ツール </summary>
            [EnumDisplayName("ツール")]
            TOOL,
            /// <summary> 環境設定 </summary>
            [EnumDisplayName("環境設定")]
            ENVIROMENT,
            /// <summary> オプション </summary>
            [EnumDisplayName("オプション")]
            OPTION,
            /// <summary> サポート情報 </summary>
            [EnumDisplayName("サポート情報")]
            SUPPORT,
            /// <summary> システム </summary>
            [EnumDisplayName("システム")]
            SYSTEM
        }

        /// <summary> モジュール名 </summary>
        [TypeConverterAttribute(typeof(EnumDisplayNameConverter))]
        public enum EServerModuleName
        {
            /// <summary>
            /// Two display names here differ from the member names: dneLogd shows as
            /// "dneLogdV4.exe" and dnepDataProc shows as "dnepCleasing.exe".
            /// </summary>
            [EnumDisplayName("dnaChartFrm.dll")]
            dnaChartFrm,
            [EnumDisplayName("dnaCommon.dll")]
            dnaCommon,
            [EnumDisplayName("dnaExcelProc.dll")]
            dnaExcelProc,
            [EnumDisplayName("dnaExecCmd.exe")]
            dnaExecCmd,
            [EnumDisplayName("dnaHOS.dll")]
            dnaHOS,
            [EnumDisplayName("dnaLicense.dll")]
            dnaLicense,
            [EnumDisplayName("dnaOutputProc.dll")]
            dnaOutputProc,
            [EnumDisplayName("dnaPrintProc.dll")]
            dnaPrintProc,
            [EnumDisplayName("dncAccess.dll")]
            dncAccess,
            [EnumDisplayName("dncBUIMngr.dll")]
            dncBUIMngr,
            [EnumDisplayName("dncCommon.dll")]
            dncCommon,
            [EnumDisplayName("dncCtrl.dll")]
            dncCtrl,
            [EnumDisplayName("dncDataMngr.dll")]
            dncDataMngr,
            [EnumDisplayName("dncSumMngr.dll")]
            dncSumMngr,
            [EnumDisplayName("dneCleansing.dll")]
            dneCleansing,
            [EnumDisplayName("dneETL.dll")]
            dneETL,
            [EnumDisplayName("dneFilter.dll")]
            dneFilter,
            [EnumDisplayName("dneLogdV4.exe")]
            dneLogd,
            [EnumDisplayName("dneLogViewer.exe")]
            dneLogViewer,
            [EnumDisplayName("dnepCleasing.exe")]
            dnepDataProc,
            [EnumDisplayName("dnepDBAccess.exe")]
            dnepDBAccess,
            [EnumDisplayName("dnepFileProc.exe")]
            dnepFileProc,
            [EnumDisplayName("dnepFileTrans.exe")]
            dnepFileTrans,
            [EnumDisplayName("dnepFilter.exe")]
            dnepFilter,
            [EnumDisplayName("dnepJobMngr.exe")]
            dnepJobMngr,
            [EnumDisplayName("dnepOutput.exe")]
            dnepOutput,
            [EnumDisplayName("dneSvcV4.exe")]
            dneSvc,
            [EnumDisplayName("dneSvrDataMngr.dll")]
            dneSvrDataMngr,
            [EnumDisplayName("dneSvrMngr.exe")]
            dneSvrMngr,
            [EnumDisplayName("dneTaskSche.dll")]
            dneTaskSche,
            [EnumDisplayName("dneTransfer.exe")]
            dneTransfer,
            [EnumDisplayName("dnhBtnMngr.dll")]
            dnhBtnMngr,
            [EnumDisplayName("dnhChartMngr.dll")]
            dnhChartMngr,
            [EnumDisplayName("dnhDataMngr.dll")]
            dnhDataMngr,
            [EnumDisplayName("dnhDBA.dll")]
            dnhDBA,
            [EnumDisplayName("dnhLeader.dll")]
            dnhLeader,
            [EnumDisplayName("dnhOdbc.dll")]
            dnhOdbc,
            [EnumDisplayName("dnhReportProc.dll")]
            dnhReportProc,
            [EnumDisplayName("dnhSumMngr.dll")]
            dnhSumMngr,
            [EnumDisplayName("dnhSvrMngr.dll")]
            dnhSvrMngr,
            [EnumDisplayName("dnhTrigger.dll")]
            dnhTrigger,
            [EnumDisplayName("Hos.CnDraw.dll")]
            CnDraw,
            [EnumDisplayName("Hos.CnView.dll")]
            CnView,
            [EnumDisplayName("Hos.CxCommon.dll")]
            CxCommon,
            [EnumDisplayName("Infragistics4.Documents.Core.v14.2.dll")]
            DocumentsCore,
            [EnumDisplayName("Infragistics4.Documents.Excel.v14.2.dll")]
            DocumentsExcel,
            [EnumDisplayName("Infragistics4.Win.UltraWinChart.v14.2.dll")]
            UltraWinChart,
            [EnumDisplayName("Microsoft.WindowsAPICodePack.dll")]
            WindowsAPICodePack,
            [EnumDisplayName("Microsoft.WindowsAPICodePack.Shell.dll")]
            WindowsAPICodePackShell
        }

        /// <summary> ユーザーアクセスログのカテゴリー </summary>
        [TypeConverterAttribute(typeof(EnumDisplayNameConverter))]
        public enum EUserAccessLogCategory
        {
            /// <summary> ログオン </summary>
            [EnumDisplayName("ログオン")]
            LOGON = 0,
            /// <summary> ログアウト </summary>
            [EnumDisplayName("ログアウト")]
            LOGOUT,
            /// <summary> AD認証ログオン </summary>
            [EnumDisplayName("AD認証ログオン")]
            LOGON_AD,
            /// <summary> AD認証ログアウト </summary>
            [EnumDisplayName("AD認証ログアウト")]
            LOGOUT_AD,
            /// <summary> Web認証 </summary>
            [EnumDisplayName("Web認証")]
            LOGON_WEB,
            /// <summary> 強制切断 </summary>
            [EnumDisplayName("強制切断")]
            DISCONNECT,
            /// <summary> タイムアウト </summary>
            [EnumDisplayName("タイムアウト")]
            TIMEOUT
        }

        #endregion

        #region フィールド

        /// <summary> ログファイルへの出力レベル </summary>
        int m_nLevelExport = (int)ELogLevelExport.STANDARD;

        /// <summary> 画面表示のレベル </summary>
        int m_nLevelDisplay = (int)ELogLevelDisplay.STANDARD;

        /// <summary> ログの種類 </summary>
        private ELogKind m_eLogKind;

        /// <summary> ログ用コマンド </summary>
        private ELogCommand m_eLogCommand;

        /// <summary> システムログ情報 </summary>
        private CSystemLogInfo m_SystemLogInfo;

        /// <summary> ジョブログ情報 </summary>
        private CJobLogInfo m_JobLogInfo;

        /// <summary> ジョブログ詳細情報 </summary>
        private CJobLogDetailedInfo m_JobLogDetailedInfo;

        /// <summary> 操作ログ情報 </summary>
        private COperationLogInfo m_OperationLogInfo;

        /// <summary> ユーザーアクセスログ情報 </summary>
        private CUserAccessLogInfo m_UserAccessLogInfo;

        /// <summary> ファイルアクセスログ情報 </summary>
        private CFileAccessLogInfo m_FileAccessLogInfo;

        /// <summary> Webアクセスログ情報 </summary>
        private CWebAccessLogInfo m_WebAccessLogInfo;

        #endregion

        #region プロパティ

        /// <summary>
        /// ログファイルへの出力レベル
        /// </summary>
        /// <value>0～100</value>
        public int LevelExport
        {
            // The value is not checked against the documented range of 0 to 100. The default is
            // STANDARD, which is 60.
            set { m_nLevelExport = value; }
            get { return m_nLevelExport; }
        }

        /// <summary>
        /// 画面表示のレベル
        /// </summary>
        /// <value>0～100</value>
        public int LevelDisplay
        {
            // The value is not checked against the documented range of 0 to 100. The default is
            // STANDARD, which is 60.
            set { m_nLevelDisplay = value; }
            get { return m_nLevelDisplay; }
        }

        /// <summary>
        /// ログタイプのプロパティ
        /// </summary>
        /// <value>ログファイルの種類</value>
        public ELogKind LogKind
        {
            // Setting this only changes the stored kind. The detail objects created by the
            // constructor are left as they were.
            set { m_eLogKind = value; }
            get { return m_eLogKind; }
        }

        /// <summary>
        /// ログコマンドのプロパティ
        /// </summary>
        /// <value>ログ用コマンド</value>
        public ELogCommand LogCommand
        {
            set { m_eLogCommand = value; }
            get { return m_eLogCommand; }
        }


        /// <summary>
        /// システムログ情報のプロパティ
        /// </summary>
        /// <value>システムログ情報</value>
        public CSystemLogInfo SystemLogInfo
        {
            set { m_SystemLogInfo = value; }
            get { return m_SystemLogInfo; }
        }

        /// <summary>
        /// ジョブログ情報のプロパティ
        /// </summary>
        /// <value>ジョブログ情報</value>
        public CJobLogInfo JobLogInfo
        {
            set { m_JobLogInfo = value; }
            get { return m_JobLogInfo; }
        }

        /// <summary>
        /// ジョブログ詳細情報のプロパティ
        /// </summary>
        /// <value>ジョブログ詳細情報</value>
        public CJobLogDetailedInfo JobLogDetailedInfo
        {
            set { m_JobLogDetailedInfo = value; }
            get { return m_JobLogDetailedInfo; }
        }

        /// <summary>
        /// 操作ログ情報のプロパティ
        /// </summary>
        /// <value>操作ログ情報</value>
        public COperationLogInfo OperationLogInfo
        {
            set { m_OperationLogInfo = value; }
            get { return m_OperationLogInfo; }
        }

        /// <summary>
        /// ユーザーアクセスログ情報のプロパティ
        /// </summary>
        /// <value>ユーザーアクセスログ情報</value>
        public CUserAccessLogInfo UserAccessLogInfo
        {
            set { m_UserAccessLogInfo = value; }
            get { return m_UserAccessLogInfo; }
        }

        /// <summary>
        /// ファイルアクセスログ情報のプロパティ
        /// </summary>
        /// <value>ファイルアクセスログ情報</value>
        public CFileAccessLogInfo FileAccessLogInfo
        {
            set { m_FileAccessLogInfo = value; }
            get { return m_FileAccessLogInfo; }
        }

        /// <summary>
        /// Webアクセスログ情報のプロパティ
        /// </summary>
        /// <value>Webアクセスログ情報</value>
        public CWebAccessLogInfo WebAccessLogInfo
        {
            set { m_WebAccessLogInfo = value; }
            get { return m_WebAccessLogInfo; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// ログの種類とログコマンドを指定するコンストラクタ
        /// </summary>
        /// <param name="eLogKind">ログの種類</param>
        /// <param name="eLogCommand">ログ用コマンド</param>
        public CLogInfo(ELogKind eLogKind, ELogCommand eLogCommand)
        {
            // Kind and command are stored before the switch because the switch reads the field,
            // not the parameter. Changing LogKind later does not create or clear any detail
            // object.
            this.m_eLogKind = eLogKind;
            this.m_eLogCommand = eLogCommand;

            // Only the detail object that matches the log kind is created. Every other detail
            // property stays null, so readers must check LogKind before using one of them. INVALID
            // and EVENT get no detail object at all.
            switch (m_eLogKind)
            {
                case ELogKind.OPERATION:
                    m_OperationLogInfo = new COperationLogInfo();
                    break;

                case ELogKind.USER_ACCESS:
                    m_UserAccessLogInfo = new CUserAccessLogInfo();
                    break;

                case ELogKind.JOB:
                    m_JobLogInfo = new CJobLogInfo();
                    break;

                case ELogKind.JOB_DETAIL:
                    m_JobLogDetailedInfo = new CJobLogDetailedInfo();
                    break;

                case ELogKind.FILE_ACCESS:
                    m_FileAccessLogInfo = new CFileAccessLogInfo();
                    break;

                case ELogKind.WEB_ACCESS:
                    m_WebAccessLogInfo = new CWebAccessLogInfo();
                    break;

                case ELogKind.SYSTEM:
                    m_SystemLogInfo = new CSystemLogInfo();
                    break;
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// プロセスIDと現在日時から一意なIDを取得する
        /// </summary>
        /// <param name="nProcessID">プロセスID</param>
        /// <returns>ジョブ詳細ログID</returns>
        static public string GetJobDetailedLogID(int nProcessID)
        {
            // The ID is the local time to the second, then an underscore, then the process ID. For
            // example, process 1234 at 2:30:05 PM on 3 April 2024 gives "20240403_143005_1234".
            // Two calls from the same process within one second return the same ID.
            return string.Format("{0}_{1}",
                System.DateTime.Now.ToString(CLogInfo.FORMAT_DATETIME_STRING_ID), nProcessID);
        }

        /// <summary>
        /// ジョブの実行IDからジョブ詳細ファイル名を作成する
        /// </summary>
        /// <param name="strJobExecuteID">ジョブの実行ID</param>
        /// <returns>ジョブ詳細ログファイルのファイル名</returns>
        static public string MakeJobDetailedLogFileName(string strJobExecuteID)
        {
            // The extension is appended as is, with no checks. For example, "20240403_143005_1234"
            // becomes "20240403_143005_1234.dnlog", and a null ID gives just ".dnlog".
            return string.Format("{0}{1}", strJobExecuteID, CLogInfo.EXT_LOG);
        }

        /// <summary>
        /// ログビューアの起動パラメータを作成.
        /// </summary>
        /// <param name="strLogClientID">ログオンのクライアントID.</param>
        /// <param name="strAccountDataNature">DataNatureのアカウント.</param>
        /// <param name="eLogKind">起動するログの種類.</param>
        /// <param name="fIsAdmin">管理者ロールの判定.</param>
        /// <param name="fIsAdminDataNature">DN管理者ロールの判定.</param>
        /// <returns>ログビューアの起動パラメータ</returns>
        public static string MakeLogViewerParam(
                string strLogClientID, 
                string strAccountDataNature, 
                ELogKind eLogKind,
                bool fIsAdmin, 
                bool fIsAdminDataNature)
        {
            // The arguments are joined with single spaces, and the ID and account are enclosed in
            // double quotes so that a space inside them stays within one argument. The kind is
            // written by its enum name, such as "OPERATION", and the flags as "True" or "False".
            return string.Format("\"{0}\" \"{1}\" {2} {3} {4}",
                strLogClientID, strAccountDataNature, eLogKind.ToString(),
                fIsAdmin.ToString(), fIsAdminDataNature.ToString());
        }
        #endregion
    }
}
